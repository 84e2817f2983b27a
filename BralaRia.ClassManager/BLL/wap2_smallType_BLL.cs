using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;


namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 业务逻辑类wap2_smallType_BLL 的摘要说明。
    /// </summary>
    public class wap2_smallType_BLL
    {
        /// <summary>
        /// Every public method forwards to this data-access object and performs no validation of
        /// its own. It is readonly and created only in the constructor.
        /// </summary>
        readonly BralaRia.ClassManager.DAL.wap2_smallType_DAL dal;

        public wap2_smallType_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap2_smallType_DAL(InstanceName);
        }
        private static string _InstanceName = "";

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap2_smallType_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap2_smallType_Model model)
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
        public void Delete(long siteid, long id)
        {

            // siteid is passed alongside id. Whether it restricts the delete is decided by the
            // data layer.
            dal.Delete(siteid, id);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap2_smallType_Model GetModel(long id)
        {

            return dal.GetModel(id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap2_smallType_Model GetModel(string strWhere)
        {

            // The argument type picks the overload. A string selects this filter-based lookup,
            // while any integer, including an int literal, converts to long and selects the key
            // lookup above.
            return dal.GetModel(strWhere);
        }

        /// <summary>
        /// 获得数据列表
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
            // strWhere is forwarded as given, with no escaping or checking at this layer.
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // This delegates to GetList(string) in this class, so changes to that overload carry
            // over.
            return GetList("");
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            // The paging values are int here, while the GetListVo overloads below take long for
            // PageSize and PageIndex.
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表  必须传单位的值:TotalCount
        /// </summary>
        /// <param name="PageSize">每页多少条数据</param>
        /// <param name="PageIndex">第几页</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="ShowFldName">要查询的字段</param>
        /// <param name="OrderfldName">排序的字段名</param>
        /// <param name="TotalCount">总数</param>
        /// <param name="OrderType">排序类型, 0降序, 非0升序</param>
        /// <returns></returns>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageSize">每页多少条数据</param>
        /// <param name="PageIndex">第几页</param>
        /// <param name="OrderType">排序类型, 0降序, 非0升序</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns></returns>
        public List<BralaRia.ClassManager.Model.wap2_smallType_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            // This returns typed models. The argument order is size, index, order type, then
            // filter, matching the DataSet overload above.
            return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere);
        }


        /// <summary>
        /// 分页获取数据列表  必须传单位的值:TotalCount
        /// </summary>
        /// <param name="PageSize">每页多少条数据</param>
        /// <param name="PageIndex">第几页</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="ShowFldName">要查询的字段</param>
        /// <param name="OrderfldName">排序的字段名</param>
        /// <param name="TotalCount">总数</param>
        /// <param name="OrderType">排序类型, 0降序, 非0升序</param>
        /// <returns></returns>
        public List<BralaRia.ClassManager.Model.wap2_smallType_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        #endregion  BasicMethod
        #region  ExtensionMethods

        /// <summary>
        /// 得到模板的导航信息
        /// </summary>
        /// <returns></returns>
        public List<BralaRia.ClassManager.Model.wap2_smallType_Model> GetFromPathList(long siteid, long userid, string systype)
        {
            // siteid, userid and systype are forwarded unchanged. The navigation list is built
            // entirely by the data layer.
            return dal.GetFromPathList(siteid, userid, systype);
        }
        #endregion  ExtensionMethods
    }
}
