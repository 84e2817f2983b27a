/*
 * Reads and writes book records in the wap_book table and its wap_book_view view on SQL Server.
 * Every method builds SQL text and passes it, together with the connection string resolved once in
 * the constructor, to a DbHelperSQL call. Single-row insert, update, delete and the counter
 * updates bind their values as SqlParameters. Counts, lists and the previous/next links join
 * caller-supplied WHERE or ORDER BY text, or parsed numbers, straight into the SQL. Paged lists
 * hand the table name, columns, page and filter to the stored procedures UP_GetRecordByPage or
 * UP_GetRecordByPageOrder, and the GetListVo variants turn the returned rows into wap_book_Model
 * objects.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// wap_book数据访问层
	/// </summary>
	public class wap_book_DAL
    {

    

        #region  Method
        /// <summary>
        /// The only constructor overwrites this initial value before _ConnStr is built, so the
        /// literal here never reaches the connection string.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Stays empty until the constructor fills it; every query below reads it, and nothing else
        /// in the class changes it afterwards.
        /// </summary>
        private string _ConnStr = "";
        public wap_book_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is looked up once per instance, so a DAL object stays bound to
            // the database of the instance name it was created with.
            _ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
        }

        /// <summary>
        /// 增加一行数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_book_Model model)
        {
            // Inserts only the fourteen listed columns; book_re, book_click, book_date, sysid, xi,
            // nu and han get no value from this statement, so their stored values come from the
            // database.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_book(");
            strSql.Append("userid,book_classid,book_title,book_author,book_pub,book_content,ischeck,makerid,book_file,book_fileINFO,book_img,smalltype,keywords,descriptions)");
            strSql.Append(" values (");
            strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_pub,@book_content,@ischeck,@makerid,@book_file,@book_fileINFO,@book_img,@smalltype,@keywords,@descriptions)");
            // The trailing select makes the batch return @@IDENTITY, the last identity value made
            // in this connection's session, and ExecuteScalar hands back that value as the new
            // row's id.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_pub", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@makerid", SqlDbType.NVarChar),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_fileINFO", SqlDbType.NText),
            new SqlParameter("@book_img",SqlDbType.NVarChar),
                    new SqlParameter("@smalltype", SqlDbType.NVarChar), new SqlParameter("@keywords", SqlDbType.NVarChar), new SqlParameter("@descriptions", SqlDbType.NVarChar)};
          
            // Each value goes into the slot whose index matches the parameter's place in the array
            // above, so adding a column means adding it to the column list, the values list, the
            // array and here in the same position.
            parameters[0].Value = model.userid;
            parameters[1].Value = model.book_classid;
            parameters[2].Value = model.book_title;
            parameters[3].Value = model.book_author;
            parameters[4].Value = model.book_pub;
            parameters[5].Value = model.book_content;
            parameters[6].Value = model.ischeck;
            parameters[7].Value = model.makerid;
            parameters[8].Value = model.book_file;
            parameters[9].Value = model.book_fileINFO;
            parameters[10].Value = model.book_img;
            parameters[11].Value = model.smalltype;
             parameters[12].Value = model.keywords;
            parameters[13].Value = model.descriptions;
            // The result is the scalar from the select @@IDENTITY part of the batch, as a boxed
            // decimal.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // If ExecuteScalar gives null the method returns the number 1 instead of a row id.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // Convert.ToInt32 narrows the decimal identity; an id above Int32.MaxValue makes
                // it throw an OverflowException after the row has already been inserted.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一行数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_book_Model model)
        {
            // Writes every listed column of the row with the model's current property values, so a
            // model with only some fields set stores whatever its other properties hold; makerid
            // is not in the SET list and keeps its stored value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_book set ");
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
            strSql.Append("xi=@xi,");
            strSql.Append("nu=@nu,");
            strSql.Append("han=@han,");
            strSql.Append("smalltype=@smalltype,");
            strSql.Append("book_file=@book_file,");
            strSql.Append("book_fileINFO=@book_fileINFO,");
            strSql.Append("book_img=@book_img,");
            strSql.Append("keywords=@keywords,");
            strSql.Append("descriptions=@descriptions");
            // The row is chosen by id alone, without the userid check that UpdateXiNuHan and
            // Delete(siteid, id) apply.
            strSql.Append(" where id=@id  ");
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
					new SqlParameter("@xi", SqlDbType.BigInt),
					new SqlParameter("@nu", SqlDbType.BigInt),
					new SqlParameter("@han", SqlDbType.BigInt),
            new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_fileINFO", SqlDbType.NText),
            new SqlParameter("@book_img",SqlDbType.NVarChar),
            new SqlParameter("@keywords", SqlDbType.NVarChar), 
            new SqlParameter("@descriptions", SqlDbType.NVarChar)};
            // Index 0 is @id and the remaining twenty follow the order of the SET clauses; keep
            // array, SET list and these assignments in step.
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
            parameters[12].Value = model.xi;
            parameters[13].Value = model.nu;
            parameters[14].Value = model.han;
            parameters[15].Value = model.smalltype;
            parameters[16].Value = model.book_file;
            parameters[17].Value = model.book_fileINFO;
            parameters[18].Value = model.book_img;
            parameters[19].Value = model.keywords;
            parameters[20].Value = model.descriptions;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一行数据
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        {
            // Increments one counter of a single row by exactly one; the column is chosen by the
            // type code, never taken from caller text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_book set ");
            // Type "0" bumps book_click, "1" bumps xi, "2" bumps nu, and any other value,
            // including null, falls to default and bumps han.
            switch (type)
            {
                case "0":
                    strSql.Append("book_click=book_click + 1 ");
                    break;
                case "1":
                    strSql.Append("xi=xi + 1 ");
                    break;
                case "2":
                    strSql.Append("nu=nu + 1 ");
                    break;
                default:
                    strSql.Append("han=han + 1 ");
                    break;
            }
            // The row must match both the site (userid) and the id; with no match the update
            // touches zero rows and, since the row count is not read, the call gives no sign of
            // it.
            strSql.Append(" where userid=@siteid and id=@id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};

            // The strings are stored as is in BigInt parameters and converted when the command
            // runs, so a non-numeric siteid or id fails inside ExecuteNonQuery rather than here.
            parameters[0].Value = siteid;
            parameters[1].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// Same as the three-argument overload except that type "0" adds a caller-given amount to
        /// book_click instead of one; addclick is ignored for every other type.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type, string addclick)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_book set ");
            switch (type)
            {
                case "0":
                    strSql.Append("book_click=book_click +  ");
                    // The amount is parsed to long and printed back, so only a plain integer
                    // reaches the SQL text; for addclick "5" the clause is "book_click=book_click
                    // +  5 ", a negative value such as "-3" lowers the count, and non-numeric or
                    // null text throws before any query runs.
                    strSql.Append(long.Parse(addclick).ToString());
                    strSql.Append(" ");
                    break;
                case "1":
                    strSql.Append("xi=xi + 1 ");
                    break;
                case "2":
                    strSql.Append("nu=nu + 1 ");
                    break;
                default:
                    strSql.Append("han=han + 1 ");
                    break;
            }
            // Same site-and-id scoping as the other overload; a missing row updates nothing and
            // raises no error.
            strSql.Append(" where userid=@siteid and id=@id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};

            parameters[0].Value = siteid;
            parameters[1].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一行数据
        /// </summary>
        public void Delete(long siteid, long id)
        {

            // Removes the row only when it belongs to the given site; an id from another site
            // deletes nothing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_book ");
            strSql.Append(" where userid=@siteid and id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};

            parameters[0].Value = siteid;
            parameters[1].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一行数据
        /// </summary>
        public void Delete(long id)
        {

            // Deletes by id alone with no site check, so the row goes whatever its userid is.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_book ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};

            parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_book_Model GetModel(long id)
        {

            // Reads every column the model holds for one row, including makerid, which the list
            // queries below do not read.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sysid,ischeck,xi,nu,han,smalltype,book_file,book_fileINFO,makerid,book_img,keywords,descriptions from wap_book ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            // The model is created before the query, but it is only returned when a row was found;
            // otherwise the caller gets null.
            BralaRia.ClassManager.Model.wap_book_Model model = new BralaRia.ClassManager.Model.wap_book_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

            if (ds.Tables[0].Rows.Count > 0)
            {
                // id, userid and book_classid are parsed without a check, so a NULL in any of them
                // (DBNull turns into "") throws a FormatException.
                model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                model.book_classid = long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
                model.book_title = ds.Tables[0].Rows[0]["book_title"].ToString();
                model.book_author = ds.Tables[0].Rows[0]["book_author"].ToString();
                model.book_pub = ds.Tables[0].Rows[0]["book_pub"].ToString();
                model.book_content = ds.Tables[0].Rows[0]["book_content"].ToString();
                // A NULL numeric or date column turns into "" via ToString, so each of these
                // checks leaves the model's own default in place instead of failing the parse.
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
                    // The date is printed and parsed back with the current culture on both sides,
                    // which keeps the round trip consistent within one process.
                    model.book_date = DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sysid"].ToString() != "")
                {
                    model.sysid = long.Parse(ds.Tables[0].Rows[0]["sysid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                {
                    // ischeck is a SmallInt in the table but is held as a long in the model.
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
                }
                if (ds.Tables[0].Rows[0]["xi"].ToString() != "")
                {
                    model.xi = long.Parse(ds.Tables[0].Rows[0]["xi"].ToString());
                }
                if (ds.Tables[0].Rows[0]["nu"].ToString() != "")
                {
                    model.nu = long.Parse(ds.Tables[0].Rows[0]["nu"].ToString());
                }
                if (ds.Tables[0].Rows[0]["han"].ToString() != "")
                {
                    model.han = long.Parse(ds.Tables[0].Rows[0]["han"].ToString());
                }
                if (ds.Tables[0].Rows[0]["smalltype"].ToString() != "")
                {
                    model.smalltype = long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
                }
                // Text columns are copied without checks; a NULL becomes an empty string.
                model.book_file = ds.Tables[0].Rows[0]["book_file"].ToString();
                model.book_fileINFO = ds.Tables[0].Rows[0]["book_fileINFO"].ToString();
                model.makerid = ds.Tables[0].Rows[0]["makerid"].ToString();
                model.book_img = ds.Tables[0].Rows[0]["book_img"].ToString();
                model.keywords = ds.Tables[0].Rows[0]["keywords"].ToString();
                model.descriptions = ds.Tables[0].Rows[0]["descriptions"].ToString();

                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 上下条信息
        /// </summary>
        public StringBuilder GetPreNextTitle(string ver, string lang, string http_start, string siteid, string classid, string id, string myorder)
        {
            // The parameter array is empty because both queries embed their values directly in the
            // SQL text.
            SqlParameter[] parameters = {   };
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, 
"select  top 1 id,userid,book_classid,book_title from wap_book where ischeck=0 and userid=" + Int64.Parse(siteid).ToString() + "" + (" and book_classid=" + Int64.Parse(classid).ToString() + " and id<" + Int64.Parse(id).ToString()) + " order by id desc", parameters);
            StringBuilder sb = new StringBuilder();
            if (ds.Tables[0].Rows.Count > 0)
            {
                // When the rewrite flag is "1", http_start is a URL template whose "[id]" is
                // replaced, e.g. "book-[id].html" with id 41 becomes "book-41.html"; otherwise
                // "&amp;id=41" is appended to it.
                if(BralaRia.ClassManager.Tool.WapTool.ISAPI_Rewrite3_Open=="1")
                    sb.Append("<a href=\"" + http_start.Replace("[id]", ds.Tables[0].Rows[0]["id"].ToString()) + "\">");
                else
                    sb.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
                // With myorder "desc" the lower id is labelled as the forward link (">>" or the
                // nextgo span) and the higher id as the back link; any other value gives the
                // reverse.
                if (myorder == "desc")
                {
                    // ver "1" uses escaped text arrows; every other ver value uses empty span
                    // elements whose ids name the direction.
                    if (ver == "1")
                        sb.Append("&gt;&gt; ");
                    else
                        sb.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                else
                {
                    if (ver == "1")
                        sb.Append("&lt;&lt; ");
                    else
                        sb.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                // Square brackets in the title become full-width brackets, so no ASCII [ or ] from
                // a title reaches the output; this first link ends with a line break so a second
                // link starts on its own line.
                sb.Append(ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            // Second lookup: the nearest higher id in the same site and class, again limited to
            // ischeck=0, built the same way as the first.
            DataSet ds2 = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, 
"select  top 1 id,userid,book_classid,book_title from wap_book where ischeck=0 and userid=" + Int64.Parse(siteid).ToString() + "" + (" and book_classid=" + Int64.Parse(classid).ToString() + " and id>" + Int64.Parse(id).ToString()) + " order by id asc", parameters);
            if (ds2.Tables[0].Rows.Count > 0)
            {
                
                if (BralaRia.ClassManager.Tool.WapTool.ISAPI_Rewrite3_Open == "1")
                    sb.Append("<a href=\"" + http_start.Replace("[id]", ds2.Tables[0].Rows[0]["id"].ToString()) + "\">");
                else
                    sb.Append("<a href=\"" + http_start + "&amp;id=" + ds2.Tables[0].Rows[0]["id"].ToString() + "\">");


                if (myorder == "desc")
                {
                    if (ver == "1")
                        sb.Append("&lt;&lt; ");
                    else
                        sb.Append("<span id=\"nextpre\">&nbsp;</span> ");


                }
                else
                {
                    if (ver == "1")
                        sb.Append("&gt;&gt; ");
                    else
                        sb.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                // Same bracket replacement as the first link, but with no trailing break; the
                // closing markup below supplies it.
                sb.Append(ds2.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a>");
            }
            // With neither neighbour found the builder stays empty and is returned empty, with no
            // wrapper.
            if (sb.ToString() != "")
            {
                if(ver=="1")
                {
                    sb.Append("<br/>");

                }
                else{      
                    // The closing tag is appended before the opening one is inserted at position
                    // 0, so the div encloses both links.
                    sb.Append("</div>");
                    sb.Insert(0, "<div class=\"nexttitle\">");
                }
            }
            return sb;

        }
        /// <summary>
        /// 获得记录总数
        /// </summary>
        public long GetListCount(string strWhere)
        {
            // Counts non-null ids in wap_book_view; strWhere is added verbatim after " where ", a
            // blank or whitespace string means no filter, and a null strWhere throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(id)");
            strSql.Append(" FROM wap_book_view ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is printed and parsed as int, then widened to the long return type.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得记录总数
        /// </summary>
        public long GetListCount_NoView(string strWhere)
        {
            // Same count as GetListCount but on the wap_book table itself, so the filter can only
            // use columns of that table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(id)");
            strSql.Append(" FROM wap_book ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all matching rows of the wap_book table in a DataSet; with no ORDER BY the
            // row order is whatever the server returns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sysid,ischeck,xi,nu,han,smalltype,HangBiaoShi,book_file,book_fileINFO,book_img,keywords,descriptions ");
            strSql.Append(" FROM wap_book ");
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
            // Top above zero adds a TOP clause, e.g. Top 10 gives "select  top 10 id,..."; zero or
            // below returns every matching row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sysid,ischeck,xi,nu,han,smalltype,HangBiaoShi,book_file,book_fileINFO ,book_img,keywords,descriptions ");
            strSql.Append(" FROM wap_book ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (filedOrder.Trim() != "")
            {
                // filedOrder is added verbatim as the ORDER BY list; a blank value leaves the
                // order to the server.
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            // Paging is done by the UP_GetRecordByPage procedure on wap_book_view with id as the
            // key field; this method only fills its arguments.
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            parameters[0].Value = "wap_book_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is always 0 here.
            parameters[4].Value = 0;
            // The int OrderType is bound to a Bit parameter.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            StringBuilder strSql = new StringBuilder();
            // The exec passes the arguments by position, so their order in this text must match
            // the procedure's declared parameter order, not the order of the array.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 排序分页
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Sorted paging through UP_GetRecordByPageOrder on the view: ShowFldName is the column
            // list and OrderfldName the sort column, both passed as text to the procedure.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            parameters[0].Value = "wap_book_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string.
            parameters[3].Value = "";
            // The long TotalCount goes into an Int parameter, so a value beyond Int32 range fails
            // when the command runs.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获得分页VO列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_book_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Same procedure call as the sorted GetList, but the rows are turned into models; the
            // long page arguments likewise fill Int parameters.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            List<BralaRia.ClassManager.Model.wap_book_Model> listVo = new List<BralaRia.ClassManager.Model.wap_book_Model>();
            parameters[0].Value = "wap_book_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // An empty page returns null rather than an empty list, so callers must check for null
            // before looping.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_book_Model model = new BralaRia.ClassManager.Model.wap_book_Model();
                    // ShowFldName must include every column read below, classname among them; a
                    // missing column makes the DataRow indexer throw an ArgumentException.
                    model.book_classid = long.Parse(dr["book_classid"].ToString());
                    model.classname = dr["classname"].ToString();
                    model.id = long.Parse(dr["id"].ToString());
                    model.book_author = dr["book_author"].ToString();
                    model.book_title = dr["book_title"].ToString();
                    model.book_content = dr["book_content"].ToString();
                    // book_re, book_click, book_date, xi and ischeck are parsed without checks, so
                    // a NULL in any of them throws; only smalltype is allowed to be empty.
                    model.book_re =long.Parse( dr["book_re"].ToString());
                    model.book_click = long.Parse(dr["book_click"].ToString());
                    model.book_date = DateTime.Parse(dr["book_date"].ToString());
                    model.xi = long.Parse(dr["xi"].ToString());
                    model.ischeck = long.Parse(dr["ischeck"].ToString());
                    model.book_img = dr["book_img"].ToString();
                    if (dr["smalltype"].ToString() != "")
                    {
                        model.smalltype = long.Parse(dr["smalltype"].ToString());
                    }
                    model.keywords = dr["keywords"].ToString();
                    model.descriptions = dr["descriptions"].ToString();
                    // Packs the paging inputs into one string on every row, e.g. TotalCount 120,
                    // PageSize 10, PageIndex 3 gives "120_10_3".
                    model.total_pagesize_currpage = TotalCount.ToString() + "_" + PageSize.ToString() + "_" + PageIndex.ToString();
                    listVo.Add(model);
                }
                return listVo;
            }
            else
                return null;

        }

        /// <summary>
        /// Returns a random sample instead of a page: ShowFldName, OrderfldName and OrderType are
        /// not used, and PageIndex only appears in total_pagesize_currpage.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_book_Model> GetListVoRND(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
         
        
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_book_Model> listVo = new List<BralaRia.ClassManager.Model.wap_book_Model>();
         
            // Takes the 100 highest-id matching rows from the view and returns PageSize of them
            // shuffled by NEWID(), e.g. PageSize 5 gives five random rows from those 100; PageSize
            // over 100 still yields at most 100, and a null or blank strWhere means no filter.
            strSql.Append("select top " + PageSize.ToString() + " *  from ( select top 100 * from wap_book_view " + ((strWhere != null && strWhere.Trim() != "") ? " where " + strWhere : "") + " order by id desc ) a order by NEWID()");
            // The sample is built with no parameters, since PageSize and strWhere are already part
            // of the SQL text.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_book_Model model = new BralaRia.ClassManager.Model.wap_book_Model();
                    model.book_classid = long.Parse(dr["book_classid"].ToString());
                    // The view's classname column is read here as in GetListVo; the rest of the
                    // mapping and its NULL rules are the same.
                    model.classname = dr["classname"].ToString();
                    model.id = long.Parse(dr["id"].ToString());
                    model.book_author = dr["book_author"].ToString();
                    model.book_title = dr["book_title"].ToString();
                    model.book_content = dr["book_content"].ToString();
                    model.book_re = long.Parse(dr["book_re"].ToString());
                    model.book_click = long.Parse(dr["book_click"].ToString());
                    model.book_date = DateTime.Parse(dr["book_date"].ToString());
                    model.xi = long.Parse(dr["xi"].ToString());
                    model.ischeck = long.Parse(dr["ischeck"].ToString());
                    model.book_img = dr["book_img"].ToString();
                    if (dr["smalltype"].ToString() != "")
                    {
                        model.smalltype = long.Parse(dr["smalltype"].ToString());
                    }
                    model.keywords = dr["keywords"].ToString();
                    model.descriptions = dr["descriptions"].ToString();
                    model.total_pagesize_currpage = TotalCount.ToString() + "_" + PageSize.ToString() + "_" + PageIndex.ToString();
                    listVo.Add(model);
                }
                return listVo;
            }
            else
                return null;

        }
        /// <summary>
        /// 获得分页VO列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_book_Model> GetListVo_NoView(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Same sorted paging as GetListVo but run against the wap_book table, so ShowFldName,
            // OrderfldName and strWhere must name columns of that table.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            List<BralaRia.ClassManager.Model.wap_book_Model> listVo = new List<BralaRia.ClassManager.Model.wap_book_Model>();
            parameters[0].Value = "wap_book";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_book_Model model = new BralaRia.ClassManager.Model.wap_book_Model();
                    model.book_classid = long.Parse(dr["book_classid"].ToString());
                    // The table has no classname column, so it is set to an empty string instead
                    // of being read.
                    model.classname = "";
                    model.id = long.Parse(dr["id"].ToString());
                    model.book_author = dr["book_author"].ToString();
                    model.book_title = dr["book_title"].ToString();
                    model.book_content = dr["book_content"].ToString();
                    model.book_re =long.Parse( dr["book_re"].ToString());
                    model.book_click = long.Parse(dr["book_click"].ToString());
                    model.book_date = DateTime.Parse(dr["book_date"].ToString());
                    // xi is not read here, so it keeps the model's default, and
                    // total_pagesize_currpage is never set by this variant.
                    model.ischeck = long.Parse(dr["ischeck"].ToString());
                    if (dr["smalltype"].ToString() != "")
                    {
                        model.smalltype = long.Parse(dr["smalltype"].ToString());
                    }
                    model.book_img = dr["book_img"].ToString();
                    model.keywords = dr["keywords"].ToString();
                    model.descriptions = dr["descriptions"].ToString();

                    listVo.Add(model);
                }
                return listVo;
            }
            else
                return null;

        }
        /// <summary>
        /// 获得分页VO列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_book_Model> GetListVo(long PageSize, long PageIndex, long OrderType, string strWhere)
        {
            // Unsorted paging through UP_GetRecordByPage on the view, keyed and ordered by id as
            // chosen by OrderType.
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            List<BralaRia.ClassManager.Model.wap_book_Model> listVo = new List<BralaRia.ClassManager.Model.wap_book_Model>();
            parameters[0].Value = "wap_book_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            DataSet ds =DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_book_Model model = new BralaRia.ClassManager.Model.wap_book_Model();
                    // Only id, book_title, book_re and book_click are filled; every other model
                    // property keeps its default, and a NULL book_re or book_click throws.
                    model.id = long.Parse(dr["id"].ToString());
                    model.book_title = dr["book_title"].ToString();
                    model.book_re = long.Parse(dr["book_re"].ToString());
            model.book_click = long.Parse(dr["book_click"].ToString());
                    listVo.Add(model);
                }
                return listVo;
            }
            else
                return null;

        }
        #endregion  Method
    }
}
