/*
 * Forwards each wap_adlink_Model operation to a wap_adlink_DAL, built in the constructor from the
 * instance name, and returns the DAL's result unchanged. Besides record and list access, it offers
 * a two-key delete, a method returning a StringBuilder from seven strings, and a boolean check
 * that takes site, user, record and a count. Every string argument travels to the DAL exactly as
 * received, and no exception is caught.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// wap_adlink_BLL
	/// </summary>
	public class wap_adlink_BLL
	{
		private readonly wap_adlink_DAL dal;//数据访问类
		private static string _InstanceName = "";
		/// <summary>
		/// 构造
		/// </summary>
		public wap_adlink_BLL(string InstanceName)
		{
			_InstanceName = InstanceName;
			dal = new wap_adlink_DAL(InstanceName);
		}


		//【基本方法】


		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_adlink_Model model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_adlink_Model model)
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

            // Here siteid comes first and id second, and because both are long, a call with them
            // swapped compiles silently.
            dal.Delete(siteid, id);
        }

        /// <summary>
        /// 上一篇下一篇
        /// </summary>
        public System.Text.StringBuilder GetPreNextTitle(string ver, string lang, string http_start, string siteid, string classid, string id, string myorder)
        {
            // The StringBuilder the DAL returns is passed back as the same object, with nothing
            // appended here.
            return dal.GetPreNextTitle(ver, lang, http_start, siteid, classid, id, myorder);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_adlink_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
		}
        /// <summary>
        /// 是否有发送过内涵豆／金币
        /// </summary>
        public bool isHasSendMoney(string siteid, string userid, string id, int times)
        {
            // The answer is the DAL's boolean for these four arguments, where times is an int and
            // the other three are strings passed through unparsed.
            return dal.isHasSendMoney(siteid, userid, id, times);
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
			return GetList("");
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Seven arguments select this overload over the four-argument int form, and int values
            // such as 10 and 1 for PageSize and PageIndex widen to long.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<wap_adlink_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            return dal.GetListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  BasicMethod


        //【BLL扩展方法】

        #region  ExtensionMethod
        #endregion  ExtensionMethod
    }
}
