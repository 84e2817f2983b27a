/*
 * Wraps system configuration records that are keyed by site id alone. Delete and GetModel take
 * just the site id, so each site maps to one record in this wrapper's API. All calls forward to a
 * systype_siteid_DAL built in the constructor. Add returns nothing. The DataSet paging overloads
 * use long numbers, while the typed GetListVo keeps an int order type.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 系统配置表
    /// </summary>
    public class systype_siteid_BLL
    {
        /// <summary>
        /// Created once in the constructor; readonly, so it cannot be swapped later.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.systype_siteid_DAL dal;
        /// <summary>
        /// Static, so it holds the last instance name passed to any systype_siteid_BLL constructor.
        /// </summary>
        private static string _InstanceName = "";
        public systype_siteid_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.systype_siteid_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.systype_siteid_Model model)
        {
            // Insert with no returned value. The site id inside the model serves as the key that
            // GetModel and Delete later use.
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.systype_siteid_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid)
        {

            // The only key is the site id, so this call targets that site's configuration record.
            dal.Delete(siteid);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.systype_siteid_Model GetModel(long siteid)
        {

            // Looks up configuration by site id; a site with no record yields whatever the data
            // layer returns for a miss.
            return dal.GetModel(siteid);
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
            // Empty-filter call routed through GetList(string).
            return GetList("");
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public System.Data.DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            // Four-argument paging form with int page size, page index and order type.
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public System.Data.DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Every numeric argument is long here, including OrderType and TotalCount, unlike the
            // int-based four-argument overload above.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.systype_siteid_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Typed list form: OrderType is int here, while the DataSet paging overload just above
            // takes it as long.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        #endregion  BasicMethod
    }
}
