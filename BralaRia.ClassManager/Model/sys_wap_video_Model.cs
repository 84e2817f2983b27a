/*
 * Holds one video entry: the uploader (user id, name and makerid), the class id, title, author,
 * file details, cover image, file link, summary and date, plus director, city, year, language,
 * lable and score. Each property only stores and returns its backing field, so anything not set
 * stays 0, null or DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// sys_wap_video（视频区域）的实体类。
	/// </summary>
	[Serializable]
	public class sys_wap_video_Model
	{
		#region Model
		/// <summary>
		/// Unlike the attachment type, this type has no siteid field, so a site cannot be read off
		/// this object.
		/// </summary>
		private long _id;
		private long _userid;
		private string _username;
		private long _book_classid;
		private string _book_title;
		private string _book_author;
		private string _book_ext;
		private string _book_size;
		private string _book_img;
		private string _book_file;
		private string _book_content;
		private DateTime _book_date;
		private long _hangbiaoshi;
        /// <summary>
        /// String and Int64 here are the same types as the string and long used below; the
        /// different spelling does not change behaviour.
        /// </summary>
        private String _book_director;
        private String _book_city;
        /// <summary>
        /// book_year is stored as a string with no parsing, so any numeric ordering or range test
        /// on it has to convert it first.
        /// </summary>
        private String _book_year;
        private String _book_lang;
        private String _book_lable;
        /// <summary>
        /// book_score is the only numeric field among the six extra details; an unrated entry reads
        /// as 0.
        /// </summary>
        private Int64 _book_score;
        /// <summary>
        /// makerid is separate from userid; the class does not copy one into the other.
        /// </summary>
        private long _makerid;
        public String book_director { set { _book_director = value; } get { return _book_director; } }
        public String book_city { set { _book_city = value; } get { return _book_city; } }
        public String book_year { set { _book_year = value; } get { return _book_year; } }
        public String book_lang { set { _book_lang = value; } get { return _book_lang; } }
        public String book_lable { set { _book_lable = value; } get { return _book_lable; } }
        public Int64 book_score { set { _book_score = value; } get { return _book_score; } }
        public long makerid
		{
			set { _makerid = value; }
			get { return _makerid; }
		}
        /// <summary>
        /// 自增ID
        /// </summary>
        public long id
		{
			set { _id = value; }
			get { return _id; }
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
		/// 发布用户
		/// </summary>
		public string username
		{
			set { _username = value; }
			get { return _username; }
		}
		/// <summary>
		/// 分类ID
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
		/// 书籍作者
		/// </summary>
		public string book_author
		{
			set { _book_author = value; }
			get { return _book_author; }
		}
		/// <summary>
		/// 书籍扩展名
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
		/// 图片地址
		/// </summary>
		public string book_img
		{
			set { _book_img = value; }
			get { return _book_img; }
		}
		/// <summary>
		/// 链接地址
		/// </summary>
		public string book_file
		{
			set { _book_file = value; }
			get { return _book_file; }
		}
		/// <summary>
		/// 简介
		/// </summary>
		public string book_content
		{
			set { _book_content = value; }
			get { return _book_content; }
		}
		/// <summary>
		/// 日期
		/// </summary>
		public DateTime book_date
		{
			set { _book_date = value; }
			get { return _book_date; }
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
