/*
 * Reads and writes rows of the sys_wap_message table, with each instance holding the connection
 * string resolved from the instance name given to its constructor. All statements are built as
 * text and run through DbHelperSQL with that string. The insert, update, delete and single-row
 * read bind their values as SqlParameters, while the count and the first two list queries splice
 * caller-supplied where and order text into the SQL. Paging goes through the UP_GetRecordByPage
 * and UP_GetRecordByPageOrder procedures, and GetListVo runs the second of these and turns its
 * rows into sys_wap_message_Model objects instead of returning a DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:sys_wap_message
	/// </summary>
	public class sys_wap_message_DAL
	{
	    
		#region  BasicMethod

        /// <summary>
        /// The constructor, the only one, always overwrites this initializer.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Filled once in the constructor and handed to every DbHelperSQL call of this instance.
        /// </summary>
        private string _ConnStr = "";
        public sys_wap_message_DAL(string InstanceName)
        {
            this._InstanceName = InstanceName;
            // The lookup depends on the instance name stored on the line above, so these two lines
            // must stay in this order.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        
        
        
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.sys_wap_message_Model model)
		{
			// No select @@IDENTITY follows the insert, so the caller gets no id back and must
			// query for the new row if it needs the id; id is left out of the column list.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into sys_wap_message(");
			strSql.Append("userid,username,msg_title,msg_content,msg_date,valid_date,pop_flag,msg_type)");
			strSql.Append(" values (");
			strSql.Append("@userid,@username,@msg_title,@msg_content,@msg_date,@valid_date,@pop_flag,@msg_type)");
			// Positions in this array must match the indexes used in the assignments below.
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@username", SqlDbType.NVarChar),
					new SqlParameter("@msg_title", SqlDbType.NVarChar),
					new SqlParameter("@msg_content", SqlDbType.NText),
					new SqlParameter("@msg_date", SqlDbType.DateTime),
					new SqlParameter("@valid_date", SqlDbType.DateTime),
					new SqlParameter("@pop_flag", SqlDbType.Int),
					new SqlParameter("@msg_type", SqlDbType.Int)};
			parameters[0].Value = model.userid;
			parameters[1].Value = model.username;
			parameters[2].Value = model.msg_title;
			parameters[3].Value = model.msg_content;
			parameters[4].Value = model.msg_date;
			parameters[5].Value = model.valid_date;
			parameters[6].Value = model.pop_flag;
			parameters[7].Value = model.msg_type;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.sys_wap_message_Model model)
		{
			// Overwrites every listed column of the row whose id equals model.id; the row count is
			// discarded, so an unknown id changes nothing and raises no error.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update sys_wap_message set ");
			strSql.Append("userid=@userid,");
			strSql.Append("username=@username,");
			strSql.Append("msg_title=@msg_title,");
			strSql.Append("msg_content=@msg_content,");
			strSql.Append("msg_date=@msg_date,");
			strSql.Append("valid_date=@valid_date,");
			strSql.Append("pop_flag=@pop_flag,");
			strSql.Append("msg_type=@msg_type");
			strSql.Append(" where id=@id ");
			// @id is declared last here, at index 8, so the assignments below follow column order
			// and set the id at the end.
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@username", SqlDbType.NVarChar),
					new SqlParameter("@msg_title", SqlDbType.NVarChar),
					new SqlParameter("@msg_content", SqlDbType.NText),
					new SqlParameter("@msg_date", SqlDbType.DateTime),
					new SqlParameter("@valid_date", SqlDbType.DateTime),
					new SqlParameter("@pop_flag", SqlDbType.Int),
					new SqlParameter("@msg_type", SqlDbType.Int),
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = model.userid;
			parameters[1].Value = model.username;
			parameters[2].Value = model.msg_title;
			parameters[3].Value = model.msg_content;
			parameters[4].Value = model.msg_date;
			parameters[5].Value = model.valid_date;
			parameters[6].Value = model.pop_flag;
			parameters[7].Value = model.msg_type;
			parameters[8].Value = model.id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long HangBiaoShi)
		{
			
			// Deletes the rows whose id equals HangBiaoShi; when no row matches, nothing is
			// reported.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from sys_wap_message ");
			strSql.Append(" where id=@HangBiaoShi ");
			SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.sys_wap_message_Model GetModel(long HangBiaoShi)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 keeps the result to a single row, which is the only row mapped onto the model.
			strSql.Append("select  top 1 id,userid,username,msg_title,msg_content,msg_date,valid_date,pop_flag,msg_type from sys_wap_message ");
			strSql.Append(" where id=@HangBiaoShi");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;

            BralaRia.ClassManager.Model.sys_wap_message_Model model = new BralaRia.ClassManager.Model.sys_wap_message_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// When no row matches, the method returns null instead of a default model.
			if(ds.Tables[0].Rows.Count>0)
			{
								// DBNull.ToString() is an empty string, so this check leaves the
								// default value for a NULL column rather than letting long.Parse
								// throw.
								if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
								if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
																																// Text columns are copied as they are, so a NULL
																																// comes back as an empty string.
																																model.username=ds.Tables[0].Rows[0]["username"].ToString();
																model.msg_title=ds.Tables[0].Rows[0]["msg_title"].ToString();
																model.msg_content=ds.Tables[0].Rows[0]["msg_content"].ToString();
								if(ds.Tables[0].Rows[0]["msg_date"].ToString()!="")
				{
					// The date goes through ToString() and DateTime.Parse under the current
					// culture, so reading depends on the thread's culture settings.
					model.msg_date=DateTime.Parse(ds.Tables[0].Rows[0]["msg_date"].ToString());
				}
								if(ds.Tables[0].Rows[0]["valid_date"].ToString()!="")
				{
					model.valid_date=DateTime.Parse(ds.Tables[0].Rows[0]["valid_date"].ToString());
				}
								if(ds.Tables[0].Rows[0]["pop_flag"].ToString()!="")
				{
					// pop_flag and msg_type are bound as Int in Add and Update but are read back
					// here through long.Parse.
					model.pop_flag=long.Parse(ds.Tables[0].Rows[0]["pop_flag"].ToString());
				}
								if(ds.Tables[0].Rows[0]["msg_type"].ToString()!="")
				{
					model.msg_type=long.Parse(ds.Tables[0].Rows[0]["msg_type"].ToString());
				}
																				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// strWhere becomes raw SQL after where and must not be null, because Trim() on null
			// throws. For example, "pop_flag=1" gives select count(id) FROM sys_wap_message  where
			// pop_flag=1, and a blank string counts all rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(id)");
			strSql.Append(" FROM sys_wap_message ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The single count value is turned into text and parsed into an int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns all nine columns for the rows that match strWhere; a blank filter returns
			// every message.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,userid,username,msg_title,msg_content,msg_date,valid_date,pop_flag,msg_type ");
			strSql.Append(" FROM sys_wap_message ");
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
			// Builds select [top N] columns FROM sys_wap_message [where ...] [order by ...]. For
			// example, Top=5, a blank strWhere and filedOrder="msg_date desc" give select  top 5
			// id,... FROM sys_wap_message  order by msg_date desc.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less adds no top clause, so every matching row is returned.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,userid,username,msg_title,msg_content,msg_date,valid_date,pop_flag,msg_type ");
			strSql.Append(" FROM sys_wap_message ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is inserted as raw SQL; when it is blank, the order of the rows is left
			// to the server.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType, string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            // The exec text passes the arguments by position, so this order decides which
            // procedure parameter each value reaches.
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
            // The table and key column are fixed to sys_wap_message and id, and @IsReCount is
            // always sent as 0.
            parameters[0].Value = "sys_wap_message";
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
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
		{
            StringBuilder strSql = new StringBuilder();
            // Here the caller supplies the selected columns (ShowFldName as @fldName), the sort
            // column and TotalCount, while @StatfldName is sent as an empty string.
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
            parameters[0].Value = "sys_wap_message";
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
        public List<BralaRia.ClassManager.Model.sys_wap_message_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.sys_wap_message_Model> list = new List<BralaRia.ClassManager.Model.sys_wap_message_Model>();
            // This is the same procedure call as the GetList overload above, but with long
            // arguments that are assigned to parameters declared Int.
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
            parameters[0].Value = "sys_wap_message";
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
            // The method returns null, not an empty list, when the DataSet is null, has no table
            // or has no rows, so callers must check for null before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Each row becomes one model, and the models keep the order in which the procedure
                // returned the rows.
                foreach (DataRow mydr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.sys_wap_message_Model model = new BralaRia.ClassManager.Model.sys_wap_message_Model();
                    // The row indexers need ShowFldName to select all nine columns, or else a
                    // missing name throws ArgumentException. id, userid and pop_flag are parsed
                    // without GetModel's empty check, so a NULL in any of them makes long.Parse
                    // throw FormatException and aborts the whole list.
                    model.id = long.Parse(mydr["id"].ToString());
                    model.userid = long.Parse(mydr["userid"].ToString());
                    model.username = mydr["username"].ToString();
                    model.msg_title = mydr["msg_title"].ToString();
                    model.msg_content = mydr["msg_content"].ToString();
                    // Only the two dates and msg_type keep the DBNull check, so a NULL in these
                    // fields leaves the model's default value.
                    if (mydr["msg_date"].ToString() != "")
                    {
                        model.msg_date = DateTime.Parse(mydr["msg_date"].ToString());
                    }
                    if (mydr["valid_date"].ToString() != "")
                    {
                        model.valid_date = DateTime.Parse(mydr["valid_date"].ToString());
                    }
                    model.pop_flag = long.Parse(mydr["pop_flag"].ToString());
                    if (mydr["msg_type"].ToString() != "")
                    {
                        model.msg_type = long.Parse(mydr["msg_type"].ToString());
                    }
                    list.Add(model);
                }
                // A list is returned only when at least one row was read, so it is never empty.
                return list;
            }
            return null;
        }

		#endregion  BasicMethod

        #region  ExtensionMethod
        public long GetHangBiaoShi()
        {
            return 0;
        }
        #endregion  ExtensionMethod
	}
}
