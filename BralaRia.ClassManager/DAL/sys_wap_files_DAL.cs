/*
 * Reads and writes rows of the sys_wap_files table in SQL Server through DbHelperSQL, using the
 * connection string fixed when the object is built. Beyond the usual add, update, delete,
 * single-row, count, filtered-list and paging calls, GetState fetches one row's ischeck by userid
 * and book_file, and GetTableSizeList loads every row into a list of sys_wap_files_Model. The row
 * mapping in GetModel and GetTableSizeList follows the same rule: empty-string checks guard
 * numeric and date parsing, and text columns are copied directly. Methods share only the
 * connection string, so they can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:sys_wap_files
    /// </summary>
    public class sys_wap_files_DAL
    {
        /// <summary>
        /// Default instance name, overwritten by the constructor before any query can use it.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Set once in the constructor from the instance name and passed to DbHelperSQL by every
        /// method.
        /// </summary>
        private string _ConnStr = "";

        public sys_wap_files_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved a single time; the instance keeps this connection string for its lifetime.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.sys_wap_files_Model model)
        {
            // id is left out of the column list so the database assigns it; the HangBiaoShi
            // column, by contrast, is written from the model like any other field and is separate
            // from the id matched by Delete and GetModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sys_wap_files(");
            strSql.Append("userid,username,book_classid,book_title,book_ext,book_size,book_file,book_date,ischeck,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@userid,@username,@book_classid,@book_title,@book_ext,@book_size,@book_file,@book_date,@ischeck,@HangBiaoShi)");
            // The assignments below address this array by index, so its order must stay in step
            // with them; names bind entries to placeholders.
            SqlParameter[] parameters = {
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@username", SqlDbType.NVarChar),
                    new SqlParameter("@book_classid", SqlDbType.BigInt),
                    new SqlParameter("@book_title", SqlDbType.NVarChar),
                    new SqlParameter("@book_ext", SqlDbType.NVarChar),
                    new SqlParameter("@book_size", SqlDbType.NVarChar),
                    new SqlParameter("@book_file", SqlDbType.NVarChar),
                    new SqlParameter("@book_date", SqlDbType.DateTime),
                    new SqlParameter("@ischeck", SqlDbType.SmallInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // Values are taken as the model holds them; a null string leaves its parameter unset,
            // which SqlClient omits, so the insert fails.
            parameters[0].Value = model.userid;
            parameters[1].Value = model.username;
            parameters[2].Value = model.book_classid;
            parameters[3].Value = model.book_title;
            parameters[4].Value = model.book_ext;
            parameters[5].Value = model.book_size;
            parameters[6].Value = model.book_file;
            parameters[7].Value = model.book_date;
            // ischeck is bound as SmallInt, so the model's value must lie between -32768 and 32767
            // for the insert to succeed.
            parameters[8].Value = model.ischeck;
            // HangBiaoShi is bound as Int, so the model's value must fit in a 32-bit signed range.
            parameters[9].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.sys_wap_files_Model model)
        {
            // Every column, including ischeck and HangBiaoShi, is overwritten from the model, so
            // callers changing one field should start from a fully loaded model.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sys_wap_files set ");
            strSql.Append("userid=@userid,");
            strSql.Append("username=@username,");
            strSql.Append("book_classid=@book_classid,");
            strSql.Append("book_title=@book_title,");
            strSql.Append("book_ext=@book_ext,");
            strSql.Append("book_size=@book_size,");
            strSql.Append("book_file=@book_file,");
            strSql.Append("book_date=@book_date,");
            strSql.Append("ischeck=@ischeck,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            strSql.Append(" where id=@id ");
            // @id leads this array though it closes the SQL text; by-name binding makes that work,
            // while the index assignments below must match this order.
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@username", SqlDbType.NVarChar),
                    new SqlParameter("@book_classid", SqlDbType.BigInt),
                    new SqlParameter("@book_title", SqlDbType.NVarChar),
                    new SqlParameter("@book_ext", SqlDbType.NVarChar),
                    new SqlParameter("@book_size", SqlDbType.NVarChar),
                    new SqlParameter("@book_file", SqlDbType.NVarChar),
                    new SqlParameter("@book_date", SqlDbType.DateTime),
                    new SqlParameter("@ischeck", SqlDbType.SmallInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.username;
            parameters[3].Value = model.book_classid;
            parameters[4].Value = model.book_title;
            parameters[5].Value = model.book_ext;
            parameters[6].Value = model.book_size;
            parameters[7].Value = model.book_file;
            parameters[8].Value = model.book_date;
            // Same SmallInt and Int ranges as in Add apply to ischeck and HangBiaoShi here.
            parameters[9].Value = model.ischeck;
            parameters[10].Value = model.HangBiaoShi;

            // An id with no matching row changes nothing and raises no error, because the
            // affected-row count is not checked.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {
            // The HangBiaoShi argument is compared with the id column, not with the HangBiaoShi
            // column; an unknown id deletes nothing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from sys_wap_files ");
            strSql.Append(" where id=@HangBiaoShi ");
            SqlParameter[] parameters = {
                    new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
            parameters[0].Value = HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.sys_wap_files_Model GetModel(long HangBiaoShi)
        {
            // Matching on id with TOP 1 yields at most one row; it fills a new model, and null
            // comes back when no row matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,userid,username,book_classid,book_title,book_ext,book_size,book_file,book_date,ischeck,HangBiaoShi from sys_wap_files ");
            strSql.Append(" where id=@HangBiaoShi ");
            SqlParameter[] parameters = {
                    new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
            parameters[0].Value = HangBiaoShi;

            BralaRia.ClassManager.Model.sys_wap_files_Model model = new BralaRia.ClassManager.Model.sys_wap_files_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DBNull becomes an empty string through ToString, so numeric and date fields are
                // parsed only when non-empty and otherwise keep the model's defaults.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                if (ds.Tables[0].Rows[0]["book_classid"].ToString() != "")
                {
                    model.book_classid = long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
                }
                model.book_title = ds.Tables[0].Rows[0]["book_title"].ToString();
                // Text columns, book_size included, are copied as strings; a database null becomes
                // an empty string.
                model.book_ext = ds.Tables[0].Rows[0]["book_ext"].ToString();
                model.book_size = ds.Tables[0].Rows[0]["book_size"].ToString();
                model.book_file = ds.Tables[0].Rows[0]["book_file"].ToString();
                if (ds.Tables[0].Rows[0]["book_date"].ToString() != "")
                {
                    // Parsing the date from its own string form relies on both steps using the
                    // same current culture.
                    model.book_date = DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                {
                    // ischeck and HangBiaoShi are both read into long properties; a null in either
                    // column leaves the model's default.
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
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
        /// 取得网站(userid)下某个文件(book_file)的审核状态ischeck,没有记录时返回""
        /// </summary>
        public string GetState(long siteid, string path)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ischeck from sys_wap_files ");
            // Both userid and book_file must match; TOP 1 has no ORDER BY, so if several rows
            // share that pair, which row's ischeck is returned is not fixed.
            strSql.Append(" where userid=@siteid and book_file=@path ");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@path", SqlDbType.NVarChar)};
            parameters[0].Value = siteid;
            parameters[1].Value = path;

            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // ExecuteScalar gives null for no row and DBNull for a null ischeck, and both map to
            // "". Example: a stored ischeck of 1 returns "1", so callers compare strings, not
            // numbers.
            if (obj == null || obj == DBNull.Value)
            {
                return "";
            }
            else
            {
                return obj.ToString();
            }
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM sys_wap_files ");
            // strWhere is appended after WHERE unchanged and must be a full condition such as
            // "ischeck=0"; blank counts all rows, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) without grouping always yields one value, parsed through its string form
            // into int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Same filter rule as GetListCount; no ORDER BY is added, so row order is not fixed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,userid,username,book_classid,book_title,book_ext,book_size,book_file,book_date,ischeck,HangBiaoShi ");
            strSql.Append(" FROM sys_wap_files ");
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
            // Top of zero or less omits TOP. Example: Top 20, strWhere "userid=7", filedOrder
            // "book_date desc" builds select top 20 id,... FROM sys_wap_files where userid=7 order
            // by book_date desc.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,userid,username,book_classid,book_title,book_ext,book_size,book_file,book_date,ischeck,HangBiaoShi ");
            strSql.Append(" FROM sys_wap_files ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is inserted verbatim; blank leaves out ORDER BY.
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
            // Runs UP_GetRecordByPage with the table name and key field id fixed below; strWhere
            // is handed over as a parameter value, so how it filters is decided by the procedure.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
                    new SqlParameter("@tblName", SqlDbType.VarChar),
                    new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@PageSize", SqlDbType.Int),
                    new SqlParameter("@PageIndex", SqlDbType.Int),
                    new SqlParameter("@IsReCount", SqlDbType.Int),
                    new SqlParameter("@OrderType", SqlDbType.Bit),
                    new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "sys_wap_files";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is always 0 from this overload.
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
            // This overload lets the caller choose the selected fields (ShowFldName, sent as
            // @fldName) and the sort field, and passes TotalCount in rather than asking for a
            // recount.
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
            parameters[0].Value = "sys_wap_files";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent empty and IsReCount always 0.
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
        /// 取出表中的全部记录
        /// </summary>
        public List<BralaRia.ClassManager.Model.sys_wap_files_Model> GetTableSizeList()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,userid,username,book_classid,book_title,book_ext,book_size,book_file,book_date,ischeck,HangBiaoShi ");
            // Loads the whole table ordered by id, so memory use grows with the row count.
            strSql.Append(" FROM sys_wap_files order by id ");
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            // No DataSet, no table or no rows all return null rather than an empty list, so
            // callers must test for null before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                List<BralaRia.ClassManager.Model.sys_wap_files_Model> list = new List<BralaRia.ClassManager.Model.sys_wap_files_Model>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row gets its own model, mapped with the same empty-string checks as
                    // GetModel so that database nulls keep the model's defaults.
                    BralaRia.ClassManager.Model.sys_wap_files_Model model = new BralaRia.ClassManager.Model.sys_wap_files_Model();
                    if (dr["id"].ToString() != "")
                    {
                        model.id = long.Parse(dr["id"].ToString());
                    }
                    if (dr["userid"].ToString() != "")
                    {
                        model.userid = long.Parse(dr["userid"].ToString());
                    }
                    model.username = dr["username"].ToString();
                    if (dr["book_classid"].ToString() != "")
                    {
                        model.book_classid = long.Parse(dr["book_classid"].ToString());
                    }
                    model.book_title = dr["book_title"].ToString();
                    model.book_ext = dr["book_ext"].ToString();
                    model.book_size = dr["book_size"].ToString();
                    model.book_file = dr["book_file"].ToString();
                    if (dr["book_date"].ToString() != "")
                    {
                        model.book_date = DateTime.Parse(dr["book_date"].ToString());
                    }
                    // ischeck and HangBiaoShi are parsed into long, skipped when the column is
                    // null.
                    if (dr["ischeck"].ToString() != "")
                    {
                        model.ischeck = long.Parse(dr["ischeck"].ToString());
                    }
                    if (dr["HangBiaoShi"].ToString() != "")
                    {
                        model.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                    }
                    // Models are added in id order, matching the ORDER BY above.
                    list.Add(model);
                }
                return list;
            }
            else
            {
                return null;
            }
        }

        #endregion  BasicMethod
    }
}
