/*
 * Reads and writes rows of the wap_action table for one database instance, whose connection string
 * is looked up once in the constructor and then shared by every method. Add, Update, Delete and
 * GetModel build fixed, parameterised SQL and pass it to DbHelperSQL. The GetList overloads either
 * append caller-supplied where and order text to a fixed select, or run the paging procedures
 * UP_GetRecordByPage and UP_GetRecordByPageOrder. GetModel, GetListVo and GetListVo_ALL turn the
 * returned DataRows into wap_action_Model objects, column by column.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_action
	/// </summary>
	public class wap_action_DAL
	{
		/// <summary>
		/// The constructor always overwrites this default with its argument, so every instance uses
		/// the name it was given.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		/// <summary>
		/// Filled once in the constructor and passed unchanged to every DbHelperSQL call, so an
		/// instance never switches databases after it is built.
		/// </summary>
		private string _ConnStr="";
		public wap_action_DAL(string InstanceName)
		{
			_InstanceName=InstanceName;
			// The lookup happens here rather than per query, so the whole object depends on
			// whatever PubConstant returns for this name at construction time.
			_ConnStr=BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(BralaRia.ClassManager.Model.wap_action_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_action(");
			strSql.Append("siteid,userid,issystem,actionID,actionName,actionPath,num,numFinish,state,per,addtime,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@userid,@issystem,@actionID,@actionName,@actionPath,@num,@numFinish,@state,@per,@addtime,@HangBiaoShi)");
			// The select after the insert runs in the same batch, so the single ExecuteScalar call
			// both inserts the row and returns the new identity value.
			strSql.Append(";select @@IDENTITY");
			
            // Parameters are matched to values purely by array position below, so adding or
            // reordering a column means changing this array and the index assignments together.
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@issystem", SqlDbType.Int),
					new SqlParameter("@actionID", SqlDbType.Int),
					new SqlParameter("@actionName", SqlDbType.NVarChar),
					new SqlParameter("@actionPath", SqlDbType.NVarChar),
					new SqlParameter("@num", SqlDbType.Int),
					new SqlParameter("@numFinish", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@per", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};

			// Index 0 through 11 follow the column order of the insert list above; a shifted index
			// would silently store a value in the wrong column.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.issystem;
			parameters[3].Value = model.actionID;
			parameters[4].Value = model.actionName;
			parameters[5].Value = model.actionPath;
			parameters[6].Value = model.num;
			parameters[7].Value = model.numFinish;
			parameters[8].Value = model.state;
			parameters[9].Value = model.per;
			parameters[10].Value = model.addtime;
			parameters[11].Value = model.HangBiaoShi;
			object obj= DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
            // A null or DBNull result gives 0, otherwise the value is converted to int. For
            // example, an identity of 42 comes back as a decimal 42 and is returned as 42.
            return (obj == null || obj == DBNull.Value) ? 0 : Convert.ToInt32(obj);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_action_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_action set ");
			strSql.Append("userid=@userid,");
			strSql.Append("issystem=@issystem,");
			strSql.Append("actionID=@actionID,");
			strSql.Append("actionName=@actionName,");
			strSql.Append("actionPath=@actionPath,");
			strSql.Append("num=@num,");
			strSql.Append("numFinish=@numFinish,");
			strSql.Append("state=@state,");
			strSql.Append("per=@per,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// The row is matched on both siteid and id, so a row with this id under another site
			// is left untouched. siteid is used only to filter and is never changed. When no row
			// matches, nothing happens and no error is raised, because the affected-row count is
			// discarded.
			strSql.Append(" where siteid=@siteid and id=@id  ");			
			// Unlike Add, @id comes first here, so every later index is one higher than in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@issystem", SqlDbType.Int),
					new SqlParameter("@actionID", SqlDbType.Int),
					new SqlParameter("@actionName", SqlDbType.NVarChar),
					new SqlParameter("@actionPath", SqlDbType.NVarChar),
					new SqlParameter("@num", SqlDbType.Int),
					new SqlParameter("@numFinish", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@per", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Positions 0 through 12 must stay aligned with the parameter array above.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.issystem;
			parameters[4].Value = model.actionID;
			parameters[5].Value = model.actionName;
			parameters[6].Value = model.actionPath;
			parameters[7].Value = model.num;
			parameters[8].Value = model.numFinish;
			parameters[9].Value = model.state;
			parameters[10].Value = model.per;
			parameters[11].Value = model.addtime;
			parameters[12].Value = model.HangBiaoShi;
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long siteid,long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_action ");
			// Deletion is scoped to the site as well as the id, so passing the right id with the
			// wrong siteid deletes nothing.
			strSql.Append(" where siteid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = siteid;
            parameters[1].Value = id;
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_action_Model GetModel(long siteid,long id)
		{
			StringBuilder strSql=new StringBuilder();
			// At most one row is read, even if the filter were to match more than one.
			strSql.Append("select  top 1 id,siteid,userid,issystem,actionID,actionName,actionPath,num,numFinish,state,per,addtime,HangBiaoShi from wap_action ");
			strSql.Append(" where siteid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = siteid;
            parameters[1].Value = id;
	
			BralaRia.ClassManager.Model.wap_action_Model model=new BralaRia.ClassManager.Model.wap_action_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// No matching row returns null rather than an empty model, so callers must check for
			// null before use.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow row=ds.Tables[0].Rows[0];
				// A NULL column turns into an empty string through ToString, so each guarded field
				// is skipped and keeps the model's default value. For example, a NULL num leaves
				// model.num at whatever the model initialises it to.
				if(row["id"].ToString()!="")
				{
					model.id=long.Parse(row["id"].ToString());
				}
				if(row["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(row["siteid"].ToString());
				}
				if(row["userid"].ToString()!="")
				{
					model.userid=long.Parse(row["userid"].ToString());
				}
				if(row["issystem"].ToString()!="")
				{
					// Int columns are read as text and parsed into long fields on the model.
					model.issystem=long.Parse(row["issystem"].ToString());
				}
				if(row["actionID"].ToString()!="")
				{
					model.actionID=long.Parse(row["actionID"].ToString());
				}
				// Text columns are copied without a guard, so NULL becomes an empty string.
				model.actionName=row["actionName"].ToString();
				model.actionPath=row["actionPath"].ToString();
				if(row["num"].ToString()!="")
				{
					model.num=long.Parse(row["num"].ToString());
				}
				if(row["numFinish"].ToString()!="")
				{
					model.numFinish=long.Parse(row["numFinish"].ToString());
				}
				if(row["state"].ToString()!="")
				{
					model.state=long.Parse(row["state"].ToString());
				}
				if(row["per"].ToString()!="")
				{
					model.per=long.Parse(row["per"].ToString());
				}
				if(row["addtime"].ToString()!="")
				{
					// The date goes through its text form and back, using the current culture's
					// format both ways.
					model.addtime=DateTime.Parse(row["addtime"].ToString());
				}
				if(row["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(row["HangBiaoShi"].ToString());
				}
                return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 获得记录行数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_action ");
			// An empty or whitespace-only strWhere counts every row. A null strWhere throws
			// NullReferenceException at Trim.
			if(strWhere.Trim()!="")
			{
				// The condition text is appended as is, so it must be a valid SQL condition over
				// wap_action columns, without the where keyword.
				strSql.Append(" where "+strWhere);
			}
			// The scalar count is converted to a string and then parsed as an int.
			return int.Parse( DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,userid,issystem,actionID,actionName,actionPath,num,numFinish,state,per,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_action ");
			// The same empty or null rules as GetListCount apply to strWhere here.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据数据列表
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of 0 or less adds no top clause and returns every matching row. For example,
			// Top=10 produces "select  top 10 id,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,userid,issystem,actionID,actionName,actionPath,num,numFinish,state,per,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_action ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended after "order by" as written, for example "addtime desc".
			// Empty text leaves the order to the server.
			if (filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The procedure call is sent as a parameterised text batch, so the @ names must match
			// the procedure's parameter names.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
			};
			parameters[0].Value = "wap_action";
			// The paging field is fixed to the hangbiaoshi column in this overload; callers choose
			// only size, index, order type and filter.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always passed as 0 by this class.
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// Unlike the previous overload, the caller chooses the displayed columns, the order
			// field and the TotalCount passed to the procedure.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
			};
			parameters[0].Value = "wap_action";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is always passed as an empty string.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public List<BralaRia.ClassManager.Model.wap_action_Model> GetListVo(Int64 PageSize, Int64 PageIndex, string strWhere, string ShowFldName, string OrderfldName, Int64 TotalCount, int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// The list is built even when the query returns nothing, but in that case null is
			// returned instead.
			List<BralaRia.ClassManager.Model.wap_action_Model> VoList = new List<BralaRia.ClassManager.Model.wap_action_Model>();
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
			};
			parameters[0].Value = "wap_action";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// A missing DataSet, no tables, or zero rows all give null rather than an empty list,
			// so callers must handle null as "no page".
			if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				foreach(DataRow dr in ds.Tables[0].Rows)
				{
					// Each numeric field is parsed without an empty check, so a NULL in any of
					// these columns throws FormatException. ShowFldName must also include every
					// column read here; otherwise the indexer throws ArgumentException.
					VoList.Add(new BralaRia.ClassManager.Model.wap_action_Model
					{
						id = Int64.Parse(dr["id"].ToString()),
						siteid = Int64.Parse(dr["siteid"].ToString()),
						userid = Int64.Parse(dr["userid"].ToString()),
						issystem = Int64.Parse(dr["issystem"].ToString()),
						actionID = Int64.Parse(dr["actionID"].ToString()),
						actionName = dr["actionName"].ToString(),
						actionPath = dr["actionPath"].ToString(),
						num = Int64.Parse(dr["num"].ToString()),
						numFinish = Int64.Parse(dr["numFinish"].ToString()),
						state = Int64.Parse(dr["state"].ToString()),
						per = Int64.Parse(dr["per"].ToString()),
						addtime = DateTime.Parse(dr["addtime"].ToString()),
					});
				}
			// Rows keep the order returned by the procedure.
			return VoList;
			} 
			else 
			{
				return null;
			}
		}
		

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public List<BralaRia.ClassManager.Model.wap_action_Model> GetListVo_ALL(string strSQL)
		{
			StringBuilder strSql=new StringBuilder();
			List<BralaRia.ClassManager.Model.wap_action_Model> VoList = new List<BralaRia.ClassManager.Model.wap_action_Model>();
			// strSQL is run exactly as given. Its result must include the columns id through
			// addtime that are read below.
			strSql.Append(strSQL);
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());			
			// As in GetListVo, no rows gives null rather than an empty list.
			if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				foreach(DataRow dr in ds.Tables[0].Rows)
				{
					// The same parse rules as GetListVo apply: a NULL numeric or date column
					// throws while the list is being built, and nothing is returned.
					VoList.Add(new BralaRia.ClassManager.Model.wap_action_Model
					{
						id = Int64.Parse(dr["id"].ToString()),
						siteid = Int64.Parse(dr["siteid"].ToString()),
						userid = Int64.Parse(dr["userid"].ToString()),
						issystem = Int64.Parse(dr["issystem"].ToString()),
						actionID = Int64.Parse(dr["actionID"].ToString()),
						actionName = dr["actionName"].ToString(),
						actionPath = dr["actionPath"].ToString(),
						num = Int64.Parse(dr["num"].ToString()),
						numFinish = Int64.Parse(dr["numFinish"].ToString()),
						state = Int64.Parse(dr["state"].ToString()),
						per = Int64.Parse(dr["per"].ToString()),
						addtime = DateTime.Parse(dr["addtime"].ToString()),
					});
				}
			return VoList;
			} 
			else 
			{
				return null;
			}
		}
		#endregion  BasicMethod
	}
}
