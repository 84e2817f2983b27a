/*
 * Holds one purchase line: an ID, a productname, book_xinghao and book_smallimg text, a decimal
 * book_yhjiage and the longs productcount and KuCun, each behind a plain get/set property.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 购买
    /// </summary>
    [Serializable]
    public class shopBuyCar_Model
    {
        private long _id;
        private string _productname;
        private string _book_xinghao;
        private string _book_smallimg;
        /// <summary>
        /// _book_yhjiage is decimal, so base-10 amounts keep exact digits; a caller multiplying it
        /// by the long productcount gets a decimal, for example 12.50m × 3 = 37.50m.
        /// </summary>
        private decimal _book_yhjiage;
        private long _productcount;
        /// <summary>
        /// _KuCun and _productcount are independent longs, and nothing here checks one against the
        /// other.
        /// </summary>
        private long _KuCun;

        public long KuCun
        {
            get => _KuCun;
            set => _KuCun = value;
        }

        public string book_smallimg
        {
            get => _book_smallimg;
            set => _book_smallimg = value;
        }

        public long productcount
        {
            get => _productcount;
            set => _productcount = value;
        }

        public decimal book_yhjiage
        {
            get => _book_yhjiage;
            set => _book_yhjiage = value;
        }

        public string book_xinghao
        {
            get => _book_xinghao;
            set => _book_xinghao = value;
        }

        /// <summary>
        /// The property is named ID while its field is _id.
        /// </summary>
        public long ID
        {
            get => _id;
            set => _id = value;
        }

        public string productname
        {
            get => _productname;
            set => _productname = value;
        }
    }
}
