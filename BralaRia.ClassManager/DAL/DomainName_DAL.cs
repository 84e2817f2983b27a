/*
 * Reads and writes rows of the DomainName table through DbHelperSQL. The constructor resolves a
 * connection string once from an instance name, and every method reuses it. Add, Update and Delete
 * build SQL text with bound parameters and run it as a non-query. The two GetModel overloads read
 * at most one row, copy its columns into a DomainName_Model, and return null when nothing matches.
 * The list methods return a DataSet, either from SQL built around a caller-supplied condition and
 * order or from one of two paging stored procedures. Nothing in the class reassigns its fields
 * after construction, so one instance serves any order of calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	///数据访问类:DomainName
	/// </summary>
	public class DomainName_DAL
	{
        //配置文件连接参数：实例名
        string _InstanceName = "";
        //连接字符串
        string _ConnStr = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="InstanceName">配置文件连接参数：实例名</param>
        public DomainName_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is looked up only here, so a later change to the configured
            // connection is not seen by this instance, and every query below reuses _ConnStr.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 获得行标识（固定返回0）
        /// </summary>
        public long GetHangBiaoShi()
        {
            // Returns the constant 0 whatever the table holds, and runs no query.
            return 0;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.DomainName_Model model)
		{
			// The column list and the values list must stay in the same order, and each @name must
			// match a SqlParameter below. ID is not listed, so Add never writes model.ID and does
			// not return the new row's ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into DomainName(");
			strSql.Append("domain,realpath,length,isJump,filter,title,siteimg,sitebanner,email,tel,copyright,siteid,sitespace,isUseDNS,siteDates,isCheck,isclose,remark,infolock,infoclose,infodomainname)");
			strSql.Append(" values (");
			strSql.Append("@domain,@realpath,@length,@isJump,@filter,@title,@siteimg,@sitebanner,@email,@tel,@copyright,@siteid,@sitespace,@isUseDNS,@siteDates,@isCheck,@isclose,@remark,@infolock,@infoclose,@infodomainname)");
			// No sizes are given, so SqlClient sizes each string parameter from its value. The
			// three info columns go as NText and the rest as NVarChar, Int, BigInt or SmallInt,
			// matching the table's types.
			SqlParameter[] parameters = {
					new SqlParameter("@domain", SqlDbType.NVarChar),
					new SqlParameter("@realpath", SqlDbType.NVarChar),
					new SqlParameter("@length", SqlDbType.Int),
					new SqlParameter("@isJump", SqlDbType.Int),
					new SqlParameter("@filter", SqlDbType.NVarChar),
					new SqlParameter("@title", SqlDbType.NVarChar),
					new SqlParameter("@siteimg", SqlDbType.NVarChar),
					new SqlParameter("@sitebanner", SqlDbType.NVarChar),
					new SqlParameter("@email", SqlDbType.NVarChar),
					new SqlParameter("@tel", SqlDbType.NVarChar),
					new SqlParameter("@copyright", SqlDbType.NVarChar),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@sitespace", SqlDbType.BigInt),
					new SqlParameter("@isUseDNS", SqlDbType.Int),
					new SqlParameter("@siteDates", SqlDbType.BigInt),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@isclose", SqlDbType.SmallInt),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@infolock", SqlDbType.NText),
					new SqlParameter("@infoclose", SqlDbType.NText),
					new SqlParameter("@infodomainname", SqlDbType.NText)};
			// Values are set by array index, so index i here must match the i-th parameter
			// declared above. A string field left null, rather than DBNull, makes SqlClient treat
			// that parameter as not supplied, and the insert then fails.
			parameters[0].Value = model.domain;
			parameters[1].Value = model.realpath;
			parameters[2].Value = model.length;
			parameters[3].Value = model.isJump;
			parameters[4].Value = model.filter;
			parameters[5].Value = model.title;
			parameters[6].Value = model.siteimg;
			parameters[7].Value = model.sitebanner;
			parameters[8].Value = model.email;
			parameters[9].Value = model.tel;
			parameters[10].Value = model.copyright;
			parameters[11].Value = model.siteid;
			parameters[12].Value = model.sitespace;
			parameters[13].Value = model.isUseDNS;
			parameters[14].Value = model.siteDates;
			parameters[15].Value = model.isCheck;
			parameters[16].Value = model.isclose;
			parameters[17].Value = model.remark;
			parameters[18].Value = model.infolock;
			parameters[19].Value = model.infoclose;
			parameters[20].Value = model.infodomainname;

			// The insert runs as plain text, and nothing is returned to the caller.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.DomainName_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ID is overwritten from the model. Any field the caller did not
			// fill is written back as whatever the model holds, such as an empty string or a
			// default number.
			strSql.Append("update DomainName set ");
			strSql.Append("domain=@domain,");
			strSql.Append("realpath=@realpath,");
			strSql.Append("length=@length,");
			strSql.Append("isJump=@isJump,");
			strSql.Append("filter=@filter,");
			strSql.Append("title=@title,");
			strSql.Append("siteimg=@siteimg,");
			strSql.Append("sitebanner=@sitebanner,");
			strSql.Append("email=@email,");
			strSql.Append("tel=@tel,");
			strSql.Append("copyright=@copyright,");
			strSql.Append("siteid=@siteid,");
			strSql.Append("sitespace=@sitespace,");
			strSql.Append("isUseDNS=@isUseDNS,");
			strSql.Append("siteDates=@siteDates,");
			strSql.Append("isCheck=@isCheck,");
			strSql.Append("isclose=@isclose,");
			strSql.Append("remark=@remark,");
			strSql.Append("infolock=@infolock,");
			strSql.Append("infoclose=@infoclose,");
			strSql.Append("infodomainname=@infodomainname");
			// The row is chosen only by ID. If no row has this ID, nothing changes and the method
			// gives no sign of it.
			strSql.Append(" where ID=@ID ");

			// @ID sits between @remark and @infolock, so this array's order differs from Add's,
			// and the value assignments below follow this order.
			SqlParameter[] parameters = {
					new SqlParameter("@domain", SqlDbType.NVarChar),
					new SqlParameter("@realpath", SqlDbType.NVarChar),
					new SqlParameter("@length", SqlDbType.Int),
					new SqlParameter("@isJump", SqlDbType.Int),
					new SqlParameter("@filter", SqlDbType.NVarChar),
					new SqlParameter("@title", SqlDbType.NVarChar),
					new SqlParameter("@siteimg", SqlDbType.NVarChar),
					new SqlParameter("@sitebanner", SqlDbType.NVarChar),
					new SqlParameter("@email", SqlDbType.NVarChar),
					new SqlParameter("@tel", SqlDbType.NVarChar),
					new SqlParameter("@copyright", SqlDbType.NVarChar),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@sitespace", SqlDbType.BigInt),
					new SqlParameter("@isUseDNS", SqlDbType.Int),
					new SqlParameter("@siteDates", SqlDbType.BigInt),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@isclose", SqlDbType.SmallInt),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@infolock", SqlDbType.NText),
					new SqlParameter("@infoclose", SqlDbType.NText),
					new SqlParameter("@infodomainname", SqlDbType.NText)};
			parameters[0].Value = model.domain;
			parameters[1].Value = model.realpath;
			parameters[2].Value = model.length;
			parameters[3].Value = model.isJump;
			parameters[4].Value = model.filter;
			parameters[5].Value = model.title;
			parameters[6].Value = model.siteimg;
			parameters[7].Value = model.sitebanner;
			parameters[8].Value = model.email;
			parameters[9].Value = model.tel;
			parameters[10].Value = model.copyright;
			parameters[11].Value = model.siteid;
			parameters[12].Value = model.sitespace;
			parameters[13].Value = model.isUseDNS;
			parameters[14].Value = model.siteDates;
			parameters[15].Value = model.isCheck;
			parameters[16].Value = model.isclose;
			parameters[17].Value = model.remark;
			// Index 18 is @ID, so the info fields shift to indexes 19 to 21, one higher than in
			// Add. Reordering the declarations without the assignments would send values to the
			// wrong columns.
			parameters[18].Value = model.ID;
			parameters[19].Value = model.infolock;
			parameters[20].Value = model.infoclose;
			parameters[21].Value = model.infodomainname;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long HangBiaoShi)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from DomainName ");
			// The same ID is matched here as in Update and GetModel. A value with no matching row
			// leaves the table unchanged.
			strSql.Append(" where ID=@HangBiaoShi ");
			SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 返回一个实体类
		/// </summary>
		public BralaRia.ClassManager.Model.DomainName_Model GetModel(long HangBiaoShi)
		{
			StringBuilder strSql=new StringBuilder();
			// top 1 caps the result at a single row.
			strSql.Append("select  top 1 ID,domain,realpath,length,isJump,filter,title,siteimg,sitebanner,email,tel,copyright,siteid,sitespace,isUseDNS,siteDates,isCheck,isclose,remark,infolock,infoclose,infodomainname from DomainName ");
			strSql.Append(" where ID=@HangBiaoShi");
			SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;

			// The model is created before the query but is returned only when a row comes back;
			// otherwise the method returns null.
			BralaRia.ClassManager.Model.DomainName_Model model =new BralaRia.ClassManager.Model.DomainName_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL turns into an empty string through ToString. Numeric columns are
				// therefore parsed only when the text is non-empty and otherwise keep the new
				// model's value, while text columns take the empty string directly. For example, a
				// NULL siteid leaves model.siteid untouched, but a NULL title sets model.title to
				// "".
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.domain=ds.Tables[0].Rows[0]["domain"].ToString();
				model.realpath=ds.Tables[0].Rows[0]["realpath"].ToString();
				if(ds.Tables[0].Rows[0]["length"].ToString()!="")
				{
					// Numbers travel through their text. An Int column holding 42 reads as "42"
					// and long.Parse turns it into 42L.
					model.length=long.Parse(ds.Tables[0].Rows[0]["length"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isJump"].ToString()!="")
				{
					model.isJump=long.Parse(ds.Tables[0].Rows[0]["isJump"].ToString());
				}
				model.filter=ds.Tables[0].Rows[0]["filter"].ToString();
				model.title=ds.Tables[0].Rows[0]["title"].ToString();
				model.siteimg=ds.Tables[0].Rows[0]["siteimg"].ToString();
				model.sitebanner=ds.Tables[0].Rows[0]["sitebanner"].ToString();
				model.email=ds.Tables[0].Rows[0]["email"].ToString();
				model.tel=ds.Tables[0].Rows[0]["tel"].ToString();
				model.copyright=ds.Tables[0].Rows[0]["copyright"].ToString();
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sitespace"].ToString()!="")
				{
					model.sitespace=long.Parse(ds.Tables[0].Rows[0]["sitespace"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isUseDNS"].ToString()!="")
				{
					model.isUseDNS=long.Parse(ds.Tables[0].Rows[0]["isUseDNS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteDates"].ToString()!="")
				{
					model.siteDates=long.Parse(ds.Tables[0].Rows[0]["siteDates"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isCheck"].ToString()!="")
				{
					// SmallInt columns such as isCheck take the same path into a long. A stored 1
					// becomes "1" and then 1L.
					model.isCheck=long.Parse(ds.Tables[0].Rows[0]["isCheck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isclose"].ToString()!="")
				{
					model.isclose=long.Parse(ds.Tables[0].Rows[0]["isclose"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				model.infolock=ds.Tables[0].Rows[0]["infolock"].ToString();
				model.infoclose=ds.Tables[0].Rows[0]["infoclose"].ToString();
				// The three NText columns are read the same way as the NVarChar ones.
				model.infodomainname=ds.Tables[0].Rows[0]["infodomainname"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 返回一个实体类
		/// </summary>
		public BralaRia.ClassManager.Model.DomainName_Model GetModel(string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 ID,domain,realpath,length,isJump,filter,title,siteimg,sitebanner,email,tel,copyright,siteid,sitespace,isUseDNS,siteDates,isCheck,isclose,remark,infolock,infoclose,infodomainname from DomainName where ");
            // strWhere is appended as is after where, with no empty check. The caller must pass a
            // complete condition such as "isclose=0", and an empty string leaves a trailing where
            // that SQL Server rejects. With no order by, top 1 returns whichever matching row the
            // server yields first.
            strSql.Append(strWhere);

            BralaRia.ClassManager.Model.DomainName_Model model =new BralaRia.ClassManager.Model.DomainName_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
				// This mapping repeats the one in the ID overload, so both must change together
				// when a column is added or retyped.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.domain=ds.Tables[0].Rows[0]["domain"].ToString();
				model.realpath=ds.Tables[0].Rows[0]["realpath"].ToString();
				if(ds.Tables[0].Rows[0]["length"].ToString()!="")
				{
					model.length=long.Parse(ds.Tables[0].Rows[0]["length"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isJump"].ToString()!="")
				{
					model.isJump=long.Parse(ds.Tables[0].Rows[0]["isJump"].ToString());
				}
				model.filter=ds.Tables[0].Rows[0]["filter"].ToString();
				model.title=ds.Tables[0].Rows[0]["title"].ToString();
				model.siteimg=ds.Tables[0].Rows[0]["siteimg"].ToString();
				model.sitebanner=ds.Tables[0].Rows[0]["sitebanner"].ToString();
				model.email=ds.Tables[0].Rows[0]["email"].ToString();
				model.tel=ds.Tables[0].Rows[0]["tel"].ToString();
				model.copyright=ds.Tables[0].Rows[0]["copyright"].ToString();
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sitespace"].ToString()!="")
				{
					model.sitespace=long.Parse(ds.Tables[0].Rows[0]["sitespace"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isUseDNS"].ToString()!="")
				{
					model.isUseDNS=long.Parse(ds.Tables[0].Rows[0]["isUseDNS"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteDates"].ToString()!="")
				{
					model.siteDates=long.Parse(ds.Tables[0].Rows[0]["siteDates"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isCheck"].ToString()!="")
				{
					model.isCheck=long.Parse(ds.Tables[0].Rows[0]["isCheck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isclose"].ToString()!="")
				{
					model.isclose=long.Parse(ds.Tables[0].Rows[0]["isclose"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				model.infolock=ds.Tables[0].Rows[0]["infolock"].ToString();
				model.infoclose=ds.Tables[0].Rows[0]["infoclose"].ToString();
				model.infodomainname=ds.Tables[0].Rows[0]["infodomainname"].ToString();
				return model;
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(ID)");
			strSql.Append(" FROM DomainName ");
			// strWhere is trimmed only to test whether it is blank, and blank text counts every
			// row. A null argument throws here before any query runs. count(ID) skips rows whose
			// ID is NULL.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString());
			// The scalar comes back as an object and is parsed through its text. A count of 17
			// becomes "17" and then 17.
			return int.Parse(obj.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,domain,realpath,length,isJump,filter,title,siteimg,sitebanner,email,tel,copyright,siteid,sitespace,isUseDNS,siteDates,isCheck,isclose,remark,infolock,infoclose,infodomainname ");
			strSql.Append(" FROM DomainName ");
			// A blank condition returns the whole table in one DataSet. No order by is added, so
			// row order is whatever the server returns.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less drops the top clause and returns every matching row.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,domain,realpath,length,isJump,filter,title,siteimg,sitebanner,email,tel,copyright,siteid,sitespace,isUseDNS,siteDates,isCheck,isclose,remark,infolock,infoclose,infodomainname ");
			strSql.Append(" FROM DomainName ");
			if(strWhere.Trim()!="")
			{
				// Example: with Top=5, strWhere="isclose=0" and filedOrder="ID desc", the text
				// becomes "select  top 5 ID,... FROM DomainName  where isclose=0 order by ID
				// desc".
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				// filedOrder is appended as is, so it may list several columns with directions,
				// such as "siteid, ID desc". A blank value leaves the order up to the server.
				strSql.Append(" order by " + filedOrder);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表 存储过程1
		/// </summary>
		public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			// Runs stored procedure UP_GetRecordByPage through an exec statement in text mode. The
			// table and key field are fixed to DomainName and ID, and only page size, page index,
			// order type and condition come from the caller.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			// Parameter index i pairs with the i-th declaration above. IsReCount is always sent as
			// 0 by this overload.
			parameters[0].Value = "DomainName";
			parameters[1].Value = "ID";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			// strWhere is passed as a parameter value, so how it is applied is decided inside the
			// stored procedure.
			parameters[6].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 分页获取数据列表  存储过程2
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
            StringBuilder strSql = new StringBuilder();
            // Calls UP_GetRecordByPageOrder. Unlike the first paging overload, here the caller
            // chooses the shown columns, the ordering column and a TotalCount.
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
			parameters[0].Value = "DomainName";
			// @fldName carries ShowFldName here, while the other paging overload sends the key
			// column ID in that slot.
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// @StatfldName is always sent as an empty string, and IsReCount is always sent as 0.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
            // Like the other list methods, this returns the DataSet as it comes from DbHelperSQL,
            // with no mapping to models.
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		#endregion  BasicMethod
	}
}
