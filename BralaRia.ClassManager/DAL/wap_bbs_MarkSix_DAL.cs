/*
 * Reads and writes rows of the wap_bbs_MarkSix table through DbHelperSQL, using one connection
 * string that the constructor resolves from an instance name. Add, Update and Delete send
 * parameterized statements, and Update, Delete and the four-key GetModel match a row on siteid,
 * years, period and id. The GetModel overloads fetch at most one row and copy its columns into a
 * wap_bbs_MarkSix_Model, returning null when nothing matches. The list methods either build a
 * select with caller-supplied filter and order text appended as written, or pass the paging work
 * to the UP_GetRecordByPage and UP_GetRecordByPageOrder procedures. Column values are mapped by
 * converting each one to a string first, so database nulls become empty strings and leave numeric
 * and date fields at the model's defaults.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using BralaRia.ClassManager.ExUtility;//Please add references

namespace BralaRia.ClassManager.DAL
{
    /// <summary>
	/// 数据访问类:wap_bbs_MarkSix
	/// </summary>
	public class wap_bbs_MarkSix_DAL
	{
        /// <summary>
        /// Default instance name; the only constructor overwrites it before any query can run, so
        /// every query uses the caller's instance.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string shared by every method below; it stays empty until the constructor
        /// fills it.
        /// </summary>
        string _ConnStr = "";
        public wap_bbs_MarkSix_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved once and stored, so an existing object keeps using the string it got here.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model model)
		{
			// Sends the insert and select @@IDENTITY as one batch, so ExecuteScalar returns the
			// identity value generated in this session instead of a row count. The id column is
			// not in the insert list; its value comes back through @@IDENTITY.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_bbs_MarkSix(");
			strSql.Append("siteid,years,period,ball1,ball2,ball3,ball4,ball5,ball6,ballTeMa,OpenTime,state,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@years,@period,@ball1,@ball2,@ball3,@ball4,@ball5,@ball6,@ballTeMa,@OpenTime,@state,@HangBiaoShi)");
			strSql.Append(";select @@IDENTITY");
			// Values are set by position below, so the order of this array must match the index
			// assignments that follow.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@years", SqlDbType.NVarChar),
					new SqlParameter("@period", SqlDbType.BigInt),
					new SqlParameter("@ball1", SqlDbType.NVarChar),
					new SqlParameter("@ball2", SqlDbType.NVarChar),
					new SqlParameter("@ball3", SqlDbType.NVarChar),
					new SqlParameter("@ball4", SqlDbType.NVarChar),
					new SqlParameter("@ball5", SqlDbType.NVarChar),
					new SqlParameter("@ball6", SqlDbType.NVarChar),
					new SqlParameter("@ballTeMa", SqlDbType.NVarChar),
					new SqlParameter("@OpenTime", SqlDbType.DateTime),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.years;
			parameters[2].Value = model.period;
			parameters[3].Value = model.ball1;
			parameters[4].Value = model.ball2;
			parameters[5].Value = model.ball3;
			parameters[6].Value = model.ball4;
			parameters[7].Value = model.ball5;
			parameters[8].Value = model.ball6;
			parameters[9].Value = model.ballTeMa;
			parameters[10].Value = model.OpenTime;
			parameters[11].Value = model.state;
			parameters[12].Value = model.HangBiaoShi;

			object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
			// When no scalar comes back, the method returns 1. Otherwise @@IDENTITY yields a
			// numeric value, for example 42 as a decimal, which is converted to the int 42.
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
		public void Update(BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model model)
		{
			// Only ball1 to ball6, ballTeMa, OpenTime, state and HangBiaoShi are changed. Because
			// siteid, years, period and id serve only as the match, moving a record to another
			// period takes a Delete followed by an Add.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_bbs_MarkSix set ");
			strSql.Append("ball1=@ball1,");
			strSql.Append("ball2=@ball2,");
			strSql.Append("ball3=@ball3,");
			strSql.Append("ball4=@ball4,");
			strSql.Append("ball5=@ball5,");
			strSql.Append("ball6=@ball6,");
			strSql.Append("ballTeMa=@ballTeMa,");
			strSql.Append("OpenTime=@OpenTime,");
			strSql.Append("state=@state,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// All four keys must match. If any of them differs, zero rows are updated and the
			// method still returns normally, because the count from ExecuteNonQuery is not used.
			strSql.Append(" where siteid=@siteid and years=@years and period=@period and id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@years", SqlDbType.NVarChar),
					new SqlParameter("@period", SqlDbType.BigInt),
					new SqlParameter("@ball1", SqlDbType.NVarChar),
					new SqlParameter("@ball2", SqlDbType.NVarChar),
					new SqlParameter("@ball3", SqlDbType.NVarChar),
					new SqlParameter("@ball4", SqlDbType.NVarChar),
					new SqlParameter("@ball5", SqlDbType.NVarChar),
					new SqlParameter("@ball6", SqlDbType.NVarChar),
					new SqlParameter("@ballTeMa", SqlDbType.NVarChar),
					new SqlParameter("@OpenTime", SqlDbType.DateTime),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// In this array @id comes first, so every other index is one higher than the matching
			// index in Add.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.years;
			parameters[3].Value = model.period;
			parameters[4].Value = model.ball1;
			parameters[5].Value = model.ball2;
			parameters[6].Value = model.ball3;
			parameters[7].Value = model.ball4;
			parameters[8].Value = model.ball5;
			parameters[9].Value = model.ball6;
			parameters[10].Value = model.ballTeMa;
			parameters[11].Value = model.OpenTime;
			parameters[12].Value = model.state;
			parameters[13].Value = model.HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long siteid,string years,long period,long id)
		{
			
			// Removes only rows that match all four keys. A call for a row that does not exist
			// deletes nothing and raises no database error.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_bbs_MarkSix ");
			strSql.Append(" where siteid=@siteid and years=@years and period=@period and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@years", SqlDbType.NVarChar),
					new SqlParameter("@period", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;
			parameters[1].Value = years;
			parameters[2].Value = period;
			parameters[3].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model GetModel(long siteid,string years,long period,long id)
		{
			
			// top 1 limits the result to a single row even if several rows share these four keys.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,years,period,ball1,ball2,ball3,ball4,ball5,ball6,ballTeMa,OpenTime,state,HangBiaoShi from wap_bbs_MarkSix ");
			strSql.Append(" where siteid=@siteid and years=@years and period=@period and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@years", SqlDbType.NVarChar),
					new SqlParameter("@period", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;
			parameters[1].Value = years;
			parameters[2].Value = period;
			parameters[3].Value = id;

			// The model is created before the query but returned only when a row is found; with no
			// row the caller gets null, not an empty model.
			BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model model=new BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
			// Indexing Tables[0] relies on ExecuteDataset returning a data set that holds at least
			// one table.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database null becomes an empty string through ToString, so each check leaves
				// the model's default value for a null column. A non-numeric value would make
				// long.Parse throw.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				// String columns are copied without a check, so a null years or ball value arrives
				// as an empty string, not as null.
				model.years=ds.Tables[0].Rows[0]["years"].ToString();
				if(ds.Tables[0].Rows[0]["period"].ToString()!="")
				{
					model.period=long.Parse(ds.Tables[0].Rows[0]["period"].ToString());
				}
				model.ball1=ds.Tables[0].Rows[0]["ball1"].ToString();
				model.ball2=ds.Tables[0].Rows[0]["ball2"].ToString();
				model.ball3=ds.Tables[0].Rows[0]["ball3"].ToString();
				model.ball4=ds.Tables[0].Rows[0]["ball4"].ToString();
				model.ball5=ds.Tables[0].Rows[0]["ball5"].ToString();
				model.ball6=ds.Tables[0].Rows[0]["ball6"].ToString();
				model.ballTeMa=ds.Tables[0].Rows[0]["ballTeMa"].ToString();
				if(ds.Tables[0].Rows[0]["OpenTime"].ToString()!="")
				{
					// The value is turned into text and parsed back, so the round trip goes
					// through the current culture's date format.
					model.OpenTime=DateTime.Parse(ds.Tables[0].Rows[0]["OpenTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["state"].ToString()!="")
				{
					model.state=long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
				}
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
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// strWhere is inserted after "where" as SQL text, so it must be a complete condition
			// such as state=1. A null strWhere throws on Trim, while an empty or blank one counts
			// the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_bbs_MarkSix ");
			if(strWhere.Trim()!="")
			{
				// The leading spaces in these appends keep the table name and the where keyword
				// apart in the final text.
				strSql.Append(" where "+strWhere);
			}
			// count(*) always yields one row, so ExecuteScalar has a value to convert and parse as
			// an int.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Uses the same filter rules as GetListCount. There is no order by, so rows come back
			// in whatever order the database returns them, unmapped in a DataSet.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,years,period,ball1,ball2,ball3,ball4,ball5,ball6,ballTeMa,OpenTime,state,HangBiaoShi ");
			strSql.Append(" FROM wap_bbs_MarkSix ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Example: Top 5, strWhere "state=1" and filedOrder "period desc" give "select  top 5
			// id,... FROM wap_bbs_MarkSix  where state=1 order by period desc". A Top of 0 or less
			// drops the top clause, and all matching rows are returned.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,years,period,ball1,ball2,ball3,ball4,ball5,ball6,ballTeMa,OpenTime,state,HangBiaoShi ");
			strSql.Append(" FROM wap_bbs_MarkSix ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended after "order by" as written, so it may list several columns
			// with directions. An empty value means no ordering.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType,string strWhere)
        {
            // Calls UP_GetRecordByPage with a fixed table name and hangbiaoshi as @fldName. Every
            // value goes in as a parameter, and strWhere is passed as text for the procedure to
            // use.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            parameters[0].Value = "wap_bbs_MarkSix";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // This method always sends 0 for @IsReCount.
            parameters[4].Value = 0;
            // OrderType goes into a bit parameter, so the procedure sees only zero or nonzero; for
            // example, 2 is sent the same as 1.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            // The returned DataSet holds whatever tables and columns the procedure selects; no
            // mapping to models happens here.
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
       
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Follows the same call pattern as the previous overload but uses
            // UP_GetRecordByPageOrder. The caller chooses the columns to show, the ordering column
            // and the total count passed in.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            parameters[0].Value = "wap_bbs_MarkSix";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // @StatfldName is always sent as an empty string, and @IsReCount below is always sent
            // as 0.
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
        public List<BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Sends the same parameters as the DataSet overload, but takes the page values as
            // long, passes them to Int parameters and maps each returned row into a model.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model> modelList = new List<BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model>();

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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            parameters[0].Value = "wap_bbs_MarkSix";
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
            // Returns null, not an empty list, when the data set is null, has no table or has no
            // rows, so callers must test for null before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Each row must contain id, siteid, years, period, ball1 to ball6, ballTeMa,
                // OpenTime and state. ShowFldName has to select at least these columns, or the
                // DataRow indexer throws.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model model = new BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model();
                    if (dr["id"].ToString() != "")
                    {
                        model.id =long.Parse(dr["id"].ToString());
                    }
                    if (dr["siteid"].ToString() != "")
                    {
                        model.siteid =long.Parse(dr["siteid"].ToString());
                    }
                    model.years = dr["years"].ToString();
                    if (dr["period"].ToString() != "")
                    {
                        model.period =long.Parse(dr["period"].ToString());
                    }
                    model.ball1 = dr["ball1"].ToString();
                    model.ball2 = dr["ball2"].ToString();
                    model.ball3 = dr["ball3"].ToString();
                    model.ball4 = dr["ball4"].ToString();
                    model.ball5 = dr["ball5"].ToString();
                    model.ball6 = dr["ball6"].ToString();
                    model.ballTeMa = dr["ballTeMa"].ToString();
                    if (dr["OpenTime"].ToString() != "")
                    {
                        model.OpenTime = DateTime.Parse(dr["OpenTime"].ToString());
                    }
                    model.state =long.Parse(dr["state"].ToString());
                    modelList.Add(model);
                }
                return modelList;
            }
            else
            {
                return null;
            }
        }
		

		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model GetModel(string sqlWhere)
        {
            // sqlWhere follows a fixed " where ", so it must be a non-empty condition. An empty
            // string leaves a bare where, and the query fails.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,years,period,ball1,ball2,ball3,ball4,ball5,ball6,ballTeMa,OpenTime,state,HangBiaoShi from wap_bbs_MarkSix ");
            strSql.Append(" where  ");
            strSql.Append(sqlWhere);
            // The parameter array is empty, so any values the condition needs must already be
            // written into sqlWhere.
            SqlParameter[] parameters = {
					};


            BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model model = new BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // If several rows match, top 1 without an order by returns one of them with no defined
            // choice. The mapping and the null result on no match are the same as in the four-key
            // GetModel.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                model.years = ds.Tables[0].Rows[0]["years"].ToString();
                if (ds.Tables[0].Rows[0]["period"].ToString() != "")
                {
                    model.period = long.Parse(ds.Tables[0].Rows[0]["period"].ToString());
                }
                model.ball1 = ds.Tables[0].Rows[0]["ball1"].ToString();
                model.ball2 = ds.Tables[0].Rows[0]["ball2"].ToString();
                model.ball3 = ds.Tables[0].Rows[0]["ball3"].ToString();
                model.ball4 = ds.Tables[0].Rows[0]["ball4"].ToString();
                model.ball5 = ds.Tables[0].Rows[0]["ball5"].ToString();
                model.ball6 = ds.Tables[0].Rows[0]["ball6"].ToString();
                model.ballTeMa = ds.Tables[0].Rows[0]["ballTeMa"].ToString();
                if (ds.Tables[0].Rows[0]["OpenTime"].ToString() != "")
                {
                    model.OpenTime = DateTime.Parse(ds.Tables[0].Rows[0]["OpenTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["state"].ToString() != "")
                {
                    model.state = long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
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
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model GetModel(long siteid,long id)
        {

            // Looks up a row by siteid and id alone, without years or period. Column mapping and
            // the null result on no match are the same as in the four-key overload.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,years,period,ball1,ball2,ball3,ball4,ball5,ball6,ballTeMa,OpenTime,state,HangBiaoShi from wap_bbs_MarkSix ");
            strSql.Append(" where siteid=@siteid and id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = siteid;
            parameters[1].Value = id;

            BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model model = new BralaRia.ClassManager.Model.wap_bbs_MarkSix_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                model.years = ds.Tables[0].Rows[0]["years"].ToString();
                if (ds.Tables[0].Rows[0]["period"].ToString() != "")
                {
                    model.period = long.Parse(ds.Tables[0].Rows[0]["period"].ToString());
                }
                model.ball1 = ds.Tables[0].Rows[0]["ball1"].ToString();
                model.ball2 = ds.Tables[0].Rows[0]["ball2"].ToString();
                model.ball3 = ds.Tables[0].Rows[0]["ball3"].ToString();
                model.ball4 = ds.Tables[0].Rows[0]["ball4"].ToString();
                model.ball5 = ds.Tables[0].Rows[0]["ball5"].ToString();
                model.ball6 = ds.Tables[0].Rows[0]["ball6"].ToString();
                model.ballTeMa = ds.Tables[0].Rows[0]["ballTeMa"].ToString();
                if (ds.Tables[0].Rows[0]["OpenTime"].ToString() != "")
                {
                    model.OpenTime = DateTime.Parse(ds.Tables[0].Rows[0]["OpenTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["state"].ToString() != "")
                {
                    model.state = long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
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
        #endregion  ExtensionMethod
	}
}
