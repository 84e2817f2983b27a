/*
 * Holds one record of 19 values: ids and book_classid, text descriptors including classname, the
 * long counters book_re and book_click, a book_date, the flags ischeck and ishidden, and
 * smalltype, makerid and HangBiaoShi, all as plain get/set properties. Nothing increments the
 * counters or checks the flags. A caller adding a click must read book_click, add one and assign
 * the result back.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class wap_album_Model
    {
        private long _id;
        private long _userid;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _classname;
        private string _book_ext;
        private string _book_size;
        private string _book_img;
        private string _book_file;
        private string _book_content;
        /// <summary>
        /// _book_re and _book_click are longs that read 0 when unset and only overflow past
        /// 9,223,372,036,854,775,807.
        /// </summary>
        private long _book_re;
        private long _book_click;

        private DateTime _book_date;

        /// <summary>
        /// _ischeck and _ishidden are longs rather than bools, so they can store any value, not
        /// just 0 and 1; callers decide how other values are read.
        /// </summary>
        private long _ischeck;
        private long _ishidden;

        /// <summary>
        /// _smalltype and _makerid are independent longs, and no rule between them is kept here.
        /// </summary>
        private long _smalltype;
        private long _makerid;
        private long _hangbiaoshi;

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

        public string book_title
        {
            get => _book_title;
            set => _book_title = value;
        }

        public string classname
        {
            get => _classname;
            set => _classname = value;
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

        public long smalltype
        {
            get => _smalltype;
            set => _smalltype = value;
        }

        public long makerid
        {
            get => _makerid;
            set => _makerid = value;
        }

        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }
    }
}
