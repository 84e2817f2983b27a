/*
 * Represents one link between userid and frienduserid as a serializable object with pass-through
 * properties. friendusername and friendnickname are stored copies, so they stay as assigned
 * whatever changes elsewhere. rank, friendtype and HangBiaoShi are unbounded longs defaulting to
 * 0.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_friends
    /// </summary>
    [Serializable]
    public  class wap_friends_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _userid;
        /// <summary>
        /// Nothing prevents this from equalling _userid. Two records with the same pair are both
        /// accepted, since the class checks nothing.
        /// </summary>
        private long _frienduserid;
        private string _friendusername;
        private string _friendnickname;
        /// <summary>
        /// Any long is accepted; equal ranks are allowed, and this type keeps no order among
        /// records.
        /// </summary>
        private long _rank;
        private DateTime _addtime;
        private long _friendtype;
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
        public long frienduserid
        {
            set { _frienduserid = value; }
            get { return _frienduserid; }
        }
        public string friendusername
        {
            set { _friendusername = value; }
            get { return _friendusername; }
        }
        public string friendnickname
        {
            set { _friendnickname = value; }
            get { return _friendnickname; }
        }
        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        /// <summary>
        /// 代理类型
        /// </summary>
        public long friendtype
        {
            set { _friendtype = value; }
            get { return _friendtype; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
