/*
 * Passes wap_ringre operations straight to a wap_ringre_DAL built from the constructor's
 * InstanceName. It returns DataSet lists, int counts and a paged typed list as given. Records are
 * keyed by a long id, and the class neither checks arguments nor catches exceptions.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class wap_ringre_BLL
	{
		private readonly BralaRia.ClassManager.DAL.wap_ringre_DAL dal;
        /// <summary>
        /// Static: all instances share it, and the last constructor call sets it.
        /// </summary>
        static string _InstanceName = "";
        public wap_ringre_BLL(string InstanceName)
        {
            wap_ringre_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_ringre_DAL(InstanceName);
		}
		
		#region  基本方法	
		/// <summary>
		/// Returns the int produced by the data layer for the new record.
		/// </summary>
		public  int Add(BralaRia.ClassManager.Model.wap_ringre_Model model)
		{return dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.wap_ringre_Model model)
		{dal.Update(model);}
		public  void Delete(long id)
		{dal.Delete(id);}
		public  BralaRia.ClassManager.Model.wap_ringre_Model GetModel(long id)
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
        /// Same seven arguments as the paged GetList above, but the size, index and TotalCount are
        /// long, and typed models are returned.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_ringre_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        { return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }
		#endregion  成员方法
	}
}
