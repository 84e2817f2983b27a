/*
 * Gives callers add, update, delete, fetch, count and list operations for wap2_subclass records
 * through one wap2_subclass_DAL made from the constructor's instance name. Records are keyed by a
 * single long ID. Apart from GetAllList, each method forwards its arguments unchanged and in order
 * and returns the DAL's result, so errors and nulls from the DAL pass straight through. List
 * results come back as DataSets, either whole, limited to a top count, or by page.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap2_subclass_BLL
    /// </summary>
    public class wap2_subclass_BLL
    {
        /// <summary>
        /// Readonly and set only in the constructor, so it stays bound to the instance name given
        /// there.
        /// </summary>
        private readonly wap2_subclass_DAL dal;

        public wap2_subclass_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap2_subclass_DAL(InstanceName);
        }
        /// <summary>
        /// Static and overwritten by every construction, so the value seen here is the name of the
        /// most recently built instance.
        /// </summary>
        private static string _InstanceName = "";


        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap2_subclass_Model model)
        {
            // Returns the int the DAL gives back for the insert, unchanged.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap2_subclass_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long ID)
        {
            dal.Delete(ID );
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap2_subclass_Model GetModel(long ID)
        {
            return dal.GetModel(ID );
        }


        /// <summary>
        /// 执行sql，计算条数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }

        /// <summary>
        /// 执行sql，得到数据集
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 得到前几条记录
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Delegates to this class's own GetList(string), so a change to that overload changes
            // this one too.
            return GetList("");
        }


        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            // Overloads are told apart by argument count: GetList(10, 1, 0, "x") binds here, while
            // GetList(5, "x", "y") binds to the top-count version.
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }

        #endregion  基本方法
        #region  扩展方法
        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  扩展方法
    }
}
