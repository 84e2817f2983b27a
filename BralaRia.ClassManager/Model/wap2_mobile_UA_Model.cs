/*
 * Holds one handset entry: Chinese and English names, mode, series, operating system, screen width
 * and height in the px fields, version, check and modify flags, the owning user and site, rand,
 * addtime, showIndex and a remark. All properties are one-line get/set pairs with no checks.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// wap2_mobile_UA（手机UA库）的实体类。
    /// </summary>
    [Serializable]
    public class wap2_mobile_UA_Model
    {
        #region Model
        /// <summary>
        /// Several properties differ from their fields in case only (nameCN uses _namecn, Mode uses
        /// _mode, OSystem uses _osystem). Serialization of this [Serializable] class uses the field
        /// names, not the property names.
        /// </summary>
        private long _id;
        private string _namecn;
        private string _nameen;
        private string _mode;
        private string _series;
        private string _osystem;
        private long _widthpx;
        private long _heightpx;
        private string _version;
        /// <summary>
        /// ischeck is a long while ismodify is a string, so the two flags cannot be compared or set
        /// the same way.
        /// </summary>
        private long _ischeck;
        private string _ismodify;
        private long _userid;
        private long _siteid;
        private long _rand;
        private DateTime _addtime;
        private long _showIndex;
        private string _remark;
        public string remark { set { _remark = value; } get { return _remark; } }
        public long showIndex { set { _showIndex = value; } get { return _showIndex; } }
        public long rand { set { _rand = value; } get { return _rand; } }
        public DateTime addtime { set { _addtime = value; } get { return _addtime; } }
        public long id { set { _id = value; } get { return _id; } }
        public string nameCN { set { _namecn = value; } get { return _namecn; } }
        public string nameEN { set { _nameen = value; } get { return _nameen; } }
        public string Mode { set { _mode = value; } get { return _mode; } }
        public string Series { set { _series = value; } get { return _series; } }
        public string OSystem { set { _osystem = value; } get { return _osystem; } }
        public long widthpx { set { _widthpx = value; } get { return _widthpx; } }
        public long heightpx { set { _heightpx = value; } get { return _heightpx; } }
        public string version { set { _version = value; } get { return _version; } }
        public long ischeck { set { _ischeck = value; } get { return _ischeck; } }
        public string ismodify { set { _ismodify = value; } get { return _ismodify; } }
        public long userid { set { _userid = value; } get { return _userid; } }
        public long siteid { set { _siteid = value; } get { return _siteid; } }
        #endregion Model

    }
}
