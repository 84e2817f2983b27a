/*
 * Reads and writes rows of the wap_guessbook table for one database instance. The connection
 * string is resolved once in the constructor, and every method then sends one or more
 * parameterised or concatenated SQL commands through DbHelperSQL. Single-row methods (Add, Update,
 * Delete, GetModel, UpdateXiNuHan) map between wap_guessbook_Model and the table's seventeen
 * columns. The list methods either build a SELECT from a caller-supplied filter and order text, or
 * pass paging arguments to the UP_GetRecordByPage and UP_GetRecordByPageOrder stored procedures
 * over wap_guessbook_view. GetListVo maps those paged rows into model lists, and GetPreNextTitle
 * renders neighbouring records as HTML links.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Tool;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_guessbook
	/// </summary>
	public class wap_guessbook_DAL
	{
		/// <summary>
		/// Holds the instance name. The constructor is the only one in this class and always
		/// overwrites this initial value before any query runs.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		/// <summary>
		/// Resolved once per object from the instance name. Every query in this class runs against
		/// it, so one object always talks to one database.
		/// </summary>
		private string _ConnStr = "";
		public wap_guessbook_DAL(string InstanceName)
		{
			_InstanceName=InstanceName;
			// The connection string is looked up here and not per call. If the instance name has
			// no configured connection, every later method in this object inherits that.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_guessbook_Model model)
		{
			// Builds one batch of an INSERT followed by a SELECT, so ExecuteScalar can read back
			// the identity value created in the same batch.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_guessbook(");
			// The column list order must match the value list and the parameter array below index
			// for index; id is absent because the database assigns it.
			strSql.Append("userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,ishidden,ischeck,smalltype,MakerID,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_pub,@book_content,@book_re,@book_click,@book_date,@book_good,@book_top,@ishidden,@ischeck,@smalltype,@MakerID,@HangBiaoShi)");
            // @@IDENTITY is read in the same command text, which is why ExecuteScalar is used
            // instead of ExecuteNonQuery.
            strSql.Append(";select @@IDENTITY");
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
					new SqlParameter("@book_good", SqlDbType.Int),
					new SqlParameter("@book_top", SqlDbType.Int),
					new SqlParameter("@ishidden", SqlDbType.SmallInt),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Parameter indexes 0 to 15 follow the order of the VALUES list. Adding a column means
			// adding it in the SQL text, the array and here at the same position.
			parameters[0].Value = model.userid;
			parameters[1].Value = model.book_classid;
			parameters[2].Value = model.book_title;
			parameters[3].Value = model.book_author;
			parameters[4].Value = model.book_pub;
			parameters[5].Value = model.book_content;
			parameters[6].Value = model.book_re;
			parameters[7].Value = model.book_click;
			parameters[8].Value = model.book_date;
			parameters[9].Value = model.book_good;
			parameters[10].Value = model.book_top;
			parameters[11].Value = model.ishidden;
			parameters[12].Value = model.ischeck;
			parameters[13].Value = model.smalltype;
			parameters[14].Value = model.MakerID;
			parameters[15].Value = model.HangBiaoShi;

            // The scalar is the new identity. Convert.ToInt32 narrows it to int, so an id above
            // int.MaxValue would overflow on conversion.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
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
		public void Update(BralaRia.ClassManager.Model.wap_guessbook_Model model)
		{
			// Overwrites every column except id, so the caller must pass a fully populated model,
			// typically one loaded with GetModel and then changed. Fields left at defaults would
			// be written back as those defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_guessbook set ");
			strSql.Append("userid=@userid,");
			strSql.Append("book_classid=@book_classid,");
			strSql.Append("book_title=@book_title,");
			strSql.Append("book_author=@book_author,");
			strSql.Append("book_pub=@book_pub,");
			strSql.Append("book_content=@book_content,");
			strSql.Append("book_re=@book_re,");
			strSql.Append("book_click=@book_click,");
			strSql.Append("book_date=@book_date,");
			strSql.Append("book_good=@book_good,");
			strSql.Append("book_top=@book_top,");
			strSql.Append("ishidden=@ishidden,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("smalltype=@smalltype,");
            strSql.Append("MakerID=@MakerID,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // The id is bound as parameter 0 and used only in the WHERE clause. A missing id
            // updates no row and raises no error here.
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
					new SqlParameter("@book_good", SqlDbType.Int),
					new SqlParameter("@book_top", SqlDbType.Int),
					new SqlParameter("@ishidden", SqlDbType.SmallInt),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
			        new SqlParameter("@MakerID", SqlDbType.BigInt),
			        new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Index 0 is the key; indexes 1 to 16 follow the SET list order, one position later
			// than the matching indexes in Add.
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
			parameters[10].Value = model.book_good;
			parameters[11].Value = model.book_top;
			parameters[12].Value = model.ishidden;
			parameters[13].Value = model.ischeck;
			parameters[14].Value = model.smalltype;
            parameters[15].Value = model.MakerID;
            parameters[16].Value = model.HangBiaoShi;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Removes the row by key alone, with no owner condition; compare the two-argument
			// overload below.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_guessbook ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
        public void Delete(long siteid,long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_guessbook ");
			// The siteid argument is compared with the userid column, so the row is deleted only
			// when both the key and that owner value match. A mismatched pair deletes nothing.
			strSql.Append(" where userid=@siteid and id=@id ");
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
		public BralaRia.ClassManager.Model.wap_guessbook_Model GetModel(long id)
		{
			
			// Reads at most one row by key. Each nullable column is copied into the model only
			// when its text is non-empty, because a DBNull value renders as an empty string and
			// would make long.Parse throw.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,ishidden,ischeck,smalltype,MakerID,HangBiaoShi from wap_guessbook ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;
            				
			BralaRia.ClassManager.Model.wap_guessbook_Model model=new BralaRia.ClassManager.Model.wap_guessbook_Model();
            // The first table of the result holds the row. An empty table means no matching id,
            // and the method then returns null instead of a blank model.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Example: a row whose book_good column is NULL gives "" here, so model.book_good
				// keeps its default from the model's constructor instead of failing in the parse.
				if (ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if (ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				if (ds.Tables[0].Rows[0]["book_classid"].ToString()!="")
				{
					model.book_classid=long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
				}
				// The text columns are copied without a check; NULL becomes an empty string.
				model.book_title=ds.Tables[0].Rows[0]["book_title"].ToString();
				model.book_author=ds.Tables[0].Rows[0]["book_author"].ToString();
				model.book_pub=ds.Tables[0].Rows[0]["book_pub"].ToString();
				model.book_content=ds.Tables[0].Rows[0]["book_content"].ToString();
				if (ds.Tables[0].Rows[0]["book_re"].ToString()!="")
				{
					model.book_re=long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
				}
				if (ds.Tables[0].Rows[0]["book_click"].ToString()!="")
				{
					model.book_click=long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
				}
				if (ds.Tables[0].Rows[0]["book_date"].ToString()!="")
				{
					// DateTime.Parse uses the current culture, so the DataRow value round-trips
					// through text in that culture's date format.
					model.book_date=DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
				}
				if (ds.Tables[0].Rows[0]["book_good"].ToString()!="")
				{
					// Columns sent as Int or SmallInt in Add and Update are read back as long
					// here, matching the model's long fields.
					model.book_good=long.Parse(ds.Tables[0].Rows[0]["book_good"].ToString());
				}
				if (ds.Tables[0].Rows[0]["book_top"].ToString()!="")
				{
					model.book_top=long.Parse(ds.Tables[0].Rows[0]["book_top"].ToString());
				}
				if (ds.Tables[0].Rows[0]["ishidden"].ToString()!="")
				{
					model.ishidden=long.Parse(ds.Tables[0].Rows[0]["ishidden"].ToString());
				}
				if (ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
				if (ds.Tables[0].Rows[0]["smalltype"].ToString()!="")
				{
					model.smalltype=long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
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
				return null;
			}
		}
        /// <summary>
        /// Increments one counter column of the row matching both userid and id. The type code
        /// chooses the column: "0" is book_click, "1" is xi, "2" is nu, and any other value,
        /// including null, falls to han.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_guessbook set ");
            // Only fixed column names from these cases enter the SQL text, so the type argument
            // itself is never concatenated into the query.
            switch (type)
            {
                case "0":
                    //访问量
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
            // The same owner-and-key condition as the two-argument Delete. A pair that matches no
            // row changes nothing.
            strSql.Append(" where userid=@siteid and id=@id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
            // Both values arrive as strings but are bound to BigInt parameters, so conversion to a
            // number happens when the command is executed.
            parameters[0].Value = siteid;
            parameters[1].Value = id;
            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
        }
        //上下篇名称
        public StringBuilder GetPreNextTitle(string ver,string lang,string http_start, string siteid, string classid, string id, string myorder)
        {
            // Builds up to two links: the record just before the current id and the record just
            // after it, both within the same userid and book_classid. If neither exists, it
            // returns an empty builder with no wrapper.
            StringBuilder str = new StringBuilder();

            // An empty parameter array. Both queries embed their values directly in the text after
            // long.Parse, which throws FormatException for non-numeric siteid, classid or id
            // before any query runs.
            SqlParameter[] parameters ={
            };
            // Previous neighbour: the largest id below the current one. Example: with ids 5, 8 and
            // 12 in the class and id "8", this returns 5 and the second query returns 12.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_guessbook where userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // With the rewrite flag "1", http_start is a URL template whose "[id]" token is
                // replaced. Otherwise the id is appended as a query-string pair with an
                // already-escaped ampersand.
                if (WapTool.ISAPI_Rewrite3_Open == "1")
                {
                    str.Append("<a href=\"" + http_start.Replace("[id]", ds.Tables[0].Rows[0]["id"].ToString()) + "\">");
                }
                else
                {
                    str.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString()+ "\">");
                }
                // The span id depends on display order. With "desc" the lower id is shown as
                // nextgo, and with any other value as nextpre; the second block mirrors this so
                // the two links always get opposite ids.
                if (myorder == "desc")
                {
                    str.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                else
                {
                    str.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                // Square brackets in the title become full-width brackets before output, the same
                // substitution the GetListVo methods use on titles.
                str.Append(ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            // The first result set is released before ds is reused for the second query.
            ds = null;
            // Next neighbour: the smallest id above the current one, same owner and class.
            ds = DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_guessbook where userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (WapTool.ISAPI_Rewrite3_Open == "1")
                {
                    str.Append("<a href=\"" + http_start.Replace("[id]", ds.Tables[0].Rows[0]["id"].ToString()) + "\">");
                }
                else
                {
                    str.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
                }
                if (myorder == "desc")
                {
                    str.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                else
                {
                    str.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                // Unlike the first link, this one ends without <br/>. The trailing separator is
                // added below only for ver "1".
                str.Append(ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a>");
            }
            // The wrapper is added only when at least one link was produced. Version "1" gets a
            // trailing line break; every other version gets the whole block wrapped in a div with
            // the nexttitle class, inserted at position 0.
            if (str.ToString() != "")
            {
                if (ver == "1")
                {
                    str.Append("<br/>");
                }
                else
                {
                    str.Append("</div>");
                    str.Insert(0,"<div class=\"nexttitle\">");
                }
            }
            
            return str;
        }


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Counts rows matching the caller's filter. strWhere is raw SQL appended after WHERE,
			// and a blank or whitespace-only value counts the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_guessbook ");
			// Trim is called on strWhere without a null check, so a null filter throws
			// NullReferenceException here. This applies to all three filter-based methods.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The scalar is parsed through its text form into an int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every column for the rows that match the raw filter, with no ordering or
			// limit.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,ishidden,ischeck,smalltype,MakerID,HangBiaoShi ");
			strSql.Append(" FROM wap_guessbook ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}
		//获取Top(指定数量的数据)
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Top of zero or less leaves out the TOP clause and returns all matching rows. A blank
			// filedOrder leaves the order up to the database.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if (Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
            strSql.Append(" id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,ishidden,ischeck,smalltype,MakerID,HangBiaoShi ");
			strSql.Append(" FROM wap_guessbook ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if (filedOrder.Trim()!="")
			{
				// filedOrder is appended as SQL text, so it may name several columns and
				// directions, for example "book_top desc, id desc".
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}


		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{	
			// Paging is delegated to the UP_GetRecordByPage stored procedure, which runs against
			// the wap_guessbook_view view and not the base table, keyed on id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_guessbook_view";
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is fixed at 0 for every paged call in this class.
			parameters[4].Value = 0;
			// OrderType is bound as Bit, so any non-zero int is sent as 1.
			parameters[5].Value = OrderType;
			// strWhere is passed to the procedure as a parameter value; its null handling is left
			// to the procedure.
			parameters[6].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		///  获取分页数据
		/// </summary>
		public DataSet GetList(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,int OrderType)
		{
			// Like the paged overload above, but the caller chooses the selected columns, the
			// order column and the total count passed to UP_GetRecordByPageOrder. StatfldName is
			// always sent as an empty string.
			StringBuilder strSql=new StringBuilder();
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
			parameters[0].Value = "wap_guessbook_view";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			// TotalCount is a long bound to an Int parameter, so values outside the int range fail
			// when the command is executed.
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
        /// <summary>
        ///  获取主页数据
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_guessbook_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Runs the same ordered paging procedure as the seven-argument GetList and converts
            // each row into a model for display. Instead of an empty list, it returns null when
            // the result is missing, has no table or has no rows.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_guessbook_Model> listmodel = new List<BralaRia.ClassManager.Model.wap_guessbook_Model>();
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
            parameters[0].Value = "wap_guessbook_view";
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
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // ShowFldName must include every column read below, including classname, which
                // comes from the view. A missing column makes the row indexer throw.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_guessbook_Model model = new BralaRia.ClassManager.Model.wap_guessbook_Model();
                    // Unlike GetModel, there is no empty check before long.Parse, so a NULL in any
                    // numeric column of a returned row throws FormatException and aborts the whole
                    // list.
                    model.book_classid = long.Parse(dr["book_classid"].ToString());
                    model.classname = dr["classname"].ToString();
                    model.id = long.Parse(dr["id"].ToString());
                    model.ischeck = long.Parse(dr["ischeck"].ToString());
                    // Brackets become full-width, then the title is cut with WapTool.left to 30.
                    // The shorter list method below uses 20.
                    model.book_title = dr["book_title"].ToString().Replace("[", "［").Replace("]", "］");
                    model.book_title = WapTool.left(model.book_title, 30);
                    model.book_author = dr["book_author"].ToString();
                    model.book_pub = dr["book_pub"].ToString();
                    model.book_re = long.Parse(dr["book_re"].ToString());
                    model.book_click = long.Parse(dr["book_click"].ToString());
                    model.book_top = long.Parse(dr["book_top"].ToString());
                    model.book_good = long.Parse(dr["book_good"].ToString());
                    model.ishidden = long.Parse(dr["ishidden"].ToString());
                    // DateTime.Parse reads the date through its text form in the current culture,
                    // the same as GetModel.
                    model.book_date = DateTime.Parse(dr["book_date"].ToString());
                    listmodel.Add(model);
                }
                return listmodel;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        ///  获取主页数据
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_guessbook_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            // A lighter list for the fixed-key paging procedure. Only id and a shortened title are
            // filled in, so every other model field stays at its default.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_guessbook_Model> listmodel = new List<BralaRia.ClassManager.Model.wap_guessbook_Model>();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
            new SqlParameter("@IsReCount", SqlDbType.Int), new SqlParameter("@OrderType", SqlDbType.Bit), 
            new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // The arguments match the four-argument GetList: the view name, key column id and a
            // recount flag of 0.
            parameters[0].Value = "wap_guessbook_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // As in the other GetListVo overload, no rows gives null, not an empty list, so
            // callers must check for null before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_guessbook_Model model = new BralaRia.ClassManager.Model.wap_guessbook_Model();
                    model.id = long.Parse(dr["id"].ToString());
                    model.book_title = dr["book_title"].ToString().Replace("[", "［").Replace("]", "］");
                    // Titles are cut with WapTool.left to 20, after the bracket substitution, so
                    // the cut counts the full-width brackets.
                    model.book_title = WapTool.left(model.book_title, 20);
                    listmodel.Add(model);
                }
                return listmodel;
            }
            else
            {
                return null;
            }
        }

	}
}
