/*
 * Reads and writes rows of the fcount table as fcount_Model objects on SQL Server, sending every
 * command through DbHelperSQL with the connection string that the constructor looks up from the
 * instance name and keeps in _ConnStr. Add, Update, Delete and GetModel pass their values as typed
 * SqlParameters, and HangBiaoShi is the value that picks the row in Update, Delete and GetModel.
 * The count and list methods paste caller-supplied where and order text straight into the SELECT.
 * Paged reads go through the UP_GetRecordByPage and UP_GetRecordByPageOrder procedures, and
 * GetListVo turns rows from the second one into a list of models.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:fcount
	/// </summary>
	public class fcount_DAL
	{
			/// <summary>
			/// Default instance name, which the constructor overwrites with its argument before any
			/// query runs.
			/// </summary>
			private string _InstanceName = "ralnedexWAP_Check";
            /// <summary>
            ///构造函数 
            /// </summary>
            /// <param name="InstanceName">实例名,配置文件中必须存在对应的实例名</param>
            public fcount_DAL(string InstanceName)
            {
                // The connection string is fetched once here, so an existing instance keeps the
                // string it got at construction. Field initializers run before the constructor
                // body, so the empty initial value of _ConnStr does not overwrite this assignment.
                _InstanceName = InstanceName; _ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
            }

            private string _ConnStr = "";

			/// <summary>
			/// Returns the constant 0 and does not query the table.
			/// </summary>
			public long GetHangBiaoShi()
		    {
			return  0;
		   }
		   

		#region  BasicMethod

		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.fcount_Model model)
		{
		    // The column list, the placeholder list and the parameter array below all use the same
		    // order. A new column must go at the same position in all three, because the values
		    // are assigned by array index.
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into fcount(");
			strSql.Append("fid,fyear,fmonth,fweek,fday,fhour,fip,fwindows,fsystem,furl,ftime,fweeknum,fuserid,fuser,userid,nickname,classid,classname,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@fid,@fyear,@fmonth,@fweek,@fday,@fhour,@fip,@fwindows,@fsystem,@furl,@ftime,@fweeknum,@fuserid,@fuser,@userid,@nickname,@classid,@classname,@HangBiaoShi)");
			SqlParameter[] parameters = {
					new SqlParameter( "@fid", SqlDbType.BigInt),
					new SqlParameter( "@fyear", SqlDbType.NVarChar),
					new SqlParameter( "@fmonth", SqlDbType.NVarChar),
					new SqlParameter( "@fweek", SqlDbType.NVarChar),
					new SqlParameter( "@fday", SqlDbType.NVarChar),
					new SqlParameter( "@fhour", SqlDbType.NVarChar),
					new SqlParameter( "@fip", SqlDbType.NVarChar),
					new SqlParameter( "@fwindows", SqlDbType.NVarChar),
					new SqlParameter( "@fsystem", SqlDbType.NVarChar),
					new SqlParameter( "@furl", SqlDbType.NVarChar),
					new SqlParameter( "@ftime", SqlDbType.DateTime),
					new SqlParameter( "@fweeknum", SqlDbType.NVarChar),
					new SqlParameter( "@fuserid", SqlDbType.BigInt),
					new SqlParameter( "@fuser", SqlDbType.NVarChar),
					new SqlParameter( "@userid", SqlDbType.BigInt),
					new SqlParameter( "@nickname", SqlDbType.NVarChar),
					new SqlParameter( "@classid", SqlDbType.BigInt),
					new SqlParameter( "@classname", SqlDbType.NVarChar),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)
};
			// Index i must be the i-th parameter declared above; for example index 10 is @ftime,
			// typed DateTime, so it receives the model's ftime. HangBiaoShi is written explicitly
			// as the last value.
			parameters[0].Value = model.fid;
			parameters[1].Value = model.fyear;
			parameters[2].Value = model.fmonth;
			parameters[3].Value = model.fweek;
			parameters[4].Value = model.fday;
			parameters[5].Value = model.fhour;
			parameters[6].Value = model.fip;
			parameters[7].Value = model.fwindows;
			parameters[8].Value = model.fsystem;
			parameters[9].Value = model.furl;
			parameters[10].Value = model.ftime;
			parameters[11].Value = model.fweeknum;
			parameters[12].Value = model.fuserid;
			parameters[13].Value = model.fuser;
			parameters[14].Value = model.userid;
			parameters[15].Value = model.nickname;
			parameters[16].Value = model.classid;
			parameters[17].Value = model.classname;
			parameters[18].Value = model.HangBiaoShi;

			// The affected row count from ExecuteNonQuery is not used, so callers get no feedback
			// about the insert.
			DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.fcount_Model model)
		{
			// Every column except HangBiaoShi is overwritten from the model, and HangBiaoShi only
			// selects which row changes. If no row has that value, nothing changes, and this
			// method does not check the affected count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update fcount set ");
			strSql.Append("fid=@fid,");
			strSql.Append("fyear=@fyear,");
			strSql.Append("fmonth=@fmonth,");
			strSql.Append("fweek=@fweek,");
			strSql.Append("fday=@fday,");
			strSql.Append("fhour=@fhour,");
			strSql.Append("fip=@fip,");
			strSql.Append("fwindows=@fwindows,");
			strSql.Append("fsystem=@fsystem,");
			strSql.Append("furl=@furl,");
			strSql.Append("ftime=@ftime,");
			strSql.Append("fweeknum=@fweeknum,");
			strSql.Append("fuserid=@fuserid,");
			strSql.Append("fuser=@fuser,");
			strSql.Append("userid=@userid,");
			strSql.Append("nickname=@nickname,");
			strSql.Append("classid=@classid,");
			strSql.Append("classname=@classname");
			// The leading space is needed because the previous fragment ends in "@classname" with
			// no trailing space.
			strSql.Append(" where HangBiaoShi=@HangBiaoShi ");
			SqlParameter[] parameters = {
					new SqlParameter( "@fid", SqlDbType.BigInt),
					new SqlParameter( "@fyear", SqlDbType.NVarChar),
					new SqlParameter( "@fmonth", SqlDbType.NVarChar),
					new SqlParameter( "@fweek", SqlDbType.NVarChar),
					new SqlParameter( "@fday", SqlDbType.NVarChar),
					new SqlParameter( "@fhour", SqlDbType.NVarChar),
					new SqlParameter( "@fip", SqlDbType.NVarChar),
					new SqlParameter( "@fwindows", SqlDbType.NVarChar),
					new SqlParameter( "@fsystem", SqlDbType.NVarChar),
					new SqlParameter( "@furl", SqlDbType.NVarChar),
					new SqlParameter( "@ftime", SqlDbType.DateTime),
					new SqlParameter( "@fweeknum", SqlDbType.NVarChar),
					new SqlParameter( "@fuserid", SqlDbType.BigInt),
					new SqlParameter( "@fuser", SqlDbType.NVarChar),
					new SqlParameter( "@userid", SqlDbType.BigInt),
					new SqlParameter( "@nickname", SqlDbType.NVarChar),
					new SqlParameter( "@classid", SqlDbType.BigInt),
					new SqlParameter( "@classname", SqlDbType.NVarChar),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.fid;
			parameters[1].Value = model.fyear;
			parameters[2].Value = model.fmonth;
			parameters[3].Value = model.fweek;
			parameters[4].Value = model.fday;
			parameters[5].Value = model.fhour;
			parameters[6].Value = model.fip;
			parameters[7].Value = model.fwindows;
			parameters[8].Value = model.fsystem;
			parameters[9].Value = model.furl;
			parameters[10].Value = model.ftime;
			parameters[11].Value = model.fweeknum;
			parameters[12].Value = model.fuserid;
			parameters[13].Value = model.fuser;
			parameters[14].Value = model.userid;
			parameters[15].Value = model.nickname;
			parameters[16].Value = model.classid;
			parameters[17].Value = model.classname;
			// This last parameter feeds only the where clause, not the set list.
			parameters[18].Value = model.HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long  HangBiaoShi)
		{
			
			// Deletes every row whose HangBiaoShi equals the argument, and does not report how
			// many rows that was.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from fcount ");
			strSql.Append(" where HangBiaoShi=@HangBiaoShi ");
			SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;


			DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(),parameters );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.fcount_Model GetModel(long HangBiaoShi)
		{
			
			// "top 1" limits the result to at most one row, even if several rows share the same
			// HangBiaoShi.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 fid,fyear,fmonth,fweek,fday,fhour,fip,fwindows,fsystem,furl,ftime,fweeknum,fuserid,fuser,userid,nickname,classid,classname,HangBiaoShi from fcount ");
			strSql.Append(" where HangBiaoShi=@HangBiaoShi");
			SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;

			// The model is created before the query but is returned only when a row comes back.
			// Otherwise the method returns null, so callers must test for null.
			BralaRia.ClassManager.Model.fcount_Model model=new BralaRia.ClassManager.Model.fcount_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(),parameters );
			if(ds.Tables[0].Rows.Count > 0)
			{
				// A database NULL becomes an empty string through DBNull.ToString(), so this check
				// leaves the model's default for fid instead of letting long.Parse fail on "".
				if(ds.Tables[0].Rows[0]["fid"].ToString()!="")
				{
					model.fid=long.Parse(ds.Tables[0].Rows[0]["fid"].ToString());
				}
				// String columns are copied without a check, so a NULL column becomes "" rather
				// than null.
				model.fyear=ds.Tables[0].Rows[0]["fyear"].ToString();
				model.fmonth=ds.Tables[0].Rows[0]["fmonth"].ToString();
				model.fweek=ds.Tables[0].Rows[0]["fweek"].ToString();
				model.fday=ds.Tables[0].Rows[0]["fday"].ToString();
				model.fhour=ds.Tables[0].Rows[0]["fhour"].ToString();
				model.fip=ds.Tables[0].Rows[0]["fip"].ToString();
				model.fwindows=ds.Tables[0].Rows[0]["fwindows"].ToString();
				model.fsystem=ds.Tables[0].Rows[0]["fsystem"].ToString();
				model.furl=ds.Tables[0].Rows[0]["furl"].ToString();
				if(ds.Tables[0].Rows[0]["ftime"].ToString()!="")
				{
					// The date goes through its text form and is parsed back with the current
					// culture settings.
					model.ftime=DateTime.Parse(ds.Tables[0].Rows[0]["ftime"].ToString());
				}
				model.fweeknum=ds.Tables[0].Rows[0]["fweeknum"].ToString();
				if(ds.Tables[0].Rows[0]["fuserid"].ToString()!="")
				{
					model.fuserid=long.Parse(ds.Tables[0].Rows[0]["fuserid"].ToString());
				}
				model.fuser=ds.Tables[0].Rows[0]["fuser"].ToString();
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				model.nickname=ds.Tables[0].Rows[0]["nickname"].ToString();
				if(ds.Tables[0].Rows[0]["classid"].ToString()!="")
				{
					model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
				}
				model.classname=ds.Tables[0].Rows[0]["classname"].ToString();
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Runs the caller's complete query text and reads only a column named "total" from the
		/// first row into model.total, leaving every other property at its default. For example,
		/// "select count(*) as total from fcount" on a table of 42 rows yields total = 42. A result
		/// without a "total" column makes the DataRow indexer throw ArgumentException.
		/// </summary>
		public BralaRia.ClassManager.Model.fcount_Model GetModelBySQL(string strSQL)
		{
			BralaRia.ClassManager.Model.fcount_Model model=new BralaRia.ClassManager.Model.fcount_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSQL);
			if(ds.Tables[0].Rows.Count > 0)
			{
				if(ds.Tables[0].Rows[0]["total"].ToString()!="")
				{
					model.total=long.Parse(ds.Tables[0].Rows[0]["total"].ToString());
				}
				
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// count(fid) counts only rows whose fid is not NULL. The scalar result is turned into
			// text and parsed with int.Parse.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(fid)");
			strSql.Append(" FROM fcount ");
			// A blank or whitespace-only filter means no where clause, and a null filter throws on
			// Trim. For example, "classid=3" gives "select count(fid) FROM fcount  where
			// classid=3".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return int.Parse(BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(this._ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The HangBiaoShi column is not part of this projection, so the returned rows do not
			// carry it.
			strSql.Append("select fid,fyear,fmonth,fweek,fday,fhour,fip,fwindows,fsystem,furl,ftime,fweeknum,fuserid,fuser,userid,nickname,classid,classname ");
			strSql.Append(" FROM fcount ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
		}
		/// <summary>
		/// Executes the given text unchanged; ToString on a string returns the same string.
		/// </summary>
		public DataSet GetListBySQL(string strSQL)
		{
			return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSQL.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// A Top of zero or less leaves out the top clause and returns all matching rows. For
			// example, Top=10, an empty filter and "ftime desc" build "select  top 10 fid,... FROM
			// fcount  order by ftime desc".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" fid,fyear,fmonth,fweek,fday,fhour,fip,fwindows,fsystem,furl,ftime,fweeknum,fuserid,fuser,userid,nickname,classid,classname ");
			strSql.Append(" FROM fcount ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
		   StringBuilder strSql=new StringBuilder();
		   // The table and key-column names are fixed to fcount and fid, and @IsReCount is always
		   // sent as 0. Paging and ordering are left to the procedure.
		   strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
		   SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "fcount";
			parameters[1].Value = "fid";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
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
			parameters[0].Value = "fcount";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		 
		#endregion  BasicMethod

		/// <summary>
		/// Sends the same procedure call as the previous overload but takes long sizes, and maps
		/// each returned row into a model.
		/// </summary>
		public System.Collections.Generic.List<BralaRia.ClassManager.Model.fcount_Model> GetListVo(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			System.Collections.Generic.List<BralaRia.ClassManager.Model.fcount_Model> list = new System.Collections.Generic.List<BralaRia.ClassManager.Model.fcount_Model>();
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
			parameters[0].Value = "fcount";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			DataSet ds = DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// When there are no rows, the method returns null rather than an empty list, so
			// callers must test for null before iterating.
			if(ds!=null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				foreach(DataRow dr in ds.Tables[0].Rows)
				{
					BralaRia.ClassManager.Model.fcount_Model model =new BralaRia.ClassManager.Model.fcount_Model();
					// Unlike GetModel, the numeric and date columns here are parsed with no empty
					// check. A NULL fid, ftime, fuserid, userid or classid therefore makes Parse
					// throw FormatException. ShowFldName must include every column read in this
					// loop, or the DataRow indexer throws ArgumentException.
					model.fid = long.Parse(dr["fid"].ToString());
					model.fyear = dr["fyear"].ToString();
					model.fmonth = dr["fmonth"].ToString();
					model.fweek = dr["fweek"].ToString();
					model.fday = dr["fday"].ToString();
					model.fhour = dr["fhour"].ToString();
					model.fip = dr["fip"].ToString();
					model.fwindows = dr["fwindows"].ToString();
					model.fsystem = dr["fsystem"].ToString();
					model.furl = dr["furl"].ToString();
					// The ftime value is rebuilt from its text form using the current culture.
					model.ftime = DateTime.Parse(dr["ftime"].ToString());
					model.fweeknum = dr["fweeknum"].ToString();
					model.fuserid = long.Parse(dr["fuserid"].ToString());
					model.fuser = dr["fuser"].ToString();
					model.userid = long.Parse(dr["userid"].ToString());
					model.nickname = dr["nickname"].ToString();
					model.classid = long.Parse(dr["classid"].ToString());
					model.classname = dr["classname"].ToString();
					model.fuser = dr["fuser"].ToString();
					// HangBiaoShi is never read from the row, so every model in the list keeps its
					// default for it.
					list.Add(model);
				}
				return list ;
			}
			return null ;
		}

 	}
}
