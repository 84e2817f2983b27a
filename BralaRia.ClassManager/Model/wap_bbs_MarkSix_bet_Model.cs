/*
 * Holds one record as properties over private fields. The idname property sits among the field
 * declarations, which does not change behaviour. Every setter stores its value unchanged, so
 * amounts, numbers and states are not range-checked, and nothing computes one property from
 * another. Several property names differ in casing from their fields (betTime, betMoney,
 * GetMoney), which matters only to name-based lookups.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_bbs_MarkSix_bet。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_bbs_MarkSix_bet_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _classid;
        private long _bbsid;
        private long _bookid;
        /// <summary>
        /// years is a string while peroid is a long, so any combining or comparing of the two is
        /// done by callers; peroid is the spelling code must use.
        /// </summary>
        private string _years;
        private long _peroid;
        private long _userid;
        private string _nickname;
        private string _idname;
        public string idname
        {
            set { _idname = value; }
            get { return _idname; }
        }
        private long _types;
        /// <summary>
        /// types_content is a string kept beside the long types; nothing here keeps the two
        /// consistent.
        /// </summary>
        private string _types_content;
        /// <summary>
        /// A long with no range check, so zero or negative values are stored as given.
        /// </summary>
        private long _num;
        /// <summary>
        /// Non-nullable, so an unset betTime is default(DateTime), the minimum value.
        /// </summary>
        private DateTime _bettime;
        /// <summary>
        /// betMoney and GetMoney are whole-number longs set independently; this class never derives
        /// GetMoney from betMoney, so a result of 0 and an unset value look the same.
        /// </summary>
        private long _betmoney;
        private long _getmoney;
        /// <summary>
        /// state and attribute are separate longs with no checks; each keeps whatever a caller
        /// writes.
        /// </summary>
        private long _state;
        private long _attribute;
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
        public long classid
        {
            set { _classid = value; }
            get { return _classid; }
        }
        public long bbsid
        {
            set { _bbsid = value; }
            get { return _bbsid; }
        }
        public long bookid
        {
            set { _bookid = value; }
            get { return _bookid; }
        }
        public string years
        {
            set { _years = value; }
            get { return _years; }
        }
        public long peroid
        {
            set { _peroid = value; }
            get { return _peroid; }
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
        public long types
        {
            set { _types = value; }
            get { return _types; }
        }
        public string types_content
        {
            set { _types_content = value; }
            get { return _types_content; }
        }
        public long num
        {
            set { _num = value; }
            get { return _num; }
        }
        public DateTime betTime
        {
            set { _bettime = value; }
            get { return _bettime; }
        }
        public long betMoney
        {
            set { _betmoney = value; }
            get { return _betmoney; }
        }
        public long GetMoney
        {
            set { _getmoney = value; }
            get { return _getmoney; }
        }
        public long state
        {
            set { _state = value; }
            get { return _state; }
        }
        public long attribute
        {
            set { _attribute = value; }
            get { return _attribute; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
