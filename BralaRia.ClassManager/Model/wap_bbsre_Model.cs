/*
 * Holds the same id, devid, userid, nickname, classid, bookid, content, redate and myGetMoney
 * values as wap_adlinkre_Model. It adds book_top, ischeck, isdown and reply, the strings sex,
 * city, headimg, idname and isonline, the longs money and expr, and HangBiaoShi. All properties
 * are plain get/set with no logic, so values come back exactly as set. Strings start null, longs
 * zero and redate DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_bbsre_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_bbsre_Model
    {
        public wap_bbsre_Model()
        { }
        #region Model

        private long _id;
        private string _devid;
        private long _userid;
        private string _nickname;
        private long _classid;
        private long _bookid;
        private string _content;
        private DateTime _redate;
        /// <summary>
        /// _mygetmoney is separate from _money; the class does not relate the two.
        /// </summary>
        private long _mygetmoney;
        private long _book_top;
        private long _hangbiaoshi;
        private long _ischeck;
        private long _isdown;
        private long _reply;
        private string _sex;
        private string _city;
        private long _money;
        private long _expr;
        private string _headimg;
        private string _idname;
        /// <summary>
        /// isonline is a string rather than a bool, so it holds whatever text is set and reads null
        /// on a new instance.
        /// </summary>
        private string _isonline;

        /// <summary>
        /// The first properties list get before set and the later ones set before get; the order
        /// inside a property changes nothing.
        /// </summary>
        public string isonline
        {
            get { return _isonline; }
            set { _isonline = value; }
        }
        public string idname
        {
            get { return _idname; }
            set { _idname = value; }
        }
        public string headimg
        {
            get { return _headimg; }
            set { _headimg = value; }
        }
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }
        public long expr
        {
            get { return _expr; }
            set { _expr = value; }
        }
        /// <summary>
        /// reply, isdown and ischeck are plain longs with no range check, so any number is returned
        /// as set.
        /// </summary>
        public long reply
        {
            set { _reply = value; }
            get { return _reply; }
        }
        public long isdown
        {
            set { _isdown = value; }
            get { return _isdown; }
        }
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string devid
        {
            set { _devid = value; }
            get { return _devid; }
        }
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string nickname
        {
            set { _nickname = value; }
            get { return _nickname; }
        }
        public long classid
        {
            set { _classid = value; }
            get { return _classid; }
        }
        public long bookid
        {
            set { _bookid = value; }
            get { return _bookid; }
        }
        public string content
        {
            set { _content = value; }
            get { return _content; }
        }
        public DateTime redate
        {
            set { _redate = value; }
            get { return _redate; }
        }
        public long myGetMoney
        {
            set { _mygetmoney = value; }
            get { return _mygetmoney; }
        }
        
            /// <summary>
            /// The extra indentation on book_top and HangBiaoShi is layout only; both are ordinary
            /// public properties of this class.
            /// </summary>
            public long book_top
        { 
            set { _book_top = value; }
            get { return _book_top; }
        }
        
            public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        

        #endregion Model

    }
}
