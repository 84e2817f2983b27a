/*
 * Carries one posted entry, with its counters and flags, as a serializable object; every property
 * only stores or returns its own field. The counters book_re, book_click, book_good and book_top
 * are plain longs, so raising them is done by whoever loads and saves the record. The members
 * ishidden, ischeck and smalltype accept any long, not only 0 or 1.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_guessbook
    /// </summary>
    [Serializable]
    public  class wap_guessbook_Model
    {
        #region Model
        private long _id;
        private long _userid;
        private long _book_classid;
        /// <summary>
        /// Stored alongside _book_classid rather than looked up from it. The name can therefore
        /// differ from the class the id points to if one is updated without the other.
        /// </summary>
        private string _classname;
        private string _book_title;
        private string _book_author;
        private string _book_pub;
        /// <summary>
        /// Any length of text is accepted; the property does not trim or limit it.
        /// </summary>
        private string _book_content;
        private long _book_re;
        private long _book_click;
        private DateTime _book_date;
        /// <summary>
        /// Kept separate from _book_top, so assigning one leaves the other unchanged. For example,
        /// book_good 5 and book_top 2 stay at 5 and 2 until each is set again.
        /// </summary>
        private long _book_good;
        private long _book_top;
        private long _ishidden;
        private long _ischeck;
        private long _smalltype;
        /// <summary>
        /// A long with 0 as its unset value; no link to an existing record is checked.
        /// </summary>
        private long _makerid;
        private long _hangbiaoshi;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public long book_classid
        {
            set { _book_classid = value; }
            get { return _book_classid; }
        }
        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
        }
        public string book_title
        {
            set { _book_title = value; }
            get { return _book_title; }
        }
        public string book_author
        {
            set { _book_author = value; }
            get { return _book_author; }
        }
        public string book_pub
        {
            set { _book_pub = value; }
            get { return _book_pub; }
        }
        public string book_content
        {
            set { _book_content = value; }
            get { return _book_content; }
        }
        /// <summary>
        /// 回复
        /// </summary>
        public long book_re
        {
            set { _book_re = value; }
            get { return _book_re; }
        }
        /// <summary>
        /// 访问量
        /// </summary>
        public long book_click
        {
            set { _book_click = value; }
            get { return _book_click; }
        }
        public DateTime book_date
        {
            set { _book_date = value; }
            get { return _book_date; }
        }
        /// <summary>
        /// 顶
        /// </summary>
        public long book_good
        {
            set { _book_good = value; }
            get { return _book_good; }
        }
        /// <summary>
        /// 踩
        /// </summary>
        public long book_top
        {
            set { _book_top = value; }
            get { return _book_top; }
        }
        public long ishidden
        {
            set { _ishidden = value; }
            get { return _ishidden; }
        }
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        public long smalltype
        {
            set { _smalltype = value; }
            get { return _smalltype; }
        }
        public long MakerID
        {
            set { _makerid = value; }
            get { return _makerid; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
