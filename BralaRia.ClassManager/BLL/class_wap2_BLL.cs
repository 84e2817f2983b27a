/*
 * Passes class_wap2 record operations straight through to a class_wap2_DAL made from the
 * constructor's InstanceName. The class adds no checks or transformation, so null or out-of-range
 * arguments reach the data layer as given. Data-layer exceptions are not caught here.
 */
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// class_wap2
	/// </summary>
	public class class_wap2_BLL
	{

        private readonly BralaRia.ClassManager.DAL.class_wap2_DAL dal;
        /// <summary>
        /// Static: all instances share it, and each constructor call replaces the value.
        /// </summary>
        static string _InstanceName = "";
        public class_wap2_BLL(string InstanceName)
        {
            class_wap2_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.class_wap2_DAL(InstanceName);
        }

		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.class_wap2_Model model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.class_wap2_Model model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int classid)
		{
			dal.Delete(classid);
		}
		/// <summary>
		///得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.class_wap2_Model GetModel(int classid)
		{

			return dal.GetModel(classid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Returns the int count reported for strWhere, not a list of rows.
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
			// Calls this class's one-argument GetList with an empty filter string.
			return GetList("");
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public  DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			// This is the only paged overload in this class; it takes seven arguments.
			return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
		}

		#endregion  BasicMethod
	}
}
