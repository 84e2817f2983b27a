/*
 * Gives callers add, update, delete, fetch, count and list operations for wap2_userGuessBook
 * records, all handled by one wap2_userGuessBook_DAL built from the constructor's instance name.
 * Records are keyed by a single long id. Apart from GetAllList, each method forwards its arguments
 * in order and returns the DAL's result with no checks or catches. Lists come back as DataSets
 * from the GetList overloads or as typed model lists from GetListVo.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap2_userGuessBook_BLL
    /// </summary>
    public class wap2_userGuessBook_BLL
    {
        /// <summary>
        /// Readonly and assigned only in the constructor, so one instance always uses the same DAL.
        /// </summary>
        private readonly wap2_userGuessBook_DAL dal;

        public wap2_userGuessBook_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap2_userGuessBook_DAL(InstanceName);
        }
        /// <summary>
        /// Static: one value for all instances, replaced each time a new instance is constructed.
        /// </summary>
        private static string _InstanceName = "";
        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap2_userGuessBook_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap2_userGuessBook_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            dal.Delete(id );
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap2_userGuessBook_Model GetModel(long id)
        {
            return dal.GetModel(id );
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
            // Calls this class's GetList(string), not the DAL, so it follows that overload.
            return GetList("");
        }


        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            // Argument order differs from the seven-argument overload below: here OrderType comes
            // third and strWhere last, there strWhere is third and OrderType last. A call such as
            // GetList(10, 1, 0, "x") binds here because it has four arguments.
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
        #region  获取vo
        #region 根据PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap2_userGuessBook_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,int OrderType)
		    {
		        // Returns a typed list of models instead of a DataSet. PageSize, PageIndex and
		        // TotalCount are long here but int in the DataSet overload above; int arguments
		        // widen to long without a cast, while long values need an explicit cast to reach
		        // that overload.
		        return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		    }
        #endregion
        #endregion
    }
}
