/*
 * Gives callers add, update, delete, lookup, count and list operations on sitetype_Model records
 * by forwarding each call to a sitetype_DAL object made in the constructor. Both DataSet results
 * and typed model lists are returned exactly as the data-access class produces them. No filtering
 * or validation happens here, so behaviour on empty or failing input comes from the data-access
 * layer.
 */
using System.Collections.Generic;
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类sitetype_BLL 的摘要说明。
    /// </summary>
	public class sitetype_BLL
	{
		sitetype_DAL dal=null;
		public sitetype_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// The only place the data-access object is assigned; until the constructor runs, the
			// field is null.
			dal=new sitetype_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(sitetype_Model model)
		{
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(sitetype_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int  ID)
        {
            dal.Delete(ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public sitetype_Model GetModel(int  ID)
		{
			
			// Records here are keyed by an int ID, not a long.
			return dal.GetModel(ID);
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
			// Reuses GetList(string) with an empty filter, so it inherits any change made to that
			// overload.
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
        /// 列表实体
        /// </summary>
        public  List<sitetype_Model> GetListVoALL()
        {
            // Takes no filter or paging arguments and returns typed sitetype_Model objects rather
            // than a DataSet.
            return dal.GetListVoALL();
        }
		#endregion  BasicMethod
		
		/// <summary>
		/// Static, so all instances share it, and each constructor call overwrites it.
		/// </summary>
		private static string _InstanceName="";
	}
}
