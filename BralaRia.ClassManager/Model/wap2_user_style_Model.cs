/*
 * Links a user_id to a style_id as a serializable pair of pass-through longs. Both are 0 until
 * set, and nothing checks that either refers to an existing record.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap2_user_style
    /// </summary>
    [Serializable]
    public  class wap2_user_style_Model
    {
        #region Model
        private long _user_id;
        private long _style_id;
        public long user_id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }
        /// <summary>
        /// 主题ID
        /// </summary>
        public long style_id
        {
            set { _style_id = value; }
            get { return _style_id; }
        }
        #endregion
    }
}
