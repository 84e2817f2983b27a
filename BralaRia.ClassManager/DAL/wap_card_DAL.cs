/*
 * Reads and writes rows of the wap_card table over one named connection instance, mapping each row
 * to and from wap_card_Model. The constructor resolves the connection string once from the
 * instance name. Each method that touches the database then sends a single command through
 * DbHelperSQL with that string, so no other state is shared and the calls can come in any order.
 * Single-row writes and lookups match on userid with typed parameters. The list methods either
 * append caller-supplied where and order-by text to a fixed select, or pass paging to the
 * UP_GetRecordByPage and UP_GetRecordByPageOrder stored procedures, and return the raw DataSet or,
 * in GetListVo, a list of models.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;
namespace BralaRia.ClassManager.DAL
{
	public class wap_card_DAL
	{
		private string _InstanceName = "ralnedexWAP_Check";
		private string _ConnStr = "";
		/// <summary>
		/// Resolves the connection string once from the instance name and keeps it in _ConnStr,
		/// which every query below reads, so reaching another instance needs a new object.
		/// </summary>
		public wap_card_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			_ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
		}
		public Int64 GetHangBiaoShi()
		{
			return 0;
		}

		public void Add(BralaRia.ClassManager.Model.wap_card_Model model)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("insert into wap_card(");
			strSql.Append("userid,ltd,realname,nameID,zhiye,tel,mobile,email,website,address,post,sale,bank,cardnum,addtime,ishidden)");
			strSql.Append(" values (");
			strSql.Append("@userid,@ltd,@realname,@nameID,@zhiye,@tel,@mobile,@email,@website,@address,@post,@sale,@bank,@cardnum,@addtime,@ishidden)");
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@ltd", SqlDbType.NVarChar),
					new SqlParameter("@realname", SqlDbType.NVarChar),
					new SqlParameter("@nameID", SqlDbType.NVarChar),
					new SqlParameter("@zhiye", SqlDbType.NVarChar),
					new SqlParameter("@tel", SqlDbType.NVarChar),
					new SqlParameter("@mobile", SqlDbType.NVarChar),
					new SqlParameter("@email", SqlDbType.NVarChar),
					new SqlParameter("@website", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@post", SqlDbType.NVarChar),
					new SqlParameter("@sale", SqlDbType.NVarChar),
					new SqlParameter("@bank", SqlDbType.NVarChar),
					new SqlParameter("@cardnum", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ishidden", SqlDbType.BigInt)};
			// A C# null left in Value is treated by ADO.NET as an unsupplied parameter rather than
			// as SQL NULL, so each string property needs a non-null value for the insert to run.
			parameters[0].Value = model.userid;
			parameters[1].Value = model.ltd;
			parameters[2].Value = model.realname;
			parameters[3].Value = model.nameID;
			parameters[4].Value = model.zhiye;
			parameters[5].Value = model.tel;
			parameters[6].Value = model.mobile;
			parameters[7].Value = model.email;
			parameters[8].Value = model.website;
			parameters[9].Value = model.address;
			parameters[10].Value = model.post;
			parameters[11].Value = model.sale;
			parameters[12].Value = model.bank;
			parameters[13].Value = model.cardnum;
			parameters[14].Value = model.addtime;
			parameters[15].Value = model.ishidden;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		public void Update(BralaRia.ClassManager.Model.wap_card_Model model)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update wap_card set ");
			strSql.Append("userid=@userid,");
			strSql.Append("ltd=@ltd,");
			strSql.Append("realname=@realname,");
			strSql.Append("nameID=@nameID,");
			strSql.Append("zhiye=@zhiye,");
			strSql.Append("tel=@tel,");
			strSql.Append("mobile=@mobile,");
			strSql.Append("email=@email,");
			strSql.Append("website=@website,");
			strSql.Append("address=@address,");
			strSql.Append("post=@post,");
			strSql.Append("sale=@sale,");
			strSql.Append("bank=@bank,");
			strSql.Append("cardnum=@cardnum,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("ishidden=@ishidden");
			strSql.Append(" where userid=@userid ");
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@ltd", SqlDbType.NVarChar),
					new SqlParameter("@realname", SqlDbType.NVarChar),
					new SqlParameter("@nameID", SqlDbType.NVarChar),
					new SqlParameter("@zhiye", SqlDbType.NVarChar),
					new SqlParameter("@tel", SqlDbType.NVarChar),
					new SqlParameter("@mobile", SqlDbType.NVarChar),
					new SqlParameter("@email", SqlDbType.NVarChar),
					new SqlParameter("@website", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@post", SqlDbType.NVarChar),
					new SqlParameter("@sale", SqlDbType.NVarChar),
					new SqlParameter("@bank", SqlDbType.NVarChar),
					new SqlParameter("@cardnum", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ishidden", SqlDbType.BigInt)};
			parameters[0].Value = model.userid;
			parameters[1].Value = model.ltd;
			parameters[2].Value = model.realname;
			parameters[3].Value = model.nameID;
			parameters[4].Value = model.zhiye;
			parameters[5].Value = model.tel;
			parameters[6].Value = model.mobile;
			parameters[7].Value = model.email;
			parameters[8].Value = model.website;
			parameters[9].Value = model.address;
			parameters[10].Value = model.post;
			parameters[11].Value = model.sale;
			parameters[12].Value = model.bank;
			parameters[13].Value = model.cardnum;
			parameters[14].Value = model.addtime;
			parameters[15].Value = model.ishidden;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// Removes every row whose userid equals the argument. Despite the parameter name, the
		/// match is on the userid column, not on HangBiaoShi. If no row matches, nothing is
		/// reported, because the return value is not used.
		/// </summary>
		public void Delete(Int64 HangBiaoShi)
		{
			
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("delete from wap_card ");
			strSql.Append(" where userid=@HangBiaoShi ");
			SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// Loads the first row whose userid equals the argument, or returns null when none matches.
		/// The argument is compared with userid, while the HangBiaoShi column is only read back
		/// into the model. TOP 1 has no ORDER BY, so when several rows share a userid, which one
		/// comes back is not fixed.
		/// </summary>
		public BralaRia.ClassManager.Model.wap_card_Model GetModel(Int64 HangBiaoShi)
		{
			
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select  top 1 userid,ltd,realname,nameID,zhiye,tel,mobile,email,website,address,post,sale,bank,cardnum,addtime,HangBiaoShi,ishidden from wap_card ");
			strSql.Append(" where userid=@HangBiaoShi");
			SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;

			BralaRia.ClassManager.Model.wap_card_Model model=new BralaRia.ClassManager.Model.wap_card_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column arrives as DBNull, whose ToString() is empty, so this check skips
				// parsing and leaves the model's default value. The same guard protects addtime
				// and HangBiaoShi.
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				model.ltd=ds.Tables[0].Rows[0]["ltd"].ToString();
				model.realname=ds.Tables[0].Rows[0]["realname"].ToString();
				model.nameID=ds.Tables[0].Rows[0]["nameID"].ToString();
				model.zhiye=ds.Tables[0].Rows[0]["zhiye"].ToString();
				model.tel=ds.Tables[0].Rows[0]["tel"].ToString();
				model.mobile=ds.Tables[0].Rows[0]["mobile"].ToString();
				model.email=ds.Tables[0].Rows[0]["email"].ToString();
				model.website=ds.Tables[0].Rows[0]["website"].ToString();
				model.address=ds.Tables[0].Rows[0]["address"].ToString();
				model.post=ds.Tables[0].Rows[0]["post"].ToString();
				model.sale=ds.Tables[0].Rows[0]["sale"].ToString();
				model.bank=ds.Tables[0].Rows[0]["bank"].ToString();
				model.cardnum=ds.Tables[0].Rows[0]["cardnum"].ToString();
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				// ishidden has no such guard: a NULL gives an empty string and long.Parse throws
				// FormatException, so this method expects ishidden to be filled in every matched
				// row.
				model.ishidden=long.Parse(ds.Tables[0].Rows[0]["ishidden"].ToString());
	
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 记录数量
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Counts rows with a non-null userid, because COUNT of a column skips NULLs. strWhere
			// is placed as raw SQL text after WHERE, so it must be a complete condition. Blank or
			// whitespace-only text counts the whole table, and a null strWhere throws on Trim.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select count(userid)");
			strSql.Append(" FROM wap_card ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns all matching rows in one table with the same columns as GetModel minus
			// HangBiaoShi. strWhere follows the same rules as in GetListCount.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select userid,ltd,realname,nameID,zhiye,tel,mobile,email,website,address,post,sale,bank,cardnum,addtime,ishidden ");
			strSql.Append(" FROM wap_card ");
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
			// The TOP clause appears only when Top is above zero, and zero or a negative value
			// returns all matching rows. For example, Top 10, strWhere "ishidden=0" and filedOrder
			// "addtime desc" give select top 10 userid,… FROM wap_card where ishidden=0 order by
			// addtime desc. Blank filedOrder leaves the row order to the server.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" userid,ltd,realname,nameID,zhiye,tel,mobile,email,website,address,post,sale,bank,cardnum,addtime,ishidden ");
			strSql.Append(" FROM wap_card ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if (filedOrder.Trim()!="")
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
			// Calls UP_GetRecordByPage with positional arguments, so the @names in this text must
			// stay in the order the procedure declares its parameters. Renaming them here changes
			// nothing, but reordering them changes which value each procedure parameter receives.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("exec UP_GetRecordByPage ");
			strSql.Append("@tblName,");
			strSql.Append("@fldName,");
			strSql.Append("@PageSize,");
			strSql.Append("@PageIndex,");
			strSql.Append("@IsReCount,");
			strSql.Append("@OrderType,");
			strSql.Append("@strWhere");
			SqlParameter[] parameters = {
				    new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			// The table and key column are fixed to wap_card and userid, IsReCount is always 0 and
			// OrderType is sent as a bit. strWhere travels as a parameter value, and how it
			// filters depends on the procedure.
			parameters[0].Value = "wap_card";
			parameters[1].Value = "userid";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			// Follows the same positional call pattern against UP_GetRecordByPageOrder, but here
			// the caller picks the returned columns and the sort column and passes TotalCount in.
			// StatfldName is always an empty string and IsReCount is always 0.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("exec UP_GetRecordByPageOrder ");
			strSql.Append("@tblName,");
			strSql.Append("@fldName,");
			strSql.Append("@OrderfldName,");
			strSql.Append("@StatfldName,");
			strSql.Append("@TotalCount,");
			strSql.Append("@PageSize,");
			strSql.Append("@PageIndex,");
			strSql.Append("@IsReCount,");
			strSql.Append("@OrderType,");
			strSql.Append("@strWhere");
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			parameters[0].Value = "wap_card";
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

		/// <summary>
		/// 分页获取数据列表  多个条件综合查询
		/// </summary>
		/// <param name="PageSize">页大小</param>
		/// <param name="PageIndex">页索引</param>
		/// <param name="strWhere">搜索条件</param>
		/// <param name="ShowFldName">显示列名称</param>
		/// <param name="OrderfldName">排序列名称</param>
		/// <param name="TotalCount">数据总量</param>
		/// <returns>数据列表</returns>
		public List<BralaRia.ClassManager.Model.wap_card_Model> GetListVo(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,int OrderType)
		{
			// Makes the same paged procedure call as the seven-argument GetList and turns each
			// returned row into a model. PageSize, PageIndex and TotalCount arrive as long but are
			// sent as Int parameters, so their values must fit in an int.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
            List<BralaRia.ClassManager.Model.wap_card_Model> Alllist = new List<BralaRia.ClassManager.Model.wap_card_Model>();
			strSql.Append("exec UP_GetRecordByPageOrder ");
			strSql.Append("@tblName,");
			strSql.Append("@fldName,");
			strSql.Append("@OrderfldName,");
			strSql.Append("@StatfldName,");
			strSql.Append("@TotalCount,");
			strSql.Append("@PageSize,");
			strSql.Append("@PageIndex,");
			strSql.Append("@IsReCount,");
			strSql.Append("@OrderType,");
			strSql.Append("@strWhere");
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			parameters[0].Value = "wap_card";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	

			// ShowFldName must return at least userid, ltd, realname, nameID, zhiye, tel, mobile,
			// email, website, address, post, sale, bank, cardnum, addtime and ishidden. Each of
			// these is read by name below, and a column missing from the result throws
			// ArgumentException.
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
            // A null DataSet, a DataSet with no table or an empty table each give null rather than
            // an empty list, so callers must check for null before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
				{                    
                    BralaRia.ClassManager.Model.wap_card_Model model=new BralaRia.ClassManager.Model.wap_card_Model();
					// Unlike GetModel, userid, addtime and ishidden are parsed without an empty
					// check, so a NULL in any of them throws. HangBiaoShi is never set here and
					// keeps the model's default.
					model.userid=long.Parse(dr["userid"].ToString());
					model.ltd=dr["ltd"].ToString();
					model.realname=dr["realname"].ToString();
					model.nameID=dr["nameID"].ToString();
					model.zhiye=dr["zhiye"].ToString();
					model.tel=dr["tel"].ToString();
					model.mobile=dr["mobile"].ToString();
					model.email=dr["email"].ToString();
					model.website=dr["website"].ToString();
					model.address=dr["address"].ToString();
					model.post=dr["post"].ToString();
					model.sale=dr["sale"].ToString();
					model.bank=dr["bank"].ToString();
					model.cardnum=dr["cardnum"].ToString();
					model.addtime=DateTime.Parse(dr["addtime"].ToString());
					model.ishidden=long.Parse(dr["ishidden"].ToString());
					Alllist.Add(model);
				}
                return Alllist;
			}
            else
            {
                return null;
            }
		}
		
	}
}
