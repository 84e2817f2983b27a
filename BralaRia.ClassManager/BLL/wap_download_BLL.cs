/*
 * Passes each wap_download_Model operation to a wap_download_DAL, created from the instance name
 * in the constructor, and returns the DAL's results unchanged. Besides record access, it has count
 * and list pairs in plain and _NoView forms, and each pair calls two different DAL methods with
 * the same arguments. It also exposes a method that passes a caller-built string to the DAL, a
 * StringBuilder method taking eight strings, a filter-only list read and a list read keyed by
 * site. Nothing is validated or caught, so input checks and errors are left to the DAL.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// wap_download_BLL
	/// </summary>
	public class wap_download_BLL
	{
		private readonly wap_download_DAL dal;//数据访问类
		private static string _InstanceName = "";
		/// <summary>
		/// 构造
		/// </summary>
		public wap_download_BLL(string InstanceName)
		{
			_InstanceName = InstanceName;
			dal = new wap_download_DAL(InstanceName);
		}


		//【基本方法】


		#region  BasicMethod

		/// <summary>
		/// 执行SQL
		/// </summary>
		public long UpdateSQL(string strSQL)
		{
			// The caller's string goes to the DAL as is, and the long it returns is handed back
			// without interpretation.
			return dal.UpdateSQL(strSQL);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_download_Model model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(wap_download_Model model)
		{
			// Update here returns the DAL's int result rather than void, so callers can read it.
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			dal.Delete(id);
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {

            // Here siteid comes first and id second, and because both are long, swapped arguments
            // compile without warning.
            dal.Delete(siteid, id);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_download_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			return dal.GetListCount(strWhere);
		}
        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount_NoView(string strWhere)
        {
            // Takes the same filter as GetListCount but calls a separate DAL method, so changing
            // one count does not change the other.
            return dal.GetListCount_NoView(strWhere);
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
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Seven arguments select this long-based overload over the four-argument int form, and
            // int values such as 20 and 3 widen to long.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 上一篇下一篇
        /// </summary>
        public System.Text.StringBuilder GetPreNextTitle(string ver, string lang, string http_start, string siteid, string classid, string id, string myorder, string condition)
        {
            // Adds a condition string after myorder, and all eight strings reach the DAL in the
            // same order.
            return dal.GetPreNextTitle(ver, lang, http_start, siteid, classid, id, myorder, condition);
        }
        /// <summary>
        /// 下载：获得列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_download_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 下载：获得列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_download_Model> GetListVo_NoView(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Mirrors GetListVo argument for argument but ends in the DAL's _NoView list method.
            return dal.GetListVo_NoView(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 下载：获得列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_download_Model> GetListVoTop(string strWhere)
        {
            return dal.GetListVoTop(strWhere);
        }
        /// <summary>
        /// 下载：获得列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_download_Model> GetMakeImgListVo(long siteid)
        {
            // The site number is the only input, and no filter or paging is applied here.
            return dal.GetMakeImgListVo(siteid);
        }
        #endregion  BasicMethod


        //【BLL扩展方法】

        #region  ExtensionMethod
        #endregion  ExtensionMethod
    }
}
