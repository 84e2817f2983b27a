/*
 * Reads and writes rows of the wap2_mobile_UA table through the static DbHelperSQL helper, using a
 * connection string looked up once in the constructor. Each method builds one SQL text in a
 * StringBuilder, binds values as SqlParameters where it uses any, and runs it with ExecuteScalar,
 * ExecuteNonQuery or ExecuteDataset. Row reads copy DataRow columns onto wap2_mobile_UA_Model and
 * skip empty-string values for numeric columns. List methods either append caller-written filter
 * and order text, or pass paging arguments to the stored procedures UP_GetRecordByPage and
 * UP_GetRecordByPageOrder. Check and cancelCheck set ischeck to 0 or 1, and the grouped GetListVo
 * counts only rows whose ischeck is 0.
 */
using System.Data;
using System.Data.SqlClient;
using System;
using System.Collections.Generic;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类
	/// </summary>
	public class wap2_mobile_UA_DAL
	{
		/// <summary>
		/// 初始化数据库实例名
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		/// <summary>
		/// 初始化数据库连接字符串
		/// </summary>
		private string _ConnStr = "";
		/// <summary>
		/// The instance name is stored first and then resolved to a connection string, which every
		/// later call in this object reuses.
		/// </summary>
		public wap2_mobile_UA_DAL(string InstanceName)
		{   
			_InstanceName = InstanceName;
			_ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public long Add(BralaRia.ClassManager.Model.wap2_mobile_UA_Model model)
		{
			// The INSERT and the identity query go out as one batch, so one ExecuteScalar call
			// both inserts the row and returns its new id.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("insert into wap2_mobile_UA(");
			strSql.Append("nameCN,nameEN,Mode,Series,OSystem,widthpx,heightpx,version,ischeck,ismodify,userid,siteid,rand,addtime,showindex,remark)");
			strSql.Append(" values (");
			strSql.Append("@nameCN,@nameEN,@Mode,@Series,@OSystem,@widthpx,@heightpx,@version,@ischeck,@ismodify,@userid,@siteid,@rand,@addtime,@showindex,@remark)");
			strSql.Append(";select @@IDENTITY");
			// Parameters bind by name, but the Value assignments below go by array index, so a
			// parameter added here must also be assigned at its matching index.
			SqlParameter[] parameters = {
					new SqlParameter("@nameCN", SqlDbType.NVarChar),
					new SqlParameter("@nameEN", SqlDbType.NVarChar),
					new SqlParameter("@Mode", SqlDbType.NVarChar),
					new SqlParameter("@Series", SqlDbType.NVarChar),
					new SqlParameter("@OSystem", SqlDbType.NVarChar),
					new SqlParameter("@widthpx", SqlDbType.BigInt),
					new SqlParameter("@heightpx", SqlDbType.BigInt),
					new SqlParameter("@version", SqlDbType.NVarChar),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@ismodify", SqlDbType.NVarChar),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@rand", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@showindex", SqlDbType.BigInt),
					new SqlParameter("@remark", SqlDbType.NVarChar)};
			parameters[0].Value = model.nameCN;
			parameters[1].Value = model.nameEN;
			parameters[2].Value = model.Mode;
			parameters[3].Value = model.Series;
			parameters[4].Value = model.OSystem;
			parameters[5].Value = model.widthpx;
			parameters[6].Value = model.heightpx;
			parameters[7].Value = model.version;
			parameters[8].Value = model.ischeck;
			parameters[9].Value = model.ismodify;
			parameters[10].Value = model.userid;
			parameters[11].Value = model.siteid;
			parameters[12].Value = model.rand;
			parameters[13].Value = model.addtime;
			// The model property is showIndex, while the column and parameter are showindex.
			parameters[14].Value = model.showIndex;
			parameters[15].Value = model.remark;

			// ExecuteScalar returns the first column of the first row, which here is the
			// @@IDENTITY value from the second statement.
			object obj = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if (obj == null)
			{
				// When nothing comes back, the caller gets 1 instead of an id.
				return 1;
			}
			else
			{
				// Convert.ToInt32 turns the numeric identity value into an int, which widens to
				// the long return type; an id above Int32.MaxValue makes Convert throw
				// OverflowException.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap2_mobile_UA_Model model)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update wap2_mobile_UA set ");
			strSql.Append("nameCN=@nameCN,");
			strSql.Append("nameEN=@nameEN,");
			strSql.Append("Mode=@Mode,");
			strSql.Append("Series=@Series,");
			strSql.Append("OSystem=@OSystem,");
			strSql.Append("widthpx=@widthpx,");
			strSql.Append("heightpx=@heightpx,");
			strSql.Append("version=@version,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("ismodify=@ismodify,");
			strSql.Append("userid=@userid,");
			strSql.Append("siteid=@siteid,");
			strSql.Append("rand=@rand,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("showindex=@showindex,");
			strSql.Append("remark=@remark");
			// The row is matched only by id; every other column is overwritten with the model's
			// values, so fields the caller left unset are written as the model's defaults.
			strSql.Append(" where id=@id  ");
			// @id is first in this array but last in the SQL text; binding is by name, so only the
			// index pairing with the Value lines below matters.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@nameCN", SqlDbType.NVarChar),
					new SqlParameter("@nameEN", SqlDbType.NVarChar),
					new SqlParameter("@Mode", SqlDbType.NVarChar),
					new SqlParameter("@Series", SqlDbType.NVarChar),
					new SqlParameter("@OSystem", SqlDbType.NVarChar),
					new SqlParameter("@widthpx", SqlDbType.BigInt),
					new SqlParameter("@heightpx", SqlDbType.BigInt),
					new SqlParameter("@version", SqlDbType.NVarChar),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@ismodify", SqlDbType.NVarChar),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@rand", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@showindex", SqlDbType.BigInt),
					new SqlParameter("@remark", SqlDbType.NVarChar)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.nameCN;
			parameters[2].Value = model.nameEN;
			parameters[3].Value = model.Mode;
			parameters[4].Value = model.Series;
			parameters[5].Value = model.OSystem;
			parameters[6].Value = model.widthpx;
			parameters[7].Value = model.heightpx;
			parameters[8].Value = model.version;
			parameters[9].Value = model.ischeck;
			parameters[10].Value = model.ismodify;
			parameters[11].Value = model.userid;
			parameters[12].Value = model.siteid;
			parameters[13].Value = model.rand;
			parameters[14].Value = model.addtime;
			parameters[15].Value = model.showIndex;
			parameters[16].Value = model.remark;

			// The affected-row count is discarded, so an id that matches no row passes without any
			// error.
			BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("delete from wap2_mobile_UA ");
			// A missing id deletes nothing and raises no error.
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// Sets ischeck to 0 for one row; the grouped GetListVo counts only rows in this state.
		/// </summary>
		public void Check(long id)
		{
			
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update wap2_mobile_UA set ischeck=0 ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// Sets ischeck back to 1, which drops the row from the grouped counts in
		/// GetListVo(string).
		/// </summary>
		public void cancelCheck(long id)
		{
			
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update wap2_mobile_UA set ischeck=1 ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap2_mobile_UA_Model GetModel(long id)
		{
			
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			// TOP 1 limits the result to one row even if id were not unique.
			strSql.Append("select  top 1 id,nameCN,nameEN,Mode,Series,OSystem,widthpx,heightpx,version,ischeck,ismodify,userid,siteid,rand,addtime,showindex,remark from wap2_mobile_UA ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap2_mobile_UA_Model model=new BralaRia.ClassManager.Model.wap2_mobile_UA_Model();
			// GetModel returns a model only when the id matches a row; otherwise it returns null.
			DataSet ds=BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column arrives as DBNull, whose ToString() is an empty string, so each
				// check leaves that model field at its default instead of calling long.Parse on
				// "".
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				// String columns are copied without a check, so a NULL here becomes an empty
				// string.
				model.nameCN=ds.Tables[0].Rows[0]["nameCN"].ToString();
				model.nameEN=ds.Tables[0].Rows[0]["nameEN"].ToString();
				model.Mode=ds.Tables[0].Rows[0]["Mode"].ToString();
				model.Series=ds.Tables[0].Rows[0]["Series"].ToString();
				model.OSystem=ds.Tables[0].Rows[0]["OSystem"].ToString();
				if(ds.Tables[0].Rows[0]["widthpx"].ToString()!="")
				{
					model.widthpx=long.Parse(ds.Tables[0].Rows[0]["widthpx"].ToString());
				}
				if(ds.Tables[0].Rows[0]["heightpx"].ToString()!="")
				{
					model.heightpx=long.Parse(ds.Tables[0].Rows[0]["heightpx"].ToString());
				}
				if(ds.Tables[0].Rows[0]["version"].ToString()!="")
				{
					model.version=ds.Tables[0].Rows[0]["version"].ToString();
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ismodify"].ToString()!="")
				{
					model.ismodify=ds.Tables[0].Rows[0]["ismodify"].ToString();
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rand"].ToString()!="")
				{
					model.rand=long.Parse(ds.Tables[0].Rows[0]["rand"].ToString());
				}
				// addtime is parsed without the empty check, so a NULL addtime makes
				// DateTime.Parse("") throw FormatException.
				model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				if(ds.Tables[0].Rows[0]["showindex"].ToString()!="")
				{
					model.showIndex=long.Parse(ds.Tables[0].Rows[0]["showindex"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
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
		public int GetListCount(string strWhere)
		{
			// strWhere is placed as raw SQL after " where ", so it must be a full, valid
			// condition; a null strWhere throws on Trim().
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap2_mobile_UA ");
			// A blank or whitespace-only filter counts the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(this._ConnStr,CommandType.Text,strSql.ToString());
			// COUNT(*) always yields one row, so obj is read directly.
			return int.Parse(obj.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns the raw DataSet; the caller reads Tables[0] and maps its columns.
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select id,nameCN,nameEN,Mode,Series,OSystem,widthpx,heightpx,version,ischeck,ismodify,userid,siteid,rand,addtime,showindex,remark ");
			strSql.Append(" FROM wap2_mobile_UA ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString());
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select ");
            // Top of zero or less leaves out the TOP clause, so every matching row is returned.
            // Example: Top=10, strWhere "siteid=1", filedOrder "id desc" gives "select  top 10
            // id,... FROM wap2_mobile_UA  where siteid=1 order by id desc".
            if (Top > 0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,nameCN,nameEN,Mode,Series,OSystem,widthpx,heightpx,version,ischeck,ismodify,userid,siteid,rand,addtime,showindex,remark ");
			strSql.Append(" FROM wap2_mobile_UA ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is also raw SQL, such as a column name followed by asc or desc; blank
			// means no ORDER BY.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			// The procedure is called through a text EXEC statement, so its arguments are bound by
			// the parameter names in this string.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			// The table name and key column name are fixed here; the caller gives only page size,
			// page index, order type and filter.
			parameters[0].Value = "wap2_mobile_UA";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always passed as 0.
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			// strWhere is passed as a value to the procedure, not appended to this SQL text.
			parameters[6].Value = strWhere;	
			return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Unlike the overload above, the caller chooses the returned columns (ShowFldName) and
            // the sort column (OrderfldName), and passes a known TotalCount.
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName",SqlDbType.VarChar),
                    new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@OrderfldName", SqlDbType.VarChar),
                    new SqlParameter("@StatfldName", SqlDbType.VarChar),
                    new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap2_mobile_UA";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always an empty string.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap2_mobile_UA_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Runs the same procedure call as the DataSet overload and then maps each returned row
            // onto a model.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            List<BralaRia.ClassManager.Model.wap2_mobile_UA_Model> _List = new List<BralaRia.ClassManager.Model.wap2_mobile_UA_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            // The long arguments go into Int and Bit parameters, so TotalCount, PageSize and
            // PageIndex must fit in an int.
            SqlParameter[] parameters = {
					new SqlParameter("@tblName",SqlDbType.VarChar),
                    new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@OrderfldName", SqlDbType.VarChar),
                    new SqlParameter("@StatfldName", SqlDbType.VarChar),
                    new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap2_mobile_UA";
            // ShowFldName must include every column read in the loop below; a missing one makes
            // the DataRow indexer throw ArgumentException.
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
			DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// A null DataSet, no table, or an empty page all return null rather than an empty
			// list, so callers must check for null.
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count>0)
			{
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					BralaRia.ClassManager.Model.wap2_mobile_UA_Model model = new BralaRia.ClassManager.Model.wap2_mobile_UA_Model();
					// id is parsed without the empty check, so a NULL id throws FormatException.
					model.id = long.Parse( dr["id"].ToString());
					model.nameCN = dr["nameCN"].ToString();
					model.nameEN = dr["nameEN"].ToString();
					model.Mode = dr["Mode"].ToString();
					model.Series = dr["Series"].ToString();
					model.OSystem = dr["OSystem"].ToString();
					if (dr["widthpx"].ToString() != "") model.widthpx = long.Parse( dr["widthpx"].ToString());
					if (dr["heightpx"].ToString() != "") model.heightpx = long.Parse( dr["heightpx"].ToString());
					model.version = dr["version"].ToString();
					if (dr["ischeck"].ToString() != "") model.ischeck = long.Parse( dr["ischeck"].ToString());
					model.ismodify = dr["ismodify"].ToString();
					if (dr["userid"].ToString() != "") model.userid = long.Parse( dr["userid"].ToString());
					if (dr["siteid"].ToString() != "") model.siteid = long.Parse( dr["siteid"].ToString());
					if (dr["rand"].ToString() != "") model.rand = long.Parse( dr["rand"].ToString());
					// As in GetModel, a NULL addtime throws FormatException.
					model.addtime = DateTime.Parse(dr["addtime"].ToString());
					// The column is looked up as showIndex while the SQL column is showindex;
					// DataRow lookup falls back to a case-insensitive match, so this finds it.
					if (dr["showIndex"].ToString() != "")
					{
						model.showIndex = long.Parse(dr["showIndex"].ToString());
					}
					model.remark = dr["remark"].ToString();
					_List.Add(model);
				}
				return _List;
			}
			return null;
        }
		/// <summary>
		/// Returns summary rows, not table rows: each model carries a label pair in nameCN/nameEN
		/// and a group count in id; only rows with ischeck=0 are counted.
		/// </summary>
		public List<BralaRia.ClassManager.Model.wap2_mobile_UA_Model> GetListVo(string totype)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            List<BralaRia.ClassManager.Model.wap2_mobile_UA_Model> _List = new List<BralaRia.ClassManager.Model.wap2_mobile_UA_Model>();
			// Any value other than "3" or "2", including null, uses the default grouping by name.
			switch(totype)
			{
				case "3":
            	// "3" groups by operating system and puts the same osystem value in both label
            	// fields.
            	strSql.Append("select osystem as namecn ,osystem as nameen,count(id) as id from wap2_mobile_ua  where ischeck=0 group by osystem ");
				break;
				case "2":
            	// "2" groups by screen size, with width in namecn and height in nameen, sorted by
            	// width minus height ascending. Example: two 320x480 rows and one 480x320 row give
            	// ("320","480",2, p=-160) first, then ("480","320",1, p=160).
            	strSql.Append("select * from (select widthpx as namecn ,heightpx as nameen,count(id) as id ,(widthpx-heightpx) as p from wap2_mobile_ua  where ischeck=0 group by widthpx,heightpx) a order by a.p asc ");
				break;
				default:
				strSql.Append("select namecn,nameen, count(id) as id from wap2_mobile_ua  where ischeck=0 group by namecn,nameen ");
				break;
			}
			
			// The query text is fixed per branch and has no parameters.
			DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
			// As in the paged overload, no rows produce null rather than an empty list.
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count>0)
			{
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					BralaRia.ClassManager.Model.wap2_mobile_UA_Model model = new BralaRia.ClassManager.Model.wap2_mobile_UA_Model();
					// The SQL aliases are lowercase (namecn, nameen), and the case-insensitive
					// column lookup matches them to these names; numeric width and height become
					// strings through ToString().
					model.nameCN = dr["nameCN"].ToString();
					model.nameEN = dr["nameEN"].ToString();
					// id holds the group count from count(id), not a row id, and is always
					// non-null because COUNT never returns NULL.
					model.id = long.Parse( dr["id"].ToString());
					_List.Add(model);
				}
				return _List;
			}
			return null;
        }
		#endregion  BasicMethod
	}
}
