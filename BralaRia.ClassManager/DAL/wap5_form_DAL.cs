/*
 * SQL Server data access for the wap5_form table, where documentID is the key for update, delete
 * and single-row reads. Commands are assembled as text with typed SqlParameter arrays and executed
 * through DbHelperSQL against a connection string fixed at construction. Add inserts sixteen
 * columns and returns the new identity. Update and the reads cover only the ten original field
 * columns. Filter strings from callers are concatenated straight into the SQL. Paging is done by
 * two stored procedures.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;//Please add references
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap5_form
	/// </summary>
	public partial class wap5_form_DAL
	{
		/// <summary>
		/// Starts from the shared default instance name but is always overwritten by the
		/// constructor argument.
		/// </summary>
		string _InstanceName = PubConstant._InstanceName;
		string _ConnStr = "";

		public wap5_form_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap5_form_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap5_form(");
			strSql.Append("formid,siteid,fieldname,fieldtitle,fieldtip,fieldvalue,fieldtype,fieldformat,isnotnull,rank,ComponentAddID,name,type,form_length,form_default,isMust)");
			strSql.Append(" values (");
			strSql.Append("@formid,@siteid,@fieldname,@fieldtitle,@fieldtip,@fieldvalue,@fieldtype,@fieldformat,@isnotnull,@rank,@ComponentAddID,@name,@type,@form_length,@form_default,@isMust)");
			// The batch ends with "select @@identity", so the single value returned by GetSingle
			// is the identity created by this insert.
			strSql.Append(";select @@identity");
			SqlParameter[] parameters = {
					new SqlParameter("@formid", SqlDbType.BigInt,8),
					new SqlParameter("@siteid", SqlDbType.BigInt,8),
					new SqlParameter("@fieldname", SqlDbType.VarChar,64),
					new SqlParameter("@fieldtitle", SqlDbType.VarChar,64),
					new SqlParameter("@fieldtip", SqlDbType.VarChar,128),
					new SqlParameter("@fieldvalue", SqlDbType.NVarChar,1000),
					new SqlParameter("@fieldtype", SqlDbType.VarChar,64),
					new SqlParameter("@fieldformat", SqlDbType.VarChar,128),
					new SqlParameter("@isnotnull", SqlDbType.VarChar,64),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@ComponentAddID", model.ComponentAddID), new SqlParameter("@name", model.name), new SqlParameter("@type", model.type),
					new SqlParameter("@form_length", model.form_length), new SqlParameter("@form_default", model.form_default), new SqlParameter("@isMust", model.isMust)};
			parameters[0].Value = model.formid;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.fieldname;
			parameters[3].Value = model.fieldtitle;
			parameters[4].Value = model.fieldtip;
			parameters[5].Value = model.fieldvalue;
			parameters[6].Value = model.fieldtype;
			parameters[7].Value = model.fieldformat;
			parameters[8].Value = model.isnotnull;
			parameters[9].Value = model.rank;

			object obj = DbHelperSQL.GetSingle(_ConnStr,strSql.ToString(),parameters);
			// A null result gives 0, so 0 means no identity came back.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// An identity larger than int.MaxValue would make Convert.ToInt32 throw an
				// OverflowException.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap5_form_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap5_form set ");
			strSql.Append("formid=@formid,");
			strSql.Append("siteid=@siteid,");
			strSql.Append("fieldname=@fieldname,");
			strSql.Append("fieldtitle=@fieldtitle,");
			strSql.Append("fieldtip=@fieldtip,");
			strSql.Append("fieldvalue=@fieldvalue,");
			strSql.Append("fieldtype=@fieldtype,");
			strSql.Append("fieldformat=@fieldformat,");
			strSql.Append("isnotnull=@isnotnull,");
			// Only these ten columns are written; ComponentAddID, name, type, form_length,
			// form_default and isMust keep their stored values after an update.
			strSql.Append("rank=@rank");
			// The row is chosen by documentID alone; siteid is written as data here, not used as a
			// filter.
			strSql.Append(" where documentID=@documentID ");
			SqlParameter[] parameters = {
					new SqlParameter("@formid", SqlDbType.BigInt,8),
					new SqlParameter("@siteid", SqlDbType.BigInt,8),
					new SqlParameter("@fieldname", SqlDbType.VarChar,64),
					new SqlParameter("@fieldtitle", SqlDbType.VarChar,64),
					new SqlParameter("@fieldtip", SqlDbType.VarChar,128),
					new SqlParameter("@fieldvalue", SqlDbType.NVarChar,1000),
					new SqlParameter("@fieldtype", SqlDbType.VarChar,64),
					new SqlParameter("@fieldformat", SqlDbType.VarChar,128),
					new SqlParameter("@isnotnull", SqlDbType.VarChar,64),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@documentID", SqlDbType.BigInt,8)};
			parameters[0].Value = model.formid;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.fieldname;
			parameters[3].Value = model.fieldtitle;
			parameters[4].Value = model.fieldtip;
			parameters[5].Value = model.fieldvalue;
			parameters[6].Value = model.fieldtype;
			parameters[7].Value = model.fieldformat;
			parameters[8].Value = model.isnotnull;
			parameters[9].Value = model.rank;
			parameters[10].Value = model.documentID;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap5_form ");
			// The parameter named @id is compared with documentID, so id must be a documentID
			// value.
			strSql.Append(" where documentID=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap5_form ");
			// The where keyword is always appended, so an empty strWhere yields "where " with
			// nothing after it and the statement fails instead of deleting every row.
			strSql.Append(" where "+strWhere);
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap5_form_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The extra columns written by Add are not selected, so the returned model carries
			// only the ten field columns plus documentID.
			strSql.Append("select  top 1 documentID,formid,siteid,fieldname,fieldtitle,fieldtip,fieldvalue,fieldtype,fieldformat,isnotnull,rank from wap5_form ");
			strSql.Append(" where documentID=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap5_form_Model model=new BralaRia.ClassManager.Model.wap5_form_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull converts to "" with ToString, so null numeric columns are skipped and
				// keep their model defaults.
				if(ds.Tables[0].Rows[0]["documentID"].ToString()!="")
				{
					model.documentID=long.Parse(ds.Tables[0].Rows[0]["documentID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["formid"].ToString()!="")
				{
					model.formid=long.Parse(ds.Tables[0].Rows[0]["formid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				// String columns are copied straight through, so a null column becomes "" rather
				// than null in the model.
				model.fieldname=ds.Tables[0].Rows[0]["fieldname"].ToString();
				model.fieldtitle=ds.Tables[0].Rows[0]["fieldtitle"].ToString();
				model.fieldtip=ds.Tables[0].Rows[0]["fieldtip"].ToString();
				model.fieldvalue=ds.Tables[0].Rows[0]["fieldvalue"].ToString();
				model.fieldtype=ds.Tables[0].Rows[0]["fieldtype"].ToString();
				model.fieldformat=ds.Tables[0].Rows[0]["fieldformat"].ToString();
				model.isnotnull=ds.Tables[0].Rows[0]["isnotnull"].ToString();
				if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
				{
					model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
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
			StringBuilder strSql=new StringBuilder();
			// strWhere must be non-null; whitespace-only counts as no filter.
			strSql.Append("select count(id)");
			strSql.Append(" FROM wap5_form ");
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
			// The DataSet has the same eleven columns as GetModel, not the six extra columns that
			// Add writes.
			strSql.Append("select documentID,formid,siteid,fieldname,fieldtitle,fieldtip,fieldvalue,fieldtype,fieldformat,isnotnull,rank ");
			strSql.Append(" FROM wap5_form ");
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
			if(Top>0)
			{
				// A Top of 0 or below means no row limit; for example Top=10 yields "select  top
				// 10 documentID,...".
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" documentID,formid,siteid,fieldname,fieldtitle,fieldtip,fieldvalue,fieldtype,fieldformat,isnotnull,rank ");
			strSql.Append(" FROM wap5_form ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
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
			// This overload calls UP_GetRecordByPage as a stored procedure with a fixed table name
			// and key column, passing only paging, order type and filter.
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar, 255),
					new SqlParameter("@fldName", SqlDbType.VarChar, 255),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Int),
					new SqlParameter("@strWhere", SqlDbType.VarChar,1000),
					};
			parameters[0].Value = "wap5_form";
			// The key column sent to the procedure is "id", not documentID.
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = OrderType;
			parameters[5].Value = strWhere;	
			// The procedure's result is loaded into a DataSet, and "ds" is passed as the name for
			// its result.
			return DbHelperSQL.RunProcedure(_ConnStr,"UP_GetRecordByPage",parameters,"ds");
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// This overload runs UP_GetRecordByPageOrder through a text exec, with parameter sizes
			// limiting fldName to 2550 characters and strWhere to 2000.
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
			parameters[0].Value = "wap5_form";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is always empty and IsReCount always 0, so only TotalCount, paging,
			// ordering and the filter vary per call.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

		#endregion 方法扩充
	}
}
