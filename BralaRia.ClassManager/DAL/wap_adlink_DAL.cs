/*
 * Reads and writes rows of the wap_adlink table through DbHelperSQL, using one connection string
 * that the constructor resolves from an instance name and that every method reuses. Insert,
 * update, delete and single-row reads bind values as SqlParameters and map between rows and
 * wap_adlink_Model. The count and list methods splice caller-supplied WHERE and ORDER BY text into
 * the SQL. Paged reads call the stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder
 * against wap_adlink_view. Two helpers build previous/next link HTML for an entry within its class
 * and look in wap_adlinkre for a recent row with money.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Model;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_adlink
	/// </summary>
	public class wap_adlink_DAL
	{
        /// <summary>
        /// The constructor always overwrites this initial value, so it never reaches a query.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        private string _ConnStr = "";
        public wap_adlink_DAL(string InstanceName)
		{
           _InstanceName=InstanceName;
           // The connection string is looked up once, here, and every later call uses the stored
           // result.
           _ConnStr = PubConstant.GetConnectionString(_InstanceName);  	
         }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_adlink_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_adlink(");
            strSql.Append("userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sendMoney,hasMoney,isCheck,smalltype,MakerID,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_pub,@book_content,@book_re,@book_click,@book_date,@sendMoney,@hasMoney,@isCheck,@smalltype,@MakerID,@HangBiaoShi)");
            // The appended batch makes ExecuteScalar return the identity value of the inserted row
            // instead of a row count.
            strSql.Append(";select @@IDENTITY");
            // Each parameter's position in this array must match the index used in the assignments
            // below, because values are set by index and not by name.
            SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_pub", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sendMoney", SqlDbType.Int),
					new SqlParameter("@hasMoney", SqlDbType.Int),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.Int),
					new SqlParameter("@MakerID", SqlDbType.Int),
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
            parameters[9].Value = model.sendMoney;
            parameters[10].Value = model.hasMoney;
            parameters[11].Value = model.ischeck;
            parameters[12].Value = model.smalltype;
            parameters[13].Value = model.MakerID;
            parameters[14].Value = model.HangBiaoShi;

            // ExecuteScalar returns the first column of the first row, which here is the identity
            // from the second statement.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                // When the scalar is null the caller gets 1 rather than an id.
                return 1;
            }
            else
            {
                // Convert.ToInt32 throws OverflowException if the identity exceeds Int32 range.
                return Convert.ToInt32(obj);
            }			
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_adlink_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_adlink set ");
            strSql.Append("userid=@userid,");
            strSql.Append("book_classid=@book_classid,");
            strSql.Append("book_title=@book_title,");
            strSql.Append("book_author=@book_author,");
            strSql.Append("book_pub=@book_pub,");
            strSql.Append("book_content=@book_content,");
            strSql.Append("book_re=@book_re,");
            strSql.Append("book_click=@book_click,");
            strSql.Append("book_date=@book_date,");
            strSql.Append("sendMoney=@sendMoney,");
            strSql.Append("hasMoney=@hasMoney,");
            strSql.Append("isCheck=@isCheck,");
            strSql.Append("smalltype=@smalltype,");
            strSql.Append("MakerID=@MakerID,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // Matches on id alone, so every column of that row is replaced with the model's
            // values, including ones the caller did not mean to change.
            strSql.Append(" where id=@id  ");
            // @id sits at index 0 here, so every other index is shifted by one from Add; keep this
            // offset when adding a column.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_pub", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sendMoney", SqlDbType.Int),
					new SqlParameter("@hasMoney", SqlDbType.Int),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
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
            parameters[10].Value = model.sendMoney;
            parameters[11].Value = model.hasMoney;
            parameters[12].Value = model.ischeck;
            parameters[13].Value = model.smalltype;
            parameters[14].Value = model.MakerID;
            parameters[15].Value = model.HangBiaoShi;
			 // The affected-row count is discarded, so updating a missing id passes silently.
			 DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_adlink ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
            parameters[0].Value = id;
            // No error is raised when no row has this id.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid,long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_adlink ");
            // The row is deleted only when its userid equals the siteid argument, so an id owned
            // by a different userid is left untouched.
            strSql.Append(" where id=@id and userid=@userid ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt)
			};
            parameters[0].Value = id;
            // The siteid argument is bound to the userid column.
            parameters[1].Value = siteid;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_adlink_Model GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sendMoney,hasMoney,isCheck,smalltype,MakerID,HangBiaoShi from wap_adlink ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
            parameters[0].Value = id;

            BralaRia.ClassManager.Model.wap_adlink_Model model = new BralaRia.ClassManager.Model.wap_adlink_Model();
            // Only the first row is read; the query asks for top 1 in any case.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DBNull column's ToString() gives "", so null columns keep the model's default
                // value instead of reaching long.Parse.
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
                // String columns are copied without a null check; DBNull becomes an empty string.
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
                    // DateTime.Parse uses the current culture to read back the DateTime's string
                    // form.
                    model.book_date = DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sendMoney"].ToString() != "")
                {
                    model.sendMoney = long.Parse(ds.Tables[0].Rows[0]["sendMoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["hasMoney"].ToString() != "")
                {
                    model.hasMoney = long.Parse(ds.Tables[0].Rows[0]["hasMoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["isCheck"].ToString() != "")
                {
                    // The model property is spelled ischeck while the column is isCheck.
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["isCheck"].ToString());
                }
                if (ds.Tables[0].Rows[0]["smalltype"].ToString() != "")
                {
                    model.smalltype = long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MakerID"].ToString() != "")
                {
                    model.MakerID = long.Parse(ds.Tables[0].Rows[0]["MakerID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                return model;
            }
            else
            {
                // A missing id yields null, not an empty model, so callers must check for it.
                return null;
            }
        }
        
        /// <summary>
        /// 获得数据记数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_adlink ");
            // strWhere must not be null, because Trim would throw; pass an empty or blank string
            // to count every row.
            if (strWhere.Trim() != "")
            {
                // The filter text is appended verbatim after " where ", so it must be a complete
                // SQL condition.
                strSql.Append(" where " + strWhere);
            }
            // count(*) always yields a row, so ExecuteScalar is not null here.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sendMoney,hasMoney,isCheck,smalltype,MakerID,HangBiaoShi ");
            strSql.Append(" FROM wap_adlink ");
            // A blank strWhere returns every row with all columns, book_content included.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // Top of zero or less leaves out the TOP clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,sendMoney,hasMoney,isCheck,smalltype,MakerID,HangBiaoShi ");
            strSql.Append(" FROM wap_adlink ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A blank filedOrder leaves the order to the server; filedOrder must not be null.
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
            // The procedure name and parameters go in a text batch, so they bind by parameter
            // name, not by position in the exec list.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // Paging reads the view rather than the table, and id is the field passed as @fldName.
            parameters[0].Value = "wap_adlink_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // @IsReCount is always 0 in this method.
            parameters[4].Value = 0;
            // OrderType is sent as a Bit, so the procedure receives only a bit value for it.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere,string ShowFldName,string OrderfldName,long TotalCount ,int OrderType)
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
            parameters[0].Value = "wap_adlink_view";
            // ShowFldName goes to @fldName, so the caller chooses which columns the page returns.
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // @StatfldName is always an empty string here.
            parameters[3].Value = "";
            // TotalCount is passed in by the caller, not computed here.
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
        public List<BralaRia.ClassManager.Model.wap_adlink_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_adlink_Model> ls = new List<BralaRia.ClassManager.Model.wap_adlink_Model>();
            // Same procedure call and parameters as the DataSet overload above; this method only
            // adds the mapping to models.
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
            parameters[0].Value = "wap_adlink_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            // The result rows must carry userid, book_classid, classname, id, book_title,
            // book_click, book_date and ischeck, so ShowFldName has to include them or the
            // indexers below throw ArgumentException.
            DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // An empty page returns null rather than an empty list.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_adlink_Model model = new BralaRia.ClassManager.Model.wap_adlink_Model();
                    // These long.Parse calls have no empty-string guard, so a null value in any of
                    // these columns throws FormatException.
                    model.userid=long.Parse( dr["userid"].ToString());
                    model.book_classid = long.Parse(dr["book_classid"].ToString());
                    // classname is read from the view's result and is not a column of the base
                    // table.
                    model.classname = dr["classname"].ToString();
                    model.id = long.Parse(dr["id"].ToString());
                    model.book_title = dr["book_title"].ToString();
                    model.book_click = long.Parse( dr["book_click"].ToString());
                    // book_date is the only mapped column guarded against null; a null date leaves
                    // the model default.
                    if (dr["book_date"].ToString() != "")
                    {
                        model.book_date = DateTime.Parse(dr["book_date"].ToString());
                    }
                    model.ischeck = long.Parse(dr["ischeck"].ToString());
                    ls.Add(model);
                }
                return ls;
            }
            else
            { return null; }
        }
        #endregion  BasicMethod
        #region 扩展方法
        /// <summary>
        /// 得到上下页标题
        /// </summary>
        public StringBuilder GetPreNextTitle(string ver,string lang,string http_start,string siteid,string classid, string id, string myorder)
        {
            // The returned builder is empty when the entry has neither a previous nor a next
            // neighbour in its class.
            StringBuilder sb = new StringBuilder();
            SqlParameter[] parameters = {};
            // Each id is parsed to long before concatenation, so non-numeric siteid, classid or id
            // throws FormatException before any query. This first query takes the nearest lower id
            // in the same userid and class: for id 10 with siblings 7, 9 and 12 it returns 9.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_adlink where userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // http_start must already contain a query string, because only "&amp;id=" is
                // appended to it.
                sb.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
                // myorder "desc" swaps the span ids, so the lower-id link gets nextgo in
                // descending lists and nextpre otherwise.
                if (myorder == "desc")
                {
                    sb.Append("<span id=\"nextgo\">&nbsp;</span>");
                }
                else
                {
                    sb.Append("<span id=\"nextpre\">&nbsp;</span>");
                }
                // Square brackets in the title are replaced with fullwidth ［ and ］ before it goes
                // into the link text; the title is not otherwise HTML-encoded.
                sb.Append(ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            // The mirror query takes the nearest higher id; with the same example, id 10 gets 12
            // here.
            DataSet ds1 = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_adlink where userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc", parameters);
            if (ds1.Tables[0].Rows.Count > 0)  
            {
                sb.Append("<a href=\"" + http_start + "&amp;id=" + ds1.Tables[0].Rows[0]["id"].ToString() + "\">");
                if (myorder == "desc")
                {
                    sb.Append("<span id=\"nextpre\">&nbsp;</span>");
                }
                else
                {
                    sb.Append("<span id=\"nextgo\">&nbsp;</span>");
                }
                // Unlike the first link, this one ends without a <br/>.
                sb.Append(ds1.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a>");
            }
            // Wrapping happens only when at least one link was written.
            if (sb.ToString() != "")
            {
                // ver "1" ends the block with a line break; any other value wraps both links in a
                // div with class nexttitle.
                if (ver == "1")
                {
                    sb.Append("<br/>");
                }
                else {
                    sb.Append("</div>");
                    // The opening div goes in at position 0 after the closing tag is appended, so
                    // it sits before both links.
                    sb.Insert(0, "<div class=\"nexttitle\">");
                }
            }
            return sb;
        }
        /// <summary>
        /// 判断该文章是否发过赏金
        /// </summary>
        public bool isHasSendMoney(string siteid, string userid, string id, int times)
        {
            //防止文章产生赏金时间  等于0则表示不开启   时间是hh  12  表示12小时自动算赏金
            if (times == 0)
            {
                // With times 0 no query runs and the method reports true.
                return true;
            }
            else
            {
                // Both ids are bound as VarChar strings, so the server converts them when
                // comparing with the columns.
                SqlParameter[] parameters = {
                    new SqlParameter("@userid", SqlDbType.VarChar),
                    new SqlParameter("@bookid", SqlDbType.VarChar)};
                parameters[0].Value = userid;
                parameters[1].Value = id;
                // Checks for a wap_adlinkre row for this user and bookid that has mygetmoney above
                // zero and a redate fewer than times hour boundaries ago. With times 12 and a
                // redate 11 boundaries back, DATEDIFF gives 11, so the row counts. The siteid
                // argument is not used in the query.
                DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select classid from [wap_adlinkre] where  mygetmoney >0 and (DATEDIFF(hh, redate, GETDATE()) < " + times + ") and userid=@userid and bookid=@bookid", parameters);
                // Any matching row means true; the row count beyond one does not matter.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion  ExtensionMethod
	} 
}
