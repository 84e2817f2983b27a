/*
 * Holds one record in seventeen private fields, each exposed through a property that only copies
 * the value. It has the same book_* fields as wap_gongqiu_Model, plus sendMoney and hasMoney and
 * without sysid. The classname field is declared last but its property comes first, and _MakerID
 * is the only field written in mixed case. No property reads or changes another, so any relation
 * between them is kept by callers.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_adlink。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_adlink_Model
    {
        #region Model
        private long _id;
        private long _userid;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _book_pub;
        private string _book_content;
        /// <summary>
        /// book_re and book_click are plain longs; nothing here increments them or rejects
        /// negatives, so every change comes from callers.
        /// </summary>
        private long _book_re;
        private long _book_click;
        /// <summary>
        /// Non-nullable, so an unset book_date reads back as default(DateTime), the minimum value.
        /// </summary>
        private DateTime _book_date;
        /// <summary>
        /// sendMoney and hasMoney are whole-number longs set independently; the class never checks
        /// one against the other or derives either one.
        /// </summary>
        private long _sendmoney;
        private long _hasmoney;
        private long _ischeck;
        private long _hangbiaoshi;
        private long _smalltype;
        /// <summary>
        /// Unlike the lower-case fields around it, _MakerID uses the same casing as its property.
        /// </summary>
        private long _MakerID;
        private string _classname;
        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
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
        public long sendMoney
        {
            set { _sendmoney = value; }
            get { return _sendmoney; }
        }
        public long hasMoney
        {
            set { _hasmoney = value; }
            get { return _hasmoney; }
        }
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        public long smalltype
        {
            set { _smalltype = value; }
            get { return _smalltype; }
        }
        public long MakerID
        {
            set { _MakerID = value; }
            get { return _MakerID; }
        }
        #endregion Model

    }
}
