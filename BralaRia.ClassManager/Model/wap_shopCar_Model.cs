/*
 * Holds one shopping-cart line as a serializable object whose properties pass values to private
 * fields without checks. It records a quantity, a decimal unit amount and a long total side by
 * side, but computes none of them from the others. Product name, image, colour and attribute text
 * are stored copies, so the line keeps what was assigned. states and types are unbounded longs
 * defaulting to 0.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_shopCar
    /// </summary>
    [Serializable]
    public  class wap_shopCar_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private long _userid;
        private string _shopname;
        /// <summary>
        /// Any long, zero or negative included; no stock or limit check happens here.
        /// </summary>
        private long _shopnum;
        private decimal _shoprmb;
        /// <summary>
        /// With shopNum 3 and shopRMB 19.90, shopTotal still reads 0 until assigned. Being a long,
        /// it cannot hold 59.70 without rounding by the caller.
        /// </summary>
        private long _shoptotal;
        /// <summary>
        /// Each type-name string pairs with the value string after it. The class stores them
        /// independently, so one may be set while the other is null.
        /// </summary>
        private string _shopcolor_typename;
        private string _shopcolor;
        private string _shopimage;
        private string _shopxinghao_typename;
        private string _shopxinghao;
        /// <summary>
        /// Two separate ids, _shoplistid and _shopid, are kept; nothing here confirms the list
        /// entry belongs to that product.
        /// </summary>
        private long _shoplistid;
        private long _shopid;
        private long _states;
        private long _types;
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
        public string shopName
        {
            set { _shopname = value; }
            get { return _shopname; }
        }
        public long shopNum
        {
            set { _shopnum = value; }
            get { return _shopnum; }
        }
        public decimal shopRMB
        {
            set { _shoprmb = value; }
            get { return _shoprmb; }
        }
        public long shopTotal
        {
            set { _shoptotal = value; }
            get { return _shoptotal; }
        }
        public string shopColor_typeName
        {
            set { _shopcolor_typename = value; }
            get { return _shopcolor_typename; }
        }
        public string shopColor
        {
            set { _shopcolor = value; }
            get { return _shopcolor; }
        }
        public string shopImage
        {
            set { _shopimage = value; }
            get { return _shopimage; }
        }
        /// <summary>
        /// 属性名称
        /// </summary>
        public string shopXinghao_typeName
        {
            set { _shopxinghao_typename = value; }
            get { return _shopxinghao_typename; }
        }
        /// <summary>
        /// 属性值
        /// </summary>
        public string shopXinghao
        {
            set { _shopxinghao = value; }
            get { return _shopxinghao; }
        }
        /// <summary>
        /// 商品与列表相关id
        /// </summary>
        public long shopListID
        {
            set { _shoplistid = value; }
            get { return _shoplistid; }
        }
        public long shopID
        {
            set { _shopid = value; }
            get { return _shopid; }
        }
        /// <summary>
        /// 结算状态
        /// </summary>
        public long states
        {
            set { _states = value; }
            get { return _states; }
        }
        /// <summary>
        /// 购物车类型/立即购买
        /// </summary>
        public long types
        {
            set { _types = value; }
            get { return _types; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
