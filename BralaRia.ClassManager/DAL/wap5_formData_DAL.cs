/*
 * Reads and writes rows of the wap5_formData table in the SQL Server database picked by the
 * instance name given to the constructor. The connection string is resolved once at construction
 * and is the only state shared by the methods. Each method builds its SQL text in a StringBuilder,
 * binds values through SqlParameter objects where it has any, and passes both to the DbHelperSQL
 * helper. Add, Update, Delete and GetModel move one wap5_formData_Model to or from a row by id.
 * The GetList overloads return raw DataSets, either filtered by caller-written condition text or
 * paged by the UP_GetRecordByPage and UP_GetRecordByPageOrder procedures.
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
	/// 数据访问类:wap5_formData
	/// </summary>
	public class wap5_formData_DAL
	{
		/// <summary>
		/// Starts as the PubConstant default, but the only constructor replaces it, so every method
		/// works against the name passed in.
		/// </summary>
		string _InstanceName = PubConstant._InstanceName;
		string _ConnStr = "";

		public wap5_formData_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// Resolved here once. Every later query reuses this string, so changing the instance
			// means creating a new object.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap5_formData_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap5_formData(");
			strSql.Append("siteid,formid,userid,content,addtime,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@formid,@userid,@content,@addtime,@HangBiaoShi)");
			// The identity query runs in the same batch as the insert, so the helper's single
			// result is the last identity value generated in that session.
			strSql.Append(";select @@identity");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt,8),
					new SqlParameter("@formid", SqlDbType.BigInt,8),
					new SqlParameter("@userid", SqlDbType.BigInt,8),
					new SqlParameter("@content", SqlDbType.NText),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int,4)};
			// Values are set by array index, so these indexes must follow the declaration order of
			// the array above.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.formid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.content;
			parameters[4].Value = model.addtime;
			parameters[5].Value = model.HangBiaoShi;

			object obj = DbHelperSQL.GetSingle(_ConnStr,strSql.ToString(),parameters);
			// A null result becomes 0, so callers can treat 0 as "no id returned"; for example, a
			// new row with identity 57 returns 57. Convert.ToInt32 throws OverflowException for
			// identities above int.MaxValue.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap5_formData_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap5_formData set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("formid=@formid,");
			strSql.Append("userid=@userid,");
			strSql.Append("content=@content,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// Every column except id is overwritten from the model, so fields the caller never set
			// are written with their default values. An id with no matching row changes nothing
			// and raises no error.
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt,8),
					new SqlParameter("@formid", SqlDbType.BigInt,8),
					new SqlParameter("@userid", SqlDbType.BigInt,8),
					new SqlParameter("@content", SqlDbType.NText),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int,4),
					new SqlParameter("@id", SqlDbType.BigInt,8)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.formid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.content;
			parameters[4].Value = model.addtime;
			parameters[5].Value = model.HangBiaoShi;
			// @id is bound last here, which is fine because text-command parameters are matched by
			// name.
			parameters[6].Value = model.id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap5_formData ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap5_formData_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,formid,userid,content,addtime,HangBiaoShi from wap5_formData ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap5_formData_Model model=new BralaRia.ClassManager.Model.wap5_formData_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() yields an empty string, so this check leaves a NULL column at
				// the model's default instead of failing in long.Parse.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["formid"].ToString()!="")
				{
					model.formid=long.Parse(ds.Tables[0].Rows[0]["formid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				// Text columns are copied without a check; a NULL becomes an empty string.
				model.content=ds.Tables[0].Rows[0]["content"].ToString();
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					// The stored time round-trips through text, so DateTime.Parse reads it using
					// the current culture's format.
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}

				return model;
			}
			else
			{
				// With no matching row the prepared model is discarded and callers receive null.
				return null;
			}
		}

		/// <summary>
		/// 获得数据总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// count(id) counts rows whose id is not NULL.
			strSql.Append("select count(id)");
			strSql.Append(" FROM wap5_formData ");
			// strWhere must be non-null because Trim is called on it. It is appended verbatim as a
			// bare condition: "siteid=3" gives "... FROM wap5_formData  where siteid=3", and blank
			// text counts the whole table.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,formid,userid,content,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap5_formData ");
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// When Top is 0 or negative, no TOP clause is added and every matching row comes back.
			// For example, Top=10 yields "select  top 10 id,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,formid,userid,content,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap5_formData ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				// filedOrder is raw ORDER BY text such as "addtime desc"; blank text leaves the
				// order up to the server.
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar, 255),
					new SqlParameter("@fldName", SqlDbType.VarChar, 255),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Int),
					new SqlParameter("@strWhere", SqlDbType.VarChar,1000),
					};
			// The table name and the key column "id" are fixed here; callers supply only the page
			// size, page index, order type and condition.
			parameters[0].Value = "wap5_formData";
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = OrderType;
			parameters[5].Value = strWhere;	
			// The procedure is run directly, unlike the next overload, which sends an exec
			// statement as text.
			return DbHelperSQL.RunProcedure(_ConnStr,"UP_GetRecordByPage",parameters,"ds");
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// The exec text passes arguments by position, so their order here must follow the
			// procedure's own parameter list.
			strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar, 255),
					new SqlParameter("@fldName", SqlDbType.VarChar, 2550),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar, 255),
					new SqlParameter("@StatfldName", SqlDbType.VarChar, 100),
					new SqlParameter("@TotalCount", SqlDbType.Int,4),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar,2000)};
			parameters[0].Value = "wap5_formData";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// The statistics field is left empty and re-counting is switched off, so the caller's
			// TotalCount is passed through unchanged.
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
	}
}
