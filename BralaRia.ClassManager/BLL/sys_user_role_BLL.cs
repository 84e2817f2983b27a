/*
 * Wraps a data access object for user role records, passing each add, update, delete, lookup,
 * count and list call straight to it. The constructor creates that object from the given instance
 * name. Nothing works until the constructor has run. None of the methods check, change or cache
 * their arguments or results, so filtering, ordering and paging behave exactly as the data access
 * layer defines them.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类sys_user_role_BLL 的摘要说明。
    /// </summary>
	public class sys_user_role_BLL
	{
		/// <summary>
		/// Stays null until the constructor assigns it; every method dereferences it.
		/// </summary>
		sys_user_role_DAL dal=null;
		public sys_user_role_BLL(string InstanceName) 
		{
		    // The field is static, so each construction overwrites the value that all instances
		    // share; nothing else in the class reads it.
		    _InstanceName = InstanceName;
			dal=new sys_user_role_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void  Add(sys_user_role_Model model)
		{
			dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(sys_user_role_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {
            dal.Delete(HangBiaoShi);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public sys_user_role_Model GetModel(long HangBiaoShi)
		{
			
			return dal.GetModel(HangBiaoShi);
		}
        /// <summary>
        /// 返回记录数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // The filter text is forwarded unchanged.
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
			// Goes through this class's own GetList(string) overload rather than the data layer
			// directly, so it always matches that overload's results.
			return GetList("");
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType, string strWhere)
		{
			// Page size, index and order type reach the data layer without range checks here.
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
		
		private static string _InstanceName="";
	}
}
