/*
 * Wraps a systype_DAL built from the constructor's InstanceName and forwards each call to it
 * unchanged. It offers lookups by HangBiaoShi or TypeID, counts, DataSet lists, and typed List
 * queries (paged or complete). Nothing here validates arguments or catches exceptions.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class systype_BLL
	{
		private readonly BralaRia.ClassManager.DAL.systype_DAL dal;
		/// <summary>
		/// Static and shared by all instances; each constructor overwrites it.
		/// </summary>
		static string _InstanceName = "";
		public systype_BLL(string InstanceName)
		{
			systype_BLL._InstanceName = InstanceName;
			dal=new BralaRia.ClassManager.DAL.systype_DAL(InstanceName);
		}
		
		#region  基本方法	
		public long GetHangBiaoShi()
		{return dal.GetHangBiaoShi();}
		public  int Add(BralaRia.ClassManager.Model.systype_Model model)
		{return dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.systype_Model model)
		{dal.Update(model);}
		public  void Delete(long HangBiaoShi)
		{dal.Delete(HangBiaoShi);}
		public  BralaRia.ClassManager.Model.systype_Model GetModel(long HangBiaoShi)
		{return dal.GetModel(HangBiaoShi);}
		/// <summary>
		/// Looks records up by TypeID instead of the HangBiaoShi key used by GetModel.
		/// </summary>
		public  BralaRia.ClassManager.Model.systype_Model GetModelTableID(long TypeID)
		{return dal.GetModelTableID(TypeID);}
        public  int GetListCount(string strWhere)
		{return dal.GetListCount(strWhere);}
		public  DataSet GetList(string strWhere)
		{return dal.GetList(strWhere);}
        /// <summary>
        /// Two-string overload; GetAllList's single-string call does not resolve here, only to the
        /// one-argument GetList.
        /// </summary>
        public  DataSet GetList(string txtSQL, string fieldOrder)
        { return dal.GetList(txtSQL, fieldOrder); }	  
		public  DataSet GetList(int Top,string strWhere,string filedOrder)
		{return dal.GetList(Top,strWhere,filedOrder);}
		public  DataSet GetAllList()
		{return GetList("");}
		public  DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{return dal.GetList(PageSize,PageIndex,OrderType,strWhere);}
		public  DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);}
        /// <summary>
        /// Paged like the seven-argument GetList, but PageSize, PageIndex and TotalCount are long,
        /// and it returns typed models instead of a DataSet.
        /// </summary>
        public List<BralaRia.ClassManager.Model.systype_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        { return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }
        /// <summary>
        /// Returns every record as typed models, with no filter or paging arguments.
        /// </summary>
        public List<BralaRia.ClassManager.Model.systype_Model> GetListVoALL()
        { return dal.GetListVoALL(); }
		#endregion  成员方法

	}
}
