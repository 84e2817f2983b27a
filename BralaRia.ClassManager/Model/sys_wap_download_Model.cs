/*
 * Carries one downloadable-item record as a serializable object of twelve pass-through properties:
 * set stores the value, get returns it, and nothing is validated or derived. It has the same
 * twelve fields as sys_wap_picture_Model, including the book_-prefixed ones. The two types are
 * unrelated, however, so an instance of one cannot be assigned to a variable of the other.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:sys_wap_download
    /// </summary>
    [Serializable]
    public  class sys_wap_download_Model
    {
        #region Model
        private long _id;
        private long _userid;
        private string _username;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _book_ext;
        /// <summary>
        /// Any text is accepted, so sizes are not numbers here and must be parsed before any
        /// arithmetic.
        /// </summary>
        private string _book_size;
        private string _book_img;
        private string _book_file;
        private string _book_content;
        /// <summary>
        /// Defaults to DateTime.MinValue when never assigned; comparing against that value is the
        /// only way to tell an unset date from a real one.
        /// </summary>
        private DateTime _book_date;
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
        public string username
        {
            set { _username = value; }
            get { return _username; }
        }
        public long book_classid
        {
            set { _book_classid = value; }
            get { return _book_classid; }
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
        public DateTime book_date
        {
            set { _book_date = value; }
            get { return _book_date; }
        }
        #endregion
    }
}
