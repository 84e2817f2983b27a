/*
 * Holds one sign-up row for a wap_yuehui date as plain get/set properties over private fields,
 * with no validation or derived values. It is marked [Serializable] so whole instances can be
 * serialized.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_yuehuiJoin：报名参加某个约会(wap_yuehui)的一条记录。
    /// </summary>
    [Serializable]
    public class wap_yuehuiJoin_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _yuehuiid;
        private long _userid;
        private string _nickname;
        private string _content;
        /// <summary>
        /// Holds DateTime.MinValue until a value is assigned.
        /// </summary>
        private DateTime _addtime;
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
        /// The id of the wap_yuehui row (the date) this person joins.
        /// </summary>
        public long yuehuiid
        {
            set { _yuehuiid = value; }
            get { return _yuehuiid; }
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
        /// <summary>
        /// What the person wrote when joining (a short remark).
        /// </summary>
        public string content
        {
            set { _content = value; }
            get { return _content; }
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
        /// <summary>
        /// Unlike the other properties this name is capitalized, so any code matching fields or
        /// columns by exact name must use HangBiaoShi. The backing field keeps the lowercase form.
        /// </summary>
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
