/*
 * Exposes home record operations by forwarding each call to a home_DAL built with the given
 * InstanceName. Results are returned as they come. Records can be fetched by two different keys:
 * HangBiaoShi through GetModel, or h_id through GetModel2.
 */
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class home_BLL
	{
		private readonly BralaRia.ClassManager.DAL.home_DAL dal;
        /// <summary>
        /// Static and shared by every instance; the latest constructor call wins.
        /// </summary>
        static string _InstanceName = "";
        public home_BLL(string InstanceName)
        {
            home_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.home_DAL(InstanceName);
		}
		
		#region  基本方法	
		/// <summary>
		/// Returns the long value the data layer reports; this class does not cache it.
		/// </summary>
		public long GetHangBiaoShi()
		{return dal.GetHangBiaoShi();}
		public  void Add(BralaRia.ClassManager.Model.home_Model model)
		{dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.home_Model model)
		{dal.Update(model);}
		public  void Delete(long HangBiaoShi)
		{dal.Delete(HangBiaoShi);}
		/// <summary>
		/// Separate lookup path from GetModel below: it passes h_id, not HangBiaoShi, to a
		/// different data-layer method.
		/// </summary>
		public  BralaRia.ClassManager.Model.home_Model GetModel2(long h_id)
		{return dal.GetModel2(h_id);}
		public  BralaRia.ClassManager.Model.home_Model GetModel(long HangBiaoShi)
		{return dal.GetModel(HangBiaoShi);}
        public  int GetListCount(string strWhere)
		{return dal.GetListCount(strWhere);}
		public  DataSet GetList(string strWhere)
		{return dal.GetList(strWhere);}
		public  DataSet GetList(int Top,string strWhere,string filedOrder)
		{return dal.GetList(Top,strWhere,filedOrder);}
		/// <summary>
		/// Delegates to the one-argument GetList with an empty filter string.
		/// </summary>
		public  DataSet GetAllList()
		{return GetList("");}
		public  DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{return dal.GetList(PageSize,PageIndex,OrderType,strWhere);}
		public  DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);}
		#endregion  成员方法
	}
}
