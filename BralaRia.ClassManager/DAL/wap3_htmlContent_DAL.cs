/*
 * Reads and writes rows of the wap3_htmlContent table, where rows are matched on the pair of
 * siteid and classid. All queries go through DbHelperSQL, using a connection string that is looked
 * up once per object from the instance name. Add, Update, Delete and GetModel bind every value as
 * a typed SqlParameter. The count and list queries instead append the caller's strWhere and
 * filedOrder text directly into the SQL. GetModel converts the first matching row into a
 * wap3_htmlContent_Model, or returns null when no row matches. The two paged GetList overloads
 * pass paging work to the stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using System.Data;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap3_htmlContent
	/// </summary>
	public class wap3_htmlContent_DAL
	{
        /// <summary>
        /// The constructor always overwrites this initial value, so the connection always comes
        /// from the name passed in.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";
        string _ConnStr = "";
        public wap3_htmlContent_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is resolved here and reused by every query. _InstanceName is
            // not read again later, so the connection is fixed for the life of this object.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
	    

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.wap3_htmlContent_Model model)
		{
			// The value placeholders must stay in the same order as the 13 columns listed before
			// them, because INSERT pairs columns with values by position.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap3_htmlContent(");
			strSql.Append("siteid,classid,html3_2,config3_2,html3_3,config3_3,html4_2,config4_2,html4_3,config4_3,MakerID,addtime,hangbiaoshi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@classid,@html3_2,@config3_2,@html3_3,@config3_3,@html4_2,@config4_2,@html4_3,@config4_3,@MakerID,@addtime,@hangbiaoshi)");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@html3_2", SqlDbType.NText),
					new SqlParameter("@config3_2", SqlDbType.NText),
					new SqlParameter("@html3_3", SqlDbType.NText),
					new SqlParameter("@config3_3", SqlDbType.NText),
					new SqlParameter("@html4_2", SqlDbType.NText),
					new SqlParameter("@config4_2", SqlDbType.NText),
					new SqlParameter("@html4_3", SqlDbType.NText),
					new SqlParameter("@config4_3", SqlDbType.NText),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@hangbiaoshi", SqlDbType.BigInt)};
			// Values are assigned by array index, so each index must match the order of the
			// SqlParameter declarations above, from siteid at 0 to hangbiaoshi at 12. Adding a
			// parameter in the middle shifts every index after it.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.classid;
			parameters[2].Value = model.html3_2;
			parameters[3].Value = model.config3_2;
			parameters[4].Value = model.html3_3;
			parameters[5].Value = model.config3_3;
			parameters[6].Value = model.html4_2;
			parameters[7].Value = model.config4_2;
			parameters[8].Value = model.html4_3;
			parameters[9].Value = model.config4_3;
			parameters[10].Value = model.MakerID;
			parameters[11].Value = model.addtime;
			parameters[12].Value = model.hangbiaoshi;
			// The affected-row count from ExecuteNonQuery is not returned to the caller.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public  void Update(BralaRia.ClassManager.Model.wap3_htmlContent_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap3_htmlContent set ");
			strSql.Append("html3_2=@html3_2,");
			strSql.Append("config3_2=@config3_2,");
			strSql.Append("html3_3=@html3_3,");
			strSql.Append("config3_3=@config3_3,");
			strSql.Append("html4_2=@html4_2,");
			strSql.Append("config4_2=@config4_2,");
			strSql.Append("html4_3=@html4_3,");
			strSql.Append("config4_3=@config4_3,");
			strSql.Append("MakerID=@MakerID,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("hangbiaoshi=@hangbiaoshi");
			// siteid and classid appear only in the WHERE clause, so an update never changes a
			// row's key. If no row has that pair, the statement affects zero rows and that count
			// is ignored.
			strSql.Append(" where siteid=@siteid and classid=@classid  ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@html3_2", SqlDbType.NText),
					new SqlParameter("@config3_2", SqlDbType.NText),
					new SqlParameter("@html3_3", SqlDbType.NText),
					new SqlParameter("@config3_3", SqlDbType.NText),
					new SqlParameter("@html4_2", SqlDbType.NText),
					new SqlParameter("@config4_2", SqlDbType.NText),
					new SqlParameter("@html4_3", SqlDbType.NText),
					new SqlParameter("@config4_3", SqlDbType.NText),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@hangbiaoshi", SqlDbType.BigInt)};
			// The SQL binds parameters by name, so the order of the SET clauses does not matter.
			// The array indexes still have to follow the declaration order, just as in Add.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.classid;
			parameters[2].Value = model.html3_2;
			parameters[3].Value = model.config3_2;
			parameters[4].Value = model.html3_3;
			parameters[5].Value = model.config3_3;
			parameters[6].Value = model.html4_2;
			parameters[7].Value = model.config4_2;
			parameters[8].Value = model.html4_3;
			parameters[9].Value = model.config4_3;
			parameters[10].Value = model.MakerID;
			parameters[11].Value = model.addtime;
			parameters[12].Value = model.hangbiaoshi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public  void Delete(long siteid,long classid)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap3_htmlContent ");
			strSql.Append(" where siteid=@siteid and classid=@classid ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;
			parameters[1].Value = classid;

			// Removes every row with this siteid and classid, not only the first one.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap3_htmlContent_Model GetModel(long siteid,long classid)
		{
			
			StringBuilder strSql=new StringBuilder();
			// TOP 1 reads a single row even if several share the pair. With no ORDER BY, which of
			// those rows comes back is not fixed.
			strSql.Append("select  top 1 siteid,classid,html3_2,config3_2,html3_3,config3_3,html4_2,config4_2,html4_3,config4_3,MakerID,addtime,hangbiaoshi from wap3_htmlContent ");
			strSql.Append(" where siteid=@siteid and classid=@classid ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;
			parameters[1].Value = classid;

			BralaRia.ClassManager.Model.wap3_htmlContent_Model model=new BralaRia.ClassManager.Model.wap3_htmlContent_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
			// Returns null when nothing matches, so callers must check the result before reading
			// its fields.
			if(ds.Tables[0].Rows.Count>0)
			{
			
				// A NULL column comes back as DBNull, whose ToString() is empty. This check leaves
				// the model's default value (0 for a long) in place instead of letting long.Parse
				// throw.
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["classid"].ToString()!="")
				{
					model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
				}
				// Text columns are copied without a check, so a NULL value becomes an empty string
				// in the model.
				model.html3_2=ds.Tables[0].Rows[0]["html3_2"].ToString();
				model.config3_2=ds.Tables[0].Rows[0]["config3_2"].ToString();
				model.html3_3=ds.Tables[0].Rows[0]["html3_3"].ToString();
				model.config3_3=ds.Tables[0].Rows[0]["config3_3"].ToString();
				model.html4_2=ds.Tables[0].Rows[0]["html4_2"].ToString();
				model.config4_2=ds.Tables[0].Rows[0]["config4_2"].ToString();
				model.html4_3=ds.Tables[0].Rows[0]["html4_3"].ToString();
				model.config4_3=ds.Tables[0].Rows[0]["config4_3"].ToString();
				if(ds.Tables[0].Rows[0]["MakerID"].ToString()!="")
				{
					model.MakerID=long.Parse(ds.Tables[0].Rows[0]["MakerID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					// The date goes through ToString() and then DateTime.Parse, so both steps
					// depend on the current culture's date format.
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["hangbiaoshi"].ToString()!="")
				{
					model.hangbiaoshi=long.Parse(ds.Tables[0].Rows[0]["hangbiaoshi"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 得到数据条数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap3_htmlContent ");
			// strWhere must not be null, because Trim is called on it. A blank or whitespace-only
			// value leaves out the WHERE clause. Any other text is appended as-is: "siteid=5"
			// produces "select count(*) FROM wap3_htmlContent  where siteid=5".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The scalar result is turned into a string and parsed back into an int, so a null
            // result would fail at ToString().
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		 
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select siteid,classid,html3_2,config3_2,html3_3,config3_3,html4_2,config4_2,html4_3,config4_3,MakerID,addtime,hangbiaoshi ");
			strSql.Append(" FROM wap3_htmlContent ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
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
			// A Top of 0 or less leaves out TOP and returns every matching row. Top=10 produces
			// "select  top 10 siteid,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" siteid,classid,html3_2,config3_2,html3_3,config3_3,html4_2,config4_2,html4_3,config4_3,MakerID,addtime,hangbiaoshi ");
			strSql.Append(" FROM wap3_htmlContent ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder must also be non-null. Its text is appended directly after "order by",
			// for example "addtime desc".
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}


		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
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
			// The table name and the column name hangbiaoshi are fixed here and sent to the
			// procedure as @tblName and @fldName.
			parameters[0].Value = "wap3_htmlContent";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is fixed at 0 in both paged overloads; callers cannot change it.
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			// In both paged overloads strWhere is sent as a parameter value rather than joined
			// into the SQL text; the procedure decides how to apply it.
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

        /// <summary>
        /// 获得某一表查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount,int OrderType)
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
            parameters[0].Value = "wap3_htmlContent";
            // The caller chooses the columns to show and the column to order by, and supplies
            // TotalCount itself, since nothing is counted here. StatfldName is always sent as an
            // empty string.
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
	}
}
