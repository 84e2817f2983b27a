/*
 * Stores one booking record as a serializable object whose properties pass values straight to
 * private fields. days, starttime and endtime are held independently. The class neither computes
 * the stay length from the two dates nor checks that endtime falls after starttime. state and
 * ischeck are unbounded longs defaulting to 0.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_hotelOrder
    /// </summary>
    [Serializable]
    public  class wap_hotelOrder_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _hotelid;
        /// <summary>
        /// A copied string beside _hotelid, so it keeps the name given when the order was built
        /// even if the hotel data changes elsewhere.
        /// </summary>
        private string _hotelname;
        private long _userid;
        private string _username;
        /// <summary>
        /// With starttime and endtime two days apart, days still reads 0 unless it is assigned,
        /// because no property derives it.
        /// </summary>
        private long _days;
        private DateTime _starttime;
        private DateTime _endtime;
        /// <summary>
        /// Plain text with no format check, so any string, null included, is accepted.
        /// </summary>
        private string _tel;
        private string _content;
        private string _remark;
        private DateTime _addtime;
        /// <summary>
        /// Any long is accepted; the class holds no list of allowed states and no rules for moving
        /// between them.
        /// </summary>
        private long _state;
        private long _ischeck;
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
        /// <summary>
        /// 0:酒店
        /// </summary>
        public long hotelid
        {
            set { _hotelid = value; }
            get { return _hotelid; }
        }
        public string hotelname
        {
            set { _hotelname = value; }
            get { return _hotelname; }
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
        public long days
        {
            set { _days = value; }
            get { return _days; }
        }
        public DateTime starttime
        {
            set { _starttime = value; }
            get { return _starttime; }
        }
        public DateTime endtime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        public string tel
        {
            set { _tel = value; }
            get { return _tel; }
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
        /// <summary>
        /// 变更状态
        /// </summary>
        public long state
        {
            set { _state = value; }
            get { return _state; }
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
        #endregion
    }
}
