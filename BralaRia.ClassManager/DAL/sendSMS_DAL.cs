/*
 * Stores, updates, deletes and reads rows of the sendSMS table for one configured database
 * instance. The constructor resolves the connection string once, and every method then hands SQL
 * text and parameters to DbHelperSQL against that string. Single-row operations bind typed
 * SqlParameters, while the list and count methods append caller-supplied where and order text
 * directly into the SQL. The two paging overloads call the stored procedures UP_GetRecordByPage
 * and UP_GetRecordByPageOrder with the table name fixed to sendSMS.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:sendSMS_DAL
	/// </summary>
	public class sendSMS_DAL
	{
        /// <summary>
        /// The constructor always overwrites this initial value, so it only matters before
        /// construction finishes.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";
        string _ConnStr = "";
        public sendSMS_DAL(string InstanceName)
        {
            this._InstanceName = InstanceName;
            // Resolved once per instance, so every later call on this object reuses the same
            // database even if the configuration changes.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

        /// <summary>
        /// Inserts one row from every model field except id and returns the new key read back by
        /// the trailing select in the same batch.
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.sendSMS_Model model)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sendSMS(");
			strSql.Append("siteid,userid,sms_mobile,sms_content,sendtime,state,addtime,HangBiaoShi,QR_img,QR_check_state,QR_check_time,actionType)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@userid,@sms_mobile,@sms_content,@sendtime,@state,@addtime,@HangBiaoShi,@QR_img,@QR_check_state,@QR_check_time,@actionType)");
			// @@IDENTITY is read in the same command batch and session as the insert, so it yields
			// the identity value that was just generated.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@sms_mobile", SqlDbType.NVarChar),
					new SqlParameter("@sms_content", SqlDbType.NVarChar),
					new SqlParameter("@sendtime", SqlDbType.DateTime),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@QR_img", SqlDbType.NVarChar),
					new SqlParameter("@QR_check_state", SqlDbType.Int),
					new SqlParameter("@QR_check_time", SqlDbType.DateTime),
					new SqlParameter("@actionType", SqlDbType.BigInt)};
			// Indexes follow the order of the array above, so adding a column means inserting both
			// a parameter and its value at the same position.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.sms_mobile;
			parameters[3].Value = model.sms_content;
			parameters[4].Value = model.sendtime;
			parameters[5].Value = model.state;
			parameters[6].Value = model.addtime;
			parameters[7].Value = model.HangBiaoShi;
			parameters[8].Value = model.QR_img;
			parameters[9].Value = model.QR_check_state;
			parameters[10].Value = model.QR_check_time;
			parameters[11].Value = model.actionType;

            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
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
        /// Overwrites every column of the row matching model.id, so a caller should start from a
        /// fully loaded model (for example from GetModel); any field left unset is written as well.
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.sendSMS_Model model)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sendSMS set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("userid=@userid,");
			strSql.Append("sms_mobile=@sms_mobile,");
			strSql.Append("sms_content=@sms_content,");
			strSql.Append("sendtime=@sendtime,");
			strSql.Append("state=@state,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,");
			strSql.Append("QR_img=@QR_img,");
			strSql.Append("QR_check_state=@QR_check_state,");
			strSql.Append("QR_check_time=@QR_check_time,");
			strSql.Append("actionType=@actionType ");
			strSql.Append(" where id=@id  ");

			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@sms_mobile", SqlDbType.NVarChar),
					new SqlParameter("@sms_content", SqlDbType.NVarChar),
					new SqlParameter("@sendtime", SqlDbType.DateTime),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@QR_img", SqlDbType.NVarChar),
					new SqlParameter("@QR_check_state", SqlDbType.Int),
					new SqlParameter("@QR_check_time", SqlDbType.DateTime),
					new SqlParameter("@actionType", SqlDbType.BigInt)};
			// Here @id sits at index 0, unlike in Add, so each later value index is shifted by one
			// compared with the insert.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.sms_mobile;
			parameters[4].Value = model.sms_content;
			parameters[5].Value = model.sendtime;
			parameters[6].Value = model.state;
			parameters[7].Value = model.addtime;
			parameters[8].Value = model.HangBiaoShi;
			parameters[9].Value = model.QR_img;
			parameters[10].Value = model.QR_check_state;
			parameters[11].Value = model.QR_check_time;
			parameters[12].Value = model.actionType;

            // The affected-row count is discarded, so an id that matches nothing completes
            // silently.
            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
        public void Delete(long id)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from sendSMS ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
        /// <summary>
        /// Deletes only when the row also belongs to the given site; a mismatched siteid removes
        /// nothing and raises no error.
        /// </summary>
        public void Delete(long id, long siteid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from sendSMS ");
            strSql.Append(" where id=@id and siteid=@siteid ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt)
            };
            parameters[0].Value = id;
            parameters[1].Value = siteid;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// Runs the given text as-is with no parameters, so the caller builds the whole statement.
        /// </summary>
        public void updateSQL(string strSql)
        {
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text,strSql);
        }
        /// <summary>
        /// Returns null when no row has this id; otherwise a model filled from the first row.
        /// </summary>
        public BralaRia.ClassManager.Model.sendSMS_Model GetModel(long id)
		{
			
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,userid,sms_mobile,sms_content,sendtime,state,addtime,HangBiaoShi,QR_img,QR_check_state,QR_check_time,actionType from sendSMS ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = id;

            Model.sendSMS_Model model = new Model.sendSMS_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// A DBNull column becomes "" through ToString, so each empty check leaves that model
			// field at its default rather than failing in Parse.
			if(ds.Tables[0].Rows.Count>0)
			{
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
				{
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
				{
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
				{
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
                // Text columns are copied without a check, so a NULL value arrives as an empty
                // string, not null.
                model.sms_mobile = ds.Tables[0].Rows[0]["sms_mobile"].ToString();
                model.sms_content = ds.Tables[0].Rows[0]["sms_content"].ToString();
                if (ds.Tables[0].Rows[0]["sendtime"].ToString() != "")
				{
                    // DateTime.Parse works on the culture-formatted string produced by ToString,
                    // so parsing depends on the current culture.
                    model.sendtime = DateTime.Parse(ds.Tables[0].Rows[0]["sendtime"].ToString());
				}
                if (ds.Tables[0].Rows[0]["state"].ToString() != "")
				{
                    // state, HangBiaoShi and QR_check_state are Int in the parameters but parsed
                    // as long, which holds any int value.
                    model.state = long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
				}
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
				{
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
				{
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
                model.QR_img = ds.Tables[0].Rows[0]["QR_img"].ToString();
                if (ds.Tables[0].Rows[0]["QR_check_state"].ToString() != "")
				{
                    model.QR_check_state = long.Parse(ds.Tables[0].Rows[0]["QR_check_state"].ToString());
				}
                if (ds.Tables[0].Rows[0]["QR_check_time"].ToString() != "")
				{
                    model.QR_check_time = DateTime.Parse(ds.Tables[0].Rows[0]["QR_check_time"].ToString());
				}
                if (ds.Tables[0].Rows[0]["actionType"].ToString() != "")
				{
                    model.actionType = long.Parse(ds.Tables[0].Rows[0]["actionType"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
        /// 获得数据条数
		/// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM sendSMS ");
            // Trim is called directly, so strWhere must not be null; pass "" to count all rows.
            if (strWhere.Trim() != "")
            {
                // strWhere is inserted verbatim after "where", so it must be a complete SQL
                // condition, e.g. "siteid=3 and state=0".
                strSql.Append(" where " + strWhere);
            }
            // count(*) always returns one row, so ExecuteScalar gives a number here even when
            // nothing matches.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text,strSql.ToString()).ToString());
		}
		/// <summary>
        /// 获得数据列表
		/// </summary>
        public DataSet GetList(string strWhere)
        {
			StringBuilder strSql=new StringBuilder();
            // Returns every matching row with no ordering and no limit.
            strSql.Append("select id,siteid,userid,sms_mobile,sms_content,sendtime,state,addtime,HangBiaoShi,QR_img,QR_check_state,QR_check_time,actionType ");
            strSql.Append(" FROM sendSMS ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}
		/// <summary>
        /// 获得前几行数据
		/// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less leaves out the limit, returning all matching rows.
			if(Top>0)
			{
				// Example: Top=5, strWhere="state=0", filedOrder="id desc" builds "select  top 5
				// id,... FROM sendSMS  where state=0 order by id desc".
				strSql.Append(" top "+Top.ToString());
			}
            strSql.Append(" id,siteid,userid,sms_mobile,sms_content,sendtime,state,addtime,HangBiaoShi,QR_img,QR_check_state,QR_check_time,actionType ");
            strSql.Append(" FROM sendSMS ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // filedOrder is appended verbatim after "order by", so it can list several columns
            // with directions.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 根据分页获得数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Runs a stored procedure through a text command; the exec line lists its parameters
            // by position, so their order must match the procedure's signature.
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
            // The table is fixed to sendSMS and the field passed is fixed to hangbiaoshi, so
            // callers control only size, index, order type and filter.
            parameters[0].Value = "sendSMS";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is always passed as 0.
            parameters[4].Value = 0;
            // OrderType is bound as Bit, so it is sent as a bit value, not as the full int.
            parameters[5].Value = OrderType;
            // strWhere is passed as a value here, so the procedure decides how the filter text is
            // used.
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
        }
        /// <summary>
        /// 根据分页获得数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // This overload lets the caller choose the shown fields, the ordering field and the
            // known total count.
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
            parameters[0].Value = "sendSMS";
            // ShowFldName goes to @fldName and OrderfldName to @OrderfldName; swapping the two
            // arguments changes what is selected and what is sorted.
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string.
            parameters[3].Value = "";
            // TotalCount is handed to the procedure as given; this method does not compute it, so
            // a caller may first get it from GetListCount with the same strWhere.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            // As in the other overload, IsReCount is always 0.
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
        }
		#endregion  BasicMethod
	}
}
