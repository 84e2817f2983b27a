/*
 * Holds one record made of a long id, userid and book_classid, a username and three other book_
 * text values, book_content and a book_date, each behind a plain get/set property with no
 * validation.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class sys_wap_gongqiu_Model
    {
        /// <summary>
        /// Long fields read 0 and string fields read null until assigned, and _book_date reads
        /// DateTime.MinValue.
        /// </summary>
        private long _id;
        private long _userid;
        private string _username;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _book_pub;
        /// <summary>
        /// _book_content is stored as given, and no length limit is enforced here.
        /// </summary>
        private string _book_content;
        private DateTime _book_date;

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

        public string book_pub
        {
            get => _book_pub;
            set => _book_pub = value;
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
    }
}
