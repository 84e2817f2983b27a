/*
 * Reads and writes rows of the wap2_smallType table through DbHelperSQL, using a connection string
 * the constructor resolves once from the instance name. Insert, update, delete and id lookups send
 * parameterized commands, while the count and list methods and GetModel(string) place caller text
 * directly into the SQL. Both GetModel overloads run a top 1 query and hand the DataSet to
 * DataRowToModel, which maps the first row or returns null. The paged methods call
 * UP_GetRecordByPage or UP_GetRecordByPageOrder through an exec text command. The GetListVo
 * variants and GetFromPathList turn each result row into a wap2_smallType_Model and return null
 * when there are no rows.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap2_smallType
	/// </summary>
	public class wap2_smallType_DAL
	{
		private string _InstanceName = "ralnedexWAP_Check";
		private string _ConnStr = "";
		public wap2_smallType_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// Resolved once and kept for every command this object sends.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap2_smallType_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap2_smallType(");
			strSql.Append("siteid,subclassName,maker,rank,systype)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@subclassName,@maker,@rank,@systype)");
			// @@IDENTITY in the same batch makes the scalar the new row's identity.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@subclassName", SqlDbType.NVarChar),
					new SqlParameter("@maker", SqlDbType.BigInt),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@systype", SqlDbType.NVarChar)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.subclassName;
			parameters[2].Value = model.maker;
			parameters[3].Value = model.rank;
			parameters[4].Value = model.systype;
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// A null scalar yields 1; otherwise Convert.ToInt32 narrows the identity and throws
			// OverflowException past Int32.MaxValue.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap2_smallType_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap2_smallType set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("subclassName=@subclassName,");
			strSql.Append("maker=@maker,");
			strSql.Append("rank=@rank,");
			strSql.Append("systype=@systype");
			// All five columns are overwritten from the model; an id with no row changes nothing
			// and raises no error.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@subclassName", SqlDbType.NVarChar),
					new SqlParameter("@maker", SqlDbType.BigInt),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@systype", SqlDbType.NVarChar)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.subclassName;
			parameters[3].Value = model.maker;
			parameters[4].Value = model.rank;
			parameters[5].Value = model.systype;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap2_smallType ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long siteid, long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap2_smallType ");
			// Both columns must match, so an id belonging to another site deletes nothing. For
			// example, siteid 3 with id 40 removes row 40 only when that row's siteid is 3.
			strSql.Append(" where siteid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = siteid;
			parameters[1].Value = id;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap2_smallType_Model GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,subclassName,maker,rank,systype from wap2_smallType ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// Shares its row mapping with GetModel(string) through DataRowToModel, so both return
			// null when there is no row.
			return DataRowToModel(ds);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap2_smallType_Model GetModel(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// WHERE is always emitted here with no blank check, so strWhere must be a non-empty
			// condition. Without ORDER BY, top 1 takes whichever matching row the server returns
			// first, e.g. for "siteid=3 and maker=7".
			strSql.Append("select  top 1 id,siteid,subclassName,maker,rank,systype from wap2_smallType where ");
			strSql.Append(strWhere);

			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
			return DataRowToModel(ds);
		}

		/// <summary>
		/// 第一行转为对象实体,无数据时为null
		/// </summary>
		private wap2_smallType_Model DataRowToModel(DataSet ds)
		{
			// The model is created before the row check but returned only when a row exists; only
			// row 0 is read, even if the query produced more rows.
			wap2_smallType_Model model=new wap2_smallType_Model();
			if(ds.Tables[0].Rows.Count>0)
			{
				// NULL columns read as empty strings and skip parsing, leaving the default value,
				// while string columns take the empty string directly.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				model.subclassName=ds.Tables[0].Rows[0]["subclassName"].ToString();
				if(ds.Tables[0].Rows[0]["maker"].ToString()!="")
				{
					model.maker=long.Parse(ds.Tables[0].Rows[0]["maker"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
				{
					model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
				}
				model.systype=ds.Tables[0].Rows[0]["systype"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得记录数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap2_smallType ");
			// strWhere must be non-null; blank text counts the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,subclassName,maker,rank,systype ");
			strSql.Append(" FROM wap2_smallType ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of 0 or less drops TOP; filedOrder is appended raw after ORDER BY only when it
			// is not blank.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,subclassName,maker,rank,systype ");
			strSql.Append(" FROM wap2_smallType ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap2_smallType";
			// This overload fixes @fldName to "id"; IsReCount is 0 and OrderType goes in as a Bit.
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName", SqlDbType.VarChar),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap2_smallType";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is always sent empty; the field list, order field and TotalCount come
			// from the caller.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<wap2_smallType_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			List<wap2_smallType_Model> listVos = new List<wap2_smallType_Model>();
			// Repeats the UP_GetRecordByPage call of the four-argument DataSet overload, with long
			// PageSize and PageIndex stored into Int parameters, then maps each row.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap2_smallType";
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;
			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// A null, tableless or empty result gives null rather than an empty list.
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow dataRow in ds.Tables[0].Rows)
				{
					wap2_smallType_Model model = new wap2_smallType_Model();
					// The per-row mapping matches DataRowToModel but runs over every row of the
					// page instead of only the first.
					if(dataRow["id"].ToString()!="")
					{
						model.id=long.Parse(dataRow["id"].ToString());
					}
					if(dataRow["siteid"].ToString()!="")
					{
						model.siteid=long.Parse(dataRow["siteid"].ToString());
					}
					model.subclassName=dataRow["subclassName"].ToString();
					if(dataRow["maker"].ToString()!="")
					{
						model.maker=long.Parse(dataRow["maker"].ToString());
					}
					if(dataRow["rank"].ToString()!="")
					{
						model.rank=long.Parse(dataRow["rank"].ToString());
					}
					model.systype=dataRow["systype"].ToString();
					listVos.Add(model);
				}
				return listVos;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<wap2_smallType_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			List<wap2_smallType_Model> listVos = new List<wap2_smallType_Model>();
			// Same procedure call as the seven-argument DataSet overload. ShowFldName must include
			// every column mapped below, or the DataRow indexer throws ArgumentException.
			strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName", SqlDbType.VarChar),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap2_smallType";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow dataRow in ds.Tables[0].Rows)
				{
					wap2_smallType_Model model = new wap2_smallType_Model();
					if(dataRow["id"].ToString()!="")
					{
						model.id=long.Parse(dataRow["id"].ToString());
					}
					if(dataRow["siteid"].ToString()!="")
					{
						model.siteid=long.Parse(dataRow["siteid"].ToString());
					}
					model.subclassName=dataRow["subclassName"].ToString();
					if(dataRow["maker"].ToString()!="")
					{
						model.maker=long.Parse(dataRow["maker"].ToString());
					}
					if(dataRow["rank"].ToString()!="")
					{
						model.rank=long.Parse(dataRow["rank"].ToString());
					}
					model.systype=dataRow["systype"].ToString();
					listVos.Add(model);
				}
				return listVos;
			}
			else
			{
				return null;
			}
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 得到模板的导航信息:该网站某用户建立的某类型的全部小类,按rank升序
		/// </summary>
		public List<wap2_smallType_Model> GetFromPathList(long siteid, long userid, string systype)
		{
			StringBuilder strSql = new StringBuilder();
			List<wap2_smallType_Model> list = new List<wap2_smallType_Model>();
			// Filters on site, maker and systype; rank orders the rows and id breaks ties between
			// equal ranks.
			strSql.Append("select id,siteid,subclassName,maker,rank,systype from wap2_smallType where siteid=@siteid and maker=@maker and systype=@systype order by rank asc,id asc");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@maker", SqlDbType.BigInt),
					new SqlParameter("@systype", SqlDbType.NVarChar)};
			parameters[0].Value = siteid;
			// The userid argument is compared with the maker column.
			parameters[1].Value = userid;
			// A null systype is sent as an empty string, so it matches only rows whose systype is
			// empty.
			parameters[2].Value = systype ?? "";
			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					wap2_smallType_Model item = new wap2_smallType_Model();
					// Unlike the other mappers, numeric columns are parsed without the empty
					// check, so a NULL in id, siteid, maker or rank makes long.Parse throw
					// FormatException.
					item.id = long.Parse(dr["id"].ToString());
					item.siteid = long.Parse(dr["siteid"].ToString());
					item.subclassName = dr["subclassName"].ToString();
					item.maker = long.Parse(dr["maker"].ToString());
					item.rank = long.Parse(dr["rank"].ToString());
					item.systype = dr["systype"].ToString();
					list.Add(item);
				}
				return list;
			}
			else
			{
				// No matching rows gives null, not an empty list.
				return null;
			}
		}
		#endregion  ExtensionMethod
	}
}
