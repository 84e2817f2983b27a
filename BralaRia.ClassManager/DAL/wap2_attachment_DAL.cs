/*
 * Reads and writes rows of the wap2_attachment table in SQL Server through DbHelperSQL, mapping
 * them to and from wap2_attachment_Model. The constructor turns an instance name into a connection
 * string that every method then uses, so an instance must be built before any call. Add, Update,
 * Delete and GetModel bind values as named parameters for single rows. The count and plain list
 * methods append caller-given where and order text directly to the query, while the paged methods
 * call the stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder. Results come back
 * either as a DataSet or, in GetListVo, as a list of models built column by column.
 */
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace BralaRia.ClassManager.DAL
{
  /// <summary>
    /// 数据访问类:wap2_attachment
	/// </summary>
	public class wap2_attachment_DAL
	{
        /// <summary>
        /// The only constructor always replaces this value before it is read, so the methods below
        /// never see this default.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string shared by every method; it stays empty until the constructor fills it.
        /// </summary>
        private string _ConnStr = "";

        /// <summary>
        /// Resolves the connection string once from the given instance name through
        /// PubConstant.GetConnectionString and keeps it for the life of this object, so a later
        /// configuration change does not reach an existing instance.
        /// </summary>
        public wap2_attachment_DAL(string InstanceName)
        {
            this._InstanceName = InstanceName;
            this._ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(this._InstanceName);
        }

        /// <summary>
        /// Runs the given SQL text as is on this instance's connection and returns whatever
        /// DbHelperSQL.ExecuteQuery reports; no parameters are bound, so the statement must be
        /// complete text.
        /// </summary>
        public long UpdateSQL(string strSQL)
        {    
            return  DbHelperSQL.ExecuteQuery(this._ConnStr, strSQL);
        }



		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap2_attachment_Model model)
		{
			// Inserts every column except ID and appends select @@IDENTITY in the same batch, so
			// the single ExecuteScalar call both inserts the row and returns the identity value
			// just generated.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap2_attachment(");
			strSql.Append("siteid,userid,book_id,book_title,book_ext,book_size,book_type,book_file,book_content,book_click,platform,screen,serial,manual)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@userid,@book_id,@book_title,@book_ext,@book_size,@book_type,@book_file,@book_content,@book_click,@platform,@screen,@serial,@manual)");
			strSql.Append(";select @@IDENTITY");
			// The SQL binds these by name, but the Value assignments below use array positions, so
			// this array and those assignments must stay aligned when a column is added or moved.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_id", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_ext", SqlDbType.NVarChar),
					new SqlParameter("@book_size", SqlDbType.NVarChar),
					new SqlParameter("@book_type", SqlDbType.NVarChar),
					new SqlParameter("@book_file", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NVarChar),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@platform", SqlDbType.NVarChar),
					new SqlParameter("@screen", SqlDbType.NVarChar),
					new SqlParameter("@serial", SqlDbType.NVarChar),
					new SqlParameter("@manual", SqlDbType.NText)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.book_id;
			parameters[3].Value = model.book_title;
			parameters[4].Value = model.book_ext;
			parameters[5].Value = model.book_size;
			parameters[6].Value = model.book_type;
			parameters[7].Value = model.book_file;
			parameters[8].Value = model.book_content;
			parameters[9].Value = model.book_click;
			parameters[10].Value = model.platform;
			parameters[11].Value = model.screen;
			parameters[12].Value = model.serial;
			parameters[13].Value = model.manual;

			object obj = DbHelperSQL.ExecuteScalar(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// A null scalar yields 1 instead of an ID; otherwise the identity goes through
			// Convert.ToInt32, which throws OverflowException for values beyond the int range, for
			// example 3000000000.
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
		public void Update(BralaRia.ClassManager.Model.wap2_attachment_Model model)
		{
			// Overwrites every column, book_click included, of the row whose ID equals model.ID,
			// so any model field left at its default is written as that default; when no row
			// matches, the statement affects no rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap2_attachment set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("userid=@userid,");
			strSql.Append("book_id=@book_id,");
			strSql.Append("book_title=@book_title,");
			strSql.Append("book_ext=@book_ext,");
			strSql.Append("book_size=@book_size,");
			strSql.Append("book_type=@book_type,");
			strSql.Append("book_file=@book_file,");
			strSql.Append("book_content=@book_content,");
			strSql.Append("platform=@platform,");
			strSql.Append("screen=@screen,");
			strSql.Append("serial=@serial,");
			strSql.Append("manual=@manual,");
			strSql.Append("book_click=@book_click");
			strSql.Append(" where ID=@ID  ");
			// @ID comes first in this array although it is last in the SQL text, and book_click is
			// last; the indices below follow this array, not the column order of the statement.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_id", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_ext", SqlDbType.NVarChar),
					new SqlParameter("@book_size", SqlDbType.NVarChar),
					new SqlParameter("@book_type", SqlDbType.NVarChar),
					new SqlParameter("@book_file", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NVarChar),
					new SqlParameter("@platform", SqlDbType.NVarChar),
					new SqlParameter("@screen", SqlDbType.NVarChar),
					new SqlParameter("@serial", SqlDbType.NVarChar),
					new SqlParameter("@manual", SqlDbType.NText),
					new SqlParameter("@book_click", SqlDbType.BigInt)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.book_id;
			parameters[4].Value = model.book_title;
			parameters[5].Value = model.book_ext;
			parameters[6].Value = model.book_size;
			parameters[7].Value = model.book_type;
			parameters[8].Value = model.book_file;
			parameters[9].Value = model.book_content;
			parameters[10].Value = model.platform;
			parameters[11].Value = model.screen;
			parameters[12].Value = model.serial;
			parameters[13].Value = model.manual;
			parameters[14].Value = model.book_click;

			DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long ID)
		{
			
			// Deletes by ID through a bound parameter; an ID with no matching row affects nothing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap2_attachment ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)			};
			parameters[0].Value = ID;

			DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 获得数据实体类
		/// </summary>
		public BralaRia.ClassManager.Model.wap2_attachment_Model GetModel(long ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the result to a single row even though ID is matched by equality.
			strSql.Append("select  top 1 ID,siteid,userid,book_id,book_title,book_ext,book_size,book_type,book_file,book_content,book_click,platform,screen,serial,manual from wap2_attachment ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)			};
			parameters[0].Value = ID;

			BralaRia.ClassManager.Model.wap2_attachment_Model model=new BralaRia.ClassManager.Model.wap2_attachment_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// Returns null when no row matches, so callers must check the result before use.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column becomes an empty string through ToString, so these four numeric
				// fields keep the model's default values instead of failing in long.Parse.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_id"].ToString()!="")
				{
					model.book_id=long.Parse(ds.Tables[0].Rows[0]["book_id"].ToString());
				}
				// Text columns that are NULL come through as empty strings, never as null.
				model.book_title=ds.Tables[0].Rows[0]["book_title"].ToString();
				model.book_ext=ds.Tables[0].Rows[0]["book_ext"].ToString();
				model.book_size=ds.Tables[0].Rows[0]["book_size"].ToString();
				model.book_type=ds.Tables[0].Rows[0]["book_type"].ToString();
				model.book_file=ds.Tables[0].Rows[0]["book_file"].ToString();
				model.book_content=ds.Tables[0].Rows[0]["book_content"].ToString();
				// book_click has no empty check, so a NULL in that column makes long.Parse throw
				// FormatException.
				model.book_click=long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
				model.platform=ds.Tables[0].Rows[0]["platform"].ToString();
				model.screen=ds.Tables[0].Rows[0]["screen"].ToString();
				model.serial=ds.Tables[0].Rows[0]["serial"].ToString();
				model.manual=ds.Tables[0].Rows[0]["manual"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得记录数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap2_attachment ");
			// strWhere is appended as raw SQL after "where"; an empty or whitespace-only value
			// counts every row, and a null value throws NullReferenceException at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// count(*) always yields one row, so the scalar is converted through its text with
			// int.Parse.
			return int.Parse(DbHelperSQL.ExecuteScalar(this._ConnStr, CommandType.Text, strSql.ToString()).ToString());

		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,siteid,userid,book_id,book_title,book_ext,book_size,book_type,book_file,book_content,book_click,platform,screen,serial,manual ");
            strSql.Append(" FROM wap2_attachment ");
            // Same where handling as GetListCount; no order by is added, so row order is whatever
            // SQL Server returns.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ");
            // Top of zero or less leaves out the top clause and returns every matching row.
            // Example: Top 10, strWhere "siteid=5" and filedOrder "ID desc" give "select  top 10
            // ID,... FROM wap2_attachment  where siteid=5 order by ID desc".
            if(Top>0)
            {
                strSql.Append(" top "+Top.ToString());
            }
            strSql.Append(" ID,siteid,userid,book_id,book_title,book_ext,book_size,book_type,book_file,book_content,book_click,platform,screen,serial,manual ");
            strSql.Append(" FROM wap2_attachment ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // filedOrder is raw text placed after "order by", such as a column name followed by
            // asc or desc; an empty value leaves the order unspecified.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Runs the stored procedure UP_GetRecordByPage as a text batch with seven bound
            // parameters; the paging itself is done by that procedure.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");

            SqlParameter[] parameters = {
                    new SqlParameter("@tblName", SqlDbType.VarChar),
                    new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@PageSize", SqlDbType.Int),
                    new SqlParameter("@PageIndex", SqlDbType.Int),
                    new SqlParameter("@IsReCount", SqlDbType.Int),
                    new SqlParameter("@OrderType", SqlDbType.Bit),
                    new SqlParameter("@strWhere", SqlDbType.VarChar)}; 
            // The table name is fixed, fldName is fixed to "hangbiaoshi" and IsReCount is always
            // 0; only page size, page index, order type and where text come from the caller.
            parameters[0].Value = "wap2_attachment";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            // Unlike the overloads above, strWhere travels as a parameter value here and is not
            // concatenated into this batch.
            parameters[6].Value = strWhere;

            return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
           
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // Calls UP_GetRecordByPageOrder, which also receives the columns to show, the order
            // column and a total count from the caller.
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
            parameters[0].Value = "wap2_attachment";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string, and IsReCount below as 0.
            parameters[3].Value = "";
            // TotalCount is taken from the caller rather than counted here; GetListCount with the
            // same strWhere can supply it.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;

            return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
           
        }

        #region 获取数据操作
      
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<wap2_attachment_Model> GetListVo(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap2_attachment_Model> dList = new List<wap2_attachment_Model>();
            // Sends the same procedure call as the DataSet overload above, then maps each returned
            // row into a model.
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
            parameters[0].Value = "wap2_attachment";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            // TotalCount is a long here but bound to an Int parameter, so its value must fit in
            // the int range.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;

            DataSet dsTmp= DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
           // Returns null, not an empty list, when the procedure returns no table or no rows.
           if (dsTmp != null && dsTmp.Tables.Count > 0 && dsTmp.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsTmp.Tables[0].Rows)
                {
                    // Each of the fifteen mapped columns must be in the result, so ShowFldName has
                    // to name them all; a missing one makes the DataRow indexer throw, and a NULL
                    // in any numeric column makes long.Parse throw FormatException. "id" finds the
                    // ID column because DataRow lookup falls back to a case-insensitive match.
                    dList.Add(new wap2_attachment_Model()
			{
				 ID=long.Parse(dr["id"].ToString()),
				 siteid=long.Parse(dr["siteid"].ToString()),
				 userid=long.Parse(dr["userid"].ToString()),
				 book_id=long.Parse(dr["book_id"].ToString()),
				 book_title=dr["book_title"].ToString(),
				 book_ext=dr["book_ext"].ToString(),
				 book_size=dr["book_size"].ToString(),
				 book_type=dr["book_type"].ToString(),
                 book_file = dr["book_file"].ToString(),
				 book_content=dr["book_content"].ToString(),
				 book_click=long.Parse(dr["book_click"].ToString()),
				 platform=dr["platform"].ToString(),
				 screen=dr["screen"].ToString(),
				 serial=dr["serial"].ToString(),
				 manual=dr["manual"].ToString()
			});
                }
                return dList;
            }
            else
            {
                return null;
            }
        }
       
        /// <summary>
        /// 获得数据列表
        /// </summary>
         public List<wap2_attachment_Model> GetListVo(string strWhere)
        {
            // Selects every row matching strWhere, sorted by ID ascending, and returns null
            // instead of an empty list when nothing matches.
            StringBuilder strSql=new StringBuilder();
            List<wap2_attachment_Model> dList = new List<wap2_attachment_Model>();
            strSql.Append("select ID,siteid,userid,book_id,book_title,book_ext,book_size,book_type,book_file,book_content,book_click,platform,screen,serial,manual ");
            strSql.Append(" FROM wap2_attachment ");
            if(strWhere.Trim()!="")
            {
                // strWhere is raw SQL as in GetListCount; empty or whitespace selects all rows,
                // and null throws at Trim.
                strSql.Append(" where "+strWhere);
            }
            strSql.Append(" order by id asc");
            DataSet dsTmp= DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
           if (dsTmp != null && dsTmp.Tables.Count > 0 && dsTmp.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsTmp.Tables[0].Rows)
                {
                    wap2_attachment_Model d = new wap2_attachment_Model();
                    // A NULL in ID, siteid, userid, book_id or book_click makes long.Parse throw
                    // here, whereas GetModel checks the first four for empty text.
                    d.ID = long.Parse(dr["id"].ToString());
                    d.siteid = long.Parse(dr["siteid"].ToString());
                    d.userid = long.Parse(dr["userid"].ToString());
                    d.book_id = long.Parse(dr["book_id"].ToString());
                    d.book_title = dr["book_title"].ToString();
                    d.book_ext = dr["book_ext"].ToString();
                    d.book_size = dr["book_size"].ToString();
                    d.book_type = dr["book_type"].ToString();
                    d.book_file = dr["book_file"].ToString();
                    // Any book_file shorter than six characters, including an empty one, is
                    // replaced by eight spaces, so every model returned here has a book_file of at
                    // least six characters; for example "a.txt", five characters long, becomes
                    // eight spaces.
                    if (d.book_file.Length < 6)
                        d.book_file = "        ";
                    d.book_content = dr["book_content"].ToString();
                    d.book_click = long.Parse(dr["book_click"].ToString());
                    d.platform = dr["platform"].ToString();
                    d.screen = dr["screen"].ToString();
                    d.serial = dr["serial"].ToString();
                    d.manual = dr["manual"].ToString();
                    dList.Add(d);
                }
                // The list holds one model per returned row, in ascending ID order.
                return dList;
            }
            else
            {
                return null;
            }
        }

        #endregion

		#endregion
	}
}
