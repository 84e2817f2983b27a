using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_room（聊天室）的实体类。
	/// </summary>
	[Serializable]
	public class wap_room_Model
	{
		#region Model
		/// <summary>
		/// The key property is ID while the field is _id. Other classes here spell it id, so
		/// name-based lookups must follow each class's casing.
		/// </summary>
		private long _id;
		private long _siteid;
		private long _classid;
		private long _userid;
		private string _nickname;
		private string _content;
		/// <summary>
		/// tonickname is a free string, not a user id, so nothing here ties it to userid or any
		/// user record.
		/// </summary>
		private string _tonickname;
		private string _headimg;
		/// <summary>
		/// times reads DateTime.MinValue until set.
		/// </summary>
		private DateTime _times;
		private long _hangbiaoshi;
		/// <summary>
		/// id
		/// </summary>
		public long ID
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
		/// classid
		/// </summary>
		public long classid
		{
			set { _classid = value; }
			get { return _classid; }
		}
		/// <summary>
		/// userid
		/// </summary>
		public long userid
		{
			set { _userid = value; }
			get { return _userid; }
		}
		/// <summary>
		/// nickname
		/// </summary>
		public string nickname
		{
			set { _nickname = value; }
			get { return _nickname; }
		}
		/// <summary>
		/// content
		/// </summary>
		public string content
		{
			set { _content = value; }
			get { return _content; }
		}
		/// <summary>
		/// tonickname
		/// </summary>
		public string tonickname
		{
			set { _tonickname = value; }
			get { return _tonickname; }
		}
		/// <summary>
		/// headimg
		/// </summary>
		public string headimg
		{
			set { _headimg = value; }
			get { return _headimg; }
		}
		/// <summary>
		/// times
		/// </summary>
		public DateTime times
		{
			set { _times = value; }
			get { return _times; }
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
