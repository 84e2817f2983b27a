/*
 * Holds one menu record as a mutable, serializable object with no logic of its own. Each public
 * property only reads or writes its private backing field, so the object keeps exactly what a
 * caller or data layer assigns. Numeric fields start at 0, strings at null and addtime at
 * DateTime.MinValue until they are set.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:BackGround_menu
    /// </summary>
    [Serializable]
    public  class BackGround_menu_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private string _name;
        private string _menu;
        /// <summary>
        /// Kept as text rather than a long like id and siteid, so a marker such as "0" arrives here
        /// as a string, and callers must compare it as a string.
        /// </summary>
        private string _touserid;
        private string _style;
        private long _rank;
        private DateTime _addtime;
        private long _hangbiaoshi;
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
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string menu
        {
            set { _menu = value; }
            get { return _menu; }
        }
        /// <summary>
        /// 调用/wp_admin的用户主题:0匹配所有人/存在1与0调用为大众主题
        /// </summary>
        public string touserid
        {
            set { _touserid = value; }
            get { return _touserid; }
        }
        public string style
        {
            set { _style = value; }
            get { return _style; }
        }
        /// <summary>
        /// 级数
        /// </summary>
        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
