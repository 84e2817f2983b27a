/*
 * SQL Server data access for the wap5_htmlContent table, whose rows are addressed by id together
 * with siteid. It builds parameterized insert, update, delete and single-row select commands, plus
 * list queries that take a caller-supplied where text. Everything runs through DbHelperSQL on a
 * connection string resolved once in the constructor. Add returns the new identity. GetModel maps
 * a row onto nullable model properties, leaving null columns at their defaults. Paging is
 * delegated to two stored procedures.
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
	/// 数据访问类:wap5_htmlContent
	/// </summary>
	public partial class wap5_htmlContent_DAL
	{
		/// <summary>
		/// The shared default is replaced by the constructor's InstanceName before any command
		/// runs.
		/// </summary>
		string _InstanceName = PubConstant._InstanceName;
		string _ConnStr = "";
        public wap5_htmlContent_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
			 _ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(BralaRia.ClassManager.Model.wap5_htmlContent_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap5_htmlContent(");
			strSql.Append("siteid,classid,contenttype,subject,intro,htmlText,created,user_id,readnum,httphittest,ispurview,roleid,filename,pic,rank,isrecommend,Displaytype,linkurl,titlecolor,numid,model)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@classid,@contenttype,@subject,@intro,@htmlText,@created,@user_id,@readnum,@httphittest,@ispurview,@roleid,@filename,@pic,@rank,@isrecommend,@Displaytype,@linkurl,@titlecolor,@numid,@model)");
			// Appending "select @@identity" makes the insert batch return the id just created.
			strSql.Append(";select @@identity");
			// Size hints of 8 and 4 on BigInt and Int match those types' byte widths; the varchar
			// sizes set the parameter lengths sent for subject, filename, pic, linkurl, titlecolor
			// and model.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt,8),
					new SqlParameter("@classid", SqlDbType.BigInt,8),
					new SqlParameter("@contenttype", SqlDbType.Int,4),
					new SqlParameter("@subject", SqlDbType.VarChar,64),
					new SqlParameter("@intro", SqlDbType.NVarChar),
					new SqlParameter("@htmlText", SqlDbType.NVarChar),
					new SqlParameter("@created", SqlDbType.DateTime),
					new SqlParameter("@user_id", SqlDbType.BigInt,8),
					new SqlParameter("@readnum", SqlDbType.BigInt,8),
					new SqlParameter("@httphittest", SqlDbType.DateTime),
					new SqlParameter("@ispurview", SqlDbType.BigInt,8),
					new SqlParameter("@roleid", SqlDbType.BigInt,8),
					new SqlParameter("@filename", SqlDbType.VarChar,64),
					new SqlParameter("@pic", SqlDbType.VarChar,128),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@isrecommend", SqlDbType.Int,4),
					new SqlParameter("@Displaytype", SqlDbType.Int,4),
					new SqlParameter("@linkurl", SqlDbType.VarChar,128),
					new SqlParameter("@titlecolor", SqlDbType.VarChar,64),
					new SqlParameter("@numid", SqlDbType.BigInt),
					new SqlParameter("@model", SqlDbType.VarChar,64)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.classid;
			parameters[2].Value = model.contenttype;
			parameters[3].Value = model.subject;
			parameters[4].Value = model.intro;
			parameters[5].Value = model.htmlText;
			parameters[6].Value = model.created;
			parameters[7].Value = model.user_id;
			parameters[8].Value = model.readnum;
			parameters[9].Value = model.httphittest;
			parameters[10].Value = model.ispurview;
			parameters[11].Value = model.roleid;
			parameters[12].Value = model.filename;
			parameters[13].Value = model.pic;
			parameters[14].Value = model.rank;
			parameters[15].Value = model.isrecommend;
			parameters[16].Value = model.Displaytype;
			// The model property is spelled linkUrl while the column is linkurl.
			parameters[17].Value = model.linkUrl;
			parameters[18].Value = model.titlecolor;
			parameters[19].Value = model.numid;
			parameters[20].Value = model.model;

			object obj = DbHelperSQL.GetSingle(_ConnStr,strSql.ToString(),parameters);
			if (obj == null)
			{
				// A null scalar result is reported as 0.
				return 0;
			}
			else
			{
				// An identity above int.MaxValue would make Convert.ToInt32 throw an
				// OverflowException.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap5_htmlContent_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap5_htmlContent set ");
			strSql.Append("classid=@classid,");
			strSql.Append("contenttype=@contenttype,");
			strSql.Append("subject=@subject,");
			strSql.Append("intro=@intro,");
			strSql.Append("htmlText=@htmlText,");
			strSql.Append("created=@created,");
			strSql.Append("user_id=@user_id,");
			strSql.Append("readnum=@readnum,");
			strSql.Append("httphittest=@httphittest,");
			strSql.Append("ispurview=@ispurview,");
			strSql.Append("roleid=@roleid,");
			strSql.Append("filename=@filename,");
			strSql.Append("pic=@pic,");
			strSql.Append("rank=@rank,isrecommend=@isrecommend,");
			strSql.Append("Displaytype=@Displaytype,");
			strSql.Append("linkurl=@linkurl,");
			strSql.Append("titlecolor=@titlecolor,");
			strSql.Append("numid=@numid,");
			strSql.Append("model=@model");
			// id and siteid form the key, so siteid is never changed by an update and a row is
			// updated only if it belongs to the model's site.
			strSql.Append(" where id=@id and   siteid=@siteid ");
			SqlParameter[] parameters = {
					new SqlParameter("@classid", SqlDbType.BigInt,8),
					new SqlParameter("@contenttype", SqlDbType.Int,4),
					new SqlParameter("@subject", SqlDbType.VarChar,64),
					new SqlParameter("@intro", SqlDbType.NVarChar),
					new SqlParameter("@htmlText", SqlDbType.NVarChar),
					new SqlParameter("@created", SqlDbType.DateTime),
					new SqlParameter("@user_id", SqlDbType.BigInt,8),
					new SqlParameter("@readnum", SqlDbType.BigInt,8),
					new SqlParameter("@httphittest", SqlDbType.DateTime),
					new SqlParameter("@ispurview", SqlDbType.BigInt,8),
					new SqlParameter("@roleid", SqlDbType.BigInt,8),
					new SqlParameter("@filename", SqlDbType.VarChar,64),
					new SqlParameter("@pic", SqlDbType.VarChar,128),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@isrecommend", SqlDbType.Int,4),
					new SqlParameter("@Displaytype", SqlDbType.Int,4),
					new SqlParameter("@linkurl", SqlDbType.VarChar,128),
					new SqlParameter("@titlecolor", SqlDbType.VarChar,64),
					new SqlParameter("@numid", SqlDbType.BigInt),
					new SqlParameter("@model", SqlDbType.VarChar,64),
					new SqlParameter("@id", SqlDbType.BigInt,8),
					new SqlParameter("@siteid", SqlDbType.BigInt,8)};
			parameters[0].Value = model.classid;
			parameters[1].Value = model.contenttype;
			parameters[2].Value = model.subject;
			parameters[3].Value = model.intro;
			parameters[4].Value = model.htmlText;
			parameters[5].Value = model.created;
			parameters[6].Value = model.user_id;
			parameters[7].Value = model.readnum;
			parameters[8].Value = model.httphittest;
			parameters[9].Value = model.ispurview;
			parameters[10].Value = model.roleid;
			parameters[11].Value = model.filename;
			parameters[12].Value = model.pic;
			parameters[13].Value = model.rank;
			parameters[14].Value = model.isrecommend;
			parameters[15].Value = model.Displaytype;
			parameters[16].Value = model.linkUrl;
			parameters[17].Value = model.titlecolor;
			parameters[18].Value = model.numid;
			parameters[19].Value = model.model;
			// The two key parameters come last in the array, matching the where clause rather than
			// the set list.
			parameters[20].Value = model.id;
			parameters[21].Value = model.siteid;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long siteid,long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap5_htmlContent ");
			// Both values must match, so an id belonging to another site deletes nothing.
			strSql.Append(" where id=@id and siteid=@siteid");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt,8) ,            
					new SqlParameter("@siteid", SqlDbType.BigInt,8)           
			};
			parameters[0].Value = id;
			parameters[1].Value = siteid;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}


		/// <summary>
		/// 删除一个栏目下的数据
		/// </summary>
		public void DeleteFromClassID(long siteid, long classid)
		{

			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from wap5_htmlContent ");
			// Deletes every row with this classid in the site, whatever its id; for example
			// (siteid 2, classid 5) removes all of site 2's rows in class 5.
			strSql.Append(" where classid=@classid and siteid=@siteid");
			SqlParameter[] parameters = {
					new SqlParameter("@classid", SqlDbType.BigInt,8) ,            
					new SqlParameter("@siteid", SqlDbType.BigInt,8)           
			};
			parameters[0].Value = classid;
			parameters[1].Value = siteid;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap5_htmlContent_Model GetModel(long siteid,long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 together with the id and siteid filter yields at most one row.
			strSql.Append("select top 1 id,siteid,classid,contenttype,subject,intro,htmlText,created,user_id,readnum,httphittest,ispurview,roleid,filename,pic,rank,isrecommend,Displaytype,linkurl,titlecolor,numid,model from wap5_htmlContent ");
			strSql.Append(" where id=@id and siteid=@siteid ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt,8),            
					new SqlParameter("@siteid", SqlDbType.BigInt,8)           
			};
			parameters[0].Value = id;
			parameters[1].Value = siteid;

			BralaRia.ClassManager.Model.wap5_htmlContent_Model model=new BralaRia.ClassManager.Model.wap5_htmlContent_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// No row gives null, so callers must check before reading the model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() returns "", so each empty check leaves a nullable property
				// null when its column is null.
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
				if(ds.Tables[0].Rows[0]["contenttype"].ToString()!="")
				{
					// contenttype, isrecommend and Displaytype are parsed as int to match their
					// int? properties; the rest of the numeric columns are parsed as long.
					model.contenttype=int.Parse(ds.Tables[0].Rows[0]["contenttype"].ToString());
				}
				model.subject=ds.Tables[0].Rows[0]["subject"].ToString();
				// String columns are copied without a check, so a null column becomes "" in the
				// model rather than null.
				model.intro=ds.Tables[0].Rows[0]["intro"].ToString();
				model.htmlText = ds.Tables[0].Rows[0]["htmlText"].ToString();
				if(ds.Tables[0].Rows[0]["created"].ToString()!="")
				{
					model.created=DateTime.Parse(ds.Tables[0].Rows[0]["created"].ToString());
				}
				if(ds.Tables[0].Rows[0]["user_id"].ToString()!="")
				{
					model.user_id=long.Parse(ds.Tables[0].Rows[0]["user_id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["readnum"].ToString()!="")
				{
					model.readnum=long.Parse(ds.Tables[0].Rows[0]["readnum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["httphittest"].ToString()!="")
				{
					model.httphittest=DateTime.Parse(ds.Tables[0].Rows[0]["httphittest"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ispurview"].ToString()!="")
				{
					model.ispurview=long.Parse(ds.Tables[0].Rows[0]["ispurview"].ToString());
				}
				if(ds.Tables[0].Rows[0]["roleid"].ToString()!="")
				{
					model.roleid=long.Parse(ds.Tables[0].Rows[0]["roleid"].ToString());
				}
				model.filename=ds.Tables[0].Rows[0]["filename"].ToString();
				model.pic=ds.Tables[0].Rows[0]["pic"].ToString();
				if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
				{
					model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isrecommend"].ToString()!="")
				{
					model.isrecommend=int.Parse(ds.Tables[0].Rows[0]["isrecommend"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Displaytype"].ToString()!="")
				{
					model.Displaytype=int.Parse(ds.Tables[0].Rows[0]["Displaytype"].ToString());
				}
				// DataTable column lookup is case-insensitive by default, so "linkUrl" finds the
				// linkurl column selected above.
				model.linkUrl=ds.Tables[0].Rows[0]["linkUrl"].ToString();
				model.titlecolor=ds.Tables[0].Rows[0]["titlecolor"].ToString();
				if(ds.Tables[0].Rows[0]["numid"].ToString()!="")
				{
					model.numid=long.Parse(ds.Tables[0].Rows[0]["numid"].ToString());
				}
				model.model=ds.Tables[0].Rows[0]["model"].ToString();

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
			strSql.Append("select count(id)");
			strSql.Append(" FROM wap5_htmlContent ");
			// strWhere must not be null because Trim is called on it; empty or whitespace means
			// all rows are counted.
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
			// These are the same 22 columns that GetModel reads, so rows from this DataSet line up
			// with the model's properties.
			strSql.Append("select id,siteid,classid,contenttype,subject,intro,htmlText,created,user_id,readnum,httphittest,ispurview,roleid,filename,pic,rank,isrecommend,Displaytype,linkurl,titlecolor,numid,model ");
			strSql.Append(" FROM wap5_htmlContent ");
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
			// A positive Top adds a limit; for example Top=3 gives "select  top 3 id,...", while
			// Top=0 returns all matching rows.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,classid,contenttype,subject,intro,htmlText,created,user_id,readnum,httphittest,ispurview,roleid,filename,pic,rank,isrecommend,Displaytype,linkurl,titlecolor,numid,model ");
			strSql.Append(" FROM wap5_htmlContent ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is inserted verbatim after "order by"; an empty value leaves the row
			// order to the database.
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
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar, 255),
					new SqlParameter("@fldName", SqlDbType.VarChar, 255),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Int),
					new SqlParameter("@strWhere", SqlDbType.VarChar,1000),
					};
			parameters[0].Value = "wap5_htmlContent";
			// The table name and key column are fixed, so callers control only page size, page
			// index, order type and filter.
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = OrderType;
			parameters[5].Value = strWhere;	
			// The procedure is run as a stored procedure, with "ds" passed as the name for its
			// result.
			return DbHelperSQL.RunProcedure(_ConnStr,"UP_GetRecordByPage",parameters,"ds");
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// The text exec binds these parameters by name in this order, so the array below must
			// keep the same names.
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
			parameters[0].Value = "wap5_htmlContent";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is always empty and IsReCount always 0; TotalCount is whatever the
			// caller supplies.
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
