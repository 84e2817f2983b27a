/*
 * Holds one configuration record in eleven private fields, each read and written through one
 * public property that only copies the value. A new instance therefore has 0 in every long, null
 * in every string and default(DateTime) in addtime. The properties p1_MerId, merchantKey, Tomoney
 * and BankType differ in casing from their fields, which matters to name-based lookups but not to
 * behaviour.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类chinabank_WAP_Config。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class chinabank_WAP_Config_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private string _p1_merid;
        /// <summary>
        /// Like every private field of this [Serializable] class, _merchantkey is part of its
        /// serialized state.
        /// </summary>
        private string _merchantkey;
        /// <summary>
        /// A long, so Tomoney holds only whole numbers; no unit or scale is applied here.
        /// </summary>
        private long _tomoney;
        private long _isclose;
        private string _remark;
        /// <summary>
        /// If never set, addtime stays default(DateTime), the minimum DateTime value, not null.
        /// </summary>
        private DateTime _addtime;
        private long _banktype;
        private long _hangbiaoshi;
        private string _email;
        public string email
        {
            set { _email = value; }
            get { return _email; }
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
        public string p1_MerId
        {
            set { _p1_merid = value; }
            get { return _p1_merid; }
        }
        public string merchantKey
        {
            set { _merchantkey = value; }
            get { return _merchantkey; }
        }
        public long Tomoney
        {
            set { _tomoney = value; }
            get { return _tomoney; }
        }
        public long isclose
        {
            set { _isclose = value; }
            get { return _isclose; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public long BankType
        {
            set { _banktype = value; }
            get { return _banktype; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
