using System.Data;
using System.Text;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// 业务逻辑类wap_yuehui_BLL 的摘要说明。
	/// </summary>
	public class wap_yuehui_BLL    
	{
		/// <summary>
		/// Every public method forwards to this data-access object without adding checks. It is
		/// readonly and set only in the constructor.
		/// </summary>
		readonly BralaRia.ClassManager.DAL.wap_yuehui_DAL dal;

		public wap_yuehui_BLL(string  InstanceName)
        {
            _InstanceName = InstanceName;
			dal = new BralaRia.ClassManager.DAL.wap_yuehui_DAL(InstanceName);
		}
        private static string _InstanceName = "";

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_yuehui_Model model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_yuehui_Model model)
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

            // siteid is passed along with id. How the two narrow the delete is up to the data
            // layer.
            dal.Delete(siteid, id);
        }


        /// <summary>
        /// 根据id更新xinnuhan的值为当前努力值加1
        /// 如果error=clear,则清1
        /// </summary>
        /// <param name="id"></param>
        public void UpdateXiNuHan(string siteid, string id, string type)
		{
			
            // siteid, id and type are forwarded as strings, with no parsing or validation at this
            // layer.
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
            // Two GetPreNextTitle overloads exist, with five and seven string parameters. Since
            // every parameter is a string, only the argument count chooses between them, and a
            // misordered call still compiles.
            return dal.GetPreNextTitle(http_start, siteid, classid, id, myorder);
        }
                 
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  BralaRia.ClassManager.Model.wap_yuehui_Model GetModel(long id)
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
			// This goes through GetList(string) in this class, so edits to that overload affect
			// this one.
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
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
		{
            // Paging values are long in this class. Int arguments convert implicitly and bind
            // here.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_yuehui_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            // This returns typed models in the order size, index, order type, filter, matching the
            // four-argument DataSet overload.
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
        public List<BralaRia.ClassManager.Model.wap_yuehui_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);

        }


        /// <summary>
        /// 获取上一条和下一条的ID,带版本和语言参数
        /// </summary>
        /// <param name="id">现在访问的文章ID</param>
        /// <returns>Json</returns>
        public StringBuilder GetPreNextTitle(string ver, string lang, string http_start, string siteid, string classid, string id, string myorder)
        {
            // ver and lang come first, then the same five strings as the shorter overload, all
            // forwarded in that order.
            return dal.GetPreNextTitle(ver, lang, http_start, siteid, classid, id, myorder);
        }
        #endregion  BasicMethod
		#region  ExtensionMethods

		#endregion  ExtensionMethods
	}
}
