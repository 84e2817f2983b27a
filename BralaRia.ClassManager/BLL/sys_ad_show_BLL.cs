/*
 * Provides add, update, delete, lookup, count and list operations for sys_ad_show_Model records
 * through a sys_ad_show_DAL object made in the constructor. A record can be looked up three ways:
 * by row id, by site id plus a type string, or by filter text. Lists come back either as DataSets
 * or as typed model lists. Every argument passes straight through to the data-access class.
 */
using System.Collections.Generic;
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类sys_ad_show_BLL 的摘要说明。
    /// </summary>
	public class sys_ad_show_BLL
	{
		sys_ad_show_DAL dal=null;
		public sys_ad_show_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// The constructor is the only writer of the data-access field, so it must run before
			// any other method.
			dal=new sys_ad_show_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(sys_ad_show_Model model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// 获取数据列表实体
        /// </summary>
        public List<sys_ad_show_Model> GetListVo(string strWhere)
        {
            // Returns typed models for a filter, rather than the DataSet that GetList(string)
            // gives.
            return dal.GetListVo(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表实体
        /// </summary>
        public List<sys_ad_show_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Paged typed-list overload. Its size, index, total and order arguments are long,
            // while the DataSet paging overloads use int.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(sys_ad_show_Model model)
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
        public sys_ad_show_Model GetModel(long  id)
		{
			
			return dal.GetModel(id);
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public sys_ad_show_Model GetModel(long siteid,string systype)
        {

            // Looks up by a site id and a type string instead of the row id; how a match is chosen
            // is left to the data-access class.
            return dal.GetModel(siteid,systype);
        }
        /// <summary>
        /// 返回记录数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }
        /// <summary>
        /// 获得一条数据
        /// </summary>
        public sys_ad_show_Model GetModelBySQL(string strWhere)
        {

            // Same return type as GetModel, but selected by filter text.
            return dal.GetModelBySQL(strWhere);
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
			// Calls this class's GetList(string) with an empty filter.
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
		#endregion  BasicMethod
		
		/// <summary>
		/// Static and shared by all instances; each new object overwrites it.
		/// </summary>
		private static string _InstanceName="";
	}
}
