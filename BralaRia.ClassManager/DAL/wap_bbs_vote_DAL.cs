/*
 * Reads and writes rows of the wap_bbs_vote table by sending SQL text through
 * ExUtility.DbHelperSQL, using a connection string fetched once in the constructor from an
 * instance name. Add and the model-based Update copy a wap_bbs_vote_Model onto the six data
 * columns, and GetModel and GetListVo turn rows back into models. A second Update adds one to
 * voteClick and overwrites Whovote, and the two GetWhoVote methods read that column back by id or
 * by vid. The listing methods either splice caller-supplied where and order fragments into a
 * select, or pass paging arguments to the UP_GetRecordByPage and UP_GetRecordByPageOrder stored
 * procedures.
 */
namespace BralaRia.ClassManager.DAL
{
using System;
using System.Data;
using ExUtility = BralaRia.ClassManager.ExUtility;
using Exception = System.Exception;
using StackTrace = System.Diagnostics.StackTrace;
using IIf = Microsoft.VisualBasic.Interaction;
using IEnumerator = System.Collections.IEnumerator;
using System.Collections;
using System.Data.SqlClient;
using System.Text;
using System.Data.SqlTypes;
using System.Collections.Generic;
	/// <summary>
    /// 文件名： wap_bbs_vote_DAL.cs
    /// 文件功能描述：投票表的数据库访问类。
    /// </summary>
    public class wap_bbs_vote_DAL
	{
		/// <summary>
		/// Default instance name, which the class's only constructor always overwrites before any
		/// query can run.
		/// </summary>
		string _InstanceName = "ralnedexWAP_Check";
		/// <summary>
		/// Filled in by the constructor and passed to every DbHelperSQL call below.
		/// </summary>
		string _ConnStr = "";
		public wap_bbs_vote_DAL(string InstanceName)
		{
			this._InstanceName = InstanceName;
			// The connection string is fetched only here, so pointing at another instance means
			// creating a new object.
			this._ConnStr = PubConstant.GetConnectionString(this._InstanceName);
		}

		#region  BasicMethod

		/// <summary>
        /// 增加一条数据
        /// </summary>
        public long Add(Model.wap_bbs_vote_Model model)
		{
			// vid is not in the column list, so the database supplies it, and the appended select
			// @@IDENTITY returns that new value in the same round trip.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_bbs_vote(");
			strSql.Append("siteid,id,voteTitle,voteClick,voteWho,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@id,@voteTitle,@voteClick,@voteWho,@HangBiaoShi)");
			strSql.Append(";select @@IDENTITY");
			// The order of this array must match the index assignments below, because values are
			// set by position. An NVarChar parameter given no size takes its length from the
			// value.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@voteTitle", SqlDbType.NVarChar),
					new SqlParameter("@voteClick", SqlDbType.BigInt),
					new SqlParameter("@voteWho", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.id;
			parameters[2].Value = model.voteTitle;
			parameters[3].Value = model.voteClick;
			parameters[4].Value = model.voteWho;
			parameters[5].Value = model.HangBiaoShi;

			object obj = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as a numeric value, so Convert.ToInt64 turns it into the
				// new vid.
				return Convert.ToInt64(obj);
			}
		}
		/// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(Model.wap_bbs_vote_Model model)
		{
			// Rewrites all six data columns of the row whose vid equals model.vid. If no row
			// matches, the statement changes nothing and raises no SQL error.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_bbs_vote set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("id=@id,");
			strSql.Append("voteTitle=@voteTitle,");
			strSql.Append("voteClick=@voteClick,");
			strSql.Append("voteWho=@voteWho,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where vid=@vid  ");
			SqlParameter[] parameters = {
					new SqlParameter("@vid", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@voteTitle", SqlDbType.NVarChar),
					new SqlParameter("@voteClick", SqlDbType.BigInt),
					new SqlParameter("@voteWho", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// vid is parameter 0 even though it appears last in the SQL, because SqlClient binds
			// parameters by name. Only these indexes have to match the array.
			parameters[0].Value = model.vid;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.id;
			parameters[3].Value = model.voteTitle;
			parameters[4].Value = model.voteClick;
			parameters[5].Value = model.voteWho;
			parameters[6].Value = model.HangBiaoShi;

			ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		//更新投票数据
		public void Update(string siteid, string useridString, long vid)
		{
			// The increment is done in SQL (voteClick=voteClick+1), so each call adds exactly one
			// without reading the count first. Whovote is replaced in full by useridString, so to
			// keep earlier voters the caller has to include them in that string.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_bbs_vote set ");
			strSql.Append("voteClick=voteClick+1,");
			strSql.Append("Whovote=@Whovote");
			strSql.Append(" where vid=@vid  ");
			SqlParameter[] parameters = {
					new SqlParameter("@Whovote", SqlDbType.NVarChar),
					new SqlParameter("@vid", SqlDbType.BigInt)};
			parameters[0].Value = useridString;
			parameters[1].Value = vid;

			ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long vid)
		{
			
			// Removes the row with this vid. A vid that has no row deletes nothing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_bbs_vote ");
			strSql.Append(" where vid=@vid ");
			SqlParameter[] parameters = {
					new SqlParameter("@vid", SqlDbType.BigInt)			};
			parameters[0].Value = vid;


			ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}


		/// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.wap_bbs_vote_Model GetModel(long vid)
		{
			
			// The vid filter with top 1 returns at most one row. A vid with no row gives an empty
			// table, and the method then returns null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 vid,siteid,id,voteTitle,voteClick,voteWho,HangBiaoShi from wap_bbs_vote ");
			strSql.Append(" where vid=@vid ");
			SqlParameter[] parameters = {
					new SqlParameter("@vid", SqlDbType.BigInt)			};
			parameters[0].Value = vid;


			Model.wap_bbs_vote_Model model=new Model.wap_bbs_vote_Model();
			DataSet ds=BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Each numeric column is parsed only when its text is non-empty, because a NULL
				// column gives "" from ToString and long.Parse would throw on that. A skipped
				// field keeps whatever value a new model starts with.
				if(ds.Tables[0].Rows[0]["vid"].ToString()!="")
				{
					model.vid=long.Parse(ds.Tables[0].Rows[0]["vid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				// No check is needed here: a NULL title simply becomes an empty string.
				model.voteTitle=ds.Tables[0].Rows[0]["voteTitle"].ToString();
				if(ds.Tables[0].Rows[0]["voteClick"].ToString()!="")
				{
					model.voteClick=long.Parse(ds.Tables[0].Rows[0]["voteClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["voteWho"].ToString()!="")
				{
					model.voteWho=long.Parse(ds.Tables[0].Rows[0]["voteWho"].ToString());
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

		//根据数据标号得到投票人;
		public string GetWhoVote(long id)
		{
			
			// Matching on id can select several rows. Their whovote texts are joined in the order
			// the query returns them, with no separator, so rows "a" and "b" give "ab". When no
			// row matches, the method returns null rather than an empty string.
			StringBuilder strSql=new StringBuilder();
			StringBuilder Whovote=new StringBuilder();
			strSql.Append("select  whovote from wap_bbs_vote ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;
			DataSet ds=BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
			{
				foreach(DataRow row in ds.Tables[0].Rows)
				{
					Whovote.Append(row["whovote"].ToString());
				}
				return Whovote.ToString();
			}
			else
			{
				return null;
			}
		}


		//根据投票项标号得到投票人;
		public string GetWhoVoteFromVid(long vid)
		{
			
			StringBuilder strSql=new StringBuilder();
			StringBuilder Whovote=new StringBuilder();
			// top 1 with a vid filter limits this to one row, so the loop appends at most once. A
			// NULL whovote gives "", while a vid with no row gives null.
			strSql.Append("select  top 1 whovote from wap_bbs_vote ");
			strSql.Append(" where vid=@vid ");
			SqlParameter[] parameters = {
					new SqlParameter("@vid", SqlDbType.BigInt)			};
			parameters[0].Value = vid;
			DataSet ds=BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
			{
				foreach(DataRow row in ds.Tables[0].Rows)
				{
					Whovote.Append(row["whovote"].ToString());
				}
				return Whovote.ToString();
			}
			else
			{
				return null;
			}
		}
		/// <summary>
        /// 获得数据条数
        /// </summary>
        public int GetListCount(string strWhere)
		{
			// strWhere is appended as raw SQL after "where", so it must be a valid condition
			// fragment. A blank value counts the whole table, and a null value throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(vid)");
			strSql.Append(" FROM wap_bbs_vote ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// count(vid) yields a single value, which is turned to text and parsed as an int.
			return int.Parse(ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text,strSql.ToString()).ToString());
		}

		/// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
		{
			// Uses the same where rule as GetListCount. No ordering is applied, so the database
			// decides the row order.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select vid,siteid,id,voteTitle,voteClick,voteWho,HangBiaoShi ");
			strSql.Append(" FROM wap_bbs_vote ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}

			return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less leaves out the top clause and returns every matching row. For
			// example, Top=10, strWhere="siteid=1" and filedOrder="vid desc" build "select  top 10
			// vid,... FROM wap_bbs_vote  where siteid=1 order by vid desc".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" vid,siteid,id,voteTitle,voteClick,voteWho,HangBiaoShi ");
			strSql.Append(" FROM wap_bbs_vote ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is also raw SQL. A blank value leaves the row order unspecified.
			if (filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int PageSize,int PageIndex, int OrderType, string strWhere)
		{
			// Hands paging to the UP_GetRecordByPage procedure, with the table name and the field
			// argument hangbiaoshi fixed and IsReCount sent as 0. PageSize, PageIndex, OrderType
			// and strWhere are passed through unchanged.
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
			parameters[0].Value = "wap_bbs_vote";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// Runs the same procedure call as GetListVo but returns the raw DataSet. The caller picks
		/// the columns shown and the column to order by, and StatfldName is always sent empty.
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex, string strWhere,string ShowFldName,string OrderfldName, int TotalCount, int OrderType)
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
			parameters[0].Value = "wap_bbs_vote";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.wap_bbs_vote_Model> GetListVo(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
		{
			// Builds the same UP_GetRecordByPageOrder call as the DataSet overload, then copies
			// each returned row into a model.
			StringBuilder strSql=new StringBuilder();

			List<Model.wap_bbs_vote_Model> tempList = new List<Model.wap_bbs_vote_Model>();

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
			parameters[0].Value = "wap_bbs_vote";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);

			if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
			{
				foreach(DataRow row in ds.Tables[0].Rows)
				{
					// Only vid, siteid, id, votetitle and voteClick are copied, so ShowFldName
					// must select at least those columns, and voteWho and HangBiaoShi keep the new
					// model's values. These parses have no empty-text check, so a NULL in any of
					// the four numeric columns throws FormatException.
					Model.wap_bbs_vote_Model temp = new Model.wap_bbs_vote_Model();

					temp.vid = long.Parse(row["vid"].ToString());
					temp.siteid = long.Parse(row["siteid"].ToString());
					temp.id = long.Parse(row["id"].ToString());
					temp.voteTitle = row["votetitle"].ToString();
					temp.voteClick = long.Parse(row["voteClick"].ToString());

					tempList.Add(temp);
				}

				// An empty page returns null rather than an empty list, so callers must check for
				// null before iterating.
				return tempList;
			}
			else
			{
				return null;
			}
		}

		#endregion  BasicMethod
	}
}
