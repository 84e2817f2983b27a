/*
 * Holds one record, with private fields declared first and then read and written through
 * properties that only copy the value. It has the same fields, types and property names as
 * wap_albumre_Model, but is a separate type. devid is text while the other identifiers are longs,
 * and ischeck takes any long. Nothing is validated, and a new instance holds 0, null and
 * default(DateTime).
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_shopre。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_shopre_Model
    {
        #region Model
        private long _id;
        /// <summary>
        /// A string, so any text or null is accepted as devid.
        /// </summary>
        private string _devid;
        private long _userid;
        private string _nickname;
        private long _classid;
        private long _bookid;
        /// <summary>
        /// Stored verbatim with no length limit or filtering in this class.
        /// </summary>
        private string _content;
        /// <summary>
        /// Non-nullable, so an unset redate is default(DateTime), the minimum value.
        /// </summary>
        private DateTime _redate;
        private long _ischeck;
        private long _hangbiaoshi;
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
        #endregion Model

    }
}
