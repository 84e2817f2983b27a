/*
 * Business layer over the wap2_style DAL that forwards every call unchanged. Delete and setDefault
 * need both a record ID and a site id, while GetModel takes only the ID. GetStyleList takes a
 * whole model as its filter instead of a string. Beyond that it counts rows and lists them as
 * DataSet or model lists, either filtered, top-N, paged, or unpaged.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    public class wap2_style_BLL
    {

        /// <summary>
        /// The instance name picks the DAL that later calls use.
        /// </summary>
        public wap2_style_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap2_style_DAL(InstanceName);
        }

 


        #region  BasicMethod

        /// <summary>
        /// Set once here and shared by all methods of this object.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.wap2_style_DAL dal;
        /// <summary>
        /// Static, so every instance of this class shares it and each construction replaces it.
        /// </summary>
        private static string _InstanceName = "";
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.wap2_style_Model model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap2_style_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long ID, long siteid)
        {
            // Both ID and siteid are forwarded. Any use of siteid to limit the delete happens in
            // the DAL.
            dal.Delete(ID,siteid);
        }
        public void setDefault(long ID, long siteid)
        {
            // Has the same two-key signature as Delete. What making a style the default changes is
            // done in the DAL.
            dal.setDefault(ID, siteid);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap2_style_Model GetModel(long ID)
        {
            // Needs only the ID, with no site id, unlike Delete and setDefault.
            return dal.GetModel(ID);
        }
        /// <summary>
        /// 获得记录总数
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Forwards an empty filter string. The rows returned depend on the DAL.
            return GetList("");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap2_style_Model> GetStyleList(BralaRia.ClassManager.Model.wap2_style_Model  strWhere)
        {
            // The parameter is a model despite its name. The DAL decides which of its fields act
            // as conditions.
            return dal.GetStyleList(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // The only paged query here. There is no four-argument paging overload in this class.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 获取所有数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap2_style_Model> GetListVo_ALL(string strWhere)
        {
            // Returns every matching row as models with no paging, so large filters give large
            // lists.
            return dal.GetListVo_ALL(strWhere);
        }
        #endregion  BasicMethod
    }
}
