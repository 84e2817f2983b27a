/*
 * Reads and writes rows of the wap_friends table in SQL Server through the DbHelperSQL helper,
 * mapping them to and from wap_friends_Model objects. Each instance is bound to one connection
 * string, resolved once in the constructor from an instance name and used by every method.
 * Inserts, updates, deletes and id lookups pass their values as SqlParameters, while the filter,
 * order and count helpers append caller-supplied SQL text directly to the statement. Paged reads
 * run the stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder. The two GetListVo
 * variants turn the returned rows into model lists; the second reads wap_friends_view instead of
 * the table.
 */
using System; 
using System.Data; 
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
    /// 数据访问类:wap_friends
    /// </summary>
    public class wap_friends_DAL
	{
		   
		/// <summary>
		/// Default instance name. The constructor always overwrites it before any query runs.
		/// </summary>
		private string _InstanceName="ralnedexWAP_Check";
		/// <summary>
		/// Stays empty until the constructor fills it, and every DbHelperSQL call below uses it.
		/// </summary>
		private string _ConnStr="";
		/// <summary>
		/// 构造函数
		/// </summary>
	    public wap_friends_DAL(string InstanceName)
		{
			_InstanceName=InstanceName;
			// The connection string is resolved only here. Changing _InstanceName afterwards would
			// not change which database later calls use.
			_ConnStr=PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod
		/// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_friends_Model model)
        {
        	 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_friends(");
			strSql.Append("siteid,userid,frienduserid,friendusername,friendnickname,rank,addtime,friendtype,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@userid,@frienduserid,@friendusername,@friendnickname,@rank,@addtime,@friendtype,@HangBiaoShi)");
			// Runs in the same batch as the insert, so ExecuteScalar gets back the identity value
			// that the insert just generated.
			strSql.Append(";select @@IDENTITY");
			// The parameter order must match the index-based Value assignments below. Adding a
			// column means changing both places.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@frienduserid", SqlDbType.BigInt),
					new SqlParameter("@friendusername", SqlDbType.NVarChar),
					new SqlParameter("@friendnickname", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
                    new SqlParameter("@friendtype", SqlDbType.Int),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.frienduserid;
			parameters[3].Value = model.friendusername;
			parameters[4].Value = model.friendnickname;
			parameters[5].Value = model.rank;
			parameters[6].Value = model.addtime;
			parameters[7].Value = model.friendtype;
			parameters[8].Value = model.HangBiaoShi;

			// @@IDENTITY comes back as a numeric value, so Convert.ToInt32 is needed. An id above
			// int.MaxValue would throw OverflowException. A null scalar makes the method return 1
			// instead of an id.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if (obj == null) return 1; 
			else  return  Convert.ToInt32(obj);
        }
		/// <summary>
        /// 更新一条数据
        /// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_friends_Model model)
        {
        	 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_friends set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("userid=@userid,");
			strSql.Append("frienduserid=@frienduserid,");
			strSql.Append("friendusername=@friendusername,");
			strSql.Append("friendnickname=@friendnickname,");
			strSql.Append("rank=@rank,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("friendtype=@friendtype,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// Every column is overwritten, so the caller must pass a fully populated model, for
			// example one from GetModel. If no row has the model's id, nothing changes and no
			// error is raised.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@frienduserid", SqlDbType.BigInt),
					new SqlParameter("@friendusername", SqlDbType.NVarChar),
					new SqlParameter("@friendnickname", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
                    new SqlParameter("@friendtype", SqlDbType.Int),

                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};

			// Index 0 is @id here, so each other value sits one index higher than in Add.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.frienduserid;
			parameters[4].Value = model.friendusername;
			parameters[5].Value = model.friendnickname;
			parameters[6].Value = model.rank;
			parameters[7].Value = model.addtime;
			parameters[8].Value = model.friendtype;

			parameters[9].Value = model.HangBiaoShi;
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters); 
			
		}
		/// <summary>
        /// 删除一条数据
        /// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_friends ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;

			// Deleting an id that does not exist affects no rows and raises nothing.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters); 
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_friends_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,userid,frienduserid,friendusername,friendnickname,rank,addtime,friendtype,HangBiaoShi from wap_friends ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// The model is created before the query and dropped if no row comes back, in which
			// case null is returned.
			BralaRia.ClassManager.Model.wap_friends_Model model=new BralaRia.ClassManager.Model.wap_friends_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text ,strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
													// A database NULL turns into "" through ToString, so
													// each guarded column keeps the model's default
													// value instead of reaching long.Parse.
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
													if(ds.Tables[0].Rows[0]["frienduserid"].ToString()!="")
					{
						model.frienduserid=long.Parse(ds.Tables[0].Rows[0]["frienduserid"].ToString());
					}
																// The string columns are copied without a guard; a
																// NULL name becomes "".
																model.friendusername=ds.Tables[0].Rows[0]["friendusername"].ToString();
																model.friendnickname=ds.Tables[0].Rows[0]["friendnickname"].ToString();
													if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
					{
						model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
					}
													if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
					{
						// The date goes through its string form, so DateTime.Parse reads it back
						// with the current culture.
						model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
					}
													if(ds.Tables[0].Rows[0]["friendtype"].ToString()!="")
					{
						model.friendtype=long.Parse(ds.Tables[0].Rows[0]["friendtype"].ToString());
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
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_friends_Model GetModel(string strWhere)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,userid,frienduserid,friendusername,friendnickname,rank,addtime,friendtype,HangBiaoShi from wap_friends ");
			// " where " is always appended, so strWhere must be a non-empty condition such as
			// "userid=5 and frienduserid=9". There is no ORDER BY, so when several rows match,
			// this query does not fix which one top 1 returns.
			strSql.Append(" where "+strWhere);
			// The array is empty because the whole condition is already in the SQL text.
			SqlParameter[] parameters = {};
			BralaRia.ClassManager.Model.wap_friends_Model model=new BralaRia.ClassManager.Model.wap_friends_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters); 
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
													if(ds.Tables[0].Rows[0]["frienduserid"].ToString()!="")
					{
						model.frienduserid=long.Parse(ds.Tables[0].Rows[0]["frienduserid"].ToString());
					}
																model.friendusername=ds.Tables[0].Rows[0]["friendusername"].ToString();
																model.friendnickname=ds.Tables[0].Rows[0]["friendnickname"].ToString();
													if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
					{
						model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
					}
													if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
					{
						model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
					}
													if(ds.Tables[0].Rows[0]["friendtype"].ToString()!="")
					{
						model.friendtype=long.Parse(ds.Tables[0].Rows[0]["friendtype"].ToString());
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
		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// 获得数据列表数量
        /// </summary>
        public long GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_friends ");
			// A null strWhere throws NullReferenceException here. An empty or whitespace-only
			// value counts the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The count comes back as the first cell and is parsed through its string form.
			return long.Parse(ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString()).ToString());
		}
        /// <summary>
        /// 获得数据列表数量
        /// </summary>
        public long GetListCount2(string strSql)
        {

            // Runs the caller's whole statement as given. Its first cell must hold an integer, or
            // long.Parse throws.
            return long.Parse(ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,userid,frienduserid,friendusername,friendnickname,rank,addtime,friendtype,HangBiaoShi ");
			strSql.Append(" FROM wap_friends ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}

        /// <summary>
        /// 获得前几行数据列表
        /// </summary>
         public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
		    StringBuilder strSql=new StringBuilder();
            strSql.Append("select ");
	        // Any Top of zero or less leaves out the limit. For example, Top=10, strWhere
	        // "userid=5" and filedOrder "id desc" produce "select  top 10 id,... FROM wap_friends
	        // where userid=5 order by id desc".
	        if(Top>0)
	        {
		        strSql.Append(" top "+Top.ToString());
	        }
			strSql.Append(" id,siteid,userid,frienduserid,friendusername,friendnickname,rank,addtime,friendtype,HangBiaoShi ");
			strSql.Append(" FROM wap_friends ");
		    if(strWhere.Trim()!="")
		    {
				strSql.Append(" where "+strWhere);
			}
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
			// The paging, ordering and filtering themselves are done inside UP_GetRecordByPage;
			// this method only binds its arguments.
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit), 
					new SqlParameter("@strWhere", SqlDbType.VarChar),}; 
			parameters[0].Value = "wap_friends";
			// The field name sent to the procedure is fixed to hangbiaoshi; callers choose only
			// the page, the order type and the filter.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// @IsReCount is passed as 0 by every paged method in this class.
			parameters[4].Value = 0;
			// @OrderType is bound as a Bit, so 0 is sent as false and any nonzero value as true.
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
		    StringBuilder strSql=new StringBuilder();
		    strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere, string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			// Unlike the previous overload, the caller chooses the columns to show, the ordering
			// field and a total count, and all of them are passed through to
			// UP_GetRecordByPageOrder.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),}; 
			parameters[0].Value = "wap_friends";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName; 
			// @StatfldName is always sent as an empty string.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
		    StringBuilder strSql=new StringBuilder();
		    strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
        
        
        /// <summary>
        /// Runs the same procedure call as the seven-argument GetList, but returns models instead
        /// of a DataSet. It returns null when there is no DataSet, no table or no rows, so callers
        /// must check for null as well as an empty list.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_friends_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_friends_Model> lst = new List<BralaRia.ClassManager.Model.wap_friends_Model>();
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),}; 
            parameters[0].Value = "wap_friends";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            // The string columns are read straight from the statement's first table.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {

                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                           // ShowFldName must include every column read here, or the row indexer
                           // throws. Each numeric and date column must be non-NULL, because
                           // long.Parse("") throws FormatException. HangBiaoShi is not read, so it
                           // keeps the model's default.
                           lst.Add(new BralaRia.ClassManager.Model.wap_friends_Model { id = long.Parse(dr["id"].ToString()), siteid = long.Parse(dr["siteid"].ToString()), userid = long.Parse(dr["userid"].ToString()), frienduserid = long.Parse(dr["frienduserid"].ToString()), friendusername = dr["friendusername"].ToString(), friendnickname = dr["friendnickname"].ToString(), rank = long.Parse(dr["rank"].ToString()), addtime = DateTime.Parse(dr["addtime"].ToString()), friendtype = long.Parse(dr["friendtype"].ToString()) });
                        }

                        // Returned only when at least one row was mapped.
                        return lst;
                 }
                }
                return null;
            }
            return null;
        }
        
        /// <summary>
        /// Same as GetListVo, except that the procedure reads wap_friends_view.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_friends_Model> GetListVo2(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_friends_Model> lst = new List<BralaRia.ClassManager.Model.wap_friends_Model>();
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),}; 
            // Only the source name differs from GetListVo, so the view must expose the same
            // columns that the row mapping below reads.
            parameters[0].Value = "wap_friends_view";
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
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {

                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // Same mapping and null-column rules as GetListVo; HangBiaoShi again
                            // keeps its default.
                            lst.Add(new BralaRia.ClassManager.Model.wap_friends_Model { id = long.Parse(dr["id"].ToString()), siteid = long.Parse(dr["siteid"].ToString()), userid = long.Parse(dr["userid"].ToString()), frienduserid = long.Parse(dr["frienduserid"].ToString()), friendusername = dr["friendusername"].ToString(), friendnickname = dr["friendnickname"].ToString(), rank = long.Parse(dr["rank"].ToString()), addtime = DateTime.Parse(dr["addtime"].ToString()), friendtype = long.Parse(dr["friendtype"].ToString()) });
                        }

                        return lst;
                 }
                }
                return null;
            }
            return null;
        }
		#endregion  ExtensionMethod
	}
}
