/*
 * Holds the same members as wap_bbsre_Model except myGetMoney, book_top, isdown and reply: id,
 * devid, userid, nickname, classid, bookid, content, redate, ischeck, the strings sex, city,
 * headimg, idname and isonline, the longs money and expr, and HangBiaoShi. Every property is plain
 * get/set, so values come back exactly as set. Strings start null, longs zero and redate
 * DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_rizhire_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_rizhire_Model
    {
        public wap_rizhire_Model()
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
        private long _hangbiaoshi;
        private long _ischeck;
        private string _sex;
        private string _city;
        /// <summary>
        /// money and expr are plain longs; nothing here adds to them, caps them or checks their
        /// sign.
        /// </summary>
        private long _money;
        private long _expr;
        private string _headimg;
        private string _idname;
        /// <summary>
        /// isonline is a string, as in wap_bbsre_Model, so it is null on a new instance rather than
        /// false.
        /// </summary>
        private string _isonline;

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

        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        
            /// <summary>
            /// The deeper indentation on these properties is layout only; they are ordinary public
            /// members.
            /// </summary>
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
        
            public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        
        
            /// <summary>
            /// ischeck is declared last, after HangBiaoShi. Any member order works, and field-based
            /// serialization records it under the name _ischeck.
            /// </summary>
            public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        

        #endregion Model

    }
}
