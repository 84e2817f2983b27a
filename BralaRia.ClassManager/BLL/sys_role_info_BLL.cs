/*
 * Forwards add, update, delete, lookup, count and list calls for sys_role_info_Model records to a
 * sys_role_info_DAL object created in the constructor. Deleting a role needs both a site id and a
 * role id, while reading one needs only the role id. Arguments and results are not altered here.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类sys_role_info_BLL 的摘要说明。
    /// </summary>
	public class sys_role_info_BLL
	{
		sys_role_info_DAL dal=null;
		public sys_role_info_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// The data-access object is created here for the given name; before this the field is
			// null.
			dal=new sys_role_info_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(sys_role_info_Model model)
		{
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(sys_role_info_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string siteid,long  role_id)
        {
            // Delete needs a site id passed as a string together with the role id, so a role id
            // alone cannot be used here to remove a row.
            dal.Delete(siteid, role_id);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public sys_role_info_Model GetModel(long  role_id)
		{
			
			// Lookup uses only the role id, unlike Delete.
			return dal.GetModel(role_id);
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
			// Routes through GetList(string) with an empty filter.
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
		/// Static, so the value comes from whichever instance was constructed last.
		/// </summary>
		private static string _InstanceName="";
	}
}
