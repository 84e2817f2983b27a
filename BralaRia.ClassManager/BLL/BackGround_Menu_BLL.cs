/*
 * Gives callers add, update, delete, single-record, count and list operations for background menu
 * records. Each public method hands its arguments unchanged to one BackGround_menu_DAL object and
 * returns that object's result. The one exception is GetAllList, which supplies an empty filter to
 * GetList. The DAL object is built in the constructor from the instance name, so every later call
 * depends on construction having run. No validation, caching or reshaping of results happens in
 * this class.
 */
using System.Data;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 后台菜单
    /// </summary>
    public class BackGround_menu_BLL
    {
        /// <summary>
        /// Readonly and assigned only in the constructor, so one BackGround_menu_DAL serves every
        /// call made on this object.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.BackGround_menu_DAL dal;
        /// <summary>
        /// Static, so one value is shared by all instances of this class. Each constructor call
        /// overwrites it, leaving the most recently supplied instance name here.
        /// </summary>
        private static string _InstanceName = "";
        public BackGround_menu_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.BackGround_menu_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.BackGround_menu_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.BackGround_menu_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {

            dal.Delete(id);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id, long siteid)
        {

            // Takes a site id as well as the row id. Both are long, so passing them in the wrong
            // order still compiles; what each overload removes is decided by the data layer.
            dal.Delete(id, siteid);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.BackGround_menu_Model GetModel(long id)
        {

            return dal.GetModel(id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.BackGround_menu_Model GetModel(string strWhere)
        {

            // String overload of GetModel. The condition text goes to the data layer as given, and
            // which record comes back when several or none match is decided there.
            return dal.GetModel(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }

        //<summary>
        //获得数据列表
        //</summary>
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public System.Data.DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public System.Data.DataSet GetAllList()
        {
            // Calls the one-argument GetList with an empty string, so the rows returned here are
            // whatever the data layer yields for an empty filter.
            return GetList("");
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public System.Data.DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public System.Data.DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Seven-argument paging form: the caller names the columns to show, the order column
            // and a total count, all forwarded without checks.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        #endregion  BasicMethod
    }
}
