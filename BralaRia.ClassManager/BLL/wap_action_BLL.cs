/*
 * Gives callers add, update, delete, fetch, count and list operations for wap_action records
 * through one wap_action_DAL created from the constructor's instance name. Single records are
 * addressed by a site id plus an id, and lists come back either as DataSets or as typed model
 * lists. Apart from GetAllList, each method forwards its arguments in order to the DAL method of
 * the same name and returns the result unchanged, with no validation or exception handling here.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap_action_BLL
    /// </summary>
    public class wap_action_BLL
    {
        /// <summary>
        /// Readonly and set once in the constructor, so the DAL stays fixed for the life of the
        /// instance.
        /// </summary>
        private readonly wap_action_DAL dal;

        public wap_action_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_action_DAL(InstanceName);
        }
        /// <summary>
        /// Static, so shared by all instances; each constructor call writes over it.
        /// </summary>
        private static string _InstanceName = "";
        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_action_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_action_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {
            // siteid comes first and id second, the reverse of user_Info_BLL's userid-then-siteid
            // order. Both are long, so transposed values compile: Delete(3, 7) passes siteid 3 and
            // id 7.
            dal.Delete(siteid, id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_action_Model GetModel(long siteid, long id)
        {
            // Same siteid, id order as Delete, so a pair that fetches a record also names the one
            // Delete would remove.
            return dal.GetModel(siteid, id);
        }

        /// <summary>
        /// 执行sql，计算条数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }

        /// <summary>
        /// 执行sql，得到数据集
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 得到前几条记录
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
            // Goes through GetList(string) on this class, so that overload decides the result.
            return GetList("");
        }


        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }

        #endregion  基本方法
        #region  扩展方法
        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  扩展方法
        #region  获取vo
        #region 根据PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_action_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,int OrderType)
		    {
		        // Returns typed models for the same seven paging arguments the DataSet overload
		        // takes, but with PageSize, PageIndex and TotalCount as long; int arguments widen
		        // to fit.
		        return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		    }
        #endregion
		public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_action_Model> GetListVo_ALL(string strSQL)
        {
            // Takes a parameter named strSQL and hands it on as given; unlike GetListVo it has no
            // paging arguments, and the typed list comes back from the DAL unchanged.
            return dal.GetListVo_ALL(strSQL);
        }
        #endregion

    }
}
