/*
 * Holds one record as properties over private fields, each setter storing exactly what it is
 * given. There is no validation: num can be zero or negative, tel and address can be any text or
 * null, and ischeck and state are unrelated longs. The only real time value is addtime, while
 * starttime is held as text.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_airplaneOrder。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_airplaneOrder_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _airplaneid;
        private string _airplanename;
        private long _userid;
        private string _username;
        /// <summary>
        /// A long with no range check, so zero or negative counts are stored as given.
        /// </summary>
        private long _num;
        /// <summary>
        /// tel is a string, so leading zeros and separators are kept, but no format is checked.
        /// </summary>
        private string _tel;
        private string _address;
        /// <summary>
        /// starttime is a string, not DateTime, so it is stored exactly as given with no parsing or
        /// format check. Any comparison or sorting by it works on text, not on time.
        /// </summary>
        private string _starttime;
        private string _content;
        private string _remark;
        /// <summary>
        /// Non-nullable, so an unset addtime is default(DateTime), the minimum value.
        /// </summary>
        private DateTime _addtime;
        /// <summary>
        /// ischeck and state are separate longs; setting one never changes the other.
        /// </summary>
        private long _ischeck;
        private long _state;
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
        public long airplaneid
        {
            set { _airplaneid = value; }
            get { return _airplaneid; }
        }
        public string airplanename
        {
            set { _airplanename = value; }
            get { return _airplanename; }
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
        public long num
        {
            set { _num = value; }
            get { return _num; }
        }
        public string tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        public string address
        {
            set { _address = value; }
            get { return _address; }
        }
        public string starttime
        {
            set { _starttime = value; }
            get { return _starttime; }
        }
        public string content
        {
            set { _content = value; }
            get { return _content; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        public long state
        {
            set { _state = value; }
            get { return _state; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
