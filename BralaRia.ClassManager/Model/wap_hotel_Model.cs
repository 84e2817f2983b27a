/*
 * Describes one hotel listing as a serializable object with only pass-through properties, no
 * validation and no derived values. Prices are held as strings rather than decimals, so the type
 * does no numeric checks, and a caller must parse them before comparing or adding. A main room
 * type with its two prices is stored next to a second set, the other-prefixed fields, and the two
 * sets are independent. hits, istop, isgood, ischeck and smalltype are longs that accept any value
 * and default to 0.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_hotel
    /// </summary>
    [Serializable]
    public  class wap_hotel_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        /// <summary>
        /// Paired with _classname as two stored values; nothing here keeps the name matching the
        /// id.
        /// </summary>
        private long _classid;
        private string _name;
        private string _classname;
        private string _smallimg;
        private string _address;
        /// <summary>
        /// Free text, so matching on city is a string comparison, and spelling variants count as
        /// different values.
        /// </summary>
        private string _city;
        private string _roomtype;
        private string _lvl;
        /// <summary>
        /// A value such as "299.00" must be converted, for instance with decimal.TryParse, before
        /// it can be compared with _ordermoney; the class performs no such step.
        /// </summary>
        private string _showmoney;
        private string _ordermoney;
        /// <summary>
        /// Independent of _roomtype; setting one set of three fields never fills or clears the
        /// other set.
        /// </summary>
        private string _otherroomtype;
        private string _othershowmoney;
        private string _otherordermoney;
        private string _about;
        /// <summary>
        /// A long counter with no increment method; its value changes only when a caller assigns
        /// it.
        /// </summary>
        private long _hits;
        private long _istop;
        private long _isgood;
        private DateTime _addtime;
        private long _ischeck;
        private long _smalltype;
        /// <summary>
        /// 0 until assigned, with no check that it refers to an existing record.
        /// </summary>
        private long _makerid;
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
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
        }
        public string smallimg
        {
            set { _smallimg = value; }
            get { return _smallimg; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string address
        {
            set { _address = value; }
            get { return _address; }
        }
        /// <summary>
        /// 城市
        /// </summary>
        public string city
        {
            set { _city = value; }
            get { return _city; }
        }
        /// <summary>
        /// 房型
        /// </summary>
        public string roomtype
        {
            set { _roomtype = value; }
            get { return _roomtype; }
        }
        /// <summary>
        /// 房间形款
        /// </summary>
        public string lvl
        {
            set { _lvl = value; }
            get { return _lvl; }
        }
        /// <summary>
        /// 房价
        /// </summary>
        public string showMoney
        {
            set { _showmoney = value; }
            get { return _showmoney; }
        }
        /// <summary>
        /// 预定价
        /// </summary>
        public string orderMoney
        {
            set { _ordermoney = value; }
            get { return _ordermoney; }
        }
        /// <summary>
        /// 房型
        /// </summary>
        public string otherroomtype
        {
            set { _otherroomtype = value; }
            get { return _otherroomtype; }
        }
        /// <summary>
        /// 房价
        /// </summary>
        public string othershowmoney
        {
            set { _othershowmoney = value; }
            get { return _othershowmoney; }
        }
        /// <summary>
        /// 预定价
        /// </summary>
        public string otherordermoney
        {
            set { _otherordermoney = value; }
            get { return _otherordermoney; }
        }
        public string about
        {
            set { _about = value; }
            get { return _about; }
        }
        public long hits
        {
            set { _hits = value; }
            get { return _hits; }
        }
        public long istop
        {
            set { _istop = value; }
            get { return _istop; }
        }
        public long isgood
        {
            set { _isgood = value; }
            get { return _isgood; }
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
        public long smalltype
        {
            set { _smalltype = value; }
            get { return _smalltype; }
        }
        public long makerid
        {
            set { _makerid = value; }
            get { return _makerid; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
