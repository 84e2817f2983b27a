using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_paimaire（网站调研）的实体类。
	/// </summary>
	[Serializable]
	public class wap_paimaire_Model
	{
		#region Model
		/// <summary>
		/// This class has the same fields and types as wap_videore_Model; a change to one class
		/// does not carry to the other.
		/// </summary>
		private long _id;
		private string _devid;
		private long _userid;
		private string _nickname;
		/// <summary>
		/// The setter accepts any long; values other than the 1 and 2 listed are stored as given.
		/// </summary>
		private long _classid;
		private long _bookid;
		private string _content;
		/// <summary>
		/// redate reads DateTime.MinValue until set.
		/// </summary>
		private DateTime _redate;
		private long _ischeck;
		private long _hangbiaoshi;
		/// <summary>
		/// ID（自动增长）
		/// </summary>
		public long id
		{
			set { _id = value; }
			get { return _id; }
		}
		/// <summary>
		/// devid
		/// </summary>
		public string devid
		{
			set { _devid = value; }
			get { return _devid; }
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
		/// 昵称
		/// </summary>
		public string nickname
		{
			set { _nickname = value; }
			get { return _nickname; }
		}
		/// <summary>
		/// 1：跟帖，2：评论
		/// </summary>
		public long classid
		{
			set { _classid = value; }
			get { return _classid; }
		}
		/// <summary>
		/// 书本ID
		/// </summary>
		public long bookid
		{
			set { _bookid = value; }
			get { return _bookid; }
		}
		/// <summary>
		/// 内容
		/// </summary>
		public string content
		{
			set { _content = value; }
			get { return _content; }
		}
		/// <summary>
		/// 日期
		/// </summary>
		public DateTime redate
		{
			set { _redate = value; }
			get { return _redate; }
		}
		/// <summary>
		/// 审核
		/// </summary>
		public long ischeck
		{
			set { _ischeck = value; }
			get { return _ischeck; }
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
