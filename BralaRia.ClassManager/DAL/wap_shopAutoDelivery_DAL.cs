/*
 * Stores and loads rows of the wap_shopAutoDelivery table for one database instance. The
 * constructor resolves the connection string once, and every method shares it. Add, Update and
 * Delete bind a model's fields to named parameters. GetModel and both GetListVo overloads rebuild
 * models column by column and leave a field at its model default whenever the column is NULL,
 * because DBNull.ToString() gives an empty string. The GetList overloads return raw DataSets,
 * built either from SQL text with the caller's where and order fragments appended verbatim, or
 * from the paging procedures called with this table's name.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:wap_shopAutoDelivery
    /// </summary>
    public class wap_shopAutoDelivery_DAL
    {
        /// <summary>
        /// Default instance name; the only constructor overwrites it, so every method works with
        /// the caller's name instead.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string handed to DbHelperSQL by every query; it stays empty until the
        /// constructor fills it and is not changed afterwards.
        /// </summary>
        private string _ConnStr = "";

        public wap_shopAutoDelivery_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved once here, so an instance stays bound to one database for its whole
            // lifetime.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model model)
        {
            // Builds one batch that inserts the row and then reads back the new identity, so the
            // row is written and its id returned in a single round trip.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_shopAutoDelivery(");
            strSql.Append("siteid,makerid,bookid,content,addtime,userid,nickname,gettime,orderid,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@makerid,@bookid,@content,@addtime,@userid,@nickname,@gettime,@orderid,@HangBiaoShi)");
            // @@IDENTITY is the last identity value produced in the session, and ExecuteScalar
            // returns it as the first column of the first row. It arrives as a SQL numeric, which
            // Convert.ToInt32 below turns into int. That conversion throws OverflowException once
            // ids pass 2147483647.
            strSql.Append(";select @@IDENTITY");
            // Array order matches the indexes assigned below, not the column list; binding is by
            // name, so reordering the SQL text needs no change here as long as each @name stays.
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@makerid", SqlDbType.BigInt),
                    new SqlParameter("@bookid", SqlDbType.BigInt),
                    new SqlParameter("@content", SqlDbType.NText),
                    new SqlParameter("@addtime", SqlDbType.DateTime),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@nickname", SqlDbType.NVarChar),
                    new SqlParameter("@gettime", SqlDbType.DateTime),
                    new SqlParameter("@orderid", SqlDbType.NVarChar),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.makerid;
            parameters[2].Value = model.bookid;
            // content and nickname are bound as they are. A parameter whose Value is null rather
            // than DBNull.Value counts as not supplied and the statement is rejected, so the model
            // must carry strings, possibly empty, for both.
            parameters[3].Value = model.content;
            parameters[4].Value = model.addtime;
            parameters[5].Value = model.userid;
            parameters[6].Value = model.nickname;
            // DateTime.MinValue marks an unset time and is stored as NULL; SQL DateTime cannot
            // hold dates before 1753, so sending MinValue itself would fail. Reading a NULL
            // gettime back leaves whatever default the model has.
            if (model.gettime != System.DateTime.MinValue)
                parameters[7].Value = model.gettime;
            else
                parameters[7].Value = DBNull.Value;
            // A null orderid is stored as NULL, but GetModel and GetListVo read it back as an
            // empty string, so a round trip turns null into "".
            if (model.orderid != null)
                parameters[8].Value = model.orderid;
            else
                parameters[8].Value = DBNull.Value;
            parameters[9].Value = model.HangBiaoShi;

            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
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
        public void Update(BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model model)
        {
            // Rewrites every column of the row chosen by model.id, so fields the caller left unset
            // replace stored values with the model defaults; load the row with GetModel first to
            // change only some columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_shopAutoDelivery set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("makerid=@makerid,");
            strSql.Append("bookid=@bookid,");
            strSql.Append("content=@content,");
            strSql.Append("addtime=@addtime,");
            strSql.Append("userid=@userid,");
            strSql.Append("nickname=@nickname,");
            strSql.Append("gettime=@gettime,");
            strSql.Append("orderid=@orderid,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // When no row has this id the update touches nothing, and since the affected count
            // from ExecuteNonQuery is ignored, the method returns normally.
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@makerid", SqlDbType.BigInt),
                    new SqlParameter("@bookid", SqlDbType.BigInt),
                    new SqlParameter("@content", SqlDbType.NText),
                    new SqlParameter("@addtime", SqlDbType.DateTime),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@nickname", SqlDbType.NVarChar),
                    new SqlParameter("@gettime", SqlDbType.DateTime),
                    new SqlParameter("@orderid", SqlDbType.NVarChar),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int),
                    new SqlParameter("@id", SqlDbType.BigInt)};
            // Same binding rules as Add: a MinValue gettime and a null orderid become NULL, and
            // the other fields are sent as given.
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.makerid;
            parameters[2].Value = model.bookid;
            parameters[3].Value = model.content;
            parameters[4].Value = model.addtime;
            parameters[5].Value = model.userid;
            parameters[6].Value = model.nickname;
            if (model.gettime != System.DateTime.MinValue)
                parameters[7].Value = model.gettime;
            else
                parameters[7].Value = DBNull.Value;
            if (model.orderid != null)
                parameters[8].Value = model.orderid;
            else
                parameters[8].Value = DBNull.Value;
            parameters[9].Value = model.HangBiaoShi;
            // id is last only in the array; the WHERE clause binds it by name.
            parameters[10].Value = model.id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            // Removes the rows whose id matches; a missing id deletes nothing and raises no error
            // because the affected count is discarded.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_shopAutoDelivery ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model GetModel(long id)
        {
            // Loads one row by id into a new model, or returns null when no row matches.
            StringBuilder strSql = new StringBuilder();
            // top 1 keeps the result to a single row even if several rows share the id.
            strSql.Append("select  top 1 id,siteid,makerid,bookid,content,addtime,userid,nickname,gettime,orderid,HangBiaoShi from wap_shopAutoDelivery ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Only the first table of the DataSet is read; with no rows the method returns null
            // rather than an empty model, so callers must check for it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model model = new BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model();
                // A NULL column comes back as DBNull, whose ToString() is "". Each guarded field
                // therefore keeps its default for NULL and is parsed otherwise; for example, an id
                // column holding 42 gives "42", and long.Parse sets model.id to 42.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["makerid"].ToString() != "")
                {
                    model.makerid = long.Parse(ds.Tables[0].Rows[0]["makerid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["bookid"].ToString() != "")
                {
                    model.bookid = long.Parse(ds.Tables[0].Rows[0]["bookid"].ToString());
                }
                // Strings are copied without a guard, so NULL content, nickname or orderid become
                // "" instead of null.
                model.content = ds.Tables[0].Rows[0]["content"].ToString();
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    // Dates pass through their current-culture text, which has no fractional
                    // seconds, so a stored 12:00:00.500 is read back as 12:00:00.
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                if (ds.Tables[0].Rows[0]["gettime"].ToString() != "")
                {
                    model.gettime = DateTime.Parse(ds.Tables[0].Rows[0]["gettime"].ToString());
                }
                model.orderid = ds.Tables[0].Rows[0]["orderid"].ToString();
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
        /// 获得数据总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // Counts matching rows; strWhere is pasted after "where" as raw SQL text, so it must
            // be a complete condition, for example "siteid=3 and userid=7".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_shopAutoDelivery ");
            // strWhere must not be null, since Trim is called on it; an empty or whitespace-only
            // string means no filter, and every row is counted.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) yields one row even on an empty table, so the scalar is present and its
            // text parses as int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all columns of the matching rows in one DataSet with no ordering or limit;
            // strWhere follows the same rules as in GetListCount.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,siteid,makerid,bookid,content,addtime,userid,nickname,gettime,orderid,HangBiaoShi ");
            strSql.Append(" FROM wap_shopAutoDelivery ");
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
            // A Top of zero or less drops the TOP clause. For Top 5, strWhere "siteid=1" and
            // filedOrder "id desc", the text becomes "select  top 5 id,... FROM
            // wap_shopAutoDelivery  where siteid=1 order by id desc". Both strings must be
            // non-null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,siteid,makerid,bookid,content,addtime,userid,nickname,gettime,orderid,HangBiaoShi ");
            strSql.Append(" FROM wap_shopAutoDelivery ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended verbatim, so it may hold several keys such as "addtime desc,
            // id".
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
            // Pages through the table with the procedure UP_GetRecordByPage, always passing
            // hangbiaoshi as the field name; the procedure defines how PageIndex and OrderType are
            // interpreted.
            StringBuilder strSql = new StringBuilder();
            // Arguments in an exec statement are positional, so the order of the @names in this
            // text must match the procedure's declared parameters; the array below is bound by
            // name, and its own order does not matter.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
                    new SqlParameter("@tblName", SqlDbType.VarChar),
                    new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@PageSize", SqlDbType.Int),
                    new SqlParameter("@PageIndex", SqlDbType.Int),
                    new SqlParameter("@IsReCount", SqlDbType.Int),
                    new SqlParameter("@OrderType", SqlDbType.Bit),
                    new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_shopAutoDelivery";    //表名
            parameters[1].Value = "hangbiaoshi";       //排序字段
            parameters[2].Value = PageSize;         //每页条数
            parameters[3].Value = PageIndex;        //页码
            // IsReCount is fixed at 0 for every call through this method.
            parameters[4].Value = 0;
            // OrderType is an int bound as a Bit parameter, so 0 arrives as 0 and any nonzero
            // value as 1.
            parameters[5].Value = OrderType;        //排序类型
            parameters[6].Value = strWhere;        //条件语句
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Works like the previous overload, but goes through UP_GetRecordByPageOrder with
            // caller-chosen display and sort columns and a TotalCount the caller supplies.
            StringBuilder strSql = new StringBuilder();
            // Ten positional arguments; their order in this text must match the procedure's
            // declaration, regardless of the array order.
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
            parameters[0].Value = "wap_shopAutoDelivery";    //表名
            parameters[1].Value = ShowFldName;       //显示字段
            parameters[2].Value = OrderfldName;       //排序字段
            // StatfldName is always sent empty and IsReCount always 0 from this method.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;       //总记录数
            parameters[5].Value = PageSize;         //每页条数
            parameters[6].Value = PageIndex;        //页码
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;        //排序类型
            parameters[9].Value = strWhere;        //条件语句
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Makes the same procedure call as the DataSet overload above, then maps every
            // returned row to a model; returns null, not an empty list, when nothing comes back.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model> listVos = new List<BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model>();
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
            parameters[0].Value = "wap_shopAutoDelivery";    //表名
            parameters[1].Value = ShowFldName;       //显示字段
            parameters[2].Value = OrderfldName;       //排序字段
            parameters[3].Value = "";
            // The long arguments go into Int parameters; values outside the int range cannot be
            // converted, and the call fails.
            parameters[4].Value = TotalCount;       //总记录数
            parameters[5].Value = PageSize;         //每页条数
            parameters[6].Value = PageIndex;        //页码
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;        //排序类型
            parameters[9].Value = strWhere;        //条件语句

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null DataSet, a missing table and an empty table all lead to the null return
            // below, so callers cannot tell an empty page from a missing result.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // ShowFldName must include all eleven columns read below; indexing a DataRow by a
                // column the result lacks throws ArgumentException.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model model = new BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model();
                    // Applies the same NULL-to-default rule as GetModel to each row.
                    if (dr["id"].ToString() != "")
                    {
                        model.id = long.Parse(dr["id"].ToString());
                    }
                    if (dr["siteid"].ToString() != "")
                    {
                        model.siteid = long.Parse(dr["siteid"].ToString());
                    }
                    if (dr["makerid"].ToString() != "")
                    {
                        model.makerid = long.Parse(dr["makerid"].ToString());
                    }
                    if (dr["bookid"].ToString() != "")
                    {
                        model.bookid = long.Parse(dr["bookid"].ToString());
                    }
                    model.content = dr["content"].ToString();
                    if (dr["addtime"].ToString() != "")
                    {
                        model.addtime = DateTime.Parse(dr["addtime"].ToString());
                    }
                    if (dr["userid"].ToString() != "")
                    {
                        model.userid = long.Parse(dr["userid"].ToString());
                    }
                    model.nickname = dr["nickname"].ToString();
                    if (dr["gettime"].ToString() != "")
                    {
                        model.gettime = DateTime.Parse(dr["gettime"].ToString());
                    }
                    model.orderid = dr["orderid"].ToString();
                    if (dr["HangBiaoShi"].ToString() != "")
                    {
                        model.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                    }
                    listVos.Add(model);
                }
                return listVos;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 按传入的完整SQL语句获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model> GetListVo(string strSql)
        {
            // Runs the caller's complete SQL text as given and maps its first result table the
            // same way as the paged overload.
            List<BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model> listVos = new List<BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model>();
            // The query must return every column read below, id through HangBiaoShi, under those
            // names; any extra columns are ignored.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model model = new BralaRia.ClassManager.Model.wap_shopAutoDelivery_Model();
                    if (dr["id"].ToString() != "")
                    {
                        model.id = long.Parse(dr["id"].ToString());
                    }
                    if (dr["siteid"].ToString() != "")
                    {
                        model.siteid = long.Parse(dr["siteid"].ToString());
                    }
                    if (dr["makerid"].ToString() != "")
                    {
                        model.makerid = long.Parse(dr["makerid"].ToString());
                    }
                    if (dr["bookid"].ToString() != "")
                    {
                        model.bookid = long.Parse(dr["bookid"].ToString());
                    }
                    model.content = dr["content"].ToString();
                    if (dr["addtime"].ToString() != "")
                    {
                        model.addtime = DateTime.Parse(dr["addtime"].ToString());
                    }
                    if (dr["userid"].ToString() != "")
                    {
                        model.userid = long.Parse(dr["userid"].ToString());
                    }
                    model.nickname = dr["nickname"].ToString();
                    if (dr["gettime"].ToString() != "")
                    {
                        model.gettime = DateTime.Parse(dr["gettime"].ToString());
                    }
                    model.orderid = dr["orderid"].ToString();
                    if (dr["HangBiaoShi"].ToString() != "")
                    {
                        model.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                    }
                    listVos.Add(model);
                }
                return listVos;
            }
            else
            {
                // No rows, like no table, yields null instead of an empty list.
                return null;
            }
        }
        #endregion  BasicMethod
    }
}
