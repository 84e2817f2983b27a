/*
 * Gives callers add, update, delete, fetch, count and list operations for user_Info records
 * through one user_Info_DAL made from the instance name given to the constructor. Single records
 * are addressed by a user id together with a site id. Apart from GetAllList, each method passes
 * its arguments on in order and returns what the DAL returns, with no checks or exception handling
 * in between. Add returns nothing here, unlike the int-returning Add of most sibling classes.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// user_Info_BLL
    /// </summary>
	public class user_Info_BLL
	{
        /// <summary>
        /// Assigned once in the constructor and readonly, so the DAL cannot be swapped after
        /// construction.
        /// </summary>
        private readonly user_Info_DAL dal;

        public user_Info_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new user_Info_DAL(InstanceName);
        }
        /// <summary>
        /// One static slot for the whole class: each new instance writes its name over the last
        /// one.
        /// </summary>
        private static string _InstanceName = "";
        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public  void Add(BralaRia.ClassManager.Model.user_Info_Model model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.user_Info_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long userid, long siteid)
        {
            // The order is userid then siteid, the reverse of the siteid-then-id order in
            // wap_action_BLL. Both are long, so swapped values still compile: Delete(5, 2) passes
            // userid 5 and siteid 2.
            dal.Delete(userid, siteid);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.user_Info_Model GetModel(long userid, long siteid)
        {
            // Uses the same userid, siteid order as Delete, so the same key pair finds the record
            // that Delete would remove.
            return dal.GetModel(userid, siteid);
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
            // Builds the full list by calling GetList(string) on this class, so it follows that
            // overload.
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
	}
}
