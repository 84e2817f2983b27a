/*
 * Passes create, read, update, delete, count and list calls for RiZhi_FenLei_Model straight to a
 * RiZhi_FenLei_DAL and returns its results as they come. The DAL is built once in the constructor
 * from the instance name, so that constructor is the only setup callers need. Records are keyed by
 * an int here, and no argument is checked before it reaches the DAL.
 */
using System.Data;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// RiZhi_FenLei_BLL
	/// </summary>
	public class RiZhi_FenLei_BLL
	{
		private readonly RiZhi_FenLei_DAL dal;//数据访问类
		private static string _InstanceName = "";
		/// <summary>
		/// 构造
		/// </summary>
		public RiZhi_FenLei_BLL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// Without this assignment the readonly dal field would stay null, and every later call
			// would throw a NullReferenceException.
			dal = new RiZhi_FenLei_DAL(InstanceName);
		}


		//【基本方法】


		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(RiZhi_FenLei_Model model)
		{
			// Add hands back the int that the DAL's Add returns, while Update and Delete below
			// return nothing.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(RiZhi_FenLei_Model model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			dal.Delete(ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.RiZhi_FenLei_Model GetModel(int ID)
		{
			
			return dal.GetModel(ID);
		}
		/// <summary>
		/// 获得记录总数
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
		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			return dal.GetList(Top, strWhere, filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Shares the GetList(string) path in this class instead of calling the DAL directly.
			return GetList("");
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  BasicMethod


        //【BLL扩展方法】

        #region  ExtensionMethod
        #endregion  ExtensionMethod
    }
}
