/*
 * Business-layer pass-through for the items of one form: the constructor binds a data-access
 * object to the instance's database, and GetListVo_ALL returns its id-ordered list, which is empty
 * rather than null when nothing matches.
 */
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 表单项(投票项)
    /// </summary>
    public class Form_List_Detail_BLL
    {
        private readonly BralaRia.ClassManager.DAL.Form_List_Detail_DAL dal;
        public Form_List_Detail_BLL(string InstanceName)
        {
            dal = new BralaRia.ClassManager.DAL.Form_List_Detail_DAL(InstanceName);
        }

        /// <summary>
        /// 得到一个表单的全部表单项
        /// </summary>
        public List<Form_List_Detail_Model> GetListVo_ALL(long siteid, long formid)
        {
            return dal.GetListVo_ALL(siteid, formid);
        }
    }
}
