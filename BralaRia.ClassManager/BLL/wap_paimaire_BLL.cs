using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// 业务逻辑类wap_paimaire_BLL 的摘要说明。
	/// </summary>
	public class wap_paimaire_BLL    
	{
		/// <summary>
		/// Every public method forwards to this data-access object without validation. It is
		/// readonly and created once per instance from the constructor's InstanceName.
		/// </summary>
		readonly BralaRia.ClassManager.DAL.wap_paimaire_DAL dal;

		public wap_paimaire_BLL(string  InstanceName)
        {
            _InstanceName = InstanceName;
			// The instance name goes only to the data-access constructor; this layer keeps no
			// other per-instance state.
			dal = new BralaRia.ClassManager.DAL.wap_paimaire_DAL(InstanceName);
		}
        private static string _InstanceName = "";

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_paimaire_Model model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_paimaire_Model model)
		{
			dal.Update(model);
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Deletion here is by id alone. Any site scoping has to be part of how the data layer
			// treats the id.
			dal.Delete(id);
		}
		
                 
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  BralaRia.ClassManager.Model.wap_paimaire_Model GetModel(long id)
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
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// This goes through GetList(string) in this class, so edits to that overload carry
			// over to this one.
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
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			// The paging arguments are int here but long in GetListVo below. Counts beyond
			// int.MaxValue can only go through GetListVo.
			return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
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
        public List<BralaRia.ClassManager.Model.wap_paimaire_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // This takes the same arguments in the same order as the DataSet overload but returns
            // typed models.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

		#endregion  BasicMethod
		#region  ExtensionMethods

		#endregion  ExtensionMethods
	}
}
