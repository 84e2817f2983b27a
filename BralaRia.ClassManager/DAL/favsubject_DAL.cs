/*
 * Reads and writes rows of the favsubject table on SQL Server through the DbHelperSQL helper,
 * using a connection string looked up once from the instance name given to the constructor.
 * Inserts, updates, deletes and single-row lookups bind typed SqlParameters keyed on the bigint
 * id. The count and list queries paste the caller's filter and order text straight into the SQL.
 * Paged reads call stored procedures as text commands and return either the raw DataSet or rows
 * mapped to favsubject_Model objects. The methods share only the stored connection string, so
 * after construction they can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
	 	//favsubject
		public class favsubject_DAL
	{
        /// <summary>
        /// The constructor always replaces this default, so only the name passed by the caller is
        /// ever used for the lookup.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        private string _ConnStr = "";


        public favsubject_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Looked up once and stored; every method below uses this stored string, not the
            // instance name.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public long Add(favsubject_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into favsubject(");
			strSql.Append("siteid,userid,subjectname,subjectlognum,ordernum,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@userid,@subjectname,@subjectlognum,@ordernum,@HangBiaoShi)");
			// Running select @@IDENTITY in the same batch makes ExecuteScalar return the identity
			// value generated by the insert, which becomes Add's result.
			strSql.Append(";select @@IDENTITY");
			// id is left out of the insert list, so the database supplies it. Each index here must
			// match the value assignment with the same index below.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@subjectname", SqlDbType.NVarChar),
					new SqlParameter("@subjectlognum", SqlDbType.Int),
					new SqlParameter("@ordernum", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.subjectname;
			parameters[3].Value = model.subjectlognum;
			parameters[4].Value = model.ordernum;
			parameters[5].Value = model.HangBiaoShi;
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
			// If the batch yields no scalar, Add returns 1 rather than an identity value;
			// otherwise the scalar is converted to long.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				return Convert.ToInt64(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(favsubject_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update favsubject set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("userid=@userid,");
			strSql.Append("subjectname=@subjectname,");
			strSql.Append("subjectlognum=@subjectlognum,");
			strSql.Append("ordernum=@ordernum,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// Every column except id is overwritten from the model, so the caller must fill all
			// fields, not just the changed ones; a model whose id matches no row changes nothing
			// and raises no error here.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@subjectname", SqlDbType.NVarChar),
					new SqlParameter("@subjectlognum", SqlDbType.Int),
					new SqlParameter("@ordernum", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// id is bound first although it appears last in the SQL; parameters are matched by
			// name, so the array order only has to agree with these index assignments.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.subjectname;
			parameters[4].Value = model.subjectlognum;
			parameters[5].Value = model.ordernum;
			parameters[6].Value = model.HangBiaoShi;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from favsubject ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// The rows-affected count is not read, so deleting an id that does not exist passes
			// without notice.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public favsubject_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 caps the result at a single row.
			strSql.Append("select  top 1 id,siteid,userid,subjectname,subjectlognum,ordernum,HangBiaoShi from favsubject ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// Columns are checked for an empty string before parsing because a database NULL turns
			// into an empty string through ToString; such columns keep the model's default values.
			favsubject_Model model=new favsubject_Model();
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
			// When no row matches, the method returns null rather than an empty model, so callers
			// must check for null.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				// Copied without a check, so a NULL name comes back as an empty string.
				model.subjectname=ds.Tables[0].Rows[0]["subjectname"].ToString();
				if(ds.Tables[0].Rows[0]["subjectlognum"].ToString()!="")
				{
					model.subjectlognum=long.Parse(ds.Tables[0].Rows[0]["subjectlognum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ordernum"].ToString()!="")
				{
					model.ordernum=long.Parse(ds.Tables[0].Rows[0]["ordernum"].ToString());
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
		/// 获得总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM favsubject ");
			// strWhere is appended as raw SQL after " where ", so it must be a complete condition
			// such as siteid=1, and it must not be null because Trim is called on it; a blank
			// string counts every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// count(*) always returns exactly one value, so the scalar can be parsed as an int
			// directly.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text,strSql.ToString()).ToString());
		}
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,userid,subjectname,subjectlognum,ordernum,HangBiaoShi ");
			strSql.Append(" FROM favsubject ");
			// Same rule as GetListCount: blank means no where clause and every row is returned.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less leaves out the top clause, so every matching row comes back.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,userid,subjectname,subjectlognum,ordernum,HangBiaoShi ");
			strSql.Append(" FROM favsubject ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			// Example: Top 5, strWhere "siteid=1" and filedOrder "id desc" give select top 5
			// id,siteid,userid,subjectname,subjectlognum,ordernum,HangBiaoShi FROM favsubject
			// where siteid=1 order by id desc.
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Paging is handed to the stored procedure UP_GetRecordByPage, called through a text
			// command that lists its parameters in order.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			parameters[0].Value = "favsubject";
			// Fixed to hangbiaoshi as @fldName, so callers choose page size, page index, order
			// type and filter but not this column.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always sent as 0 from this method.
			parameters[4].Value = 0;
			// OrderType is bound as a bit parameter even though the method takes an int.
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// UP_GetRecordByPageOrder lets the caller choose the shown columns, the sort column
			// and a total count; @StatfldName is always sent as an empty string.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			parameters[0].Value = "favsubject";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			// TotalCount is passed through as given; this method does not count rows itself, and
			// GetListCount can supply that number.
			parameters[4].Value =TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}
 
		/// <summary>
		/// Sends the same procedure call as the seven-argument GetList, with long arguments bound
		/// to Int parameters, and turns each returned row into a favsubject_Model.
		/// </summary>
		public List<favsubject_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			List<favsubject_Model> arrRecord = new List<favsubject_Model>();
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			parameters[0].Value = "favsubject";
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
			// Returns null, not an empty list, when there is no table or no row, so callers must
			// check for null before looping.
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow rowtemp in ds.Tables[0].Rows)
				{
					// Unlike GetModel, id, siteid, userid, subjectlognum and ordernum are parsed
					// without an empty check, so a NULL in any of them makes long.Parse throw, and
					// ShowFldName must include all of them. Only HangBiaoShi may be missing or
					// empty, in which case it becomes 0.
					arrRecord.Add(new favsubject_Model()
					{
						 id=long.Parse(rowtemp["id"].ToString()),
						 siteid=long.Parse(rowtemp["siteid"].ToString()),
						 userid=long.Parse(rowtemp["userid"].ToString()),
						 subjectname=rowtemp["subjectname"].ToString(),
						 subjectlognum=long.Parse(rowtemp["subjectlognum"].ToString()),
						 ordernum=long.Parse(rowtemp["ordernum"].ToString()),
						 HangBiaoShi=(rowtemp.Table.Columns.Contains("HangBiaoShi") && rowtemp["HangBiaoShi"].ToString()!="") ? long.Parse(rowtemp["HangBiaoShi"].ToString()) : 0,
                        
					});
				}
				return arrRecord;
			}
			else
			{
				return null;
			}
		}
		#endregion  BasicMethod

        #region  ExtensionMethod

        #endregion  ExtensionMethod
	}
}
