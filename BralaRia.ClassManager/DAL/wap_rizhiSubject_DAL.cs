/*
 * Stores and fetches wap_rizhiSubject rows, each carrying siteid, userid, subjectname,
 * subjectlognum, ordernum, ischeck and HangBiaoShi, through DbHelperSQL on a connection string
 * fixed at construction. Single-row writes and GetModel bind every value as a SqlParameter and map
 * columns to wap_rizhiSubject_Model, filling numeric fields only when the column is not NULL. The
 * count and list methods append caller text as the where and order clauses, while the paging
 * methods pass the table, columns and filter to UP_GetRecordByPage or UP_GetRecordByPageOrder.
 * GetListVoClass returns all rows for one siteid and userid pair, and both list-returning methods
 * give null rather than an empty list when nothing matches.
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
    /// 数据访问类:wap_rizhiSubject
    /// </summary>
    public class wap_rizhiSubject_DAL
    {
        /// <summary>
        /// This starting value is overwritten by the only constructor before anything reads it.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Filled by the constructor and shared by every query the class runs.
        /// </summary>
        private string _ConnStr = "";

        public wap_rizhiSubject_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Computed once per object, so pointing at another database takes a new instance.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_rizhiSubject_Model model)
        {
            // Seven columns are inserted and id is left to the database. The batch ends with a
            // select of @@IDENTITY, so the scalar read below is that value rather than a row
            // count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_rizhiSubject(");
            strSql.Append("siteid,userid,subjectname,subjectlognum,ordernum,ischeck,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@userid,@subjectname,@subjectlognum,@ordernum,@ischeck,@HangBiaoShi)");
            strSql.Append(";select @@IDENTITY");
            // Parameters bind by name, but values are assigned by index, so each parameters[n]
            // line below must match this array's order.
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@subjectname", SqlDbType.NVarChar),
                    new SqlParameter("@subjectlognum", SqlDbType.Int),
                    new SqlParameter("@ordernum", SqlDbType.Int),
                    new SqlParameter("@ischeck", SqlDbType.BigInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.subjectname;
            parameters[3].Value = model.subjectlognum;
            parameters[4].Value = model.ordernum;
            parameters[5].Value = model.ischeck;
            parameters[6].Value = model.HangBiaoShi;

            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null scalar gives 1. Any other value goes through Convert.ToInt32, which throws
            // OverflowException once the identity passes 2147483647.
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
        public void Update(BralaRia.ClassManager.Model.wap_rizhiSubject_Model model)
        {
            // Every column except id is overwritten for the row matching model.id, so the caller
            // must load the full model, for example with GetModel, before changing one field.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_rizhiSubject set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("userid=@userid,");
            strSql.Append("subjectname=@subjectname,");
            strSql.Append("subjectlognum=@subjectlognum,");
            strSql.Append("ordernum=@ordernum,");
            strSql.Append("ischeck=@ischeck,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            strSql.Append(" where id=@id ");
            // @id is last both in the SQL and in this array (index 7), the reverse of the layout
            // in wap_ringre_DAL.Update, so the index assignments line up with the column list
            // order.
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@subjectname", SqlDbType.NVarChar),
                    new SqlParameter("@subjectlognum", SqlDbType.Int),
                    new SqlParameter("@ordernum", SqlDbType.Int),
                    new SqlParameter("@ischeck", SqlDbType.BigInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int),
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.subjectname;
            parameters[3].Value = model.subjectlognum;
            parameters[4].Value = model.ordernum;
            parameters[5].Value = model.ischeck;
            parameters[6].Value = model.HangBiaoShi;
            parameters[7].Value = model.id;

            // No row count comes back, so an update of a missing id cannot be told apart from a
            // real one here.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            // Removes the row with the given id and reports nothing, so a missing id goes
            // unnoticed by the caller.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_rizhiSubject ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_rizhiSubject_Model GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // top 1 with the id filter gives at most one row, and the method returns null when
            // there is none.
            strSql.Append("select  top 1 id,siteid,userid,subjectname,subjectlognum,ordernum,ischeck,HangBiaoShi from wap_rizhiSubject ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // The model is created only after a row is known to exist, so a miss allocates
            // nothing.
            if (ds.Tables[0].Rows.Count > 0)
            {
                BralaRia.ClassManager.Model.wap_rizhiSubject_Model model = new BralaRia.ClassManager.Model.wap_rizhiSubject_Model();
                // DBNull turns into empty text, so every numeric column is parsed only when
                // non-empty and otherwise keeps the model default.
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
                // subjectname is copied as text without a test, so NULL becomes an empty string.
                model.subjectname = ds.Tables[0].Rows[0]["subjectname"].ToString();
                if (ds.Tables[0].Rows[0]["subjectlognum"].ToString() != "")
                {
                    // subjectlognum and ordernum go to the database as Int parameters but are
                    // parsed back here with long.Parse.
                    model.subjectlognum = long.Parse(ds.Tables[0].Rows[0]["subjectlognum"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ordernum"].ToString() != "")
                {
                    model.ordernum = long.Parse(ds.Tables[0].Rows[0]["ordernum"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                {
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
        /// 获得数据总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // count(*) counts every matching row, whatever its column values.
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_rizhiSubject ");
            // strWhere is a full condition without the word where, e.g. "siteid=1 and userid=20".
            // Null throws on Trim, and blank counts the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar becomes text and is read back with int.Parse.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Uses the same filter rule as GetListCount and adds no ordering, so row order is left
            // to the server.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,siteid,userid,subjectname,subjectlognum,ordernum,ischeck,HangBiaoShi ");
            strSql.Append(" FROM wap_rizhiSubject ");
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
            // Top of 0 or less omits the top clause. Example: Top=3, strWhere "userid=20",
            // filedOrder "ordernum asc" builds "select  top 3 id,...,HangBiaoShi  FROM
            // wap_rizhiSubject  where userid=20 order by ordernum asc".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,siteid,userid,subjectname,subjectlognum,ordernum,ischeck,HangBiaoShi ");
            strSql.Append(" FROM wap_rizhiSubject ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is placed after " order by " as written, and blank means no order clause.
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
            // The procedure is invoked by an exec text command with positional arguments, so this
            // placeholder order must follow the procedure's parameter list; the array names only
            // bind the placeholders.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
                    new SqlParameter("@tblName", SqlDbType.VarChar),
                    new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@PageSize", SqlDbType.Int),
                    new SqlParameter("@PageIndex", SqlDbType.Int),
                    new SqlParameter("@IsReCount", SqlDbType.Int),
                    new SqlParameter("@OrderType", SqlDbType.Bit),
                    new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // The table and the "hangbiaoshi" sort column are fixed here; callers control only
            // size, PageIndex, direction and filter.
            parameters[0].Value = "wap_rizhiSubject";    //表名
            parameters[1].Value = "hangbiaoshi";       //排序字段
            parameters[2].Value = PageSize;         //每页条数
            parameters[3].Value = PageIndex;        //页码
            parameters[4].Value = 0;
            // OrderType is a Bit parameter, so 0 stays 0 and any other value, e.g. 5, is sent as
            // 1.
            parameters[5].Value = OrderType;        //排序类型
            // strWhere is passed as a bound value for the procedure to use, not concatenated into
            // this command text.
            parameters[6].Value = strWhere;        //条件语句
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // Lets the caller choose the shown columns, the sort column and TotalCount.
            // @StatfldName is sent empty and @IsReCount as 0.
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
            parameters[0].Value = "wap_rizhiSubject";    //表名
            parameters[1].Value = ShowFldName;       //显示字段
            parameters[2].Value = OrderfldName;       //排序字段
            parameters[3].Value = "";
            // TotalCount is forwarded unchanged; GetListCount with the same strWhere returns the
            // count of those rows.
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
        public List<BralaRia.ClassManager.Model.wap_rizhiSubject_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_rizhiSubject_Model> listVos = new List<BralaRia.ClassManager.Model.wap_rizhiSubject_Model>();
            // Issues the same UP_GetRecordByPageOrder call as the overload above and converts the
            // rows into models.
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
            parameters[0].Value = "wap_rizhiSubject";    //表名
            parameters[1].Value = ShowFldName;       //显示字段
            parameters[2].Value = OrderfldName;       //排序字段
            parameters[3].Value = "";
            // The long arguments fill Int parameters, so TotalCount, PageSize and PageIndex must
            // each fit the 32-bit range.
            parameters[4].Value = TotalCount;       //总记录数
            parameters[5].Value = PageSize;         //每页条数
            parameters[6].Value = PageIndex;        //页码
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;        //排序类型
            parameters[9].Value = strWhere;        //条件语句

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null DataSet, no tables or no rows all give null instead of an empty list, so
            // callers must test for null before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Columns are looked up by name, so ShowFldName must include id, siteid, userid,
                // subjectname, subjectlognum, ordernum, ischeck and HangBiaoShi; an absent one
                // makes the indexer throw ArgumentException.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_rizhiSubject_Model model = new BralaRia.ClassManager.Model.wap_rizhiSubject_Model();
                    // Each numeric column is parsed only when its text is non-empty, so a NULL
                    // value leaves the field at its default instead of failing the page;
                    // HangBiaoShi is read too.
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
                    // A NULL subjectname becomes an empty string.
                    model.subjectname = dr["subjectname"].ToString();
                    if (dr["subjectlognum"].ToString() != "")
                    {
                        model.subjectlognum = long.Parse(dr["subjectlognum"].ToString());
                    }
                    if (dr["ordernum"].ToString() != "")
                    {
                        model.ordernum = long.Parse(dr["ordernum"].ToString());
                    }
                    if (dr["ischeck"].ToString() != "")
                    {
                        model.ischeck = long.Parse(dr["ischeck"].ToString());
                    }
                    if (dr["HangBiaoShi"].ToString() != "")
                    {
                        model.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                    }
                    // Rows are added in the order the procedure returned them, so the list keeps
                    // the page's sort.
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
        /// 得到某用户的全部日志分类（按 ordernum 升序）
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_rizhiSubject_Model> GetListVoClass(long siteid, long userid)
        {
            // Lists every row for one siteid and userid pair. Both values are bound parameters,
            // and nothing from the caller is pasted into the SQL.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_rizhiSubject_Model> listVos = new List<BralaRia.ClassManager.Model.wap_rizhiSubject_Model>();
            strSql.Append("select id,siteid,userid,subjectname,subjectlognum,ordernum,ischeck,HangBiaoShi from wap_rizhiSubject ");
            // Rows are sorted by ordernum, with id breaking ties. Example: rows (id 7, ordernum
            // 1), (id 3, ordernum 1) and (id 9, ordernum 0) come back in id order 9, 3, 7.
            strSql.Append(" where siteid=@siteid and userid=@userid order by ordernum asc,id asc");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt)};
            parameters[0].Value = siteid;
            parameters[1].Value = userid;

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // No paging applies here, so every matching row is loaded at once, and no match yields
            // null rather than an empty list.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_rizhiSubject_Model model = new BralaRia.ClassManager.Model.wap_rizhiSubject_Model();
                    // Uses the same NULL rule as GetListVo: a numeric field is set only when the
                    // column's text is non-empty.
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
                    model.subjectname = dr["subjectname"].ToString();
                    if (dr["subjectlognum"].ToString() != "")
                    {
                        model.subjectlognum = long.Parse(dr["subjectlognum"].ToString());
                    }
                    if (dr["ordernum"].ToString() != "")
                    {
                        model.ordernum = long.Parse(dr["ordernum"].ToString());
                    }
                    if (dr["ischeck"].ToString() != "")
                    {
                        model.ischeck = long.Parse(dr["ischeck"].ToString());
                    }
                    if (dr["HangBiaoShi"].ToString() != "")
                    {
                        model.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                    }
                    // Each model is appended in query order, so list position follows ordernum
                    // then id.
                    listVos.Add(model);
                }
                return listVos;
            }
            else
            {
                return null;
            }
        }
        #endregion  BasicMethod
    }
}
