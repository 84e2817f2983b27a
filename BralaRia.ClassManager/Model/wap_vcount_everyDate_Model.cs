/*
 * Holds one row of counts for a siteid and types on an everyDate: PV, UV, VV and IP totals,
 * per-source counters with SH_, CT_, NT_ and BS_ prefixes, HangBiaoShi and a ReportName string,
 * each behind a plain get/set property. Every counter is a long that reads 0 until set. Nothing
 * here sums or cross-checks the counters, so the prefixed ones need not add up to any total.
 * ReportName is declared last among the fields but third among the properties.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class wap_vcount_everyDate_Model
    {
        private long _id;
        private long _siteid;
        private long _types;
        /// <summary>
        /// _everydate is a full DateTime and its time part is not stripped here, so two rows for
        /// the same day differ if callers store different times.
        /// </summary>
        private DateTime _everydate;
        private long _pv;
        private long _uv;
        private long _vv;
        private long _ip;
        /// <summary>
        /// The eight _sh_ fields are independent longs; a caller wanting their sum adds them
        /// itself, for example 120 in google and 30 in bing with the rest 0 gives 150.
        /// </summary>
        private long _sh_google;
        private long _sh_soso;
        private long _sh_baidu;
        private long _sh_sogou;
        private long _sh_yahoo;
        private long _sh_bing;
        private long _sh_youdao;
        private long _sh_gougou;
        /// <summary>
        /// The four _ct_ and three _nt_ counters cover only the listed names, and counts for any
        /// other city or network have no field here.
        /// </summary>
        private long _ct_beijing;
        private long _ct_shanghai;
        private long _ct_guangzhou;
        private long _ct_shenzhen;
        private long _nt_chinamobile;
        private long _nt_chinaunicom;
        private long _nt_chinatelecom;
        /// <summary>
        /// The six _bs_ counters are likewise separate longs with no total field.
        /// </summary>
        private long _bs_safari;
        private long _bs_chrome;
        private long _bs_opera;
        private long _bs_ie;
        private long _bs_uc;
        private long _bs_qq;
        private long _hangbiaoshi;

        /// <summary>
        /// _ReportName is the only string field and the only field not lower case after the
        /// underscore; it reads null until set.
        /// </summary>
        private string _ReportName;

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

        public long types
        {
            get => _types;
            set => _types = value;
        }

        public string ReportName
        {
            get => _ReportName;
            set => _ReportName = value;
        }

        public DateTime everyDate
        {
            get => _everydate;
            set => _everydate = value;
        }

        public long PV
        {
            get => _pv;
            set => _pv = value;
        }

        public long UV
        {
            get => _uv;
            set => _uv = value;
        }

        public long VV
        {
            get => _vv;
            set => _vv = value;
        }

        public long IP
        {
            get => _ip;
            set => _ip = value;
        }

        public long SH_google
        {
            get => _sh_google;
            set => _sh_google = value;
        }

        public long SH_soso
        {
            get => _sh_soso;
            set => _sh_soso = value;
        }

        public long SH_baidu
        {
            get => _sh_baidu;
            set => _sh_baidu = value;
        }

        public long SH_sogou
        {
            get => _sh_sogou;
            set => _sh_sogou = value;
        }

        public long SH_yahoo
        {
            get => _sh_yahoo;
            set => _sh_yahoo = value;
        }

        public long SH_bing
        {
            get => _sh_bing;
            set => _sh_bing = value;
        }

        public long SH_youdao
        {
            get => _sh_youdao;
            set => _sh_youdao = value;
        }

        public long SH_gougou
        {
            get => _sh_gougou;
            set => _sh_gougou = value;
        }

        public long CT_beijing
        {
            get => _ct_beijing;
            set => _ct_beijing = value;
        }

        public long CT_shanghai
        {
            get => _ct_shanghai;
            set => _ct_shanghai = value;
        }

        public long CT_guangzhou
        {
            get => _ct_guangzhou;
            set => _ct_guangzhou = value;
        }

        public long CT_shenzhen
        {
            get => _ct_shenzhen;
            set => _ct_shenzhen = value;
        }

        public long NT_ChinaMobile
        {
            get => _nt_chinamobile;
            set => _nt_chinamobile = value;
        }

        public long NT_ChinaUnicom
        {
            get => _nt_chinaunicom;
            set => _nt_chinaunicom = value;
        }

        public long NT_ChinaTelecom
        {
            get => _nt_chinatelecom;
            set => _nt_chinatelecom = value;
        }

        public long BS_Safari
        {
            get => _bs_safari;
            set => _bs_safari = value;
        }

        public long BS_Chrome
        {
            get => _bs_chrome;
            set => _bs_chrome = value;
        }

        public long BS_Opera
        {
            get => _bs_opera;
            set => _bs_opera = value;
        }

        public long BS_IE
        {
            get => _bs_ie;
            set => _bs_ie = value;
        }

        public long BS_UC
        {
            get => _bs_uc;
            set => _bs_uc = value;
        }

        public long BS_QQ
        {
            get => _bs_qq;
            set => _bs_qq = value;
        }

        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }
    }
}
