/*
 * Describes one style record as a serializable object of pass-through properties. isSystem,
 * style_type, rank and create_user are longs with no restricted range. style_color is a string, so
 * its tone values arrive as text rather than numbers. create_time starts at DateTime.MinValue
 * until assigned.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap2_style
    /// </summary>
    [Serializable]
    public  class wap2_style_Model
    {
        #region Model
        private long _id;
        private long _siteid;
        private string _style;
        private long _style_type;
        private string _style_name;
        private long _create_user;
        private DateTime _create_time;
        /// <summary>
        /// A plain long with no ordering enforced; two styles may share the same rank, and the
        /// class does nothing to break the tie.
        /// </summary>
        private long _rank;
        private string _style_color;
        /// <summary>
        /// Declared last but exposed first. Its getter and setter only copy the long, so any value
        /// is stored, not just 0 or 1.
        /// </summary>
        private long _issystem;

        public long isSystem
        {
            get { return _issystem; }
            set { _issystem = value; }
        }
        public long ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        /// <summary>
        /// 样式
        /// </summary>
        public string style
        {
            set { _style = value; }
            get { return _style; }
        }
        /// <summary>
        /// 简洁清新主题
        /// </summary>
        public long style_type
        {
            set { _style_type = value; }
            get { return _style_type; }
        }
        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
        /// <summary>
        /// 样式名称
        /// </summary>
        public string style_name
        {
            set { _style_name = value; }
            get { return _style_name; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public long create_user
        {
            set { _create_user = value; }
            get { return _create_user; }
        }
        /// <summary>
        /// 样式色调1浅色，2深色
        /// </summary>
        public string style_color
        {
            // Being a string, any text is accepted; the class does not restrict it to the two
            // tones the existing comment lists.
            set { _style_color = value; }
            get { return _style_color; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime create_time
        {
            set { _create_time = value; }
            get { return _create_time; }
        }
        #endregion
    }
}
