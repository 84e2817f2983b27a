/*
 * Holds one record as properties that copy values into and out of private fields, with no
 * validation or link between them. The firstname field and property are declared before the rest,
 * which does not change behaviour. checkCode and isClose differ in casing from their fields, which
 * matters only to name-based lookups.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_sms_reg。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_sms_reg_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        /// <summary>
        /// myorder is a string and myorderid a long; the two are stored separately and nothing here
        /// keeps them consistent.
        /// </summary>
        private string _myorder;
        private long _myorderid;
        /// <summary>
        /// Stored as given; no length or character format is checked.
        /// </summary>
        private string _checkcode;
        /// <summary>
        /// A long, not bool, so any value is accepted through isClose.
        /// </summary>
        private long _isclose;
        private string _remark;
        private long _hangbiaoshi;
        private string _firstname;
        public string firstname
        {
            set { _firstname = value; }
            get { return _firstname; }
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
        public string myorder
        {
            set { _myorder = value; }
            get { return _myorder; }
        }
        public long myorderid
        {
            set { _myorderid = value; }
            get { return _myorderid; }
        }
        public string checkCode
        {
            set { _checkcode = value; }
            get { return _checkcode; }
        }
        public long isClose
        {
            set { _isclose = value; }
            get { return _isclose; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
