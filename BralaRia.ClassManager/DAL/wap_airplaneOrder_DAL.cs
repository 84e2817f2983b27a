/*
 * Reads and writes rows of the wap_airplaneOrder table, which has fifteen data columns plus an
 * identity id, in the database chosen by the constructor's instance name. The connection string is
 * resolved once and shared by every method. Each method builds its SQL in a StringBuilder and
 * passes it, with SqlParameters where needed, to DbHelperSQL. Add, Update, Delete and GetModel
 * handle one wap_airplaneOrder_Model by id. The GetList overloads return DataSets, filtered by raw
 * condition text or paged by the UP_GetRecordByPage and UP_GetRecordByPageOrder procedures.
 * GetListVo turns a page from UP_GetRecordByPageOrder into a list of models, using the same column
 * mapping as GetModel.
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
	/// 数据访问类:wap_airplaneOrder
	/// </summary>
	public class wap_airplaneOrder_DAL
	{
		/// <summary>
		/// Default only; the constructor replaces it before any query can run.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		/// <summary>
		/// Stays empty until the constructor fills it; all queries use this value.
		/// </summary>
		private string _ConnStr = "";
		public wap_airplaneOrder_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// The connection string is looked up here once, so one object always talks to the same
			// database.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_airplaneOrder_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_airplaneOrder(");
			// The column list, the values list and the parameter array all hold the same fifteen
			// entries in the same order; adding a column means editing all three.
			strSql.Append("siteid,airplaneid,airplanename,userid,username,num,tel,address,starttime,content,remark,addtime,ischeck,state,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@airplaneid,@airplanename,@userid,@username,@num,@tel,@address,@starttime,@content,@remark,@addtime,@ischeck,@state,@HangBiaoShi)");
			// The identity query shares the batch with the insert, so the scalar returned is the
			// id just generated in that session.
			strSql.Append(";select @@IDENTITY");
			// Types follow the table: starttime goes in as text rather than a date, and no sizes
			// are set, so SqlClient infers string lengths from the values.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@airplaneid", SqlDbType.BigInt),
					new SqlParameter("@airplanename", SqlDbType.NVarChar),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@username", SqlDbType.NVarChar),
					new SqlParameter("@num", SqlDbType.BigInt),
					new SqlParameter("@tel", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@starttime", SqlDbType.NVarChar),
					new SqlParameter("@content", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.BigInt),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Values are placed by index, so these indexes must stay in step with the declaration
			// order above.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.airplaneid;
			parameters[2].Value = model.airplanename;
			parameters[3].Value = model.userid;
			parameters[4].Value = model.username;
			parameters[5].Value = model.num;
			parameters[6].Value = model.tel;
			parameters[7].Value = model.address;
			parameters[8].Value = model.starttime;
			parameters[9].Value = model.content;
			parameters[10].Value = model.remark;
			parameters[11].Value = model.addtime;
			parameters[12].Value = model.ischeck;
			parameters[13].Value = model.state;
			parameters[14].Value = model.HangBiaoShi;
			// The helper's scalar result carries the new identity value.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if (obj == null)
			{
				// A null scalar yields 1 rather than a real id.
				return 1;
			}
			else
			{
				// For example, identity 3310 comes back as 3310; identities above int.MaxValue
				// make Convert.ToInt32 throw OverflowException.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_airplaneOrder_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_airplaneOrder set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("airplaneid=@airplaneid,");
			strSql.Append("airplanename=@airplanename,");
			strSql.Append("userid=@userid,");
			strSql.Append("username=@username,");
			strSql.Append("num=@num,");
			strSql.Append("tel=@tel,");
			strSql.Append("address=@address,");
			strSql.Append("starttime=@starttime,");
			strSql.Append("content=@content,");
			strSql.Append("remark=@remark,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("state=@state,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// All fifteen columns are rewritten, so the model must carry every current value, not
			// just the changed ones; an id that matches nothing changes no row and raises no
			// error.
			strSql.Append(" where id=@id  ");
			// @id is declared first, unlike in the SET text; names are matched, so the only order
			// that matters is between this array and the index assignments.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@airplaneid", SqlDbType.BigInt),
					new SqlParameter("@airplanename", SqlDbType.NVarChar),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@username", SqlDbType.NVarChar),
					new SqlParameter("@num", SqlDbType.BigInt),
					new SqlParameter("@tel", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@starttime", SqlDbType.NVarChar),
					new SqlParameter("@content", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.BigInt),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.airplaneid;
			parameters[3].Value = model.airplanename;
			parameters[4].Value = model.userid;
			parameters[5].Value = model.username;
			parameters[6].Value = model.num;
			parameters[7].Value = model.tel;
			parameters[8].Value = model.address;
			parameters[9].Value = model.starttime;
			parameters[10].Value = model.content;
			parameters[11].Value = model.remark;
			parameters[12].Value = model.addtime;
			parameters[13].Value = model.ischeck;
			parameters[14].Value = model.state;
			parameters[15].Value = model.HangBiaoShi;
			// The result is discarded, so a missing row goes unnoticed by callers.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_airplaneOrder ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;
			// No row count comes back; deleting an absent id simply does nothing.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_airplaneOrder_Model GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			// TOP 1 makes the read return at most one row.
			strSql.Append("select  top 1 id,siteid,airplaneid,airplanename,userid,username,num,tel,address,starttime,content,remark,addtime,ischeck,state,HangBiaoShi from wap_airplaneOrder ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;

			// Built before the query; if no row arrives it is dropped and null is returned.
			wap_airplaneOrder_Model model=new wap_airplaneOrder_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// Assumes the helper always gives at least one table.
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() is "", so NULL numeric columns are skipped and keep the
				// model's default rather than reaching long.Parse.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["airplaneid"].ToString()!="")
				{
					model.airplaneid=long.Parse(ds.Tables[0].Rows[0]["airplaneid"].ToString());
				}
				model.airplanename=ds.Tables[0].Rows[0]["airplanename"].ToString();
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				model.username=ds.Tables[0].Rows[0]["username"].ToString();
				if(ds.Tables[0].Rows[0]["num"].ToString()!="")
				{
					model.num=long.Parse(ds.Tables[0].Rows[0]["num"].ToString());
				}
				// These five text columns are copied directly, so NULLs become empty strings.
				// starttime stays text and is never parsed as a date.
				model.tel=ds.Tables[0].Rows[0]["tel"].ToString();
				model.address=ds.Tables[0].Rows[0]["address"].ToString();
				model.starttime=ds.Tables[0].Rows[0]["starttime"].ToString();
				model.content=ds.Tables[0].Rows[0]["content"].ToString();
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					// addtime goes through its text form, so parsing relies on the current culture
					// reading back what ToString wrote.
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					// ischeck and state are stored as bigint and int but both are read through
					// long.Parse.
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["state"].ToString()!="")
				{
					model.state=long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				// No matching id gives null, not an empty model.
				return null;
			}
		}

		/// <summary>
		/// 获得记录数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// count(*) counts every matching row.
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_airplaneOrder ");
			// Trim needs a non-null strWhere. The text follows " where " verbatim, e.g. "state=1";
			// whitespace-only input counts all rows.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The scalar is turned into text and parsed, so the count must fit in int.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,airplaneid,airplanename,userid,username,num,tel,address,starttime,content,remark,addtime,ischeck,state,HangBiaoShi ");
			strSql.Append(" FROM wap_airplaneOrder ");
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
			// A Top of zero or less leaves out TOP, so all matching rows are returned; Top=20
			// produces "select  top 20 id,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,airplaneid,airplanename,userid,username,num,tel,address,starttime,content,remark,addtime,ischeck,state,HangBiaoShi ");
			strSql.Append(" FROM wap_airplaneOrder ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is raw ORDER BY text such as "addtime desc"; blank input leaves the row
			// order to the server.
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
			// The exec arguments are positional, so this name order must match the procedure's own
			// parameter order.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_airplaneOrder";
			// The table and the column "hangbiaoshi" are fixed for this procedure call; only
			// paging, order type and the condition come from the caller.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// @IsReCount is always 0 in this call.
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
			// Same exec string as GetListVo, which wraps the rows in models instead of returning
			// the DataSet.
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
			parameters[0].Value = "wap_airplaneOrder";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// The statistics field is empty on every call, and TotalCount is forwarded from the
			// caller unchanged.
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
		public List<wap_airplaneOrder_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// Only returned when rows exist; otherwise the method returns null.
			List<wap_airplaneOrder_Model> listVos = new List<wap_airplaneOrder_Model>();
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
			parameters[0].Value = "wap_airplaneOrder";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			// The long arguments are bound to Int parameters, so page size, page index and total
			// must fit in int range.
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			// OrderType is a long here but goes to a Bit parameter.
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// No DataSet, no table, or an empty first table all give null instead of an empty
			// list, so callers must test for null before iterating.
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow dataRow in ds.Tables[0].Rows)
				{
					// Each row gets a new model, so values never carry over from the previous row.
					wap_airplaneOrder_Model model = new wap_airplaneOrder_Model();
					// Empty-string checks skip DBNull values, leaving defaults, just as GetModel
					// does.
					if(dataRow["id"].ToString()!="")
					{
						model.id=long.Parse(dataRow["id"].ToString());
					}
					if(dataRow["siteid"].ToString()!="")
					{
						model.siteid=long.Parse(dataRow["siteid"].ToString());
					}
					if(dataRow["airplaneid"].ToString()!="")
					{
						model.airplaneid=long.Parse(dataRow["airplaneid"].ToString());
					}
					// Each column read here must appear in ShowFldName, since a DataRow throws on
					// an unknown column name.
					model.airplanename=dataRow["airplanename"].ToString();
					if(dataRow["userid"].ToString()!="")
					{
						model.userid=long.Parse(dataRow["userid"].ToString());
					}
					model.username=dataRow["username"].ToString();
					if(dataRow["num"].ToString()!="")
					{
						model.num=long.Parse(dataRow["num"].ToString());
					}
					model.tel=dataRow["tel"].ToString();
					model.address=dataRow["address"].ToString();
					// starttime is kept as the stored text, matching how Add and Update write it.
					model.starttime=dataRow["starttime"].ToString();
					model.content=dataRow["content"].ToString();
					model.remark=dataRow["remark"].ToString();
					if(dataRow["addtime"].ToString()!="")
					{
						model.addtime=DateTime.Parse(dataRow["addtime"].ToString());
					}
					if(dataRow["ischeck"].ToString()!="")
					{
						model.ischeck=long.Parse(dataRow["ischeck"].ToString());
					}
					if(dataRow["state"].ToString()!="")
					{
						model.state=long.Parse(dataRow["state"].ToString());
					}
					if(dataRow["HangBiaoShi"].ToString()!="")
					{
						model.HangBiaoShi=long.Parse(dataRow["HangBiaoShi"].ToString());
					}
					// Models are appended in the procedure's row order, so the list keeps the
					// requested sort.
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
