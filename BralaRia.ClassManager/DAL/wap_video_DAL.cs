/*
 * Reads and writes rows of the wap_video table, and pages through the wap_video_view view, on one
 * SQL Server connection string. That string is resolved once in the constructor and used by every
 * method. Single-row methods bind each value to a typed SqlParameter. The count, list and top-N
 * queries paste caller-supplied WHERE and ORDER BY text straight into the SQL. Paging goes to the
 * UP_GetRecordByPage and UP_GetRecordByPageOrder stored procedures. GetModel and the GetListVo
 * methods turn DataSet rows into wap_video_Model objects, and GetPreNextTitle builds the
 * previous/next link markup for one record.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Tool;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_video
	/// </summary>
    public class wap_video_DAL
	{
        #region 构造方法
            /// <summary>
            /// The initial value is always replaced, because the only constructor assigns this
            /// field before anything else runs.
            /// </summary>
            private string _InstanceName = "ralnedexWAP_Check";
            private string _ConnStr = "";
            public wap_video_DAL(string InstanceName)
            {
                this._InstanceName = InstanceName;
                // The connection string is looked up once per instance from the instance name and
                // then shared by every query method, so a DAL object stays bound to one database
                // for its lifetime.
                _ConnStr = PubConstant.GetConnectionString(_InstanceName);               
            }
        #endregion
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(BralaRia.ClassManager.Model.wap_video_Model model)
		{
			// The INSERT column list, the VALUES placeholder list and the parameter array must all
			// keep the same order, because values are assigned below by array index rather than by
			// name.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_video(");
            strSql.Append("userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,book_down,isCheck,smalltype,MakerID,HangBiaoShi,book_director,book_city,book_year,book_lang,book_lable,book_score)");
			strSql.Append(" values (");
            strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_ext,@book_size,@book_img,@book_file,@book_content,@book_re,@book_click,@book_date,@sysid,@money,@book_down,@isCheck,@smalltype,@MakerID,@HangBiaoShi,@book_director,@book_city,@book_year,@book_lang,@book_lable,@book_score)");
			// Appending select @@IDENTITY puts the new row's identity value in the first column of
			// the batch's last result, which ExecuteScalar returns to the caller.
			strSql.Append(";select @@IDENTITY");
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
					new SqlParameter("@book_down", SqlDbType.BigInt),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),

					new SqlParameter("@MakerID", SqlDbType.BigInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int ),
                    new SqlParameter("@book_director", SqlDbType.NText ),
                    new SqlParameter("@book_city", SqlDbType.NText ),
                    new SqlParameter("@book_year", SqlDbType.NText ),
                    new SqlParameter("@book_lang", SqlDbType.NText ),
                    new SqlParameter("@book_lable", SqlDbType.NVarChar ),
                    new SqlParameter("@book_score", SqlDbType.Decimal )};
            
			// Indexes 0 to 24 here match the 25 parameters declared above one for one. Inserting
			// or removing a column means renumbering every assignment that follows it.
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
			parameters[14].Value = model.book_down;
			parameters[15].Value = model.ischeck;
			parameters[16].Value = model.smalltype;
			parameters[17].Value = model.makerid;
            parameters[18].Value = model.HangBiaoShi;
            parameters[19].Value = model.book_director;
            parameters[20].Value = model.book_city;
            parameters[21].Value = model.book_year;
            parameters[22].Value = model.book_lang;
            parameters[23].Value = model.book_lable;
            parameters[24].Value = model.book_score;
            
			// ExecuteScalar yields the first column of the first row, which here is the identity
			// produced by the batch.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			if (obj == null)
			{
				// When the scalar is null the method returns 1 rather than a real id, so callers
				// cannot tell this case from a row whose identity is 1.
				return 1;
			}
			else
			{
				// Convert.ToInt32 narrows the identity value to int, so an id above Int32.MaxValue
				// would throw OverflowException here.
				return Convert.ToInt32(obj);
			}
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_video_Model model)
		{
			// Every column except id is written, so any field the caller has not filled on the
			// model overwrites the stored value with whatever the model currently holds.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_video set ");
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
			strSql.Append("book_down=@book_down,");
			strSql.Append("isCheck=@isCheck,");
			strSql.Append("smalltype=@smalltype,");

			strSql.Append("MakerID=@MakerID,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,");
			strSql.Append("book_director=@book_director,");
			 strSql.Append("book_city=@book_city,");
			strSql.Append("book_year=@book_year,");
			strSql.Append("book_lang=@book_lang,");
			strSql.Append("book_lable=@book_lable,");
			strSql.Append("book_score=@book_score");

			// Only the row whose id equals model.id is changed. If no row matches, nothing is
			// updated and no error is raised.
			strSql.Append(" where id=@id  ");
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
					new SqlParameter("@book_down", SqlDbType.BigInt),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),

					new SqlParameter("@MakerID", SqlDbType.BigInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int ),
                    new SqlParameter("@book_director", SqlDbType.NText ),
                    new SqlParameter("@book_city", SqlDbType.NText ),
                    new SqlParameter("@book_year", SqlDbType.NText ),
                    new SqlParameter("@book_lang", SqlDbType.NText ),
                    new SqlParameter("@book_lable", SqlDbType.NVarChar ),
                    new SqlParameter("@book_score", SqlDbType.Decimal )};

			// @id sits at index 0 here, so each model field is one index higher than in Add. For
			// example, book_score is parameters[24] in Add but parameters[25] here.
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
			parameters[15].Value = model.book_down;
			parameters[16].Value = model.ischeck;
			parameters[17].Value = model.smalltype;
			parameters[18].Value = model.makerid;
            
			parameters[19].Value = model.HangBiaoShi;
			parameters[20].Value = model.book_director;
			parameters[21].Value = model.book_city;
			parameters[22].Value = model.book_year;
			parameters[23].Value = model.book_lang;
			parameters[24].Value = model.book_lable;
			parameters[25].Value = model.book_score;
            
            // The affected-row count from ExecuteNonQuery is discarded, so a missing id goes
            // unnoticed by the caller.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Removes the row with the given id regardless of its userid. The overload taking
			// siteid also checks ownership.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_video ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_video_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Because id is used as the row key, top 1 guards the mapping below, which reads only
			// row 0.
			strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,book_down,isCheck,smalltype,MakerID,HangBiaoShi,book_director,book_city,book_year,book_lang,book_lable,book_score from wap_video ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

            BralaRia.ClassManager.Model.wap_video_Model model = new BralaRia.ClassManager.Model.wap_video_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// An empty result gives null rather than an empty model, so callers must check for
			// null before using the return value.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull cell converts to an empty string, so this test skips the parse and
				// leaves the model's default for that field. A non-empty value that is not numeric
				// still makes long.Parse throw FormatException.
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
				// Text columns are copied without a null test. A NULL in the database becomes an
				// empty string on the model.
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
					// DateTime.Parse reads the string DataRow produced under the current culture.
					// Parsing uses the same culture, so the round trip holds as long as the
					// culture does not change between the two steps.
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
				if(ds.Tables[0].Rows[0]["book_down"].ToString()!="")
				{
					model.book_down=long.Parse(ds.Tables[0].Rows[0]["book_down"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isCheck"].ToString()!="")
				{
					// The database column isCheck is read into the model property ischeck. The
					// same column is spelled ischeck in GetListVo, which relies on the row's
					// case-insensitive column lookup.
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["isCheck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["smalltype"].ToString()!="")
				{
					model.smalltype=long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
				}

				if(ds.Tables[0].Rows[0]["MakerID"].ToString()!="")
				{
					model.makerid=long.Parse(ds.Tables[0].Rows[0]["MakerID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					// The HangBiaoShi column is bound as Int in Add and Update but parsed here as
					// long, so any stored value fits.
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				model.book_director=ds.Tables[0].Rows[0]["book_director"].ToString();
				model.book_city=ds.Tables[0].Rows[0]["book_city"].ToString();
				model.book_year=ds.Tables[0].Rows[0]["book_year"].ToString();
				model.book_lang=ds.Tables[0].Rows[0]["book_lang"].ToString();
				model.book_lable=ds.Tables[0].Rows[0]["book_lable"].ToString();
				if(ds.Tables[0].Rows[0]["book_score"].ToString()!="")
				{
					// The decimal score is cast to long, which drops the fractional part. For
					// example, 8.7 becomes 8 and -2.5 becomes -2.
					model.book_score=(long)decimal.Parse(ds.Tables[0].Rows[0]["book_score"].ToString());
				}
            
				return model;
			}
			else
			{
				return null;
			}
		}

		#region ExtensionMethod
        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // strWhere must not be null, because Trim is called on it. A blank or whitespace-only
            // string counts all rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_video ");
            if (strWhere.Trim() != "")
            {
                // The condition text is appended verbatim after WHERE with no parameters, so it
                // must already be valid T-SQL with any literals quoted by the caller.
                strSql.Append(" where " + strWhere);
            }
            // count(*) comes back as a single scalar, which is turned into text and parsed to int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns all matching rows with every column in one DataSet. Row order is not defined
			// here because no ORDER BY is added.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,book_down,isCheck,smalltype,MakerID,HangBiaoShi,book_director,book_city,book_year,book_lang,book_lable,book_score ");
			strSql.Append(" FROM wap_video ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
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
            // A Top of zero or less omits the TOP clause, so all matching rows are returned. For
            // example, Top=10 gives "select  top 10 id,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,book_down,isCheck,smalltype,MakerID,HangBiaoShi,book_director,book_city,book_year,book_lang,book_lable,book_score ");
            strSql.Append(" FROM wap_video ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is pasted after ORDER BY as given, for example "id desc". When it is
            // blank, no ORDER BY clause is added.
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
            // This overload runs the stored procedure against the base table wap_video with the
            // key field fixed to hangbiaoshi.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters ={
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_video";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is always sent as 0. Only the page rows come back, and GetListCount gives
            // the total separately.
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            // Unlike the ad-hoc queries above, the filter text reaches the procedure as a VarChar
            // parameter. How the procedure applies it is decided inside the procedure.
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        #endregion  ExtensionMethod

        #region ExtensionMethod
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // This paged query runs against wap_video_view instead of the base table. Both the
            // list of columns to show and the field to order by are chosen by the caller.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters ={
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
            parameters[0].Value = "wap_video_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string, and TotalCount is passed through from
            // the caller unchanged.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            // The raw DataSet is returned as-is. GetListVo wraps the same procedure call and maps
            // its rows into models.
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        #endregion

		/// <summary>
		/// 删除一条数据，siteid
		/// </summary>
		public void Delete(long siteid, long id)
		{
			
			// The delete only happens when both the owner and the id match, so an id owned by
			// another userid is left in place.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_video ");
			// The parameter named siteid is compared with the userid column, which is how this
			// table records the owning site.
			strSql.Append(" where userid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;
			parameters[1].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
        /// <summary>
        /// 修改点击
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        {
            // Bumps one counter on a single row, chosen by type: "0" adds to book_click, "1" to
            // xi, "2" to nu, and any other value, including null, to han.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_video set ");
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
            // The row must match both userid and id. If it does not, no counter changes and no
            // error is reported.
            strSql.Append(" where userid=@siteid and id=@id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@id", SqlDbType.BigInt) };
            // siteid and id arrive as strings and are assigned as-is to BigInt parameters, so
            // their conversion is left to the data provider at execution time.
            parameters[0].Value = siteid;
            parameters[1].Value = id;            
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取上一篇下一篇文章
        /// </summary>
        public StringBuilder GetPreNextTitle(string http_start,string siteid, string classid, string id, string myorder)
        {
            // Builds the "previous" link first and the "next" link second in one buffer. Either
            // one, or both, may be absent.
            StringBuilder sb = new StringBuilder();
            SqlParameter[] parameters ={};
            // The three values are parsed with long.Parse before being concatenated into the SQL,
            // so a non-numeric siteid, classid or id throws FormatException before any query runs.
            // The previous record is the highest id below the current one in the same site and
            // class.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_video where userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // When the rewrite flag is "1", the [id] placeholder in http_start is replaced
                // with the target id. Otherwise "&amp;id=" and the id are appended as a query
                // string.
                if (WapTool.ISAPI_Rewrite3_Open=="1")
                {
                    sb.Append("<a href=\"" + http_start.Replace("[id]", ds.Tables[0].Rows[0]["id"].ToString()) + "\">");                    
                }
                else
                {
                    sb.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");                    
                }

                // When the list order is "desc", the older record is labelled as the "next" one.
                // This flips the two span ids compared with ascending order.
                if (myorder == "desc")
                {
                    sb.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                else
                {
                    sb.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                // Square brackets in the title become full-width brackets, so the title cannot
                // contain the bracket characters used by the [div=...] wrapper added at the end.
                sb.Append(ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            // The next record is the lowest id above the current one within the same site and
            // class.
            DataSet ds2 = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_video where userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc", parameters);
            if (ds2.Tables[0].Rows.Count > 0)
            {
                if (WapTool.ISAPI_Rewrite3_Open == "1")
                {
                    sb.Append("<a href=\"" + http_start.Replace("[id]", ds2.Tables[0].Rows[0]["id"].ToString()) + "\">");
                }
                else
                {
                    sb.Append("<a href=\"" + http_start + "&amp;id=" + ds2.Tables[0].Rows[0]["id"].ToString() + "\">");
                }

                if (myorder == "desc")
                {
                    sb.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                else
                {
                    sb.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                sb.Append(ds2.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            // The nexttitle wrapper is added only when at least one link was written. If neither
            // neighbour exists, an empty builder is returned.
            if (sb.ToString() != "")
            {
                sb.Append("[/div]");
                sb.Insert(0, "[div=nexttitle]");
            }
            return sb;
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_video_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // When the procedure returns no rows, the method returns null instead of this empty
            // list.
            System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_video_Model> ret = new System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_video_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters ={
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
            parameters[0].Value = "wap_video_view";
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
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    // The row must contain a classname column, which this method reads from the
                    // view. Every numeric and date field is parsed without a DBNull test, so a
                    // NULL in book_re, book_click, ischeck or book_date throws here.
                    BralaRia.ClassManager.Model.wap_video_Model model = new BralaRia.ClassManager.Model.wap_video_Model
                    {
                        book_classid = long.Parse(row["book_classid"].ToString()),
                        classname = row["classname"].ToString(),
                        id = long.Parse(row["id"].ToString()),
                        book_title = row["book_title"].ToString(),
                        book_content = row["book_content"].ToString(),
                        book_re = long.Parse(row["book_re"].ToString()),
                        book_click = long.Parse(row["book_click"].ToString()),
                        book_img = row["book_img"].ToString(),
                        book_file = row["book_file"].ToString(),
                    };

                    // book_click is parsed from the same column again after the initializer, so
                    // the value in the model stays the same.
                    model.book_click = long.Parse(row["book_click"].ToString());
                    model.ischeck = long.Parse(row["ischeck"].ToString());
                    model.book_date = DateTime.Parse(row["book_date"].ToString());
                    ret.Add(model);
                }
                return ret;
            }else{
                return null;
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_video_Model> GetListVo(long PageSize, long PageIndex,int OrderType,string strWhere)
        {            
            // This overload reads wap_video_view keyed on id. Each model gets only id and
            // book_title, and every other property keeps the model's default.
            StringBuilder strSql = new StringBuilder();
            System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_video_Model> ret = new System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_video_Model>();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters ={
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_video_view";
            // The key field sent to the procedure is id here, whereas the DataSet overload with
            // the same shape uses hangbiaoshi on the base table.
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_video_Model model = new BralaRia.ClassManager.Model.wap_video_Model
                    {
                        id = long.Parse(row["id"].ToString()),
                        book_title = row["book_title"].ToString(),
                    };
                    ret.Add(model);
                }

                return ret;
            }
            else
            {
                // No rows, a null DataSet or a DataSet without tables all give null, so callers
                // must check for null before iterating.
                return null;
            }
        }

        #endregion  BasicMethod
	}
}
