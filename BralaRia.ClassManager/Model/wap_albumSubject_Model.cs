/*
 * Holds one record as eight properties over private fields with no logic. A new instance holds 0
 * in every long and null in subjectname. Values can be set in any order, because no property
 * depends on another.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_albumSubject。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_albumSubject_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _userid;
        private string _subjectname;
        /// <summary>
        /// Stored as given; this class never recalculates it, so callers must keep it in step with
        /// whatever it counts.
        /// </summary>
        private long _subjectlognum;
        /// <summary>
        /// A plain long; any ordering that uses it is applied outside this class.
        /// </summary>
        private long _ordernum;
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
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string subjectname
        {
            set { _subjectname = value; }
            get { return _subjectname; }
        }
        public long subjectlognum
        {
            set { _subjectlognum = value; }
            get { return _subjectlognum; }
        }
        public long ordernum
        {
            set { _ordernum = value; }
            get { return _ordernum; }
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
        #endregion Model

    }
}
