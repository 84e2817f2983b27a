/*
 * Gives callers add, update, delete, fetch, count and list operations for wap_bbs_vote records
 * through one wap_bbs_vote_DAL built from the constructor's instance name. Records are keyed by
 * vid, and the class adds a second Update taking site and user-id strings, plus two string
 * lookups, GetWhoVote and GetWhoVoteFromVid. Apart from GetAllList, each method forwards its
 * arguments in order and returns the DAL's result unchanged.
 */
using System.Data;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// wap_bbs_vote_BLL
    /// </summary>
    public class wap_bbs_vote_BLL
    {
        /// <summary>
        /// Readonly and set only in the constructor, so the instance keeps one DAL.
        /// </summary>
        private readonly wap_bbs_vote_DAL dal;

        public wap_bbs_vote_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_bbs_vote_DAL(InstanceName);
        }
        /// <summary>
        /// Static: shared by all instances, overwritten by each construction.
        /// </summary>
        private static string _InstanceName = "";


        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public long Add(BralaRia.ClassManager.Model.wap_bbs_vote_Model model)
        {
            // Returns long here, where most sibling classes return int from Add.
            return dal.Add(model);
        }


        public void Update(string siteid, string useridString, long vid)
        {
            // This Update is picked by its (string, string, long) signature rather than a model;
            // siteid and useridString go on as strings and vid as a long, in this order.
            dal.Update(siteid, useridString, vid);
        }
        /// <summary>
        /// 得到该投票谁已经投了
        /// </summary>
        public string GetWhoVote(long id)
        {
            // Takes an id, while GetWhoVoteFromVid takes a vid; both are long, so calling the
            // wrong one compiles and queries by the other key.
            return dal.GetWhoVote(id);
        }

        public string GetWhoVoteFromVid(long vid)
        {
            // The string comes back from the DAL as is; nothing here checks or trims it.
            return dal.GetWhoVoteFromVid(vid);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_bbs_vote_Model model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long vid)
        {
            dal.Delete(vid);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_bbs_vote_Model GetModel(long vid)
        {
            return dal.GetModel(vid);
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
            // Routes through GetList(string) on this class.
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
		    public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_bbs_vote_Model> GetListVo(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,int OrderType)
		    {
		        // PageSize and PageIndex are int while TotalCount is long, unlike the all-long
		        // GetListVo in sibling classes; int values can still be passed for TotalCount.
		        return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		    }
        #endregion
        #endregion

    }
}
