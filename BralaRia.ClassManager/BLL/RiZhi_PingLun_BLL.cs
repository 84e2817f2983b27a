/*
 * Wraps a RiZhi_PingLun_DAL object built from the constructor's InstanceName and forwards each
 * call to it unchanged. That covers adds, updates, deletes, lookups, counts and lists. Exceptions
 * from the data layer pass straight through.
 */
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class RiZhi_PingLun_BLL
	{
		private readonly BralaRia.ClassManager.DAL.RiZhi_PingLun_DAL dal;
        /// <summary>
        /// Static and shared by all instances; each new instance overwrites it.
        /// </summary>
        static string _InstanceName = "";
        public RiZhi_PingLun_BLL(string InstanceName)
        {
            RiZhi_PingLun_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.RiZhi_PingLun_DAL(InstanceName);
		}
		
		#region  基本方法
		public  void Add(BralaRia.ClassManager.Model.RiZhi_PingLun_Model model)
		{dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.RiZhi_PingLun_Model model)
		{dal.Update(model);}
		/// <summary>
		/// Unlike most wrappers here, single records are keyed by an int ID, not a long.
		/// </summary>
		public  void Delete(int ID)
		{dal.Delete(ID);}
		public  BralaRia.ClassManager.Model.RiZhi_PingLun_Model GetModel(int ID)
		{return dal.GetModel(ID);}
        public int GetListCount(string strWhere)
        { return dal.GetListCount(strWhere); }
		public DataSet GetList(string strWhere)
		{return dal.GetList(strWhere);}
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{return dal.GetList(Top,strWhere,filedOrder);}
		/// <summary>
		/// Reuses the one-argument GetList with an empty filter string, so changes there carry over
		/// here.
		/// </summary>
		public DataSet GetAllList()
		{return GetList("");}
		public  DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{return dal.GetList(PageSize,PageIndex,OrderType,strWhere);}
		public  DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);}

		#endregion  成员方法

	}
}
