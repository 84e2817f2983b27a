/*
 * Wraps per-user style records identified by a pair of int keys, user_id and style_id. Add,
 * delete, fetch, count and list calls go to a wap2_user_style_DAL built from the constructor's
 * instance name. Add returns nothing, and deletion and lookup both need the full key pair.
 */
using System.Data;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 某用户自定义菜单
    /// </summary>
    public class wap2_user_style_BLL
    {
        /// <summary>
        /// Readonly, created once in the constructor.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.wap2_user_style_DAL dal;
        /// <summary>
        /// Static field shared by every wap2_user_style_BLL; each new instance replaces its value.
        /// </summary>
        private static string _InstanceName = "";
        public wap2_user_style_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap2_user_style_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.wap2_user_style_Model model)
        {
            // No key or count is returned, so the caller already knows the user and style ids it
            // inserted.
            dal.Add(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int user_id, int style_id)
        {

            // User id first, then style id. Both are int, so reversing them still compiles and
            // targets a different pair.
            dal.Delete(user_id, style_id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap2_user_style_Model GetModel(int user_id, int style_id)
        {

            // Needs the same two-part key as Delete, in the same order.
            return dal.GetModel(user_id, style_id);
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
            // Goes through GetList(string) with an empty filter.
            return GetList("");
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public System.Data.DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // The only paging overload in this class, taking int sizes and caller-supplied column
            // names.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }



        #endregion  BasicMethod
    }
}
