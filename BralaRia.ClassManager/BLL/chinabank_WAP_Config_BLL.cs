/*
 * Exposes add, update, delete, single-record, count and list operations for
 * chinabank_WAP_Config_Model records, and each method ends in a call on the
 * chinabank_WAP_Config_DAL object built in the constructor. Arguments and results pass through
 * unchanged, with no checks here. What happens on a missing row, an empty filter or a failed query
 * is therefore decided by the data-access class. The constructor has to run first, because it is
 * the only place that object is created.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类chinabank_WAP_Config_BLL 的摘要说明。
    /// </summary>
	public class chinabank_WAP_Config_BLL
	{
		chinabank_WAP_Config_DAL dal=null;
		/// <summary>
		/// Writes the name into the static field first, then builds the data-access object for that
		/// same name.
		/// </summary>
		public chinabank_WAP_Config_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			dal=new chinabank_WAP_Config_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(chinabank_WAP_Config_Model model)
		{
			// Returns the integer that the data-access Add produces, unchanged.
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(chinabank_WAP_Config_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long  id)
        {
            dal.Delete(id);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public chinabank_WAP_Config_Model GetModel(long  id)
		{
			
			return dal.GetModel(id);
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public chinabank_WAP_Config_Model GetModel(string strWhere)
        {

            // This overload takes filter text instead of an id. C# picks the overload by argument
            // type, so passing a long selects GetModel(long) instead.
            return dal.GetModel(strWhere);
        }
        /// <summary>
        /// 返回记录数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Goes through this class's own GetList(string) with an empty filter, so any change to
			// that overload also changes this method.
			return GetList("");
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType, string strWhere)
		{
			return dal.GetList( PageSize,   PageIndex,  OrderType,  strWhere);
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
		#endregion  BasicMethod
		
		/// <summary>
		/// Static, so every instance of this class shares it. It holds the name passed to the most
		/// recent constructor call.
		/// </summary>
		private static string _InstanceName="";
	}
}
