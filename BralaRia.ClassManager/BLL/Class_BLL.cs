/*
 * Gives the business layer access to category records. It forwards each call to a class_DAL
 * created from the constructor's instance name. Besides plain add, update, delete and paging, it
 * offers targeted updates of single settings keyed by site id and class id, and lookups of child
 * categories by parent id or by path. Some lists come back as DataSets and others as typed
 * class_Model lists. Nothing is validated or cached here, so every result is exactly what the data
 * layer returns.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 栏目分类
    /// </summary>
    public class class_BLL
    {
        /// <summary>
        /// Readonly data-layer object created once in the constructor; every method below routes
        /// through it.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.class_DAL dal;
        /// <summary>
        /// Static field shared by all class_BLL instances. Each construction replaces its value
        /// with the newest instance name.
        /// </summary>
        private static string _InstanceName = "";
        public class_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.class_DAL(InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.class_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.class_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 更新topClass & downClass
        /// </summary>
        public void UpdateTopAndDown(long siteid, long classid, string top, string down)
        {
            // The top and down strings are passed together in one call, so a caller who changes
            // only one must still supply the current value of the other.
            dal.UpdateTopAndDown(siteid, classid, top, down);
        }

        /// <summary>
        /// 更新管理员
        /// </summary>
        public void UpdateAdmin(long siteid, long classid, string admin)
        {
            // Writes only the admin string for the given site and class, leaving the rest of the
            // record to the data layer's own statement.
            dal.UpdateAdmin(siteid, classid, admin);
        }
        /// <summary>
        /// 更新第几层的模块
        /// </summary>
        public void updateList(long siteid, long classid, long ismodel)
        {
            // The module value is a long and is forwarded as given; this class does not restrict
            // its range.
            dal.updateList(siteid, classid, ismodel);
        }
        /// <summary>
        /// 更新论坛表情
        /// </summary>
        public void updateBbsFace(long siteid, long classid, string bbsface, string strWhere)
        {
            // Takes a filter string alongside the site and class ids. How the filter combines with
            // those ids is left to the data layer.
            dal.updateBbsFace(siteid, classid, bbsface, strWhere);
        }
        /// <summary>
        /// 更新论坛类型
        /// </summary>
        public void updateBbsType(long siteid, long classid, string bbstype, string strWhere)
        {
            dal.updateBbsType(siteid, classid, bbstype, strWhere);
        }
        /// <summary>
        /// 更新是否newline
        /// </summary>
        public void updateIsNewLine(long siteid, long classid, long articlenum, string strWhere)
        {
            // Same pattern as the two face and type updates: two ids, one new value and a filter
            // string, all forwarded untouched.
            dal.updateIsNewLine(siteid, classid, articlenum, strWhere);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {

            dal.Delete(HangBiaoShi);
        }

        /// <summary>
        /// Site-scoped delete with the site id first, the same order GetModel uses. Both arguments
        /// are long, so swapping them compiles without warning.
        /// </summary>
        public void Delete(long siteid, long HangBiaoShi)
        {

            dal.Delete(siteid, HangBiaoShi);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.class_Model GetModel(long siteid, long HangBiaoShi)
        {

            return dal.GetModel(siteid, HangBiaoShi);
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
        /// 获得子栏目列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetChildList(long siteid, long classid)
        {
            // Returns the children of one class id within a site as a typed list rather than a
            // DataSet.
            return dal.GetChildList(siteid, classid);
        }

        /// <summary>
        /// 根据父路径获得栏目数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetFromPathList(long siteid, string gopath)
        {
            return dal.GetFromPathList(siteid, gopath);
        }

        /// <summary>
        /// 根据父路径获得栏目数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetFromPathList_order(long siteid, string gopath, string orderKey, int orderType)
        {
            // Adds an order key and an order type to the path lookup, and both reach the data
            // layer unchanged.
            return dal.GetFromPathList_order(siteid, gopath, orderKey, orderType);
        }

        /// <summary>
        /// 根据父路径获得栏目数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetFromPathList_strWhere(string strWhere)
        {
            // Takes only a filter string, so any site or path restriction must already be inside
            // that string.
            return dal.GetFromPathList_strWhere(strWhere);
        }


        //<summary>
        //获得前几行数据
        //</summary>
        public System.Data.DataSet GetList(string strSQLs, string fileOrder)
        {
            // With two string arguments the compiler picks this overload; an int first argument
            // selects the Top form below instead.
            return dal.GetList(strSQLs, fileOrder);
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
            // A single string argument binds to GetList(string), so an empty filter is what the
            // data layer receives here.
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
            // Paging numbers are int here, while GetListVo below takes long page size, page index
            // and total count.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Typed paging form of the DataSet method above, with the same argument order,
            // returning class_Model objects.
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }


        #endregion  BasicMethod
    }
}
