/*
 * Holds one log entry's id, site id, operating user's id and nickname, log_info text, oper_ip,
 * oper_time, oper_type and HangBiaoShi behind plain get/set properties with no logic. Each value
 * returns exactly as set. Unset strings read null, longs zero and oper_time DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_log_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_log_Model
    {
        public wap_log_Model()
        { }
        #region Model

        private long _id;
        private long _siteid;
        private long _oper_userid;
        private string _oper_nickname;
        private string _log_info;
        /// <summary>
        /// oper_ip is kept as a string, so no address format is checked or parsed here.
        /// </summary>
        private string _oper_ip;
        private DateTime _oper_time;
        /// <summary>
        /// _oper_type is the last field declared, but its property comes first; declaration order
        /// has no effect on behavior.
        /// </summary>
        private long _oper_type;

        private long _hangbiaoshi;
        /// <summary>
        /// 日志类型
        /// </summary>
        public long oper_type
        {
            set { _oper_type = value; }
            get { return _oper_type; }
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
       
        public long oper_userid
        { 
            set { _oper_userid = value; }
            get { return _oper_userid; }
        }
       
        public string oper_nickname
        { 
            set { _oper_nickname = value; }
            get { return _oper_nickname; }
        }
       
        public string log_info
        { 
            set { _log_info = value; }
            get { return _log_info; }
        }
       
        public string oper_ip
        { 
            set { _oper_ip = value; }
            get { return _oper_ip; }
        }
        
        /// <summary>
        /// oper_time reads DateTime.MinValue until a caller sets it.
        /// </summary>
        public DateTime oper_time
        { 
            set { _oper_time = value; }
            get { return _oper_time; }
        }
        
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
      
        #endregion Model

    }
}
