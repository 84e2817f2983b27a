/*
 * Holds one record as properties that copy values into and out of private fields, with no checks
 * and no ties between properties. The types field is declared last but its property comes first;
 * declaration order has no effect. ReportType and ReportWhy differ in casing from _reporttype and
 * _reportwhy, which matters only to name-based lookups.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap2_bbs_report。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap2_bbs_report_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _classid;
        private long _bbsid;
        private long _userid;
        private string _nickname;
        /// <summary>
        /// ReportType is a free string while types is a long; the two are stored separately and
        /// nothing here keeps them consistent.
        /// </summary>
        private string _reporttype;
        private string _reportwhy;
        /// <summary>
        /// Non-nullable, so an unset addtime is default(DateTime), the minimum value, not null.
        /// </summary>
        private DateTime _addtime;
        private long _hangbiaoshi;
        private long _types;
        public long types
        {
            set { _types = value; }
            get { return _types; }
        }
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
        public long bbsid
        {
            set { _bbsid = value; }
            get { return _bbsid; }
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
        public string ReportType
        {
            set { _reporttype = value; }
            get { return _reporttype; }
        }
        public string ReportWhy
        {
            set { _reportwhy = value; }
            get { return _reportwhy; }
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
