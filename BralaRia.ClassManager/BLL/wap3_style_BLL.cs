/*
 * Business-layer wrapper for style records that forwards every call unchanged to a wap3_style_DAL.
 * The DAL is bound to the database instance named in the constructor. Callers get plain results
 * back: DataSets for the general list queries, a typed list of style models from GetStyleList, and
 * the style text for a site from getSiteCSS. No call order is required beyond constructing the
 * object first.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
using System.Text;

namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// wap3_style
	/// </summary>
	public class wap3_style_BLL
	{
		private readonly wap3_style_DAL dal;
		/// <summary>
		/// Static, so all instances share it and it holds the name given to the most recently
		/// constructed wrapper; each instance's own DAL keeps the name it was built with.
		/// </summary>
		static string _InstanceName = "";
		public wap3_style_BLL(string   InstanceName)
		{
			_InstanceName = InstanceName;
			// Each wrapper gets its own DAL, whose connection string is resolved once from
			// InstanceName inside the DAL constructor.
			dal = new wap3_style_DAL(InstanceName);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.wap3_style_Model model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap3_style_Model model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long ID,long siteid)
		{
			
			
			// A siteid of 0 makes the DAL delete by ID alone, without checking which site owns the
			// row.
			dal.Delete(ID,siteid);
		}
		/// <summary>
		/// 设置默认一条数据
		/// </summary>
		public void setDefault(long ID, long siteid)
		{

			// With siteid 0 this switches the default among system styles; with any other siteid
			// it switches the default among that site's non-system styles.
			dal.setDefault(ID, siteid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap3_style_Model GetModel(long ID)
		{
			
			return dal.GetModel(ID);
		}

        /// <summary>
		/// 获得数据列表
		/// </summary>
		public int  GetListCount(string strWhere)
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
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// The empty filter makes the DAL build a query with no where clause, so every row of
			// the table is returned.
			return GetList("");
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<wap3_style_Model> GetStyleList(wap3_style_Model strWhere)
		{
			// The model is used only as a filter carrying siteid and isSystem, and the result is
			// null, not an empty list, when nothing matches.
			return dal.GetStyleList(strWhere);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
		}
		/// <summary>
		/// 获得css文件
		/// </summary>
		public StringBuilder   getSiteCSS(string siteid,string  cs)
        {
			// Returns the style text itself wrapped in a StringBuilder, which is empty when no
			// matching style row exists.
			return dal.getSiteCSS(siteid, cs);
        }
	}
}
