/*
 * Maps the user_regcode table to user_regcode_Model through DbHelperSQL, using a connection string
 * resolved once in the constructor and shared by every call. Add inserts a row and returns the
 * identity value from the same batch, and Update and Delete(Int64) address a row by id. GetModel
 * and GetUserid each read a single row; GetUserid looks a user up by regcode. The list methods
 * either append caller text as where and order by clauses, or pass paging values to
 * UP_GetRecordByPage and UP_GetRecordByPageOrder. GetListVo runs the second procedure and converts
 * the returned rows into a model list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:user_regcode
	/// </summary>
	public class user_regcode_DAL
	{
        /// <summary>
        /// The constructor overwrites this default with its argument, so the instance name in
        /// effect is the one the caller passes.
        /// </summary>
        private String _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Set once in the constructor and used by every statement this class runs.
        /// </summary>
        private String _ConnStr = "";
		public user_regcode_DAL(String InstanceName)
		{
            _InstanceName = InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);   
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(user_regcode_Model model)
		{
			// The insert and select @@IDENTITY are sent as one batch, so ExecuteScalar returns the
			// identity value that the insert produced in the same session, and that value becomes
			// the return value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into user_regcode(");
			strSql.Append("siteid,regcode,userid,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@regcode,@userid,@HangBiaoShi)");
            strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@regcode", SqlDbType.NVarChar),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.regcode;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.HangBiaoShi;

			Object obj=DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// When the scalar comes back null, the method returns 1 instead of an identity value.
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
		public void Update(user_regcode_Model model)
		{
			// The row is chosen by model.id, and every other column, HangBiaoShi included, is
			// overwritten with the model's values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update user_regcode set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("regcode=@regcode,");
			strSql.Append("userid=@userid,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@regcode", SqlDbType.NVarChar),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// @id is first in this array, unlike Add. SqlClient binds parameters by name, so the
			// array order does not need to follow the order in the statement text.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.regcode;
			parameters[3].Value = model.userid;
			parameters[4].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(Int64 id)
		{
			
			// Deletes the row with this id; an id that matches no row runs and removes nothing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from user_regcode ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string sqlwhere)
        {

            // Unlike the GetList methods, this one has no empty check: where is always appended
            // and sqlwhere is inserted verbatim, so sqlwhere must hold a condition. An empty one
            // leaves nothing after where, and the server rejects the statement. For example,
            // "userid=5" deletes every code of that user.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from user_regcode ");
            strSql.Append(" where ");
            strSql.Append(sqlwhere);
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString());
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public user_regcode_Model GetModel(Int64 id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,regcode,userid,HangBiaoShi from user_regcode ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// Returns null when no row matches; otherwise a NULL numeric column reads as an empty
			// string and leaves the model's default in place.
			user_regcode_Model model=new user_regcode_Model();
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=Int64.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=Int64.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				// regcode is copied without a check, so a NULL becomes an empty string.
				model.regcode=ds.Tables[0].Rows[0]["regcode"].ToString();
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=Int64.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=Int64.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// 根据注册码得到用户ID
        /// </summary>
        public Int64 GetUserid(string regcode)
        {
            // -1 means no user in three cases: a blank regcode, where no query is made, no
            // matching row, or a NULL userid. The code is trimmed before lookup, so "  AB12 " is
            // matched as "AB12".
            if (regcode.Trim() == "") return -1;
            StringBuilder strSql = new StringBuilder();
            // If several rows share a regcode, top 1 without order by returns one of them with no
            // defined choice.
            strSql.Append("select  top 1 userid from user_regcode ");
            strSql.Append(" where regcode=@regcode ");
            SqlParameter[] parameters = {
					new SqlParameter("@regcode", SqlDbType.NVarChar)			};
            parameters[0].Value = regcode.Trim();

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {

                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    return Int64.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                return -1;
            }
            else
            {
                return -1;
            }
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns all columns for the rows that match; a blank strWhere returns the whole
			// table, and strWhere must not be null because Trim is called on it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			strSql.Append(" id,siteid,regcode,userid,HangBiaoShi ");
			strSql.Append(" FROM user_regcode ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}
        /// <summary>
        /// 获得数据个数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // count(*) counts every matching row, unlike count(id), which skips NULL ids.
            strSql.Append("select count(*)");
            strSql.Append(" FROM user_regcode ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return Int32.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());

        }
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(Int32 Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less drops the top clause. For example, Top=5 and filedOrder "id desc"
			// return the five rows with the highest ids among those that match strWhere.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,regcode,userid,HangBiaoShi ");
			strSql.Append(" FROM user_regcode ");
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
		public DataSet GetList(Int32 PageSize,Int32 PageIndex,Int32 OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar),
					};
            parameters[0].Value = "user_regcode";
			// @fldName is "hangbiaoshi" here, whereas the id-based methods in this class key on
			// id.
			parameters[1].Value = "hangbiaoshi";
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
        public DataSet GetList(Int32 PageSize, Int32 PageIndex, String strWhere, String ShowFldName, String OrderfldName, Int32 TotalCount, Int32 OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // The caller chooses the shown columns, the sort column and TotalCount; @StatfldName
            // is always an empty string and @IsReCount is always 0.
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName",SqlDbType.VarChar),
					new SqlParameter("@StatfldName",SqlDbType.VarChar),
					new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar),
					};
            parameters[0].Value = "user_regcode";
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
        public List<user_regcode_Model> GetListVo(long PageSize, long PageIndex, String strWhere, String ShowFldName, String OrderfldName, long TotalCount, Int32 OrderType)
        {
            // PageSize, PageIndex and TotalCount arrive as long but are bound to Int parameters
            // below.
            StringBuilder strSql = new StringBuilder();
            List<user_regcode_Model> lt = new List<user_regcode_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName",SqlDbType.VarChar),
					new SqlParameter("@StatfldName",SqlDbType.VarChar),
					new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar),
					};
            parameters[0].Value = "user_regcode";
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

           // A null DataSet, no tables or no rows all produce null rather than an empty list, so
           // callers must check for null before iterating.
           if(ds!=null && ds.Tables.Count>0 &&  ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {                    
                    // Only id, siteid, regcode and userid are mapped, so HangBiaoShi keeps the
                    // model default. These columns are parsed without the empty checks that
                    // GetModel makes, so a NULL id, siteid or userid throws FormatException from
                    // long.Parse, and ShowFldName must include all three.
                    lt.Add(new user_regcode_Model()
                    {
                        id = long.Parse(dr["id"].ToString()),
                        siteid = long.Parse(dr["siteid"].ToString()),
                        regcode = dr["regcode"].ToString(),
                        userid = long.Parse(dr["userid"].ToString())
                    });
                }
                return lt;
            }
            else
                return null;


           
        }
		#endregion  BasicMethod
	}
}
