/*
 * Links a user to a role within a site through three long ids plus HangBiaoShi; the properties
 * only store and return values.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// sys_user_role（用户组角色关系）的实体类。
	/// </summary>
	[Serializable]
	public class sys_user_role_Model
	{
		#region Model
		/// <summary>
		/// Nothing here checks that the user and role belong to the same siteid; each id is set
		/// independently.
		/// </summary>
		private long _user_id;
		private long _role_id;
		private long _siteid;
		private long _hangbiaoshi;
		/// <summary>
		/// 用户ID
		/// </summary>
		public long user_id
		{
			set { _user_id = value; }
			get { return _user_id; }
		}
		/// <summary>
		/// 角色ID
		/// </summary>
		public long role_id
		{
			set { _role_id = value; }
			get { return _role_id; }
		}
		/// <summary>
		/// 站点ID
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
