/*
 * Reads and writes rows of the user_lock table through DbHelperSQL, always using the connection
 * string resolved once from the instance name given to the constructor. Each method builds a SQL
 * text command, binds its values as SqlParameters where it has any, and hands the command to
 * DbHelperSQL. Add, Update and Delete change single rows, and GetModel maps one row into a
 * user_lock_Model. The GetList overloads and GetListCount append caller-written filter and order
 * text directly into the SQL. The paging overloads and GetListVo run the stored procedures
 * UP_GetRecordByPage or UP_GetRecordByPageOrder against the fixed table name "user_lock".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;

namespace BralaRia.ClassManager.DAL
{
	public   class user_lock_DAL
	{
		/// <summary>
		/// The only constructor always replaces this default, and it also fills _ConnStr, which
		/// every query method reads.
		/// </summary>
		string _InstanceName="ralnedexWAP_Check";
		string _ConnStr="";
		/// <summary>
		/// Looks up the connection string once here, so every later call on this instance goes to
		/// the same database.
		/// </summary>
		public user_lock_DAL(string InstanceName)
		{
		    this._InstanceName =InstanceName;
            this._ConnStr= PubConstant.GetConnectionString(this._InstanceName);
		}
		/// <summary>
		/// Inserts every column except id and returns the identity value that the same batch
		/// selects, converted to int. If ExecuteScalar yields null, it returns 1. An identity
		/// outside the Int32 range makes Convert.ToInt32 throw OverflowException.
		/// </summary>
		public int Add(Model.user_lock_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into user_lock(");
			strSql.Append("siteid,lockuserid,lockdate,operdate,operuserid,classid,HangBiaoShi)");
			
			strSql.Append(" values (");
			strSql.Append("@siteid,@lockuserid,@lockdate,@operdate,@operuserid,@classid,@HangBiaoShi)");
			// Because this runs in the same command text as the insert, ExecuteScalar returns the
			// new row's identity instead of an affected-row count.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@lockuserid", SqlDbType.BigInt),
					new SqlParameter("@lockdate", SqlDbType.BigInt),
					new SqlParameter("@operdate", SqlDbType.DateTime),
					new SqlParameter("@operuserid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)					};
			
			// These indexes must follow the order of the array above. Adding a column means
			// changing the column list, the placeholders, the array and these assignments
			// together.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.lockuserid;
			parameters[2].Value = model.lockdate;
			parameters[3].Value = model.operdate;
			parameters[4].Value = model.operuserid;
			parameters[5].Value = model.classid;
			parameters[6].Value = model.HangBiaoShi;
			
			object obj = DbHelperSQL.ExecuteScalar(this._ConnStr,CommandType.Text, strSql.ToString(),parameters);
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
		/// Overwrites all seven data columns of the row whose id equals model.id and returns
		/// nothing. If no row matches, the statement simply affects zero rows.
		/// </summary>
		public void Update(Model.user_lock_Model model)
		{
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update user_lock set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("lockuserid=@lockuserid,");
			strSql.Append("lockdate=@lockdate,");
			strSql.Append("operdate=@operdate,");
			strSql.Append("operuserid=@operuserid,");
			strSql.Append("classid=@classid,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@lockuserid", SqlDbType.BigInt),
					new SqlParameter("@lockdate", SqlDbType.BigInt),
					new SqlParameter("@operdate", SqlDbType.DateTime),
					new SqlParameter("@operuserid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)					};
			
			// Here @id comes first, so every other index is one higher than in Add.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.lockuserid;
			parameters[3].Value = model.lockdate;
			parameters[4].Value = model.operdate;
			parameters[5].Value = model.operuserid;
			parameters[6].Value = model.classid;
			parameters[7].Value = model.HangBiaoShi;
			
			DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// Removes the row with this id. Nothing is returned, and a missing id changes nothing.
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from user_lock ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;
			
			DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// Reads at most one row by id. Each column is parsed only when its text is non-empty; a
		/// DBNull value turns into "" through ToString, so that property keeps the model's default.
		/// Returns null when no row matches.
		/// </summary>
		public Model.user_lock_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,lockuserid,lockdate,operdate,operuserid,classid,HangBiaoShi from user_lock ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;
			
			Model.user_lock_Model model=new Model.user_lock_Model();
			DataSet ds= DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// ds.Tables[0] is indexed without a null or count check, so this depends on
			// DbHelperSQL always returning at least one table.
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
				if(ds.Tables[0].Rows[0]["lockuserid"].ToString()!="")
				{
					model.lockuserid=long.Parse(ds.Tables[0].Rows[0]["lockuserid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["lockdate"].ToString()!="")
				{
					model.lockdate=long.Parse(ds.Tables[0].Rows[0]["lockdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["operdate"].ToString()!="")
				{
					model.operdate=DateTime.Parse(ds.Tables[0].Rows[0]["operdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["operuserid"].ToString()!="")
				{
					model.operuserid=long.Parse(ds.Tables[0].Rows[0]["operuserid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["classid"].ToString()!="")
				{
					model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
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
		/// strWhere is appended verbatim after " where ", so it must be a complete SQL predicate,
		/// such as "siteid=3". An empty or whitespace string counts every row, and a null string
		/// throws at Trim.
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM user_lock ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return int.Parse(DbHelperSQL.ExecuteScalar(this._ConnStr,CommandType.Text,strSql.ToString()).ToString());
			
		}
		/// <summary>
		/// Uses the same filter rules as GetListCount and returns all eight columns of the matching
		/// rows in the first table of the DataSet.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,lockuserid,lockdate,operdate,operuserid,classid,HangBiaoShi ");
			strSql.Append(" FROM user_lock ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString());
		}

		
		
		/// <summary>
		/// A Top value of zero or less omits the top clause. filedOrder goes after " order by " as
		/// written. For example, Top=10, strWhere="siteid=1" and filedOrder="id desc" give "select
		/// top 10 id,... FROM user_lock  where siteid=1 order by id desc".
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,lockuserid,lockdate,operdate,operuserid,classid,HangBiaoShi ");
			strSql.Append(" FROM user_lock ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString());
		}

		
		/// <summary>
		/// 分页显示记录集
		/// </summary>
		/// <param name="PageSize">每页记录数量</param>
		/// <param name="PageIndex">当前页标</param>
		/// <returns>一个数据集</returns>
		public DataSet GetList(int PageSize,int PageIndex, int OrderType, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
           // The procedure is called through an exec statement in a text command, so the values
           // bind to the named placeholders in this string rather than by procedure parameter
           // order.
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
			// The table name and the field name are fixed here, and IsReCount is always 0. Callers
			// control only the page size, the page index, the order type and the filter.
			parameters[0].Value = "user_lock";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		
        /// <summary>
        /// 预留的分页  显示记录集 
        /// </summary>
        /// <param name="PageSize">每页记录数量</param>
        /// <param name="PageIndex">当前页标</param>
        /// <returns>一个数据集</returns>
        public DataSet GetList(int PageSize,int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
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
			parameters[0].Value = "user_lock";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
        }

        /// <summary>
        /// 预留的分页  显示记录集  返回  List<Model.user_lock_Model> 
        /// </summary>
        public  List<Model.user_lock_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<Model.user_lock_Model> lsVo = new List<Model.user_lock_Model>();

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
            parameters[0].Value = "user_lock";
            // ShowFldName must include every column that the mapping below reads by name.
            // Otherwise the DataRow indexer throws ArgumentException.
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            // These long arguments are bound to Int parameters, so values outside the Int32 range
            // cannot be sent as they are.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;

            DataSet ds = DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {

                // No column is checked for empty text here, so a NULL in any mapped column makes
                // long.Parse or DateTime.Parse throw FormatException.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lsVo.Add(new Model.user_lock_Model()
                    {
                        id = long.Parse(dr["id"].ToString()),
                        siteid = long.Parse(dr["siteid"].ToString()),
                        lockuserid = long.Parse(dr["lockuserid"].ToString()),
                        lockdate = long.Parse(dr["lockdate"].ToString()),
                        operdate = DateTime.Parse(dr["operdate"].ToString()),
                        operuserid = long.Parse(dr["operuserid"].ToString()),
                        classid = long.Parse(dr["classid"].ToString())
                    });
                }
                return lsVo;
            }
            else
            {
                return null;
            }

        }

}
}
