/*
 * Holds one record as independent properties over private fields, each setter storing its value
 * unchanged and each getter returning it. Nothing links typename, typepath and nettypepath, or
 * keeps type, version and rank in any range. A new instance starts with 0, null and
 * default(DateTime) for createdate.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类systype。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class systype_Model
    {
        #region Model
        private long _typeid;
        public long typeid
        {
            set { _typeid = value; }
            get { return _typeid; }
        }
        private string _typename;
        public string typename
        {
            set { _typename = value; }
            get { return _typename; }
        }
        private string _typepath;
        public string typepath
        {
            set { _typepath = value; }
            get { return _typepath; }
        }
        /// <summary>
        /// typepath and nettypepath are separate strings; neither is derived from the other or from
        /// typename, so callers must update each one themselves.
        /// </summary>
        private string _nettypepath;
        public string nettypepath
        {
            set { _nettypepath = value; }
            get { return _nettypepath; }
        }
        private long _type;
        public long type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// A long holding whatever number is written; this class never increments or compares it.
        /// </summary>
        private long _version;
        public long version
        {
            set { _version = value; }
            get { return _version; }
        }
        private string _remark;
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        private long _createuserid;
        public long createuserid
        {
            set { _createuserid = value; }
            get { return _createuserid; }
        }
        /// <summary>
        /// Non-nullable, so an unset createdate reads back as default(DateTime), the minimum value.
        /// </summary>
        private DateTime _createdate;
        public DateTime createdate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        /// <summary>
        /// Stored as given; any ordering rule that uses rank lives outside this class.
        /// </summary>
        private long _rank;
        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
        private long _hangbiaoshi;
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model
    }
}
