/*
 * Describes one uploaded attachment: its owner (site, user id and name), the file and column it
 * belongs to, and the file's title, extension, size, stored path, upload time and book_name. Every
 * property is a bare get/set over its private field, so whatever a caller assigns, including null
 * strings, is kept as is.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// sys_wap_attachment（附件管理）的实体类。
	/// </summary>
	[Serializable]
	public class sys_wap_attachment_Model
	{
		#region Model
		/// <summary>
		/// Because the class is [Serializable], runtime formatters write these private fields by
		/// name; renaming one changes the stored shape of existing serialized objects.
		/// </summary>
		private long _id;
		private long _siteid;
		private long _userid;
		private string _username;
		private long _book_id;
		private long _book_classid;
		private string _book_title;
		private string _book_ext;
		/// <summary>
		/// book_size is a string, not a number, so any size arithmetic must parse it first.
		/// </summary>
		private string _book_size;
		private string _book_file;
		private DateTime _book_date;
        /// <summary>
        /// book_name is held apart from book_title; no code here derives one from the other.
        /// </summary>
        private string _book_name;
		/// <summary>
		/// ID
		/// </summary>
		public long ID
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
		/// 用户名
		/// </summary>
		public string username
		{
			set { _username = value; }
			get { return _username; }
		}
		/// <summary>
		/// 文件ID
		/// </summary>
		public long book_id
		{
			set { _book_id = value; }
			get { return _book_id; }
		}
		/// <summary>
		/// 栏目分类
		/// </summary>
		public long book_classid
		{
			set { _book_classid = value; }
			get { return _book_classid; }
		}
		/// <summary>
		/// 标题
		/// </summary>
		public string book_title
		{
			set { _book_title = value; }
			get { return _book_title; }
		}
		/// <summary>
		/// 扩展名
		/// </summary>
		public string book_ext
		{
			set { _book_ext = value; }
			get { return _book_ext; }
		}
		/// <summary>
		/// 文件大小
		/// </summary>
		public string book_size
		{
			set { _book_size = value; }
			get { return _book_size; }
		}
		/// <summary>
		/// 附件地址
		/// </summary>
		public string book_file
		{
			set { _book_file = value; }
			get { return _book_file; }
		}
		/// <summary>
		/// 上传时间
		/// </summary>
		public DateTime book_date
		{
			set { _book_date = value; }
			get { return _book_date; }
		}
		/// <summary>
		/// book_name
		/// </summary>
		public string book_name
		{
			set { _book_name = value; }
			get { return _book_name; }
		}
		#endregion Model

	}
}
