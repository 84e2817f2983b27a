/*
 * Holds a type's id, name, add time, creator, rank, systype and a HangBiaoShi number behind plain
 * get/set properties with no logic. An unset addtime reads DateTime.MinValue, and unset strings
 * read null.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类sys_wap_all_type_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class sys_wap_all_type_Model
    {
        public sys_wap_all_type_Model()
        { }
        #region Model

        private long _typeid;
        private string _typename;
        private DateTime _addtime;
        private string _creater;
        /// <summary>
        /// rank is stored as given; the class itself orders nothing by it.
        /// </summary>
        private long _rank;
        /// <summary>
        /// systype is a free string, unlike typeid and rank, which are longs; nothing here limits
        /// which text it may hold.
        /// </summary>
        private string _systype;
        private long _hangbiaoshi;

        public long typeid
        {
            set { _typeid = value; }
            get { return _typeid; }
        }
       
        public string typename
        {
            set { _typename = value; }
            get { return _typename; }
        }
        
        public DateTime addtime
        { 
            set { _addtime = value; }
            get { return _addtime; }
        }
       
        public string creater
        { 
            set { _creater = value; }
            get { return _creater; }
        }
       
        public long rank
        { 
            set { _rank = value; }
            get { return _rank; }
        }
       
        public string systype
        { 
            set { _systype = value; }
            get { return _systype; }
        }
       
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
      
        #endregion Model

    }
}
