/*
 * Business-layer wrapper for style records. Each method passes its arguments unchanged to a
 * wap5_style_DAL and returns that object's result. The DAL object is built in the constructor from
 * the instance name, so every call on one BLL object goes through the same data-access object.
 * There is no validation, caching or extra logic here, so any change in behaviour has to be made
 * in the DAL.
 */
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
using System.Collections.Generic;
namespace BralaRia.ClassManager.BLL
{
    /// <summary>
	/// wap5_style
	/// </summary>
	public class wap5_style_BLL
	{
        private static string _InstanceName = "";
        private readonly wap5_style_DAL dal = null;
        public wap5_style_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The DAL object is created once for this BLL object and reused by every method, so
            // the instance name cannot be changed after construction.
            dal = new wap5_style_DAL(InstanceName);
          
        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.wap5_style_Model model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap5_style_Model model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long ID, long siteid)
		{
			
			dal.Delete(ID,siteid);
		}

        /// <summary>
        /// 设置默认样式
        /// </summary>
        public void setDefault(long ID, long siteid)
        {

            dal.setDefault(ID, siteid);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap5_style_Model GetModel(long ID)
		{
			
			return dal.GetModel(ID);
		}

        /// <summary>
        /// 得到数据条数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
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
            // Calls the single-argument GetList overload of this class with an empty filter string
            // rather than calling the DAL directly.
            return GetList("");
        }

        public List<wap5_style_Model> GetStyleList(wap5_style_Model strWhere)
        {
            // Takes a model object as the filter and returns a typed list instead of a DataSet;
            // how the model's fields become conditions is decided by the DAL.
            return dal.GetStyleList(strWhere);
        }

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public System.Data.DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
		#endregion  BasicMethod
	
    #region 获取站点CSS

        public System.Text.StringBuilder getSiteCSS(string siteid, string cs)
        {
            // Returns the StringBuilder produced by the DAL unchanged; siteid is passed as a
            // string here, unlike the long ids the other methods take.
            return dal.getSiteCSS(siteid, cs);
        }

    #endregion 
	}
}
