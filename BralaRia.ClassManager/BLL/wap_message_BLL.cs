/*
 * Forwards all work on wap_message_Model records to one wap_message_DAL object created in the
 * constructor from the instance name. Besides the plain operations it exposes a second insert
 * (AddALL), deletes keyed by site and record id or by site alone, and two GetListVo forms: one
 * paged, one limited by a top count. Each method passes its arguments through unchanged and
 * returns the data-access result, so the meaning of every filter and key is settled in the
 * data-access layer.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// wap_message
	/// </summary>
	public class wap_message_BLL
	{
		private readonly wap_message_DAL dal;
        /// <summary>
        /// Static and shared by all objects of this class; each constructor call overwrites it.
        /// </summary>
        private static string _InstanceName = "";

        public wap_message_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_message_DAL(InstanceName);
        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public long Add(wap_message_Model model)
		{
			// Returns a long, unlike the int-returning Add methods of several sibling classes.
			return dal.Add(model);
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public long AddALL(wap_message_Model model)
        {
            // A separate insert path with the same model type and long result as Add; what it
            // writes differently is decided by the data-access object's AddALL.
            return dal.AddALL(model);
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_message_Model model)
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

            // Passes both the site id and the record id to the data-access object's two-argument
            // Delete, while the overload above passes the record id alone.
            dal.Delete(siteid, id);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void DelALL(string siteid)
        {

            // Takes the site id as a string, unlike the long site id of the two-argument Delete,
            // and forwards it unchanged.
            dal.DelALL(siteid);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_message_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public List<wap_message_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {

            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// Takes the row limit as the string TopNum rather than an int and forwards it unchanged
        /// along with the filter.
        /// </summary>
        public List<wap_message_Model> GetListVo(string strWhere, string TopNum)
        {

            return dal.GetListVo(strWhere, TopNum);
        }
		/// <summary>
		/// 获得总数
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
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}

        /// <summary>
        /// 获得表的所有数据
        /// </summary>
        public DataSet GetAllList()
        {
            // Uses the GetList(string) overload with an empty filter.
            return GetList("");
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			return dal.GetList(PageSize,PageIndex,OrderType,strWhere);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
		}
		
		#endregion  BasicMethod
	}
}
