/*
 * Stores and reads wap_log rows, an operation log holding a site id, the operator's user id and
 * nickname, an operation type, log text, an IP, a time and a HangBiaoShi number. It uses
 * DbHelperSQL, with a connection string that the constructor resolves from an instance name and
 * every method reuses. Add, Update and Delete use parameterized statements, and GetModel fills a
 * wap_log_Model from one row. GetListCount and the GetList overloads return counts or DataSets,
 * either from SELECT text built around a caller's filter or from the paging stored procedures.
 * GetListVo runs the ordered paging procedure and turns its rows into a list of models.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:wap_log
    /// </summary>
    public class wap_log_DAL
    {
        /// <summary>
        /// Initial value only; the constructor always replaces it.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        private string _ConnStr = "";
        public wap_log_DAL(string InstanceName)
        {
            this._InstanceName = InstanceName;
            // Looked up once per instance, so all later calls share this connection string.
            this._ConnStr = PubConstant.GetConnectionString(this._InstanceName);
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(BralaRia.ClassManager.Model.wap_log_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_log(");
            strSql.Append("siteid,oper_userid,oper_nickname,oper_type,log_info,oper_ip,oper_time,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@oper_userid,@oper_nickname,@oper_type,@log_info,@oper_ip,@oper_time,@HangBiaoShi)");
			// Adding select @@IDENTITY to the insert lets a single scalar call return the new
			// row's id.
			strSql.Append(";select @@IDENTITY");
			// Values are assigned by index below, so this list and the assignments must stay in
			// the same order; HangBiaoShi is sent as an Int.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@oper_userid", SqlDbType.BigInt),
					new SqlParameter("@oper_nickname", SqlDbType.NVarChar),
					new SqlParameter("@oper_type", SqlDbType.BigInt),
					new SqlParameter("@log_info", SqlDbType.NText),
					new SqlParameter("@oper_ip", SqlDbType.NVarChar),
					new SqlParameter("@oper_time", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.oper_userid;
			parameters[2].Value = model.oper_nickname;
			parameters[3].Value = model.oper_type;
			parameters[4].Value = model.log_info;
			parameters[5].Value = model.oper_ip;
			parameters[6].Value = model.oper_time;
			parameters[7].Value = model.HangBiaoShi;

			object obj = DbHelperSQL.ExecuteScalar(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
            // A null scalar gives 1; otherwise the identity is converted to int.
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
        public void Update(BralaRia.ClassManager.Model.wap_log_Model model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update wap_log set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("oper_userid=@oper_userid,");
            strSql.Append("oper_nickname=@oper_nickname,");
            strSql.Append("oper_type=@oper_type,");
            strSql.Append("log_info=@log_info,");
            strSql.Append("oper_ip=@oper_ip,");
            strSql.Append("oper_time=@oper_time,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // Every column other than id is written from the model, including oper_time and
            // log_info, so a partly filled model overwrites the stored values with whatever it
            // holds.
            strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@oper_userid", SqlDbType.BigInt),
					new SqlParameter("@oper_nickname", SqlDbType.NVarChar),
					new SqlParameter("@oper_type", SqlDbType.BigInt),
					new SqlParameter("@log_info", SqlDbType.NText),
					new SqlParameter("@oper_ip", SqlDbType.NVarChar),
					new SqlParameter("@oper_time", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.oper_userid;
			parameters[3].Value = model.oper_nickname;
			parameters[4].Value = model.oper_type;
			parameters[5].Value = model.log_info;
			parameters[6].Value = model.oper_ip;
			parameters[7].Value = model.oper_time;
			parameters[8].Value = model.HangBiaoShi;

			// The row count is not checked, so updating an id that does not exist completes
			// without error.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_log ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// Deleting an id that is not present removes nothing and returns normally.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_log_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,oper_userid,oper_nickname,oper_type,log_info,oper_ip,oper_time,HangBiaoShi from wap_log ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;


			BralaRia.ClassManager.Model.wap_log_Model model=new  BralaRia.ClassManager.Model.wap_log_Model();
			// When the query finds no row, the method returns null and the model created above is
			// discarded.
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
			// Empty-string checks detect NULL columns, because DBNull.ToString() is empty, and
			// leave the model's default in place; non-numeric text would make Parse throw.
			if(ds.Tables[0].Rows[0]["id"].ToString()!="")
			{
				model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
			}
			if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
			{
				model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
			}
			if(ds.Tables[0].Rows[0]["oper_userid"].ToString()!="")
			{
				model.oper_userid=long.Parse(ds.Tables[0].Rows[0]["oper_userid"].ToString());
			}
			// Nickname, log text and IP are copied as they are, so NULL becomes an empty string.
			model.oper_nickname=ds.Tables[0].Rows[0]["oper_nickname"].ToString();
			if(ds.Tables[0].Rows[0]["oper_type"].ToString()!="")
			{
				model.oper_type=long.Parse(ds.Tables[0].Rows[0]["oper_type"].ToString());
			}
			model.log_info=ds.Tables[0].Rows[0]["log_info"].ToString();
			model.oper_ip=ds.Tables[0].Rows[0]["oper_ip"].ToString();
			if(ds.Tables[0].Rows[0]["oper_time"].ToString()!="")
			{
				// oper_time is read back with DateTime.Parse, so the text form of the date must
				// parse under the current culture.
				model.oper_time=DateTime.Parse(ds.Tables[0].Rows[0]["oper_time"].ToString());
			}
			if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
			{
				// HangBiaoShi is parsed as a long here, although Add and Update send it as an Int
				// parameter.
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
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_log ");
			// strWhere becomes raw SQL after where; blank or whitespace counts all rows, and null
			// throws because Trim is called on it.
			if (strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // count(*) is an int, so the ToString and int.Parse round trip returns it unchanged.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,oper_userid,oper_nickname,oper_type,log_info,oper_ip,oper_time,HangBiaoShi ");
			strSql.Append(" FROM wap_log ");
			// The filter is spliced in the same way as in GetListCount, so the same strWhere gives
			// the rows that the count method counted.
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
			// With Top at 0 or less, no TOP clause is added; for example, Top=20 and filedOrder
			// "oper_time desc" give select  top 20 id,... FROM wap_log ... order by oper_time
			// desc.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,oper_userid,oper_nickname,oper_type,log_info,oper_ip,oper_time,HangBiaoShi ");
			strSql.Append(" FROM wap_log ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder must not be null; blank skips the ordering, and any other text is
			// appended as written.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex, int OrderType, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The parameter names are written in the order the procedure expects, because the text
			// passes them by position.
			strSql.Append("exec UP_GetRecordByPage ");
			strSql.Append(" @tblName,");
			strSql.Append(" @fldName,");
			strSql.Append(" @PageSize,");
			strSql.Append(" @PageIndex,"); 
			strSql.Append(" @IsReCount,");
			strSql.Append(" @OrderType,");
			strSql.Append(" @strWhere ");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_log";
            // The key field handed to the procedure is hangbiaoshi rather than id, so paging in
            // this overload depends on that column.
            parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			// This overload passes the filter as a parameter rather than as statement text; how it
			// is applied is up to the procedure.
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		#endregion  BasicMethod
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere,string ShowFldName,string OrderfldName, int TotalCount,int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // The ordered paging procedure also receives the caller's column list, ordering field
            // and a TotalCount; IsReCount stays 0 and StatfldName is empty.
            strSql.Append("exec UP_GetRecordByPageOrder ");
            strSql.Append(" @tblName,");
            strSql.Append(" @fldName,");
            strSql.Append(" @OrderfldName,");
            strSql.Append(" @StatfldName,");
            strSql.Append(" @TotalCount,");
            strSql.Append(" @PageSize,");
            strSql.Append(" @PageIndex,");
            strSql.Append(" @IsReCount,");
            strSql.Append(" @OrderType,");
            strSql.Append(" @strWhere ");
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
            parameters[0].Value = "wap_log";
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
        public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_log_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // The list is created up front but is returned only when the procedure yields at least
            // one row.
            System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_log_Model> myReturn = new System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_log_Model>(); ;
            strSql.Append("exec UP_GetRecordByPageOrder ");
            strSql.Append(" @tblName,");
            strSql.Append(" @fldName,");
            strSql.Append(" @OrderfldName,");
            strSql.Append(" @StatfldName,");
            strSql.Append(" @TotalCount,");
            strSql.Append(" @PageSize,");
            strSql.Append(" @PageIndex,");
            strSql.Append(" @IsReCount,");
            strSql.Append(" @OrderType,");
            strSql.Append(" @strWhere ");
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
            parameters[0].Value = "wap_log";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            // PageSize, PageIndex and TotalCount arrive as long but go into Int parameters.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;


            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // The result is mapped only when a DataSet came back with at least one table and one
            // row; otherwise the method returns null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (System.Data.DataRow mydr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_log_Model model = new BralaRia.ClassManager.Model.wap_log_Model();
                    // ShowFldName must include every column read here, or the DataRow indexer
                    // throws. id, siteid, oper_userid and oper_time have no empty check, so a NULL
                    // in any of them makes Parse throw and aborts the whole page.
                    model.id = long.Parse(mydr["id"].ToString());
                    model.siteid = long.Parse(mydr["siteid"].ToString());
                    model.oper_userid = long.Parse(mydr["oper_userid"].ToString());
                    model.oper_nickname = mydr["oper_nickname"].ToString();
                    // oper_type is the only numeric column guarded against NULL; an empty value
                    // leaves the model's default.
                    if (mydr["oper_type"].ToString() != "")
                    {
                        model.oper_type = long.Parse(mydr["oper_type"].ToString());
                    }
                    model.log_info = mydr["log_info"].ToString();
                    model.oper_ip = mydr["oper_ip"].ToString();
                    // DateTime.Parse reads the time's text form under the current culture.
                    model.oper_time = DateTime.Parse(mydr["oper_time"].ToString());
                    // Rows are added in the order the procedure returned them, so the list keeps
                    // the requested sort.
                    myReturn.Add(model);
                }
                return myReturn;
            }
            else
            {
                // An empty page returns null rather than an empty list, so callers must check for
                // null before iterating.
                return null;
            }
        }

    }
}
