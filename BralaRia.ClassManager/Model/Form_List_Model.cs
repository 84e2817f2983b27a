/*
 * Serializable data holder for a form record, built from auto-properties only; every string
 * property is initialised to "", so reading one yields null only after null is assigned.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类Form_List_Model 。表单(投票)
    /// </summary>
    [Serializable]
    public class Form_List_Model
    {
        public Form_List_Model()
        { }
        #region Model
        public long id { get; set; }
        /// <summary>
        /// siteid and the other numeric properties are long and start at 0.
        /// </summary>
        public long siteid { get; set; }
        /// <summary>
        /// 1 正在审核
        /// </summary>
        public long ischeck { get; set; }
        /// <summary>
        /// Starts as "", so an unset title reads as empty rather than null.
        /// </summary>
        public string book_title { get; set; } = "";
        public string book_content { get; set; } = "";
        /// <summary>
        /// 0、2 表单；其他 投票
        /// </summary>
        public string book_type { get; set; } = "";
        /// <summary>
        /// 提交(投票)总数
        /// </summary>
        public long book_submit { get; set; }
        public string submitName { get; set; } = "";
        /// <summary>
        /// 手机号码项，如 [0]
        /// </summary>
        public string toMobile { get; set; } = "";
        #endregion Model
    }
}
