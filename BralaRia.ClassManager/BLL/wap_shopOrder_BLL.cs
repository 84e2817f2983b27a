/*
 * Forwards wap_shopOrder operations to a wap_shopOrder_DAL created from the given InstanceName.
 * Orders can be fetched by numeric id or by a string orderid. Counts come back in three types:
 * int, decimal and long, each from a separate data-layer method. It also passes through a
 * purchased-items query and a JSON update, returning results and exceptions unchanged.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class wap_shopOrder_BLL
	{
		private readonly BralaRia.ClassManager.DAL.wap_shopOrder_DAL dal;
        /// <summary>
        /// Static and shared by all instances; each constructor overwrites it.
        /// </summary>
        static string _InstanceName = "";
        public wap_shopOrder_BLL(string InstanceName)
        {
            wap_shopOrder_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_shopOrder_DAL(InstanceName);
		}
		
		#region  基本方法	
		public  int Add(BralaRia.ClassManager.Model.wap_shopOrder_Model model)
		{return dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.wap_shopOrder_Model model)
		{dal.Update(model);}
		public  void Delete(long id)
		{dal.Delete(id);}
        /// <summary>
        /// Forwards siteid along with id, to a data-layer method separate from the one-argument
        /// Delete.
        /// </summary>
        public void Delete(long siteid, long id)
        { dal.Delete(siteid, id); }
		public  BralaRia.ClassManager.Model.wap_shopOrder_Model GetModel(long id)
		{return dal.GetModel(id);}
        /// <summary>
        /// Looks up by the string orderid rather than the numeric id.
        /// </summary>
        public BralaRia.ClassManager.Model.wap_shopOrder_Model GetModelFormOrderID(string orderid)
        { return dal.GetModelFormOrderID(orderid); }
        public  int GetListCount(string strWhere)
		{return dal.GetListCount(strWhere);}
        /// <summary>
        /// Returns a decimal from the data layer, not a row count.
        /// </summary>
        public decimal GetListCount_Money(string strWhere)
        { return dal.GetListCount_Money(strWhere); }
        /// <summary>
        /// Returns a long, while GetListCount returns an int.
        /// </summary>
        public long GetListCount_state(string strWhere)
        { return dal.GetListCount_state(strWhere); }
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
        public List<BralaRia.ClassManager.Model.wap_shopOrder_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        { return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }
		/// <summary>
		/// Passes showMAX, NotProductID and siteid through unchanged and returns typed models.
		/// </summary>
		public List<BralaRia.ClassManager.Model.wap_shopOrder_Model> GetListVo_Bought(long showMAX, long NotProductID, long siteid)
        { return dal.GetListVo_Bought(showMAX, NotProductID, siteid); }
        /// <summary>
        /// All three strings are forwarded unchanged; nothing here checks the json text.
        /// </summary>
        public  void UpdateJson(string userid,string orderid, string json)
        { dal.UpdateJson(userid, orderid, json); }
        #endregion  成员方法

	}
}
