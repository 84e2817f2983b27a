/*
 * Reads and writes rows of the wap_link table in SQL Server, turning them to and from
 * wap_link_Model objects. The constructor resolves a connection string once from the instance
 * name, and every method then passes it to DbHelperSQL. Single-row insert, update, delete and
 * fetch use typed SqlParameters. The list and count methods append caller-supplied WHERE and ORDER
 * BY text to the SQL. The paged methods call stored procedures against wap_link_view, and
 * GetListVo also maps the returned rows into models.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_link
	/// </summary>
	public class wap_link_DAL
	{
		/// <summary>
		/// Only a starting value: the constructor always replaces it with its argument, so this
		/// default is never used to look up a connection.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		/// <summary>
		/// Set once in the constructor and read by every query method, so an instance is tied to
		/// one database for its whole life.
		/// </summary>
		private string _ConnStr = "";
		public wap_link_DAL(string InstanceName)
		{ 
			_InstanceName = InstanceName;
			// PubConstant maps the instance name to a connection string; whatever it returns for
			// an unknown name is what every later call will use.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}

		#region  BasicMethod
		
		
		#region  BasicMethod
	
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_link_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_link(");
			strSql.Append("userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,ishidden,smalltype,makerid,HangBiaoShi,redirectURL,book_img,book_file)");
			strSql.Append(" values (");
			strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_pub,@book_content,@book_re,@book_click,@book_date,@book_good,@book_top,@ishidden,@smalltype,@makerid,@HangBiaoShi,@redirectURL,@book_img,@book_file)");
			// The trailing select runs in the same batch right after the insert, so ExecuteScalar
			// below gets the identity value generated by that insert.
			strSql.Append(";select @@IDENTITY");

			 
			// Array positions matter only for the index assignments below. SqlClient binds
			// text-command parameters by name, so the order in the SQL string does not have to
			// match.
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_pub", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NVarChar),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@book_good", SqlDbType.Int),
					new SqlParameter("@book_top", SqlDbType.Int),
					new SqlParameter("@ishidden", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@makerid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@redirectURL", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NVarChar),
					new SqlParameter("@book_file", SqlDbType.NVarChar)};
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
			parameters[12].Value = model.smalltype;
			// The model property MakerID feeds the lower-case makerid column; GetModel reads it
			// back the same way.
			parameters[13].Value = model.MakerID;
			parameters[14].Value = model.HangBiaoShi;
			parameters[15].Value = model.redirectURL;
			parameters[16].Value = model.book_img;
			parameters[17].Value = model.book_file;
 
			// ExecuteScalar returns the first column of the first row of the last result set,
			// which here is the identity from the appended select.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as numeric(38,0), which arrives as a decimal.
				// Convert.ToInt32 narrows it, so an identity above int.MaxValue throws
				// OverflowException here.
				return Convert.ToInt32(obj);
			} 
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_link_Model model)
		{ 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_link set ");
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
			strSql.Append("smalltype=@smalltype,");
			strSql.Append("makerid=@makerid,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,");
			strSql.Append("redirectURL=@redirectURL,");
			strSql.Append("book_img=@book_img,");
			strSql.Append("book_file=@book_file");
			// Every listed column is overwritten from the model, so a caller must load the full
			// row (for example through GetModel) before changing one field, or the others are
			// reset to model defaults.
			strSql.Append(" where id=@id  ");
 
			// @id sits at index 0 here, so every other parameter is one index higher than in Add;
			// the assignments below follow that shift.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_pub", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NVarChar),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@book_good", SqlDbType.Int),
					new SqlParameter("@book_top", SqlDbType.Int),
					new SqlParameter("@ishidden", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@makerid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@redirectURL", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NVarChar),
					new SqlParameter("@book_file", SqlDbType.NVarChar)};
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
			parameters[13].Value = model.smalltype;
			parameters[14].Value = model.MakerID;
			parameters[15].Value = model.HangBiaoShi;
			parameters[16].Value = model.redirectURL;
			parameters[17].Value = model.book_img;
			parameters[18].Value = model.book_file;
            
			// The affected row count is discarded, so an id that matches no row completes
			// silently.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_link ");
			// Deleting an id that does not exist affects no rows and raises no error.
			strSql.Append(" where id=@id ");
 
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)         };
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_link ");
            // The row is removed only when both the id and the owning userid match. A mismatch
            // deletes nothing and reports nothing.
            strSql.Append(" where id=@id and userid=@userid ");

            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt) };
            parameters[0].Value = id;
            // The siteid argument is bound to the userid column.
            parameters[1].Value = siteid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public wap_link_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The column list includes last_time, which Add and Update never write. It is only
			// read back here.
			strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,ishidden,last_time,smalltype,makerid,HangBiaoShi,redirectURL,book_img,book_file from wap_link ");
			strSql.Append(" where id=@id ");
 
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			wap_link_Model model=new wap_link_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// With no matching row the method returns null rather than an empty model, so callers
			// must check for null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column yields DBNull, whose ToString() is empty, so each guarded field is
				// left at its model default instead of failing in Parse.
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
				model.book_pub=ds.Tables[0].Rows[0]["book_pub"].ToString();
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
					// Dates round-trip through ToString and DateTime.Parse, so both use the
					// current thread culture.
					model.book_date=DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_good"].ToString()!="")
				{
					model.book_good=long.Parse(ds.Tables[0].Rows[0]["book_good"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_top"].ToString()!="")
				{
					model.book_top=long.Parse(ds.Tables[0].Rows[0]["book_top"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ishidden"].ToString()!="")
				{
					model.ishidden=long.Parse(ds.Tables[0].Rows[0]["ishidden"].ToString());
				}
				if(ds.Tables[0].Rows[0]["last_time"].ToString()!="")
				{
					model.last_time=DateTime.Parse(ds.Tables[0].Rows[0]["last_time"].ToString());
				}
				if(ds.Tables[0].Rows[0]["smalltype"].ToString()!="")
				{
					model.smalltype=long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
				}
				if(ds.Tables[0].Rows[0]["makerid"].ToString()!="")
				{
					model.MakerID=long.Parse(ds.Tables[0].Rows[0]["makerid"].ToString());
				}
				else
				{
					// Unlike the other numeric fields, MakerID is set to 0 explicitly when the
					// column is NULL rather than being left unset.
					model.MakerID=0;
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				// String columns are copied without a check: a NULL becomes an empty string.
				model.redirectURL=ds.Tables[0].Rows[0]["redirectURL"].ToString();
				model.book_img=ds.Tables[0].Rows[0]["book_img"].ToString();
				model.book_file=ds.Tables[0].Rows[0]["book_file"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_link ");
			// Trim() is called on strWhere, so passing null throws NullReferenceException; pass an
			// empty string for no filter.
			if(strWhere.Trim()!="")
			{
				// The text is appended verbatim after "where", so it must be a complete SQL
				// condition using this table's column names.
				strSql.Append(" where "+strWhere);
			} 
			// count(*) always returns one row, so ExecuteScalar is not null here and the result
			// parses directly, for example 0 for an empty table.
			return int.Parse( DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		} 
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder(); 
			strSql.Append("select id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,ishidden,last_time,smalltype,makerid,HangBiaoShi,redirectURL,book_img,book_file ");
			strSql.Append(" FROM wap_link ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			} 
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}
		//取回的数据列表 
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less adds no top clause and returns all matching rows. Top 10 gives
			// "select  top 10 id,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,ishidden,last_time,smalltype,makerid,HangBiaoShi,redirectURL,book_img,book_file ");
			strSql.Append(" FROM wap_link ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended as-is after "order by", for example "book_date desc". An
			// empty value leaves the row order to the server.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{ 
			StringBuilder strSql=new StringBuilder();
			// The paging is done by the UP_GetRecordByPage stored procedure, and this method only
			// forwards its arguments.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
 
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),//同表名
					new SqlParameter("@fldName", SqlDbType.VarChar),//主键ID
					new SqlParameter("@PageSize", SqlDbType.Int),//每页几行数据
					new SqlParameter("@PageIndex", SqlDbType.Int),//第几页
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),//1正序  0倒序
					new SqlParameter("@strWhere", SqlDbType.VarChar)};

			// The table name is fixed to the view wap_link_view, not the base table, and the key
			// field is fixed to id.
			parameters[0].Value ="wap_link_view";
			parameters[1].Value ="id";
			parameters[2].Value = PageSize;
			parameters[3].Value =PageIndex;
			// IsReCount is always passed as 0 by these paged methods.
			parameters[4].Value =0;
			parameters[5].Value =OrderType;
			// strWhere goes to the procedure as a VarChar parameter value rather than being
			// spliced into this command text.
			parameters[6].Value =strWhere;
			
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 获得数据列表 
		/// </summary>
		public DataSet GetList(long PageSize,long PageIndex, string strWhere,string ShowFldName,string OrderfldName, long TotalCount,int OrderType)
		{ 
			StringBuilder strSql=new StringBuilder();
			
			// This procedure also takes the shown fields, the sort field and the total count from
			// the caller.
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
			parameters[0].Value = "wap_link_view";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is always sent as an empty string.
			parameters[3].Value = "";
			// TotalCount is a long bound to an Int parameter, so a value outside the int range
			// fails when the command is sent.
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value =PageIndex;
			parameters[7].Value =0;
			parameters[8].Value =OrderType;
			parameters[9].Value =strWhere; 
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

        /// <summary>
        /// 获得数据列表 
        /// </summary>
        public System.Collections.Generic.List<wap_link_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            DataSet ds;
            StringBuilder strSql = new StringBuilder();
            System.Collections.Generic.List<wap_link_Model> li = new System.Collections.Generic.List<wap_link_Model>();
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
            parameters[0].Value = "wap_link_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

            // The guards cover a null DataSet and a result with no tables.
            if (ds != null && ds.Tables.Count > 0)
            {
                // When the page has no rows the method falls through to return null, not an empty
                // list.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow Dr in ds.Tables[0].Rows)
                    {
                        wap_link_Model book = new wap_link_Model();
                        // These numeric and date columns are parsed without an empty check, so a
                        // NULL value in any of them makes long.Parse or DateTime.Parse throw and
                        // aborts the whole list.
                        book.userid = long.Parse(Dr["userid"].ToString());
                        book.book_classid = long.Parse(Dr["book_classid"].ToString());
                        // classname is read from the result, so ShowFldName must include it, along
                        // with every other column read below.
                        book.classname = Dr["classname"].ToString();
                        book.id = long.Parse(Dr["id"].ToString());
                        book.book_title = Dr["book_title"].ToString();
                        book.book_re = long.Parse(Dr["book_re"].ToString());
                        book.book_click = long.Parse(Dr["book_click"].ToString());
                        book.book_date = DateTime.Parse(Dr["book_date"].ToString());
                        book.book_good = long.Parse(Dr["book_good"].ToString());
                        book.book_top = long.Parse(Dr["book_top"].ToString());
                        book.ishidden = long.Parse(Dr["ishidden"].ToString());
                        // smalltype is the only numeric column that may be NULL here; it then
                        // keeps its model default.
                        if (Dr["smalltype"].ToString() != "") book.smalltype = long.Parse(Dr["smalltype"].ToString());
                        // Only these fields are filled; author, content, redirectURL, file and the
                        // others stay at model defaults in each list item.
                        book.book_img = Dr["book_img"].ToString();
                        li.Add(book);
                    }
                    return li;
                }
            }
            // Reached when the DataSet is null, has no tables, or has no rows.
            return null;
        }
		#endregion  BasicMethod


		#endregion  BasicMethod
	}
}
