/*
 * Delegates all wap2_attachment_Model work to a wap2_attachment_DAL, built from the instance name
 * in the constructor, and returns each DAL result unchanged. Beyond record and list access, it
 * offers a method that passes a caller-built string to the DAL and returns a long, plus two
 * typed-list reads, one paged and one filtered only. Nothing is validated or caught here, so the
 * DAL decides how bad input and errors are handled.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// wap2_attachment_BLL
	/// </summary>
	public class wap2_attachment_BLL
	{
		private readonly wap2_attachment_DAL dal;//数据访问类
		private static string _InstanceName = "";
		/// <summary>
		/// 构造
		/// </summary>
		public wap2_attachment_BLL(string InstanceName)
		{
			_InstanceName = InstanceName;
			dal = new wap2_attachment_DAL(InstanceName);
		}


		//【基本方法】


		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap2_attachment_Model model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap2_attachment_Model model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long ID)
		{
			
			dal.Delete(ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap2_attachment_Model GetModel(long ID)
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
			// Routes through GetList(string) in this class rather than straight to the DAL.
			return GetList("");
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public long UpdateSQL(string strSQL)
        {
            // The string goes to the DAL as is, and the long it returns is handed straight back
            // without interpretation.
            return dal.UpdateSQL(strSQL);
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
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<wap2_attachment_Model> GetListVo(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Every numeric argument here is int, so a TotalCount held in a long must be cast
            // before the call.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<wap2_attachment_Model> GetListVo(string strWhere)
        {
            // The one-argument overload takes only a filter, so the compiler picks it for
            // GetListVo(where) and picks the paged one for seven arguments.
            return dal.GetListVo(strWhere);
        }
        #endregion  BasicMethod


        //【BLL扩展方法】

        #region  ExtensionMethod
        #endregion  ExtensionMethod
    }
}
