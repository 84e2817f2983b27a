/*
 * Stores and queries visit records in wap2_visitZone. Each record holds a site, a visiting user
 * and nickname, a visited user and nickname, and a time, keyed by an identity id. The constructor
 * resolves a connection string, and every method passes it to DbHelperSQL with freshly built SQL.
 * Add returns the new id, and Update and Delete address a row by id. GetModel and GetListVo turn
 * DataRows into wap2_visitZone_Model objects with the same parsing that tolerates NULL. The
 * GetList overloads return raw DataSets, built either from caller where/order text or through the
 * two paging procedures.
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
	/// 数据访问类:wap2_visitZone
	/// </summary>
	public class wap2_visitZone_DAL
	{
		/// <summary>
		/// Always replaced by the constructor argument before any use.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		private string _ConnStr = "";
		public wap2_visitZone_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// Every method below uses this one connection string, so an instance is bound to a
			// single database for its lifetime.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap2_visitZone_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap2_visitZone(");
			strSql.Append("siteid,userid,nickname,touserid,tonickname,addtime)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@userid,@nickname,@touserid,@tonickname,@addtime)");
			// Appending ";select @@IDENTITY" makes the same batch return the id generated by the
			// insert as its scalar result, so one round trip yields the new key.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@touserid", SqlDbType.BigInt),
					new SqlParameter("@tonickname", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.nickname;
			parameters[3].Value = model.touserid;
			parameters[4].Value = model.tonickname;
			parameters[5].Value = model.addtime;
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// When the scalar comes back null, Add returns 1. Otherwise the identity value is
			// passed through Convert.ToInt32 and returned.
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
		public void Update(wap2_visitZone_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap2_visitZone set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("userid=@userid,");
			strSql.Append("nickname=@nickname,");
			strSql.Append("touserid=@touserid,");
			strSql.Append("tonickname=@tonickname,");
			strSql.Append("addtime=@addtime");
			// Every column except id is overwritten from the model. Any property the caller left
			// at its default is stored as that default, so to change only some fields, load the
			// row with GetModel first.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@touserid", SqlDbType.BigInt),
					new SqlParameter("@tonickname", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime)};
			// Values are tied to the SQL by parameter name, so the array order only has to agree
			// with the index assignments here, not with the SET clause.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.nickname;
			parameters[4].Value = model.touserid;
			parameters[5].Value = model.tonickname;
			parameters[6].Value = model.addtime;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap2_visitZone ");
			// Removes the row with this id, whatever its siteid; the caller must check ownership
			// if that matters.
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap2_visitZone_Model GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,userid,nickname,touserid,tonickname,addtime from wap2_visitZone ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;

			wap2_visitZone_Model model=new wap2_visitZone_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// Only the first table and its first row are read; with no row the method returns null
			// rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				// String columns are assigned without a check, because a NULL nickname simply
				// becomes "" through DBNull.ToString().
				model.nickname=ds.Tables[0].Rows[0]["nickname"].ToString();
				if(ds.Tables[0].Rows[0]["touserid"].ToString()!="")
				{
					model.touserid=long.Parse(ds.Tables[0].Rows[0]["touserid"].ToString());
				}
				model.tonickname=ds.Tables[0].Rows[0]["tonickname"].ToString();
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					// The column is turned into text and parsed back with the current culture, so
					// the time round-trips to the second but not to finer fractions.
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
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
			strSql.Append(" FROM wap2_visitZone ");
			// strWhere is inserted verbatim after " where "; it must not be null, and blank text
			// counts the whole table.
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
			strSql.Append("select id,siteid,userid,nickname,touserid,tonickname,addtime ");
			strSql.Append(" FROM wap2_visitZone ");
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
			// When Top is 0 or less, TOP is dropped and all matching rows are returned, for
			// example Top 20 gives "select  top 20 id,siteid,...". A blank filedOrder leaves the
			// order to the server.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,userid,nickname,touserid,tonickname,addtime ");
			strSql.Append(" FROM wap2_visitZone ");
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
			// This overload uses the simpler UP_GetRecordByPage procedure, which takes no
			// display-column list or order-column name.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap2_visitZone";
			// The key column "id" and an IsReCount of 0 are fixed here, and OrderType is sent as a
			// Bit, so it acts only as a two-way switch.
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
			// The general paging form lets the caller choose the columns to show (ShowFldName),
			// the ordering (OrderfldName) and the TotalCount passed through, while StatfldName
			// stays "".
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
			parameters[0].Value = "wap2_visitZone";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName and IsReCount are constant here as in the other paging calls, so the
			// procedure always gets "" and 0 for them.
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
		public List<wap2_visitZone_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
		{
			// Like the paging GetList above, but it maps the rows into models. The long arguments
			// are bound to Int parameters, so PageSize, PageIndex and TotalCount must fit in int
			// range.
			StringBuilder strSql=new StringBuilder();
			List<wap2_visitZone_Model> listVos = new List<wap2_visitZone_Model>();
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
			parameters[0].Value = "wap2_visitZone";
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
			// When the DataSet is null, has no tables or has no rows, the method returns null, not
			// an empty list, so callers need a null check before iterating.
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				// Each row goes through the same NULL-tolerant mapping as GetModel. A column
				// missing from ShowFldName makes the dataRow indexer throw, so the shown columns
				// must include all seven names read below.
				foreach (DataRow dataRow in ds.Tables[0].Rows)
				{
					wap2_visitZone_Model model = new wap2_visitZone_Model();
					if(dataRow["id"].ToString()!="")
					{
						model.id=long.Parse(dataRow["id"].ToString());
					}
					if(dataRow["siteid"].ToString()!="")
					{
						model.siteid=long.Parse(dataRow["siteid"].ToString());
					}
					if(dataRow["userid"].ToString()!="")
					{
						model.userid=long.Parse(dataRow["userid"].ToString());
					}
					model.nickname=dataRow["nickname"].ToString();
					if(dataRow["touserid"].ToString()!="")
					{
						model.touserid=long.Parse(dataRow["touserid"].ToString());
					}
					model.tonickname=dataRow["tonickname"].ToString();
					if(dataRow["addtime"].ToString()!="")
					{
						model.addtime=DateTime.Parse(dataRow["addtime"].ToString());
					}
					// Rows are added in the order the procedure returned them, which keeps the
					// paging order.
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
