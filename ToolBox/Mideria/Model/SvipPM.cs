/*
 * Plain data holder for a reward record: each property reads and writes its own private field with
 * no validation or logic.
 */
using System;

using System.Data.SqlClient;
using System.Data.OleDb;

namespace ToolBox.Mideria.Model
{  
    /// <summary>
    /// 升级奖励对象类
    /// </summary>
    public class SvipPM
    {
        /// 升级奖励ID
        /// int
        private int id_;

        /// 升级ID
        /// int
        private int PrizeId_;

        /// 最小奖励
        /// decimal
         private decimal MinPrizes_;

        /// 最大奖励
        /// decimal
         private decimal MaxPrizes_;

        /// 创建时间
        /// datetime
        private DateTime CreateTime_;

        /// <summary>
        ///升级奖励ID
        /// </summary>
        public int Id
        {
            get { return id_; }
            set { id_ = value; }
        }

        /// <summary>
        /// 升级ID
        /// </summary>
        public int PrizeId
        {
            get { return PrizeId_; }
            set { PrizeId_ = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Createtime
        {
            // Until set it holds DateTime.MinValue, the default for DateTime; the property is
            // spelled Createtime while its field is CreateTime_.
            get { return CreateTime_; }
            set { CreateTime_ = value; }
        }

        /// <summary>
        /// Stored as given; nothing here relates MinPrizes to MaxPrizes, so any order between them
        /// is left to callers.
        /// </summary>
        public decimal MinPrizes
        {
            get { return MinPrizes_; }
            set { MinPrizes_ = value; }
        }

        public decimal MaxPrizes
        {
            get { return MaxPrizes_; }
            set { MaxPrizes_ = value; }
        }

    }
}
