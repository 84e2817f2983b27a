/*
 * Records one lock on a user within a site and class: the locked user's id, a lockdate, when and
 * by whom the lock was set, and HangBiaoShi, all plain stored values.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// user_lock（角色锁表）的实体类。
	/// </summary>
	[Serializable]
	public class user_lock_Model
	{
		#region Model
		private long _id;
		private long _siteid;
		private long _lockuserid;
		/// <summary>
		/// lockdate is a long, unlike operdate, which is a DateTime; the class does no conversion
		/// between them, so their meaning is set by whoever fills them.
		/// </summary>
		private long _lockdate;
		private DateTime _operdate;
		/// <summary>
		/// lockuserid and operuserid are independent; nothing here prevents them from being equal.
		/// </summary>
		private long _operuserid;
		private long _classid;
		private long _hangbiaoshi;
		/// <summary>
		/// id
		/// </summary>
		public long id
		{
			set { _id = value; }
			get { return _id; }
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
		/// 角色编号（表user_info）
		/// </summary>
		public long lockuserid
		{
			set { _lockuserid = value; }
			get { return _lockuserid; }
		}
		/// <summary>
		/// lockdate
		/// </summary>
		public long lockdate
		{
			set { _lockdate = value; }
			get { return _lockdate; }
		}
		/// <summary>
		/// operdate
		/// </summary>
		public DateTime operdate
		{
			set { _operdate = value; }
			get { return _operdate; }
		}
		/// <summary>
		/// operuserid
		/// </summary>
		public long operuserid
		{
			set { _operuserid = value; }
			get { return _operuserid; }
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
