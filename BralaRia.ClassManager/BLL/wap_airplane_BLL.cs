using System.Data;
using System.Text;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// 业务逻辑类wap_airplane_BLL 的摘要说明。
	/// </summary>
	public class wap_airplane_BLL    
	{
		/// <summary>
		/// Every public method forwards to this data-access object without adding checks. It is
		/// readonly and set only in the constructor.
		/// </summary>
		readonly BralaRia.ClassManager.DAL.wap_airplane_DAL dal;

        public wap_airplane_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_airplane_DAL(InstanceName);
        }

		private static string  _InstanceName = "";

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_airplane_Model model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_airplane_Model model)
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

            // siteid is passed along with id. How the two narrow the delete is left to the data
            // layer.
            dal.Delete(siteid, id);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  BralaRia.ClassManager.Model.wap_airplane_Model GetModel(long id)
		{
			return dal.GetModel(id);
		}

        /// <summary>
        /// 根据id更新xinnuhan的值为当前努力值加1
        /// 如果error=clear,则清1
        /// </summary>
        /// <param name="id"></param>
        public void UpdateXiNuHan(string siteid, string id, string type)
		{
			
            // siteid, id and type are forwarded as strings, with no parsing or validation here.
            dal.UpdateXiNuHan(siteid, id, type);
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
            // All five arguments are strings and are passed on unchanged, so a misordered call
            // still compiles.
            return dal.GetPreNextTitle(http_start, siteid, classid, id, myorder);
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
			// This goes through GetList(string) in this class, so changes there carry over.
			return GetList("");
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
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			// Paging values are int in this overload, while the GetListVo overloads below take
			// long. Large totals must use GetListVo.
			return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
		}



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_airplane_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            // This returns typed models in the order size, index, order type, filter.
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
        public List<BralaRia.ClassManager.Model.wap_airplane_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // This takes the same seven arguments as the DataSet overload, but with long paging
            // values, and returns models.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);

        }

		#endregion  BasicMethod
		#region  ExtensionMethods

		#endregion  ExtensionMethods
	}
}
