/*
 * Reads and writes rows of the favdetail table, where id is generated by the database and each row
 * also holds siteid, userid, favtypeid, title, url, adddate and HangBiaoShi. The constructor
 * resolves one connection string from an instance name, and each method builds SQL in a
 * StringBuilder and runs it through DbHelperSQL with that string. Add returns the new id by
 * running an identity query in the same batch. GetModel and GetListVo both turn rows into
 * favdetail_Model objects, parsing a column only when its text is non-empty. Two paging procedures
 * serve the DataSet overloads and GetListVo.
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
    /// 数据访问类:favdetail
    /// </summary>
    public class favdetail_DAL
    {
        /// <summary>
        /// Default instance name; the constructor replaces it before any query runs.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        private string _ConnStr = "";

        public favdetail_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Every method below connects with this string, so the instance name fixes the
            // database for the object's whole life.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.favdetail_Model model)
        {
            // The insert and the identity query run as one batch, so ExecuteScalar returns the
            // generated id rather than an affected row count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into favdetail(");
            strSql.Append("siteid,userid,favtypeid,title,url,adddate,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@userid,@favtypeid,@title,@url,@adddate,@HangBiaoShi)");
            // select @@IDENTITY returns the last identity value created in the session; it is the
            // single scalar read below.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@favtypeid", SqlDbType.BigInt),
                    new SqlParameter("@title", SqlDbType.NVarChar),
                    new SqlParameter("@url", SqlDbType.NVarChar),
                    new SqlParameter("@adddate", SqlDbType.DateTime),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.favtypeid;
            parameters[3].Value = model.title;
            parameters[4].Value = model.url;
            parameters[5].Value = model.adddate;
            parameters[6].Value = model.HangBiaoShi;

            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null scalar is reported as 0, so a return of 0 means no id was obtained.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 converts the numeric identity; for example, an identity of 1057
                // returns 1057.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.favdetail_Model model)
        {
            // Every column except id is overwritten from the model, so fields the caller left at
            // their defaults, adddate among them, replace the stored values. id only locates the
            // row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update favdetail set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("userid=@userid,");
            strSql.Append("favtypeid=@favtypeid,");
            strSql.Append("title=@title,");
            strSql.Append("url=@url,");
            strSql.Append("adddate=@adddate,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            strSql.Append(" where id=@id ");
            // @id comes first here but last in the SQL; the names bind the values, but the Value
            // assignments below must follow this array order.
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@favtypeid", SqlDbType.BigInt),
                    new SqlParameter("@title", SqlDbType.NVarChar),
                    new SqlParameter("@url", SqlDbType.NVarChar),
                    new SqlParameter("@adddate", SqlDbType.DateTime),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.userid;
            parameters[3].Value = model.favtypeid;
            parameters[4].Value = model.title;
            parameters[5].Value = model.url;
            parameters[6].Value = model.adddate;
            parameters[7].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            // Deletes by id alone, whatever site the row belongs to.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from favdetail ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {
            // Because both siteid and id must match, an id that belongs to another site deletes
            // nothing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from favdetail ");
            strSql.Append(" where siteid=@siteid and id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = siteid;
            parameters[1].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.favdetail_Model GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // id is the only filter, and top 1 reads at most one row.
            strSql.Append("select  top 1 id,siteid,userid,favtypeid,title,url,adddate,HangBiaoShi from favdetail ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            BralaRia.ClassManager.Model.favdetail_Model model = new BralaRia.ClassManager.Model.favdetail_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When no row matches, the method returns null instead of an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each numeric or date column is parsed only when its text is non-empty, because a
                // database NULL reads back as an empty string; such columns keep the model's
                // default value.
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
                if (ds.Tables[0].Rows[0]["favtypeid"].ToString() != "")
                {
                    model.favtypeid = long.Parse(ds.Tables[0].Rows[0]["favtypeid"].ToString());
                }
                // title and url are copied as text, so NULLs become empty strings.
                model.title = ds.Tables[0].Rows[0]["title"].ToString();
                model.url = ds.Tables[0].Rows[0]["url"].ToString();
                if (ds.Tables[0].Rows[0]["adddate"].ToString() != "")
                {
                    // The date travels through its string form; both ToString and DateTime.Parse
                    // use the current culture.
                    model.adddate = DateTime.Parse(ds.Tables[0].Rows[0]["adddate"].ToString());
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
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM favdetail ");
            // strWhere must not be null, because Trim is called on it. A blank value counts all
            // rows; otherwise the text is appended verbatim after where.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is converted through its text; for example, 7 becomes "7" and then 7.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Uses the same where handling as GetListCount and returns all eight columns as a
            // DataSet.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,siteid,userid,favtypeid,title,url,adddate,HangBiaoShi ");
            strSql.Append(" FROM favdetail ");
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
            // A Top of 0 or less omits the clause. For example, Top 20, strWhere "siteid=3" and
            // filedOrder "id desc" give "select  top 20
            // id,siteid,userid,favtypeid,title,url,adddate,HangBiaoShi  FROM favdetail  where
            // siteid=3 order by id desc".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,siteid,userid,favtypeid,title,url,adddate,HangBiaoShi ");
            strSql.Append(" FROM favdetail ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A blank filedOrder adds no order by; otherwise the text is appended unchanged.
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
            // UP_GetRecordByPage is run through a text command, so each @name in the string needs
            // a matching parameter below.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
                    new SqlParameter("@tblName", SqlDbType.VarChar),
                    new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@PageSize", SqlDbType.Int),
                    new SqlParameter("@PageIndex", SqlDbType.Int),
                    new SqlParameter("@IsReCount", SqlDbType.Int),
                    new SqlParameter("@OrderType", SqlDbType.Bit),
                    new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // The table and @fldName are fixed here and @IsReCount is 0; only the page size, page
            // index, order type and filter come from the caller.
            parameters[0].Value = "favdetail";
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
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // This runs the same procedure call as the paged class_wap2 list, but on favdetail.
            // The caller supplies the field list, order field and total count, while @StatfldName
            // is sent empty and @IsReCount is sent as 0.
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
            parameters[0].Value = "favdetail";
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
        /// 分页取出数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.favdetail_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // Makes the same procedure call as the DataSet overload above, then maps each row of
            // the first table into a favdetail_Model.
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
            parameters[0].Value = "favdetail";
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
            // A null DataSet, a DataSet with no tables and a table with no rows all return null
            // rather than an empty list, so callers must check for null before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                List<BralaRia.ClassManager.Model.favdetail_Model> list = new List<BralaRia.ClassManager.Model.favdetail_Model>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.favdetail_Model model = new BralaRia.ClassManager.Model.favdetail_Model();
                    // Rows are mapped by the same rules as GetModel: non-empty text is parsed, and
                    // empty text from a NULL leaves the model's default.
                    if (dr["id"].ToString() != "")
                    {
                        model.id = long.Parse(dr["id"].ToString());
                    }
                    if (dr["siteid"].ToString() != "")
                    {
                        model.siteid = long.Parse(dr["siteid"].ToString());
                    }
                    if (dr["userid"].ToString() != "")
                    {
                        model.userid = long.Parse(dr["userid"].ToString());
                    }
                    if (dr["favtypeid"].ToString() != "")
                    {
                        model.favtypeid = long.Parse(dr["favtypeid"].ToString());
                    }
                    model.title = dr["title"].ToString();
                    model.url = dr["url"].ToString();
                    if (dr["adddate"].ToString() != "")
                    {
                        model.adddate = DateTime.Parse(dr["adddate"].ToString());
                    }
                    if (dr["HangBiaoShi"].ToString() != "")
                    {
                        model.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                    }
                    // Models are added in the order the procedure returns the rows.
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
