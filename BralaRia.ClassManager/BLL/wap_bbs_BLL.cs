/*
 * Wraps forum post records for a board. The class forwards every call to a wap_bbs_DAL created
 * from the constructor's instance name. Beyond add, update, delete and paging it passes through
 * view and no-view variants of count and typed paging, a top list, a page-sized list, a counter
 * update keyed by string ids and a previous/next title builder. Add returns a long, unlike the int
 * returned by most sibling wrappers. Nothing is checked or cached here; results are whatever the
 * data layer produces.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// 版块相关帖子
	/// </summary>
	public class wap_bbs_BLL
	{
		/// <summary>
		/// Readonly data-layer object assigned in the constructor and used by every method.
		/// </summary>
		private readonly BralaRia.ClassManager.DAL.wap_bbs_DAL dal;
		/// <summary>
		/// Static and replaced on each construction, so it reflects the newest instance name for
		/// all wap_bbs_BLL objects.
		/// </summary>
		private static string _InstanceName = "";
        public wap_bbs_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_bbs_DAL(InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public long  Add(BralaRia.ClassManager.Model.wap_bbs_Model model)
		{
			// Returns a long from the data layer, so callers should store the result in a long
			// rather than an int.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_bbs_Model model)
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
        /// Site id first, then post id; both are long, so the order must be checked by hand.
        /// </summary>
        public void Delete(long siteid, long id)
        {
            dal.Delete(siteid, id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_bbs_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_bbs_Model GetModel(string strwhere)
        {

            // String-condition form of GetModel. Which post comes back when the condition matches
            // several, or none, is decided by the data layer.
            return dal.GetModel(strwhere);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			return dal.GetListCount(strWhere);
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetListCount_NoView(string strWhere)
        {
            // A separate data-layer entry point from GetListCount. The filter must suit whichever
            // source the data layer reads for this variant.
            return dal.GetListCount_NoView(strWhere);
        }


		//<summary>
		//获得数据列表
		//</summary>
		public System.Data.DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public System.Data.DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public System.Data.DataSet GetAllList()
		{
			// Empty-filter call via the one-argument GetList.
			return GetList("");
		}

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public System.Data.DataSet GetList(int PageSize,int PageIndex,int OrderType, string strWhere)
		{
			return dal.GetList(PageSize,PageIndex,OrderType,strWhere);
		}
		/// <summary>
		/// 获得分页数据列表
		/// </summary>
        public System.Data.DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)        
		{
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_bbs_Model> GetListVoTop(string strWhere)        
		{
            // Takes only a filter and returns typed models; how many rows come back is set by the
            // data layer.
            return dal.GetListVoTop(strWhere);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_bbs_Model> GetListVoRnd(string strWhere, long pageSize)
        {
            // Passes a long pageSize with the filter. Which rows are picked is determined entirely
            // in the data layer.
            return dal.GetListVoRnd(strWhere, pageSize);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_bbs_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)        
		{
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_bbs_Model> GetListVo_NoView(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Same parameters as GetListVo but routed to the data layer's no-view variant,
            // matching GetListCount_NoView.
            return dal.GetListVo_NoView(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// Site, post and type arguments are strings here, unlike the long ids used by Delete and
        /// GetModel, so callers pass text values.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        {
            dal.UpdateXiNuHan(siteid, id, type);
        }

        /// <summary>
        /// Adds an addclick string to the three-argument form; all four go through untouched.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type, string addclick)
        {
            dal.UpdateXiNuHan(siteid, id, type, addclick);
        }

        /// <summary>
        /// Returns the StringBuilder built by the data layer from version, language and URL prefix
        /// strings plus site, class and post ids and an order value.
        /// </summary>
        public System.Text.StringBuilder GetPreNextTitle(string ver, string lang, string http_start, string siteid, string classid, string id, string myorder)
        {
            return dal.GetPreNextTitle(ver, lang, http_start, siteid, classid, id, myorder);
        }
		#endregion  BasicMethod
	}
}
