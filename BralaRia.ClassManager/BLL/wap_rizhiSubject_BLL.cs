/*
 * Offers add, update, delete, lookup, count and list operations for wap_rizhiSubject_Model records
 * by forwarding to a wap_rizhiSubject_DAL object created in the constructor. Typed lists are
 * available either per site and user or paged by filter and order, alongside the DataSet lists.
 * This layer adds no checks.
 */
using System.Collections.Generic;
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类wap_rizhiSubject_BLL 的摘要说明。
    /// </summary>
	public class wap_rizhiSubject_BLL
	{
		wap_rizhiSubject_DAL dal=null;
		public wap_rizhiSubject_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// Creates the data-access object that the other methods forward to.
			dal=new wap_rizhiSubject_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(wap_rizhiSubject_Model model)
		{
			// Passes back the data-access Add result unchanged.
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_rizhiSubject_Model model)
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
        public wap_rizhiSubject_Model GetModel(long  id)
		{
			
			return dal.GetModel(id);
		}
        /// <summary>
        /// 返回记录数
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
        /// 分页获取栏目列表实体
        /// </summary>
        public List<wap_rizhiSubject_Model> GetListVoClass(long siteid, long userid)
        {
            // Takes only a site id and a user id, with no paging values, and returns typed models
            // for that pair.
            return dal.GetListVoClass(siteid, userid);
        }
        /// <summary>
        /// 分页获取数据列表实体
        /// </summary>
        public List<wap_rizhiSubject_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Typed paged list. Size, index and total are long, while the order flag is int.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
		#endregion  BasicMethod
		
		/// <summary>
		/// Static, so it is shared by every instance and replaced on each construction.
		/// </summary>
		private static string _InstanceName="";
	}
}
