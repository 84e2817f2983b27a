/*
 * Business-layer wrapper for a form record: the constructor builds a data-access object for the
 * given instance, and GetModel forwards the id to it unchanged, returning null when no row
 * matches.
 */
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 表单(投票)
    /// </summary>
    public class Form_List_BLL
    {
        private readonly BralaRia.ClassManager.DAL.Form_List_DAL dal;
        public Form_List_BLL(string InstanceName)
        {
            dal = new BralaRia.ClassManager.DAL.Form_List_DAL(InstanceName);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Form_List_Model GetModel(long id)
        {
            return dal.GetModel(id);
        }
    }
}
