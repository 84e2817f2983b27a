/*
 * Holds one picture entry: uploader and class ids, a class name, title, author, file extension and
 * size, thumbnail, original file, local path and attachment info, text content, counts for
 * replies, clicks and downloads, date, sysid, money, nextPage, check state, smalltype, MakerID,
 * keywords and descriptions. Each property only stores and returns its backing field; no member
 * computes, validates or links one value to another.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_picture（图图）的实体类。
	/// </summary>
	[Serializable]
	public class wap_picture_Model
	{
        #region Model
        private long _id;
        private long _userid;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _book_ext;
        private string _book_size;
        private string _book_img;
        private string _book_file;
        private string _book_content;
        /// <summary>
        /// book_re, book_click and book_down are plain stored counts; nothing here increments them,
        /// so callers set the whole new value.
        /// </summary>
        private long _book_re;
        private long _book_click;
        private DateTime _book_date;
        private long _sysid;
        /// <summary>
        /// money is a long, so only whole amounts can be stored; an unset entry reads 0.
        /// </summary>
        private long _money;
        /// <summary>
        /// The nextPage property maps to _nextpage; nothing here ties it to the length of
        /// book_content.
        /// </summary>
        private long _nextpage;
        /// <summary>
        /// ischeck is a long flag, so an entry that never set it reads 0, just like one set to 0.
        /// </summary>
        private long _ischeck;
        private long _book_down;
        private long _smalltype;
        private long _hangbiaoshi;
        private long _makerid;
        /// <summary>
        /// classname is kept beside book_classid but is not derived from it; changing one leaves
        /// the other as it was.
        /// </summary>
        private string _classname;
        /// <summary>
        /// book_fileINFO is held as a raw string; this class does not parse or check it, so
        /// malformed content is kept unchanged.
        /// </summary>
        private string _book_fileINFO;
        /// <summary>
        /// book_fileOri and book_file are separate strings; setting one does not change the other.
        /// </summary>
        private string _book_fileOri;

        /// <summary>
        /// keywords and descriptions are plain strings with no length or content check.
        /// </summary>
        private string _keywords;
        private string _descriptions;
        public string keywords { set { _keywords = value; } get { return _keywords; } }
        public string descriptions { set { _descriptions = value; } get { return _descriptions; } }

        /// <summary>
        /// 本地路径
        /// </summary>
        public string book_fileOri
        {
            set { _book_fileOri = value; }
            get { return _book_fileOri; }
        }
        /// <summary>
        /// 附件JsonData
        /// </summary>
        public string book_fileINFO
        {
            set { _book_fileINFO = value; }
            get { return _book_fileINFO; }
        }
        /// <summary>
        /// 录入或加载者ID
        /// </summary>
        public long MakerID
        {
            // MakerID maps to _makerid; the differing case matters for [Serializable] formatters,
            // which write the field name rather than the property name.
            set { _makerid = value; }
            get { return _makerid; }
        }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
        }

        /// <summary>
        /// ID（自动增长）
        /// </summary>
        public long id
		{
			set { _id = value; }
			get { return _id; }
		}
		/// <summary>
		/// 用户ID（表user_info）
		/// </summary>
		public long userid
		{
			set { _userid = value; }
			get { return _userid; }
		}
		/// <summary>
		/// 类别（表wap2_bookClass）
		/// </summary>
		public long book_classid
		{
			set { _book_classid = value; }
			get { return _book_classid; }
		}
		/// <summary>
		/// 图片描述
		/// </summary>
		public string book_title
		{
			set { _book_title = value; }
			get { return _book_title; }
		}
		/// <summary>
		/// 原始作者
		/// </summary>
		public string book_author
		{
			set { _book_author = value; }
			get { return _book_author; }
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
		/// 尺寸
		/// </summary>
		public string book_size
		{
			set { _book_size = value; }
			get { return _book_size; }
		}
		/// <summary>
		/// 缩微图
		/// </summary>
		public string book_img
		{
			set { _book_img = value; }
			get { return _book_img; }
		}
		/// <summary>
		/// 原始图片
		/// </summary>
		public string book_file
		{
			set { _book_file = value; }
			get { return _book_file; }
		}
		/// <summary>
		/// 内容
		/// </summary>
		public string book_content
		{
			set { _book_content = value; }
			get { return _book_content; }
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
		/// 发表日期
		/// </summary>
		public DateTime book_date
		{
			set { _book_date = value; }
			get { return _book_date; }
		}
		/// <summary>
		/// 0.校对的TXT1.机器校对的TXT（自动排版功能）
		/// </summary>
		public long sysid
		{
			set { _sysid = value; }
			get { return _sysid; }
		}
		/// <summary>
		/// 金币
		/// </summary>
		public long money
		{
			set { _money = value; }
			get { return _money; }
		}
		/// <summary>
		/// 分页数
		/// </summary>
		public long nextPage
		{
			set { _nextpage = value; }
			get { return _nextpage; }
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
		/// 下载
		/// </summary>
		public long book_down
		{
			set { _book_down = value; }
			get { return _book_down; }
		}
		/// <summary>
		/// 分类
		/// </summary>
		public long smalltype
		{
			set { _smalltype = value; }
			get { return _smalltype; }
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
