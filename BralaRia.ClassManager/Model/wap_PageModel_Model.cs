/*
 * A plain serializable data holder for one wap_PageModel row. It has a private backing field per
 * column and a get/set property that reads and writes that field without checks. The DAL fills it
 * when reading and copies it into parameters when writing.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// wap_PageModel_Model:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_PageModel_Model
    {
        /// <summary>
        /// The empty constructor leaves every field at its default, so callers assign each property
        /// they need before Add or Update.
        /// </summary>
        public wap_PageModel_Model()
        { }
        #region Model
        /// <summary>
        /// These defaults remain whenever the DAL skips a NULL column: 0 for the long fields and
        /// DateTime.MinValue for _addtime. The string fields start as null, but the DAL's reads set
        /// them to empty text for NULL.
        /// </summary>
        private long _id;
        private long _siteid;
        private long _typeid;
        private string _pagename;
        private string _htmlcode;
        private string _part;
        private string _ver;
        private string _keyclassid;
        private string _keyfunction;
        /// <summary>
        /// _rank, _ishidden, _issystem and _hangbiaoshi are long here, but the DAL binds them as
        /// 32-bit Int parameters when writing.
        /// </summary>
        private long _rank;
        private long _ishidden;
        private string _images;
        private long _makeid;
        /// <summary>
        /// Stays DateTime.MinValue unless set, and the DAL sends it as it is on Add and Update.
        /// </summary>
        private DateTime _addtime;
        private long _issystem;
        private long _hangbiaoshi;
        /// <summary>
        /// id comes from the database on insert; Add does not read it, while Update and
        /// GetModel(long) key on it.
        /// </summary>
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 网站ID
        /// </summary>
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        /// <summary>
        /// 分类ID
        /// </summary>
        public long typeid
        {
            set { _typeid = value; }
            get { return _typeid; }
        }
        /// <summary>
        /// 页面名称
        /// </summary>
        public string pageName
        {
            set { _pagename = value; }
            get { return _pagename; }
        }
        /// <summary>
        /// 页面内容
        /// </summary>
        public string HTMLCode
        {
            set { _htmlcode = value; }
            get { return _htmlcode; }
        }
        /// <summary>
        /// 页面最主要功能
        /// </summary>
        public string part
        {
            set { _part = value; }
            get { return _part; }
        }
        /// <summary>
        /// 版本（供高级用户存储用）
        /// </summary>
        public string ver
        {
            set { _ver = value; }
            get { return _ver; }
        }
        /// <summary>
        /// 性质相关类(每个记录必须属性，所有性质类标准ID，对不同的大类定义不同灵活掌握)
        /// </summary>
        public string keyclassid
        {
            set { _keyclassid = value; }
            get { return _keyclassid; }
        }
        /// <summary>
        /// 关键函数
        /// </summary>
        public string keyfunction
        {
            set { _keyfunction = value; }
            get { return _keyfunction; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
        /// <summary>
        /// 隐藏
        /// </summary>
        public long ishidden
        {
            set { _ishidden = value; }
            get { return _ishidden; }
        }
        /// <summary>
        /// 图片组
        /// </summary>
        public string images
        {
            set { _images = value; }
            get { return _images; }
        }
        public long makeid
        {
            set { _makeid = value; }
            get { return _makeid; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public long issystem
        {
            set { _issystem = value; }
            get { return _issystem; }
        }
        /// <summary>
        /// hangbiaoshi is also the fixed field the DAL passes to its four-argument paged query.
        /// </summary>
        public long hangbiaoshi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
