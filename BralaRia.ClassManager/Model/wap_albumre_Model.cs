/*
 * Holds one record, with each private field next to a property that only copies the value. It has
 * the same fields, types and property names as wap_shopre_Model, but is a separate type, so an
 * instance of one cannot be used where the other is expected without copying each property.
 * Nothing is validated.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_albumre。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_albumre_Model
    {
        #region Model
        private long _id;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// devid is a string while the other identifiers are longs, so any text, or null, is
        /// accepted.
        /// </summary>
        private string _devid;
        public string devid
        {
            set { _devid = value; }
            get { return _devid; }
        }
        private long _userid;
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        private string _nickname;
        public string nickname
        {
            set { _nickname = value; }
            get { return _nickname; }
        }
        private long _classid;
        public long classid
        {
            set { _classid = value; }
            get { return _classid; }
        }
        private long _bookid;
        public long bookid
        {
            set { _bookid = value; }
            get { return _bookid; }
        }
        /// <summary>
        /// Stored verbatim with no length limit or filtering in this class.
        /// </summary>
        private string _content;
        public string content
        {
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// Non-nullable, so an unset redate reads back as default(DateTime), the minimum value.
        /// </summary>
        private DateTime _redate;
        public DateTime redate
        {
            set { _redate = value; }
            get { return _redate; }
        }
        private long _ischeck;
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        private long _hangbiaoshi;
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
