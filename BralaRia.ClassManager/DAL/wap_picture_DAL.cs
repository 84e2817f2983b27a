/*
 * Reads and writes rows of the wap_picture table through ExUtility.DbHelperSQL. Every call uses
 * the connection string that the constructor resolves from an instance name and stores in
 * _ConnStr. Add, Update, the two Delete overloads and GetModel handle single rows with
 * parameterized SQL, and UpdateXiNuHan increments one counter column. GetPreNextTitle builds HTML
 * links to the neighbouring rows of the same class. The GetList and GetListVo overloads return a
 * count, a DataSet or a list of wap_picture_Model. They either build SELECT text around a
 * caller-supplied where/order fragment or call the paging procedures UP_GetRecordByPage and
 * UP_GetRecordByPageOrder against wap_picture_view, mapping rows to models by hand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
 
namespace BralaRia.ClassManager.DAL
{ 
	/// <summary>
	/// 数据访问类:wap_picture
	/// </summary>
	public class wap_picture_DAL
	{
        /// <summary>
        /// The only constructor assigns this field, so this initial value is always replaced before
        /// any method can run.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Starts empty and is filled once by the constructor; every query method passes it
        /// unchanged to DbHelperSQL.
        /// </summary>
        private string _ConnStr = "";
        public wap_picture_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is looked up once per instance, so pointing at another
            // instance means creating another wap_picture_DAL.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_picture_Model model)
		{
			// Inserts one row from the model and returns its new identity in the same round trip,
			// by batching the INSERT with a SELECT of @@IDENTITY.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_picture(");
			// This column list, the VALUES list below and the parameter array must stay in the
			// same order, because values are assigned to the parameters by array index rather than
			// by name.
			strSql.Append("userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,nextPage,ischeck,book_down,smalltype,HangBiaoShi,MakerID,book_fileINFO,book_fileOri,keywords,descriptions)");
			strSql.Append(" values (");
			strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_ext,@book_size,@book_img,@book_file,@book_content,@book_re,@book_click,@book_date,@sysid,@money,@nextPage,@ischeck,@book_down,@smalltype,@HangBiaoShi,@makerid,@book_fileINFO,@book_fileOri,@keywords,@descriptions)");
			// The trailing SELECT makes the batch yield the identity value generated in this
			// session, which ExecuteScalar then reads as the first column of the first row.
			strSql.Append(";select @@IDENTITY");
			// There are 24 parameters, in the same order as the VALUES list. The SQL names
			// @makerid in lower case while the model property is MakerID.
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_ext", SqlDbType.NVarChar),
					new SqlParameter("@book_size", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NText),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sysid", SqlDbType.BigInt),
					new SqlParameter("@money", SqlDbType.BigInt),
					new SqlParameter("@nextPage", SqlDbType.Int),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@book_down", SqlDbType.BigInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@makerid", SqlDbType.BigInt),
					new SqlParameter("@book_fileINFO", SqlDbType.NText),
					new SqlParameter("@book_fileOri", SqlDbType.NText),
					new SqlParameter("@keywords", SqlDbType.NText),
                    new SqlParameter("@descriptions", SqlDbType.NText) };
			// Each index here matches a position in the array above. For example, index 19 is
			// @makerid and gets model.MakerID, so inserting a new column anywhere shifts every
			// later index.
			parameters[0].Value = model.userid;
			parameters[1].Value = model.book_classid;
			parameters[2].Value = model.book_title;
			parameters[3].Value = model.book_author;
			parameters[4].Value = model.book_ext;
			parameters[5].Value = model.book_size;
			parameters[6].Value = model.book_img;
			parameters[7].Value = model.book_file;
			parameters[8].Value = model.book_content;
			parameters[9].Value = model.book_re;
			parameters[10].Value = model.book_click;
			parameters[11].Value = model.book_date;
			parameters[12].Value = model.sysid;
			parameters[13].Value = model.money;
			parameters[14].Value = model.nextPage;
			parameters[15].Value = model.ischeck;
			parameters[16].Value = model.book_down;
			parameters[17].Value = model.smalltype;
			parameters[18].Value = model.HangBiaoShi;
			parameters[19].Value = model.MakerID;
			parameters[20].Value = model.book_fileINFO;
			parameters[21].Value = model.book_fileOri;
			parameters[22].Value = model.keywords;
            parameters[23].Value = model.descriptions;

			// ExecuteScalar runs the insert and the identity SELECT as one text command with the
			// bound parameters.
			object obj = ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// A null result gives 0. Otherwise Convert.ToInt32 converts the identity and throws
			// OverflowException for a value above 2,147,483,647, even though the id column is read
			// as long elsewhere.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_picture_Model model)
		{
			// Overwrites every column of the row whose id equals model.id with the model's values.
			// A partly filled model therefore writes whatever its other properties currently hold
			// into those columns, so loading the row with GetModel first keeps them.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_picture set ");
			strSql.Append("userid=@userid,");
			strSql.Append("book_classid=@book_classid,");
			strSql.Append("book_title=@book_title,");
			strSql.Append("book_author=@book_author,");
			strSql.Append("book_ext=@book_ext,");
			strSql.Append("book_size=@book_size,");
			strSql.Append("book_img=@book_img,");
			strSql.Append("book_file=@book_file,");
			strSql.Append("book_content=@book_content,");
			strSql.Append("book_re=@book_re,");
			strSql.Append("book_click=@book_click,");
			strSql.Append("book_date=@book_date,");
			strSql.Append("sysid=@sysid,");
			strSql.Append("money=@money,");
			strSql.Append("nextPage=@nextPage,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("book_down=@book_down,");
			strSql.Append("smalltype=@smalltype,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,");
			strSql.Append("makerid=@makerid,");
			strSql.Append("book_fileINFO=@book_fileINFO,");
			strSql.Append("book_fileOri=@book_fileOri,");
			strSql.Append("keywords=@keywords,");
			strSql.Append("descriptions=@descriptions");
			strSql.Append(" where id=@id  ");
			// Here @id comes first, so every other index is one higher than in Add. For example,
			// @makerid is index 20 here but index 19 in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_ext", SqlDbType.NVarChar),
					new SqlParameter("@book_size", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NText),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sysid", SqlDbType.BigInt),
					new SqlParameter("@money", SqlDbType.BigInt),
					new SqlParameter("@nextPage", SqlDbType.Int),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@book_down", SqlDbType.BigInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@makerid", SqlDbType.BigInt),
					new SqlParameter("@book_fileINFO", SqlDbType.NText),
					new SqlParameter("@book_fileOri", SqlDbType.NText),
					new SqlParameter("@keywords", SqlDbType.NText),
                    new SqlParameter("@descriptions", SqlDbType.NText) };
			parameters[0].Value = model.id;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.book_classid;
			parameters[3].Value = model.book_title;
			parameters[4].Value = model.book_author;
			parameters[5].Value = model.book_ext;
			parameters[6].Value = model.book_size;
			parameters[7].Value = model.book_img;
			parameters[8].Value = model.book_file;
			parameters[9].Value = model.book_content;
			parameters[10].Value = model.book_re;
			parameters[11].Value = model.book_click;
			parameters[12].Value = model.book_date;
			parameters[13].Value = model.sysid;
			parameters[14].Value = model.money;
			parameters[15].Value = model.nextPage;
			parameters[16].Value = model.ischeck;
			parameters[17].Value = model.book_down;
			parameters[18].Value = model.smalltype;
			parameters[19].Value = model.HangBiaoShi;
			parameters[20].Value = model.MakerID;
			parameters[21].Value = model.book_fileINFO;
			parameters[22].Value = model.book_fileOri;
			parameters[23].Value = model.keywords;
			parameters[24].Value = model.descriptions;

			// Whatever ExecuteNonQuery returns is discarded, so the caller cannot tell whether any
			// row matched the id.
			ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

         /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {
            // Deletes a row only when both its id and its userid column match. The siteid argument
            // is compared with userid, so a row with the right id but a different userid stays in
            // place.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_picture ");
            strSql.Append(" where userid=@siteid and id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)
			};
            parameters[0].Value = siteid;
            parameters[1].Value = id;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public void Delete(long id)
		{
			
			// Unlike the overload above, this deletes by id alone with no userid condition.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_picture ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public BralaRia.ClassManager.Model.wap_picture_Model GetModel(long id)
		{
			
			// Loads the row with the given id into a new model, or returns null when no row
			// matches. Unlike the GetList overloads, the SELECT includes keywords and
			// descriptions.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,nextPage,ischeck,book_down,smalltype,HangBiaoShi,MakerID,book_fileINFO,book_fileOri,keywords,descriptions from wap_picture ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap_picture_Model model=new BralaRia.ClassManager.Model.wap_picture_Model();
			DataSet ds=ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// A NULL column's ToString() is the empty string, so each numeric column is parsed
			// only when non-empty and otherwise keeps the model's initial value. String columns
			// simply receive "" for NULL.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_classid"].ToString()!="")
				{
					model.book_classid=long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
				}
				model.book_title=ds.Tables[0].Rows[0]["book_title"].ToString();
				model.book_author=ds.Tables[0].Rows[0]["book_author"].ToString();
				model.book_ext=ds.Tables[0].Rows[0]["book_ext"].ToString();
				model.book_size=ds.Tables[0].Rows[0]["book_size"].ToString();
				model.book_img=ds.Tables[0].Rows[0]["book_img"].ToString();
				model.book_file=ds.Tables[0].Rows[0]["book_file"].ToString();
				model.book_content=ds.Tables[0].Rows[0]["book_content"].ToString();
				if(ds.Tables[0].Rows[0]["book_re"].ToString()!="")
				{
					model.book_re=long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_click"].ToString()!="")
				{
					model.book_click=long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_date"].ToString()!="")
				{
					// The date goes through text: DataRow's value is formatted and then parsed
					// back by DateTime.Parse, both using the current culture.
					model.book_date=DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sysid"].ToString()!="")
				{
					model.sysid=long.Parse(ds.Tables[0].Rows[0]["sysid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["money"].ToString()!="")
				{
					model.money=long.Parse(ds.Tables[0].Rows[0]["money"].ToString());
				}
				if(ds.Tables[0].Rows[0]["nextPage"].ToString()!="")
				{
					// nextPage is bound as Int and ischeck as SmallInt when written, but both are
					// read back here through long.Parse.
					model.nextPage=long.Parse(ds.Tables[0].Rows[0]["nextPage"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_down"].ToString()!="")
				{
					model.book_down=long.Parse(ds.Tables[0].Rows[0]["book_down"].ToString());
				}
				if(ds.Tables[0].Rows[0]["smalltype"].ToString()!="")
				{
					model.smalltype=long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				// The SELECT names this column MakerID while the row is indexed with "makerid".
				// DataColumnCollection falls back to a case-insensitive name match, so the lookup
				// still finds it.
				if(ds.Tables[0].Rows[0]["makerid"].ToString()!="")
				{
                    model.MakerID = long.Parse(ds.Tables[0].Rows[0]["makerid"].ToString());
				}
				model.book_fileINFO=ds.Tables[0].Rows[0]["book_fileINFO"].ToString();
				model.book_fileOri=ds.Tables[0].Rows[0]["book_fileOri"].ToString();
				model.keywords=ds.Tables[0].Rows[0]["keywords"].ToString();
                model.descriptions = ds.Tables[0].Rows[0]["descriptions"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 喜怒哀
		/// </summary>
		/// <param name="siteid"></param>
		/// <param name="id"></param>
		/// <param name="type"></param>
		public void UpdateXiNuHan(string siteid, string id, string type)
		{
			// Type "0" adds one to book_click and type "1" adds one to book_re, on the row
			// matching both id and the userid given as siteid. The increment happens inside the
			// UPDATE itself, so the counter is not read into the application first.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_picture set ");
			switch(type)
			{
				case "0"://浏览
					strSql.Append("book_click=book_click + 1 ");
					break;
				case "1"://喜欢
					strSql.Append("book_re=book_re + 1 ");
					break;
			}
			// The WHERE clause is appended after the switch, so whichever SET clause the switch
			// chose comes before it.
			strSql.Append(" where userid=@siteid and id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
			// siteid and id arrive as strings but are bound to BigInt parameters, so each must
			// hold a whole number for the command to run.
			parameters[0].Value =  siteid;
			parameters[1].Value = id;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

        #region 上下篇
        /// <summary>
        /// 获得上一篇下一篇
        /// </summary>
        /// <param name="siteid"></param>
        /// <param name="classid"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            // Returns HTML for links to the previous and next checked rows (ischeck=0) with the
            // same userid and book_classid as the current id, or an empty builder when neither
            // exists.
            StringBuilder ReStr = new StringBuilder();
            
            // The array is empty because the values are concatenated into the SQL text after
            // long.Parse. A non-numeric siteid, classid or id throws FormatException before any
            // query runs, and only the parsed numbers reach the text.
            SqlParameter[] parameters = { };
            // Finds the nearest lower id: for id "57", with rows 50, 53 and 60 in the class, this
            // returns 53.
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_picture where ischeck=0 and userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // When the rewrite flag is "1", http_start is a template whose "[id]" is replaced,
                // e.g. "pic-[id].html" becomes "pic-53.html". Otherwise "&amp;id=53" is appended,
                // so http_start must already contain a query string.
                if (Tool.WapTool.ISAPI_Rewrite3_Open == "1")
                {
                    ReStr.Append("<a href=\"" + http_start.Replace("[id]", ds.Tables[0].Rows[0]["id"].ToString()) + "\">");
                }
                else
                {
                    ReStr.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
                }
                // The span ids swap with myorder. With "desc", the lower id is labelled nextgo and
                // the higher id nextpre; with any other value the labels are reversed.
                if (myorder == "desc") ReStr.Append("<span id=\"nextgo\">&nbsp;</span> ");
                else ReStr.Append("<span id=\"nextpre\">&nbsp;</span> ");
                // Square brackets in the title are replaced by the fullwidth characters ［ and ］;
                // the rest of the title is written into the link unchanged.
                ReStr.Append(ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            // Finds the nearest higher id: in the example above, id 57 yields 60. The same empty
            // parameter array is reused because this query binds nothing either.
            DataSet ds0 = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_picture where ischeck=0 and userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc", parameters);
            if (ds0.Tables[0].Rows.Count > 0)
            {
                if (Tool.WapTool.ISAPI_Rewrite3_Open == "1")
                {
                    ReStr.Append("<a href=\"" + http_start.Replace("[id]", ds0.Tables[0].Rows[0]["id"].ToString()) + "\">");
                }
                else
                {
                    ReStr.Append("<a href=\"" + http_start + "&amp;id=" + ds0.Tables[0].Rows[0]["id"].ToString() + "\">");
                }
                if (myorder == "desc") ReStr.Append("<span id=\"nextpre\">&nbsp;</span> ");
                else ReStr.Append("<span id=\"nextgo\">&nbsp;</span> ");
                ReStr.Append(ds0.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            // The nexttitle div wraps the links only when at least one link was written. The
            // closing tag is appended first and the opening tag is then inserted at position 0.
            if (ReStr.ToString() != "")
            {
                ReStr.Append("</div>");
                ReStr.Insert(0, "<div class=\"nexttitle\">");
            }
            return ReStr;
        }
        #endregion

        /// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Counts rows, appending strWhere verbatim after " where " (the caller passes the
			// condition without the keyword). An empty or all-blank strWhere counts the whole
			// table, and a null strWhere throws NullReferenceException at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(id)");
			strSql.Append(" FROM wap_picture ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The scalar count is converted through its string form with int.Parse.
			return int.Parse(ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every row matching strWhere, with the same where handling as GetListCount.
			// The column list leaves out keywords and descriptions.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,nextPage,ischeck,book_down,smalltype,HangBiaoShi,MakerID,book_fileINFO,book_fileOri ");
			strSql.Append(" FROM wap_picture ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Top values of zero or less drop the TOP clause. Both fragments are appended
			// verbatim: Top=10, strWhere "ischeck=0" and filedOrder "id desc" produce "select  top
			// 10 id,... FROM wap_picture  where ischeck=0 order by id desc".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
            if (Top > 0)
			{
                strSql.Append(" top " + Top.ToString());
			}
			strSql.Append(" id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,nextPage,ischeck,book_down,smalltype,HangBiaoShi,MakerID,book_fileINFO,book_fileOri ");
			strSql.Append(" FROM wap_picture ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType, string strWhere)
		{
			// Fetches one page by running UP_GetRecordByPage as an exec text command. It reads
			// wap_picture_view rather than the table, with "id" as the key field and IsReCount
			// fixed at 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			parameters[0].Value = "wap_picture_view";
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			// OrderType is bound to a Bit parameter, so it travels as a single bit rather than as
			// the full int.
			parameters[5].Value = OrderType;
			// strWhere is handed to the procedure as a string parameter rather than concatenated
			// into this command.
			parameters[6].Value = strWhere;	
			return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Same paging idea through UP_GetRecordByPageOrder, which also takes the columns to
            // return (ShowFldName), the sort column (OrderfldName) and a TotalCount supplied by
            // the caller. StatfldName is always sent as "" and IsReCount as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
                    new SqlParameter("@StatfldName", SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            parameters[0].Value = "wap_picture_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_picture_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Runs the same procedure call as the DataSet overload above, then maps each returned
            // row to a model.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_picture_Model> list = new List<BralaRia.ClassManager.Model.wap_picture_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
                    new SqlParameter("@StatfldName", SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            parameters[0].Value = "wap_picture_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Each listed column must be in the result, including classname, keywords
                        // and descriptions, or the DataRow indexer throws ArgumentException, so
                        // ShowFldName has to select them all. Only money and ischeck are checked
                        // for empty values. A NULL in book_classid, id, book_re, book_click,
                        // book_date or nextPage makes its Parse call throw.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            BralaRia.ClassManager.Model.wap_picture_Model model = new BralaRia.ClassManager.Model.wap_picture_Model();
                            model.book_classid = long.Parse(row["book_classid"].ToString());
                            model.classname = row["classname"].ToString();
                            model.id = long.Parse(row["id"].ToString());
                            model.book_title = row["book_title"].ToString();
                            model.book_content = row["book_content"].ToString();
                            model.book_author = row["book_author"].ToString();
                            model.book_ext = row["book_ext"].ToString();
                            model.book_size = row["book_size"].ToString();
                            model.book_img = row["book_img"].ToString();
                            model.book_file = row["book_file"].ToString();
                            model.book_re = long.Parse(row["book_re"].ToString());
                            model.book_click = long.Parse(row["book_click"].ToString());
                            model.book_date = DateTime.Parse(row["book_date"].ToString());
                            if (row["money"].ToString()!="") model.money = long.Parse(row["money"].ToString());
                            model.nextPage = long.Parse(row["nextPage"].ToString());
                            if (row["ischeck"].ToString() != "") model.ischeck = long.Parse(row["ischeck"].ToString());
                            model.keywords = row["keywords"].ToString();
                            model.descriptions = row["descriptions"].ToString();
                            list.Add(model);
                        }
                        // A list is returned only when the first table has at least one row.
                        return list;
                    }
                }
            }
            // A null DataSet, a DataSet with no tables or a page with no rows all yield null
            // rather than an empty list, so callers must test for null.
            return null;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_picture_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            // Uses UP_GetRecordByPage with the same arguments as the four-parameter GetList, but
            // keeps only id and book_title from each row.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_picture_Model> list = new List<BralaRia.ClassManager.Model.wap_picture_Model>();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            parameters[0].Value = "wap_picture_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // Only id and book_title are filled; every other model property keeps
                            // its initial value.
                            list.Add(new BralaRia.ClassManager.Model.wap_picture_Model() { id = long.Parse(row["id"].ToString()), book_title = row["book_title"].ToString() });
                        }
                        return list;
                    }
                }
            }
            // As in the other GetListVo, an empty or missing result returns null, not an empty
            // list.
            return null;
        }
		#endregion  BasicMethod
	}
}
