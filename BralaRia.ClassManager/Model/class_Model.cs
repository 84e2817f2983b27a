/*
 * Holds class-level values as private fields behind plain get/set properties: ids, names, image
 * and position strings, counters, a creation date, flag-like longs, money and permission strings,
 * plus total, typeName and typePath. No property computes, validates or converts anything, so each
 * returns exactly what was last set. Strings start null, longs zero and creatdate
 * DateTime.MinValue. Because the type is Serializable, field-based serializers record the private
 * field names, so renaming a field changes the serialized form even when the property keeps its
 * name.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类class_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class class_Model
    {
        public class_Model()
        { }
        #region Model

        /// <summary>
        /// With no access modifier, _total is private, the same as the explicitly private fields
        /// below.
        /// </summary>
        long _total;

        /// <summary>
        /// total is stored like any other value; nothing in the class derives it from the other
        /// fields or keeps it current.
        /// </summary>
        public long total
        {
            set { _total = value; }
            get { return _total; }
        }

        private long _classid;
        private long _childid;
        private long _userid;
        private string _classname;
        private long _typeid;
        private string _position;
        private string _smallimg;
        private string _siteimg;
        private long _sitelist;
        private string _siterowremark;
        private string _sitedowntip;
        private long _hits;
        private long _articlenum;
        private string _adminusername;
        private string _introduce;
        private long _rank;
        private DateTime _creatdate;
        /// <summary>
        /// ismodel and ishidden are longs, not bools, so any number passes through; callers must
        /// agree on which values they use.
        /// </summary>
        private long _ismodel;
        private long _ishidden;
        /// <summary>
        /// password is stored and returned exactly as set, like every other string in this class.
        /// </summary>
        private string _password;
        /// <summary>
        /// needMoney and subMoney are strings, not numbers, so arithmetic on them needs parsing
        /// first, and a null or non-numeric value would fail there; wap_background_Model keeps its
        /// needmoney as a long instead.
        /// </summary>
        private string _needmoney;
        private string _submoney;
        /// <summary>
        /// allowUser and topicID are single strings; the class does no splitting or parsing of
        /// their content.
        /// </summary>
        private string _allowuser;
        private string _topicid;
        private string _bbsface;
        private string _bbstype;

        private long _hangbiaoshi;
        /// <summary>
        /// Property names follow their fields apart from case, as with needMoney over _needmoney
        /// and topicID over _topicid. Field-based serialization uses the field spelling, and
        /// name-based binding uses the property spelling.
        /// </summary>
        public long classid
        {
            set { _classid = value; }
            get { return _classid; }
        }
        public long childid
        {
            set { _childid = value; }
            get { return _childid; }
        }
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string classname
        {
            set { _classname = value; }
            get { return _classname; }
        }
        public long typeid
        {
            set { _typeid = value; }
            get { return _typeid; }
        }
        public string position
        {
            set { _position = value; }
            get { return _position; }
        }
        public string smallimg
        {
            set { _smallimg = value; }
            get { return _smallimg; }
        }
        public string siteimg
        {
            set { _siteimg = value; }
            get { return _siteimg; }
        }
        public long sitelist
        {
            set { _sitelist = value; }
            get { return _sitelist; }
        }
        public string siterowremark
        {
            set { _siterowremark = value; }
            get { return _siterowremark; }
        }
        public string sitedowntip
        {
            set { _sitedowntip = value; }
            get { return _sitedowntip; }
        }
        public long hits
        {
            set { _hits = value; }
            get { return _hits; }
        }
        public long articlenum
        {
            set { _articlenum = value; }
            get { return _articlenum; }
        }
        public string adminusername
        {
            set { _adminusername = value; }
            get { return _adminusername; }
        }
        public string introduce
        {
            set { _introduce = value; }
            get { return _introduce; }
        }
        /// <summary>
        /// rank is stored as given; the class itself sorts nothing by it.
        /// </summary>
        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
        /// <summary>
        /// creatdate defaults to DateTime.MinValue on a new instance, so an unset date cannot be
        /// told apart from one explicitly set to that value.
        /// </summary>
        public DateTime creatdate
        {
            set { _creatdate = value; }
            get { return _creatdate; }
        }
        public long ismodel
        {
            set { _ismodel = value; }
            get { return _ismodel; }
        }
        public long ishidden
        {
            set { _ishidden = value; }
            get { return _ishidden; }
        }
        public string password
        {
            set { _password = value; }
            get { return _password; }
        }
        public string needMoney
        {
            set { _needmoney = value; }
            get { return _needmoney; }
        }
        public string subMoney
        {
            set { _submoney = value; }
            get { return _submoney; }
        }
        public string allowUser
        {
            set { _allowuser = value; }
            get { return _allowuser; }
        }
        public string topicID
        {
            set { _topicid = value; }
            get { return _topicid; }
        }
        public string bbsFace
        {
            set { _bbsface = value; }
            get { return _bbsface; }
        }
        public string bbsType
        {
            set { _bbstype = value; }
            get { return _bbstype; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        /// <summary>
        /// _typename and _typepath are declared between properties instead of with the other
        /// fields; placement has no effect on behavior.
        /// </summary>
        private string _typename;
        public string typeName
        {
          set { _typename = value; }
            get { return _typename; }
        }
        private string _typepath;
        public string typePath
        {
            set { _typepath = value; }
            get { return _typepath; }
        }

        #endregion Model

    }
}
