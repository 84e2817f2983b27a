/*
 * Forwards wap_book operations to a wap_book_DAL built from the constructor's InstanceName. The
 * data layer's results come back as they are: counts as long, lists as DataSet or typed model
 * lists, and neighbour titles as a StringBuilder. Besides basic add, update, delete and lookup, it
 * passes through site-scoped deletes and UpdateXiNuHan calls. It also exposes count and list
 * variants named _NoView and RND. No argument is checked and no exception is caught here.
 */
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class wap_book_BLL
	{
		private readonly BralaRia.ClassManager.DAL.wap_book_DAL dal;
        /// <summary>
        /// Static: every instance shares it, and the newest constructor call sets it.
        /// </summary>
        static string _InstanceName = "";
        public wap_book_BLL(string InstanceName)
        {
            wap_book_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_book_DAL(InstanceName);
		}
		
		#region  基本方法	
		public  int Add(BralaRia.ClassManager.Model.wap_book_Model model)
		{return dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.wap_book_Model model)
		{dal.Update(model);}
		/// <summary>
		/// Forwards both siteid and id; the one-argument overload below forwards only id to a
		/// different data-layer method.
		/// </summary>
		public  void Delete(long siteid,long id)
		{dal.Delete(siteid,id);}
        public void Delete(long id)
		{dal.Delete(id);}
		public  BralaRia.ClassManager.Model.wap_book_Model GetModel(long id)
		{return dal.GetModel(id);}
        /// <summary>
        /// All arguments are strings and are passed on unparsed.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        { dal.UpdateXiNuHan(siteid, id, type); }
        /// <summary>
        /// Same as the three-argument overload, plus addclick.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type,string addclick)
        { dal.UpdateXiNuHan(siteid, id, type,addclick); }
        public StringBuilder GetPreNextTitle(string ver, string lang, string http_start,string siteid ,string classid ,string id , string myorder)
        {
            // Returns the StringBuilder built by the data layer; callers get the same object, not
            // a copy made here.
            return dal.GetPreNextTitle(ver, lang, http_start, siteid, classid, id, myorder);
        }
        /// <summary>
        /// Returns a long count, unlike the int count in most sibling wrappers.
        /// </summary>
        public long GetListCount(string strWhere)
        { return dal.GetListCount(strWhere); }
        /// <summary>
        /// Separate data-layer path from GetListCount.
        /// </summary>
        public long GetListCount_NoView(string strWhere)
        { return dal.GetListCount_NoView(strWhere); }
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
		public  DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,int OrderType)
		{return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);}
        /// <summary>
        /// OrderType is a long here, while the seven-argument overload below takes an int.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_book_Model> GetListVo(long PageSize, long PageIndex, long OrderType, string strWhere)
        { return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere); }
        public List<BralaRia.ClassManager.Model.wap_book_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        { return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }
        public List<BralaRia.ClassManager.Model.wap_book_Model> GetListVoRND(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        { return dal.GetListVoRND(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }
        /// <summary>
        /// Here OrderType is long as well, unlike in GetListVo and GetListVoRND.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_book_Model> GetListVo_NoView(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        { return dal.GetListVo_NoView(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }
		#endregion  成员方法
	}
}
