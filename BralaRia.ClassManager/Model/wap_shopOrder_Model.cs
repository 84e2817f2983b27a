/*
 * Describes one shop order as a serializable object with pass-through properties and one list of
 * line items. Unit price, quantity and total are stored separately and never derived from each
 * other. Payment state is free text, next to a payTime that is DateTime.MinValue until set, and
 * delivery details sit in the mobile and kuaidi strings. shoplistBuy holds a reference to a list
 * of wap_shoplistBuy_Model objects that is null until a caller assigns one.
 */
using System;
using System.Collections.Generic;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_shopOrder
    /// </summary>
    [Serializable]
    public  class wap_shopOrder_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _userid;
        private string _nickname;
        private long _productid;
        private string _productname;
        private string _productxinghao;
        private decimal _productjiage;
        private long _productcount;
        private decimal _productmoney;
        private string _remark;
        private long _state;
        private DateTime _orderdate;
        private long _ischeck;
        private long _book_classid;
        private long _hangbiaoshi;
        private decimal _book_charge;
        private string _book_reply;
        /// <summary>
        /// A string, separate from the long _id, so an order has both a numeric key and a text
        /// identifier, and nothing here keeps them related.
        /// </summary>
        private string _orderID;
        /// <summary>
        /// Free text rather than a number, so any comparison on it is a string comparison; null
        /// means it was never set.
        /// </summary>
        private string _payState;
        private DateTime _payTime;

        private string _mobile;
        /// <summary>
        /// _fromUserID and _fromLinkID are longs that default to 0, so an order built without them
        /// reports 0 for both.
        /// </summary>
        private long _fromUserID;
        private long _fromLinkID;
        private string _kuaidiName;
        private string _kuaidiNum;

        /// <summary>
        /// Starts null; a caller that reads shoplistBuy before assigning it gets null, not an empty
        /// list.
        /// </summary>
        private List<wap_shoplistBuy_Model> _shoplistBuy;

        public string kuaidiName
        {
            get { return _kuaidiName; }
            set { _kuaidiName = value; }
        }
        public string kuaidiNum
        {
            get { return _kuaidiNum; }
            set { _kuaidiNum = value; }
        }
        /// <summary>
        /// 商城列表显示
        /// </summary>
        public List<wap_shoplistBuy_Model> shoplistBuy
        {
            // Returns the stored list itself, not a copy, so items added through the returned
            // reference change this order's list.
            get { return _shoplistBuy; }
            set { _shoplistBuy = value; }
        }

        public long fromUserID
        {
            set { _fromUserID = value; }
            get { return _fromUserID; }
        }
        public long fromLinkID
        {
            set { _fromLinkID = value; }
            get { return _fromLinkID; }
        }

        public string mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }

        public string payState
        {
            set { _payState = value; }
            get { return _payState; }
        }

        public DateTime payTime
        {
            set { _payTime = value; }
            // DateTime.MinValue until assigned, which callers can compare against to tell an unset
            // time from a real one.
            get { return _payTime; }
        }

        public string orderID
        {
            set { _orderID = value; }
            get { return _orderID; }
        }
        /// <summary>
        /// Decimal, like the price fields, so fractional amounts keep exact base-ten values.
        /// </summary>
        public decimal book_charge
        {
            set { _book_charge = value; }
            get { return _book_charge; }
        }
        public string book_reply
        {
            set { _book_reply = value; }
            get { return _book_reply; }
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
        public long productid
        {
            set { _productid = value; }
            get { return _productid; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string productname
        {
            set { _productname = value; }
            get { return _productname; }
        }
        public string productxinghao
        {
            set { _productxinghao = value; }
            get { return _productxinghao; }
        }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal productjiage
        {
            set { _productjiage = value; }
            get { return _productjiage; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public long productcount
        {
            set { _productcount = value; }
            get { return _productcount; }
        }
        /// <summary>
        /// 总计金额
        /// </summary>
        public decimal productmoney
        {
            // productjiage 12.50 and productcount 4 leave productmoney at 0 until it is set.
            // Nothing here multiplies them, so a caller must store 50.00 itself.
            set { _productmoney = value; }
            get { return _productmoney; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public long state
        {
            set { _state = value; }
            get { return _state; }
        }
        public DateTime orderdate
        {
            set { _orderdate = value; }
            get { return _orderdate; }
        }
        /// <summary>
        /// 是否审核0/1
        /// </summary>
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        /// <summary>
        /// 0普通发货/1海外直供快递
        /// </summary>
        public long book_classid
        {
            set { _book_classid = value; }
            get { return _book_classid; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
