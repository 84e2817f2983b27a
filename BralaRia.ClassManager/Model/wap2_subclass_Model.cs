/*
 * Holds one record, with each private field next to the property that copies values into and out
 * of it. The property names follow their own casing: ID is upper case and hangbiaoshi is lower
 * case, unlike the HangBiaoShi spelling used by the other models here. Nothing is validated and a
 * new instance holds 0, null and default(DateTime).
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap2_subclass。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap2_subclass_Model
    {
        #region Model
        private long _id;
        public long ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private string _subclassname;
        public string subclassname
        {
            set { _subclassname = value; }
            get { return _subclassname; }
        }
        private long _rank;
        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
        private long _siteid;
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        /// <summary>
        /// systype is a string here, so any text is accepted and no lookup against another type is
        /// made.
        /// </summary>
        private string _systype;
        public string systype
        {
            set { _systype = value; }
            get { return _systype; }
        }
        private string _maker;
        public string maker
        {
            set { _maker = value; }
            get { return _maker; }
        }
        private DateTime _makedate;
        public DateTime makedate
        {
            set { _makedate = value; }
            get { return _makedate; }
        }
        /// <summary>
        /// A free string; this class checks no address format.
        /// </summary>
        private string _makerip;
        public string makerip
        {
            set { _makerip = value; }
            get { return _makerip; }
        }
        /// <summary>
        /// The property is spelled hangbiaoshi in lower case, unlike HangBiaoShi in the other
        /// models, so name-based code must match this casing.
        /// </summary>
        private long _hangbiaoshi;
        public long hangbiaoshi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
