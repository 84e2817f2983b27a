/*
 * A thin business layer over wap_PageModel_DAL. The constructor builds one DAL for the given
 * instance name, and every method forwards its arguments unchanged and returns the DAL's result.
 * Filters, order text and raw statements pass through untouched, so the DAL's rules on them apply
 * here as well.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap_PageModel_BLL
    /// </summary>
    public class wap_PageModel_BLL
    {
        private readonly BralaRia.ClassManager.DAL.wap_PageModel_DAL dal;
        /// <summary>
        /// Static, so every instance shares this one field, and each construction overwrites it
        /// with its own name.
        /// </summary>
        private static string _InstanceName = "";
        public wap_PageModel_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Each BLL object owns its own DAL, whose connection string is resolved from
            // InstanceName at this point.
            dal = new BralaRia.ClassManager.DAL.wap_PageModel_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_PageModel_Model model)
        {
            // Returns the new row's identity as reported by the DAL, or 1 when the DAL's insert
            // batch yields no scalar.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_PageModel_Model model)
        {
            // Writes every column of the row matched by model.id, so pass a fully loaded model
            // rather than one with only the changed properties set.
            dal.Update(model);
        }

        /// <summary>
        /// 根据ID删除一条数据记录
        /// </summary>
        public void Delete(long id)
        {

            dal.Delete(id);
        }

		/// <summary>
        /// 根据ID删除一条数据记录
		/// </summary>
		public void Delete(long id,long siteid)
		{
			
			// Removes the row only if it also belongs to siteid; on a mismatch nothing is deleted.
			dal.Delete(id,siteid);
		}
		
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void updateSQL(string strSQL)
        {
            dal.updateSQL(strSQL);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_PageModel_Model GetModel(long id)
        {

            // Returns null when no row has this id, so callers must check before using the result.
            return dal.GetModel(id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_PageModel_Model GetModel(string strWhere)
        {

            return dal.GetModel(strWhere);
        }

        /// <summary>
        /// 记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

		/// <summary>
		/// 本方法为重载方法，支持TOP和排序语句
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList( Top,strWhere,filedOrder);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // The empty filter makes the DAL skip its where clause, so every row of the table is
            // returned.
            return GetList("");
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }

		 /// <summary>
        /// 分页获取数据列表(根据两个条件排序)
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }


        /// <summary>
        /// 根据条件获得对象实体 LIST
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_PageModel_Model> GetListVo(string strWhere)
        {
            // Returns null, not an empty list, when nothing matches.
            return dal.GetListVo(strWhere);
        }

        #endregion  BasicMethod

    }
}
