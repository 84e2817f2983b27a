/*
 * Stores one advertisement-placement record as a serializable object; each property passes
 * straight to its private field. The four placement strings hold whatever text is assigned and are
 * null when unset, so code reading a slot must allow for a missing value.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:sys_ad_show
    /// </summary>
    [Serializable]
    public  class sys_ad_show_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        /// <summary>
        /// Kept as free text rather than a numeric code. Matching it against a system type is a
        /// string comparison and is case-sensitive unless the caller chooses otherwise.
        /// </summary>
        private string _systype;
        private string _secondshowtop;
        private string _secondshowdown;
        private string _threeshowtop;
        private string _threeshowdown;
        private long _hangbiaoshi;
        /// <summary>
        /// Any long is accepted, and 0 is reported until it is set; no check ties it to another
        /// record.
        /// </summary>
        private long _makerid;

        public long makerid
        {
            get { return _makerid; }
            set { _makerid = value; }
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
        public string systype
        {
            set { _systype = value; }
            get { return _systype; }
        }
        /// <summary>
        /// 二级广告顶部
        /// </summary>
        public string secondShowTop
        {
            set { _secondshowtop = value; }
            get { return _secondshowtop; }
        }
        /// <summary>
        /// 二级广告下载
        /// </summary>
        public string secondShowDown
        {
            // Held independently of secondShowTop; setting one slot never fills or clears another.
            set { _secondshowdown = value; }
            get { return _secondshowdown; }
        }
        /// <summary>
        /// 三级广告顶部
        /// </summary>
        public string threeShowTop
        {
            set { _threeshowtop = value; }
            get { return _threeshowtop; }
        }
        /// <summary>
        /// 三级广告下部
        /// </summary>
        public string threeShowDown
        {
            set { _threeshowdown = value; }
            get { return _threeshowdown; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
