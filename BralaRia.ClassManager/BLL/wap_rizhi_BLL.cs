/*
 * Gives callers add, update, two kinds of delete, fetch, count and list operations for wap_rizhi
 * records, plus GetPreNextTitle and UpdateXiNuHan, all through one wap_rizhi_DAL built from the
 * constructor's instance name. Apart from GetAllList, each method forwards its arguments in order
 * and returns the DAL's result unchanged. Several methods share a name and differ only in argument
 * count, so the caller's argument count decides which DAL method runs.
 */
using System.Data;
using System.Text;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap_rizhi_BLL
    /// </summary>
	public class wap_rizhi_BLL
	{
        /// <summary>
        /// Readonly, assigned once in the constructor.
        /// </summary>
        private readonly wap_rizhi_DAL dal;

        public wap_rizhi_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_rizhi_DAL(InstanceName);
        }
        /// <summary>
        /// Static and shared by all instances; each construction overwrites it.
        /// </summary>
        private static string _InstanceName = "";
        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_rizhi_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_rizhi_Model model)
        {
            dal.Update(model);
        }

        public void UpdateXiNuHan(string siteid, string id, string type)
        {
            // siteid, id and type are strings and are forwarded in this order; nothing here parses
            // or checks them.
            dal.UpdateXiNuHan(siteid, id, type);
        }
        /// <summary>
        /// 回收站更新
        /// </summary>
        public void Delete(long id)
        {
            // One argument binds here; two arguments bind to the (siteid, id) overload below,
            // which calls a different DAL method.
            dal.Delete(id );
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {
            // siteid first, id second; both are long, so swapped values compile.
            dal.Delete(siteid, id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_rizhi_Model GetModel(long id)
        {
            return dal.GetModel(id );
        }

        /// <summary>
        /// 得到该标题的上一条,下一条标题
        /// </summary>
        public System.Text.StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            // All five parameters are strings, so a misordered call compiles; they reach the DAL
            // in exactly this order, and the StringBuilder comes back as the DAL built it.
            return dal.GetPreNextTitle(http_start, siteid, classid,  id,myorder);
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
            // Calls GetList(string) on this class, not the DAL.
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
            // Page values are long, so int callers bind through implicit widening.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  扩展方法
        #region  获取vo
        #region 根据PageSize, PageIndex, OrderType, strWhere
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_rizhi_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
		    {
		        // OrderType sits third here and last in the seven-argument GetListVo below; the
		        // argument count tells them apart, so GetListVo(10, 1, 0, "x") lands here.
		        return dal.GetListVo(PageSize, PageIndex, OrderType, strWhere);
		    }
        #endregion
		
		#region 根据PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_rizhi_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,int OrderType)
		    {
		        // Returns typed models for the same seven values the DataSet overload takes.
		        return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		    }
        #endregion
        #endregion
	}
}
