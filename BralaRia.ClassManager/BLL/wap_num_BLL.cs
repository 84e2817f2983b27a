/*
 * Forwards add, update, delete, lookup, count and list operations for wap_num_Model records to a
 * wap_num_DAL object made in the constructor. Besides the usual lookup by id, it can fetch one
 * record for a site id and type id pair. Values go in and come out unchanged.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类wap_num_BLL 的摘要说明。
    /// </summary>
	public class wap_num_BLL
	{
		wap_num_DAL dal=null;
		public wap_num_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// Sole assignment of the data-access field.
			dal=new wap_num_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(wap_num_Model model)
		{
			// Returns the integer from the data-access Add.
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_num_Model model)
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
        public wap_num_Model GetModel(long  id)
		{
			
			return dal.GetModel(id);
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public wap_num_Model GetModelCount(long siteid, long typeid)
        {

            // Despite the name, this returns a wap_num_Model and not a number, selected by a site
            // id and a type id.
            return dal.GetModelCount(siteid,typeid);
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
			// Goes through GetList(string) with an empty filter.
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
		/// Static, so one value is shared by all instances, and the latest constructor call sets
		/// it.
		/// </summary>
		private static string _InstanceName="";
	}
}
