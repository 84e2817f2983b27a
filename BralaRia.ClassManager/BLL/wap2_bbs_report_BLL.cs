/*
 * Offers add, update, delete, lookup, count and list operations for wap2_bbs_report_Model records,
 * each forwarded to a wap2_bbs_report_DAL object created in the constructor. Rows can be deleted
 * either by a single id or by a site id, class id, id and type string together. Paged reads come
 * back either as DataSets or as typed model lists.
 */
using System.Collections.Generic;
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类wap2_bbs_report_BLL 的摘要说明。
    /// </summary>
	public class wap2_bbs_report_BLL
	{
		wap2_bbs_report_DAL dal=null;
		public wap2_bbs_report_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// Creates the data-access object after recording the name in the static field.
			dal=new wap2_bbs_report_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(wap2_bbs_report_Model model)
		{
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap2_bbs_report_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long  id)
        {
            // Deletes by one long id.
            dal.Delete(id);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long classid, long id, string types)
        {
            // Four-part delete: the site, class, id and type string all go to the data-access
            // class, which decides how they select rows.
            dal.Delete(siteid, classid, id, types);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public wap2_bbs_report_Model GetModel(long  id)
		{
			
			return dal.GetModel(id);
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
			// Reuses GetList(string) with an empty filter.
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
        /// <summary>
        /// 分页获取数据列表实体
        /// </summary>
        public List<wap2_bbs_report_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Typed paged list. Size, index and total are long here, but the order flag stays int.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
		#endregion  BasicMethod
		
		/// <summary>
		/// Static, so it is shared across instances and overwritten by each construction.
		/// </summary>
		private static string _InstanceName="";
	}
}
