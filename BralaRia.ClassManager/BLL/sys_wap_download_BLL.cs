/*
 * Wraps download-category records. Each method forwards to a sys_wap_download_DAL built from the
 * constructor's instance name and returns its result unchanged. Unlike the booking wrapper, Add
 * here returns the int produced by the data layer. Lookup and deletion use the single long key
 * HangBiaoShi.
 */
using System.Data;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 下载分类
    /// </summary>
    public class sys_wap_download_BLL
    {
        /// <summary>
        /// Readonly data-layer reference fixed at construction time.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.sys_wap_download_DAL dal;
        /// <summary>
        /// One static value for every sys_wap_download_BLL; each new instance replaces it with its
        /// own name.
        /// </summary>
        private static string _InstanceName = "";
        public sys_wap_download_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.sys_wap_download_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.sys_wap_download_Model model)
        {
            // Returns the data layer's int result for the insert unchanged; its meaning is set by
            // sys_wap_download_DAL.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.sys_wap_download_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {

            // Single-key delete; there is no site-scoped overload in this class.
            dal.Delete(HangBiaoShi);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.sys_wap_download_Model GetModel(long HangBiaoShi)
        {

            return dal.GetModel(HangBiaoShi);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // Counts rows for the given filter string, which is forwarded as written.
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
            // Reuses the one-argument GetList with an empty filter instead of calling the data
            // layer directly.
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
            // Seven-argument paging call; the column list, order column and total count go through
            // untouched.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }



        #endregion  BasicMethod
    }
}
