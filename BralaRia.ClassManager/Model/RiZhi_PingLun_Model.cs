/*
 * Carries one comment record between a data layer and its callers as a serializable object. Every
 * property is a plain pass-through to its field, with no validation, defaults or derived values.
 * The LouShu, ZhiChi and FanDui counters are ordinary longs here, so incrementing them or keeping
 * them non-negative is left to whoever assigns them.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:RiZhi_PingLun
    /// </summary>
    [Serializable]
    public  class RiZhi_PingLun_Model
    {
        #region Model
        private long _id;
        /// <summary>
        /// Paired with _neirongbiaoti: the id and the title are stored separately, and nothing here
        /// keeps them consistent with each other.
        /// </summary>
        private long _neirongid;
        private string _neirongbiaoti;
        private string _neirong;
        private long _userid;
        private string _username;
        private long _siteid;
        private DateTime _fabiaoshijian;
        /// <summary>
        /// Distinct from _userid. Both are longs that default to 0, so this class alone cannot tell
        /// an unset value apart from an id of 0.
        /// </summary>
        private long _b_userid;
        private long _loushu;
        private long _zhichi;
        private long _fandui;
        private long _hangbiaoshi;

        public long ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public long NeiRongID
        {
            set { _neirongid = value; }
            get { return _neirongid; }
        }
        public string NeiRongBiaoTi
        {
            set { _neirongbiaoti = value; }
            get { return _neirongbiaoti; }
        }
        public string NeiRong
        {
            set { _neirong = value; }
            get { return _neirong; }
        }
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string username
        {
            set { _username = value; }
            get { return _username; }
        }
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        public DateTime FaBiaoShiJian
        {
            set { _fabiaoshijian = value; }
            get { return _fabiaoshijian; }
        }
        public long B_userid
        {
            set { _b_userid = value; }
            get { return _b_userid; }
        }
        /// <summary>
        /// 楼数
        /// </summary>
        public long LouShu
        {
            // Accepts any long, including 0 or negative values; no ordering against other comments
            // is enforced here.
            set { _loushu = value; }
            get { return _loushu; }
        }
        /// <summary>
        /// 支持度
        /// </summary>
        public long ZhiChi
        {
            set { _zhichi = value; }
            get { return _zhichi; }
        }
        /// <summary>
        /// 反对度
        /// </summary>
        public long FanDui
        {
            set { _fandui = value; }
            get { return _fandui; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
