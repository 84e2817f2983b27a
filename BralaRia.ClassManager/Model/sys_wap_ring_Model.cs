/*
 * Holds one record of 20 values in three groups: identifiers with the core book_ text and file
 * fields, then further book_ descriptors ending in a long book_score, then makerid. Every value
 * sits in a private field behind a plain get/set property. Nothing derives one value from another,
 * so book_ext, book_size and book_file can disagree unless callers keep them in step.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class sys_wap_ring_Model
    {
        private long _id;
        private long _userid;
        private string _username;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _book_ext;
        /// <summary>
        /// _book_size is a string, so no unit or numeric range is applied to it.
        /// </summary>
        private string _book_size;
        private string _book_img;
        private string _book_file;
        private string _book_content;
        /// <summary>
        /// _book_date is a DateTime and defaults to DateTime.MinValue, whereas _book_year is a
        /// string and defaults to null.
        /// </summary>
        private DateTime _book_date;
        private long _hangbiaoshi;

        private string _book_director;
        private string _book_city;
        private string _book_year;
        private string _book_lang;
        private string _book_lable;
        /// <summary>
        /// _book_score is a long with no bounds, so negative or very large scores are kept as
        /// given.
        /// </summary>
        private long _book_score;

        private long _makerid;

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

        public string username
        {
            get => _username;
            set => _username = value;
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

        public DateTime book_date
        {
            get => _book_date;
            set => _book_date = value;
        }

        /// <summary>
        /// HangBiaoShi maps to the lower-case field _hangbiaoshi.
        /// </summary>
        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }

        public string book_director
        {
            get => _book_director;
            set => _book_director = value;
        }

        public string book_city
        {
            get => _book_city;
            set => _book_city = value;
        }

        public string book_year
        {
            get => _book_year;
            set => _book_year = value;
        }

        public string book_lang
        {
            get => _book_lang;
            set => _book_lang = value;
        }

        public string book_lable
        {
            get => _book_lable;
            set => _book_lable = value;
        }

        public long book_score
        {
            get => _book_score;
            set => _book_score = value;
        }

        public long makerid
        {
            get => _makerid;
            set => _makerid = value;
        }
    }
}
