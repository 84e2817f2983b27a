/*
 * Holds one shop list record as a serializable object whose properties pass values straight to
 * private fields. Two decimal prices, colorRMB1 and colorRMB2, sit side by side with no rule
 * ordering them. total, sendMoney, rank and keyID are longs that accept any value and default to
 * 0. Nothing in the type ties shopID to an existing record.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_shoplist
    /// </summary>
    [Serializable]
    public  class wap_shoplist_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _shopid;
        private string _customnumber;
        private string _color;
        private string _colorimage;
        /// <summary>
        /// colorRMB1 set to 80.00 and colorRMB2 set to 60.00 is accepted as is, since no comparison
        /// is made between the two prices.
        /// </summary>
        private decimal _colorrmb1;
        private decimal _colorrmb2;
        /// <summary>
        /// Any long, negative values included; nothing here reduces it.
        /// </summary>
        private long _total;
        /// <summary>
        /// A long, so only whole numbers are stored; 0 is also what an unset object reports.
        /// </summary>
        private long _sendmoney;
        /// <summary>
        /// Equal ranks are allowed; ordering by it is left to callers.
        /// </summary>
        private long _rank;
        private long _keyid;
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
        public long shopID
        {
            set { _shopid = value; }
            get { return _shopid; }
        }
        /// <summary>
        /// 商品型号
        /// </summary>
        public string customNumber
        {
            set { _customnumber = value; }
            get { return _customnumber; }
        }
        /// <summary>
        /// 商品颜色
        /// </summary>
        public string color
        {
            set { _color = value; }
            get { return _color; }
        }
        /// <summary>
        /// 商品图片
        /// </summary>
        public string colorImage
        {
            set { _colorimage = value; }
            get { return _colorimage; }
        }
        /// <summary>
        /// 存货价
        /// </summary>
        public decimal colorRMB1
        {
            set { _colorrmb1 = value; }
            get { return _colorrmb1; }
        }
        /// <summary>
        /// 销售价
        /// </summary>
        public decimal colorRMB2
        {
            set { _colorrmb2 = value; }
            get { return _colorrmb2; }
        }
        /// <summary>
        /// 总量
        /// </summary>
        public long total
        {
            set { _total = value; }
            get { return _total; }
        }
        /// <summary>
        /// 每人限购量爱/不限
        /// </summary>
        public long sendMoney
        {
            set { _sendmoney = value; }
            get { return _sendmoney; }
        }
        /// <summary>
        /// 权重
        /// </summary>
        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
        /// <summary>
        /// 附件属性功能
        /// </summary>
        public long keyID
        {
            set { _keyid = value; }
            get { return _keyid; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
