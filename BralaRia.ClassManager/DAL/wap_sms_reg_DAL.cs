/*
 * Maps rows of the wap_sms_reg table to and from wap_sms_reg_Model objects on SQL Server. The
 * constructor resolves one connection string from the instance name. Every method builds a SQL
 * text command and runs it through DbHelperSQL on that connection. Add, Update, Delete and the two
 * GetModel overloads bind their values as parameters; one GetModel looks a row up by id and the
 * other by siteid. The list methods paste caller-supplied where and order text into the statement,
 * and two paging overloads call the stored procedures UP_GetRecordByPage and
 * UP_GetRecordByPageOrder.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.DAL 
{	
	/// <summary>
	/// 数据访问类wap_sms_reg_DAL
	/// </summary> 
    public class wap_sms_reg_DAL
	{
		#region Private Objects 
        #region 自定义成员 
        /// <summary>
        /// Instance name used once by the constructor to look up the connection string.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string used by every command below; it is set only in the constructor.
        /// </summary>
        private string _ConnStr = "";
        #endregion //自定义成员 

        #endregion //Private Objects 
        #region Constractors 
        /// <summary>
        ///构造函数	
        /// </summary>
        public wap_sms_reg_DAL (string InstanceName) 
		{
            #region 自定义成员 
            _InstanceName = InstanceName;
            // Resolved once per instance, so targeting another database means creating another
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
        public int Add(BralaRia.ClassManager.Model.wap_sms_reg_Model model)
		{
            #region may be changed
            // The insert and select @@IDENTITY run as one batch, so ExecuteScalar returns the id
            // the table generated for the new row.
            System.Text.StringBuilder strSQL=new System.Text.StringBuilder();
            strSQL.Append("insert into wap_sms_reg(");
            strSQL.Append("siteid,myorder,myorderid,checkCode,isClose,remark,firstname,HangBiaoShi)");
            strSQL.Append(" values (");
            strSQL.Append("@siteid,@myorder,@myorderid,@checkCode,@isClose,@remark,@firstname,@HangBiaoShi)");
            strSQL.Append(";select @@IDENTITY");
            #endregion
			// Index order must match the assignments below, from siteid at 0 to HangBiaoShi at 7;
			// a new column has to be added to the SQL, this array and the assignments at the same
			// position.
			SqlParameter[] parameters={
                                       new SqlParameter("@siteid",SqlDbType.BigInt),
                                       new SqlParameter("@myorder",SqlDbType.NVarChar),
                                       new SqlParameter("@myorderid",SqlDbType.BigInt),
                                       new SqlParameter("@checkCode",SqlDbType.NVarChar),
                                       new SqlParameter("@isClose",SqlDbType.Int),
                                       new SqlParameter("@remark",SqlDbType.NVarChar),
                                       new SqlParameter("@firstname",SqlDbType.NVarChar),
                                       new SqlParameter("@HangBiaoShi",SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.myorder;
			parameters[2].Value = model.myorderid;
			parameters[3].Value = model.checkCode;
			parameters[4].Value = model.isClose;
			parameters[5].Value = model.remark;
			parameters[6].Value = model.firstname;
			parameters[7].Value = model.HangBiaoShi;
            object obj = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSQL.ToString(), parameters);
            // If the scalar is null the method returns 1; otherwise an identity of, say, 17 comes
            // back as 17.
            return obj == null ? 1 : Convert.ToInt32(obj);
		}
		#endregion 增加一条数据

		#region 更新一条数据
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_sms_reg_Model model)
		{
            #region may be changed
            // Rewrites all eight data columns of the row matching model.id; a missing id changes
            // nothing and raises no error.
            System.Text.StringBuilder strSQL=new System.Text.StringBuilder();
            strSQL.Append("update wap_sms_reg set ");
            strSQL.Append("siteid=@siteid,");
            strSQL.Append("myorder=@myorder,");
            strSQL.Append("myorderid=@myorderid,");
            strSQL.Append("checkCode=@checkCode,");
            strSQL.Append("isClose=@isClose,");
            strSQL.Append("remark=@remark,");
            strSQL.Append("firstname=@firstname,");
            strSQL.Append("HangBiaoShi=@HangBiaoShi");
            strSQL.Append(" where id=@id  ");
            #endregion
			// @id comes first here, which shifts every data column one index later than in Add.
			SqlParameter[] parameters={
                                       new SqlParameter("@id",SqlDbType.BigInt),
                                       new SqlParameter("@siteid",SqlDbType.BigInt),
                                       new SqlParameter("@myorder",SqlDbType.NVarChar),
                                       new SqlParameter("@myorderid",SqlDbType.BigInt),
                                       new SqlParameter("@checkCode",SqlDbType.NVarChar),
                                       new SqlParameter("@isClose",SqlDbType.Int),
                                       new SqlParameter("@remark",SqlDbType.NVarChar),
                                       new SqlParameter("@firstname",SqlDbType.NVarChar),
                                       new SqlParameter("@HangBiaoShi",SqlDbType.Int)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.myorder;
			parameters[3].Value = model.myorderid;
			parameters[4].Value = model.checkCode;
			parameters[5].Value = model.isClose;
			parameters[6].Value = model.remark;
			parameters[7].Value = model.firstname;
			parameters[8].Value = model.HangBiaoShi;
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
            // Deletes every row with the given id; no matching row is not an error.
            System.Text.StringBuilder strSQL=new System.Text.StringBuilder();
            strSQL.Append("delete from wap_sms_reg ");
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
		public BralaRia.ClassManager.Model.wap_sms_reg_Model GetModel(long id)
		{
            #region may be changed
            System.Text.StringBuilder strSQL=new System.Text.StringBuilder();
            // top 1 keeps a single row, so only Rows[0] is read below.
            strSQL.Append("select  top 1 id,siteid,myorder,myorderid,checkCode,isClose,remark,firstname,HangBiaoShi from wap_sms_reg ");
            strSQL.Append(" where id=@id ");
            #endregion
			SqlParameter[] parameters={
                                       new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap_sms_reg_Model model=new BralaRia.ClassManager.Model.wap_sms_reg_Model();
            DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSQL.ToString(), parameters);
			// No matching row returns null, so callers must test the result before reading it.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL becomes an empty string through ToString, so these checks leave
				// numeric properties at their defaults; myorder, checkCode and remark receive the
				// empty string.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				model.myorder=ds.Tables[0].Rows[0]["myorder"].ToString();
				if(ds.Tables[0].Rows[0]["myorderid"].ToString()!="")
				{
					model.myorderid=long.Parse(ds.Tables[0].Rows[0]["myorderid"].ToString());
				}
				model.checkCode=ds.Tables[0].Rows[0]["checkCode"].ToString();
				if(ds.Tables[0].Rows[0]["isClose"].ToString()!="")
				{
					model.isClose=long.Parse(ds.Tables[0].Rows[0]["isClose"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				// firstname is set only when non-empty, so a NULL or empty column leaves whatever
				// default the model gives it.
				if(ds.Tables[0].Rows[0]["firstname"].ToString()!="")
				{
					model.firstname=ds.Tables[0].Rows[0]["firstname"].ToString();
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
		public BralaRia.ClassManager.Model.wap_sms_reg_Model GetModel(string siteid)
		{
            #region may be changed
            // Same mapping as the id overload, but the lookup is on siteid; when several rows
            // share a siteid, top 1 returns one of them with no order given.
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            // The column is selected as firstName but read below as "firstname"; DataTable column
            // lookup falls back to a case-insensitive match, so the read still finds it.
            strSQL.Append("select  top 1 id,siteid,myorder,myorderid,checkCode,isClose,remark,firstName,HangBiaoShi from wap_sms_reg ");
            strSQL.Append(" where siteid=@siteid ");
            #endregion
            SqlParameter[] parameters = {
                                        new SqlParameter("@siteid", SqlDbType.BigInt)         };
			// The string is bound to a bigint parameter, so it must hold a whole number.
			parameters[0].Value = siteid;

			BralaRia.ClassManager.Model.wap_sms_reg_Model model=new BralaRia.ClassManager.Model.wap_sms_reg_Model();
            DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSQL.ToString(), parameters);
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
				model.myorder=ds.Tables[0].Rows[0]["myorder"].ToString();
				if(ds.Tables[0].Rows[0]["myorderid"].ToString()!="")
				{
					model.myorderid=long.Parse(ds.Tables[0].Rows[0]["myorderid"].ToString());
				}
				model.checkCode=ds.Tables[0].Rows[0]["checkCode"].ToString();
				if(ds.Tables[0].Rows[0]["isClose"].ToString()!="")
				{
					model.isClose=long.Parse(ds.Tables[0].Rows[0]["isClose"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				if(ds.Tables[0].Rows[0]["firstname"].ToString()!="")
				{
					model.firstname=ds.Tables[0].Rows[0]["firstname"].ToString();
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
            // Row count under the same filter rule as the GetList overloads.
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            strSQL.Append("select count(*)");
            strSQL.Append(" FROM wap_sms_reg ");
            #endregion
            // strWhere is inserted verbatim after where and must be a full predicate without the
            // keyword; blank text counts all rows, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSQL.Append(" where " + strWhere);
            }
            // The single count(*) value is converted to int through its text form.
            return int.Parse(BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSQL.ToString()).ToString());

		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            #region may be changed
            // Returns the raw DataSet with all nine columns, filtered as in GetListCount.
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            strSQL.Append("select id,siteid,myorder,myorderid,checkCode,isClose,remark,firstname,HangBiaoShi ");
            strSQL.Append(" FROM wap_sms_reg ");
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
            // A Top of zero or less leaves out the TOP clause, so every matching row comes back;
            // Top = 5 gives "select  top 5 id,...".
            if (Top > 0)
            {
                strSQL.Append(" top " + Top.ToString());
            }
            strSQL.Append(" id,siteid,myorder,myorderid,checkCode,isClose,remark,firstname,HangBiaoShi ");
            strSQL.Append(" FROM wap_sms_reg ");
            #endregion
            if (strWhere.Trim() != "")
            {
                strSQL.Append(" where " + strWhere);
            }
            // filedOrder follows order by verbatim (for example "id desc"); blank text adds no
            // ordering clause.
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
            // Runs the paging procedure as a text batch whose parameters are bound by name.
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
			// Paging is fixed to table wap_sms_reg on column hangbiaoshi, with IsReCount always 0.
			prams[0].Value = "wap_sms_reg";
			prams[1].Value = "hangbiaoshi";
			prams[2].Value = PageSize;
			prams[3].Value = PageIndex;
			prams[4].Value = 0;
			// OrderType goes in as a bit parameter, so the procedure sees only a two-way flag.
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
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            // Lets the caller choose the returned columns and the sort column and pass TotalCount;
            // the raw DataSet is returned without mapping.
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
			prams[0].Value = "wap_sms_reg";
            prams[1].Value = ShowFldName;
            prams[2].Value = OrderfldName;
            // StatfldName is always sent empty and IsReCount is 0 on every call.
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
	}
}
