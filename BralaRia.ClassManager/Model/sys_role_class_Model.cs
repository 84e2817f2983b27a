/*
 * Links a role to a class within a site through three long ids plus HangBiaoShi, with no behaviour
 * beyond storing and returning each value.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// sys_role_class（角色组管理权限）的实体类。
	/// </summary>
	[Serializable]
	public class sys_role_class_Model
	{
		#region Model
		/// <summary>
		/// All four fields are longs defaulting to 0, so an unset id reads the same as an explicit
		/// 0.
		/// </summary>
		private long _role_id;
		private long _classid;
		private long _siteid;
		private long _hangbiaoshi;
		/// <summary>
		/// role_id
		/// </summary>
		public long role_id
		{
			set { _role_id = value; }
			get { return _role_id; }
		}
		/// <summary>
		/// classid
		/// </summary>
		public long classid
		{
			set { _classid = value; }
			get { return _classid; }
		}
		/// <summary>
		/// siteid
		/// </summary>
		public long siteid
		{
			set { _siteid = value; }
			get { return _siteid; }
		}
		/// <summary>
		/// HangBiaoShi
		/// </summary>
		public long HangBiaoShi
		{
			set { _hangbiaoshi = value; }
			get { return _hangbiaoshi; }
		}
		#endregion Model

	}
}
