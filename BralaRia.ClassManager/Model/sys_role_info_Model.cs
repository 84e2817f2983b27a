/*
 * Describes one role for a site: its id, name, remark, site id, time added and HangBiaoShi, each a
 * plain get/set property over a private field.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// sys_role_info（角色表）的实体类。
	/// </summary>
	[Serializable]
	public class sys_role_info_Model
	{
		#region Model
		private long _role_id;
		/// <summary>
		/// Name and remark are strings with no length or empty check; null stays null.
		/// </summary>
		private string _role_name;
		private string _role_remark;
		private long _siteid;
		/// <summary>
		/// A DateTime cannot be null, so a role whose addtime was never set reports
		/// DateTime.MinValue rather than an empty value.
		/// </summary>
		private DateTime _addtime;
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
		/// 角色名称
		/// </summary>
		public string role_name
		{
			set { _role_name = value; }
			get { return _role_name; }
		}
		/// <summary>
		/// 角色说明
		/// </summary>
		public string role_remark
		{
			set { _role_remark = value; }
			get { return _role_remark; }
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
		/// 添加时间
		/// </summary>
		public DateTime addtime
		{
			set { _addtime = value; }
			get { return _addtime; }
		}
		/// <summary>
		/// 行标识
		/// </summary>
		public long HangBiaoShi
		{
			set { _hangbiaoshi = value; }
			get { return _hangbiaoshi; }
		}
		#endregion Model

	}
}
