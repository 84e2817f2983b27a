/*
 * Reads and writes rows of the wap_bbs_MarkSix_bet table, and for win details the
 * wap_bbs_MarkSix_win_view view, through DbHelperSQL, using one connection string resolved in the
 * constructor. Add, Update, Delete and GetModel bind every value as a typed SqlParameter and key
 * rows by siteid plus id. The count, sum and plain list methods instead splice a caller-built
 * strWhere fragment straight into the SQL text. Paged listings pass the table name, field list,
 * ordering and filter to the stored procedures UP_GetRecordByPage or UP_GetRecordByPageOrder. The
 * GetListVo family turns the returned DataSet rows into wap_bbs_MarkSix_bet_Model objects and
 * returns null, not an empty list, when nothing comes back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 会员投注信息表数据访问类:wap_bbs_MarkSix_bet
	/// </summary>
	public class wap_bbs_MarkSix_bet_DAL
	{
		/// <summary>
		/// Initial value is replaced by the constructor, which is the class's only constructor,
		/// before any query can run.
		/// </summary>
		private string _InstanceName="ralnedexWAP_Check";
		/// <summary>
		/// Connection string shared by every query of this instance; it stays empty until the
		/// constructor fills it.
		/// </summary>
		private string _ConnStr="";
		/// <summary>
		/// Takes the instance name that PubConstant.GetConnectionString maps to a connection
		/// string.
		/// </summary>
		public wap_bbs_MarkSix_bet_DAL(string InstanceName)
		{
			_InstanceName=InstanceName;
			// Resolved once here, so every method of this object talks to the same database;
			// reaching another instance needs a new DAL object.
			_ConnStr=PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条新记录并返回新ID
		/// </summary>
		public int Add(wap_bbs_MarkSix_bet_Model model)
		{
			// Builds one INSERT naming every column except id, then appends select @@IDENTITY in
			// the same batch so the scalar result is the identity generated for the new row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_bbs_MarkSix_bet(");
			strSql.Append("siteid,classid,bbsid,bookid,years,peroid,userid,nickname,types,types_content,num,betTime,betMoney,GetMoney,state,attribute,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@classid,@bbsid,@bookid,@years,@peroid,@userid,@nickname,@types,@types_content,@num,@betTime,@betMoney,@GetMoney,@state,@attribute,@HangBiaoShi)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@bbsid", SqlDbType.BigInt),
					new SqlParameter("@bookid", SqlDbType.BigInt),
					new SqlParameter("@years", SqlDbType.NVarChar),
					new SqlParameter("@peroid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@types", SqlDbType.Int),
					new SqlParameter("@types_content", SqlDbType.NVarChar),
					new SqlParameter("@num", SqlDbType.BigInt),
					new SqlParameter("@betTime", SqlDbType.DateTime),
					new SqlParameter("@betMoney", SqlDbType.BigInt),
					new SqlParameter("@GetMoney", SqlDbType.BigInt),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@attribute", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Indexes follow the declaration order above; SQL binds by name, so an index that
			// points at the wrong parameter would store a value in the wrong column.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.classid;
			parameters[2].Value = model.bbsid;
			parameters[3].Value = model.bookid;
			parameters[4].Value = model.years;
			parameters[5].Value = model.peroid;
			parameters[6].Value = model.userid;
			parameters[7].Value = model.nickname;
			parameters[8].Value = model.types;
			parameters[9].Value = model.types_content;
			parameters[10].Value = model.num;
			parameters[11].Value = model.betTime;
			parameters[12].Value = model.betMoney;
			parameters[13].Value = model.GetMoney;
			parameters[14].Value = model.state;
			parameters[15].Value = model.attribute;
			parameters[16].Value = model.HangBiaoShi;

			// ExecuteScalar returns the first column of the first row, here the @@IDENTITY value,
			// which Convert.ToInt32 narrows to int and throws OverflowException if it exceeds that
			// range.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// A null scalar maps to the fixed return value 1.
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
		/// 更新一条记录
		/// </summary>
		public void Update(wap_bbs_MarkSix_bet_Model model)
		{
			// Rewrites every column except siteid and id, which only select the row; all values
			// come from the model, so any field the caller left unset overwrites the stored value
			// with the model's default.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_bbs_MarkSix_bet set ");
			strSql.Append("classid=@classid,");
			strSql.Append("bbsid=@bbsid,");
			strSql.Append("bookid=@bookid,");
			strSql.Append("years=@years,");
			strSql.Append("peroid=@peroid,");
			strSql.Append("userid=@userid,");
			strSql.Append("nickname=@nickname,");
			strSql.Append("types=@types,");
			strSql.Append("types_content=@types_content,");
			strSql.Append("num=@num,");
			strSql.Append("betTime=@betTime,");
			strSql.Append("betMoney=@betMoney,");
			strSql.Append("GetMoney=@GetMoney,");
			strSql.Append("state=@state,");
			strSql.Append("attribute=@attribute,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where siteid=@siteid and id=@id  ");
			// Here @id comes first, so every index below is one higher than the matching index in
			// Add.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@bbsid", SqlDbType.BigInt),
					new SqlParameter("@bookid", SqlDbType.BigInt),
					new SqlParameter("@years", SqlDbType.NVarChar),
					new SqlParameter("@peroid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@types", SqlDbType.Int),
					new SqlParameter("@types_content", SqlDbType.NVarChar),
					new SqlParameter("@num", SqlDbType.BigInt),
					new SqlParameter("@betTime", SqlDbType.DateTime),
					new SqlParameter("@betMoney", SqlDbType.BigInt),
					new SqlParameter("@GetMoney", SqlDbType.BigInt),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@attribute", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.classid;
			parameters[3].Value = model.bbsid;
			parameters[4].Value = model.bookid;
			parameters[5].Value = model.years;
			parameters[6].Value = model.peroid;
			parameters[7].Value = model.userid;
			parameters[8].Value = model.nickname;
			parameters[9].Value = model.types;
			parameters[10].Value = model.types_content;
			parameters[11].Value = model.num;
			parameters[12].Value = model.betTime;
			parameters[13].Value = model.betMoney;
			parameters[14].Value = model.GetMoney;
			parameters[15].Value = model.state;
			parameters[16].Value = model.attribute;
			parameters[17].Value = model.HangBiaoShi;

			// No affected-row count is returned; an update whose siteid and id match no row
			// returns normally.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		public void Delete(Int64 siteid, Int64 id)
		{
			
			// Deletes rows matching both siteid and id, so a matching id under a different siteid
			// is left untouched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_bbs_MarkSix_bet ");
			strSql.Append(" where siteid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = siteid;
			parameters[1].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_bbs_MarkSix_bet_Model GetModel(Int64 siteid,Int64 id)
		{
			
			// top 1 limits the result to one row even if more than one row matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,classid,bbsid,bookid,years,peroid,userid,nickname,types,types_content,num,betTime,betMoney,GetMoney,state,attribute,HangBiaoShi from wap_bbs_MarkSix_bet ");
			strSql.Append(" where siteid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = siteid;
			parameters[1].Value = id;

			wap_bbs_MarkSix_bet_Model model=new wap_bbs_MarkSix_bet_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// Rows.Count is zero when no bet has this siteid and id, which leads to the null
			// return below.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column becomes an empty string through ToString, so each check leaves
				// the model default in place for NULL columns instead of letting long.Parse throw.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["classid"].ToString()!="")
				{
					model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["bbsid"].ToString()!="")
				{
					model.bbsid=long.Parse(ds.Tables[0].Rows[0]["bbsid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["bookid"].ToString()!="")
				{
					model.bookid=long.Parse(ds.Tables[0].Rows[0]["bookid"].ToString());
				}
				// String columns are copied without a check, so a NULL arrives as an empty string.
				model.years=ds.Tables[0].Rows[0]["years"].ToString();
				if(ds.Tables[0].Rows[0]["peroid"].ToString()!="")
				{
					model.peroid=long.Parse(ds.Tables[0].Rows[0]["peroid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				model.nickname=ds.Tables[0].Rows[0]["nickname"].ToString();
				if(ds.Tables[0].Rows[0]["types"].ToString()!="")
				{
					model.types=long.Parse(ds.Tables[0].Rows[0]["types"].ToString());
				}
				model.types_content=ds.Tables[0].Rows[0]["types_content"].ToString();
				if(ds.Tables[0].Rows[0]["num"].ToString()!="")
				{
					model.num=long.Parse(ds.Tables[0].Rows[0]["num"].ToString());
				}
				if(ds.Tables[0].Rows[0]["betTime"].ToString()!="")
				{
					// DateTime.Parse reads the text produced by ToString; both use the current
					// culture.
					model.betTime=DateTime.Parse(ds.Tables[0].Rows[0]["betTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["betMoney"].ToString()!="")
				{
					model.betMoney=long.Parse(ds.Tables[0].Rows[0]["betMoney"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GetMoney"].ToString()!="")
				{
					model.GetMoney=long.Parse(ds.Tables[0].Rows[0]["GetMoney"].ToString());
				}
				if(ds.Tables[0].Rows[0]["state"].ToString()!="")
				{
					model.state=long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attribute"].ToString()!="")
				{
					model.attribute=long.Parse(ds.Tables[0].Rows[0]["attribute"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				// Callers must check for null before using the result.
				return null;
			}
		}

		/// <summary>
		/// 获得记录数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// strWhere is appended as raw SQL after where, so the caller supplies the complete
			// condition text; a blank or whitespace-only value counts the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_bbs_MarkSix_bet ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// count(*) without grouping always returns one row, so the scalar is present; e.g.
			// three matching bets give "3", parsed to 3.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());
		}
		
		/// <summary>
		/// 获得投注总额
		/// </summary>
		public Int64 GetListCount_Money(string strWhere)
		{
			// Sums betMoney times num per row, e.g. rows (10, 3) and (5, 2) give 30 + 10 = 40; the
			// total is exposed under the column name id, which the loop below reads.
			Int64 returnMoney=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select sum(betMoney*num) as id");
			strSql.Append(" FROM wap_bbs_MarkSix_bet ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
			// The aggregate yields a single row, and the loop keeps the last non-empty value; when
			// no row matches, SUM is NULL, the empty check skips it and 0 is returned.
			if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
			{
				foreach(DataRow dr in ds.Tables[0].Rows)
				{
					if(dr["id"].ToString()!="")
					{
						returnMoney=long.Parse(dr["id"].ToString());
					}
				}
				return returnMoney;
			}
			else
			{
				return 0;
			}
			
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns the unconverted DataSet with every column; strWhere is handled as in
			// GetListCount.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,classid,bbsid,bookid,years,peroid,userid,nickname,types,types_content,num,betTime,betMoney,GetMoney,state,attribute,HangBiaoShi ");
			strSql.Append(" FROM wap_bbs_MarkSix_bet ");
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
			// A Top of zero or below omits the TOP clause and returns every matching row; e.g. Top
			// 5 with filedOrder "betTime desc" gives select top 5 ... order by betTime desc.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,classid,bbsid,bookid,years,peroid,userid,nickname,types,types_content,num,betTime,betMoney,GetMoney,state,attribute,HangBiaoShi ");
			strSql.Append(" FROM wap_bbs_MarkSix_bet ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is raw text after order by; when it is blank no ordering is requested.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Paging is done by the stored procedure, and this method only supplies its arguments.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_bbs_MarkSix_bet";
			// The field name "hangbiaoshi" is fixed for this overload, and @IsReCount is always
			// sent as 0.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			// OrderType goes into a Bit parameter, so any nonzero int is sent as 1 and zero as 0.
			parameters[5].Value = OrderType;
			// Unlike the count and list queries above, strWhere travels as a parameter value here
			// and is not spliced into this batch's text.
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// Same procedure call as GetListVo, but the DataSet is returned unconverted;
			// @StatfldName is always empty and the caller supplies TotalCount.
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
			parameters[0].Value = "wap_bbs_MarkSix_bet";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		#endregion  BasicMethod
	

		#region  ExtensionMethod
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<wap_bbs_MarkSix_bet_Model> GetListVo(Int64 PageSize,Int64 PageIndex,string strWhere,string ShowFldName,string OrderfldName,Int64 TotalCount,int OrderType)
		{
			// The Int64 page arguments are stored into Int-typed parameters, so their values must
			// fit in int when the command runs.
			StringBuilder strSql=new StringBuilder();
			List<wap_bbs_MarkSix_bet_Model> vo=new List<wap_bbs_MarkSix_bet_Model>();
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
			parameters[0].Value = "wap_bbs_MarkSix_bet";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			
			// When no rows come back, null is returned instead of an empty list, so callers must
			// test for null before iterating.
			if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
			{
				foreach(DataRow dr in ds.Tables[0].Rows)
				{
					wap_bbs_MarkSix_bet_Model model=new wap_bbs_MarkSix_bet_Model();
					// ShowFldName decides which columns the procedure returns, so it must include
					// every column read below, or the lookup by column name throws.
					if(dr["id"].ToString()!="")
					{
						model.id=long.Parse(dr["id"].ToString());
					}
					
					if(dr["siteid"].ToString()!="")
					{
						model.siteid=long.Parse(dr["siteid"].ToString());
					}
					
					if(dr["classid"].ToString()!="")
					{
						model.classid=long.Parse(dr["classid"].ToString());
					}
					
					if(dr["bbsid"].ToString()!="")
					{
						model.bbsid=long.Parse(dr["bbsid"].ToString());
					}
					
					if(dr["bookid"].ToString()!="")
					{
						model.bookid=long.Parse(dr["bookid"].ToString());
					}
					
					model.years=dr["years"].ToString();
					
					
						// From peroid onward, columns are parsed without an empty check, so each
						// of them must be non-NULL or long.Parse or DateTime.Parse throws.
						model.peroid=long.Parse(dr["peroid"].ToString());
					
					
						model.userid=long.Parse(dr["userid"].ToString());
					
					model.nickname=dr["nickname"].ToString();
					
					
						model.types=long.Parse(dr["types"].ToString());
					
					model.types_content=dr["types_content"].ToString();
					
					
						model.num=long.Parse(dr["num"].ToString());
					
					
						model.betTime=DateTime.Parse(dr["betTime"].ToString());
					
					
						model.betMoney=long.Parse(dr["betMoney"].ToString());
					
					
						model.GetMoney=long.Parse(dr["GetMoney"].ToString());
					
					
						model.state=long.Parse(dr["state"].ToString());
					
					
						model.attribute=long.Parse(dr["attribute"].ToString());
					
					// HangBiaoShi is not read in this loop, so it keeps the model's default in
					// every returned item.
					vo.Add(model);
				}
				return vo;
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// 获取List
        /// </summary>
        public List<wap_bbs_MarkSix_bet_Model> GetListVo_ALL(string strWhere)
        {
            var strSql = new StringBuilder();
            var vo = new List<wap_bbs_MarkSix_bet_Model>();
            // where is always written, so strWhere must be a non-empty condition; an empty one
            // leaves a bare where and the statement fails.
            strSql.Append("select * from wap_bbs_MarkSix_bet where ");
            strSql.Append(strWhere);
            // The empty parameter array means the filter is pure text.
            SqlParameter[] parameters = { };

            var ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var model = new wap_bbs_MarkSix_bet_Model();
                    if (dr["id"].ToString() != "")
                    {
                        model.id = long.Parse(dr["id"].ToString());
                    }

                    if (dr["siteid"].ToString() != "")
                    {
                        model.siteid = long.Parse(dr["siteid"].ToString());
                    }

                    if (dr["classid"].ToString() != "")
                    {
                        model.classid = long.Parse(dr["classid"].ToString());
                    }

                    if (dr["bbsid"].ToString() != "")
                    {
                        model.bbsid = long.Parse(dr["bbsid"].ToString());
                    }

                    if (dr["bookid"].ToString() != "")
                    {
                        model.bookid = long.Parse(dr["bookid"].ToString());
                    }

                    model.years = dr["years"].ToString();

                    // select * supplies every column, so the lookups succeed, but peroid onward
                    // must be non-NULL for the unguarded parses.
                    model.peroid = long.Parse(dr["peroid"].ToString());

                    model.userid = long.Parse(dr["userid"].ToString());
                    model.nickname = dr["nickname"].ToString();
                    model.types = long.Parse(dr["types"].ToString());
                    model.types_content = dr["types_content"].ToString();
                    model.num = long.Parse(dr["num"].ToString());

                    model.betTime = DateTime.Parse(dr["betTime"].ToString());

                    model.betMoney = long.Parse(dr["betMoney"].ToString());

                    model.GetMoney = long.Parse(dr["GetMoney"].ToString());
                    model.state = long.Parse(dr["state"].ToString());
                    model.attribute = long.Parse(dr["attribute"].ToString());
                    // As in GetListVo, HangBiaoShi is not read and keeps its default value.
                    vo.Add(model);
                }
                return vo;
            }
            else
            {
                return null;
            }
        }
        #region 中奖明细
        /// <summary>
        /// 获取List
        /// </summary>
        public List<wap_bbs_MarkSix_bet_Model> GetListVo_Win(Int64 PageSize, Int64 PageIndex, string strWhere, string ShowFldName, string OrderfldName, Int64 TotalCount, int OrderType)
        {
            // Pages over the wap_bbs_MarkSix_win_view view instead of the bet table, and uses the
            // bet model only to carry the selected fields.
            StringBuilder strSql = new StringBuilder();
            List<wap_bbs_MarkSix_bet_Model> vo = new List<wap_bbs_MarkSix_bet_Model>();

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
            parameters[0].Value = "wap_bbs_MarkSix_win_view";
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

            // A null return again stands for an empty page.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    wap_bbs_MarkSix_bet_Model model = new wap_bbs_MarkSix_bet_Model();
                    // Only siteid, userid, types, num, attribute, idname and nickname are filled;
                    // every other field keeps its default, and ShowFldName must include all seven.
                    if (dr["siteid"].ToString() != "")
                    {
                        model.siteid = long.Parse(dr["siteid"].ToString());
                    }

                    if (dr["userid"].ToString() != "")
                    {
                        model.userid = long.Parse(dr["userid"].ToString());
                    }

                    // types, num and attribute are parsed without an empty check, so they must be
                    // non-NULL in the view.
                    model.types = long.Parse(dr["types"].ToString());
                    model.num = long.Parse(dr["num"].ToString());

                    model.attribute = long.Parse(dr["attribute"].ToString());
                    // idname is set only by this method; GetModel and the table-based lists leave
                    // it at its default.
                    model.idname = dr["idname"].ToString();
                    model.nickname = dr["nickname"].ToString();
                    vo.Add(model);
                }
                return vo;
            }
            else
            {
                return null;
            }
        }
        #endregion
        #endregion  ExtensionMethod
    }
}
