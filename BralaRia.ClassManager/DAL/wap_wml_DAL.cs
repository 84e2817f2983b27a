/*
 * Reads and writes rows of the wap_wml table and the wap_wml_view view over SQL Server, through
 * DbHelperSQL calls that all use the connection string resolved once in the constructor.
 * Single-row insert, update and delete use parameterized SQL, and GetModel maps one row back into
 * a wap_wml_Model. List, count and previous/next queries splice caller-supplied filter and order
 * text into the statement as it stands. Paged queries go through the UP_GetRecordByPage and
 * UP_GetRecordByPageOrder procedures. The content columns pass through the same "getwml=" to
 * asterisks replacement on insert, update and every read that loads them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_wml
	/// </summary>
	public class wap_wml_DAL
	{
        /// <summary>
        /// Holds the default instance name, which the constructor always overwrites, so its initial
        /// value never reaches PubConstant.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string shared by every method of this instance; it is fixed at construction
        /// and never re-read.
        /// </summary>
        private string _ConnStr = "";
        public wap_wml_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolving the connection string here means a changed instance name needs a new
            // wap_wml_DAL object.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_wml_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_wml(");
			strSql.Append("userid,book_classid,book_title,book_author,book_pub,book_content,book_content2,book_re,book_click,book_date,sysid,ischeck,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_pub,@book_content,@book_content2,@book_re,@book_click,@book_date,@sysid,@ischeck,@HangBiaoShi)");
			// The trailing select runs in the same batch as the insert, so ExecuteScalar receives
			// the new row's identity value rather than a row count.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_pub", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_content2", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sysid", SqlDbType.BigInt),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.userid;
			parameters[1].Value = model.book_classid;
			parameters[2].Value = model.book_title;
			parameters[3].Value = model.book_author;
			parameters[4].Value = model.book_pub;
			// Both content fields are rewritten before storage, so a model whose book_content or
			// book_content2 is null throws here before any SQL runs.
			parameters[5].Value = model.book_content.Replace("getwml=","*******");
			parameters[6].Value = model.book_content2.Replace("getwml=","*******");
			parameters[7].Value = model.book_re;
			parameters[8].Value = model.book_click;
			parameters[9].Value = model.book_date;
			parameters[10].Value = model.sysid;
			parameters[11].Value = model.ischeck;
			parameters[12].Value = model.HangBiaoShi;

			// A null scalar makes Add return 1 instead of an id; otherwise the identity is
			// narrowed with Convert.ToInt32, which throws if the value exceeds int range.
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
		public void Update(BralaRia.ClassManager.Model.wap_wml_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// Unlike Add, this statement also writes smalltype and makerid, so rows created by Add
			// get those columns only through a later Update.
			strSql.Append("update wap_wml set ");
			strSql.Append("userid=@userid,");
			strSql.Append("book_classid=@book_classid,");
			strSql.Append("book_title=@book_title,");
			strSql.Append("book_author=@book_author,");
			strSql.Append("book_pub=@book_pub,");
			strSql.Append("book_content=@book_content,");
			strSql.Append("book_content2=@book_content2,");
			strSql.Append("book_re=@book_re,");
			strSql.Append("book_click=@book_click,");
			strSql.Append("book_date=@book_date,");
			strSql.Append("sysid=@sysid,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("smalltype=@smalltype,");
			strSql.Append("makerid=@makerid,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
			// Every listed column is overwritten from the model, including ones the caller did not
			// change, so the model should come from GetModel first; no row changes if id matches
			// nothing.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_pub", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_content2", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sysid", SqlDbType.BigInt),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@makerid", SqlDbType.BigInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Parameter indexes here are shifted by one from Add because @id occupies slot 0.
			parameters[0].Value = model.id;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.book_classid;
			parameters[3].Value = model.book_title;
			parameters[4].Value = model.book_author;
			parameters[5].Value = model.book_pub;
			parameters[6].Value = model.book_content.Replace("getwml=","*******");
			parameters[7].Value = model.book_content2.Replace("getwml=","*******");
			parameters[8].Value = model.book_re;
			parameters[9].Value = model.book_click;
			parameters[10].Value = model.book_date;
			parameters[11].Value = model.sysid;
			parameters[12].Value = model.ischeck;
			parameters[13].Value = model.smalltype;
			parameters[14].Value = model.makerid;
            parameters[15].Value = model.HangBiaoShi;
            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_wml ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

            // The affected-row count from ExecuteNonQuery is discarded, so deleting a missing id
            // ends silently.
            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
        // <summary>
        // 删除一条数据
        // </summary>
        public void Delete(long siteid, long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_wml ");
            // The site id is matched against the userid column, so a row is removed only when both
            // it and the id match.
            strSql.Append(" where userid=@siteid and id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = siteid;
            parameters[1].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_wml_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_pub,book_content,book_content2,book_re,book_click,book_date,sysid,ischeck,smalltype,makerid,HangBiaoShi from wap_wml ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// The model is created before the query, but it is returned only when a row is found;
			// no match yields null.
			BralaRia.ClassManager.Model.wap_wml_Model model=new BralaRia.ClassManager.Model.wap_wml_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives an empty string, so each numeric column is parsed only
				// when non-null and otherwise keeps the model's default value.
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
				// Text columns are copied without a check, so NULL text becomes an empty string.
				model.book_title=ds.Tables[0].Rows[0]["book_title"].ToString();
				model.book_author=ds.Tables[0].Rows[0]["book_author"].ToString();
				model.book_pub=ds.Tables[0].Rows[0]["book_pub"].ToString();
				model.book_content=ds.Tables[0].Rows[0]["book_content"].ToString().Replace("getwml=","*******");
				model.book_content2=ds.Tables[0].Rows[0]["book_content2"].ToString().Replace("getwml=","*******");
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
					model.book_date=DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sysid"].ToString()!="")
				{
					model.sysid=long.Parse(ds.Tables[0].Rows[0]["sysid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					// ischeck is bound as SmallInt on write but parsed into a long here.
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
				if(ds.Tables[0].Rows[0]["smalltype"].ToString()!="")
				{
					model.smalltype=long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
				}
				if(ds.Tables[0].Rows[0]["makerid"].ToString()!="")
				{
					model.makerid=long.Parse(ds.Tables[0].Rows[0]["makerid"].ToString());
				}
				
				return model;
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// Builds a navigation fragment linking to the nearest lower-id and nearest higher-id rows
        /// in the same userid and book_classid. For example, with id "10" and neighbours 7 and 12,
        /// the first link targets id=7 and the second id=12. The links are wrapped in the div
        /// markers only when at least one neighbour exists.
        /// </summary>
        public StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            StringBuilder stbContent = new StringBuilder();
            StringBuilder strSql = new StringBuilder();

            strSql.Clear();
            // long.Parse turns siteid, classid and id into numbers before they are spliced into
            // the SQL, and throws FormatException on non-numeric input before any query runs.
            strSql.Append("select  top 1 id,userid,book_classid,book_title from wap_wml where userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc");
            // The parameter array is empty because the values are already inlined, and it is
            // reused for the second query.
            SqlParameter[] parameters = {
					};

            DataSet nodeds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (nodeds.Tables[0].Rows.Count > 0)
            {
                // The row id is appended after http_start with an escaped ampersand, so http_start
                // is expected to already carry a query string.
                stbContent.Append("<a href=\"" + http_start + "&amp;id=" + nodeds.Tables[0].Rows[0]["id"].ToString() + "\">");
                // The span ids swap with myorder: for the lower-id neighbour, "desc" gives nextgo
                // and any other value gives nextpre, and the higher-id block below does the
                // reverse.
                if (myorder == "desc")
                {
                    stbContent.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                else
                {
                    stbContent.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                stbContent.Append(nodeds.Tables[0].Rows[0]["book_title"].ToString()+ "</a><br/>");
            }


            strSql.Clear();
            // Ascending order with top 1 picks the smallest id greater than the current one,
            // mirroring the descending query above.
            strSql.Append("select  top 1 id,userid,book_classid,book_title from wap_wml where userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc");
            nodeds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (nodeds.Tables[0].Rows.Count > 0)
            {
                stbContent.Append("<a href=\"" + http_start + "&amp;id=" + nodeds.Tables[0].Rows[0]["id"].ToString() + "\">");
                if (myorder == "desc")
                {
                    stbContent.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                else
                {
                    stbContent.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                stbContent.Append(nodeds.Tables[0].Rows[0]["book_title"].ToString() + "</a><br/>");
            }


            // With no neighbours the builder stays empty and is returned as is, without the div
            // markers.
            if (stbContent.ToString() != "")
            {
                stbContent.Append("[/div]");
                stbContent.Insert(0, "[div=nexttitle]");
            }
            return stbContent;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_wml ");
            // strWhere is appended verbatim after "where"; a blank or whitespace-only value counts
            // the whole table, and a null value throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);

            }
            // The count(*) scalar goes through ToString and int.Parse.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike GetListVo(string), this returns a raw DataSet and leaves the content columns
            // unmasked.
            strSql.Append("select id,userid,book_classid,book_title,book_author,book_pub,book_content,book_content2,book_re,book_click,book_date,sysid,ischeck,smalltype,makerid,HangBiaoShi ");
            strSql.Append(" FROM wap_wml ");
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// With Top of zero or less no top clause is added and every matching row is returned;
			// Top=5 yields "select  top 5 id,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,userid,book_classid,book_title,book_author,book_pub,book_content,book_content2,book_re,book_click,book_date,sysid,ischeck,smalltype,makerid,HangBiaoShi ");
			strSql.Append(" FROM wap_wml ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // filedOrder is spliced in after "order by" unchanged, so it must be valid ORDER BY
            // text such as "id desc".
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
		// Paging is done by the UP_GetRecordByPage procedure; this method only fills its
		// parameters and returns whatever result sets it produces.
		strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
		SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			// The procedure reads wap_wml_view rather than the table, with id as the key field and
			// IsReCount fixed at 0.
			parameters[0].Value = "wap_wml_view";
			parameters[1].Value = "id";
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
		public DataSet GetList(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
		// UP_GetRecordByPageOrder takes separate field lists for display and ordering; StatfldName
		// is always sent empty.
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
			parameters[0].Value = "wap_wml_view";
			// ShowFldName and OrderfldName are passed through as given, so the caller decides
			// which view columns come back and how they are sorted.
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
        public List<wap_wml_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_wml_Model> myvos = new List<wap_wml_Model>();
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
            parameters[0].Value = "wap_wml_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;

            // Same procedure call and parameters as the DataSet overload above, with the first
            // result table mapped into models.
            DataSet nodeds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (nodeds != null && nodeds.Tables.Count > 0)
            {
                if (nodeds.Tables[0].Rows.Count > 0)
                {

                    // Each row must contain book_classid, classname, id, ischeck, book_title and
                    // book_click, so ShowFldName has to include them; a NULL in any parsed column
                    // makes long.Parse throw on the empty string.
                    foreach (DataRow dr in nodeds.Tables[0].Rows)
                    {
                        myvos.Add(new wap_wml_Model()
                        {
                            book_classid = long.Parse(dr["book_classid"].ToString()),
                            classname = dr["classname"].ToString(),
                            id = long.Parse(dr["id"].ToString()),
                            ischeck = long.Parse(dr["ischeck"].ToString()),
                            book_title = dr["book_title"].ToString(),
                            book_click = long.Parse(dr["book_click"].ToString())
                        });
                    }
                    return myvos;
                }
            }
            // A missing result set and an empty page both yield null rather than an empty list, so
            // callers must check for null.
            return null;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<wap_wml_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_wml_Model> myvos = new List<wap_wml_Model>();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_wml_view";
            // Uses the plain paging procedure keyed on id, like the four-argument GetList, and
            // maps only id and book_title from each row.
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;

            DataSet nodeds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (nodeds != null && nodeds.Tables.Count > 0)
            {
                if (nodeds.Tables[0].Rows.Count > 0)
                {

                    foreach (DataRow dr in nodeds.Tables[0].Rows)
                    {
                        myvos.Add(new wap_wml_Model()
                        {
                            id = long.Parse(dr["id"].ToString()),
                            book_title = dr["book_title"].ToString()
                        });
                    }
                    return myvos;
                }
            }
            // Null is returned when the page is empty, as in the other GetListVo overloads.
            return null;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<wap_wml_Model> GetListVo(string strWhere)
        {
            List<wap_wml_Model> myvos = new List<wap_wml_Model>();
            StringBuilder strSql = new StringBuilder();
            // "where " is always appended, so strWhere must be a non-empty condition or the
            // statement is not valid SQL.
            strSql.Append("select *  from wap_wml where ");
            strSql.Append(strWhere);
            DataSet nodeds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (nodeds != null && nodeds.Tables.Count > 0)
            {
                if (nodeds.Tables[0].Rows.Count > 0)
                {

                    foreach (DataRow dr in nodeds.Tables[0].Rows)
                    {
                        wap_wml_Model mvo = new wap_wml_Model();
                        // id and userid are parsed without a null check, so a NULL in either
                        // column throws; book_classid is checked first.
                        mvo.id = long.Parse(dr["id"].ToString());
                        mvo.userid = long.Parse(dr["userid"].ToString());
                        if (dr["book_classid"].ToString() != "")
                        {
                            mvo.book_classid = long.Parse(dr["book_classid"].ToString());
                        }
                        // Only id, userid, book_classid and the two masked content fields are
                        // filled; other model properties keep their defaults.
                        mvo.book_content = dr["book_content"].ToString().Replace("getwml=", "*******");
                        mvo.book_content2 = dr["book_content2"].ToString().Replace("getwml=", "*******");

                        myvos.Add(mvo);
                    }
                    return myvos;
                }
            }
            // When no row matches, null is returned rather than an empty list.
            return null;
        }


		#endregion  BasicMethod
	}
}
