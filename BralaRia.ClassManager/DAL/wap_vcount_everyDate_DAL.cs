/*
 * Reads and writes rows of the wap_vcount_everyDate table, each holding one day's counters for a
 * siteid and types pair, through DbHelperSQL and a connection string fixed when the object is
 * built. Add, Update, Delete and GetModel use parameterised commands against a single row. The
 * list methods either paste caller-supplied filter and order text into the SQL or pass it to the
 * UP_GetRecordByPage and UP_GetRecordByPageOrder procedures for paging. GetModel_Today first
 * deletes surplus rows for today, so its read finds at most one. GetReportListVo builds an
 * eight-row summary in one union query. Each method repeats its own row-to-model mapping, with
 * different rules about which columns may be NULL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_vcount_everyDate
	/// </summary>
	public class wap_vcount_everyDate_DAL
	{
		/// <summary>
		/// Starting instance name; the constructor always overwrites it before any connection
		/// string is built from it.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		/// <summary>
		/// Connection string shared by every method in the class; it is set once in the
		/// constructor, so pointing at another instance needs a new object.
		/// </summary>
		private string _ConnStr = "";
		/// <summary>
		/// Resolves the connection string once here through PubConstant, and every later call
		/// reuses that string.
		/// </summary>
		public wap_vcount_everyDate_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_vcount_everyDate_Model model)
		{
			// Inserts one row from every model field except id, then returns the new id read back
			// by the trailing select in the same batch.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_vcount_everyDate(");
			strSql.Append("siteid,types,everyDate,PV,UV,VV,IP,SH_google,SH_soso,SH_baidu,SH_sogou,SH_yahoo,SH_bing,SH_youdao,SH_gougou,CT_beijing,CT_shanghai,CT_guangzhou,CT_shenzhen,NT_ChinaMobile,NT_ChinaUnicom,NT_ChinaTelecom,BS_Safari,BS_Chrome,BS_Opera,BS_IE,BS_UC,BS_QQ,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@types,@everyDate,@PV,@UV,@VV,@IP,@SH_google,@SH_soso,@SH_baidu,@SH_sogou,@SH_yahoo,@SH_bing,@SH_youdao,@SH_gougou,@CT_beijing,@CT_shanghai,@CT_guangzhou,@CT_shenzhen,@NT_ChinaMobile,@NT_ChinaUnicom,@NT_ChinaTelecom,@BS_Safari,@BS_Chrome,@BS_Opera,@BS_IE,@BS_UC,@BS_QQ,@HangBiaoShi)");
			// Sent in the same batch as the insert, so the scalar that comes back is the identity
			// produced by this insert.
			strSql.Append(";select @@IDENTITY");
			// The SQL binds by parameter name, so only the names must match the column list, but
			// each array index must stay in step with the index assignments below.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@types", SqlDbType.BigInt),
					new SqlParameter("@everyDate", SqlDbType.DateTime),
					new SqlParameter("@PV", SqlDbType.BigInt),
					new SqlParameter("@UV", SqlDbType.BigInt),
					new SqlParameter("@VV", SqlDbType.BigInt),
					new SqlParameter("@IP", SqlDbType.BigInt),
					new SqlParameter("@SH_google", SqlDbType.BigInt),
					new SqlParameter("@SH_soso", SqlDbType.BigInt),
					new SqlParameter("@SH_baidu", SqlDbType.BigInt),
					new SqlParameter("@SH_sogou", SqlDbType.BigInt),
					new SqlParameter("@SH_yahoo", SqlDbType.BigInt),
					new SqlParameter("@SH_bing", SqlDbType.BigInt),
					new SqlParameter("@SH_youdao", SqlDbType.BigInt),
					new SqlParameter("@SH_gougou", SqlDbType.BigInt),
					new SqlParameter("@CT_beijing", SqlDbType.BigInt),
					new SqlParameter("@CT_shanghai", SqlDbType.BigInt),
					new SqlParameter("@CT_guangzhou", SqlDbType.BigInt),
					new SqlParameter("@CT_shenzhen", SqlDbType.BigInt),
					new SqlParameter("@NT_ChinaMobile", SqlDbType.BigInt),
					new SqlParameter("@NT_ChinaUnicom", SqlDbType.BigInt),
					new SqlParameter("@NT_ChinaTelecom", SqlDbType.BigInt),
					new SqlParameter("@BS_Safari", SqlDbType.BigInt),
					new SqlParameter("@BS_Chrome", SqlDbType.BigInt),
					new SqlParameter("@BS_Opera", SqlDbType.BigInt),
					new SqlParameter("@BS_IE", SqlDbType.BigInt),
					new SqlParameter("@BS_UC", SqlDbType.BigInt),
					new SqlParameter("@BS_QQ", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.types;
			parameters[2].Value = model.everyDate;
			parameters[3].Value = model.PV;
			parameters[4].Value = model.UV;
			parameters[5].Value = model.VV;
			parameters[6].Value = model.IP;
			parameters[7].Value = model.SH_google;
			parameters[8].Value = model.SH_soso;
			parameters[9].Value = model.SH_baidu;
			parameters[10].Value = model.SH_sogou;
			parameters[11].Value = model.SH_yahoo;
			parameters[12].Value = model.SH_bing;
			parameters[13].Value = model.SH_youdao;
			parameters[14].Value = model.SH_gougou;
			parameters[15].Value = model.CT_beijing;
			parameters[16].Value = model.CT_shanghai;
			parameters[17].Value = model.CT_guangzhou;
			parameters[18].Value = model.CT_shenzhen;
			parameters[19].Value = model.NT_ChinaMobile;
			parameters[20].Value = model.NT_ChinaUnicom;
			parameters[21].Value = model.NT_ChinaTelecom;
			parameters[22].Value = model.BS_Safari;
			parameters[23].Value = model.BS_Chrome;
			parameters[24].Value = model.BS_Opera;
			parameters[25].Value = model.BS_IE;
			parameters[26].Value = model.BS_UC;
			parameters[27].Value = model.BS_QQ;
			// HangBiaoShi is sent as SqlDbType.Int while every other counter is sent as BigInt.
			parameters[28].Value = model.HangBiaoShi;
			// ExecuteScalar yields the first column of the first result row, which here is the
			// value of select @@IDENTITY.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// When no scalar comes back the method returns 1 instead of an id.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// Convert.ToInt32 throws OverflowException once the identity is above
				// Int32.MaxValue (2147483647).
				return Convert.ToInt32(obj);
			}
		}
		
		
		/// <summary>
		/// SQL操作
		/// </summary>
		public Int64 UpdateSQL(string strSQL)
        {
            // Runs the caller's SQL text unchanged on this class's connection, with no parameters
            // bound, and returns the Int64 that DbHelperSQL.ExecuteQuery produces.
            return DbHelperSQL.ExecuteQuery(_ConnStr, strSQL);
        }


		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_vcount_everyDate_Model model)
		{
			// Overwrites every column of the row whose id equals model.id, so any field left at
			// its default in the model is written as that default.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_vcount_everyDate set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("types=@types,");
			strSql.Append("everyDate=@everyDate,");
			strSql.Append("PV=@PV,");
			strSql.Append("UV=@UV,");
			strSql.Append("VV=@VV,");
			strSql.Append("IP=@IP,");
			strSql.Append("SH_google=@SH_google,");
			strSql.Append("SH_soso=@SH_soso,");
			strSql.Append("SH_baidu=@SH_baidu,");
			strSql.Append("SH_sogou=@SH_sogou,");
			strSql.Append("SH_yahoo=@SH_yahoo,");
			strSql.Append("SH_bing=@SH_bing,");
			strSql.Append("SH_youdao=@SH_youdao,");
			strSql.Append("SH_gougou=@SH_gougou,");
			strSql.Append("CT_beijing=@CT_beijing,");
			strSql.Append("CT_shanghai=@CT_shanghai,");
			strSql.Append("CT_guangzhou=@CT_guangzhou,");
			strSql.Append("CT_shenzhen=@CT_shenzhen,");
			strSql.Append("NT_ChinaMobile=@NT_ChinaMobile,");
			strSql.Append("NT_ChinaUnicom=@NT_ChinaUnicom,");
			strSql.Append("NT_ChinaTelecom=@NT_ChinaTelecom,");
			strSql.Append("BS_Safari=@BS_Safari,");
			strSql.Append("BS_Chrome=@BS_Chrome,");
			strSql.Append("BS_Opera=@BS_Opera,");
			strSql.Append("BS_IE=@BS_IE,");
			strSql.Append("BS_UC=@BS_UC,");
			strSql.Append("BS_QQ=@BS_QQ,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where id=@id  ");
			// Unlike Add, @id sits at index 0 here, so every other parameter is one index higher
			// than in Add; keep the assignments below in step when adding a column.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@types", SqlDbType.BigInt),
					new SqlParameter("@everyDate", SqlDbType.DateTime),
					new SqlParameter("@PV", SqlDbType.BigInt),
					new SqlParameter("@UV", SqlDbType.BigInt),
					new SqlParameter("@VV", SqlDbType.BigInt),
					new SqlParameter("@IP", SqlDbType.BigInt),
					new SqlParameter("@SH_google", SqlDbType.BigInt),
					new SqlParameter("@SH_soso", SqlDbType.BigInt),
					new SqlParameter("@SH_baidu", SqlDbType.BigInt),
					new SqlParameter("@SH_sogou", SqlDbType.BigInt),
					new SqlParameter("@SH_yahoo", SqlDbType.BigInt),
					new SqlParameter("@SH_bing", SqlDbType.BigInt),
					new SqlParameter("@SH_youdao", SqlDbType.BigInt),
					new SqlParameter("@SH_gougou", SqlDbType.BigInt),
					new SqlParameter("@CT_beijing", SqlDbType.BigInt),
					new SqlParameter("@CT_shanghai", SqlDbType.BigInt),
					new SqlParameter("@CT_guangzhou", SqlDbType.BigInt),
					new SqlParameter("@CT_shenzhen", SqlDbType.BigInt),
					new SqlParameter("@NT_ChinaMobile", SqlDbType.BigInt),
					new SqlParameter("@NT_ChinaUnicom", SqlDbType.BigInt),
					new SqlParameter("@NT_ChinaTelecom", SqlDbType.BigInt),
					new SqlParameter("@BS_Safari", SqlDbType.BigInt),
					new SqlParameter("@BS_Chrome", SqlDbType.BigInt),
					new SqlParameter("@BS_Opera", SqlDbType.BigInt),
					new SqlParameter("@BS_IE", SqlDbType.BigInt),
					new SqlParameter("@BS_UC", SqlDbType.BigInt),
					new SqlParameter("@BS_QQ", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.types;
			parameters[3].Value = model.everyDate;
			parameters[4].Value = model.PV;
			parameters[5].Value = model.UV;
			parameters[6].Value = model.VV;
			parameters[7].Value = model.IP;
			parameters[8].Value = model.SH_google;
			parameters[9].Value = model.SH_soso;
			parameters[10].Value = model.SH_baidu;
			parameters[11].Value = model.SH_sogou;
			parameters[12].Value = model.SH_yahoo;
			parameters[13].Value = model.SH_bing;
			parameters[14].Value = model.SH_youdao;
			parameters[15].Value = model.SH_gougou;
			parameters[16].Value = model.CT_beijing;
			parameters[17].Value = model.CT_shanghai;
			parameters[18].Value = model.CT_guangzhou;
			parameters[19].Value = model.CT_shenzhen;
			parameters[20].Value = model.NT_ChinaMobile;
			parameters[21].Value = model.NT_ChinaUnicom;
			parameters[22].Value = model.NT_ChinaTelecom;
			parameters[23].Value = model.BS_Safari;
			parameters[24].Value = model.BS_Chrome;
			parameters[25].Value = model.BS_Opera;
			parameters[26].Value = model.BS_IE;
			parameters[27].Value = model.BS_UC;
			parameters[28].Value = model.BS_QQ;
			parameters[29].Value = model.HangBiaoShi;

			// The method returns nothing, so a caller cannot see whether any row matched model.id.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Deletes the row with the given id; an id that matches nothing affects no rows and
			// raises no error here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_vcount_everyDate ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_vcount_everyDate_Model GetModel(long id)
		{
			
			// Reads the row with the given id into a new model, or returns null when no row
			// matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,types,everyDate,PV,UV,VV,IP,SH_google,SH_soso,SH_baidu,SH_sogou,SH_yahoo,SH_bing,SH_youdao,SH_gougou,CT_beijing,CT_shanghai,CT_guangzhou,CT_shenzhen,NT_ChinaMobile,NT_ChinaUnicom,NT_ChinaTelecom,BS_Safari,BS_Chrome,BS_Opera,BS_IE,BS_UC,BS_QQ,HangBiaoShi from wap_vcount_everyDate ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// The model is created before the query, so any field whose column is NULL keeps the
			// model's default value.
			BralaRia.ClassManager.Model.wap_vcount_everyDate_Model model=new BralaRia.ClassManager.Model.wap_vcount_everyDate_Model();
			// Only Tables[0] is read below, so the helper must return a DataSet with at least one
			// table.
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// top 1 limits the result to at most one row, so only Rows[0] is ever mapped.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column comes back as DBNull, whose ToString is the empty string, so this
				// check skips NULL columns instead of letting long.Parse throw FormatException.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["types"].ToString()!="")
				{
					model.types=long.Parse(ds.Tables[0].Rows[0]["types"].ToString());
				}
				if(ds.Tables[0].Rows[0]["everyDate"].ToString()!="")
				{
					// The date is turned into text and parsed back using the current culture both
					// times, so it round-trips as long as the culture does not change between the
					// two calls.
					model.everyDate=DateTime.Parse(ds.Tables[0].Rows[0]["everyDate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["PV"].ToString()!="")
				{
					model.PV=long.Parse(ds.Tables[0].Rows[0]["PV"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UV"].ToString()!="")
				{
					model.UV=long.Parse(ds.Tables[0].Rows[0]["UV"].ToString());
				}
				if(ds.Tables[0].Rows[0]["VV"].ToString()!="")
				{
					model.VV=long.Parse(ds.Tables[0].Rows[0]["VV"].ToString());
				}
				if(ds.Tables[0].Rows[0]["IP"].ToString()!="")
				{
					model.IP=long.Parse(ds.Tables[0].Rows[0]["IP"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SH_google"].ToString()!="")
				{
					model.SH_google=long.Parse(ds.Tables[0].Rows[0]["SH_google"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SH_soso"].ToString()!="")
				{
					model.SH_soso=long.Parse(ds.Tables[0].Rows[0]["SH_soso"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SH_baidu"].ToString()!="")
				{
					model.SH_baidu=long.Parse(ds.Tables[0].Rows[0]["SH_baidu"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SH_sogou"].ToString()!="")
				{
					model.SH_sogou=long.Parse(ds.Tables[0].Rows[0]["SH_sogou"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SH_yahoo"].ToString()!="")
				{
					model.SH_yahoo=long.Parse(ds.Tables[0].Rows[0]["SH_yahoo"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SH_bing"].ToString()!="")
				{
					model.SH_bing=long.Parse(ds.Tables[0].Rows[0]["SH_bing"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SH_youdao"].ToString()!="")
				{
					model.SH_youdao=long.Parse(ds.Tables[0].Rows[0]["SH_youdao"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SH_gougou"].ToString()!="")
				{
					model.SH_gougou=long.Parse(ds.Tables[0].Rows[0]["SH_gougou"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CT_beijing"].ToString()!="")
				{
					model.CT_beijing=long.Parse(ds.Tables[0].Rows[0]["CT_beijing"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CT_shanghai"].ToString()!="")
				{
					model.CT_shanghai=long.Parse(ds.Tables[0].Rows[0]["CT_shanghai"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CT_guangzhou"].ToString()!="")
				{
					model.CT_guangzhou=long.Parse(ds.Tables[0].Rows[0]["CT_guangzhou"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CT_shenzhen"].ToString()!="")
				{
					model.CT_shenzhen=long.Parse(ds.Tables[0].Rows[0]["CT_shenzhen"].ToString());
				}
				if(ds.Tables[0].Rows[0]["NT_ChinaMobile"].ToString()!="")
				{
					model.NT_ChinaMobile=long.Parse(ds.Tables[0].Rows[0]["NT_ChinaMobile"].ToString());
				}
				if(ds.Tables[0].Rows[0]["NT_ChinaUnicom"].ToString()!="")
				{
					model.NT_ChinaUnicom=long.Parse(ds.Tables[0].Rows[0]["NT_ChinaUnicom"].ToString());
				}
				if(ds.Tables[0].Rows[0]["NT_ChinaTelecom"].ToString()!="")
				{
					model.NT_ChinaTelecom=long.Parse(ds.Tables[0].Rows[0]["NT_ChinaTelecom"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BS_Safari"].ToString()!="")
				{
					model.BS_Safari=long.Parse(ds.Tables[0].Rows[0]["BS_Safari"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BS_Chrome"].ToString()!="")
				{
					model.BS_Chrome=long.Parse(ds.Tables[0].Rows[0]["BS_Chrome"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BS_Opera"].ToString()!="")
				{
					model.BS_Opera=long.Parse(ds.Tables[0].Rows[0]["BS_Opera"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BS_IE"].ToString()!="")
				{
					model.BS_IE=long.Parse(ds.Tables[0].Rows[0]["BS_IE"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BS_UC"].ToString()!="")
				{
					model.BS_UC=long.Parse(ds.Tables[0].Rows[0]["BS_UC"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BS_QQ"].ToString()!="")
				{
					model.BS_QQ=long.Parse(ds.Tables[0].Rows[0]["BS_QQ"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				// A null result, not an empty model, signals that the id was not found.
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Counts the rows matching strWhere, which is appended verbatim after where; blank or
			// whitespace-only text counts the whole table, and a null strWhere throws
			// NullReferenceException on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_vcount_everyDate ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The count comes back as an object and is converted through ToString and int.Parse
            // rather than by a cast.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Uses the same filter rules as GetListCount and returns every column of every
			// matching row, with no ordering.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,types,everyDate,PV,UV,VV,IP,SH_google,SH_soso,SH_baidu,SH_sogou,SH_yahoo,SH_bing,SH_youdao,SH_gougou,CT_beijing,CT_shanghai,CT_guangzhou,CT_shenzhen,NT_ChinaMobile,NT_ChinaUnicom,NT_ChinaTelecom,BS_Safari,BS_Chrome,BS_Opera,BS_IE,BS_UC,BS_QQ,HangBiaoShi ");
			strSql.Append(" FROM wap_vcount_everyDate ");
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
			// Example: Top=10, strWhere "siteid=1" and filedOrder "id desc" build select  top 10
			// id,... FROM wap_vcount_everyDate  where siteid=1 order by id desc.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less drops the top clause, which returns all matching rows; top must
			// come straight after select, before the column list.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,types,everyDate,PV,UV,VV,IP,SH_google,SH_soso,SH_baidu,SH_sogou,SH_yahoo,SH_bing,SH_youdao,SH_gougou,CT_beijing,CT_shanghai,CT_guangzhou,CT_shenzhen,NT_ChinaMobile,NT_ChinaUnicom,NT_ChinaTelecom,BS_Safari,BS_Chrome,BS_Opera,BS_IE,BS_UC,BS_QQ,HangBiaoShi ");
			strSql.Append(" FROM wap_vcount_everyDate ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is inserted as written, so it may name several columns and directions,
			// such as "everyDate desc, id asc"; blank text leaves the rows unordered.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string  strWhere)
		{
			// Paging is done by the stored procedure UP_GetRecordByPage; this method only sets the
			// parameter values, and the procedure decides how each page is cut.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					 new System.Data.SqlClient.SqlParameter("@strWhere", SqlDbType.VarChar)
					};
			parameters[0].Value = "wap_vcount_everyDate";
			// The field name passed to the procedure is fixed to hangbiaoshi, and IsReCount is
			// fixed to 0, for every call.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			// OrderType arrives as an int but is bound to a Bit parameter.
			parameters[5].Value = OrderType;
			// strWhere goes to the procedure as a VarChar value, and the procedure decides how it
			// is applied.
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			// Works like the previous overload but goes through UP_GetRecordByPageOrder, with the
			// caller choosing the shown columns, the ordering column and the TotalCount value
			// passed on.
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
					 new System.Data.SqlClient.SqlParameter("@strWhere", SqlDbType.VarChar)
					};
			parameters[0].Value = "wap_vcount_everyDate";
			parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}


        #endregion  BasicMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_vcount_everyDate_Model GetModel_Today(long siteid, long types)
        {
            // Before reading, deletes duplicate rows for today. A row a of this siteid and types
            // is deleted when another row of the same pair is dated today, on the same day as a,
            // and has a smaller ID, which also makes a one of today's rows. For example, today's
            // rows with ids 7, 9 and 12 leave only 7, and rows from earlier days are untouched.
            // The unqualified ID in the subquery binds to the inner table. ExecuteDataset runs the
            // delete, and its result is discarded.
            DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "delete  a from  wap_vcount_everydate a where siteid=" + siteid.ToString() + " and types=" + types.ToString() + " and   exists(select 1 from wap_vcount_everydate where siteid=" + siteid.ToString() + " and types=" + types.ToString() + " and DateDiff(dd,everyDate,getdate()) =0 and DateDiff(dd,everyDate,getdate())=DateDiff(dd,a.everyDate,getdate()) and ID<a.ID)");
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,types,everyDate,PV,UV,VV,IP,SH_google,SH_soso,SH_baidu,SH_sogou,SH_yahoo,SH_bing,SH_youdao,SH_gougou,CT_beijing,CT_shanghai,CT_guangzhou,CT_shenzhen,NT_ChinaMobile,NT_ChinaUnicom,NT_ChinaTelecom,BS_Safari,BS_Chrome,BS_Opera,BS_IE,BS_UC,BS_QQ,HangBiaoShi from wap_vcount_everyDate ");
            // DateDiff(dd,everyDate,getdate())=0 matches any time on the database server's current
            // date, so "today" is the server's day, not the caller's.
            strSql.Append(" where siteid=@siteid and types=@types and DateDiff(dd,everyDate,getdate())=0 ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@types", SqlDbType.BigInt)
                                        };
            // siteid and types are bound as parameters here, while the delete above builds the
            // same values into the SQL text.
            parameters[0].Value = siteid;
            parameters[1].Value = types;

            BralaRia.ClassManager.Model.wap_vcount_everyDate_Model model = new BralaRia.ClassManager.Model.wap_vcount_everyDate_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Maps the row with the same NULL-skipping rules as GetModel; a null result means no
            // row exists for today.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["types"].ToString() != "")
                {
                    model.types = long.Parse(ds.Tables[0].Rows[0]["types"].ToString());
                }
                if (ds.Tables[0].Rows[0]["everyDate"].ToString() != "")
                {
                    model.everyDate = DateTime.Parse(ds.Tables[0].Rows[0]["everyDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["PV"].ToString() != "")
                {
                    model.PV = long.Parse(ds.Tables[0].Rows[0]["PV"].ToString());
                }
                if (ds.Tables[0].Rows[0]["UV"].ToString() != "")
                {
                    model.UV = long.Parse(ds.Tables[0].Rows[0]["UV"].ToString());
                }
                if (ds.Tables[0].Rows[0]["VV"].ToString() != "")
                {
                    model.VV = long.Parse(ds.Tables[0].Rows[0]["VV"].ToString());
                }
                if (ds.Tables[0].Rows[0]["IP"].ToString() != "")
                {
                    model.IP = long.Parse(ds.Tables[0].Rows[0]["IP"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SH_google"].ToString() != "")
                {
                    model.SH_google = long.Parse(ds.Tables[0].Rows[0]["SH_google"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SH_soso"].ToString() != "")
                {
                    model.SH_soso = long.Parse(ds.Tables[0].Rows[0]["SH_soso"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SH_baidu"].ToString() != "")
                {
                    model.SH_baidu = long.Parse(ds.Tables[0].Rows[0]["SH_baidu"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SH_sogou"].ToString() != "")
                {
                    model.SH_sogou = long.Parse(ds.Tables[0].Rows[0]["SH_sogou"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SH_yahoo"].ToString() != "")
                {
                    model.SH_yahoo = long.Parse(ds.Tables[0].Rows[0]["SH_yahoo"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SH_bing"].ToString() != "")
                {
                    model.SH_bing = long.Parse(ds.Tables[0].Rows[0]["SH_bing"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SH_youdao"].ToString() != "")
                {
                    model.SH_youdao = long.Parse(ds.Tables[0].Rows[0]["SH_youdao"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SH_gougou"].ToString() != "")
                {
                    model.SH_gougou = long.Parse(ds.Tables[0].Rows[0]["SH_gougou"].ToString());
                }
                if (ds.Tables[0].Rows[0]["CT_beijing"].ToString() != "")
                {
                    model.CT_beijing = long.Parse(ds.Tables[0].Rows[0]["CT_beijing"].ToString());
                }
                if (ds.Tables[0].Rows[0]["CT_shanghai"].ToString() != "")
                {
                    model.CT_shanghai = long.Parse(ds.Tables[0].Rows[0]["CT_shanghai"].ToString());
                }
                if (ds.Tables[0].Rows[0]["CT_guangzhou"].ToString() != "")
                {
                    model.CT_guangzhou = long.Parse(ds.Tables[0].Rows[0]["CT_guangzhou"].ToString());
                }
                if (ds.Tables[0].Rows[0]["CT_shenzhen"].ToString() != "")
                {
                    model.CT_shenzhen = long.Parse(ds.Tables[0].Rows[0]["CT_shenzhen"].ToString());
                }
                if (ds.Tables[0].Rows[0]["NT_ChinaMobile"].ToString() != "")
                {
                    model.NT_ChinaMobile = long.Parse(ds.Tables[0].Rows[0]["NT_ChinaMobile"].ToString());
                }
                if (ds.Tables[0].Rows[0]["NT_ChinaUnicom"].ToString() != "")
                {
                    model.NT_ChinaUnicom = long.Parse(ds.Tables[0].Rows[0]["NT_ChinaUnicom"].ToString());
                }
                if (ds.Tables[0].Rows[0]["NT_ChinaTelecom"].ToString() != "")
                {
                    model.NT_ChinaTelecom = long.Parse(ds.Tables[0].Rows[0]["NT_ChinaTelecom"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BS_Safari"].ToString() != "")
                {
                    model.BS_Safari = long.Parse(ds.Tables[0].Rows[0]["BS_Safari"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BS_Chrome"].ToString() != "")
                {
                    model.BS_Chrome = long.Parse(ds.Tables[0].Rows[0]["BS_Chrome"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BS_Opera"].ToString() != "")
                {
                    model.BS_Opera = long.Parse(ds.Tables[0].Rows[0]["BS_Opera"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BS_IE"].ToString() != "")
                {
                    model.BS_IE = long.Parse(ds.Tables[0].Rows[0]["BS_IE"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BS_UC"].ToString() != "")
                {
                    model.BS_UC = long.Parse(ds.Tables[0].Rows[0]["BS_UC"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BS_QQ"].ToString() != "")
                {
                    model.BS_QQ = long.Parse(ds.Tables[0].Rows[0]["BS_QQ"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 分页获取数据列表(用于标签报表)
        /// </summary>
        public List<wap_vcount_everyDate_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Runs the same UP_GetRecordByPageOrder call as the seven-argument GetList, then turns
            // each returned row into a model.
            StringBuilder strSql = new StringBuilder();
            List<wap_vcount_everyDate_Model> model = new List<wap_vcount_everyDate_Model>();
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
					 new System.Data.SqlClient.SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            parameters[0].Value = "wap_vcount_everyDate";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            // TotalCount, PageSize and PageIndex arrive as long values but are bound to Int
            // parameters.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            #region//数据转模型
            // Returns null, not an empty list, when no table or no row comes back, so callers must
            // check for null before iterating.
            if ((ds != null) && (ds.Tables.Count > 0))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
						wap_vcount_everyDate_Model p = new wap_vcount_everyDate_Model();
						// ShowFldName must include every column read below, otherwise the DataRow
						// indexer throws ArgumentException. Only types is checked for NULL, so a
						// NULL in any other column read here makes long.Parse or DateTime.Parse
						// throw FormatException.
						p.id = long.Parse(dr["id"].ToString());
						p.siteid=long.Parse(dr["siteid"].ToString());
						if(dr["types"].ToString()!="")
						{
						p.types=long.Parse(dr["types"].ToString());
						}
						p.everyDate=DateTime.Parse(dr["everyDate"].ToString());
						p.PV=long.Parse(dr["PV"].ToString());
						p.UV=long.Parse(dr["UV"].ToString());
						p.VV=long.Parse(dr["VV"].ToString());
						p.IP=long.Parse(dr["IP"].ToString());
						p.SH_google=long.Parse(dr["SH_google"].ToString());
						p.SH_soso=long.Parse(dr["SH_soso"].ToString());
						p.SH_baidu=long.Parse(dr["SH_baidu"].ToString());
						p.SH_sogou=long.Parse(dr["SH_sogou"].ToString());
						p.SH_yahoo=long.Parse(dr["SH_yahoo"].ToString());
						p.SH_bing=long.Parse(dr["SH_bing"].ToString());
						p.SH_youdao=long.Parse(dr["SH_youdao"].ToString());
						p.SH_gougou=long.Parse(dr["SH_gougou"].ToString());
						p.CT_beijing=long.Parse(dr["CT_beijing"].ToString());
						p.CT_shanghai=long.Parse(dr["CT_shanghai"].ToString());
						p.CT_guangzhou=long.Parse(dr["CT_guangzhou"].ToString());
						p.CT_shenzhen=long.Parse(dr["CT_shenzhen"].ToString());
						p.NT_ChinaMobile=long.Parse(dr["NT_ChinaMobile"].ToString());
						p.NT_ChinaUnicom=long.Parse(dr["NT_ChinaUnicom"].ToString());
						p.NT_ChinaTelecom=long.Parse(dr["NT_ChinaTelecom"].ToString());
						p.BS_Safari=long.Parse(dr["BS_Safari"].ToString());
						p.BS_Chrome=long.Parse(dr["BS_Chrome"].ToString());
						p.BS_Opera=long.Parse(dr["BS_Opera"].ToString());
						p.BS_UC=long.Parse(dr["BS_UC"].ToString());
						p.BS_QQ=long.Parse(dr["BS_QQ"].ToString());
						// HangBiaoShi is not read in this loop, so each model keeps its default
						// value for it.
						p.BS_IE=long.Parse(dr["BS_IE"].ToString());
                        model.Add(p);
                    }
                    return model;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
            #endregion
        }

        /// <summary>
        /// 分页获取数据列表(用于标签报表)
        /// </summary>
        public List<wap_vcount_everyDate_Model> GetReportListVo(long siteid, long types)
        {
            // Builds the report from one query that unions eight single-row selects over this
            // siteid and types. Each select is tagged with a text label in the types column and a
            // position from '1' to '8' in hangbiaoshi.
            StringBuilder strSql = new StringBuilder();
            List<wap_vcount_everyDate_Model> model = new List<wap_vcount_everyDate_Model>();
            strSql.Append("select * from (  ");
            // Rows 1 to 3 each take one row dated 0, 1 or 2 days before the server's current date.
            // If several rows fall on that day, top 1 without order by returns any one of them,
            // and if none do, that row is absent.
            strSql.Append("select top 1 pv,uv,vv,ip, '今日' as types ,'1' as hangbiaoshi from wap_vcount_everyDate  where DateDiff(dd,everyDate,getdate())=0 and siteid="+siteid.ToString()+" and types='"+types.ToString()+"' ");
            strSql.Append("union ");
            strSql.Append("select top 1 pv,uv,vv,ip,'昨天' as types ,'2' as hangbiaoshi from wap_vcount_everyDate  where DateDiff(dd,everyDate,getdate())=1 and siteid="+siteid.ToString()+" and types='"+types.ToString()+"' ");
            strSql.Append("union ");
            strSql.Append("select top 1 pv,uv,vv,ip,'前天' as types ,'3' as hangbiaoshi from wap_vcount_everyDate  where DateDiff(dd,everyDate,getdate())=2 and siteid="+siteid.ToString()+" and types='"+types.ToString()+"' ");
            strSql.Append("union ");
            // Rows 4 to 6 sum the counters over rows in the same week, month or year as the
            // server's current date, by DATEDIFF's boundary count. An aggregate without group by
            // always yields one row, with NULL sums when nothing matches.
            strSql.Append("select  sum(pv),sum(uv),sum(vv),sum(ip),'本周' as types ,'4' as hangbiaoshi from wap_vcount_everyDate  where datediff(week,everyDate,getdate())=0 and siteid="+siteid.ToString()+" and types='"+types.ToString()+"' ");
            strSql.Append("union ");
            strSql.Append("select sum(pv),sum(uv),sum(vv),sum(ip),'本月' as types ,'5' as hangbiaoshi from wap_vcount_everyDate  where datediff(month,everyDate,getdate())=0 and siteid="+siteid.ToString()+" and types='"+types.ToString()+"' ");
            strSql.Append("union ");
            strSql.Append("select  sum(pv),sum(uv),sum(vv),sum(ip),'今年' as types ,'6' as hangbiaoshi from wap_vcount_everyDate  where datediff(year,everyDate,getdate())=0 and siteid="+siteid.ToString()+" and types='"+types.ToString()+"' ");
            strSql.Append("union ");
            // avg over the integer counters returns an integer in SQL Server and drops the
            // fraction; for example, PV values 3 and 4 average to 3.
            strSql.Append("select avg(pv),avg(uv),avg(vv),avg(ip),'历史平均' as types ,'7' as hangbiaoshi from wap_vcount_everyDate  where siteid="+siteid.ToString()+" and types='"+types.ToString()+"' ");
            strSql.Append("union ");
            // Each select carries a different label, so union, which removes duplicate rows, never
            // merges two of them.
            strSql.Append("select max(pv),max(uv),max(vv),max(ip),'历史最高' as types ,'8' as hangbiaoshi from wap_vcount_everyDate  where siteid="+siteid.ToString()+" and types='"+types.ToString()+"' ");
            // hangbiaoshi is a string, so the ordering is textual, which matches numeric order for
            // the single digits '1' to '8'. The five aggregate rows are always present, so the
            // list holds between five and eight entries.
            strSql.Append(") a order by hangbiaoshi asc ");
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            #region//数据转模型
            if ((ds != null) && (ds.Tables.Count > 0))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
						
						wap_vcount_everyDate_Model p = new wap_vcount_everyDate_Model();
						// The query returns lowercase pv, uv, vv, ip and hangbiaoshi, and DataRow
						// lookup falls back to a case-insensitive match, so "PV" still finds pv.
						// NULL sums from empty periods are skipped, leaving the model's default.
						if(dr["PV"].ToString()!="")
						{
						p.PV=long.Parse(dr["PV"].ToString());
						}
						if(dr["UV"].ToString()!="")
						{
						p.UV=long.Parse(dr["UV"].ToString());
						}
						if(dr["VV"].ToString()!="")
						{
						p.VV=long.Parse(dr["VV"].ToString());
						}
						if(dr["IP"].ToString()!="")
						{
						p.IP=long.Parse(dr["IP"].ToString());
						}
                        // The outer types column holds the text label, not the numeric types
                        // value, so it goes into ReportName; id, siteid and types stay unset on
                        // these models.
                        p.ReportName = dr["types"].ToString();
						if(dr["HangBiaoShi"].ToString()!="")
						{
						p.HangBiaoShi=long.Parse(dr["HangBiaoShi"].ToString());
						}
                        model.Add(p);
                    }
                    return model;
                }
                else
                {
                    // Reached only when the query returns a table with no rows at all.
                    return null;
                }
            }
            else
            {
                return null;
            }
            #endregion
        }
    }
}
