/*
 * Reads and writes rows of wap2_user_style, where each row pairs a user_id with a style_id, in the
 * database named by the instance passed to the constructor. Each method builds its SQL text with a
 * StringBuilder and hands it to DbHelperSQL along with the connection string stored at
 * construction. Beyond that string, no state is kept between calls. Single-row calls bind both ids
 * as BigInt parameters. The list and count calls paste caller text into the statement as it
 * stands, and the paged list hands its work to the UP_GetRecordByPageOrder procedure.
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
	/// 数据访问类:wap2_user_style
	/// </summary>
	public class wap2_user_style_DAL
	{
		/// <summary>
		/// The constructor shown always overwrites this default with its argument, so only the
		/// passed instance name reaches PubConstant.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		private string _ConnStr = "";
		public wap2_user_style_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// The connection string is resolved once per instance and reused by every method, so
			// reaching a different configured database needs a new instance.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(wap2_user_style_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap2_user_style(");
			// The table has no identity column to read back here, so the row is defined only by
			// the id pair and the method returns nothing.
			strSql.Append("user_id,style_id)");
			strSql.Append(" values (");
			strSql.Append("@user_id,@style_id)");
			SqlParameter[] parameters = {
					new SqlParameter("@user_id", SqlDbType.BigInt),
					new SqlParameter("@style_id", SqlDbType.BigInt)};
			parameters[0].Value = model.user_id;
			parameters[1].Value = model.style_id;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int user_id, int style_id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap2_user_style ");
			strSql.Append(" where user_id=@user_id and style_id=@style_id ");
			SqlParameter[] parameters = {
					new SqlParameter("@user_id", SqlDbType.BigInt),
					new SqlParameter("@style_id", SqlDbType.BigInt)};
			// A row is deleted only when both ids match; because the signature takes int, only ids
			// within int range can be passed.
			parameters[0].Value = user_id;
			parameters[1].Value = style_id;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap2_user_style_Model GetModel(int user_id, int style_id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 user_id,style_id from wap2_user_style ");
			strSql.Append(" where user_id=@user_id and style_id=@style_id ");
			SqlParameter[] parameters = {
					new SqlParameter("@user_id", SqlDbType.BigInt),
					new SqlParameter("@style_id", SqlDbType.BigInt)};
			parameters[0].Value = user_id;
			parameters[1].Value = style_id;

			// The model is built before the query, but it is returned only when a row comes back;
			// with no row the caller gets null and must check for it.
			wap2_user_style_Model model=new wap2_user_style_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives "", so a NULL column leaves the property at its default
				// instead of making long.Parse throw.
				if(ds.Tables[0].Rows[0]["user_id"].ToString()!="")
				{
					model.user_id=long.Parse(ds.Tables[0].Rows[0]["user_id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["style_id"].ToString()!="")
				{
					model.style_id=long.Parse(ds.Tables[0].Rows[0]["style_id"].ToString());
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap2_user_style ");
			// strWhere must not be null, since Trim is called on it, and it is inserted as raw SQL
			// text. For example, "user_id=5" gives "select count(*) FROM wap2_user_style  where
			// user_id=5", while blank text counts every row.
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
			strSql.Append("select user_id,style_id ");
			strSql.Append(" FROM wap2_user_style ");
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
			// When Top is 0 or negative, TOP is left out and every matching row is returned; Top
			// 10 gives "select  top 10 user_id,style_id ...". An empty filedOrder adds no ORDER
			// BY.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" user_id,style_id ");
			strSql.Append(" FROM wap2_user_style ");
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
			// The table name is fixed, and StatfldName "" and IsReCount 0 are always sent as
			// constants. OrderType goes over as a Bit, so the procedure sees it only as on or off.
			parameters[0].Value = "wap2_user_style";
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
		#endregion  BasicMethod
	}
}
