/*
 * Forwards add, update, delete, lookup, count and list requests for subclass_Model records to a
 * subclass_DAL object created in the constructor. Filters, paging values and ordering flags pass
 * through untouched. Results, including nulls or empty sets, come back exactly as the data-access
 * class returns them.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类subclass_BLL 的摘要说明。
    /// </summary>
	public class subclass_BLL
	{
		subclass_DAL dal=null;
		public subclass_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// Builds the data-access object for the given name after storing that name in the
			// shared static field.
			dal=new subclass_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(subclass_Model model)
		{
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(subclass_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long  ID)
        {
            // Deletes by a long ID, the same key type that GetModel uses.
            dal.Delete(ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public subclass_Model GetModel(long  ID)
		{
			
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
			// Delegates to GetList(string) with an empty filter rather than calling the
			// data-access layer directly.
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
		/// Static, so it is shared across all instances; the latest constructor call decides its
		/// value.
		/// </summary>
		private static string _InstanceName="";
	}
}
