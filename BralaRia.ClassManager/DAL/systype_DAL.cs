/*
 * Reads and writes rows of the systype table for one database instance, with counting and paging
 * going through the systype_user_view view. The constructor resolves a connection string once, and
 * each method passes it to DbHelperSQL together with SQL text built in a StringBuilder. Insert,
 * update, delete and the two single-row lookups bind their values as SqlParameter objects. The
 * list methods instead place caller-supplied where, order and field fragments directly into the
 * text, or hand them to paging procedures. Single-row lookups copy the first result row into a
 * systype_Model, while the list-of-model methods fill only typeid, typename and typepath.
 */
using BralaRia.ClassManager.ExUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:systype表
    /// </summary>
    public class systype_DAL
    {
        /// <summary>
        /// Initial value only: the sole constructor overwrites it before resolving _ConnStr, so
        /// each instance uses the name it was given.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string used by every method; it is set once in the constructor and not
        /// reassigned anywhere else in the class.
        /// </summary>
        private string _ConnStr = "";
        public systype_DAL(string InstanceName)
        {
            this._InstanceName = InstanceName;
            // Resolved here rather than per call, so an instance stays bound to one database for
            // its whole lifetime.
            this._ConnStr = PubConstant.GetConnectionString(this._InstanceName);
        }

        /// <summary>
        /// 获得数据的行标识
        /// </summary>
        public long GetHangBiaoShi()
        {
            return 0;
        }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.systype_Model model)
        {
            // The column list, the values list and the parameter array below must stay in step,
            // matched by parameter name; typeid and HangBiaoShi are not part of the insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into systype(");
            strSql.Append("typename,typepath,type,version,remark,createuserid,createdate,rank)");
            strSql.Append(" values (");
            strSql.Append("@typename,@typepath,@type,@version,@remark,@createuserid,@createdate,@rank)");
            SqlParameter[] parameters = {
					new SqlParameter("@typename", SqlDbType.NVarChar),
					new SqlParameter("@typepath", SqlDbType.NVarChar),
					new SqlParameter("@type", SqlDbType.SmallInt),
					new SqlParameter("@version", SqlDbType.SmallInt),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@createuserid", SqlDbType.BigInt),
					new SqlParameter("@createdate", SqlDbType.DateTime),
                    new SqlParameter("@rank", SqlDbType.Int)};
            parameters[0].Value = model.typename;
            parameters[1].Value = model.typepath;
            parameters[2].Value = model.type;
            parameters[3].Value = model.version;
            parameters[4].Value = model.remark;
            parameters[5].Value = model.createuserid;
            parameters[6].Value = model.createdate;
            parameters[7].Value = model.rank;

            // A null scalar result makes the method return 1; any other result goes through
            // Convert.ToInt32, which throws if it is not numeric or does not fit in an int.
            object obj = ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
                return 1;
            else
                return Convert.ToInt32(obj);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.systype_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except typeid is overwritten, including createuserid and createdate, so
            // a caller should start from a model loaded with GetModel or GetModelTableID; any
            // field left at its default is written back as that default.
            strSql.Append("update systype set ");
            strSql.Append("typename=@typename,");
            strSql.Append("typepath=@typepath,");
            strSql.Append("type=@type,");
            strSql.Append("version=@version,");
            strSql.Append("remark=@remark,");
            strSql.Append("createuserid=@createuserid,");
            strSql.Append("createdate=@createdate,");
            strSql.Append("rank=@rank");
            strSql.Append(" where typeid=@typeid ");
            SqlParameter[] parameters = {
					new SqlParameter("@typename", SqlDbType.NVarChar),
					new SqlParameter("@typepath", SqlDbType.NVarChar),
					new SqlParameter("@type", SqlDbType.SmallInt),
					new SqlParameter("@version", SqlDbType.SmallInt),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@createuserid", SqlDbType.BigInt),
					new SqlParameter("@createdate", SqlDbType.DateTime),
                    new SqlParameter("@rank", SqlDbType.Int),
					new SqlParameter("@typeid", SqlDbType.Int)};
            parameters[0].Value = model.typename;
            parameters[1].Value = model.typepath;
            parameters[2].Value = model.type;
            parameters[3].Value = model.version;
            parameters[4].Value = model.remark;
            parameters[5].Value = model.createuserid;
            parameters[6].Value = model.createdate;
            parameters[7].Value = model.rank;
            parameters[8].Value = model.typeid;

            // The affected-row count is discarded, so a typeid that matches no row goes unnoticed
            // by the caller.
            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from systype ");
            // The argument is compared with the typeid column, not the HangBiaoShi column, so the
            // value passed here must be a typeid.
            strSql.Append(" where typeid=@HangBiaoShi ");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.systype_Model GetModel(long HangBiaoShi)
        {
            StringBuilder strSql = new StringBuilder();
            // nettypepath is built in SQL by appending the letter x to typepath, so typepath "a/b"
            // gives nettypepath "a/bx". The row is selected by the HangBiaoShi column. The version
            // column is not selected, so model.version keeps its initial value.
            strSql.Append("select  top 1 typeid,typename,typepath,typepath+'x' as nettypepath,type,remark,createuserid,createdate,rank,HangBiaoShi from systype ");
            strSql.Append(" where HangBiaoShi=@HangBiaoShi");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;

            // The model is created before the query but returned only when a row comes back.
            BralaRia.ClassManager.Model.systype_Model model = new BralaRia.ClassManager.Model.systype_Model();
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When no row matches, the method returns null rather than an empty model, so callers
            // must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DBNull field becomes "" through ToString, so each numeric or date field is
                // parsed only when non-empty and otherwise keeps the model's default. A non-empty
                // value that is not a valid number, or a date that is not valid under the current
                // culture, makes Parse throw.
                if (ds.Tables[0].Rows[0]["typeid"].ToString() != "")
                {
                    model.typeid = long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
                }
                // String columns are copied without a check, so a NULL in the database becomes an
                // empty string in the model.
                model.typename = ds.Tables[0].Rows[0]["typename"].ToString();
                model.typepath = ds.Tables[0].Rows[0]["typepath"].ToString();
                model.nettypepath = ds.Tables[0].Rows[0]["nettypepath"].ToString();
                if (ds.Tables[0].Rows[0]["type"].ToString() != "")
                {
                    model.type = long.Parse(ds.Tables[0].Rows[0]["type"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                if (ds.Tables[0].Rows[0]["createuserid"].ToString() != "")
                {
                    model.createuserid = long.Parse(ds.Tables[0].Rows[0]["createuserid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                {
                    model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["rank"].ToString() != "")
                {
                    model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.systype_Model GetModelTableID(long TypeID)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same mapping as GetModel but is keyed on typeid, and HangBiaoShi is absent
            // from the select list, so model.HangBiaoShi keeps its initial value.
            strSql.Append("select  top 1 typeid,typename,typepath,typepath+'x' as nettypepath,type,remark,createuserid,createdate,rank from systype ");
            strSql.Append(" where typeid=@TypeID");
            SqlParameter[] parameters = {
					new SqlParameter("@TypeID", SqlDbType.BigInt)			};
            parameters[0].Value = TypeID;

            BralaRia.ClassManager.Model.systype_Model model = new BralaRia.ClassManager.Model.systype_Model();
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["typeid"].ToString() != "")
                {
                    model.typeid = long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
                }
                model.typename = ds.Tables[0].Rows[0]["typename"].ToString();
                model.typepath = ds.Tables[0].Rows[0]["typepath"].ToString();
                model.nettypepath = ds.Tables[0].Rows[0]["nettypepath"].ToString();
                if (ds.Tables[0].Rows[0]["type"].ToString() != "")
                {
                    model.type = long.Parse(ds.Tables[0].Rows[0]["type"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                if (ds.Tables[0].Rows[0]["createuserid"].ToString() != "")
                {
                    model.createuserid = long.Parse(ds.Tables[0].Rows[0]["createuserid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                {
                    model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["rank"].ToString() != "")
                {
                    model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 获得对象的总个数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts over systype_user_view rather than systype, so strWhere here is evaluated
            // against the view's columns.
            strSql.Append("select count(TypeID)");
            strSql.Append(" FROM systype_user_view ");
            // strWhere is inserted verbatim after " where ". An empty or all-blank string means no
            // filter, and a null string makes Trim throw.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is turned into text and then parsed with int.Parse, so the count must fit
            // in an int.
            return int.Parse((ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString()));
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike the other selects in this class, nettypepath here is a plain copy of
            // typepath, without the appended x.
            strSql.Append("select typeid,typename,typepath,typepath as nettypepath,type,remark,createuserid,createdate,rank ");
            strSql.Append(" FROM systype ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }
        /// <summary>
        ///  获得数据列表,参数为sql语句
        /// </summary>
        public DataSet GetList(string txtSQL, string fieldOrder)
        {
            StringBuilder strSql = new StringBuilder();
            // txtSQL runs exactly as given. ORDER BY fieldOrder is appended only when both strings
            // are non-blank, so a txtSQL that already carries its own order clause should be
            // passed with a blank fieldOrder.
            strSql.Append(txtSQL);
            if (txtSQL.Trim() != "" && fieldOrder.Trim() != "")
            {
                strSql.Append(" Order by " + fieldOrder);
            }
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less drops the TOP clause and returns every matching row. For
            // example, Top=5, strWhere "type=1" and filedOrder "rank" build "select  top 5 ...
            // FROM systype  where type=1 order by rank".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" typeid,typename,typepath,typepath+'x' as nettypepath,type,remark,createuserid,createdate,rank,HangBiaoShi ");
            strSql.Append(" FROM systype ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Paging is delegated to UP_GetRecordByPage. The source is fixed to systype_user_view,
            // the key field to typeid and IsReCount to 0, while page size, page index, order type
            // and the filter text come from the caller.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "systype_user_view";
            parameters[1].Value = "typeid";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            // OrderType is sent as a Bit parameter rather than as an int.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // Same paging approach, but through UP_GetRecordByPageOrder: the caller chooses the
            // shown columns and the ordering column and supplies TotalCount, and StatfldName is
            // sent as an empty string.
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
            parameters[0].Value = "systype_user_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        public List<BralaRia.ClassManager.Model.systype_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.systype_Model> li = new List<BralaRia.ClassManager.Model.systype_Model>();
            // Makes the same procedure call as the preceding overload; the long page and count
            // arguments are bound to Int parameters.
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
            parameters[0].Value = "systype_user_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A missing dataset, a dataset with no table and a table with no rows all yield null
            // rather than an empty list.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The row is read through the typeid, typename and typepath columns, so
                    // ShowFldName must include all three or the column lookup throws. typeid must
                    // also be non-null and numeric for long.Parse to succeed.
                    li.Add(new Model.systype_Model()
                    {
                        typeid = long.Parse(dr["typeid"].ToString()),
                        typename = dr["typename"].ToString(),
                        typepath = dr["typepath"].ToString(),
                    });
                }
                return li;
            }
            else
                return null;
        }
        public List<BralaRia.ClassManager.Model.systype_Model> GetListVoALL()
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.systype_Model> li = new List<BralaRia.ClassManager.Model.systype_Model>();

            // The inner join with [user] (bracketed because user is a reserved word in SQL Server)
            // keeps only the types whose creator exists there with managerlvl '00', sorted by rank
            // ascending. a.* supplies typeid, typename and typepath for the mapping below;
            // username is selected but not copied into the model.
            strSql.Append("select a.*,b.username from systype a,[user] b where a.createuserid=b.userid  and b.managerlvl='00'  order by a.rank asc");
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            // When nothing matches, the method returns null rather than an empty list, the same as
            // GetListVo.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    li.Add(new Model.systype_Model()
                    {
                        typeid = long.Parse(dr["typeid"].ToString()),
                        typename = dr["typename"].ToString(),
                        typepath = dr["typepath"].ToString(),
                    });
                }
                return li;
            }
            else
                return null;
        }
        #endregion  BasicMethod
    }
}
