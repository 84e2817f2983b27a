/*
 * Forwards wap_yuehuire operations one-to-one to a wap_yuehuire_DAL made from the constructor's
 * InstanceName. Records are keyed by a long id. Lists come back as DataSet or typed models, and
 * exceptions from the data layer propagate unchanged.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class wap_yuehuire_BLL
	{
		private readonly BralaRia.ClassManager.DAL.wap_yuehuire_DAL dal;
        /// <summary>
        /// Static: all instances share it, and the latest constructor call sets it.
        /// </summary>
        static string _InstanceName = "";
        public wap_yuehuire_BLL(string InstanceName)
        {
            wap_yuehuire_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_yuehuire_DAL(InstanceName);
		}
		
		#region  基本方法	
		/// <summary>
		/// Returns the int result that the data layer produces for the new record.
		/// </summary>
		public  int Add(BralaRia.ClassManager.Model.wap_yuehuire_Model model)
		{return dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.wap_yuehuire_Model model)
		{dal.Update(model);}
		public  void Delete(long id)
		{dal.Delete(id);}
		public  BralaRia.ClassManager.Model.wap_yuehuire_Model GetModel(long id)
		{return dal.GetModel(id);}
        public  int GetListCount(string strWhere)
		{return dal.GetListCount(strWhere);}
		public  DataSet GetList(string strWhere)
		{return dal.GetList(strWhere);}
		public  DataSet GetList(int Top,string strWhere,string filedOrder)
		{return dal.GetList(Top,strWhere,filedOrder);}
		/// <summary>
		/// Uses the one-argument GetList with an empty filter string.
		/// </summary>
		public  DataSet GetAllList()
		{return GetList("");}
		public  DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{return dal.GetList(PageSize,PageIndex,OrderType,strWhere);}
		public  DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);}
        /// <summary>
        /// Typed version of the seven-argument GetList, taking long size, index and TotalCount.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_yuehuire_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        { return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }
		#endregion  成员方法
	}
}
