/*
 * A serializable record of one bank log entry. It holds the site and user ids, an action name, the
 * amount and the balance left, the operating user's id and nickname, a remark, an IP, the time
 * added and a HangBiaoShi value. Each property reads and writes its private field directly, with
 * no checks or derived values.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// wap_bankLog:实体类
    /// </summary>
	[Serializable]
    public class wap_bankLog_Model
    {
        public wap_bankLog_Model() { }
		#region Model
		private long _id;
        private long _siteid;
        private long _userid;
        private string _actionname;
        /// <summary>
        /// money and leftMoney are strings. No numeric format or sign is enforced, so arithmetic
        /// needs parsing first.
        /// </summary>
        private string _money;
        private string _leftmoney;
        /// <summary>
        /// opera_userid and opera_nickname are set separately. Whoever fills them must keep them
        /// consistent.
        /// </summary>
        private long _opera_userid;
        private string _opera_nickname;
        private string _remark;
        private string _ip;
        /// <summary>
        /// DateTime is a value type, so an unset addtime reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime _addtime;
        private long _hangbiaoshi;
        public long id 
        {
            set{ _id = value;}
            get{return _id;}
        }
        public long siteid 
        {
            set{ _siteid = value;}
            get{return _siteid;}
        }
        public long userid 
        {
            set{ _userid = value;}
            get{return _userid;}
        }
        public string actionName 
        {
            set{ _actionname = value;}
            get{return _actionname;}
        }
        public string money 
        {
            set{ _money = value;}
            get{return _money;}
        }
        public string leftMoney 
        {
            set{ _leftmoney = value;}
            get{return _leftmoney;}
        }
        public long opera_userid 
        {
            set{ _opera_userid = value;}
            get{return _opera_userid;}
        }
        public string opera_nickname 
        {
            set{ _opera_nickname = value;}
            get{return _opera_nickname;}
        }
        public string remark 
        {
            set{ _remark = value;}
            get{return _remark;}
        }
        public string ip 
        {
            set{ _ip = value;}
            get{return _ip;}
        }
        public DateTime addtime 
        {
            set{ _addtime = value;}
            get{return _addtime;}
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
