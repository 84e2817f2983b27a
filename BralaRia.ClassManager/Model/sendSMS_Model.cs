/*
 * Holds one record, with each private field declared right beside the property that reads and
 * writes it. The accessors only copy values, so nothing here checks the mobile string, content
 * length or state numbers, and properties can be filled in any order. The three DateTime members
 * cannot be null and start at default(DateTime).
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类sendSMS。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class sendSMS_Model
    {
        #region Model
        private long _id;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        private long _siteid;
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        private long _userid;
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        private string _sms_mobile;
        public string sms_mobile
        {
            set { _sms_mobile = value; }
            get { return _sms_mobile; }
        }
        /// <summary>
        /// Stored verbatim; no length limit or encoding is applied by this class.
        /// </summary>
        private string _sms_content;
        public string sms_content
        {
            set { _sms_content = value; }
            get { return _sms_content; }
        }
        /// <summary>
        /// sendtime, addtime and QR_check_time are non-nullable DateTime, so an unset time reads
        /// back as default(DateTime), the minimum value; code that needs "not set" must test for
        /// that value rather than null.
        /// </summary>
        private DateTime _sendtime;
        public DateTime sendtime
        {
            set { _sendtime = value; }
            get { return _sendtime; }
        }
        /// <summary>
        /// state, QR_check_state and actionType are plain longs with no range check, so any value a
        /// caller writes is kept as is.
        /// </summary>
        private long _state;
        public long state
        {
            set { _state = value; }
            get { return _state; }
        }
        private DateTime _addtime;
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        private long _hangbiaoshi;
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        private string _QR_img;
        public string QR_img
        {
            set { _QR_img = value; }
            get { return _QR_img; }
        }
        /// <summary>
        /// Kept separate from state; setting one of the two never changes the other.
        /// </summary>
        private long _QR_check_state;
        public long QR_check_state
        {
            set { _QR_check_state = value; }
            get { return _QR_check_state; }
        }
        private DateTime _QR_check_time;
        public DateTime QR_check_time
        {
            set { _QR_check_time = value; }
            get { return _QR_check_time; }
        }
        private long _actionType;
        public long actionType
        {
            set { _actionType = value; }
            get { return _actionType; }
        }
        #endregion Model

    }
}
