/*
 * Wraps exhibition and auction records. Add, update, delete, fetch, count and paging calls are
 * forwarded to a wap_paimai_DAL built from the constructor's instance name. A string-keyed update
 * and a previous/next title builder are also passed through. Two typed GetListVo overloads mirror
 * the four- and seven-argument DataSet paging forms but use long page numbers. No argument or
 * result is altered in this class.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 展会/拍卖表
    /// </summary>
    public class wap_paimai_BLL
    {
        /// <summary>
        /// Readonly; every method depends on the DAL assigned here in the constructor.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.wap_paimai_DAL dal;
        /// <summary>
        /// Static, so one instance name is kept for all wap_paimai_BLL objects: the one passed
        /// last.
        /// </summary>
        private static string _InstanceName = "";
        public wap_paimai_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_paimai_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_paimai_Model model)
        {
            // Returns the data layer's int for the insert unchanged.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_paimai_Model model)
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
        /// Site-scoped delete taking the site id first; both arguments are long, so a swap still
        /// compiles.
        /// </summary>
        public void Delete(long siteid, long id)
        {
            dal.Delete(siteid, id);
        }


        /// <summary>
        /// Ids and type are passed as strings, while Delete and GetModel in this class take long
        /// ids.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        {
            dal.UpdateXiNuHan(siteid, id, type);
        }

        /// <summary>
        /// Unlike the forum wrapper's version, this one takes no version or language strings, only
        /// the URL prefix, ids and order value.
        /// </summary>
        public System.Text.StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            return dal.GetPreNextTitle(http_start, siteid, classid, id, myorder);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_paimai_Model GetModel(long id)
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
            // Empty filter sent through GetList(string).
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
        public System.Data.DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Mixed widths: page size, index and total are long, while OrderType stays int.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_paimai_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            // Four-argument typed list with long page size and index but int order type, in the
            // same argument order as the DataSet form above.
            return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_paimai_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Seven-argument typed list with the same parameter types as the DataSet overload just
            // above it.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        #endregion  BasicMethod
    }
}
