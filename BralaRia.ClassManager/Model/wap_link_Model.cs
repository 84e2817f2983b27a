/*
 * Holds a link record as private fields behind plain get/set properties: the longs PV, UV, VV and
 * IP, a redirectURL, classname, book_-prefixed text, counters and dates, book_img and book_file
 * strings, ishidden, last_time, smalltype, MakerID and HangBiaoShi. No property validates,
 * converts or derives anything. In particular, book_author returns its stored text unchanged,
 * unlike the same-named property in wap_bbs_Model. Unset strings read null, longs zero and both
 * dates DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_link_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_link_Model
    {
        public wap_link_Model()
        { }
        #region Model

        /// <summary>
        /// _PV, _UV, _VV and _IP have no access modifier and so are private; each is a long behind
        /// a same-named public property.
        /// </summary>
        long _PV;

        public long PV
        {
            get { return _PV; }
            set { _PV = value; }
        }
        long _UV;

        public long UV
        {
            get { return _UV; }
            set { _UV = value; }
        }
        long _VV;

        public long VV
        {
            get { return _VV; }
            set { _VV = value; }
        }
        /// <summary>
        /// IP here is a long, while wap_vcount_Detail_Model keeps its IP as a string, so moving
        /// data between the two needs a conversion.
        /// </summary>
        long _IP;

        public long IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        /// <summary>
        /// redirectURL is stored as given; the class neither checks nor follows it.
        /// </summary>
        private string _redirectURL;

        public string redirectURL
        {
            get { return _redirectURL; }
            set { _redirectURL = value; }
        }

        string _classname;

        public string classname
        {
            get { return _classname; }
            set { _classname = value; }
        }

        private long _id;
        private long _userid;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _book_pub;
        private string _book_content;
        private long _book_re;
        private long _book_click;
        private DateTime _book_date;
        private long _book_good;
        private long _book_top;
        /// <summary>
        /// ishidden is a long, not a bool, so any number set comes back unchanged.
        /// </summary>
        private long _ishidden;
        /// <summary>
        /// last_time and book_date both default to DateTime.MinValue; nothing here orders or
        /// compares them.
        /// </summary>
        private DateTime _last_time;
        private long _smalltype;
        private long _makerid;

        private long _hangbiaoshi;
        private string _book_img;

        public string book_img
        {
            get { return _book_img; }
            set { _book_img = value; }
        }

        /// <summary>
        /// book_file sits beside book_img as another plain string, with no path or format check.
        /// </summary>
        private string _book_file;

        public string book_file
        {
            set { _book_file = value; }
            get { return _book_file; }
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
        
        public string book_title
        { 
            set { _book_title = value; }
            get { return _book_title; }
        }
       
        /// <summary>
        /// Unlike wap_bbs_Model, this book_author getter returns the stored text unchanged, so the
        /// same author text can read differently from the two classes: "A&amp;B" here versus "A＆B"
        /// there.
        /// </summary>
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
       
        public long book_good
        { 
            set { _book_good = value; }
            get { return _book_good; }
        }
        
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
        
        public DateTime last_time
        { 
            set { _last_time = value; }
            get { return _last_time; }
        }
        
        public long smalltype
        { 
            set { _smalltype = value; }
            get { return _smalltype; }
        }
      
        /// <summary>
        /// MakerID is backed by _makerid; field-based serialization records the lowercase field
        /// name.
        /// </summary>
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

     
        #endregion Model

    }
}
