/*
 * Wraps a wap_shopAutoDelivery_DAL built from the constructor's InstanceName and forwards each
 * call unchanged. Besides the usual record and list calls, it offers two typed list queries: one
 * paged, and one driven by a complete statement string. No checks or exception handling happen
 * here.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class wap_shopAutoDelivery_BLL
	{
		private readonly BralaRia.ClassManager.DAL.wap_shopAutoDelivery_DAL dal;
        /// <summary>
        /// Static: shared across instances and overwritten by each constructor call.
        /// </summary>
        static string _InstanceName = "";
        public wap_shopAutoDelivery_BLL(string InstanceName)
        {
            wap_shopAutoDelivery_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_shopAutoDelivery_DAL(InstanceName);
		}
		
		#region  基本方法	
		/// <summary>
		/// Returns the int produced by the data layer.
		/// </summary>
		public  int Add(BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model model)
		{return dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model model)
		{dal.Update(model);}
		public  void Delete(long id)
		{dal.Delete(id);}
		public  BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model GetModel(long id)
		{return dal.GetModel(id);}
        public int GetListCount(string strWhere)
        { return dal.GetListCount(strWhere); }
		public  DataSet GetList(string strWhere)
		{return dal.GetList(strWhere);}
		public  DataSet GetList(int Top,string strWhere,string filedOrder)
		{return dal.GetList(Top,strWhere,filedOrder);}
		/// <summary>
		/// Calls the one-argument GetList with an empty filter string.
		/// </summary>
		public  DataSet GetAllList()
		{return GetList("");}
		public  DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{return dal.GetList(PageSize,PageIndex,OrderType,strWhere);}
		public  DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);}
        /// <summary>
        /// Paged typed query; PageSize, PageIndex and TotalCount are long.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        { return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }
        /// <summary>
        /// Takes one whole statement string rather than a filter; it is passed on unchanged.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model> GetListVo(string strSql)
        { return dal.GetListVo(strSql); }
		#endregion  成员方法

	}
}
