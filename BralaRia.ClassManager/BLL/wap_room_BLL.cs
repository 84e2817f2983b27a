/*
 * Gives callers add, update, two kinds of delete, fetch, count and list operations for wap_room
 * records through one wap_room_DAL made from the constructor's instance name. Records are keyed by
 * a long ID, optionally with a site id for deletion. Apart from GetAllList, each method forwards
 * its arguments in order and returns the DAL's result, with no validation or exception handling
 * here. Lists come back as DataSets or, from GetListVo, as typed models.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap_room_BLL
    /// </summary>
    public class wap_room_BLL
    {
        /// <summary>
        /// Readonly and set only in the constructor, so one DAL serves the instance for its whole
        /// life.
        /// </summary>
        private readonly wap_room_DAL dal;

        public wap_room_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_room_DAL(InstanceName);
        }
        /// <summary>
        /// Static: every instance shares it, and each construction replaces it.
        /// </summary>
        private static string _InstanceName = "";

        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_room_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_room_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long ID)
        {
            // Delete(9) binds here and Delete(1, 9) to the overload below; the argument count
            // picks the DAL method.
            dal.Delete(ID );
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long ID)
        {
            // siteid comes first and ID second; both are long, so transposed values compile.
            dal.Delete(siteid, ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_room_Model GetModel(long ID)
        {
            // Looks up by ID alone; there is no siteid overload of GetModel here.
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
            // Depends on GetList(string) of this class.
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
            // Page values are long, so both int and long arguments bind.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  扩展方法
        #region  获取vo
		
		#region 根据PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_room_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,int OrderType)
		    {
		        // Returns typed models for the same seven values as the DataSet overload.
		        return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		    }
        #endregion
        #endregion

    }
}
