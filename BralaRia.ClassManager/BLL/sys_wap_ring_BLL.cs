/*
 * Forwards sys_wap_ring operations one-to-one to a sys_wap_ring_DAL made from the given
 * InstanceName. Arguments, results and exceptions all pass through unchanged. Records are keyed by
 * a long id.
 */
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// sys_wap_ring
	/// </summary>
	public class sys_wap_ring_BLL
	{
		/// <summary>
		/// The null initializer is always replaced in the constructor; readonly still allows that
		/// one assignment there.
		/// </summary>
		private readonly BralaRia.ClassManager.DAL.sys_wap_ring_DAL dal=null;
        /// <summary>
        /// Static: shared by all instances and overwritten by each constructor call.
        /// </summary>
        static string _InstanceName = "";
        public sys_wap_ring_BLL(string InstanceName)
        {
            sys_wap_ring_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.sys_wap_ring_DAL(InstanceName);
		}
		
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(BralaRia.ClassManager.Model.sys_wap_ring_Model model)
		{
			// Returns the int produced by the data layer for the added record.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.sys_wap_ring_Model model)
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
		///得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.sys_wap_ring_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Gives back the data layer's int count for strWhere, not rows.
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
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Calls the one-argument GetList with an empty filter string.
			return GetList("");
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public  DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			return dal.GetList(PageSize,PageIndex,OrderType,strWhere);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public  DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			// Unlike the four-argument overload above, this one also takes the columns to show,
			// the order column and a TotalCount.
			return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
		}

		#endregion  BasicMethod
	}
}
