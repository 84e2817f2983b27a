/*
 * Business-layer wrapper over wap_vcount_Detail_DAL. Each method forwards to the DAL method of the
 * same shape. Every where clause, order string and field list goes through dbwebHelper.sqlSafe
 * before the DAL puts it into SQL text or paging parameters. The instance name given to the
 * constructor picks the connection the DAL uses. The four-argument GetListVo combines GetListCount
 * with the seven-argument GetListVo to return a fixed-size page.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.ExUtility;
using System.Web;

namespace BralaRia.ClassManager.BLL
{
    public class wap_vcount_Detail_BAL
    {
        public string _ConstStr = "";
        public string _InstanceName = "";
        wap_vcount_Detail_DAL _wap_vcount_Detail_DAL;
        /// <summary>
        /// 实例名称
        /// </summary>
        /// <param name="InstanceName"></param>
        public wap_vcount_Detail_BAL(string InstanceName)
        {
            // The DAL and _ConstStr are both resolved from this one instance name, so one BAL
            // object works against one database for its whole life.
            _InstanceName = InstanceName;
            _wap_vcount_Detail_DAL = new wap_vcount_Detail_DAL(_InstanceName);
            _ConstStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);

        }
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_vcount_Detail_Model model)
        {
            // Returns the DAL's result: the new row's identity, or 1 when the scalar comes back
            // null.
            return _wap_vcount_Detail_DAL.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_vcount_Detail_Model model)
        {
            _wap_vcount_Detail_DAL.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>

        public void Delete(long siteid, long id)
        {

            _wap_vcount_Detail_DAL.Delete(siteid, id);
        }
        /// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
        {
            // Deletes by id regardless of site, unlike the two-argument overload.
            _wap_vcount_Detail_DAL.Delete(id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_vcount_Detail_Model GetModel(long siteid, long id)
        {

            // Null when no row matches both keys.
            return _wap_vcount_Detail_DAL.GetModel(siteid, id);
        }


        /// <summary>
        /// 获得记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public long GetListCount(string strWhere)
        {
            // The DAL returns an int count, which widens to long here.
            return _wap_vcount_Detail_DAL.GetListCount(dbwebHelper.sqlSafe(strWhere));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return _wap_vcount_Detail_DAL.GetList(dbwebHelper.sqlSafe(strWhere));
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // A Top of 0 or less returns every matching row. filedOrder also goes through sqlSafe
            // because the DAL appends it after order by.
            return _wap_vcount_Detail_DAL.GetList(Top, dbwebHelper.sqlSafe(strWhere), dbwebHelper.sqlSafe(filedOrder));
        }
        /// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return _wap_vcount_Detail_DAL.GetList(PageSize, PageIndex, OrderType, dbwebHelper.sqlSafe(strWhere));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>

        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return _wap_vcount_Detail_DAL.GetList(PageSize, PageIndex, dbwebHelper.sqlSafe(strWhere), dbwebHelper.sqlSafe(ShowFldName), dbwebHelper.sqlSafe(OrderfldName), TotalCount, OrderType);
        }


        /// <summary>
		/// 分页获取数据列表
		/// </summary>

        public List<BralaRia.ClassManager.Model.wap_vcount_Detail_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {

            return _wap_vcount_Detail_DAL.GetListVo(PageSize, PageIndex, dbwebHelper.sqlSafe(strWhere), dbwebHelper.sqlSafe(ShowFldName), dbwebHelper.sqlSafe(OrderfldName), TotalCount, OrderType);
        }

        /// <summary>
        /// Page fetch with a fixed page size of 20 and all columns ("*"). All columns are needed
        /// because the DAL's row mapping reads every column by name.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_vcount_Detail_Model> GetListVo(long pageNumber, string strWhere, string OrderfldName, long OrderType)
        {
            var pageSize = 20;

            // The total is counted first with the same filter and handed to the paging procedure
            // as TotalCount. For example, a filter matching 45 rows sends TotalCount 45 with
            // PageSize 20 and the requested page number.
            long TotalCount = GetListCount(strWhere); //取总记录数

            // strWhere goes through sqlSafe here, again inside the seven-argument GetListVo, and
            // also inside GetListCount above. A null result means no rows were returned.
            return GetListVo(pageSize, pageNumber, dbwebHelper.sqlSafe(strWhere), "*", OrderfldName, TotalCount, OrderType);

        }


    }
}
