using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 业务逻辑类sys_wap_all_type_BLL 的摘要说明。
    /// </summary>
    public class sys_wap_all_type_BLL
    {
        /// <summary>
        /// Every public method forwards to this data-access object and adds no validation. It is
        /// readonly and set only in the constructor.
        /// </summary>
        readonly BralaRia.ClassManager.DAL.sys_wap_all_type_DAL dal;

        public sys_wap_all_type_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.sys_wap_all_type_DAL(InstanceName);
        }
        
        
        
        private static string _InstanceName = "";

        #region  BasicMethod
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.sys_wap_all_type_Model model)
		{
			// This returns nothing. Add2 below performs the same insert call shape but returns a
			// long result from the data layer.
			dal.Add(model);
		}

		/// <summary>
        /// 增加一条数据
        /// </summary>
        public long Add2(BralaRia.ClassManager.Model.sys_wap_all_type_Model model)
        {
            return dal.Add2(model);
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.sys_wap_all_type_Model model)
		{
			dal.Update(model);
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long HangBiaoShi)
		{
			
			dal.Delete(HangBiaoShi);
		}
		
                 
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  BralaRia.ClassManager.Model.sys_wap_all_type_Model GetModel(long HangBiaoShi)
		{
			
			return dal.GetModel(HangBiaoShi);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.sys_wap_all_type_Model GetModel(string strWhere)
		{
			
			// A string argument selects this filter lookup, while an integer selects the
			// HangBiaoShi lookup above.
			return dal.GetModel(strWhere);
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetListBySQL(string txtSQL)
        {
            // This takes a whole SQL statement, not a WHERE condition as GetList(string) does, and
            // passes it on unchanged.
            return dal.GetListBySQL(txtSQL);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.SqlClient.SqlDataReader GetDataReaderList(string strWhere)
        {
            // The caller owns the returned reader and must close or dispose it. An open
            // SqlDataReader keeps its connection busy, and this layer never closes it.
            return dal.GetDataReaderList(strWhere);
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
			// This delegates to GetList(string) in this class, so changes there carry over.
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
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
		{
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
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
        public List<BralaRia.ClassManager.Model.sys_wap_all_type_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);

        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.sys_wap_all_type_Model> GetListVo(string strWhere)
        {
            // A single string argument selects this overload, which returns typed models instead
            // of a DataSet.
            return dal.GetListVo(strWhere);
        }

		#endregion  BasicMethod
		#region  ExtensionMethods

		#endregion  ExtensionMethods
	}
}
