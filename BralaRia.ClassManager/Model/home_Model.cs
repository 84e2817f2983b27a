/*
 * Holds one site-settings record as a serializable object of pass-through properties, with no
 * logic between setter and getter. The numeric settings cookies_time, t_page, scount, stime,
 * onlinetime, maxcount and sopen are all longs that default to 0. An object built without them
 * therefore reports 0 for each, not any fallback value.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:home
    /// </summary>
    [Serializable]
    public  class home_Model
    {
        #region Model
        /// <summary>
        /// Named h_id instead of id as in the sibling models, so a lookup by the property name id
        /// finds nothing on this type.
        /// </summary>
        private long _h_id;
        private string _homeurl;
        private string _hometitle;
        private string _homeemail;
        private string _homebanzhu;
        private string _homepassword;
        private string _homecontent;
        private long _cookies_time;
        private long _t_page;
        private long _scount;
        private long _stime;
        private long _onlinetime;
        private long _maxcount;
        /// <summary>
        /// An ordinary long with no restricted range, so any long is accepted, 2 or -1 as readily
        /// as 0 or 1.
        /// </summary>
        private long _sopen;
        private long _hangbiaoshi;
        public long h_id
        {
            set { _h_id = value; }
            get { return _h_id; }
        }
        public string homeurl
        {
            set { _homeurl = value; }
            get { return _homeurl; }
        }
        public string hometitle
        {
            set { _hometitle = value; }
            get { return _hometitle; }
        }
        public string homeemail
        {
            set { _homeemail = value; }
            get { return _homeemail; }
        }
        public string homebanzhu
        {
            set { _homebanzhu = value; }
            get { return _homebanzhu; }
        }
        public string homepassword
        {
            set { _homepassword = value; }
            get { return _homepassword; }
        }
        public string homecontent
        {
            set { _homecontent = value; }
            get { return _homecontent; }
        }
        public long cookies_time
        {
            set { _cookies_time = value; }
            get { return _cookies_time; }
        }
        public long t_page
        {
            set { _t_page = value; }
            get { return _t_page; }
        }
        public long scount
        {
            set { _scount = value; }
            get { return _scount; }
        }
        public long stime
        {
            set { _stime = value; }
            get { return _stime; }
        }
        public long onlinetime
        {
            set { _onlinetime = value; }
            get { return _onlinetime; }
        }
        public long maxcount
        {
            set { _maxcount = value; }
            get { return _maxcount; }
        }
        public long sopen
        {
            set { _sopen = value; }
            get { return _sopen; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
