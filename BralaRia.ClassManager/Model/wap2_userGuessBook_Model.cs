/*
 * Represents one message record as a serializable object. Two user ids, userid and fromuserid, are
 * stored side by side, and nothing here stops them from being equal or both 0. Every property only
 * reads or writes its own field.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap2_userGuessBook
    /// </summary>
    [Serializable]
    public  class wap2_userGuessBook_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _userid;
        private long _fromuserid;
        /// <summary>
        /// Copied text rather than a lookup, so it keeps whatever nickname was assigned even if
        /// _fromuserid later changes.
        /// </summary>
        private string _fromnickname;
        private string _content;
        private DateTime _addtime;
        /// <summary>
        /// A long, so any value is accepted; 0 is also what an object reports when ischeck was
        /// never set.
        /// </summary>
        private long _ischeck;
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
        /// 文章作者
        /// </summary>
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 留言者
        /// </summary>
        public long fromuserid
        {
            set { _fromuserid = value; }
            get { return _fromuserid; }
        }
        /// <summary>
        /// 留言者昵称
        /// </summary>
        public string fromnickname
        {
            set { _fromnickname = value; }
            get { return _fromnickname; }
        }
        /// <summary>
        /// 留言内容
        /// </summary>
        public string content
        {
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// 留言时间
        /// </summary>
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        /// <summary>
        /// 是否审核
        /// </summary>
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        #endregion
    }
}
