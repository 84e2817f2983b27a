/*
 * Wraps branch-store records identified by three long keys: site id, shop id and row id. Delete
 * and GetModel need all three, in that order. Add, update, count and list calls go unchanged to a
 * wap_shoplist_DAL built from the constructor's instance name. Typed results are offered both
 * paged and as a plain filtered list.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 分店列表
    /// </summary>
    public class wap_shoplist_BLL
    {
        /// <summary>
        /// Readonly reference to the one data-layer object, created in the constructor.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.wap_shoplist_DAL dal;
        /// <summary>
        /// Static, so it keeps whichever instance name was passed to the most recent
        /// wap_shoplist_BLL constructor.
        /// </summary>
        private static string _InstanceName = "";
        public wap_shoplist_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_shoplist_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_shoplist_Model model)
        {
            // Returns the int from the data layer's insert without change.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_shoplist_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long shopID, long id)
        {

            // Order is site id, shop id, then row id. All three are long, so any permutation
            // compiles and silently targets other values.
            dal.Delete(siteid, shopID, id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_shoplist_Model GetModel(long siteid, long shopID, long id)
        {

            // Uses the same three-part key, in the same order, as Delete.
            return dal.GetModel(siteid, shopID, id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetListCount(string strWhere)
        {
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
            // Empty filter through the one-argument GetList.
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
            // Int-based seven-argument paging form returning a DataSet.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shoplist_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Typed paging with long page size, index and total and an int order type.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shoplist_Model> GetListVo(string strWhere)
        {
            // Filter-only overload with no paging arguments, so how many rows come back is up to
            // the data layer.
            return dal.GetListVo(strWhere);
        }

        #endregion  BasicMethod
    }
}
