/*
 * Holds one record that links a userid and nickname to a productid and a long productmoney, along
 * with remark, orderdate, state, iswinner, wintime, ischeck and HangBiaoShi, each behind a plain
 * get/set property with no checks.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class wap_paimaiOrder_Model
    {
        private long _id;
        private long _siteid;
        private long _userid;
        private string _nickname;
        private long _productid;
        /// <summary>
        /// _productmoney is a long, so amounts are whole numbers and two records compare by plain
        /// integer comparison.
        /// </summary>
        private long _productmoney;
        private string _remark;
        private DateTime _orderdate;
        private long _state;
        /// <summary>
        /// _iswinner and _wintime are not linked: setting one leaves the other unchanged, and
        /// _wintime stays DateTime.MinValue until assigned.
        /// </summary>
        private long _iswinner;
        private DateTime _wintime;
        private long _ischeck;
        private long _hangbiaoshi;

        public long id
        {
            get => _id;
            set => _id = value;
        }

        public long siteid
        {
            get => _siteid;
            set => _siteid = value;
        }

        public long userid
        {
            get => _userid;
            set => _userid = value;
        }

        public string nickname
        {
            get => _nickname;
            set => _nickname = value;
        }

        public long productid
        {
            get => _productid;
            set => _productid = value;
        }

        public long productmoney
        {
            get => _productmoney;
            set => _productmoney = value;
        }

        public string remark
        {
            get => _remark;
            set => _remark = value;
        }

        public DateTime orderdate
        {
            get => _orderdate;
            set => _orderdate = value;
        }

        public long state
        {
            get => _state;
            set => _state = value;
        }

        public long iswinner
        {
            get => _iswinner;
            set => _iswinner = value;
        }

        public DateTime wintime
        {
            get => _wintime;
            set => _wintime = value;
        }

        public long ischeck
        {
            get => _ischeck;
            set => _ischeck = value;
        }

        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }
    }
}
