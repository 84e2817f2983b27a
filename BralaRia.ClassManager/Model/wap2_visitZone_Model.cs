/*
 * Records a visit as a serializable object holding two user id and nickname pairs plus addtime,
 * which is DateTime.MinValue until set. The nicknames are stored copies, so they do not follow
 * later changes to the ids.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap2_visitZone
    /// </summary>
    [Serializable]
    public  class wap2_visitZone_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _userid;
        private string _nickname;
        /// <summary>
        /// A long, unlike the string touserid on the menu model, so values compare numerically
        /// here.
        /// </summary>
        private long _touserid;
        private string _tonickname;
        private DateTime _addtime;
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
        public string nickname
        {
            set { _nickname = value; }
            get { return _nickname; }
        }
        public long touserid
        {
            set { _touserid = value; }
            get { return _touserid; }
        }
        public string tonickname
        {
            set { _tonickname = value; }
            get { return _tonickname; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion
    }
}
