/*
 * Exposes add, update, delete, lookup, count and list operations for wap_adlinkre_Model records
 * through a wap_adlinkre_DAL object made in the constructor. Results come either as DataSets or,
 * for paged reads, as typed model lists. Arguments reach the data-access class exactly as the
 * caller gave them.
 */
using System.Collections.Generic;
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类wap_adlinkre_BLL 的摘要说明。
    /// </summary>
	public class wap_adlinkre_BLL
	{
		wap_adlinkre_DAL dal=null;
		public wap_adlinkre_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// The only place the data-access object is built; any method called before it would
			// find the field null.
			dal=new wap_adlinkre_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(wap_adlinkre_Model model)
		{
			// Returns the data-access Add result unchanged.
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_adlinkre_Model model)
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
        public wap_adlinkre_Model GetModel(long  id)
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
            // DataSet paging overload with int arguments; GetListVo below is the typed-list
            // counterpart with long ones.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 分页获取数据列表实体
        /// </summary>
        public List<wap_adlinkre_Model> GetListVo(long PageSize, long PageIndex,  string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Same seven arguments as the DataSet paging overload, in the same order, but size,
            // index and total are long.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
		#endregion  BasicMethod
		
		/// <summary>
		/// Static, so all instances share the name from the most recent constructor call.
		/// </summary>
		private static string _InstanceName="";
	}
}
