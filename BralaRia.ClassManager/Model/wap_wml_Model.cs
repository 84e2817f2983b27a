/*
 * Holds one e-book entry: uploader and maker ids, class id and name, title, author, publisher, two
 * text bodies, reply and click counts, date, sysid, check state, smalltype and HangBiaoShi. Each
 * property stores and returns its field with no checks, so any value a caller assigns is kept as
 * is and unset members read 0, null or DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_wml（电子书籍）的实体类。
	/// </summary>
	[Serializable]
	public class wap_wml_Model
	{
		#region Model
		private long _id;
		private long _userid;
		private long _book_classid;
		/// <summary>
		/// classname is stored alongside book_classid rather than looked up from it, so the two can
		/// disagree if only one is updated.
		/// </summary>
		private string _classname;
		private string _book_title;
		private string _book_author;
		private string _book_pub;
		private string _book_content;
		/// <summary>
		/// book_content2 is a second free string beside book_content; neither is parsed here.
		/// </summary>
		private string _book_content2;
		/// <summary>
		/// book_re and book_click are stored totals; this class does not increment them.
		/// </summary>
		private long _book_re;
		private long _book_click;
		private DateTime _book_date;
		/// <summary>
		/// sysid is a long with no range check, so values other than those in the property's own
		/// comment are accepted.
		/// </summary>
		private long _sysid;
		private long _ischeck;
		private long _smalltype;
		/// <summary>
		/// makerid is held apart from userid; nothing here copies one into the other.
		/// </summary>
		private long _makerid;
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
		/// 用户ID（表user_info)
		/// </summary>
		public long userid
		{
			set { _userid = value; }
			get { return _userid; }
		}
		/// <summary>
		/// 书籍栏目（表wap2_bookClass）
		/// </summary>
		public long book_classid
		{
			set { _book_classid = value; }
			get { return _book_classid; }
		}
		/// <summary>
		/// 栏目名称
		/// </summary>
		public string classname
		{
			set { _classname = value; }
			get { return _classname; }
		}
		/// <summary>
		/// 资源名称
		/// </summary>
		public string book_title
		{
			set { _book_title = value; }
			get { return _book_title; }
		}
		/// <summary>
		/// 作者
		/// </summary>
		public string book_author
		{
			set { _book_author = value; }
			get { return _book_author; }
		}
		/// <summary>
		/// 出版社
		/// </summary>
		public string book_pub
		{
			set { _book_pub = value; }
			get { return _book_pub; }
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
		/// 下载地址
		/// </summary>
		public string book_content2
		{
			set { _book_content2 = value; }
			get { return _book_content2; }
		}
		/// <summary>
		/// 评论数
		/// </summary>
		public long book_re
		{
			set { _book_re = value; }
			get { return _book_re; }
		}
		/// <summary>
		/// 点击数
		/// </summary>
		public long book_click
		{
			set { _book_click = value; }
			get { return _book_click; }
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
		/// 书籍类型0.校对的TXT，1.自动排版TXT，2.WML(已过期)
		/// </summary>
		public long sysid
		{
			set { _sysid = value; }
			get { return _sysid; }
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
		/// smalltype
		/// </summary>
		public long smalltype
		{
			set { _smalltype = value; }
			get { return _smalltype; }
		}
		/// <summary>
		/// makerid
		/// </summary>
		public long makerid
		{
			set { _makerid = value; }
			get { return _makerid; }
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
