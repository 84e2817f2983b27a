/*
 * Reads and writes rows of the sys_user_role table, each linking a user_id to a role_id within a
 * siteid and identified by HangBiaoShi. The constructor resolves the connection string once from
 * the instance name, and every method builds SQL text and runs it through DbHelperSQL with that
 * string. Add, Update, Delete and GetModel use bound parameters. GetListCount and the first two
 * GetList overloads splice the caller's condition and order into the text. The two paging
 * overloads call the stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder.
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
	/// 数据访问类:角色关系表
	/// </summary>
	public class sys_user_role_DAL
	{
        /// <summary>
        /// This default is always overwritten, because the only constructor sets the field.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        private string _ConnStr = "";
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="InstanceName">InstanceName</param>
        public sys_user_role_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Every method on this instance reuses this one connection string, so the instance
            // name chosen here fixes the database.
            _ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.sys_user_role_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into sys_user_role(");
			// The column list, the parameter array and the index assignments below must stay in
			// the same order.
			strSql.Append("user_id,role_id,siteid,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@user_id,@role_id,@siteid,@HangBiaoShi)");
			SqlParameter[] parameters = {
					new SqlParameter("@user_id", SqlDbType.BigInt),
					new SqlParameter("@role_id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// parameters[0] through [3] follow the declaration order above. Reordering one list
			// without the other puts values in the wrong columns.
			parameters[0].Value = model.user_id;
			parameters[1].Value = model.role_id;
			parameters[2].Value = model.siteid;
			parameters[3].Value = model.HangBiaoShi;

            // Exceptions from the helper are not caught here and reach the caller.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.sys_user_role_Model model)
        {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update sys_user_role set ");
			strSql.Append("user_id=@user_id,");
			strSql.Append("role_id=@role_id,");
			strSql.Append("siteid=@siteid,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// The WHERE clause and the SET clause use the same HangBiaoShi value, so that column
			// is never changed by Update. Every row holding that value receives the new user_id,
			// role_id and siteid.
			strSql.Append(" where HangBiaoShi=@HangBiaoShi ");
			SqlParameter[] parameters = {
					new SqlParameter("@user_id", SqlDbType.BigInt),
					new SqlParameter("@role_id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.user_id;
			parameters[1].Value = model.role_id;
			parameters[2].Value = model.siteid;
			parameters[3].Value = model.HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long HangBiaoShi)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from sys_user_role ");
			strSql.Append(" where HangBiaoShi=@HangBiaoShi ");
			SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// The number of affected rows is not inspected, so deleting a HangBiaoShi that matches
			// nothing passes silently.
			parameters[0].Value = HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.sys_user_role_Model GetModel(long HangBiaoShi)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 returns a single row even when HangBiaoShi is shared by several rows.
			strSql.Append("select  top 1 user_id,role_id,siteid,HangBiaoShi from sys_user_role ");
			strSql.Append(" where HangBiaoShi=@HangBiaoShi ");
			SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = HangBiaoShi;

			BralaRia.ClassManager.Model.sys_user_role_Model model=new BralaRia.ClassManager.Model.sys_user_role_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// An empty result gives null rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// An empty string, which is also what DBNull turns into, leaves the property at
				// the value the new model already holds. Any other text is parsed with long.Parse.
				if(ds.Tables[0].Rows[0]["user_id"].ToString()!="")
				{
					model.user_id=long.Parse(ds.Tables[0].Rows[0]["user_id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["role_id"].ToString()!="")
				{
					model.role_id=long.Parse(ds.Tables[0].Rows[0]["role_id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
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
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM sys_user_role ");
			// Trim is called on strWhere, so it must not be null. A blank string counts the whole
			// table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The scalar goes through ToString and int.Parse. For example, a count of 7 returns 7.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select user_id,role_id,siteid,HangBiaoShi ");
			strSql.Append(" FROM sys_user_role ");
			// With a blank strWhere, the query has no WHERE clause and returns every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // When Top is zero or negative, the TOP clause is left out and all matching rows are
            // returned. For example, Top 3, strWhere "user_id=9" and filedOrder "role_id" build
            // "select  top 3 user_id,role_id,siteid,HangBiaoShi  FROM sys_user_role  where
            // user_id=9 order by role_id".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" user_id,role_id,siteid,HangBiaoShi ");
            strSql.Append(" FROM sys_user_role ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder must not be null. A blank value produces no ORDER BY clause.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)
			};
            parameters[0].Value = "sys_user_role";
            // The key column sent to the procedure is always hangbiaoshi for this table.
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is fixed at 0 in this overload.
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            // strWhere is sent as a parameter value instead of being placed in the command text.
            // The procedure decides how to use it.
            parameters[6].Value = strWhere;

            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName, int TotalCount,int OrderType)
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
			};
			parameters[0].Value = "sys_user_role";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is always sent empty and IsReCount always 0. The other values come
			// straight from the caller.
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
