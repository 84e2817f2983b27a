/*
 * Forwards all work on wap_airplaneOrder_Model records to one wap_airplaneOrder_DAL object built
 * in the constructor from the instance name. Each method passes its arguments through unchanged
 * and returns the result of the data-access object's method of the same name. Most list methods
 * return a DataSet, but GetListVo returns typed models. It also takes its paging values as long
 * instead of int.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// wap_airplaneOrder
	/// </summary>
	public class wap_airplaneOrder_BLL
	{
		private readonly wap_airplaneOrder_DAL dal;
        /// <summary>
        /// Static and shared by all objects of this class; each constructor call replaces the value
        /// set by the previous one.
        /// </summary>
        private static string _InstanceName = "";

        public wap_airplaneOrder_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_airplaneOrder_DAL(InstanceName);
        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_airplaneOrder_Model model)
		{
			// Returns the integer the data-access object produces for the insert, unchanged.
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_airplaneOrder_Model model)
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
		public wap_airplaneOrder_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
		}

		/// <summary>
		/// 获得总数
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
        /// 获得表的所有数据
        /// </summary>
        public DataSet GetAllList()
        {
            // Calls the GetList(string) overload with an empty filter, so it follows whatever that
            // overload does.
            return GetList("");
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			return dal.GetList(PageSize,PageIndex,OrderType,strWhere);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		}
      
        /// <summary>
        /// Takes page size, page index, total count and order type as long and returns a List of
        /// models instead of a DataSet; the data-access object builds that list.
        /// </summary>
        public List<wap_airplaneOrder_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {

            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
		#endregion  BasicMethod
	}
}
