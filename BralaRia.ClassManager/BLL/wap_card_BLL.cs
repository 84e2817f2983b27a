/*
 * Hands add, update, delete, lookup, count and list operations for wap_card_Model records to a
 * wap_card_DAL object made in the constructor. Single records use a long HangBiaoShi key, Add
 * returns nothing, and paged reads can return a DataSet or a typed list. No input is checked at
 * this layer.
 */
using System.Collections.Generic;
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{	
    /// <summary>
    /// 业务逻辑类wap_card_BLL 的摘要说明。
    /// </summary>
	public class wap_card_BLL
	{
		wap_card_DAL dal=null;
		public wap_card_BLL(string InstanceName) 
		{
		    _InstanceName = InstanceName;
			// The constructor is the only place the data-access field gets a value.
			dal=new wap_card_DAL(InstanceName);
		}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void  Add(wap_card_Model model)
		{
			// Returns void, so callers get no value back from inserting a card record.
			dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_card_Model model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {
            // Delete and GetModel share the long HangBiaoShi key.
            dal.Delete(HangBiaoShi);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public wap_card_Model GetModel(long  HangBiaoShi)
		{
			
			return dal.GetModel(HangBiaoShi);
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
        /// <summary>
        /// 分页获取数据列表实体
        /// </summary>
        public List<wap_card_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Typed paged list. Size, index and total are long, and the order flag is int.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
		#endregion  BasicMethod
		
		/// <summary>
		/// Static, so it is shared across instances and set by the latest construction.
		/// </summary>
		private static string _InstanceName="";
	}
}
