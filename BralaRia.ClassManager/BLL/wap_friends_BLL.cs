/*
 * Provides add, update, delete, lookup, count and list operations for wap_friends_Model records,
 * all passed on to a wap_friends_DAL object created in the constructor. Unlike most of its sibling
 * classes, its counts come back as long. One count takes statement text rather than a filter, and
 * there are two typed paged-list methods with identical signatures. A record can be read either by
 * id or by filter text.
 */
using System.Collections.Generic;
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类wap_friends_BLL 的摘要说明。
    /// </summary>
	public class wap_friends_BLL
	{
		wap_friends_DAL dal=null;
		public wap_friends_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// Creates the data-access object; every method depends on it.
			dal=new wap_friends_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(wap_friends_Model model)
		{
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_friends_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long  id)
        {
            dal.Delete(id);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public wap_friends_Model GetModel(long  id)
		{
			
			return dal.GetModel(id);
		}
        /// <summary>
        /// 返回记录数
        /// </summary>
        public long GetListCount(string strWhere)
        {
            // Returns long here, where most of the other business classes return int.
            return dal.GetListCount(strWhere);
        }
        /// <summary>
        /// 返回记录数
        /// </summary>
        public long GetListCount2(string strSql)
        {
            // The argument is named as statement text rather than a filter, and it is passed
            // unchanged to the data-access GetListCount2.
            return dal.GetListCount2(strSql);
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
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Uses this class's GetList(string) with an empty filter.
			return GetList("");
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType, string strWhere)
		{
			return dal.GetList( PageSize,   PageIndex,  OrderType,  strWhere);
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
        public List<wap_friends_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Typed paged list; every numeric argument is long, including the order flag.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<wap_friends_Model> GetListVo2(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Same signature as GetListVo, so the choice between the two is made by name; the
            // difference lies in the data-access GetListVo2.
            return dal.GetListVo2(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 获取数据列表实体
        /// </summary>
        public wap_friends_Model GetModel(string strWhere)
        {
            // Picks a single record by filter text; passing a long selects GetModel(long) instead.
            return dal.GetModel(strWhere);
        }
        #endregion  BasicMethod

        /// <summary>
        /// Static, so it is shared by all instances and overwritten by each constructor.
        /// </summary>
        private static string _InstanceName="";
	}
}
