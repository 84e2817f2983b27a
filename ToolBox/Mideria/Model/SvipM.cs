/*
 * Plain data holder: four int properties, each reading and writing its own private field with no
 * checks or logic, so every value is 0 until set.
 */
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ToolBox.Mideria.Model
{  
    /// <summary>
    /// 升级管理访问对象类
    /// </summary>
    public class SvipM
    {
        /// 升级管理ID
        /// int
        private int id_;

        /// 升级ID
        /// int
        private int SvipId_;

        /// 会员
        /// int
        private int vip_;
        private int num_;

        /// <summary>
        ///升级管理ID
        /// </summary>
        public int Id
        {
            get { return id_; }
            set { id_ = value; }
        }

        /// <summary>
        /// 升级ID
        /// </summary>
        public int SvipId
        {
            get { return SvipId_; }
            set { SvipId_ = value; }
        }

        /// <summary>
        /// 会员
        /// </summary>
        public int Vip
        {
            get { return vip_; }
            set { vip_ = value; }
        }
        /// <summary>
        /// Num has no comment of its own; like the others it stores any int, negatives included.
        /// </summary>
        public int Num
        {
            get { return num_; }
            set { num_ = value; }
        }
    }
}
