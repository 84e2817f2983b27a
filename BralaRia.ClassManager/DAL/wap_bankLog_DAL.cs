/*
 * Stores and queries rows of the wap_bankLog table, each holding a site and user id, an
 * actionName, money and leftMoney kept as text, the operator's id and nickname, a remark, an ip
 * and a timestamp. Every method builds one statement and runs it through DbHelperSQL on the
 * connection string resolved in the constructor. Inserts, updates, deletes and single-row reads
 * bind values as parameters, whereas count and list queries append caller-supplied where and order
 * text directly. GetModel and GetListVo map rows to wap_bankLog_Model, and the paged overloads
 * leave paging to the UP_GetRecordByPage and UP_GetRecordByPageOrder procedures.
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
	/// 数据访问类:wap_bankLog
	/// </summary>
	public class wap_bankLog_DAL
	{
		/// <summary>
		/// Both initial values are replaced by the only constructor, so the connection used always
		/// comes from the name passed in.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		private string _ConnStr = "";
		public wap_bankLog_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// Resolved once; every later query on this instance runs against this connection
			// string.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_bankLog_Model model)
		{
			// The id column is not inserted; the database generates it, and the select @@IDENTITY
			// in the same batch hands that value back.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_bankLog(");
			strSql.Append("siteid,userid,actionName,money,leftMoney,opera_userid,opera_nickname,remark,ip,addtime,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@userid,@actionName,@money,@leftMoney,@opera_userid,@opera_nickname,@remark,@ip,@addtime,@HangBiaoShi)");
			strSql.Append(";select @@IDENTITY");
			// money and leftMoney are bound as NVarChar, so they are stored exactly as the model's
			// text, with no numeric conversion here.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@actionName", SqlDbType.NVarChar),
					new SqlParameter("@money", SqlDbType.NVarChar),
					new SqlParameter("@leftMoney", SqlDbType.NVarChar),
					new SqlParameter("@opera_userid", SqlDbType.BigInt),
					new SqlParameter("@opera_nickname", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@ip", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.actionName;
			parameters[3].Value = model.money;
			parameters[4].Value = model.leftMoney;
			parameters[5].Value = model.opera_userid;
			parameters[6].Value = model.opera_nickname;
			parameters[7].Value = model.remark;
			parameters[8].Value = model.ip;
			parameters[9].Value = model.addtime;
			parameters[10].Value = model.HangBiaoShi;
			// With no result set from the insert, the scalar ExecuteScalar returns is the
			// @@IDENTITY value.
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
		public void Update(wap_bankLog_Model model)
		{
			// Every column except id is rewritten from the model, so updating one field requires a
			// model whose other fields already hold the row's current values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_bankLog set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("userid=@userid,");
			strSql.Append("actionName=@actionName,");
			strSql.Append("money=@money,");
			strSql.Append("leftMoney=@leftMoney,");
			strSql.Append("opera_userid=@opera_userid,");
			strSql.Append("opera_nickname=@opera_nickname,");
			strSql.Append("remark=@remark,");
			strSql.Append("ip=@ip,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// Only the row with this id is targeted; if none exists nothing changes, and the
			// discarded ExecuteNonQuery result means no error reaches the caller.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@actionName", SqlDbType.NVarChar),
					new SqlParameter("@money", SqlDbType.NVarChar),
					new SqlParameter("@leftMoney", SqlDbType.NVarChar),
					new SqlParameter("@opera_userid", SqlDbType.BigInt),
					new SqlParameter("@opera_nickname", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@ip", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// The array begins with @id although the SQL text ends with it; binding is by name, so
			// the indexes follow the array.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.actionName;
			parameters[4].Value = model.money;
			parameters[5].Value = model.leftMoney;
			parameters[6].Value = model.opera_userid;
			parameters[7].Value = model.opera_nickname;
			parameters[8].Value = model.remark;
			parameters[9].Value = model.ip;
			parameters[10].Value = model.addtime;
			parameters[11].Value = model.HangBiaoShi;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			// Deletes the row with the given id; an id that matches nothing is not reported
			// because the affected-row count is not returned.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_bankLog ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_bankLog_Model GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			// top 1 keeps the result to one row, which is all the mapping below reads.
			strSql.Append("select  top 1 id,siteid,userid,actionName,money,leftMoney,opera_userid,opera_nickname,remark,ip,addtime,HangBiaoShi from wap_bankLog ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;

			// The model is created before the query but returned only when a row is found;
			// otherwise the method returns null.
			wap_bankLog_Model model=new wap_bankLog_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString gives an empty string, so this check leaves a NULL numeric
				// column at the model's default instead of letting long.Parse throw.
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
				model.actionName=ds.Tables[0].Rows[0]["actionName"].ToString();
				// money and leftMoney are copied as text, not parsed; a NULL value becomes an
				// empty string.
				model.money=ds.Tables[0].Rows[0]["money"].ToString();
				model.leftMoney=ds.Tables[0].Rows[0]["leftMoney"].ToString();
				if(ds.Tables[0].Rows[0]["opera_userid"].ToString()!="")
				{
					model.opera_userid=long.Parse(ds.Tables[0].Rows[0]["opera_userid"].ToString());
				}
				model.opera_nickname=ds.Tables[0].Rows[0]["opera_nickname"].ToString();
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				model.ip=ds.Tables[0].Rows[0]["ip"].ToString();
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					// The date travels through ToString and DateTime.Parse, both using the current
					// culture.
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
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
			// strWhere must be non-null because Trim is called on it; a blank string counts all
			// rows. Other text is appended after " where " as written, e.g. "userid=7" gives
			// select count(*) FROM wap_bankLog  where userid=7.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_bankLog ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The count is read by parsing the string form of the scalar object.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every mapped column of the matching rows as one DataSet; strWhere follows
			// the same null and blank rules as GetListCount.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,userid,actionName,money,leftMoney,opera_userid,opera_nickname,remark,ip,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_bankLog ");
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
			// A Top of zero or less omits TOP and returns every matching row. Top=20, strWhere
			// "siteid=3", filedOrder "id desc" build select  top 20 id,... FROM wap_bankLog  where
			// siteid=3 order by id desc.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,userid,actionName,money,leftMoney,opera_userid,opera_nickname,remark,ip,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_bankLog ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder must be non-null as well and is used verbatim as the ORDER BY text; blank
			// means no ORDER BY.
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
			// The exec lists its arguments by position, so this order must match the stored
			// procedure's declaration, while the SqlParameter values bind by name.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_bankLog";
			// Fixed field name here; the overload below takes it from the caller.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// All paged calls in this class pass 0 for IsReCount.
			parameters[4].Value = 0;
			// Bound as a bit, so any nonzero OrderType reaches the procedure as 1.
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
			// Same procedure call as GetListVo; this overload returns the raw DataSet instead of
			// mapping rows.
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
			parameters[0].Value = "wap_bankLog";
			// ShowFldName and OrderfldName are forwarded unchanged, so the caller chooses the
			// returned columns and the sort column.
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
		public List<wap_bankLog_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
		{
			// Runs the same UP_GetRecordByPageOrder call as the DataSet overload, then maps each
			// returned row into a wap_bankLog_Model.
			StringBuilder strSql=new StringBuilder();
			// Returned only when rows exist; an empty result returns null, so callers must test
			// for null rather than for an empty list.
			List<wap_bankLog_Model> listVos = new List<wap_bankLog_Model>();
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
			parameters[0].Value = "wap_bankLog";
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
			// A null DataSet, a missing table or zero rows each lead to the null return.
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				// Models are added in the row order the procedure returned.
				foreach (DataRow dataRow in ds.Tables[0].Rows)
				{
					wap_bankLog_Model model = new wap_bankLog_Model();
					// Every column read here must be in the result; a ShowFldName that omits one
					// makes the DataRow indexer throw.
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
					model.actionName=dataRow["actionName"].ToString();
					// As in GetModel, string columns including money and leftMoney become empty
					// strings when NULL, while NULL numeric and date columns keep the model's
					// defaults.
					model.money=dataRow["money"].ToString();
					model.leftMoney=dataRow["leftMoney"].ToString();
					if(dataRow["opera_userid"].ToString()!="")
					{
						model.opera_userid=long.Parse(dataRow["opera_userid"].ToString());
					}
					model.opera_nickname=dataRow["opera_nickname"].ToString();
					model.remark=dataRow["remark"].ToString();
					model.ip=dataRow["ip"].ToString();
					if(dataRow["addtime"].ToString()!="")
					{
						model.addtime=DateTime.Parse(dataRow["addtime"].ToString());
					}
					if(dataRow["HangBiaoShi"].ToString()!="")
					{
						model.HangBiaoShi=long.Parse(dataRow["HangBiaoShi"].ToString());
					}
					// A row is added only after all its columns parse, so one bad value aborts the
					// whole call with an exception.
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
