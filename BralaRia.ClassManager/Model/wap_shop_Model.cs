/*
 * Holds one record, with each private field declared beside a property that only copies the value.
 * The record shares the book_* naming used by wap_adlink_Model and wap_gongqiu_Model and adds many
 * more book_* strings. Three amounts are decimal (book_jiage, book_yhjiage, book_charge), while
 * every other number is a long, so only those three can hold fractions. Nothing is validated or
 * derived: prices, counts, file name and extension are all set separately, in any order. A new
 * instance holds 0, 0m, null or default(DateTime).
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_shop。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_shop_Model
    {
        #region Model
        private long _id;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        private long _userid;
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        private long _book_classid;
        public long book_classid
        {
            set { _book_classid = value; }
            get { return _book_classid; }
        }
        private string _book_title;
        public string book_title
        {
            set { _book_title = value; }
            get { return _book_title; }
        }
        private string _book_author;
        public string book_author
        {
            set { _book_author = value; }
            get { return _book_author; }
        }
        private string _book_pub;
        public string book_pub
        {
            set { _book_pub = value; }
            get { return _book_pub; }
        }
        private string _book_content;
        public string book_content
        {
            set { _book_content = value; }
            get { return _book_content; }
        }
        /// <summary>
        /// book_re and book_click are plain longs; this class never increments them, so every
        /// change comes from callers.
        /// </summary>
        private long _book_re;
        public long book_re
        {
            set { _book_re = value; }
            get { return _book_re; }
        }
        private long _book_click;
        public long book_click
        {
            set { _book_click = value; }
            get { return _book_click; }
        }
        /// <summary>
        /// Non-nullable, so an unset book_date is default(DateTime), the minimum value.
        /// </summary>
        private DateTime _book_date;
        public DateTime book_date
        {
            set { _book_date = value; }
            get { return _book_date; }
        }
        /// <summary>
        /// book_good and book_top are longs, not bool, so any value is stored unchanged.
        /// </summary>
        private long _book_good;
        public long book_good
        {
            set { _book_good = value; }
            get { return _book_good; }
        }
        private long _book_top;
        public long book_top
        {
            set { _book_top = value; }
            get { return _book_top; }
        }
        private string _book_smallimg;
        public string book_smallimg
        {
            set { _book_smallimg = value; }
            get { return _book_smallimg; }
        }
        /// <summary>
        /// A long, so only the numeric value is kept: a value entered as 007 reads back as 7, and
        /// text or separators cannot be held.
        /// </summary>
        private long _book_hottel;
        public long book_hottel
        {
            set { _book_hottel = value; }
            get { return _book_hottel; }
        }
        private string _book_shortmessage;
        public string book_shortmessage
        {
            set { _book_shortmessage = value; }
            get { return _book_shortmessage; }
        }
        private string _book_xinghao;
        public string book_xinghao
        {
            set { _book_xinghao = value; }
            get { return _book_xinghao; }
        }
        /// <summary>
        /// decimal holds base-ten fractions exactly, for example 19.90 reads back as 19.90 with no
        /// binary rounding, and a new instance starts at 0m.
        /// </summary>
        private decimal _book_jiage;
        public decimal book_jiage
        {
            set { _book_jiage = value; }
            get { return _book_jiage; }
        }
        /// <summary>
        /// Set independently of book_jiage; nothing here computes one from the other or checks
        /// which is larger.
        /// </summary>
        private decimal _book_yhjiage;
        public decimal book_yhjiage
        {
            set { _book_yhjiage = value; }
            get { return _book_yhjiage; }
        }
        private long _ischeck;
        /// <summary>
        /// The property is isCheck while the field is _ischeck; name-based code must use the
        /// property casing.
        /// </summary>
        public long isCheck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        private string _classname;
        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
        }
        private long _smalltype;
        public long smalltype
        {
            set { _smalltype = value; }
            get { return _smalltype; }
        }
        private long _makerid;
        public long MakerID
        {
            set { _makerid = value; }
            get { return _makerid; }
        }
        private long _hangbiaoshi;
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        /// <summary>
        /// book_file and book_ext are separate strings; nothing keeps the extension in step with
        /// the file value, so callers must set both.
        /// </summary>
        private string _book_file;
        public string book_file
        {
            set { _book_file = value; }
            get { return _book_file; }
        }
        private string _book_ext;
        public string book_ext
        {
            set { _book_ext = value; }
            get { return _book_ext; }
        }
        private string _book_fileinfo;
        /// <summary>
        /// Spelled book_fileINFO with upper-case INFO, different from its field _book_fileinfo, so
        /// lookups by name must match this exact casing.
        /// </summary>
        public string book_fileINFO
        {
            set { _book_fileinfo = value; }
            get { return _book_fileinfo; }
        }
        /// <summary>
        /// Another decimal amount, independent of book_jiage and book_yhjiage.
        /// </summary>
        private decimal _book_charge;
        public decimal book_charge
        {
            set { _book_charge = value; }
            get { return _book_charge; }
        }
        /// <summary>
        /// A plain long; this class never updates it when anything else changes, so callers
        /// maintain it.
        /// </summary>
        private long _salecount;
        public long saleCount
        {
            set { _salecount = value; }
            get { return _salecount; }
        }
        private string _book_content_img;
        public string book_content_img
        {
            set { _book_content_img = value; }
            get { return _book_content_img; }
        }
        private string _book_gongxiao;
        public string book_gongxiao
        {
            set { _book_gongxiao = value; }
            get { return _book_gongxiao; }
        }
        private string _book_tishi;
        public string book_tishi
        {
            set { _book_tishi = value; }
            get { return _book_tishi; }
        }
        private string _book_xingxing;
        public string book_xingxing
        {
            set { _book_xingxing = value; }
            get { return _book_xingxing; }
        }
        private string _book_othertitle;
        public string book_otherTitle
        {
            set { _book_othertitle = value; }
            get { return _book_othertitle; }
        }
        private string _book_othercontent;
        public string book_otherContent
        {
            set { _book_othercontent = value; }
            get { return _book_othercontent; }
        }
        private string _book_tip;
        public string book_tip
        {
            set { _book_tip = value; }
            get { return _book_tip; }
        }
        /// <summary>
        /// A long stored as given; no link to another record is checked here.
        /// </summary>
        private long _book_copyid;
        public long book_copyid
        {
            set { _book_copyid = value; }
            get { return _book_copyid; }
        }
        /// <summary>
        /// A long, not bool, so any value is kept; its meaning is decided outside this class.
        /// </summary>
        private long _autoDelivery;
        public long autoDelivery
        {
            set { _autoDelivery = value; }
            get { return _autoDelivery; }
        }
        #endregion Model

    }
}
