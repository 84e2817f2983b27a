/*
 * Wraps one sys_wap_attachment_DAL object and forwards each request for attachment records to it
 * unchanged. The constructor must run first, since it builds the data-access object from the
 * instance name. Add hands back the integer the data-access layer returns, and UpdateSQL lets a
 * caller run a whole SQL statement of its own.
 */
using System.Data;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// sys_wap_attachment
	/// </summary>
	public class sys_wap_attachment_BLL
	{
		private readonly sys_wap_attachment_DAL dal;
        /// <summary>
        /// Static, so every object of this class shares it, and the most recent constructor call
        /// decides its value.
        /// </summary>
        private static string _InstanceName = "";

        public sys_wap_attachment_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new sys_wap_attachment_DAL(InstanceName);

        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(sys_wap_attachment_Model model)
		{
			// Whatever integer the data-access object returns for the insert is passed back
			// unchanged.
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(sys_wap_attachment_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int UpdateSQL(string strSQL)
        {
            // Hands a complete SQL statement written by the caller to the data-access object and
            // returns its integer result; nothing here checks or alters the text.
            return dal.UpdateSQL(strSQL);
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long ID)
		{
			
			// Keys are long here, while the paging and top-N overloads take int sizes and counts.
			dal.Delete(ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public sys_wap_attachment_Model GetModel(long ID)
		{
			
			return dal.GetModel(ID);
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
            // Delegates through GetList(string) with an empty filter rather than calling the
            // data-access object directly.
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
		
		#endregion  BasicMethod
	}
}
