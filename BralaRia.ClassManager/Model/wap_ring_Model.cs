/*
 * Holds one record as a serializable object of pass-through properties, with no logic between
 * setter and getter. It shares its book_-prefixed fields with the download and picture models and
 * adds classname, the counters book_re, book_click and book_down, a money value and six
 * descriptive members. The counters and money are longs, so amounts are whole numbers, and any
 * value, negatives included, is accepted.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_ring
    /// </summary>
    [Serializable]
    public  class wap_ring_Model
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
        private string _classname;
        private long _book_re;
        private long _book_click;
        private DateTime _book_date;
        /// <summary>
        /// Any long, 0 until set; nothing here checks it against other records.
        /// </summary>
        private long _sysid;
        /// <summary>
        /// A long, unlike the decimal amounts in the order models, so only whole units fit; a value
        /// of 1.5 cannot be stored without rounding by the caller.
        /// </summary>
        private long _money;
        private long _ischeck;
        /// <summary>
        /// Separate from _book_click, so each counter changes only when it is assigned directly.
        /// </summary>
        private long _book_down;
        private long _smalltype;
        private long _hangbiaoshi;
        private long _makerid;

        /// <summary>
        /// These six fields are declared apart from the rest and exposed first, with get before
        /// set. That ordering has no effect on behaviour; each is still a plain pass-through.
        /// </summary>
        private string _book_director;
        private string _book_city;
        /// <summary>
        /// A string, so a year is stored as text. Sorting by it is alphabetical, which matches
        /// numeric order only when every value has the same number of digits.
        /// </summary>
        private string _book_year;
        private string _book_lang;
        private string _book_lable;
        /// <summary>
        /// The only numeric member among the six. It defaults to 0, so an unscored item and a score
        /// of 0 look the same.
        /// </summary>
        private long _book_score;

        public string book_director
        {
            get { return _book_director; }
            set { _book_director = value; }
        }
        public string book_city
        {
            get { return _book_city; }
            set { _book_city = value; }
        }
        public string book_year
        {
            get { return _book_year; }
            set { _book_year = value; }
        }
        public string book_lang
        {
            get { return _book_lang; }
            set { _book_lang = value; }
        }
        public string book_lable
        {
            get { return _book_lable; }
            set { _book_lable = value; }
        }
        public long book_score
        {
            get { return _book_score; }
            set { _book_score = value; }
        }



        public long makerid
        {
            set { _makerid = value; }
            get { return _makerid; }
        }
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
        public string book_ext
        {
            set { _book_ext = value; }
            get { return _book_ext; }
        }
        public string book_size
        {
            set { _book_size = value; }
            get { return _book_size; }
        }
        public string book_img
        {
            set { _book_img = value; }
            get { return _book_img; }
        }
        public string book_file
        {
            set { _book_file = value; }
            get { return _book_file; }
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
        public long sysid
        {
            set { _sysid = value; }
            get { return _sysid; }
        }
        public long money
        {
            set { _money = value; }
            get { return _money; }
        }
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        public long book_down
        {
            set { _book_down = value; }
            get { return _book_down; }
        }
        public long smalltype
        {
            set { _smalltype = value; }
            get { return _smalltype; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
