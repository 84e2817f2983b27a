/*
 * A serializable record of one item in a shop purchase list. It holds site and user ids, the
 * product name, quantity and price, paired colour and model fields, an image, list and product
 * ids, state and type codes, an order id and a HangBiaoShi value. Every property is a direct
 * get/set with no checks, so the quantity and price are not checked against each other or kept
 * positive.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// wap_shoplistBuy:实体类
    /// </summary>
	[Serializable]
    public class wap_shoplistBuy_Model
    {
        public wap_shoplistBuy_Model() { }
		#region Model
		private long _id;
        private long _siteid;
        private long _userid;
        private string _shopname;
        /// <summary>
        /// shopNum is a long with no lower bound. Zero or negative counts are stored as given.
        /// </summary>
        private long _shopnum;
        /// <summary>
        /// A decimal, so the price keeps exact base-10 fractions, unlike the string amounts of
        /// wap_bankLog_Model.
        /// </summary>
        private decimal _shoprmb;
        /// <summary>
        /// shopColor_typeName and shopColor are set separately, as are shopXinghao_typeName and
        /// shopXinghao. Nothing here keeps each pair in step.
        /// </summary>
        private string _shopcolor_typename;
        private string _shopcolor;
        private string _shopimage;
        private string _shopxinghao_typename;
        private string _shopxinghao;
        /// <summary>
        /// shopListID and shopID are two separate ids. This class does not check that they refer to
        /// each other.
        /// </summary>
        private long _shoplistid;
        private long _shopid;
        /// <summary>
        /// states and types are plain long codes. No allowed values are defined here.
        /// </summary>
        private long _states;
        private long _types;
        /// <summary>
        /// A string, so it can hold order numbers that are not numeric.
        /// </summary>
        private string _orderid;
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
        public string shopName 
        {
            set{ _shopname = value;}
            get{return _shopname;}
        }
        public long shopNum 
        {
            set{ _shopnum = value;}
            get{return _shopnum;}
        }
        public decimal shopRMB 
        {
            set{ _shoprmb = value;}
            get{return _shoprmb;}
        }
        public string shopColor_typeName 
        {
            set{ _shopcolor_typename = value;}
            get{return _shopcolor_typename;}
        }
        public string shopColor 
        {
            set{ _shopcolor = value;}
            get{return _shopcolor;}
        }
        public string shopImage 
        {
            set{ _shopimage = value;}
            get{return _shopimage;}
        }
        public string shopXinghao_typeName 
        {
            set{ _shopxinghao_typename = value;}
            get{return _shopxinghao_typename;}
        }
        public string shopXinghao 
        {
            set{ _shopxinghao = value;}
            get{return _shopxinghao;}
        }
        public long shopListID 
        {
            set{ _shoplistid = value;}
            get{return _shoplistid;}
        }
        public long shopID 
        {
            set{ _shopid = value;}
            get{return _shopid;}
        }
        public long states 
        {
            set{ _states = value;}
            get{return _states;}
        }
        public long types 
        {
            set{ _types = value;}
            get{return _types;}
        }
        public string orderID 
        {
            set{ _orderid = value;}
            get{return _orderid;}
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
