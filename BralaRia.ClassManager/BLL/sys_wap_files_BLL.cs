/*
 * Forwards sys_wap_files operations to a sys_wap_files_DAL created from the constructor's
 * InstanceName. Beyond the usual add, update, delete, lookup, count and list calls, it exposes a
 * state query by site and path and a typed list query. No checks or exception handling are done
 * here.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class sys_wap_files_BLL
	{
		private readonly BralaRia.ClassManager.DAL.sys_wap_files_DAL dal;
        /// <summary>
        /// Static, so its value is shared across instances and overwritten by each constructor.
        /// </summary>
        static string _InstanceName = "";
        public sys_wap_files_BLL(string InstanceName)
        {
            sys_wap_files_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.sys_wap_files_DAL(InstanceName);
		}
		
		#region  基本方法
		public  void Add(BralaRia.ClassManager.Model.sys_wap_files_Model model)
		{dal.Add(model);}
        /// <summary>
        /// Passes both siteid and path to the data layer and returns its string result unchanged.
        /// </summary>
        public String GetState(long siteid, string path)
        { return dal.GetState(siteid,path); }
		public  void Update(BralaRia.ClassManager.Model.sys_wap_files_Model model)
		{dal.Update(model);}
		public  void Delete(long HangBiaoShi)
		{dal.Delete(HangBiaoShi);}
		public  BralaRia.ClassManager.Model.sys_wap_files_Model GetModel(long HangBiaoShi)
		{return dal.GetModel(HangBiaoShi);}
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
        /// Returns a typed List of models rather than a DataSet; it takes no filter or paging
        /// arguments.
        /// </summary>
        public List<BralaRia.ClassManager.Model.sys_wap_files_Model> GetTableSizeList()
        { return dal.GetTableSizeList(); }
		#endregion  成员方法

	}
}
