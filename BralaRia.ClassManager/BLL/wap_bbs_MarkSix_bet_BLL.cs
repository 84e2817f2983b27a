/*
 * Gives callers add, update, delete, fetch, count and list operations for wap_bbs_MarkSix_bet
 * records through one wap_bbs_MarkSix_bet_DAL built from the constructor's instance name. Besides
 * the usual count and DataSet lists it offers a long-valued count, GetListCount_Money, and three
 * typed list methods: GetListVo_Win, GetListVo_ALL and GetListVo. Apart from GetAllList, each
 * method forwards its arguments in order and returns the DAL's result unchanged, with no checks or
 * exception handling here.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap_bbs_MarkSix_bet_BLL
    /// </summary>
    public class wap_bbs_MarkSix_bet_BLL
    {
        /// <summary>
        /// Readonly and set once in the constructor, so it stays bound to that instance name.
        /// </summary>
        private readonly wap_bbs_MarkSix_bet_DAL dal;

        public wap_bbs_MarkSix_bet_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_bbs_MarkSix_bet_DAL(InstanceName);
        }
        /// <summary>
        /// Static, so every instance shares it and each construction overwrites it.
        /// </summary>
        private static string _InstanceName = "";


        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_bbs_MarkSix_bet_Model model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_bbs_MarkSix_bet_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {
            // siteid comes before id; both are long, so transposed values compile. Delete(2, 40)
            // passes siteid 2 and id 40.
            dal.Delete(siteid, id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_bbs_MarkSix_bet_Model GetModel(long siteid, long id)
        {
            // Same siteid, id order as Delete.
            return dal.GetModel(siteid, id);
        }


        /// <summary>
        /// 执行sql，计算条数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }

        public long GetListCount_Money(string strWhere)
        {
            // Takes the same strWhere text as GetListCount but returns long instead of int; the
            // number is whatever the DAL computes for that condition.
            return dal.GetListCount_Money(strWhere);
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
            // Calls GetList(string) on this class, so a change there carries over.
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
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  扩展方法
        #region  获取vo
        #region 根据PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_bbs_MarkSix_bet_Model> GetListVo_Win(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,int OrderType)
		    {
		        // Same seven-argument shape as GetListVo below but calls a different DAL method,
		        // so mixing up the two names compiles and runs a different query.
		        return dal.GetListVo_Win(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		    }
        #endregion
        public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_bbs_MarkSix_bet_Model> GetListVo_ALL(string strWhere)
        {
            // Only a condition string and no paging, so the list's size is whatever the DAL
            // returns for it.
            return dal.GetListVo_ALL(strWhere);
        }
        public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_bbs_MarkSix_bet_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
		    {
		        // Has the same signature as GetListVo_Win but a different name, so only the name
		        // picks between the two DAL calls.
		        return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		    }
        #endregion

    }
}
