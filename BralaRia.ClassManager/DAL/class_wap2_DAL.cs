/*
 * Reads and writes rows of the class_wap2 table, where each row pairs a classid key with a single
 * siterowremark2 text column. The constructor resolves a connection string once from an instance
 * name, and each method builds its SQL in a StringBuilder and sends it through DbHelperSQL with
 * that string. Add, Update, Delete and GetModel bind their values as SqlParameters. The count and
 * list methods append the caller's where and order text directly into the statement. The paged
 * GetList runs the UP_GetRecordByPageOrder procedure.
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
    /// 数据访问类:class_wap2
    /// </summary>
    public class class_wap2_DAL
    {
        /// <summary>
        /// Default instance name; the constructor replaces it with its argument before any query
        /// runs.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string used by every DbHelperSQL call in this class; it stays empty until the
        /// constructor fills it.
        /// </summary>
        private string _ConnStr = "";

        public class_wap2_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The string is resolved only once, here, so each object keeps the connection it was
            // created with.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.class_wap2_Model model)
        {
            // classid comes from the model, not from the database, so the caller chooses the key
            // of the new row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into class_wap2(");
            strSql.Append("classid,siterowremark2)");
            strSql.Append(" values (");
            strSql.Append("@classid,@siterowremark2)");
            SqlParameter[] parameters = {
                    new SqlParameter("@classid", SqlDbType.BigInt),
                    new SqlParameter("@siterowremark2", SqlDbType.NText)};
            // Values are assigned by array index, so index 0 must stay @classid and index 1 must
            // stay @siterowremark2, matching the array above.
            parameters[0].Value = model.classid;
            parameters[1].Value = model.siterowremark2;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.class_wap2_Model model)
        {
            // Only siterowremark2 is rewritten; classid just locates the row, so an unknown
            // classid updates nothing and reports nothing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update class_wap2 set ");
            strSql.Append("siterowremark2=@siterowremark2");
            strSql.Append(" where classid=@classid ");
            SqlParameter[] parameters = {
                    new SqlParameter("@classid", SqlDbType.BigInt),
                    new SqlParameter("@siterowremark2", SqlDbType.NText)};
            parameters[0].Value = model.classid;
            parameters[1].Value = model.siterowremark2;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int classid)
        {
            // The affected row count is discarded, so deleting a classid that does not exist goes
            // unnoticed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from class_wap2 ");
            strSql.Append(" where classid=@classid ");
            SqlParameter[] parameters = {
                    new SqlParameter("@classid", SqlDbType.BigInt)};
            parameters[0].Value = classid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.class_wap2_Model GetModel(int classid)
        {
            StringBuilder strSql = new StringBuilder();
            // top 1 limits the result to one row.
            strSql.Append("select  top 1 classid,siterowremark2 from class_wap2 ");
            strSql.Append(" where classid=@classid ");
            SqlParameter[] parameters = {
                    new SqlParameter("@classid", SqlDbType.BigInt)};
            parameters[0].Value = classid;

            BralaRia.ClassManager.Model.class_wap2_Model model = new BralaRia.ClassManager.Model.class_wap2_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When no row matches, the method returns null instead of an empty model, so callers
            // must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A database NULL reads back as an empty string through ToString, so this check
                // leaves classid at the model's default instead of letting long.Parse throw.
                if (ds.Tables[0].Rows[0]["classid"].ToString() != "")
                {
                    model.classid = long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
                }
                // The text is copied through ToString, so a NULL becomes an empty string rather
                // than null.
                model.siterowremark2 = ds.Tables[0].Rows[0]["siterowremark2"].ToString();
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM class_wap2 ");
            // strWhere must not be null, because Trim is called on it. A blank value counts all
            // rows; any other value is appended verbatim after where as SQL text.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar goes through its string form; for example, a count of 42 becomes "42" and
            // then 42.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Uses the same where handling as GetListCount and returns both columns of the
            // matching rows as a DataSet.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select classid,siterowremark2 ");
            strSql.Append(" FROM class_wap2 ");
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
            // A Top of 0 or less omits the clause. For example, Top 5, strWhere "classid>10" and
            // filedOrder "classid desc" produce "select  top 5 classid,siterowremark2  FROM
            // class_wap2  where classid>10 order by classid desc".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" classid,siterowremark2 ");
            strSql.Append(" FROM class_wap2 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A blank filedOrder adds no ordering; otherwise the text follows order by unchanged.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // The procedure is run through a text command with named placeholders, so each @name
            // in this string needs a matching parameter in the array below.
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
            // The table name is fixed here; the field list, order field, total count, page size,
            // page index, order type and filter come from the caller.
            parameters[0].Value = "class_wap2";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // From this method, @StatfldName is always sent empty and @IsReCount is always 0.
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
