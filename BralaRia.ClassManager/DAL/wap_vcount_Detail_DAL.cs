/*
 * Data access for the wap_vcount_Detail table on SQL Server through DbHelperSQL, using the
 * connection string resolved from the constructor's instance name. Single-row insert, update,
 * delete and fetch build fixed SQL with typed SqlParameters. The list and count queries append the
 * caller's where and order strings directly into the SQL text. The paging methods instead run the
 * UP_GetRecordByPage or UP_GetRecordByPageOrder procedures through an exec statement. GetModel and
 * GetListVo map rows into wap_vcount_Detail_Model column by column: null values become model
 * defaults for most numeric fields and empty strings for text fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;

namespace BralaRia.ClassManager.DAL
{

    public class wap_vcount_Detail_DAL
    {
        /// <summary>
        /// The constructor, the only way to create this object, overwrites this default, so it
        /// never reaches GetConnectionString.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        private string _ConnStr = "";

        /// <summary>
        /// 实例名称
        /// </summary>
        /// <param name="InstanceName"></param>
        public wap_vcount_Detail_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved once here; every query below runs against this same connection string.
            _ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_vcount_Detail_Model model)
        {
            // The id column is left out of the insert list, so the database assigns it. The
            // trailing select @@IDENTITY makes ExecuteScalar return that generated value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_vcount_Detail(");
            strSql.Append("siteid,types,bookid,localURL,welcomeURL,fromTypes,search,searchKey,UA,browser,IP,city1,city2,net,everyDate,HangBiaoShi,mobile,cookies,userid,classname,book_title)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@types,@bookid,@localURL,@welcomeURL,@fromTypes,@search,@searchKey,@UA,@browser,@IP,@city1,@city2,@net,@everyDate,@HangBiaoShi,@mobile,@cookies,@userid,@classname,@book_title)");
            strSql.Append(";select @@IDENTITY");
            // The assignments below index into this array by position. Adding a column therefore
            // means adding it to the column list, the values list, this array, and a Value
            // assignment at the same index.
            SqlParameter[] parameters = {
                new SqlParameter("@siteid", SqlDbType.BigInt),
                new SqlParameter("@types", SqlDbType.BigInt),
                new SqlParameter("@bookid", SqlDbType.BigInt),
                new SqlParameter("@localURL", SqlDbType.NVarChar),
                new SqlParameter("@welcomeURL", SqlDbType.NVarChar),
                new SqlParameter("@fromTypes", SqlDbType.NVarChar),
                new SqlParameter("@search", SqlDbType.NVarChar),
                new SqlParameter("@searchKey", SqlDbType.NVarChar),
                new SqlParameter("@UA", SqlDbType.NVarChar),
                new SqlParameter("@browser", SqlDbType.NVarChar),
                new SqlParameter("@IP", SqlDbType.NVarChar),
                new SqlParameter("@city1", SqlDbType.NVarChar),
                new SqlParameter("@city2", SqlDbType.NVarChar),
                new SqlParameter("@net", SqlDbType.NVarChar),
                new SqlParameter("@everyDate", SqlDbType.DateTime),
                new SqlParameter("@HangBiaoShi", SqlDbType.Int),
                new SqlParameter("@mobile", SqlDbType.NVarChar),
                new SqlParameter("@cookies", SqlDbType.NVarChar),
                new SqlParameter("@userid", SqlDbType.BigInt),
                new SqlParameter("@classname", SqlDbType.NVarChar),
                new SqlParameter("@book_title", SqlDbType.NVarChar)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.types;
            parameters[2].Value = model.bookid;
            parameters[3].Value = model.localURL;
            parameters[4].Value = model.welcomeURL;
            parameters[5].Value = model.fromTypes;
            parameters[6].Value = model.search;
            parameters[7].Value = model.searchKey;
            parameters[8].Value = model.UA;
            parameters[9].Value = model.browser;
            parameters[10].Value = model.IP;
            parameters[11].Value = model.city1;
            parameters[12].Value = model.city2;
            parameters[13].Value = model.net;
            parameters[14].Value = model.everyDate;
            parameters[15].Value = model.HangBiaoShi;
            parameters[16].Value = model.mobile;
            parameters[17].Value = model.cookies;
            parameters[18].Value = model.userid;
            parameters[19].Value = model.classname;
            parameters[20].Value = model.book_title;

            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When ExecuteScalar yields null, 1 is returned in place of an identity.
            if (obj == null)
            {
                return 1;
            }
            // @@IDENTITY comes back as a decimal, which Convert.ToInt32 turns into the int result.
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_vcount_Detail_Model model)
        {
            // Rewrites every column except id and siteid on the row matched by both. siteid is
            // only in the where clause, so a model whose siteid differs from the stored one
            // matches no row and nothing changes. The affected row count is discarded.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_vcount_Detail set ");
            strSql.Append("types=@types,");
            strSql.Append("bookid=@bookid,");
            strSql.Append("localURL=@localURL,");
            strSql.Append("welcomeURL=@welcomeURL,");
            strSql.Append("fromTypes=@fromTypes,");
            strSql.Append("search=@search,");
            strSql.Append("searchKey=@searchKey,");
            strSql.Append("UA=@UA,");
            strSql.Append("browser=@browser,");
            strSql.Append("IP=@IP,");
            strSql.Append("city1=@city1,");
            strSql.Append("city2=@city2,");
            strSql.Append("net=@net,");
            strSql.Append("everyDate=@everyDate,");
            strSql.Append("HangBiaoShi=@HangBiaoShi,");
            strSql.Append("mobile=@mobile,");
            strSql.Append("cookies=@cookies,");
            strSql.Append("userid=@userid,");
            strSql.Append("classname=@classname,");
            strSql.Append("book_title=@book_title");
            strSql.Append(" where siteid=@siteid and id=@id  ");
            // @id sits at index 0 here, so every later index is one higher than in Add.
            SqlParameter[] parameters = {
                new SqlParameter("@id", SqlDbType.BigInt),
                new SqlParameter("@siteid", SqlDbType.BigInt),
                new SqlParameter("@types", SqlDbType.BigInt),
                new SqlParameter("@bookid", SqlDbType.BigInt),
                new SqlParameter("@localURL", SqlDbType.NVarChar),
                new SqlParameter("@welcomeURL", SqlDbType.NVarChar),
                new SqlParameter("@fromTypes", SqlDbType.NVarChar),
                new SqlParameter("@search", SqlDbType.NVarChar),
                new SqlParameter("@searchKey", SqlDbType.NVarChar),
                new SqlParameter("@UA", SqlDbType.NVarChar),
                new SqlParameter("@browser", SqlDbType.NVarChar),
                new SqlParameter("@IP", SqlDbType.NVarChar),
                new SqlParameter("@city1", SqlDbType.NVarChar),
                new SqlParameter("@city2", SqlDbType.NVarChar),
                new SqlParameter("@net", SqlDbType.NVarChar),
                new SqlParameter("@everyDate", SqlDbType.DateTime),
                new SqlParameter("@HangBiaoShi", SqlDbType.Int),
                new SqlParameter("@mobile", SqlDbType.NVarChar),
                new SqlParameter("@cookies", SqlDbType.NVarChar),
                new SqlParameter("@userid", SqlDbType.BigInt),
                new SqlParameter("@classname", SqlDbType.NVarChar),
                new SqlParameter("@book_title", SqlDbType.NVarChar)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.types;
            parameters[3].Value = model.bookid;
            parameters[4].Value = model.localURL;
            parameters[5].Value = model.welcomeURL;
            parameters[6].Value = model.fromTypes;
            parameters[7].Value = model.search;
            parameters[8].Value = model.searchKey;
            parameters[9].Value = model.UA;
            parameters[10].Value = model.browser;
            parameters[11].Value = model.IP;
            parameters[12].Value = model.city1;
            parameters[13].Value = model.city2;
            parameters[14].Value = model.net;
            parameters[15].Value = model.everyDate;
            parameters[16].Value = model.HangBiaoShi;
            parameters[17].Value = model.mobile;
            parameters[18].Value = model.cookies;
            parameters[19].Value = model.userid;
            parameters[20].Value = model.classname;
            parameters[21].Value = model.book_title;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {
            // Removes the row only when both site and id match; no error is raised when none does.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_vcount_Detail ");
            strSql.Append(" where siteid=@siteid and id=@id ");
            SqlParameter[] parameters = {
                new SqlParameter("@siteid", SqlDbType.BigInt),
                new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = siteid;
            parameters[1].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            // Deletes by id alone, whatever site the row belongs to.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_vcount_Detail ");
            strSql.Append(" where  id=@id ");
            SqlParameter[] parameters = {
                new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_vcount_Detail_Model GetModel(long siteid, long id)
        {
            // top 1 keeps at most one row for the key pair. The method returns null when nothing
            // matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,types,bookid,localURL,welcomeURL,fromTypes,search,searchKey,UA,browser,IP,city1,city2,net,everyDate,HangBiaoShi,mobile,cookies,userid,classname,book_title from wap_vcount_Detail ");
            strSql.Append(" where siteid=@siteid and id=@id ");
            SqlParameter[] parameters = {
                new SqlParameter("@siteid", SqlDbType.BigInt),
                new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = siteid;
            parameters[1].Value = id;

            // The model is created before the query but is discarded when the result is empty.
            BralaRia.ClassManager.Model.wap_vcount_Detail_Model model = new BralaRia.ClassManager.Model.wap_vcount_Detail_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count <= 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            // DBNull.ToString() gives an empty string. This check therefore keeps the model's
            // default for a null column instead of letting long.Parse throw.
            if (row["id"].ToString() != "")
            {
                model.id = long.Parse(row["id"].ToString());
            }
            if (row["siteid"].ToString() != "")
            {
                model.siteid = long.Parse(row["siteid"].ToString());
            }
            if (row["types"].ToString() != "")
            {
                model.types = long.Parse(row["types"].ToString());
            }
            if (row["bookid"].ToString() != "")
            {
                model.bookid = long.Parse(row["bookid"].ToString());
            }
            // Text columns are copied with ToString(), so a null column becomes an empty string,
            // not null.
            model.localURL = row["localURL"].ToString();
            model.welcomeURL = row["welcomeURL"].ToString();
            model.fromTypes = row["fromTypes"].ToString();
            model.search = row["search"].ToString();
            model.searchKey = row["searchKey"].ToString();
            model.UA = row["UA"].ToString();
            model.browser = row["browser"].ToString();
            model.IP = row["IP"].ToString();
            model.city1 = row["city1"].ToString();
            model.city2 = row["city2"].ToString();
            model.net = row["net"].ToString();
            if (row["everyDate"].ToString() != "")
            {
                // Both ToString() and DateTime.Parse use the current culture, so the date
                // round-trips through text under the same culture settings.
                model.everyDate = DateTime.Parse(row["everyDate"].ToString());
            }
            if (row["HangBiaoShi"].ToString() != "")
            {
                // HangBiaoShi is sent as an Int parameter on insert and update but is parsed here
                // as long.
                model.HangBiaoShi = long.Parse(row["HangBiaoShi"].ToString());
            }
            model.mobile = row["mobile"].ToString();
            model.cookies = row["cookies"].ToString();
            if (row["userid"].ToString() != "")
            {
                model.userid = long.Parse(row["userid"].ToString());
            }
            model.classname = row["classname"].ToString();
            model.book_title = row["book_title"].ToString();
            return model;
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // strWhere is inserted verbatim after where, so it must be a complete SQL condition. A
            // blank or whitespace-only string counts the whole table, and a null string throws on
            // Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_vcount_Detail ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) returns an int on SQL Server, so parsing its text as int fits the result.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns every column of the matching rows as a raw DataSet with no mapping. strWhere
            // follows the same rules as in GetListCount.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,siteid,types,bookid,localURL,welcomeURL,fromTypes,search,searchKey,UA,browser,IP,city1,city2,net,everyDate,HangBiaoShi,mobile,cookies,userid,classname,book_title ");
            strSql.Append(" FROM wap_vcount_Detail ");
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
            // Example: Top 10, strWhere "siteid=1" and filedOrder "id desc" give select  top 10
            // id,... FROM wap_vcount_Detail  where siteid=1 order by id desc. A Top of 0 or less
            // drops the top clause.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,siteid,types,bookid,localURL,welcomeURL,fromTypes,search,searchKey,UA,browser,IP,city1,city2,net,everyDate,HangBiaoShi,mobile,cookies,userid,classname,book_title ");
            strSql.Append(" FROM wap_vcount_Detail ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A blank filedOrder adds no order by clause.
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
            // Runs UP_GetRecordByPage through an exec text statement, with the table and the
            // hangbiaoshi field fixed below. strWhere travels as a parameter value, so its use is
            // up to the procedure.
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
            parameters[0].Value = "wap_vcount_Detail";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is sent as 0 in this call.
            parameters[4].Value = 0;
            // OrderType arrives as an int but goes out as a Bit parameter.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Same pattern through UP_GetRecordByPageOrder, letting the caller choose the shown
            // fields, the order field and TotalCount. StatfldName is sent as an empty string.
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
            parameters[0].Value = "wap_vcount_Detail";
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
        public List<BralaRia.ClassManager.Model.wap_vcount_Detail_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Runs the same procedure call as the seven-argument GetList, then maps each row into
            // a model. The long arguments are sent as Int parameters.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_vcount_Detail_Model> list = new List<BralaRia.ClassManager.Model.wap_vcount_Detail_Model>();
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
            parameters[0].Value = "wap_vcount_detail";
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
            // Returns null rather than an empty list when there is no table or no row, so callers
            // must check for null before iterating.
            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                return null;
            }
            // Each row is read by column name, so ShowFldName must cover every column read below,
            // as the BAL's "*" does. A missing column throws.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                BralaRia.ClassManager.Model.wap_vcount_Detail_Model model = new BralaRia.ClassManager.Model.wap_vcount_Detail_Model();
                // Unlike GetModel, id, siteid and everyDate are parsed without an empty check. A
                // null in any of them throws a FormatException and aborts the whole list.
                model.id = long.Parse(row["id"].ToString());
                model.siteid = long.Parse(row["siteid"].ToString());
                if (row["types"].ToString() != "")
                {
                    model.types = long.Parse(row["types"].ToString());
                }
                if (row["bookid"].ToString() != "")
                {
                    model.bookid = long.Parse(row["bookid"].ToString());
                }
                model.localURL = row["localURL"].ToString();
                model.welcomeURL = row["welcomeURL"].ToString();
                model.fromTypes = row["fromTypes"].ToString();
                model.search = row["search"].ToString();
                model.searchKey = row["searchKey"].ToString();
                model.UA = row["UA"].ToString();
                model.browser = row["browser"].ToString();
                model.IP = row["IP"].ToString();
                model.city1 = row["city1"].ToString();
                model.city2 = row["city2"].ToString();
                model.net = row["net"].ToString();
                // The date is parsed from text under the current culture, as in GetModel.
                model.everyDate = DateTime.Parse(row["everyDate"].ToString());
                if (row["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(row["HangBiaoShi"].ToString());
                }
                model.mobile = row["mobile"].ToString();
                model.cookies = row["cookies"].ToString();
                // userid, like types, bookid and HangBiaoShi, keeps the model default when the
                // column is null.
                if (row["userid"].ToString() != "")
                {
                    model.userid = long.Parse(row["userid"].ToString());
                }
                model.classname = row["classname"].ToString();
                model.book_title = row["book_title"].ToString();
                list.Add(model);
            }
            return list;
        }
    }
}
