/*
 * A serializable book or article record. It has the stored columns in the Model region and a
 * separate region of extra string properties: keywords, descriptions, a combined paging string, an
 * image, file details, makerid and classname. Every property is a plain get/set over a private
 * field, with no validation and no derived values. Unset longs read as 0, strings as null, and
 * book_date as DateTime.MinValue.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// wap_book:实体类
    /// </summary>
	[Serializable]
    public class wap_book_Model
    {
        public wap_book_Model() { }
        #region 字段
        private string _keywords;
        private string _descriptions;
        /// <summary>
        /// One string carries the total, the page size and the current page together. This class
        /// does not parse or split it.
        /// </summary>
        private string _total_pagesize_currpage;
        public string keywords
        {
            set { _keywords = value; }
            get { return _keywords; }
        }
        public string descriptions
        {
            set { _descriptions = value; }
            get { return _descriptions; }
        }
        public string total_pagesize_currpage
        {
            set { _total_pagesize_currpage = value; }
            get { return _total_pagesize_currpage; }
        }
        private string _book_img;
        public string book_img
        {
            set { _book_img = value; }
            get { return _book_img; }
        }
        /// <summary>
        /// book_fileINFO and book_file are independent strings. Setting one does not update the
        /// other.
        /// </summary>
        private string _book_fileINFO;
        public string book_fileINFO
        {
            set { _book_fileINFO = value; }
            get { return _book_fileINFO; }
        }
        private string _book_file;
        public string book_file
        {
            set { _book_file = value; }
            get { return _book_file; }
        }
        /// <summary>
        /// A string, unlike the long userid further down, so comparing the two needs conversion.
        /// </summary>
        private string _makerid;
        public string makerid
        {
            set { _makerid = value; }
            get { return _makerid; }
        }
        private string _classname;
        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
        }
        #endregion
		#region Model
		private long _id;
        private long _userid;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _book_pub;
        private string _book_content;
        /// <summary>
        /// book_re and book_click are plain longs. Nothing here increments them or keeps them from
        /// going negative.
        /// </summary>
        private long _book_re;
        private long _book_click;
        /// <summary>
        /// An unset date reads as DateTime.MinValue.
        /// </summary>
        private DateTime _book_date;
        private long _sysid;
        private long _ischeck;
        /// <summary>
        /// xi, nu and han are plain long values with no checks of any kind.
        /// </summary>
        private long _xi;
        private long _nu;
        private long _han;
        private long _smalltype;
        private long _hangbiaoshi;
        public long id 
        {
            set{ _id = value;}
            get{return _id;}
        }
        /// <summary>
        /// 发布的用户ID
        /// </summary>
        public long userid 
        {
            set{ _userid = value;}
            get{return _userid;}
        }
        public long book_classid 
        {
            set{ _book_classid = value;}
            get{return _book_classid;}
        }
        public string book_title 
        {
            set{ _book_title = value;}
            get{return _book_title;}
        }
        public string book_author 
        {
            set{ _book_author = value;}
            get{return _book_author;}
        }
        public string book_pub 
        {
            set{ _book_pub = value;}
            get{return _book_pub;}
        }
        /// <summary>
        /// 完整文章内容
        /// </summary>
        public string book_content 
        {
            set{ _book_content = value;}
            get{return _book_content;}
        }
        public long book_re 
        {
            set{ _book_re = value;}
            get{return _book_re;}
        }
        public long book_click 
        {
            set{ _book_click = value;}
            get{return _book_click;}
        }
        public DateTime book_date 
        {
            set{ _book_date = value;}
            get{return _book_date;}
        }
        /// <summary>
        /// 图片的SystemID
        /// </summary>
        public long sysid 
        {
            set{ _sysid = value;}
            get{return _sysid;}
        }
        /// <summary>
        /// 1审核正常，0未审核
        /// </summary>
        public long ischeck 
        {
            set{ _ischeck = value;}
            get{return _ischeck;}
        }
        public long xi 
        {
            set{ _xi = value;}
            get{return _xi;}
        }
        public long nu 
        {
            set{ _nu = value;}
            get{return _nu;}
        }
        public long han 
        {
            set{ _han = value;}
            get{return _han;}
        }
        /// <summary>
        /// 1推荐
        /// </summary>
        public long smalltype 
        {
            set{ _smalltype = value;}
            get{return _smalltype;}
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
