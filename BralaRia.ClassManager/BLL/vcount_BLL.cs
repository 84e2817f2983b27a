/*
 * Business layer over the vcount DAL. Each method forwards its arguments unchanged and returns
 * what the DAL returns. It offers add, update, delete, and single-record lookups by HangBiaoShi or
 * by UserName. It also offers counts, filtered and top-N lists, a query from raw SQL text, paged
 * lists as DataSet or models, and a top-N ranking by types. No validation or caching happens in
 * this layer.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    ///VCOUNT业务逻辑类
    /// </summary>
    public class vcount_BLL
    {

        /// <summary>
        /// The instance name selects the DAL that every later call on this object uses.
        /// </summary>
        public vcount_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.vcount_DAL(InstanceName);
        }


        /// <summary>
        /// Readonly, set in the constructor, and shared by all methods of this object.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.vcount_DAL dal;
        /// <summary>
        /// Static, so one value covers all vcount_BLL instances, and the last construction sets it.
        /// </summary>
        private static string _InstanceName = "";

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.vcount_Model model)
        {
            // Returns nothing, unlike the int-returning Add of the other business classes here. No
            // new key comes back to the caller.
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.vcount_Model model)
        {
            dal.Update(model); 
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {

            dal.Delete(HangBiaoShi);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.vcount_Model GetModel2(string UserName)
        {

            // Looks the record up by user name instead of by HangBiaoShi.
            return dal.GetModel2(UserName);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.vcount_Model GetModel(long HangBiaoShi)
        {

            return dal.GetModel(HangBiaoShi);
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
        /// 根据SQL语句，获得数据列表
        /// </summary>
        public DataSet GetListBySQL(string strSQL)
        {
            // Passes caller-built SQL text straight to the DAL. Nothing here checks the statement.
            return dal.GetListBySQL(strSQL);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Calls GetList with an empty filter, so the result depends on how the DAL treats that
            // filter.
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
        public List<BralaRia.ClassManager.Model.vcount_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // The paging values are long here but int in the DataSet overloads, so match each
            // method's declared types.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 获取排行
        /// </summary>
        public List<BralaRia.ClassManager.Model.vcount_Model> GetRankListVo(long top, string types)
        {
            // top and types are forwarded as given. How rows are ranked is decided by the DAL.
            return dal.GetRankListVo(top, types);
        }
        #endregion  BasicMethod
    }
}
