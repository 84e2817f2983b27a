/*
 * Passes every create, read, update, delete, count and list request for RiZhi_RiZhi_Model records
 * straight to one RiZhi_RiZhi_DAL object, adding no logic of its own. The constructor builds that
 * data-access object from the instance name, and every later call goes through it with its
 * arguments unchanged. Filter, order and paging values reach the data-access layer exactly as the
 * caller wrote them.
 */
using System.Data;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// RiZhi_RiZhi
	/// </summary>
	public class RiZhi_RiZhi_BLL
	{
		/// <summary>
		/// Built once in the constructor and readonly, so an object keeps working against the same
		/// instance for its whole life.
		/// </summary>
		private readonly RiZhi_RiZhi_DAL dal;
        /// <summary>
        /// Static, so all objects of this class share one value, and each constructor call
        /// overwrites it with its own instance name.
        /// </summary>
        private static string _InstanceName = "";

        public RiZhi_RiZhi_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new RiZhi_RiZhi_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(RiZhi_RiZhi_Model model)
        {
            // Returns nothing, unlike the Add methods of the other business classes here, so the
            // caller gets no new key back.
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(RiZhi_RiZhi_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {

            dal.Delete(ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RiZhi_RiZhi_Model GetModel(int ID)
        {

            return dal.GetModel(ID);
        }

        /// <summary>
        /// 获得总数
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
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }

        /// <summary>
        /// 获得表的所有数据
        /// </summary>
        public DataSet GetAllList()
        {
            // Goes through the GetList(string) overload with an empty filter instead of calling
            // the data-access object itself, so changing that overload changes this one too.
            return GetList("");
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        #endregion  BasicMethod
	}
}
