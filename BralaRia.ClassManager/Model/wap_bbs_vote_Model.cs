/*
 * Stores one vote option record as a serializable object of pass-through properties with no logic.
 * It carries two longs, vid and id, plus voteClick and voteWho. Any caller may set those two to
 * any value, including negatives, and nothing here increments them.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_bbs_vote
    /// </summary>
    [Serializable]
    public  class wap_bbs_vote_Model
    {
        #region Model
        private long _vid;
        private long _siteid;
        private long _id;
        private string _votetitle;
        private long _voteclick;
        private long _votewho;
        private long _hangbiaoshi;
        /// <summary>
        /// Free text, null until assigned, and stored apart from the numeric voteWho, so changing
        /// one never updates the other.
        /// </summary>
        private string _whovote;

        public string whovote
        {
            get { return _whovote; }
            set { _whovote = value; }
        }
        public long vid
        {
            set { _vid = value; }
            get { return _vid; }
        }
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string voteTitle
        {
            set { _votetitle = value; }
            get { return _votetitle; }
        }
        public long voteClick
        {
            set { _voteclick = value; }
            get { return _voteclick; }
        }
        public long voteWho
        {
            set { _votewho = value; }
            get { return _votewho; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
