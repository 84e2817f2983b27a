/*
 * Passes add, update, delete, lookup, count and list operations for wap_shopCar_Model records to a
 * wap_shopCar_DAL object built in the constructor. A single row is addressed by three values
 * together (site id, user id and id) for both delete and lookup. Typed lists come either from a
 * plain filter or a paged query, and no argument is changed on the way.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
using System.Collections.Generic;

namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类wap_shopCar_BLL 的摘要说明。
    /// </summary>
	public class wap_shopCar_BLL
	{
		wap_shopCar_DAL dal=null;
		public wap_shopCar_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// The data-access object is made only here, so the constructor must run before any
			// other call.
			dal=new wap_shopCar_DAL(InstanceName);
        }

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(wap_shopCar_Model model)
		{
			// Returns the integer the data-access Add gives.
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_shopCar_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long  siteid,long userid,long id)
        {
            // Needs all three of site id, user id and id; the same triple is required by GetModel.
            dal.Delete(siteid,userid,id);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public wap_shopCar_Model GetModel(long  siteid, long userid, long id)
		{
			
			return dal.GetModel(siteid,userid,id);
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
			// Calls GetList(string) with an empty filter.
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
        /// 分页获取数据列表实体
        /// </summary>
        public List<wap_shopCar_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Paged typed list. Size, index and total are long, and the order flag is int.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 获取数据列表实体
        /// </summary>
        public List<wap_shopCar_Model> GetListVo(string strWhere)
        {
            // Unpaged typed list for a filter; overload resolution separates it from the paged
            // version by argument count.
            return dal.GetListVo(strWhere);
        }
		#endregion  BasicMethod
		
		/// <summary>
		/// Static, so all instances share the name from the latest constructor call.
		/// </summary>
		private static string _InstanceName="";
	}
}
