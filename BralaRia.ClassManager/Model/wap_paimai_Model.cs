/*
 * Serializable data holder in which each public property reads and writes a private field of the
 * same name with a leading underscore, with no checks or side effects. There is no explicit
 * constructor, so a new instance has null strings, zero numbers and DateTime.MinValue dates until
 * the caller sets them.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_paimai。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_paimai_Model
    {
        #region Model
        /// <summary>
        /// id and the other numeric fields are long, so they start at 0, and an unset id cannot be
        /// told apart from a stored id of 0.
        /// </summary>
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
        /// <summary>
        /// Like every string field in this class, _book_title starts as null, not "", so code that
        /// reads the text properties needs a null check.
        /// </summary>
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
        /// _book_date is a DateTime, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _book_date;
        public DateTime book_date
        {
            set { _book_date = value; }
            get { return _book_date; }
        }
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
        private string _book_hottel;
        public string book_hottel
        {
            set { _book_hottel = value; }
            get { return _book_hottel; }
        }
        /// <summary>
        /// The auction's closing time (a datetime column, unlike wap_shop's string of the same name).
        /// </summary>
        private DateTime _book_shortmessage;
        /// <summary>
        /// Typed DateTime like book_date, so until it is set it reads as DateTime.MinValue, and
        /// text must be parsed to a date before it can be assigned.
        /// </summary>
        public DateTime book_shortmessage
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
        /// _book_jiage and _book_yhjiage are long, so these amounts hold whole numbers only, and
        /// fractional values must be converted before assignment.
        /// </summary>
        private long _book_jiage;
        public long book_jiage
        {
            set { _book_jiage = value; }
            get { return _book_jiage; }
        }
        private long _book_yhjiage;
        public long book_yhjiage
        {
            set { _book_yhjiage = value; }
            get { return _book_yhjiage; }
        }
        /// <summary>
        /// is_valid, ischeck and smalltype are long values rather than bool; the class gives no
        /// meaning to particular numbers.
        /// </summary>
        private long _is_valid;
        public long is_valid
        {
            set { _is_valid = value; }
            get { return _is_valid; }
        }
        private long _ischeck;
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        private long _smalltype;
        public long smalltype
        {
            set { _smalltype = value; }
            get { return _smalltype; }
        }
        private long _makerid;
        public long makerid
        {
            set { _makerid = value; }
            get { return _makerid; }
        }
        /// <summary>
        /// Same long type as the HangBiaoShi properties of the other models in this namespace.
        /// </summary>
        private long _HangBiaoShi;
        public long HangBiaoShi
        {
            set { _HangBiaoShi = value; }
            get { return _HangBiaoShi; }
        }
        private string _book_file;
        public string book_file
        {
            set { _book_file = value; }
            get { return _book_file; }
        }
        /// <summary>
        /// Not a wap_paimai column: filled from wap_paimai_view (the class's name) by GetListVo.
        /// </summary>
        private string _classname;
        /// <summary>
        /// classname has a private field and a public setter like the rest, so nothing ties its
        /// value to book_classid.
        /// </summary>
        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
        }
        #endregion Model

    }
}
