/*
 * Forwards every wap3_htmlContent operation to a data-access object and adds no checks or logic of
 * its own. Each public method passes its arguments on unchanged and returns the data layer's
 * result as is. The constructor must run first, because it builds that data-access object from the
 * given instance name. Single records are addressed by a site id and class id pair rather than by
 * one id. GetAllList reuses the one-filter GetList and passes it an empty filter string.
 */
using System.Data;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// 业务逻辑类wap3_htmlContent_BLL 的摘要说明。
	/// </summary>
	public class wap3_htmlContent_BLL
	{
		/// <summary>
		/// Created once in the constructor and never replaced, so every call on this instance goes
		/// through the same instance name.
		/// </summary>
		private readonly BralaRia.ClassManager.DAL.wap3_htmlContent_DAL dal;
        public wap3_htmlContent_BLL(string InstanceName)
        {
            // _InstanceName is static, so every instance of the class sees this write, and the
            // field holds the name given to the most recently constructed instance.
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap3_htmlContent_DAL(InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.wap3_htmlContent_Model model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap3_htmlContent_Model model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public void Delete(long siteid, long classid)
		{
			
            dal.Delete(siteid, classid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public BralaRia.ClassManager.Model.wap3_htmlContent_Model GetModel(long siteid, long classid)
		{
			
			return dal.GetModel(siteid,classid);
		}

		/// <summary>
		/// 获取记录总数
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
			return GetList("");
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			return dal.GetList(PageSize,PageIndex,OrderType,strWhere);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod

		#endregion  ExtensionMethod

        #region 商品列表
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageSize">每页尺寸</param>
        /// <param name="PageIndex">页索引</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="ShowFldName">要查询的字段(多个以,隔开)</param>
        /// <param name="OrderfldName">排序</param>
        /// <param name="TotalCount">总记录数</param>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName,
                               string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        private static string _InstanceName = "";

        #endregion
	}
}
