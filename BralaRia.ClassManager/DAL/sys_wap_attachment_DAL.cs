/*
 * Reads and writes rows of the sys_wap_attachment table through DbHelperSQL. A connection string
 * is resolved from the instance name when the object is built, and every method reuses it. Add,
 * Update, Delete and GetModel bind typed SqlParameters and handle one row, selected by ID where
 * one is needed. Add also returns the new identity. UpdateSQL runs a statement text supplied by
 * the caller. The count and list queries splice caller-supplied filter and ordering text into
 * fixed SQL. The two paging overloads delegate to the UP_GetRecordByPage and
 * UP_GetRecordByPageOrder procedures. Apart from the constructor, nothing writes the fields.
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
    /// 数据访问类:sys_wap_attachment
    /// </summary>
    public class sys_wap_attachment_DAL
    {
        /// <summary>
        /// Default instance name. The constructor overwrites it with its argument before any
        /// lookup, so the default is never used to find a connection.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string used by every method. It remains empty only until the constructor
        /// runs.
        /// </summary>
        private string _ConnStr = "";

        public sys_wap_attachment_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Looked up once and stored. Later changes in what PubConstant returns do not reach an
            // instance that already exists.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.sys_wap_attachment_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sys_wap_attachment(");
            strSql.Append("siteid,userid,username,book_id,book_classid,book_title,book_ext,book_size,book_file,book_date,book_name)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@userid,@username,@book_id,@book_classid,@book_title,@book_ext,@book_size,@book_file,@book_date,@book_name)");
            // Appending this select makes the batch's scalar result the identity value generated
            // for the inserted row. If the row gets ID 120, Add returns 120.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@username", SqlDbType.NVarChar),
                    new SqlParameter("@book_id", SqlDbType.BigInt),
                    new SqlParameter("@book_classid", SqlDbType.BigInt),
                    new SqlParameter("@book_title", SqlDbType.NVarChar),
                    new SqlParameter("@book_ext", SqlDbType.NVarChar),
                    new SqlParameter("@book_size", SqlDbType.NVarChar),
                    new SqlParameter("@book_file", SqlDbType.NVarChar),
                    new SqlParameter("@book_date", SqlDbType.DateTime),
                    new SqlParameter("@book_name", SqlDbType.NVarChar)};
            // Indexes 0 to 10 must match the eleven parameters declared above, in the same order.
            // The SQL itself binds the values by name.
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.username;
            parameters[3].Value = model.book_id;
            parameters[4].Value = model.book_classid;
            parameters[5].Value = model.book_title;
            parameters[6].Value = model.book_ext;
            parameters[7].Value = model.book_size;
            parameters[8].Value = model.book_file;
            parameters[9].Value = model.book_date;
            parameters[10].Value = model.book_name;

            // @@IDENTITY is numeric in SQL Server, so the boxed result is a decimal.
            // Convert.ToInt32 turns 120m into 120, where a direct (int) cast would throw.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null scalar becomes 0, so 0 signals that no identity value came back.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.sys_wap_attachment_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sys_wap_attachment set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("userid=@userid,");
            strSql.Append("username=@username,");
            strSql.Append("book_id=@book_id,");
            strSql.Append("book_classid=@book_classid,");
            strSql.Append("book_title=@book_title,");
            strSql.Append("book_ext=@book_ext,");
            strSql.Append("book_size=@book_size,");
            strSql.Append("book_file=@book_file,");
            strSql.Append("book_date=@book_date,");
            strSql.Append("book_name=@book_name");
            strSql.Append(" where ID=@ID ");
            // @ID is declared first here but appears last in the SQL. Only the index assignments
            // below must follow this array's order.
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@username", SqlDbType.NVarChar),
                    new SqlParameter("@book_id", SqlDbType.BigInt),
                    new SqlParameter("@book_classid", SqlDbType.BigInt),
                    new SqlParameter("@book_title", SqlDbType.NVarChar),
                    new SqlParameter("@book_ext", SqlDbType.NVarChar),
                    new SqlParameter("@book_size", SqlDbType.NVarChar),
                    new SqlParameter("@book_file", SqlDbType.NVarChar),
                    new SqlParameter("@book_date", SqlDbType.DateTime),
                    new SqlParameter("@book_name", SqlDbType.NVarChar)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.userid;
            parameters[3].Value = model.username;
            parameters[4].Value = model.book_id;
            parameters[5].Value = model.book_classid;
            parameters[6].Value = model.book_title;
            parameters[7].Value = model.book_ext;
            parameters[8].Value = model.book_size;
            parameters[9].Value = model.book_file;
            parameters[10].Value = model.book_date;
            parameters[11].Value = model.book_name;

            // The affected-row count is ignored, so an ID with no matching row leaves the table
            // unchanged and this method returns normally.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from sys_wap_attachment ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.BigInt)};
            parameters[0].Value = ID;

            // As with Update, the result is discarded. A missing ID is not reported.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.sys_wap_attachment_Model GetModel(long ID)
        {
            StringBuilder strSql = new StringBuilder();
            // top 1 ensures at most one row comes back for the given ID.
            strSql.Append("select  top 1 ID,siteid,userid,username,book_id,book_classid,book_title,book_ext,book_size,book_file,book_date,book_name from sys_wap_attachment ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.BigInt)};
            parameters[0].Value = ID;

            BralaRia.ClassManager.Model.sys_wap_attachment_Model model = new BralaRia.ClassManager.Model.sys_wap_attachment_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When no row matches, the method returns null and the freshly built model is dropped.
            // Callers must test for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column's ToString() is an empty string. This guard therefore skips NULLs,
                // keeping the model's default value instead of letting long.Parse throw.
                if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                {
                    model.ID = long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                // String columns are copied directly, and a NULL becomes an empty string.
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                if (ds.Tables[0].Rows[0]["book_id"].ToString() != "")
                {
                    model.book_id = long.Parse(ds.Tables[0].Rows[0]["book_id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["book_classid"].ToString() != "")
                {
                    model.book_classid = long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
                }
                model.book_title = ds.Tables[0].Rows[0]["book_title"].ToString();
                model.book_ext = ds.Tables[0].Rows[0]["book_ext"].ToString();
                // book_size is a text column here, so it is copied as a string rather than parsed
                // into a number.
                model.book_size = ds.Tables[0].Rows[0]["book_size"].ToString();
                model.book_file = ds.Tables[0].Rows[0]["book_file"].ToString();
                if (ds.Tables[0].Rows[0]["book_date"].ToString() != "")
                {
                    // The date is converted to text and parsed back, and both steps use the
                    // current culture.
                    model.book_date = DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
                }
                model.book_name = ds.Tables[0].Rows[0]["book_name"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 执行一条SQL语句
        /// </summary>
        public int UpdateSQL(string strSQL)
        {
            // Runs the caller's complete statement with no parameters. It returns
            // DbHelperSQL.ExecuteQuery's integer result unchanged.
            return DbHelperSQL.ExecuteQuery(_ConnStr, strSQL);
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM sys_wap_attachment ");
            // strWhere must not be null, since Trim is called on it. A blank value counts every
            // row. Otherwise it is appended after where: "userid=8" gives select count(*) FROM
            // sys_wap_attachment  where userid=8.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar count is parsed from its string form into an int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,siteid,userid,username,book_id,book_classid,book_title,book_ext,book_size,book_file,book_date,book_name ");
            strSql.Append(" FROM sys_wap_attachment ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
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
            // Top at or below 0 omits the clause. Top=5 with filedOrder "book_date desc" yields
            // the five rows that sort first by book_date descending.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ID,siteid,userid,username,book_id,book_classid,book_title,book_ext,book_size,book_file,book_date,book_name ");
            strSql.Append(" FROM sys_wap_attachment ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A blank filedOrder adds no order by. Any other value is used verbatim.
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
            // The stored procedure performs the paging; this method only fills in its argument
            // list.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
                    new SqlParameter("@tblName", SqlDbType.VarChar),
                    new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@PageSize", SqlDbType.Int),
                    new SqlParameter("@PageIndex", SqlDbType.Int),
                    new SqlParameter("@IsReCount", SqlDbType.Int),
                    new SqlParameter("@OrderType", SqlDbType.Bit),
                    new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "sys_wap_attachment";
            // The table name and key field ID are fixed, and IsReCount is always 0. Page size,
            // page index, order type and filter come from the caller.
            parameters[1].Value = "ID";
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
            parameters[0].Value = "sys_wap_attachment";
            // The caller chooses the returned fields and the ordering field, and TotalCount is
            // passed through. StatfldName is always empty and IsReCount is always 0.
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

        #endregion  BasicMethod
    }
}
