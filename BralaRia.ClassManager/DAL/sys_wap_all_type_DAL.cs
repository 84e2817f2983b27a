/*
 * Maps rows of the sys_wap_all_type table to and from sys_wap_all_type_Model objects on SQL
 * Server. Each instance resolves one connection string in its constructor and uses it for every
 * query. The write methods bind model fields to parameterized statements. The read methods select
 * the same six columns and turn the first row, or every row, into models, or return the raw
 * DataSet or reader. Filter and order text is appended to the SQL verbatim, while paging is handed
 * to the stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder.
 */
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

namespace BralaRia.ClassManager.DAL{
	 	//sys_wap_all_type
		public class sys_wap_all_type_DAL
	{
        /// <summary>
        /// Default instance name; the only constructor replaces it before any query can run.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string used by every query method; it stays empty until the constructor fills
        /// it.
        /// </summary>
        private string _ConnStr = "";
        public sys_wap_all_type_DAL(string InstanceName)
        {
            // The instance name is kept and the connection string is resolved once here, so later
            // queries on this instance reuse the stored string without looking it up again.
            _InstanceName = InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        public Int64 GetHangBiaoShi()
        {
            // Returns the constant 0 without querying the database.
            return 0;
        }
		
		#region  BasicMethod
        public void Add(BralaRia.ClassManager.Model.sys_wap_all_type_Model model)
        {
            // Inserts one row from the model's five writable fields. typeid is left out of the
            // column list so the database assigns it, and the new key is not returned; Add2 is the
            // variant that reports it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sys_wap_all_type(");
            strSql.Append("typename,addtime,creater,rank,systype)");
            strSql.Append(" values (");
            strSql.Append("@typename,@addtime,@creater,@rank,@systype)");
            // The positions in this array must match the index assignments below, so adding a
            // parameter means renumbering those indexes.
            SqlParameter[] parameters = {
					new SqlParameter("@typename", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@creater", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@systype", SqlDbType.NVarChar)};
            parameters[0].Value = model.typename;
            parameters[1].Value = model.addtime;
            parameters[2].Value = model.creater;
            parameters[3].Value = model.rank;
            parameters[4].Value = model.systype;

            DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        public Int64 Add2(BralaRia.ClassManager.Model.sys_wap_all_type_Model model)
        {
            // Runs the same insert as Add, but the batch also selects @@IDENTITY, so the scalar
            // result is the identity value generated by the insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sys_wap_all_type(");
            strSql.Append("typename,addtime,creater,rank,systype)");
            strSql.Append(" values (");
            strSql.Append("@typename,@addtime,@creater,@rank,@systype);select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@typename", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@creater", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@systype", SqlDbType.NVarChar)};
            parameters[0].Value = model.typename;
            parameters[1].Value = model.addtime;
            parameters[2].Value = model.creater;
            parameters[3].Value = model.rank;
            parameters[4].Value = model.systype;
            object obj = DbHelperSQL.ExecuteScalar(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null scalar is reported as 0, so callers can treat 0 as "no key came back".
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // The scalar is narrowed to Int32 and then widened to the Int64 return type. For
                // example, an identity of 42 returns 42, but a value beyond the Int32 range makes
                // Convert.ToInt32 throw an OverflowException.
                return Convert.ToInt32(obj);
            }
        }
        public void Update(BralaRia.ClassManager.Model.sys_wap_all_type_Model model)
        {
            // Overwrites all five writable columns of the row whose typeid equals model.typeid.
            // Fields the caller never set are written with whatever the model holds, so load the
            // model with GetModel first when changing only some fields.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sys_wap_all_type set ");
            strSql.Append("typename=@typename,");
            strSql.Append("addtime=@addtime,");
            strSql.Append("creater=@creater,");
            strSql.Append("rank=@rank,");
            strSql.Append("systype=@systype");
            // The key placeholder is named @HangBiaoShi, the same name Delete and GetModel use for
            // typeid.
            strSql.Append(" where typeid=@HangBiaoShi ");
            SqlParameter[] parameters = {
					new SqlParameter("@typename", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@creater", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@systype", SqlDbType.NVarChar),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.typename;
            parameters[1].Value = model.addtime;
            parameters[2].Value = model.creater;
            parameters[3].Value = model.rank;
            parameters[4].Value = model.systype;
            // typeid only binds the where clause and is never in the set list, so Update cannot
            // change a row's key.
            parameters[5].Value = model.typeid;

            DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        public void Delete(Int64 HangBiaoShi)
        {

            // Deletes the row with the given typeid. The result of ExecuteNonQuery is discarded,
            // so deleting a key that does not exist raises no error.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from sys_wap_all_type ");
            strSql.Append(" where typeid=@HangBiaoShi ");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        public BralaRia.ClassManager.Model.sys_wap_all_type_Model GetModel(Int64 HangBiaoShi)
        {
            // Loads at most one row by key. The model is filled only when a row comes back;
            // otherwise the method returns null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 typeid,typename,addtime,creater,rank,systype from sys_wap_all_type ");
            strSql.Append(" where typeid=@HangBiaoShi");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;

            // The model is built before the query runs and is discarded when no row matches.
            BralaRia.ClassManager.Model.sys_wap_all_type_Model model = new BralaRia.ClassManager.Model.sys_wap_all_type_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DBNull.ToString() yields an empty string. Checking for "" keeps a NULL in a
                // numeric or date column from reaching Parse, so the model keeps its default value
                // for that field.
                if (ds.Tables[0].Rows[0]["typeid"].ToString() != "")
                {
                    model.typeid = long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
                }
                // String columns are copied straight through, so a NULL typename or creater
                // becomes "" rather than null.
                model.typename = ds.Tables[0].Rows[0]["typename"].ToString();
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
                }
                model.creater = ds.Tables[0].Rows[0]["creater"].ToString();
                if (ds.Tables[0].Rows[0]["rank"].ToString() != "")
                {
                    model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
                }
                model.systype = ds.Tables[0].Rows[0]["systype"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }

        public BralaRia.ClassManager.Model.sys_wap_all_type_Model GetModel(String strWhere)
        {
            // Uses the same mapping as the key overload, but strWhere is appended after "where"
            // unchanged, so it must be a complete, non-empty condition. With no order by, which
            // matching row "top 1" returns is up to the server.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 typeid,typename,addtime,creater,rank,systype from sys_wap_all_type ");
            strSql.Append(" where  ");
            strSql.Append(strWhere);

            BralaRia.ClassManager.Model.sys_wap_all_type_Model model = new BralaRia.ClassManager.Model.sys_wap_all_type_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["typeid"].ToString() != "")
                {
                    model.typeid = long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
                }
                model.typename = ds.Tables[0].Rows[0]["typename"].ToString();
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
                }
                model.creater = ds.Tables[0].Rows[0]["creater"].ToString();
                if (ds.Tables[0].Rows[0]["rank"].ToString() != "")
                {
                    model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
                }
                model.systype = ds.Tables[0].Rows[0]["systype"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 获得数据总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // Counts rows whose typeid is not null. A blank or whitespace-only strWhere drops the
            // where clause, and strWhere must not be null because Trim is called on it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(typeid)");
            strSql.Append(" FROM sys_wap_all_type ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is parsed from its text form; for example, a count of 17 becomes "17" and
            // then 17.
            return int.Parse(DbHelperSQL.ExecuteScalar(this._ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all six columns with no ordering. A blank filter returns the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select typeid,typename,addtime,creater,rank,systype ");
            strSql.Append(" FROM sys_wap_all_type ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
        }

        //根据一个完整SQL语句 返回过程集合
        public DataSet GetListBySQL(string txtSQL)
        {
            // Runs the caller's SQL text exactly as given, so the shape of the returned DataSet
            // depends entirely on that text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(txtSQL);
            return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public SqlDataReader GetDataReaderList(string strWhere)
        {
            // Builds the same query as GetList(strWhere) but returns a SqlDataReader. The reader
            // keeps its connection busy until the caller closes or disposes it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select typeid,typename,addtime,creater,rank,systype ");
            strSql.Append(" FROM sys_wap_all_type ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteReader(this._ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top values of 0 or less add no limit. For example, Top=10, strWhere "rank>0" and
            // filedOrder "rank desc" yield "select top 10 ... FROM sys_wap_all_type where rank>0
            // order by rank desc".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" typeid,typename,addtime,creater,rank,systype ");
            strSql.Append(" FROM sys_wap_all_type ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (filedOrder.Trim() != "")
            {
                // filedOrder is raw order-by text; a blank value returns rows in whatever order
                // the server produces.
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            // Paging is handed to UP_GetRecordByPage with the table name and key column fixed.
            // What PageIndex, OrderType and strWhere mean is decided inside that procedure.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "sys_wap_all_type";
            parameters[1].Value = "typeid";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is sent as 0 on every call.
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Calls UP_GetRecordByPageOrder so the caller can choose which columns are returned
            // and which column orders the rows. The caller also passes TotalCount, while
            // StatfldName is always sent empty.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "sys_wap_all_type";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        public List<BralaRia.ClassManager.Model.sys_wap_all_type_Model> GetListVo(Int64 PageSize, Int64 PageIndex, string strWhere, string ShowFldName, string OrderfldName, Int64 TotalCount, Int64 OrderType)
        {
            // Makes the same procedure call as the seven-argument GetList but maps each result row
            // to a model. When the result has no rows, the method returns null rather than an
            // empty list, so callers must check for null.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.sys_wap_all_type_Model> listvo = new List<BralaRia.ClassManager.Model.sys_wap_all_type_Model>();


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
            parameters[0].Value = "sys_wap_all_type";
            // ShowFldName must include typeid, typename, addtime, creater, rank and systype,
            // because the loop below reads each of those columns by name.
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);

            // The list is returned only when at least one row came back; an empty or missing
            // result falls through to return null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.sys_wap_all_type_Model vo = new BralaRia.ClassManager.Model.sys_wap_all_type_Model();
                    // Unlike GetModel, typeid and rank are parsed without a blank check, so a NULL
                    // in either column throws a FormatException. Only addtime is guarded.
                    vo.typeid = Int64.Parse(dr["typeid"].ToString());
                    vo.typename = dr["typename"].ToString();
                    if (dr["addtime"].ToString() != "")
                    {
                        vo.addtime = DateTime.Parse(dr["addtime"].ToString());
                    }
                    vo.creater = dr["creater"].ToString();
                    vo.rank = Int64.Parse(dr["rank"].ToString());
                    vo.systype = dr["systype"].ToString();

                    listvo.Add(vo);
                }
                return listvo;
            }
            return null;
        }

        public List<BralaRia.ClassManager.Model.sys_wap_all_type_Model> GetListVo(String strWhere)
        {
            // Selects every column of rows that match strWhere and maps them the same way as the
            // paged overload. strWhere must be a complete, non-empty condition because it follows
            // "where" directly.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.sys_wap_all_type_Model> listvo = new List<BralaRia.ClassManager.Model.sys_wap_all_type_Model>();

            strSql.Append("select * from sys_wap_all_type where ");
            strSql.Append(strWhere);
            DataSet ds = DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());

            // As in the paged overload, the method returns null instead of an empty list when
            // nothing matches.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.sys_wap_all_type_Model vo = new BralaRia.ClassManager.Model.sys_wap_all_type_Model();
                    vo.typeid = Int64.Parse(dr["typeid"].ToString());
                    vo.typename = dr["typename"].ToString();
                    if (dr["addtime"].ToString() != "")
                    {
                        vo.addtime = DateTime.Parse(dr["addtime"].ToString());
                    }
                    vo.creater = dr["creater"].ToString();
                    // rank is parsed unguarded here as well, so a NULL rank throws a
                    // FormatException.
                    vo.rank = Int64.Parse(dr["rank"].ToString());
                    vo.systype = dr["systype"].ToString();

                    listvo.Add(vo);
                }
                return listvo;
            }
            return null;
        }

        #endregion  ExtensionMethod

    }
}
