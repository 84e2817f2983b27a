/*
 * Maps rows of the chinaBank_order table to and from chinaBank_order_Model objects and returns
 * filtered or paged result sets through DbHelperSQL. The constructor resolves one connection
 * string from an instance name, and every method passes that string to DbHelperSQL, so an instance
 * works against a single database for its lifetime. Add, Update, Delete and GetModel send every
 * value as a named SQL parameter, while GetListCount and the first two GetList overloads append
 * caller-supplied where and order text directly to the statement. The two paging overloads pass
 * table and column names to stored procedures and return whatever DataSet those produce.
 */
using System;
using System.Text;
using System.CodeDom;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// Each method builds its SQL in a fresh StringBuilder and parameter array, so the only state
	/// carried between calls is the connection string set in the constructor.
	/// </summary>
	public class chinaBank_order_DAL
	{
        /// <summary>
        /// Replaced unconditionally by the constructor argument, so this literal never reaches the
        /// connection string lookup.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Stays empty until the constructor fills it, then is passed to every DbHelperSQL call.
        /// </summary>
        private string _ConnStr = "";
        public chinaBank_order_DAL(string InstanceName)
		{
            _InstanceName = InstanceName;
            // The looked-up string is kept for the object's lifetime; this object does not look it
            // up again.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
       }
	
		
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(chinaBank_order_Model model)
		{
			// Column list and values list must stay in the same order and count, fourteen each.
			// The id column is left out so the database assigns it, and the trailing select
			// @@IDENTITY returns that new value in the same batch.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into chinaBank_order(");
			strSql.Append("order_id,siteid,sitedates,sitespace,money,add_time,oper_userid,valid,valid_time,valid_info,v_pmode,md5info,bankType,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@order_id,@siteid,@sitedates,@sitespace,@money,@add_time,@oper_userid,@valid,@valid_time,@valid_info,@v_pmode,@md5info,@bankType,@HangBiaoShi)");
			strSql.Append(";select @@IDENTITY");
			// This array's order matches the index assignments below, so adding a column means
			// inserting it in the SQL text, this array and the index list at the same position.
			// NVarChar parameters have no size set, so SqlClient infers the length from each
			// value.
			SqlParameter[] parameters = {					
					new SqlParameter("@order_id", SqlDbType.NVarChar),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@sitedates", SqlDbType.BigInt),
					new SqlParameter("@sitespace", SqlDbType.BigInt),
					new SqlParameter("@money", SqlDbType.BigInt),
					new SqlParameter("@add_time", SqlDbType.DateTime),
					new SqlParameter("@oper_userid", SqlDbType.BigInt),
					new SqlParameter("@valid", SqlDbType.Int),
					new SqlParameter("@valid_time", SqlDbType.DateTime),
					new SqlParameter("@valid_info", SqlDbType.NVarChar), 
                    new SqlParameter("@v_pmode", SqlDbType.NVarChar),
                    new SqlParameter("@md5info", SqlDbType.NVarChar), 
                    new SqlParameter("@bankType", SqlDbType.Int), 
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.order_id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.sitedates;
			parameters[3].Value = model.sitespace;
			parameters[4].Value = model.money;
			parameters[5].Value = model.add_time;
			parameters[6].Value = model.oper_userid;
			parameters[7].Value = model.valid;
			parameters[8].Value = model.valid_time;
			parameters[9].Value = model.valid_info;
            parameters[10].Value = model.v_pmode;
            parameters[11].Value = model.md5info;
            parameters[12].Value = model.bankType;
            parameters[13].Value = model.HangBiaoShi;
			// ExecuteScalar reads the first column of the first row, which here is the identity
			// produced by the select after the insert.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
			// A null result falls back to 1 rather than to a real id; otherwise the identity,
			// which SQL Server returns as a numeric, is narrowed to int by Convert.ToInt32.
			// Example: an insert assigned id 57 returns 57.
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
		public void Update(chinaBank_order_Model model)
		{
			// Overwrites every non-key column from the model, so fields left at their defaults are
			// written as those defaults; load the row with GetModel first when only some fields
			// should change.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update chinaBank_order set ");
			strSql.Append("order_id=@order_id,");
			strSql.Append("siteid=@siteid,");
			strSql.Append("sitedates=@sitedates,");
			strSql.Append("sitespace=@sitespace,");
			strSql.Append("money=@money,");
			strSql.Append("add_time=@add_time,");
			strSql.Append("oper_userid=@oper_userid,");
			strSql.Append("valid=@valid,");
			strSql.Append("valid_time=@valid_time,");
            strSql.Append("valid_info=@valid_info,");
            strSql.Append("v_pmode=@v_pmode,");
            strSql.Append("md5info=@md5info,");
            strSql.Append("bankType=@bankType,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {					
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@order_id", SqlDbType.NVarChar),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@sitedates", SqlDbType.BigInt),
					new SqlParameter("@sitespace", SqlDbType.BigInt),
					new SqlParameter("@money", SqlDbType.BigInt),
					new SqlParameter("@add_time", SqlDbType.DateTime),
					new SqlParameter("@oper_userid", SqlDbType.BigInt),
					new SqlParameter("@valid", SqlDbType.Int),
					new SqlParameter("@valid_time", SqlDbType.DateTime),
					new SqlParameter("@valid_info", SqlDbType.NVarChar),
                    new SqlParameter("@v_pmode", SqlDbType.NVarChar),
                    new SqlParameter("@md5info", SqlDbType.NVarChar),
                    new SqlParameter("@bankType", SqlDbType.Int),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// @id is first in the array but last in the SQL text; SqlClient binds by name, so
			// array position only has to match the index assignments that follow.
			parameters[0].Value = model.id;
			parameters[1].Value = model.order_id;
			parameters[2].Value = model.siteid;
			parameters[3].Value = model.sitedates;
			parameters[4].Value = model.sitespace;
			parameters[5].Value = model.money;
			parameters[6].Value = model.add_time;
			parameters[7].Value = model.oper_userid;
			parameters[8].Value = model.valid;
			parameters[9].Value = model.valid_time;
			parameters[10].Value = model.valid_info;
            parameters[11].Value = model.v_pmode;
            parameters[12].Value = model.md5info;
            parameters[13].Value = model.bankType;
            parameters[14].Value = model.HangBiaoShi;
			// The affected-row count is discarded, so an id that matches no row completes without
			// any signal to the caller.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from chinaBank_order ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			// An id that matches no row deletes nothing, and the caller cannot tell because the
			// row count is not returned.
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public chinaBank_order_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 with a filter on id yields at most one row; the column list must include every
			// name read below or the row indexer throws.
			strSql.Append("select  top 1 id,order_id,siteid,sitedates,sitespace,money,add_time,oper_userid,valid,valid_time,valid_info,v_pmode,md5info,bankType,HangBiaoShi from chinaBank_order ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			chinaBank_order_Model model=new chinaBank_order_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
			// No row means null is returned, so callers must check for null before using the
			// result.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL arrives as DBNull, whose ToString is an empty string, so each
				// numeric or date field is parsed only when non-empty and otherwise keeps the
				// model's default. Example: a NULL valid_time leaves model.valid_time untouched.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				// String columns are copied without the empty check, so a NULL order_id becomes an
				// empty string rather than null.
				model.order_id=ds.Tables[0].Rows[0]["order_id"].ToString();
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sitedates"].ToString()!="")
				{
					model.sitedates=long.Parse(ds.Tables[0].Rows[0]["sitedates"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sitespace"].ToString()!="")
				{
					model.sitespace=long.Parse(ds.Tables[0].Rows[0]["sitespace"].ToString());
				}
				if(ds.Tables[0].Rows[0]["money"].ToString()!="")
				{
					model.money=long.Parse(ds.Tables[0].Rows[0]["money"].ToString());
				}
				if(ds.Tables[0].Rows[0]["add_time"].ToString()!="")
				{
					// Dates round-trip through ToString and DateTime.Parse, both using the current
					// culture, so parsing relies on that culture being the same for both calls.
					model.add_time=DateTime.Parse(ds.Tables[0].Rows[0]["add_time"].ToString());
				}
				if(ds.Tables[0].Rows[0]["oper_userid"].ToString()!="")
				{
					model.oper_userid=long.Parse(ds.Tables[0].Rows[0]["oper_userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["valid"].ToString()!="")
				{
					// valid, bankType and HangBiaoShi are sent as Int on insert and update but
					// read back with long.Parse, which accepts any int value.
					model.valid=long.Parse(ds.Tables[0].Rows[0]["valid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["valid_time"].ToString()!="")
				{
					model.valid_time=DateTime.Parse(ds.Tables[0].Rows[0]["valid_time"].ToString());
				}
				model.valid_info=ds.Tables[0].Rows[0]["valid_info"].ToString();
                model.v_pmode = ds.Tables[0].Rows[0]["v_pmode"].ToString();
                model.md5info = ds.Tables[0].Rows[0]["md5info"].ToString();
                if (ds.Tables[0].Rows[0]["bankType"].ToString() != "")
                {
                    model.bankType = long.Parse(ds.Tables[0].Rows[0]["bankType"].ToString());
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
		/// 获得记录总数
		/// </summary>
		public int  GetListCount(string strWhere)
		{
			// strWhere must not be null because Trim is called on it; empty or whitespace-only
			// text means no where clause, and any other text is appended verbatim after " where ".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM chinaBank_order ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // count(*) always yields one row, so ExecuteScalar returns a value here; it is turned
            // into text and parsed back to int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Same filter rule as GetListCount; a blank strWhere returns every row of the table in
			// one DataTable.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,order_id,siteid,sitedates,sitespace,money,add_time,oper_userid,valid,valid_time,valid_info,v_pmode,md5info,bankType,HangBiaoShi ");
			strSql.Append(" FROM chinaBank_order ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}

        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of zero or less omits the top clause and returns every matching row. Example:
			// Top=10, strWhere="valid=1", filedOrder="id desc" produces select top 10 ... FROM
			// chinaBank_order where valid=1 order by id desc.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,order_id,siteid,sitedates,sitespace,money,add_time,oper_userid,valid,valid_time,valid_info,v_pmode,md5info,bankType,HangBiaoShi ");
			strSql.Append(" FROM chinaBank_order ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder must also be non-null; it is appended as-is, so it may list several
			// columns with directions.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}
	    /// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The exec statement passes values positionally, so their order in this text must
			// match the procedure's declared parameter order, not merely the array order.
			strSql.Append("exec UP_GetRecordByPage ");
			strSql.Append(" @tblName,");
			strSql.Append(" @fldName,");
			strSql.Append(" @PageSize,");
			strSql.Append(" @PageIndex,");
			strSql.Append(" @IsReCount,");
			strSql.Append(" @OrderType,");
			strSql.Append(" @strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			// Table name and the field name hangbiaoshi are fixed here, IsReCount is always 0, and
			// OrderType goes in as a bit; how these are used is decided inside the procedure.
			parameters[0].Value = "chinaBank_order";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// Also positional: ten values in this order, which the array below mirrors one for
			// one.
			strSql.Append("exec UP_GetRecordByPageOrder ");
			strSql.Append(" @tblName,");
            strSql.Append(" @fldName,");
            strSql.Append(" @OrderfldName,");
            strSql.Append(" @StatfldName,");
            strSql.Append(" @TotalCount,");
            strSql.Append(" @PageSize,");
			strSql.Append(" @PageIndex,");
			strSql.Append(" @IsReCount,");
			strSql.Append(" @OrderType,");
			strSql.Append(" @strWhere");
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
			parameters[0].Value = "chinaBank_order";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string, and the caller's long TotalCount is
            // written into an Int parameter.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			// IsReCount is fixed at 0 as in the other paging overload; ShowFldName, OrderfldName
			// and strWhere are passed through unchanged from the caller.
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}



	}
}
