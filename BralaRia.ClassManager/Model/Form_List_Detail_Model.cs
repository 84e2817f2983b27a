/*
 * Serializable data holder for one form item, with auto-properties and no logic; its string
 * properties start as "" rather than null.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类Form_List_Detail_Model 。表单项(投票项)
    /// </summary>
    [Serializable]
    public class Form_List_Detail_Model
    {
        public Form_List_Detail_Model()
        { }
        #region Model
        public long id { get; set; }
        public long siteid { get; set; }
        public long formid { get; set; }
        public string formName { get; set; } = "";
        /// <summary>
        /// 默认值，下拉、多选的选项用;分隔
        /// </summary>
        public string formText { get; set; } = "";
        /// <summary>
        /// 0 文本，1 多行文本，2 下拉，3 多选
        /// </summary>
        public long formType { get; set; }
        /// <summary>
        /// A plain long like the other numeric properties; nothing here enforces a range.
        /// </summary>
        public long formLenth { get; set; }
        /// <summary>
        /// 0 必填
        /// </summary>
        public long formNeed { get; set; }
        /// <summary>
        /// A plain settable counter; the class has no methods, so any counting is done by the
        /// caller.
        /// </summary>
        public long VoteCount { get; set; }
        #endregion Model
    }
}
