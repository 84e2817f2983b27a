/*
 * Provides add, update, delete, lookup and list operations for records that tie IDs to a category.
 * Every call goes straight to a favdetail_DAL built from the constructor's instance name. The only
 * exception is GetAllList, which supplies an empty filter to GetList. Results come back unchanged,
 * as ints, DataSets or typed favdetail_Model lists.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 栏目包含的ID列表
    /// </summary>
    public class favdetail_BLL
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, because it is readonly.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.favdetail_DAL dal;
        /// <summary>
        /// Static, so all favdetail_BLL objects share one slot. The value stored is whichever
        /// instance name was passed most recently.
        /// </summary>
        private static string _InstanceName = "";
        public favdetail_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.favdetail_DAL(InstanceName);
        }


        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.favdetail_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.favdetail_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            dal.Delete(id);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid,long id)
        {
            // Two-long overload: the site id comes first, then the row id. A swapped call still
            // compiles, so argument order must be checked by the caller.
            dal.Delete(siteid, id);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.favdetail_Model GetModel(long id)
        {

            return dal.GetModel(id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // Returns the data layer's int count for the filter; this class adds no fallback.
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
            // Empty-filter call through the one-argument GetList; the data layer decides what an
            // empty filter returns.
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
            // DataSet paging form, with int page size, page index, total count and order type.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.favdetail_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // OrderType is long here, unlike the int OrderType of the DataSet paging overloads
            // above. Page size, index and total count are also long.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        #endregion  BasicMethod
    }
}
