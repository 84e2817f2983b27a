/*
 * Forwards each wap_video_Model operation to one wap_video_DAL, built from the instance name in
 * the constructor, and returns the DAL's results unchanged. Along with record, count and list
 * access, it provides a two-key delete, a three-string update, a StringBuilder method and two
 * typed-list page reads. No input is checked and no exception is caught, so the DAL governs both.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// wap_video_BLL
	/// </summary>
	public class wap_video_BLL
	{
		private readonly wap_video_DAL dal;//数据访问类
		private static string _InstanceName = "";
		/// <summary>
		/// 构造
		/// </summary>
		public wap_video_BLL(string InstanceName)
		{
			_InstanceName = InstanceName;
			dal = new wap_video_DAL(InstanceName);
		}


		//【基本方法】


		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_video_Model model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_video_Model model)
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
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {

            // Here siteid comes first and id second, and because both are long, reversed arguments
            // compile without error.
            dal.Delete(siteid, id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        {
            // The three strings reach the DAL unparsed, and nothing is returned.
            dal.UpdateXiNuHan(siteid, id, type);
        }

        /// <summary>
        /// 上一篇下一篇
        /// </summary>
        public System.Text.StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            // Takes five strings, starting with http_start, and returns the DAL's StringBuilder
            // without adding to it.
            return dal.GetPreNextTitle(http_start, siteid, classid, id, myorder);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_video_Model GetModel(long id)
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
			// Reuses GetList(string) in this class.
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
            // Seven arguments bind here and four bind to the int form above, and int values such
            // as 15 and 2 widen to long.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<wap_video_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            // The four-argument form passes OrderType before the filter, while the seven-argument
            // form below also takes field names, an order field and a total.
            return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<wap_video_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  BasicMethod


        //【BLL扩展方法】

        #region  ExtensionMethod
        #endregion  ExtensionMethod
    }
}
