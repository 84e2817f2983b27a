using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// favdetail（收藏夹文件目录）的实体类。
	/// </summary>
	[Serializable]
	public class favdetail_Model
	{
		#region Model
		private long _id;
		private long _siteid;
		private long _userid;
		/// <summary>
		/// favtypeid is a plain long. Nothing here checks that it names an existing type or one
		/// owned by the same userid and siteid.
		/// </summary>
		private long _favtypeid;
		private string _title;
		/// <summary>
		/// url is stored as given, with no format check.
		/// </summary>
		private string _url;
		/// <summary>
		/// adddate reads DateTime.MinValue until set.
		/// </summary>
		private DateTime _adddate;
		private long _hangbiaoshi;
		/// <summary>
		/// ID
		/// </summary>
		public long id
		{
			set { _id = value; }
			get { return _id; }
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
		/// 用户ID
		/// </summary>
		public long userid
		{
			set { _userid = value; }
			get { return _userid; }
		}
		/// <summary>
		/// 分类ID
		/// </summary>
		public long favtypeid
		{
			set { _favtypeid = value; }
			get { return _favtypeid; }
		}
		/// <summary>
		/// 收藏夹名称
		/// </summary>
		public string title
		{
			set { _title = value; }
			get { return _title; }
		}
		/// <summary>
		/// 链接地址
		/// </summary>
		public string url
		{
			set { _url = value; }
			get { return _url; }
		}
		/// <summary>
		/// 录入时间
		/// </summary>
		public DateTime adddate
		{
			set { _adddate = value; }
			get { return _adddate; }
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
