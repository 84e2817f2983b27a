/*
 * Business layer over the paimaiOrder DAL that forwards each call unchanged. Records are added,
 * updated, deleted and fetched by a long id. GetModelTop fetches one record keyed by product id
 * instead of order id. Counts and lists come back as DataSet, either filtered, top-N, or paged, or
 * as paged model lists. Nothing is checked or cached in this layer.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
    public class wap_paimaiOrder_BLL
    {

        /// <summary>
        /// The instance name selects the DAL that serves all later calls.
        /// </summary>
        public wap_paimaiOrder_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_paimaiOrder_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// Set once here and shared by all methods.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.wap_paimaiOrder_DAL dal;
        /// <summary>
        /// Static, so every instance shares it and each construction replaces it.
        /// </summary>
        private static string _InstanceName = "";
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_paimaiOrder_Model model)
        {
            // Returns the DAL's int result unchanged.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_paimaiOrder_Model model)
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
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_paimaiOrder_Model GetModel(long id)
        {

            return dal.GetModel(id);
        }
/// <summary>
/// Keyed by productid rather than by the order's own id. Which single order the DAL picks for that
/// product is decided there.
/// </summary>
public BralaRia.ClassManager.Model.wap_paimaiOrder_Model GetModelTop(long productid)
        {
        
        return dal.GetModelTop(productid);
        }
        /// <summary>
        /// 获得记录总数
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
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Forwards an empty filter string. The rows returned are decided by the DAL.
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
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_paimaiOrder_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // The paging sizes and TotalCount are long and OrderType is int, matching the DAL
            // signature.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  BasicMethod
    }
}
