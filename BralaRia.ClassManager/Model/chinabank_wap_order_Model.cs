/*
 * Models one payment order record as a serializable object whose properties pass straight through
 * to private fields, with no checks or computation. Amount and leftmoney use decimal, so money
 * values keep exact base-ten fractions such as 0.10 instead of binary floating-point rounding.
 * Code and CodeInfo are separate strings, and the class does not tie one to the other.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:chinabank_wap_order
    /// </summary>
    [Serializable]
    public  class chinabank_wap_order_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _userid;
        private string _orderid;
        private decimal _amount;
        private string _cardno;
        private string _cardpwd;
        private string _frpid;
        private string _code;
        private string _codeinfo;
        private DateTime _addtime;
        private long _banktype;
        /// <summary>
        /// Stored independently of Amount. Setting Amount to 50.00 leaves leftmoney at 0 until it
        /// is assigned, because no property computes one from the other.
        /// </summary>
        private decimal _leftmoney;
        /// <summary>
        /// Separate from _userid; both default to 0 when the order is built without them.
        /// </summary>
        private long _opera_userid;
        private string _opera_nickname;
        /// <summary>
        /// Kept as a plain string, so no address format is checked when it is set, and null is
        /// accepted.
        /// </summary>
        private string _ip;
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
        public string orderID
        {
            set { _orderid = value; }
            get { return _orderid; }
        }
        public decimal Amount
        {
            set { _amount = value; }
            get { return _amount; }
        }
        public string cardNO
        {
            set { _cardno = value; }
            get { return _cardno; }
        }
        public string cardPwd
        {
            set { _cardpwd = value; }
            get { return _cardpwd; }
        }
        public string FrpID
        {
            set { _frpid = value; }
            get { return _frpid; }
        }
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        public string CodeInfo
        {
            set { _codeinfo = value; }
            get { return _codeinfo; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public long bankType
        {
            set { _banktype = value; }
            get { return _banktype; }
        }
        public decimal leftmoney
        {
            set { _leftmoney = value; }
            get { return _leftmoney; }
        }
        public long opera_userid
        {
            set { _opera_userid = value; }
            get { return _opera_userid; }
        }
        public string opera_nickname
        {
            set { _opera_nickname = value; }
            get { return _opera_nickname; }
        }
        public string IP
        {
            set { _ip = value; }
            get { return _ip; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
