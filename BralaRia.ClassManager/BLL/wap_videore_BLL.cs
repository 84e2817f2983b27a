/*
 * Wraps video reply records. Add, update, delete, fetch, count and list calls go to a
 * wap_videore_DAL created from the constructor's instance name. The only exception is GetAllList,
 * which supplies an empty filter to GetList. Records are addressed by a long id, and results
 * return unchanged as ints, DataSets or typed wap_videore_Model lists.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 视频回复表
    /// </summary>
    public class wap_videore_BLL
    {
        /// <summary>
        /// Readonly data-layer object; the constructor is the only place it is set.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.wap_videore_DAL dal;
        /// <summary>
        /// Static and shared across all wap_videore_BLL objects; each constructor call overwrites
        /// it.
        /// </summary>
        private static string _InstanceName = "";
        public wap_videore_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_videore_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_videore_Model model)
        {
            // Returns the data layer's int result for the insert as is.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_videore_Model model)
        {
            dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {

            // Id-only delete; this class has no site-scoped overload.
            dal.Delete(id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_videore_Model GetModel(long id)
        {

            return dal.GetModel(id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // Forwards the filter string exactly, so the count reflects only what the string
            // restricts.
            return dal.GetListCount(strWhere);
        }

        //<summary>
        //获得数据列表
        //</summary>
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public System.Data.DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public System.Data.DataSet GetAllList()
        {
            // Calls GetList(string) with an empty string, so the data layer's handling of an empty
            // filter decides the rows.
            return GetList("");
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public System.Data.DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public System.Data.DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Int-based seven-argument paging with caller-chosen columns, order column and total
            // count.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_videore_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Typed counterpart of the paging call above, using long page size, index and total
            // with an int OrderType.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        #endregion  BasicMethod
    }
}
