/*
 * Reads and writes rows of the wap_gongqiu table on SQL Server, and maps result rows into
 * wap_gongqiu_Model objects. Single-row insert, update, delete and fetch bind every value as a
 * typed SqlParameter. The list and count queries splice caller-supplied where and order text
 * straight into the SQL. Paged reads run the UP_GetRecordByPage or UP_GetRecordByPageOrder stored
 * procedures over wap_gongqiu_view, and GetPreNextTitle builds an HTML fragment linking to the
 * neighbouring records. The only shared state is the connection string, which the constructor
 * resolves once and every method passes to ExUtility.DbHelperSQL, so constructing the object is
 * the only call that must come first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace BralaRia.ClassManager.DAL
{
    public class wap_gongqiu_DAL
    {
        /// <summary>
        /// Initial instance name; the only constructor overwrites it with its argument before any
        /// query runs.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";
        string _ConnStr = "";
        /// <summary>
        /// Looks up the connection string for the given instance once, so every later call on this
        /// object uses that same database.
        /// </summary>
        public wap_gongqiu_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            _ConnStr = ClassManager.PubConstant.GetConnectionString(_InstanceName);
        }

        /// <summary>
        /// 增加一条用户供求信息
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_gongqiu_Model model)
        {
            // The INSERT and a trailing select @@IDENTITY go to the server as one batch, so the
            // scalar read back is the identity produced by this insert on this connection.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_gongqiu(");
            strSql.Append("userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sysid,ischeck,smalltype,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_pub,@book_content,@book_re,@book_click,@book_date,@sysid,@ischeck,@smalltype,@HangBiaoShi)");
            strSql.Append(";select @@IDENTITY");
            // The parameter order must match the index assignments below; the column list holds 13
            // values and leaves id for the server to generate.
            SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_pub", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sysid", SqlDbType.BigInt),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.userid;
            parameters[1].Value = model.book_classid;
            parameters[2].Value = model.book_title;
            parameters[3].Value = model.book_author;
            parameters[4].Value = model.book_pub;
            parameters[5].Value = model.book_content;
            parameters[6].Value = model.book_re;
            parameters[7].Value = model.book_click;
            parameters[8].Value = model.book_date;
            parameters[9].Value = model.sysid;
            parameters[10].Value = model.ischeck;
            parameters[11].Value = model.smalltype;
            parameters[12].Value = model.HangBiaoShi;
            // ExecuteScalar returns the first column of the first row, which is the @@IDENTITY
            // value from the second statement of the batch.
            object obj = ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When no scalar comes back, the method returns 1 rather than an identity, so callers
            // cannot tell this case from a real row whose id is 1.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // @@IDENTITY arrives as a numeric value and is narrowed with Convert.ToInt32,
                // which throws OverflowException once the id passes Int32.MaxValue even though the
                // column is bound as BigInt.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_gongqiu_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except id is overwritten from the model, so a caller has to load the
            // full row (for example through GetModel) before changing one field, or the other
            // fields are replaced by the model's defaults.
            strSql.Append("update wap_gongqiu set ");
            strSql.Append("userid=@userid,");
            strSql.Append("book_classid=@book_classid,");
            strSql.Append("book_title=@book_title,");
            strSql.Append("book_author=@book_author,");
            strSql.Append("book_pub=@book_pub,");
            strSql.Append("book_content=@book_content,");
            strSql.Append("book_re=@book_re,");
            strSql.Append("book_click=@book_click,");
            strSql.Append("book_date=@book_date,");
            strSql.Append("sysid=@sysid,");
            strSql.Append("ischeck=@ischeck,");
            strSql.Append("smalltype=@smalltype,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            strSql.Append(" where id=@id  ");
            // Here @id is at index 0, which shifts every other parameter index up by one compared
            // with Add.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_pub", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sysid", SqlDbType.BigInt),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.book_classid;
            parameters[3].Value = model.book_title;
            parameters[4].Value = model.book_author;
            parameters[5].Value = model.book_pub;
            parameters[6].Value = model.book_content;
            parameters[7].Value = model.book_re;
            parameters[8].Value = model.book_click;
            parameters[9].Value = model.book_date;
            parameters[10].Value = model.sysid;
            parameters[11].Value = model.ischeck;
            parameters[12].Value = model.smalltype;
            parameters[13].Value = model.HangBiaoShi;

            // The affected-row count is discarded, so an id that matches no row ends silently
            // without an error.
            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // Removes the row with this id whatever its userid is; the two-argument overload below
            // adds an owner check.
            strSql.Append("delete from wap_gongqiu ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_gongqiu ");
            // The row is removed only when both the id and the owner match, so a mismatched pair
            // deletes nothing.
            strSql.Append(" where id=@id and userid=@userid");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@userid",SqlDbType.BigInt)};
            parameters[0].Value = id;
            // The siteid argument is compared with the userid column; the same pairing appears in
            // GetPreNextTitle.
            parameters[1].Value = siteid;
            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_gongqiu_Model GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // TOP 1 caps the result at one row even if id were duplicated.
            strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sysid,ischeck,smalltype,HangBiaoShi from wap_gongqiu ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            BralaRia.ClassManager.Model.wap_gongqiu_Model model = new BralaRia.ClassManager.Model.wap_gongqiu_Model();
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // An id with no matching row returns null rather than an empty model, so callers must
            // null-check.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A database NULL turns into an empty string through ToString, so each numeric and
                // date column is parsed only when non-empty and otherwise keeps the model's
                // default value.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["book_classid"].ToString() != "")
                {
                    model.book_classid = long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
                }
                // Text columns are copied without a check, so a NULL title, author, pub or content
                // becomes an empty string.
                model.book_title = ds.Tables[0].Rows[0]["book_title"].ToString();
                model.book_author = ds.Tables[0].Rows[0]["book_author"].ToString();
                model.book_pub = ds.Tables[0].Rows[0]["book_pub"].ToString();
                model.book_content = ds.Tables[0].Rows[0]["book_content"].ToString();
                if (ds.Tables[0].Rows[0]["book_re"].ToString() != "")
                {
                    model.book_re = long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
                }
                if (ds.Tables[0].Rows[0]["book_click"].ToString() != "")
                {
                    model.book_click = long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
                }
                if (ds.Tables[0].Rows[0]["book_date"].ToString() != "")
                {
                    model.book_date = DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sysid"].ToString() != "")
                {
                    model.sysid = long.Parse(ds.Tables[0].Rows[0]["sysid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                {
                    // The ischeck column is written as SmallInt in Add and Update but is read back
                    // here into a long.
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
                }
                if (ds.Tables[0].Rows[0]["smalltype"].ToString() != "")
                {
                    model.smalltype = long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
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
        /// Builds links to the previous and next checked records in the same userid and class as
        /// the given id. For example, with id=50 and checked siteblings 47 and 52, the first link
        /// points to 47 and the second to 52. The result is empty when neither neighbour exists.
        /// </summary>
        public StringBuilder GetPreNextTitle(string ver,string lang, string http_start, string siteid, string classid, string id, string myorder)
        {
            StringBuilder o = new StringBuilder();
            SqlParameter[] parameters = { };
            // siteid, classid and id are run through long.Parse and back to text before being
            // concatenated, so a non-numeric argument throws FormatException before any query
            // runs. The ORDER BY id DESC with TOP 1 picks the largest id below the current one.
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_gongqiu where ischeck=0 and userid=" + long.Parse(siteid).ToString() + " and book_classid=" + long.Parse(classid).ToString() + " and id<" + long.Parse(id).ToString() + " order by id desc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
            // When this switch is "1", the [id] placeholder in http_start is replaced with the
            // neighbour's id; otherwise &amp;id= and the id are appended to http_start as a
            // query-string pair.
            if (Tool.WapTool.ISAPI_Rewrite3_Open == "1")
            {
                o.Append("<a href=\"" + http_start.Replace("[id]", ds.Tables[0].Rows[0]["id"].ToString()) + "\">");
            }
            else
            {
                o.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
            }
            // The span id depends on the list order: with "desc" the lower-id record is marked
            // nextgo, and with any other value it is marked nextpre. The second block below
            // applies the mirror image.
            if (myorder == "desc")
            {
                o.Append("<span id=\"nextgo\">&nbsp;</span> ");
            }
            else
            {
                o.Append("<span id=\"nextpre\">&nbsp;</span> ");
            }
            // Square brackets in the title are replaced with full-width brackets before output.
            // The first link ends in <br/> so the second link starts on a new line.
            o.Append(ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
                
            }
            // Same filters as the first query, but the ORDER BY id ASC with TOP 1 picks the
            // smallest id above the current one.
            DataSet ds2 = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_gongqiu where ischeck=0 and userid=" + long.Parse(siteid).ToString() + " and book_classid=" + long.Parse(classid).ToString() + " and id>" + long.Parse(id).ToString() + " order by id asc", parameters);
            if (ds2.Tables[0].Rows.Count > 0)
            {
            if (Tool.WapTool.ISAPI_Rewrite3_Open == "1")
            {
                o.Append("<a href=\"" + http_start.Replace("[id]", ds2.Tables[0].Rows[0]["id"].ToString()) + "\">");
            }
            else
            {
                o.Append("<a href=\"" + http_start + "&amp;id=" + ds2.Tables[0].Rows[0]["id"].ToString() + "\">");
            }
            // This is the mirror of the first span choice, so the two links always carry opposite
            // span ids.
            if (myorder == "desc")
            {
                o.Append("<span id=\"nextpre\">&nbsp;</span> ");
            }
            else
            {
                o.Append("<span id=\"nextgo\">&nbsp;</span> ");
            }
                
            // No trailing break is added here; the closing markup depends on ver and is appended
            // after both blocks.
            o.Append(ds2.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a>");
                
            }
      
            // The wrapper is added only when at least one link was written, so no neighbours
            // yields an empty builder rather than an empty div.
            if (o.ToString() != "")
            {
            // A ver of "1" only gets a trailing <br/>. Any other ver gets a div with class
            // nexttitle: the closing tag is appended first and the opening tag is inserted at
            // position 0.
            if (ver == "1")
            {
                o.Append("<br/>");
            }
            else
            {
                o.Append("</div>");
                o.Insert(0, "<div class=\"nexttitle\">");
            }
            }
                return o;
           
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_gongqiu ");
            // strWhere is spliced into the SQL text as given, so it must be a complete, valid
            // condition without the word where. A null strWhere throws on Trim, while an empty or
            // blank one counts the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is converted through its string form with int.Parse.
            return int.Parse(ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // This returns all rows matching the raw strWhere condition, in no particular order,
            // since no ORDER BY is added.
            strSql.Append("select id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sysid,ischeck,smalltype,HangBiaoShi ");
            strSql.Append(" FROM wap_gongqiu ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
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
            // A Top of zero or less omits the TOP clause and returns every matching row.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sysid,ischeck,smalltype,HangBiaoShi ");
            strSql.Append(" FROM wap_gongqiu ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is spliced in after order by as given, for example "id desc". A blank
            // value leaves the order to the server.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());

        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The stored procedure is called through an exec text command with named parameters,
            // so the parameter names must match the procedure's own.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // Paging runs over wap_gongqiu_view rather than the base table, keyed and ordered on
            // id. OrderType is passed through unchanged in a Bit parameter.
            parameters[0].Value = "wap_gongqiu_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is always 0 here.
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere,string ShowFldName,string OrderfldName,long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike the overload above, the caller chooses the returned columns (ShowFldName) and
            // the ordering field (OrderfldName), and passes a TotalCount value through.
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
            parameters[0].Value = "wap_gongqiu_view";//表名
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string.
            parameters[3].Value = "";
            // The long arguments for TotalCount, PageSize and PageIndex go into Int parameters, so
            // their values must fit in the Int32 range.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// Runs the same UP_GetRecordByPageOrder call as the matching GetList overload and turns
        /// each row into a partly filled model. ShowFldName must return book_classid, classname,
        /// id, book_title, ischeck and book_click, or reading the missing column throws. An empty
        /// page returns null rather than an empty list.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_gongqiu_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_gongqiu_Model> list_wap_gongqiu_Model = new List<BralaRia.ClassManager.Model.wap_gongqiu_Model>();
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
            parameters[0].Value = "wap_gongqiu_view";//表名
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet _DataSet = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // This guards against a null DataSet, a DataSet with no tables and an empty first
            // table alike, and all three return null.
            if (_DataSet != null && _DataSet.Tables.Count > 0 && _DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in _DataSet.Tables[0].Rows)
                {
                    // Only six properties are set. The numeric fields are parsed without an empty
                    // check, so a NULL in book_classid, id, ischeck or book_click throws
                    // FormatException. classname is not a column of wap_gongqiu and has to come
                    // from the view.
                    list_wap_gongqiu_Model.Add(new BralaRia.ClassManager.Model.wap_gongqiu_Model
                    {
                        book_classid = long.Parse(row["book_classid"].ToString()),
                        classname = row["classname"].ToString(),
                        id = long.Parse(row["id"].ToString()),
                        book_title = row["book_title"].ToString(),
                        ischeck = long.Parse(row["ischeck"].ToString()),
                        book_click = long.Parse(row["book_click"].ToString())
                    });
                }
                return list_wap_gongqiu_Model;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Runs the same fixed-column paging as GetList(int, int, int, string) but keeps only id
        /// and book_title in each model; every other property stays at its default.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_gongqiu_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_gongqiu_Model> list_wap_gongqiu_Model = new List<BralaRia.ClassManager.Model.wap_gongqiu_Model>();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_gongqiu_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            DataSet _DataSet = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (_DataSet != null && _DataSet.Tables.Count > 0 && _DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in _DataSet.Tables[0].Rows)
                {
                    // A NULL id throws here because long.Parse receives an empty string.
                    list_wap_gongqiu_Model.Add(new BralaRia.ClassManager.Model.wap_gongqiu_Model
                    {
                        id = long.Parse(row["id"].ToString()),
                        book_title = row["book_title"].ToString()
                    });
                }
                return list_wap_gongqiu_Model;
            }
            else
            {
                // No rows, or no result at all, gives null rather than an empty list, so callers
                // must check for null before iterating.
                return null;
            }

        }


    }
}
