/*
 * Holds one visit-detail record as private fields behind plain get/set properties: classname,
 * book_title, mobile, cookies, userid, id, siteid, types, bookid, local and welcome URLs,
 * fromTypes, search and searchKey, UA, browser, IP, city1, city2, net, everyDate and HangBiaoShi.
 * No property parses, validates or derives anything, so each value returns exactly as set. Unset
 * strings read null, longs zero and everyDate DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_vcount_Detail_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_vcount_Detail_Model
    {
        public wap_vcount_Detail_Model()
        { }
        #region Model

        private string _classname;

        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
        }

        private string _book_title;

        public string book_title
        {
            set { _book_title = value; }
            get { return _book_title; }
        }

        /// <summary>
        /// _mobile, _cookies and _userid lack an access modifier and so are private like the rest.
        /// </summary>
        string _mobile;

        public string mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }

        string _cookies;

        /// <summary>
        /// cookies is held as one string; the class does not split it into separate values.
        /// </summary>
        public string cookies
        {
            set { _cookies = value; }
            get { return _cookies; }
        }

        long _userid;

        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }

        /// <summary>
        /// _types is a long while _fromtypes is a string, so the two cannot be compared without
        /// conversion.
        /// </summary>
        private long _id;
        private long _siteid;
        private long _types;
        private long _bookid;
        private string _localurl;
        private string _welcomeurl;
        private string _fromtypes;
        private string _search;
        private string _searchkey;
        private string _ua;
        private string _browser;
        /// <summary>
        /// _ip is a string here, while wap_link_Model stores IP as a long.
        /// </summary>
        private string _ip;
        private string _city1;
        private string _city2;
        private string _net;
        /// <summary>
        /// everyDate defaults to DateTime.MinValue; nothing here strips the time part or checks the
        /// value.
        /// </summary>
        private DateTime _everydate;

        private long _hangbiaoshi;

        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
       
        public long siteid
        { 
            set { _siteid = value; }
            get { return _siteid; }
        }
      
        public long types
        { 
            set { _types = value; }
            get { return _types; }
        }
       
        public long bookid
        { 
            set { _bookid = value; }
            get { return _bookid; }
        }
      
        public string localURL
        { 
            set { _localurl = value; }
            get { return _localurl; }
        }
       
        public string welcomeURL
        { 
            set { _welcomeurl = value; }
            get { return _welcomeurl; }
        }
       
        public string fromTypes
        { 
            set { _fromtypes = value; }
            get { return _fromtypes; }
        }
        
        public string search
        { 
            set { _search = value; }
            get { return _search; }
        }
        
        public string searchKey
        { 
            set { _searchkey = value; }
            get { return _searchkey; }
        }

        /// <summary>
        /// UA, browser and net are independent strings; the class derives none of them from
        /// another.
        /// </summary>
        public string UA
        { 
            set { _ua = value; }
            get { return _ua; }
        }
        
        public string browser
        { 
            set { _browser = value; }
            get { return _browser; }
        }
       
        public string IP
        { 
            set { _ip = value; }
            get { return _ip; }
        }
        
        /// <summary>
        /// city1 and city2 are two separate strings with no rule tying one to the other.
        /// </summary>
        public string city1
        { 
            set { _city1 = value; }
            get { return _city1; }
        }
      
        public string city2
        { 
            set { _city2 = value; }
            get { return _city2; }
        }
        
        public string net
        { 
            set { _net = value; }
            get { return _net; }
        }
     
        public DateTime everyDate
        { 
            set { _everydate = value; }
            get { return _everydate; }
        }
       
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
      
        #endregion Model

    }
}
