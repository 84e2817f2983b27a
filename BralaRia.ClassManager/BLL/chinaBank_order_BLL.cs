/*
 * Forwards chinaBank_order record operations one-to-one to a chinaBank_order_DAL created with the
 * given InstanceName. Results and exceptions come back unchanged. Records are keyed by a long id.
 */
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
	public class chinaBank_order_BLL
	{
		private readonly BralaRia.ClassManager.DAL.chinaBank_order_DAL dal;
        /// <summary>
        /// Static, so one value is shared by all instances; the last constructor call sets it.
        /// </summary>
        static string _InstanceName = "";
        public chinaBank_order_BLL(string InstanceName)
        {
            chinaBank_order_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.chinaBank_order_DAL(InstanceName);
		}
		
		#region  基本方法	
		/// <summary>
		/// Unlike several sibling wrappers, Add returns the int produced by the data layer, which
		/// callers can keep.
		/// </summary>
		public  int Add(BralaRia.ClassManager.Model.chinaBank_order_Model model)
		{return dal.Add(model);}
		public  void Update(BralaRia.ClassManager.Model.chinaBank_order_Model model)
		{dal.Update(model);}
		public  void Delete(long id)
		{dal.Delete(id);}
		public  BralaRia.ClassManager.Model.chinaBank_order_Model GetModel(long id)
		{return dal.GetModel(id);}
        public int GetListCount(string strWhere)
        { return dal.GetListCount(strWhere); }
		public  DataSet GetList(string strWhere)
		{return dal.GetList(strWhere);}
		public  DataSet GetList(int Top,string strWhere,string filedOrder)
		{return dal.GetList(Top,strWhere,filedOrder);}
		public  DataSet GetAllList()
		{return GetList("");}
		public  DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{return dal.GetList(PageSize,PageIndex,OrderType,strWhere);}
		/// <summary>
		/// TotalCount is a long here, while most sibling wrappers take an int for the same
		/// argument.
		/// </summary>
		public  DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,int OrderType)
		{return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);}
		#endregion  成员方法
	}
}
