/*
 * Holds one record in private fields, each reached through a property that copies the value in or
 * out. It has the same book_* fields, classname, ischeck, smalltype and MakerID as
 * wap_adlink_Model, with sysid instead of sendMoney and hasMoney. Because no property touches
 * another, a partially filled instance is simply 0, null or default(DateTime) in the untouched
 * members.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    #region 求购信息
    /// <summary>
    /// 实体类wap_gongqiu。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_gongqiu_Model
    {
        #region Model
        private long _id;
        private long _userid;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _book_pub;
        private string _book_content;
        private string _classname;
        /// <summary>
        /// book_re and book_click are plain longs; nothing here increments them or rejects negative
        /// values.
        /// </summary>
        private long _book_re;
        private long _book_click;
        /// <summary>
        /// Non-nullable, so an unset book_date is default(DateTime), the minimum value.
        /// </summary>
        private DateTime _book_date;
        /// <summary>
        /// A long kept independent of book_classid and smalltype; this class never checks one
        /// against another.
        /// </summary>
        private long _sysid;
        private long _ischeck;
        private long _smalltype;
        private long _hangbiaoshi;
        /// <summary>
        /// The field is lower case _makerid while its property is MakerID, as in wap_shop_Model;
        /// wap_adlink_Model uses _MakerID for the field.
        /// </summary>
        private long _makerid;
        public long MakerID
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
        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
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
        public long sysid
        {
            set { _sysid = value; }
            get { return _sysid; }
        }
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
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
        #endregion Model
    }
    #endregion
}
