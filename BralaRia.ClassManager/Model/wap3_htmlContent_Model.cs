/*
 * Serializable data holder for one wap3_htmlContent row, built from private backing fields behind
 * public get/set properties. It carries a site and class key, four html/config string pairs, a
 * maker id, an add time and the hangbiaoshi code. No setter validates or transforms its value.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// wap3_htmlContent:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap3_htmlContent_Model
    {
        /// <summary>
        /// The empty constructor leaves the long fields at 0, the strings at null and addtime at
        /// DateTime.MinValue until callers assign them.
        /// </summary>
        public wap3_htmlContent_Model()
        { }
        #region Model
        private long _siteid;
        private long _classid;
        /// <summary>
        /// The html and config strings share the suffixes 3_2, 3_3, 4_2 and 4_3, but each one is
        /// set independently and nothing links a pair.
        /// </summary>
        private string _html3_2;
        private string _config3_2;
        private string _html3_3;
        private string _config3_3;
        private string _html4_2;
        private string _config4_2;
        private string _html4_3;
        private string _config4_3;
        private long _makerid;
        private DateTime _addtime;
        private long _hangbiaoshi;
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        public long classid
        {
            set { _classid = value; }
            get { return _classid; }
        }
        public string html3_2
        {
            set { _html3_2 = value; }
            get { return _html3_2; }
        }
        public string config3_2
        {
            set { _config3_2 = value; }
            get { return _config3_2; }
        }
        public string html3_3
        {
            set { _html3_3 = value; }
            get { return _html3_3; }
        }
        public string config3_3
        {
            set { _config3_3 = value; }
            get { return _config3_3; }
        }
        public string html4_2
        {
            set { _html4_2 = value; }
            get { return _html4_2; }
        }
        public string config4_2
        {
            set { _config4_2 = value; }
            get { return _config4_2; }
        }
        public string html4_3
        {
            set { _html4_3 = value; }
            get { return _html4_3; }
        }
        public string config4_3
        {
            set { _config4_3 = value; }
            get { return _config4_3; }
        }
        /// <summary>
        /// The property is exposed as MakerID while its field is _makerid, so code that looks it up
        /// by property name must use this casing.
        /// </summary>
        public long MakerID
        {
            set { _makerid = value; }
            get { return _makerid; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        /// <summary>
        /// 标识码；匹配该标识码的规格的内容才正确
        /// </summary>
        public long hangbiaoshi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
