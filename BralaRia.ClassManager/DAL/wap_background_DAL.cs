/*
 * Reads and writes rows of the wap_background table, each method building one SQL batch and
 * running it through DbHelperSQL on the connection string fixed at construction. Add, Update,
 * Delete and GetModel bind their values as typed parameters. The count and list queries append the
 * caller's where and order text directly to the statement. GetModel and GetListVo turn result rows
 * into wap_background_Model objects, and the paged overloads pass table, field and paging values
 * to the UP_GetRecordByPage and UP_GetRecordByPageOrder stored procedures. The instance holds no
 * state between calls beyond the connection string.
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
	/// 数据访问类:wap_background
	/// </summary>
	public class wap_background_DAL
	{
		/// <summary>
		/// The sole constructor overwrites both initial values, so every instance uses the
		/// connection resolved for the name it was given.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		private string _ConnStr = "";
		public wap_background_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// The connection string is looked up once here and reused by every query method of
			// this instance.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_background_Model model)
		{
			// id is left out of the column list; the value generated for the new row is read back
			// by the select @@IDENTITY appended in the same batch.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_background(");
			strSql.Append("siteid,bgname,bgimage,needmoney,addtime,makeid,types,issystem,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@bgname,@bgimage,@needmoney,@addtime,@makeid,@types,@issystem,@HangBiaoShi)");
			strSql.Append(";select @@IDENTITY");
			// Parameter order here only matters for the index-based assignments below; the values
			// are bound by name to the @ placeholders in the text.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@bgname", SqlDbType.NVarChar),
					new SqlParameter("@bgimage", SqlDbType.NVarChar),
					new SqlParameter("@needmoney", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@makeid", SqlDbType.BigInt),
					new SqlParameter("@types", SqlDbType.BigInt),
					new SqlParameter("@issystem", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.bgname;
			parameters[2].Value = model.bgimage;
			parameters[3].Value = model.needmoney;
			parameters[4].Value = model.addtime;
			parameters[5].Value = model.makeid;
			parameters[6].Value = model.types;
			parameters[7].Value = model.issystem;
			parameters[8].Value = model.HangBiaoShi;
			// The insert yields no result set, so the first column of the first row ExecuteScalar
			// sees comes from the @@IDENTITY select.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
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
		public void Update(wap_background_Model model)
		{
			// Every column except id is rewritten from the model, so any field the caller did not
			// fill is stored as whatever the model currently holds.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_background set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("bgname=@bgname,");
			strSql.Append("bgimage=@bgimage,");
			strSql.Append("needmoney=@needmoney,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("makeid=@makeid,");
			strSql.Append("types=@types,");
			strSql.Append("issystem=@issystem,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// Rows are matched on id only; an id with no row changes nothing, and because the
			// ExecuteNonQuery result is discarded the caller is not told.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@bgname", SqlDbType.NVarChar),
					new SqlParameter("@bgimage", SqlDbType.NVarChar),
					new SqlParameter("@needmoney", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@makeid", SqlDbType.BigInt),
					new SqlParameter("@types", SqlDbType.BigInt),
					new SqlParameter("@issystem", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// @id comes first in this array although it is last in the SQL text; binding is by
			// name, so the indexes must follow the array, not the statement.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.bgname;
			parameters[3].Value = model.bgimage;
			parameters[4].Value = model.needmoney;
			parameters[5].Value = model.addtime;
			parameters[6].Value = model.makeid;
			parameters[7].Value = model.types;
			parameters[8].Value = model.issystem;
			parameters[9].Value = model.HangBiaoShi;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			// Removes the rows whose id matches; a missing id is silently ignored because the
			// affected-row count is not returned.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_background ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_background_Model GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the result to a single row, which is all the mapping below reads.
			strSql.Append("select  top 1 id,siteid,bgname,bgimage,needmoney,addtime,makeid,types,issystem,HangBiaoShi from wap_background ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;

			// The model is created before the query but returned only when a row comes back; no
			// matching row yields null.
			wap_background_Model model=new wap_background_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column turns into an empty string through DBNull.ToString, so this check
				// keeps the model's default instead of letting long.Parse throw.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				// String columns are copied without a check, so a NULL bgname or bgimage becomes
				// an empty string rather than null.
				model.bgname=ds.Tables[0].Rows[0]["bgname"].ToString();
				model.bgimage=ds.Tables[0].Rows[0]["bgimage"].ToString();
				if(ds.Tables[0].Rows[0]["needmoney"].ToString()!="")
				{
					model.needmoney=long.Parse(ds.Tables[0].Rows[0]["needmoney"].ToString());
				}
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					// The date travels through ToString and DateTime.Parse, both of which use the
					// current culture.
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["makeid"].ToString()!="")
				{
					model.makeid=long.Parse(ds.Tables[0].Rows[0]["makeid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["types"].ToString()!="")
				{
					model.types=long.Parse(ds.Tables[0].Rows[0]["types"].ToString());
				}
				if(ds.Tables[0].Rows[0]["issystem"].ToString()!="")
				{
					model.issystem=long.Parse(ds.Tables[0].Rows[0]["issystem"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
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
			// strWhere must not be null because Trim is called on it; a blank string counts every
			// row. Other text goes after " where " unchanged and must be a complete SQL condition,
			// e.g. "siteid=5" gives select count(*) FROM wap_background  where siteid=5.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_background ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The count arrives as an object and is read by parsing its string form.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns all mapped columns for the rows matching strWhere in one DataSet, with the
			// same null and blank rules for strWhere as GetListCount.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,bgname,bgimage,needmoney,addtime,makeid,types,issystem,HangBiaoShi ");
			strSql.Append(" FROM wap_background ");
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
			// Top of zero or less drops the TOP clause, so every matching row is returned. For
			// example Top=10, strWhere "siteid=1" and filedOrder "addtime desc" build select  top
			// 10 id,... FROM wap_background  where siteid=1 order by addtime desc.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,bgname,bgimage,needmoney,addtime,makeid,types,issystem,HangBiaoShi ");
			strSql.Append(" FROM wap_background ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder must also be non-null and is appended as raw ORDER BY text; a blank value
			// requests no ordering.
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
			// Arguments of this exec are positional, so the list must follow the stored
			// procedure's own parameter order, while the values are bound by name.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_background";
			// The field name is fixed in this overload; the next overload takes it from the caller
			// instead.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// Every paged call in this class sends IsReCount as 0.
			parameters[4].Value = 0;
			// OrderType is an int bound to a bit parameter, so only zero versus nonzero reaches
			// the procedure.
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
			// Same procedure call as GetListVo, but the raw DataSet is returned and no rows are
			// mapped.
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
			parameters[0].Value = "wap_background";
			// ShowFldName and OrderfldName are passed through as given, so the caller's text
			// decides which columns come back and how they are sorted.
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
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
		public List<wap_background_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
		{
			// Runs the same UP_GetRecordByPageOrder call as the DataSet overload, then maps each
			// returned row into a wap_background_Model.
			StringBuilder strSql=new StringBuilder();
			// The list is created up front but returned only when rows exist; an empty result
			// returns null, so callers must test for null rather than for an empty list.
			List<wap_background_Model> listVos = new List<wap_background_Model>();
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
			parameters[0].Value = "wap_background";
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
			// A null DataSet, no tables and no rows all lead to the null return below.
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				// Rows become models in the order the procedure returned them.
				foreach (DataRow dataRow in ds.Tables[0].Rows)
				{
					wap_background_Model model = new wap_background_Model();
					// The result must contain every column read here; if ShowFldName leaves one
					// out, the DataRow indexer throws.
					if(dataRow["id"].ToString()!="")
					{
						model.id=long.Parse(dataRow["id"].ToString());
					}
					if(dataRow["siteid"].ToString()!="")
					{
						model.siteid=long.Parse(dataRow["siteid"].ToString());
					}
					// As in GetModel, NULL string columns become empty strings, while NULL numeric
					// and date columns keep the model's defaults.
					model.bgname=dataRow["bgname"].ToString();
					model.bgimage=dataRow["bgimage"].ToString();
					if(dataRow["needmoney"].ToString()!="")
					{
						model.needmoney=long.Parse(dataRow["needmoney"].ToString());
					}
					if(dataRow["addtime"].ToString()!="")
					{
						model.addtime=DateTime.Parse(dataRow["addtime"].ToString());
					}
					if(dataRow["makeid"].ToString()!="")
					{
						model.makeid=long.Parse(dataRow["makeid"].ToString());
					}
					if(dataRow["types"].ToString()!="")
					{
						model.types=long.Parse(dataRow["types"].ToString());
					}
					if(dataRow["issystem"].ToString()!="")
					{
						model.issystem=long.Parse(dataRow["issystem"].ToString());
					}
					if(dataRow["HangBiaoShi"].ToString()!="")
					{
						model.HangBiaoShi=long.Parse(dataRow["HangBiaoShi"].ToString());
					}
					// A model is added only after all its columns are read, so a parse failure
					// partway through ends the whole call with an exception.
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
	}
}
