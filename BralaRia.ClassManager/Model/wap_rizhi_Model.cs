/*
 * Holds one record of 28 values: 21 entry fields (ids, book_ text and file fields, counters, a
 * date and long flags through _book_good), then seven more for sex, city, money, expr, headimg,
 * idname and isonline, all behind plain get/set properties. The seven are declared first among the
 * properties. No value is derived from another; for example, book_re, book_click and book_good
 * change only when a caller assigns them.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class wap_rizhi_Model
    {
        private long _id;
        private long _userid;
        private long _book_classid;
        private string _classname;
        private string _book_title;
        private string _book_author;
        private string _book_ext;
        private string _book_size;
        private string _book_img;
        private string _book_file;
        private string _book_content;
        /// <summary>
        /// _book_re and _book_click read 0 until set, and this class never increments them.
        /// </summary>
        private long _book_re;
        private long _book_click;
        private DateTime _book_date;
        /// <summary>
        /// _ischeck and _ishidden are longs, so they can hold values other than 0 and 1; their
        /// meaning is decided by callers.
        /// </summary>
        private long _ischeck;
        private long _ishidden;
        private long _hangbiaoshi;
        private long _smalltype;
        /// <summary>
        /// _book_type is a long kept apart from _smalltype, and no rule between them is kept here.
        /// </summary>
        private long _book_type;
        private long _makerid;
        /// <summary>
        /// _book_good is a long, so it can carry more than two states.
        /// </summary>
        private long _book_good;


        private string _sex;
        private string _city;
        /// <summary>
        /// _money and _expr are longs, so they hold whole numbers and read 0 when unset.
        /// </summary>
        private long _money;
        private long _expr;

        private string _headimg;
        private string _idname;
        /// <summary>
        /// _isonline is a string, not a bool, so callers compare its text; null means it was never
        /// assigned.
        /// </summary>
        private string _isonline;

        /// <summary>
        /// 是否在线
        /// </summary>
        public string isonline
        {
            get => _isonline;
            set => _isonline = value;
        }

        /// <summary>
        /// 会员身份
        /// </summary>
        public string idname
        {
            get => _idname;
            set => _idname = value;
        }

        /// <summary>
        /// 头像
        /// </summary>
        public string headimg
        {
            get => _headimg;
            set => _headimg = value;
        }

        /// <summary>
        /// 会员地址
        /// </summary>
        public string city
        {
            get => _city;
            set => _city = value;
        }

        /// <summary>
        /// 会员性别
        /// </summary>
        public string sex
        {
            get => _sex;
            set => _sex = value;
        }

        /// <summary>
        /// 会员余额
        /// </summary>
        public long money
        {
            get => _money;
            set => _money = value;
        }

        /// <summary>
        /// 会员经验
        /// </summary>
        public long expr
        {
            get => _expr;
            set => _expr = value;
        }

        public long id
        {
            get => _id;
            set => _id = value;
        }

        public long userid
        {
            get => _userid;
            set => _userid = value;
        }

        public long book_classid
        {
            get => _book_classid;
            set => _book_classid = value;
        }

        public string classname
        {
            get => _classname;
            set => _classname = value;
        }

        public string book_title
        {
            get => _book_title;
            set => _book_title = value;
        }

        public string book_author
        {
            get => _book_author;
            set => _book_author = value;
        }

        public string book_ext
        {
            get => _book_ext;
            set => _book_ext = value;
        }

        public string book_size
        {
            get => _book_size;
            set => _book_size = value;
        }

        public string book_img
        {
            get => _book_img;
            set => _book_img = value;
        }

        public string book_file
        {
            get => _book_file;
            set => _book_file = value;
        }

        public string book_content
        {
            get => _book_content;
            set => _book_content = value;
        }

        public long book_re
        {
            get => _book_re;
            set => _book_re = value;
        }

        public long book_click
        {
            get => _book_click;
            set => _book_click = value;
        }

        public DateTime book_date
        {
            get => _book_date;
            set => _book_date = value;
        }

        public long ischeck
        {
            get => _ischeck;
            set => _ischeck = value;
        }

        public long ishidden
        {
            get => _ishidden;
            set => _ishidden = value;
        }

        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }

        public long smalltype
        {
            get => _smalltype;
            set => _smalltype = value;
        }

        public long book_type
        {
            get => _book_type;
            set => _book_type = value;
        }

        public long makerid
        {
            get => _makerid;
            set => _makerid = value;
        }

        public long book_good
        {
            get => _book_good;
            set => _book_good = value;
        }
    }
}
