using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// 业务逻辑类fcount_BLL 的摘要说明。
	/// </summary>
	public class fcount_BLL    
	{
		/// <summary>
		/// Every public method forwards to this data-access object and performs no checks. It is
		/// readonly and set only in the constructor.
		/// </summary>
		readonly BralaRia.ClassManager.DAL.fcount_DAL dal;

		public fcount_BLL(string  InstanceName)
        {
            _InstanceName = InstanceName;
			dal = new BralaRia.ClassManager.DAL.fcount_DAL(InstanceName);
		}
        private static string _InstanceName = "";

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.fcount_Model model)
		{
			dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.fcount_Model model)
		{
			dal.Update(model);
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long HangBiaoShi)
		{
			
			// Rows are keyed by HangBiaoShi, a long. The same key is used by GetModel below.
			dal.Delete(HangBiaoShi);
		}
		
                 
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  BralaRia.ClassManager.Model.fcount_Model GetModel(long HangBiaoShi)
		{
			
			return dal.GetModel(HangBiaoShi);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.fcount_Model GetModelBySQL(string strSQL)
		{
			
			// This takes a complete SQL statement, not a condition, and returns one model built by
			// the data layer from its result.
			return dal.GetModelBySQL(strSQL);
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
        public DataSet GetListBySQL(string strSQL)
        {
            // Like GetModelBySQL, this takes a full statement. GetList(string) below takes only a
            // condition, so the two cannot be swapped.
            return dal.GetListBySQL(strSQL);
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
			// This delegates to GetList(string) in this class rather than straight to the data
			// layer.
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
			// Paging values are int here, while GetListVo below takes long for size, index and
			// total.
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
        public List<BralaRia.ClassManager.Model.fcount_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

		#endregion  BasicMethod
		#region  ExtensionMethods

		#endregion  ExtensionMethods
	}
}
