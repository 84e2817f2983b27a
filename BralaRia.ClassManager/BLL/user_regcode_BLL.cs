/*
 * Wraps referral-code records. Besides the usual add, update, fetch, count and paging calls, it
 * offers deletion by a condition string and a lookup that turns a code string into a user id. All
 * work is done by a user_regcode_DAL created from the constructor's instance name. Every result,
 * including the looked-up id, is passed back exactly as the data layer returns it.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 推荐码
    /// </summary>
    public class user_regcode_BLL
    {
        /// <summary>
        /// Readonly data-layer object; it is built only in the constructor.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.user_regcode_DAL dal;
        /// <summary>
        /// Static and overwritten on each construction, so it reflects the last instance name used.
        /// </summary>
        private static string _InstanceName = "";
        public user_regcode_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.user_regcode_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.user_regcode_Model model)
        {
            // Returns the int from the data layer's insert without change.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.user_regcode_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            // Long overload: a numeric argument binds here rather than to the string Delete below.
            dal.Delete(id);
        }

        /// <summary>
        /// Takes a condition string instead of an id, and the string goes to the data layer as
        /// written. Any row it matches may be affected, so its scope is entirely up to the caller.
        /// </summary>
        public void Delete(string sqlwhere)
        {
            dal.Delete(sqlwhere);
        }
        /// <summary>
        /// Resolves a code to a long user id through the data layer. The value returned when no
        /// code matches is decided there, not here.
        /// </summary>
        public long GetUserid(string regcode)
        {
            return dal.GetUserid(regcode);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.user_regcode_Model GetModel(long id)
        {

            // Fetches one record by its long id.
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
            // Empty filter routed through the one-argument GetList.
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
            // DataSet paging form with int numbers and caller-supplied column list and order
            // column.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.user_regcode_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Typed paging form; long page size, index and total with an int OrderType.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        #endregion  BasicMethod
    }
}
