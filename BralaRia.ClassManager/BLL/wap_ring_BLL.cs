using System.Data;
using System.Text;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// 业务逻辑类wap_ring_BLL 的摘要说明。
	/// </summary>
	public class wap_ring_BLL    
	{
		/// <summary>
		/// Every public method in this class forwards to this one data-access object and adds no
		/// checks of its own. Null models, unknown ids and empty filters therefore reach the data
		/// layer exactly as given. The field is readonly and is set only in the constructor.
		/// </summary>
		readonly BralaRia.ClassManager.DAL.wap_ring_DAL dal;

		/// <summary>
		/// InstanceName is handed to the data-access constructor, which decides what it selects.
		/// </summary>
		public wap_ring_BLL(string  InstanceName)
        {
            _InstanceName = InstanceName;
			dal = new BralaRia.ClassManager.DAL.wap_ring_DAL(InstanceName);
		} 
		
		private static string  _InstanceName = "";

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_ring_Model model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_ring_Model model)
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

            // This overload also takes siteid. Whether the site limits which row is removed is
            // decided by the data layer, not here.
            dal.Delete(siteid, id);
        }


        /// <summary>
        /// 获取上一条和下一条的ID,也可用于获取同一个类中的上一篇和下一篇文章
        /// myorder=pre 获取上一篇文章
        /// myorder=2 获取下一篇文章
        /// </summary>
        /// <param name="id">现在访问的文章ID</param>
        /// <returns>Json</returns>
        public StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            // All five arguments are strings and are passed on without parsing, so a non-numeric
            // siteid, classid or id fails, if at all, in the data layer. The caller gets the
            // builder itself and may append to it.
            return dal.GetPreNextTitle(http_start, siteid, classid, id, myorder);
        }
                 
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  BralaRia.ClassManager.Model.wap_ring_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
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
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
            return dal.GetList(Top, strWhere, filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// This calls GetList(string) in this class rather than the data layer directly, so
			// changing that overload also changes this one.
			return GetList("");
		}

        /// <summary>
        /// 根据id更新xinnuhan的值为当前努力值加1
        /// 如果error=clear,则清1
        /// </summary>
        /// <param name="id"></param>
        public void UpdateXiNuHan(string siteid, string id, string type)
		{
			
            // siteid, id and type are forwarded as strings, with no validation at this layer.
            dal.UpdateXiNuHan(siteid, id, type);
		}
			
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
		}
		/// <summary>
		/// 分页获取数据列表  必须传单位的值:TotalCount
		/// </summary>
		/// <param name="PageSize">每页多少条数据</param>
		/// <param name="PageIndex">第几页</param>
		/// <param name="strWhere">查询条件</param>
		/// <param name="ShowFldName">要查询的字段</param>
		/// <param name="OrderfldName">排序的字段名</param>
		/// <param name="TotalCount">总数</param>
		/// <param name="OrderType">排序类型, 0降序, 非0升序</param>
		/// <returns></returns>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
		{
            // PageSize, PageIndex and TotalCount are long in this class. Int arguments convert
            // implicitly, so a call with int values binds here.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_ring_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表  必须传单位的值:TotalCount
        /// </summary>
        /// <param name="PageSize">每页多少条数据</param>
        /// <param name="PageIndex">第几页</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="ShowFldName">要查询的字段</param>
        /// <param name="OrderfldName">排序的字段名</param>
        /// <param name="TotalCount">总数</param>
        /// <param name="OrderType">排序类型, 0降序, 非0升序</param>
        /// <returns></returns>
        public List<BralaRia.ClassManager.Model.wap_ring_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);

        }

		#endregion  BasicMethod
		#region  ExtensionMethods

		#endregion  ExtensionMethods
	}
}
