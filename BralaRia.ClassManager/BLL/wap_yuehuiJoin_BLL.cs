/*
 * Gives callers add, update, delete, fetch, count and list operations for wap_yuehuiJoin records
 * through one wap_yuehuiJoin_DAL built from the constructor's instance name. A record can be
 * fetched by its long id or by a condition string through GetModelBySQL. Apart from GetAllList,
 * each method forwards its arguments in order and returns the DAL's result unchanged, with no
 * validation or exception handling here. Lists come back as DataSets or as typed models.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap_yuehuiJoin_BLL
    /// </summary>
    public class wap_yuehuiJoin_BLL
    {
        /// <summary>
        /// Readonly and set only in the constructor, so the instance keeps one DAL.
        /// </summary>
        private readonly wap_yuehuiJoin_DAL dal;

        public wap_yuehuiJoin_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_yuehuiJoin_DAL(InstanceName);
        }
        /// <summary>
        /// Static: shared by all instances and overwritten each time one is constructed.
        /// </summary>
        private static string _InstanceName = "";


        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_yuehuiJoin_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_yuehuiJoin_Model model)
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
        public BralaRia.ClassManager.Model.wap_yuehuiJoin_Model GetModel(long id)
        {
            return dal.GetModel(id );
        }

        public Model.wap_yuehuiJoin_Model GetModelBySQL(string strWhere)
        {
            // The return type is written as Model.wap_yuehuiJoin_Model; inside
            // BralaRia.ClassManager.BLL that name resolves to BralaRia.ClassManager.Model, the
            // same type GetModel returns. The lookup takes a condition string where GetModel takes
            // an id.
            return dal.GetModelBySQL(strWhere);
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
            // Goes through GetList(string) on this class.
            return GetList("");
        }


        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }

        #endregion  基本方法
        #region  扩展方法
        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Page values are int here, so long values need a cast; the GetListVo overloads below
            // take long.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  扩展方法
        #region  获取vo
        #region 根据PageSize, PageIndex, OrderType, strWhere
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_yuehuiJoin_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
		    {
		        // OrderType is third here but last in the seven-argument overload below; the
		        // argument count tells them apart.
		        return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere);
		    }
        #endregion
		
		#region 根据PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_yuehuiJoin_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,int OrderType)
		    {
		        // Returns typed models for the same seven values as the DataSet overload above.
		        return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		    }
        #endregion
        #endregion

    }
}
