/*
 * Maps rows of the wap_paimaire table to and from wap_paimaire_Model objects on SQL Server. The
 * constructor resolves one connection string from the instance name. Every method then builds a
 * SQL text command and passes it, with any parameters, to DbHelperSQL, which runs it on that
 * connection. Add, Update, Delete and GetModel work on a single row and bind their values as
 * parameters. The list methods paste caller-supplied where and order text into the statement, and
 * the paging overloads call the stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder.
 * GetListVo makes the same paging call as the seven-argument GetList but turns each returned row
 * into a model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.DAL 
{	
	/// <summary>
	/// 数据访问类wap_paimaire_DAL
	/// </summary> 
    public class wap_paimaire_DAL
	{
		#region Private Objects 
        #region 自定义成员 
        /// <summary>
        /// Instance name handed to PubConstant.GetConnectionString; the constructor assigns it from
        /// its argument before resolving the connection string.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string shared by every command in the class, so all reads and writes of one
        /// instance go to the same database.
        /// </summary>
        private string _ConnStr = "";
        #endregion //自定义成员 

        #endregion //Private Objects 
        #region Constractors 
        /// <summary>
        ///构造函数	
        /// </summary>
        public wap_paimaire_DAL (string InstanceName) 
		{
            #region 自定义成员 
            _InstanceName = InstanceName;
            // This is the only place _ConnStr is set, so pointing at another database needs a new
            // instance.
            _ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
            #endregion //自定义成员 

		}
		#endregion //构造函数

		#region public methods核心方法

		#region 增加一条数据
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_paimaire_Model model)
		{
            #region may be changed
            // One batch holds the insert and then select @@IDENTITY, so the single ExecuteScalar
            // round trip returns the identity generated for the new row; id is not in the column
            // list, so the table supplies it.
            System.Text.StringBuilder strSQL=new System.Text.StringBuilder();
            strSQL.Append("insert into wap_paimaire(");
            strSQL.Append("devid,userid,nickname,classid,bookid,content,redate,ischeck,HangBiaoShi)");
            strSQL.Append(" values (");
            strSQL.Append("@devid,@userid,@nickname,@classid,@bookid,@content,@redate,@ischeck,@HangBiaoShi)");
            strSQL.Append(";select @@IDENTITY");
            #endregion
			// Array positions must match the assignments below, from devid at index 0 to
			// HangBiaoShi at index 8; adding a column means extending the SQL, this array and the
			// assignments in the same order.
			SqlParameter[] parameters={
                                       new SqlParameter("@devid",SqlDbType.NVarChar),
                                       new SqlParameter("@userid",SqlDbType.BigInt),
                                       new SqlParameter("@nickname",SqlDbType.NVarChar),
                                       new SqlParameter("@classid",SqlDbType.BigInt),
                                       new SqlParameter("@bookid",SqlDbType.BigInt),
                                       new SqlParameter("@content",SqlDbType.NVarChar),
                                       new SqlParameter("@redate",SqlDbType.DateTime),
                                       new SqlParameter("@ischeck",SqlDbType.BigInt),
                                       new SqlParameter("@HangBiaoShi",SqlDbType.Int)};
			parameters[0].Value = model.devid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.nickname;
			parameters[3].Value = model.classid;
			parameters[4].Value = model.bookid;
			parameters[5].Value = model.content;
			parameters[6].Value = model.redate;
			parameters[7].Value = model.ischeck;
			parameters[8].Value = model.HangBiaoShi;
            object obj = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSQL.ToString(), parameters);
            // A null scalar yields 1 instead of an identity; otherwise the value is converted to
            // int, so an identity of 42 returns 42.
            return obj == null ? 1 : Convert.ToInt32(obj);
		}
		#endregion 增加一条数据

		#region 更新一条数据
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_paimaire_Model model)
		{
            #region may be changed
            // Overwrites every data column of the row whose id equals model.id; if no row has that
            // id nothing changes, and the method returns nothing in either case.
            System.Text.StringBuilder strSQL=new System.Text.StringBuilder();
            strSQL.Append("update wap_paimaire set ");
            strSQL.Append("devid=@devid,");
            strSQL.Append("userid=@userid,");
            strSQL.Append("nickname=@nickname,");
            strSQL.Append("classid=@classid,");
            strSQL.Append("bookid=@bookid,");
            strSQL.Append("content=@content,");
            strSQL.Append("redate=@redate,");
            strSQL.Append("ischeck=@ischeck,");
            strSQL.Append("HangBiaoShi=@HangBiaoShi");
            strSQL.Append(" where id=@id  ");
            #endregion
			// @id is at index 0 here, so each data column sits one position later than in Add.
			SqlParameter[] parameters={
                                       new SqlParameter("@id",SqlDbType.BigInt),
                                       new SqlParameter("@devid",SqlDbType.NVarChar),
                                       new SqlParameter("@userid",SqlDbType.BigInt),
                                       new SqlParameter("@nickname",SqlDbType.NVarChar),
                                       new SqlParameter("@classid",SqlDbType.BigInt),
                                       new SqlParameter("@bookid",SqlDbType.BigInt),
                                       new SqlParameter("@content",SqlDbType.NVarChar),
                                       new SqlParameter("@redate",SqlDbType.DateTime),
                                       new SqlParameter("@ischeck",SqlDbType.BigInt),
                                       new SqlParameter("@HangBiaoShi",SqlDbType.Int)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.devid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.nickname;
			parameters[4].Value = model.classid;
			parameters[5].Value = model.bookid;
			parameters[6].Value = model.content;
			parameters[7].Value = model.redate;
			parameters[8].Value = model.ischeck;
			parameters[9].Value = model.HangBiaoShi;
            BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSQL.ToString(), parameters);
		}
		#endregion 更新一条数据
		#region 删除一条数据
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
            #region may be changed
            // Removes every row whose id matches; an id that does not exist is not an error.
            System.Text.StringBuilder strSQL=new System.Text.StringBuilder();
            strSQL.Append("delete from wap_paimaire ");
            strSQL.Append(" where id=@id ");
            #endregion
			SqlParameter[] parameters={
                                       new SqlParameter("@id", SqlDbType.BigInt)
                       };
			parameters[0].Value = id;
            BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSQL.ToString(), parameters);
		}
		#endregion 删除一条数据

		#region 得到一个对象实体
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_paimaire_Model GetModel(long id)
		{
            #region may be changed
            System.Text.StringBuilder strSQL=new System.Text.StringBuilder();
            // top 1 keeps the result to a single row, so only Rows[0] is read below.
            strSQL.Append("select  top 1 id,devid,userid,nickname,classid,bookid,content,redate,ischeck,HangBiaoShi from wap_paimaire ");
            strSQL.Append(" where id=@id ");
            #endregion
			SqlParameter[] parameters={
                                       new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap_paimaire_Model model=new BralaRia.ClassManager.Model.wap_paimaire_Model();
            DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSQL.ToString(), parameters);
			// An empty result returns null instead of a blank model, so callers must check before
			// using it.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL turns into an empty string through ToString, so these checks
				// leave numeric and date properties at their defaults; string properties such as
				// devid get the empty string instead.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				model.devid=ds.Tables[0].Rows[0]["devid"].ToString();
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				model.nickname=ds.Tables[0].Rows[0]["nickname"].ToString();
				if(ds.Tables[0].Rows[0]["classid"].ToString()!="")
				{
					model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["bookid"].ToString()!="")
				{
					model.bookid=long.Parse(ds.Tables[0].Rows[0]["bookid"].ToString());
				}
				model.content=ds.Tables[0].Rows[0]["content"].ToString();
				if(ds.Tables[0].Rows[0]["redate"].ToString()!="")
				{
					model.redate=DateTime.Parse(ds.Tables[0].Rows[0]["redate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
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
		#endregion 得到一个对象实体

		#region 获得数据列表
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
            #region may be changed
            // Counts rows with the same filter rule as the GetList overloads below.
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            strSQL.Append("select count(*)");
            strSQL.Append(" FROM wap_paimaire ");
            #endregion
            // strWhere is appended verbatim after where, so it must be a complete SQL predicate
            // without the keyword; blank text counts the whole table, and a null strWhere throws
            // at Trim.
            if (strWhere.Trim() != "")
            {
                strSQL.Append(" where " + strWhere);
            }
            // count(*) comes back as one scalar and is converted to int through its text form.
            return int.Parse(BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSQL.ToString()).ToString());

		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            #region may be changed
            // Returns the raw DataSet with all ten columns, filtered the same way as GetListCount.
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            strSQL.Append("select id,devid,userid,nickname,classid,bookid,content,redate,ischeck,HangBiaoShi ");
            strSQL.Append(" FROM wap_paimaire ");
            #endregion
            if (strWhere.Trim() != "")
            {
                strSQL.Append(" where " + strWhere);
            }
            return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSQL.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
            #region may be changed
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            strSQL.Append("select ");
            // A Top of zero or less drops the TOP clause and returns every matching row; Top = 10
            // gives "select  top 10 id,...".
            if (Top > 0)
            {
                strSQL.Append(" top " + Top.ToString());
            }
            strSQL.Append(" id,devid,userid,nickname,classid,bookid,content,redate,ischeck,HangBiaoShi ");
            strSQL.Append(" FROM wap_paimaire ");
            #endregion
            if (strWhere.Trim() != "")
            {
                strSQL.Append(" where " + strWhere);
            }
            // filedOrder is appended verbatim after order by (for example "redate desc"); blank
            // text leaves the order to the server.
            if (filedOrder.Trim() != "")
            {
                strSQL.Append(" order by " + filedOrder);
            }
            return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSQL.ToString());

		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
            #region may be changed
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            // The procedure runs as a text batch; the parameters are bound by name, so the array
            // order need not match the exec list.
            strSQL.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            #endregion
            SqlParameter[] prams = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
			};
			// The table and the paging column are fixed: the procedure pages wap_paimaire on
			// hangbiaoshi, and IsReCount is 0 on every call.
			prams[0].Value = "wap_paimaire";
			prams[1].Value = "hangbiaoshi";
			prams[2].Value = PageSize;
			prams[3].Value = PageIndex;
			prams[4].Value = 0;
			// OrderType is bound as a bit parameter, so only a two-way choice reaches the
			// procedure.
			prams[5].Value = OrderType;
			prams[6].Value = strWhere;	
            return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSQL.ToString(), prams);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere ,string ShowFldName,string OrderfldName ,int TotalCount,int OrderType)
		{
            #region may be changed
            // In this variant the caller picks the returned columns (ShowFldName) and the sort
            // column (OrderfldName) and supplies TotalCount; StatfldName is always sent empty and
            // IsReCount is 0.
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            strSQL.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            #endregion
            SqlParameter[] prams = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName", SqlDbType.VarChar),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
			};
			prams[0].Value = "wap_paimaire";
            prams[1].Value = ShowFldName;
            prams[2].Value = OrderfldName;
            prams[3].Value = "";
			prams[4].Value = TotalCount;
			prams[5].Value = PageSize;
			prams[6].Value = PageIndex;
			prams[7].Value = 0;
            prams[8].Value = OrderType;
			prams[9].Value = strWhere;
            return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSQL.ToString(), prams);
        }
		#endregion 获得数据列表
	  
    #endregion	

    #region 分页时候采用 List<MODEL> () ；

    /// <summary>
	/// 分页获取数据列表
	/// </summary>
    public List<BralaRia.ClassManager.Model.wap_paimaire_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
	{		
		#region may be changed
		// Makes the same procedure call as the seven-argument GetList but takes the page values as
		// long, then builds a model from each row instead of returning the DataSet.
		System.Text.StringBuilder strSQL=new System.Text.StringBuilder();
        List<BralaRia.ClassManager.Model.wap_paimaire_Model> result = new List<BralaRia.ClassManager.Model.wap_paimaire_Model>();
		strSQL.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
		#endregion		
		SqlParameter[] prams = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName", SqlDbType.VarChar),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
			};
		prams[0].Value = "wap_paimaire";
        prams[1].Value = ShowFldName;
        prams[2].Value = OrderfldName;
        prams[3].Value = "";
		prams[4].Value = TotalCount;
		prams[5].Value = PageSize;
		prams[6].Value = PageIndex;
		prams[7].Value = 0;
        prams[8].Value = OrderType;
		prams[9].Value = strWhere;	
        DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSQL.ToString(), prams);
        // A missing DataSet, a missing table or zero rows all return null rather than an empty
        // list, so callers must check for null.
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Every column except HangBiaoShi is read without a check, so ShowFldName must
                // include id, devid, userid, nickname, classid, bookid, ischeck, content and
                // redate, and the numeric and date ones must be non-NULL or Parse throws; a
                // HangBiaoShi column that is absent or NULL becomes 0.
                result.Add(new BralaRia.ClassManager.Model.wap_paimaire_Model
                {
                    id = long.Parse(dr["id"].ToString()),
                    devid = dr["devid"].ToString(),
                    userid = long.Parse(dr["userid"].ToString()),
                    nickname = dr["nickname"].ToString(),
                    classid = long.Parse(dr["classid"].ToString()),
                    bookid = long.Parse(dr["bookid"].ToString()),
                    ischeck = long.Parse(dr["ischeck"].ToString()),
                    content = dr["content"].ToString(),
                    redate = DateTime.Parse(dr["redate"].ToString()),
                    HangBiaoShi = (dr.Table.Columns.Contains("HangBiaoShi") && dr["HangBiaoShi"].ToString() != "") ? long.Parse(dr["HangBiaoShi"].ToString()) : 0,
                });                
            }
            return result;
        }
        else
            return null;
    }

    #endregion
	}
}
