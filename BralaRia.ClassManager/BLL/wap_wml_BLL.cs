/*
 * Gives callers add, update, two kinds of delete, fetch, count and list operations for wap_wml
 * records, plus GetPreNextTitle, through one wap_wml_DAL built from the constructor's instance
 * name. Apart from GetAllList, each method forwards its arguments in order and returns the DAL's
 * result unchanged, with no checks or catches. The three GetListVo overloads take one, four or
 * seven arguments, and that count alone decides which DAL method runs.
 */
using System.Data;
using System.Text;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap_wml_BLL
    /// </summary>
    public class wap_wml_BLL
    {
        /// <summary>
        /// Readonly, assigned once in the constructor.
        /// </summary>
        private readonly wap_wml_DAL dal;

        public wap_wml_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_wml_DAL(InstanceName);
        }
        /// <summary>
        /// Static and shared by every instance; each construction replaces it.
        /// </summary>
        private static string _InstanceName = "";
        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_wml_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_wml_Model model)
        {
            dal.Update(model);
        }
        /// <summary>
        /// 回收站更新
        /// </summary>
        public void Delete(long id)
        {
            // Delete(9) binds here and Delete(1, 9) binds to the overload below, which calls a
            // different DAL method.
            dal.Delete(id );
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {
            // siteid first, id second; both are long, so a swap compiles silently.
            dal.Delete(siteid, id);
        }

        /// <summary>
        /// 得到该标题的上一条,下一条标题
        /// </summary>
        public System.Text.StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            // All five parameters are strings, so a misordered call compiles; they go to the DAL
            // in exactly this order, and the StringBuilder is returned as built.
            return dal.GetPreNextTitle(http_start, siteid, classid,  id,myorder);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_wml_Model GetModel(long id)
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
            // Built on GetList(string) of this class.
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
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Page values are long, so int callers bind by implicit widening.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  扩展方法
        #region  获取vo
        #region 根据PageSize, PageIndex, OrderType, strWhere
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_wml_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
		    {
		        // Four arguments with OrderType third; GetListVo(10, 1, 0, "x") binds here.
		        return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere);
		    }
        #endregion
		
		#region 根据PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_wml_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,int OrderType)
		    {
		        // Seven arguments with strWhere third and OrderType last; returns typed models for
		        // the same values as the DataSet overload above.
		        return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		    }
        #endregion
		
		
		#region 根据strWhere
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_wml_Model> GetListVo(string strWhere)
		    {
		        // A single condition string and no paging; a one-argument call picks this
		        // overload.
		        return dal.GetListVo(strWhere);
		    }
        #endregion
		
        #endregion

    }
}
