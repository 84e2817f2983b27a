/*
 * Holds one action record as private fields behind plain get/set properties: ids for the record,
 * site, user and action, an issystem value, a name and path, counters num and numFinish, state,
 * per, an addtime and HangBiaoShi. There is no logic between properties, so each value is returned
 * exactly as set. Longs start at zero, strings at null and addtime at DateTime.MinValue.
 * Field-based serialization records names such as _actionid, not actionID.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_action_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_action_Model
    {
        public wap_action_Model()
        { }
        #region Model

        private long _id;
        private long _siteid;
        private long _userid;
        /// <summary>
        /// issystem and state are longs rather than bools or enums, so any value passes through
        /// unchecked.
        /// </summary>
        private long _issystem;
        private long _actionid;
        private string _actionname;
        private string _actionpath;
        /// <summary>
        /// num, numFinish and per are independent stored values. No property derives one from
        /// another, so keeping them consistent is up to whoever sets them.
        /// </summary>
        private long _num;
        private long _numfinish;
        private long _state;
        private long _per;
        private DateTime _addtime;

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
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public long issystem
        {
            set { _issystem = value; }
            get { return _issystem; }
        }
        /// <summary>
        /// actionID is backed by _actionid, and actionName and actionPath follow the same pattern;
        /// only casing differs between field and property.
        /// </summary>
        public long actionID
        {
            set { _actionid = value; }
            get { return _actionid; }
        }
        public string actionName
        {
            set { _actionname = value; }
            get { return _actionname; }
        }
        public string actionPath
        {
            set { _actionpath = value; }
            get { return _actionpath; }
        }
        public long num
        {
            set { _num = value; }
            get { return _num; }
        }
        public long numFinish
        {
            set { _numfinish = value; }
            get { return _numfinish; }
        }
        public long state
        {
            set { _state = value; }
            get { return _state; }
        }
        public long per
        {
            set { _per = value; }
            get { return _per; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
       
        #endregion Model

    }
}
