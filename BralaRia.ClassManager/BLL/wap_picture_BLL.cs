/*
 * Forwards wap_picture operations one-to-one to a wap_picture_DAL created from the given
 * InstanceName. This covers site-scoped and id-only deletes, UpdateXiNuHan, a neighbour-title
 * query, counts, DataSet lists and typed list queries. Results and exceptions pass through
 * unchanged.
 */
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class wap_picture_BLL
	{
		private readonly BralaRia.ClassManager.DAL.wap_picture_DAL dal;
        /// <summary>
        /// Static and shared by all instances; each constructor overwrites it.
        /// </summary>
        static string _InstanceName = "";
        public wap_picture_BLL(string InstanceName)
        {
            wap_picture_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_picture_DAL(InstanceName);
		}
		
		#region  基本方法	
		public  int Add(BralaRia.ClassManager.Model.wap_picture_Model model)
		{return dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.wap_picture_Model model)
		{dal.Update(model);}
		/// <summary>
		/// Forwards both siteid and id; the overload below forwards only id.
		/// </summary>
		public  void Delete(long siteid,long id)
		{dal.Delete(siteid,id);}
        public void Delete(long id)
        { dal.Delete(id); }
		public  BralaRia.ClassManager.Model.wap_picture_Model GetModel(long id)
		{return dal.GetModel(id);}
        /// <summary>
        /// Takes three strings and passes them on unparsed.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        { dal.UpdateXiNuHan(siteid, id, type); }
        public StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            // Takes five arguments, without the ver and lang used by the book wrapper's method of
            // the same name.
            return dal.GetPreNextTitle(http_start, siteid, classid, id, myorder);
        }
        public int GetListCount(string strWhere)
        { return dal.GetListCount(strWhere); }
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
		/// <summary>
		/// PageSize and PageIndex are long here, unlike the int versions in the four-argument
		/// overload above.
		/// </summary>
		public  DataSet GetList(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,int OrderType)
		{return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);}
        /// <summary>
        /// OrderType is an int here and comes third, before strWhere.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_picture_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        { return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere); }
        public List<BralaRia.ClassManager.Model.wap_picture_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        { return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }
		#endregion  成员方法
	}
}
