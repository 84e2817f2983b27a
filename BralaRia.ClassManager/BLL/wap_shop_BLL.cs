/*
 * Wraps company profile records. Each method forwards to a wap_shop_DAL built from the
 * constructor's instance name and returns its result unchanged. Both DataSet paging overloads take
 * all numbers as long, while the typed GetListVo methods keep an int order type. The class also
 * passes through a site-scoped delete, a string-keyed update, a previous/next title builder and a
 * not-view typed list.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 公司简介
    /// </summary>
    public class wap_shop_BLL
    {
        /// <summary>
        /// Readonly data-layer object set in the constructor.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.wap_shop_DAL dal;
        /// <summary>
        /// Static, so all wap_shop_BLL instances see the last name assigned by any constructor.
        /// </summary>
        private static string _InstanceName = "";
        public wap_shop_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_shop_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_shop_Model model)
        {
            // Returns the int produced by the data layer's insert.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_shop_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            // Id-only delete; the site-scoped overload appears further down.
            dal.Delete(id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_shop_Model GetModel(long id)
        {

            return dal.GetModel(id);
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
            // Relies on GetList(string) with an empty filter.
            return GetList("");
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public System.Data.DataSet GetList(long PageSize, long PageIndex, long OrderType, string strWhere)
        {
            // Every numeric argument here is long, including OrderType, unlike the int-based
            // four-argument overloads in most sibling wrappers.
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public System.Data.DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Long page size, index, total and order type, forwarded in the same order.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// del
        /// </summary>
        public void Delete(long siteid,long id)
        {
            // Takes site id first, then id. Both are long, so a reversed call compiles and targets
            // different values.
            dal.Delete(siteid,id);
        }
        /// <summary>
        /// String arguments only; callers convert numeric ids before calling.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        {
            dal.UpdateXiNuHan(siteid, id, type);
        }

        /// <summary>
        /// Returns the data layer's StringBuilder for the given URL prefix, ids and order value.
        /// </summary>
        public System.Text.StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            return dal.GetPreNextTitle(http_start, siteid, classid, id, myorder);
        }






        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shop_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Typed list with int OrderType, even though the DataSet paging overloads in this
            // class take long.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shop_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            // Four-argument typed list: long page size and index with an int order type, then the
            // filter.
            return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shop_Model> GetListVoNotView(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Same parameters as the seven-argument GetListVo, but routed to the data layer's
            // NotView method.
            return dal.GetListVoNotView(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }


        #endregion  BasicMethod
    }
}
