/*
 * Reads and writes rows of the wap2_subclass table in SQL Server, mapping each row to and from
 * wap2_subclass_Model. Every method builds a SQL text command, fills SqlParameter values in array
 * order, and runs it through DbHelperSQL against the connection string the constructor resolved.
 * Add, Update and Delete change single rows, and GetModel rebuilds one model from a one-row
 * DataSet. The GetList overloads return DataSets, either from a WHERE/ORDER BY fragment the caller
 * supplies or from the UP_GetRecordByPage and UP_GetRecordByPageOrder procedures.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap2_subclass
	/// </summary>
	public class wap2_subclass_DAL
	{
		/// <summary>
		/// The constructor overwrites this initial value, because the class has only that one
		/// constructor and it assigns the field.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		private string _ConnStr = "";
		public wap2_subclass_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// The connection string is looked up once here and then reused by every query method
			// in the class.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap2_subclass_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap2_subclass(");
			strSql.Append("subclassname,rank,siteid,systype,maker,makedate,makerip,hangbiaoshi)");
			strSql.Append(" values (");
			strSql.Append("@subclassname,@rank,@siteid,@systype,@maker,@makedate,@makerip,@hangbiaoshi)");
			// Appending the identity select to the same batch makes ExecuteScalar return the
			// identity value of the insert that was just made, not a row count.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@subclassname", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@systype", SqlDbType.NVarChar),
					new SqlParameter("@maker", SqlDbType.NVarChar),
					new SqlParameter("@makedate", SqlDbType.DateTime),
					new SqlParameter("@makerip", SqlDbType.NVarChar),
					new SqlParameter("@hangbiaoshi", SqlDbType.Int)};
			// Each index has to match the position of its parameter in the array above, because
			// values are assigned by index and the SQL binds them by name.
			parameters[0].Value = model.subclassname;
			parameters[1].Value = model.rank;
			parameters[2].Value = model.siteid;
			parameters[3].Value = model.systype;
			parameters[4].Value = model.maker;
			parameters[5].Value = model.makedate;
			parameters[6].Value = model.makerip;
			parameters[7].Value = model.hangbiaoshi;
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// A null scalar gives 1. Otherwise the identity, which SQL returns as a numeric, is
			// narrowed with Convert.ToInt32, so an ID above int range would throw here.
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
		public void Update(wap2_subclass_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap2_subclass set ");
			strSql.Append("subclassname=@subclassname,");
			strSql.Append("rank=@rank,");
			strSql.Append("siteid=@siteid,");
			strSql.Append("systype=@systype,");
			strSql.Append("maker=@maker,");
			strSql.Append("makedate=@makedate,");
			strSql.Append("makerip=@makerip,");
			strSql.Append("hangbiaoshi=@hangbiaoshi");
			// If no row has this ID, the update changes nothing, and this method neither checks
			// nor reports the affected-row count.
			strSql.Append(" where ID=@ID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt),
					new SqlParameter("@subclassname", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@systype", SqlDbType.NVarChar),
					new SqlParameter("@maker", SqlDbType.NVarChar),
					new SqlParameter("@makedate", SqlDbType.DateTime),
					new SqlParameter("@makerip", SqlDbType.NVarChar),
					new SqlParameter("@hangbiaoshi", SqlDbType.Int)};
			// Here @ID sits at index 0, so every other value is one index later than in Add.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.subclassname;
			parameters[2].Value = model.rank;
			parameters[3].Value = model.siteid;
			parameters[4].Value = model.systype;
			parameters[5].Value = model.maker;
			parameters[6].Value = model.makedate;
			parameters[7].Value = model.makerip;
			parameters[8].Value = model.hangbiaoshi;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap2_subclass ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)};
			parameters[0].Value = ID;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap2_subclass_Model GetModel(long ID)
		{
			StringBuilder strSql=new StringBuilder();
			// The query filters on the ID, and top 1 means at most one row comes back even if the
			// filter matched more.
			strSql.Append("select  top 1 ID,subclassname,rank,siteid,systype,maker,makedate,makerip,hangbiaoshi from wap2_subclass ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)};
			parameters[0].Value = ID;

			wap2_subclass_Model model=new wap2_subclass_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// With no matching row the method returns null rather than an empty model, so callers
			// must test for null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL turns into "" through ToString, so numeric and date columns that
				// are NULL are skipped and keep the model's defaults. String columns such as
				// subclassname are set to "" instead.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.subclassname=ds.Tables[0].Rows[0]["subclassname"].ToString();
				if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
				{
					model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				model.systype=ds.Tables[0].Rows[0]["systype"].ToString();
				model.maker=ds.Tables[0].Rows[0]["maker"].ToString();
				if(ds.Tables[0].Rows[0]["makedate"].ToString()!="")
				{
					model.makedate=DateTime.Parse(ds.Tables[0].Rows[0]["makedate"].ToString());
				}
				model.makerip=ds.Tables[0].Rows[0]["makerip"].ToString();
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
		/// 获得记录数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap2_subclass ");
			// The caller's condition is appended word for word after " where ", so it must not
			// contain the keyword itself. An empty or blank string gives no filter, and a null
			// string throws when Trim is called.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The count(*) scalar is turned into text and then parsed back to int.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,subclassname,rank,siteid,systype,maker,makedate,makerip,hangbiaoshi ");
			strSql.Append(" FROM wap2_subclass ");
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
			// A Top of zero or less leaves out the TOP clause, so all matching rows are returned.
			// For example, Top=5, strWhere "siteid=1" and filedOrder "rank" build "select  top 5
			// ID,... FROM wap2_subclass  where siteid=1 order by rank".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,subclassname,rank,siteid,systype,maker,makedate,makerip,hangbiaoshi ");
			strSql.Append(" FROM wap2_subclass ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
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
			StringBuilder strSql=new StringBuilder();
			// Paging is left to the stored procedure. This method only passes the table, the key
			// column and the caller's page settings.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			// The table name and the key column "ID" are fixed here, so this overload pages only
			// over this table, keyed by ID.
			parameters[0].Value = "wap2_subclass";
			parameters[1].Value = "ID";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always sent as 0 by this overload.
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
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
			parameters[0].Value = "wap2_subclass";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is sent empty. TotalCount, OrderfldName and the shown field list come
			// from the caller without any change.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		#endregion  BasicMethod
	}
}
