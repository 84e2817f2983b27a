/*
 * Reads and writes rows of the sys_ad_show table through DbHelperSQL. Each instance resolves one
 * connection string in its constructor, and every method reuses it, so no call order is needed
 * beyond construction. Add, Update and Delete bind the model's values to named parameters. The
 * GetModel overloads and GetModelBySQL map a single row onto a sys_ad_show_Model. GetListCount and
 * GetList return a count or a raw DataSet, and GetListVo maps many rows into a list. Filter, order
 * and field-name strings are appended to the SQL text or handed to the paging procedures as given,
 * so callers must pass valid SQL fragments.
 */
using System;
using System.Data;
using BralaRia.ClassManager.ExUtility;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager;
using System.Collections.Generic;




namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// Holds no state beyond the instance name and connection string, and opens no connection
	/// itself; every query goes through the static DbHelperSQL methods.
	/// </summary>
	public class sys_ad_show_DAL
	{
        #region==========================自定义属性

        /// <summary>
        /// Initial value is replaced by the constructor argument, which is the only constructor, so
        /// this literal is never what GetConnectionString receives.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";     //数据库实例名称
        /// <summary>
        /// Filled once in the constructor and passed unchanged to every DbHelperSQL call in the
        /// class.
        /// </summary>
        private string _ConnStr = "";  //数据库连接字符串

        #endregion

        #region==========================构造方法= +sys_ad_show_DAL(string InstanceName)
        /// <summary>
        /// 功能:构造方法
        /// 日期:2021-12-07
        /// 参数:InstanceName 数据库实例名称
        /// 信息:有参数的构造方法,初始化数据库实例
        /// </summary>
        public sys_ad_show_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved here once rather than per call, so a connection string that PubConstant
            // changes later does not affect an existing instance.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);   //取得连接字符串
        }
        #endregion

        #region==========================增加一条数据 +int Add(BralaRia.ClassManager.Model.sys_ad_show_Model model)
        /// <summary>
        /// 功能:增加一条数据
        /// 日期:2021-12-07
        /// 信息:增加一条数据
        /// 参数:model  函数参数
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.sys_ad_show_Model model)
        {
            // The batch holds two statements, the insert and then a select of @@IDENTITY, so
            // ExecuteScalar returns the identity value generated by the insert in this session.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into sys_ad_show(");
			strSql.Append("siteid,systype,secondShowTop,secondShowDown,threeShowTop,threeShowDown,HangBiaoShi,makerID)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@systype,@secondShowTop,@secondShowDown,@threeShowTop,@threeShowDown,@HangBiaoShi,@makerID)");
            strSql.Append(";select @@IDENTITY");
			// Parameters are filled by array index below, so the order of this array must stay in
			// step with the indexes 0 to 7 used in the assignments.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt) ,            
                        new SqlParameter("@systype", SqlDbType.NVarChar) ,            
                        new SqlParameter("@secondShowTop", SqlDbType.NVarChar) ,            
                        new SqlParameter("@secondShowDown", SqlDbType.NVarChar) ,            
                        new SqlParameter("@threeShowTop", SqlDbType.NVarChar) ,            
                        new SqlParameter("@threeShowDown", SqlDbType.NVarChar) ,            
                        new SqlParameter("@HangBiaoShi", SqlDbType.Int) ,
                        new SqlParameter("@makerID", SqlDbType.BigInt)
              };
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.systype;
			parameters[2].Value = model.secondShowTop;
			parameters[3].Value = model.secondShowDown;
			parameters[4].Value = model.threeShowTop;
			parameters[5].Value = model.threeShowDown;
			parameters[6].Value = model.HangBiaoShi;
			// The model property is makerid while the column and parameter are spelled makerID;
			// SQL Server matches these names regardless of case under the usual collations.
			parameters[7].Value = model.makerid;

            // ExecuteScalar yields the first column of the first row of the last result, which
            // here is the @@IDENTITY value, returned as a decimal that Convert.ToInt32 narrows.
            object res = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
            // When no scalar comes back the method reports 1 rather than an id. Callers cannot
            // tell that case apart from a real row whose id is 1.
            if (res == null)
            {
                return 1;
            }
            // Convert.ToInt32 throws OverflowException once the identity passes int.MaxValue, even
            // though id is bound as BigInt elsewhere in this class.
            return Convert.ToInt32(res);
        }
        #endregion

        #region==========================更新一条数据+ void Update(BralaRia.ClassManager.Model.sys_ad_show_Model model)
        /// <summary>
        /// 功能:更新一条数据
        /// 日期:2021-12-07
        /// 信息:更新一条数据
        /// 参数:model 函数参数
        /// </summary>
        public void  Update(BralaRia.ClassManager.Model.sys_ad_show_Model model)
        {
            StringBuilder strSql=new StringBuilder();
            // Every column is overwritten, including siteid and makerid, so the caller must load
            // the full model first; a property left at its default is written as that default.
            strSql.Append("update sys_ad_show set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("systype=@systype,");
			strSql.Append("secondShowTop=@secondShowTop,");
			strSql.Append("secondShowDown=@secondShowDown,");
			strSql.Append("threeShowTop=@threeShowTop,");
			strSql.Append("threeShowDown=@threeShowDown,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,makerid=@makerid");
			// No row is touched when the id does not exist, and the affected-row count from
			// ExecuteNonQuery is discarded, so callers get no signal of a miss.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt) ,            
                        new SqlParameter("@siteid", SqlDbType.BigInt) ,            
                        new SqlParameter("@systype", SqlDbType.NVarChar) ,            
                        new SqlParameter("@secondShowTop", SqlDbType.NVarChar) ,            
                        new SqlParameter("@secondShowDown", SqlDbType.NVarChar) ,            
                        new SqlParameter("@threeShowTop", SqlDbType.NVarChar) ,            
                        new SqlParameter("@threeShowDown", SqlDbType.NVarChar) ,            
                        new SqlParameter("@HangBiaoShi", SqlDbType.Int),new SqlParameter("@makerid", SqlDbType.BigInt)             
              };
			// The id parameter sits at index 0 here, unlike Add, so indexes 1 to 8 carry the same
			// fields as Add's indexes 0 to 7.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.systype;
			parameters[3].Value = model.secondShowTop;
			parameters[4].Value = model.secondShowDown;
			parameters[5].Value = model.threeShowTop;
			parameters[6].Value = model.threeShowDown;
			parameters[7].Value = model.HangBiaoShi;
			parameters[8].Value = model.makerid;

            // The statement is sent as plain text with parameters, and no transaction is opened
            // here.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
        }
        #endregion

        #region==========================删除一条数据+void Delete(long id)
        /// <summary>
        /// 功能:删除一条数据
        /// 日期:2021-12-07
        /// 信息:删除一条数据
        /// 参数:id 函数参数
        /// </summary>
        public void  Delete(long id)
        {
            StringBuilder strSql=new StringBuilder();
            // Deleting an id that does not exist runs without error and removes nothing.
            strSql.Append("delete from sys_ad_show ");
            strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
        }
        #endregion

        #region==========================得到一个对象实体 +BralaRia.ClassManager.Model.sys_ad_show_Model GetModel(long id)
        /// <summary>
        /// 功能:得到一个对象实体
        /// 日期:2021-12-07
        /// 信息:得到一个对象实体
        /// 参数:id 函数参数
        /// </summary>
        public BralaRia.ClassManager.Model.sys_ad_show_Model GetModel(long id)
        {
            BralaRia.ClassManager.Model.sys_ad_show_Model model = new BralaRia.ClassManager.Model.sys_ad_show_Model();
            StringBuilder strSql = new StringBuilder();
            // makerid is not in this select list, so the returned model keeps whatever value the
            // model gives makerid on construction.
            strSql.Append("select  top 1 id,siteid,systype,secondShowTop,secondShowDown,threeShowTop,threeShowDown,HangBiaoShi from sys_ad_show ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;
            DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
            // Returns null when no row matches, so callers must check the result before using it.
            if(ds.Tables[0].Rows.Count>0)
            {
                // A database NULL comes back as DBNull, whose ToString() is the empty string. This
                // check therefore skips the parse and leaves the property at its default instead
                // of letting long.Parse throw.
                if(ds.Tables[0].Rows[0]["id"].ToString()!="")
                {
                    model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
                {
                    model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                // String columns are copied without a NULL check, so a NULL column becomes the
                // empty string rather than null.
                model.systype=ds.Tables[0].Rows[0]["systype"].ToString();
                model.secondShowTop=ds.Tables[0].Rows[0]["secondShowTop"].ToString();
                model.secondShowDown=ds.Tables[0].Rows[0]["secondShowDown"].ToString();
                model.threeShowTop=ds.Tables[0].Rows[0]["threeShowTop"].ToString();
                model.threeShowDown=ds.Tables[0].Rows[0]["threeShowDown"].ToString();
                if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
                {
                    // HangBiaoShi is parsed as a long. A stored value of 3 gives model.HangBiaoShi
                    // = 3, and NULL leaves it untouched.
                    model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                return model;
            }
            else
            {
               return null;
            }
        }
        #endregion

        #region=========================================== 得到一个对象实体+BralaRia.ClassManager.Model.sys_ad_show_Model GetModel(long siteid ,string systype)
        /// <summary>
        /// 功能:得到一个对象实体
        /// 日期:2021-12-07
        /// 信息:得到一个对象实体
        /// 参数:siteid ,systype 函数参数
        /// </summary>
        public BralaRia.ClassManager.Model.sys_ad_show_Model GetModel(long siteid ,string systype)
        {
            BralaRia.ClassManager.Model.sys_ad_show_Model model = new BralaRia.ClassManager.Model.sys_ad_show_Model();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,systype,secondShowTop,secondShowDown,threeShowTop,threeShowDown,HangBiaoShi from sys_ad_show ");
            // If several rows share the same siteid and systype, top 1 without an order by returns
            // whichever row the server reads first, so the result is not fixed by this query.
            strSql.Append(" where siteid=@siteid and systype=@systype ");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),			
                    new SqlParameter("@systype", SqlDbType.NVarChar)};
            parameters[0].Value = siteid;
            parameters[1].Value = systype;
            DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
            if(ds.Tables[0].Rows.Count>0)
            {
                // Unlike GetModel(long id), id and siteid are parsed without an empty check, so a
                // NULL in either column makes long.Parse throw FormatException.
                model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                model.systype=ds.Tables[0].Rows[0]["systype"].ToString();
                model.secondShowTop=ds.Tables[0].Rows[0]["secondShowTop"].ToString();
                model.secondShowDown=ds.Tables[0].Rows[0]["secondShowDown"].ToString();
                model.threeShowTop=ds.Tables[0].Rows[0]["threeShowTop"].ToString();
                model.threeShowDown=ds.Tables[0].Rows[0]["threeShowDown"].ToString();
                if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
                {
                    model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                // makerid is again not selected, so it is never filled by this overload.
                return model; 
                
            }
            else
            {
               return null;
            }
        }
        #endregion

        #region======================得到一个对象实体-根据SQL语句查询+BralaRia.ClassManager.Model.sys_ad_show_Model GetModelBySQL(string strWhere)
        /// <summary>
        /// 得到一个对象实体-根据SQL语句查询
        /// </summary>
        public BralaRia.ClassManager.Model.sys_ad_show_Model GetModelBySQL(string strWhere)
        {
            BralaRia.ClassManager.Model.sys_ad_show_Model model = new BralaRia.ClassManager.Model.sys_ad_show_Model();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,systype,secondShowTop,secondShowDown,threeShowTop,threeShowDown,HangBiaoShi from sys_ad_show ");
            // The constant true condition lets strWhere be appended directly, so a caller's
            // fragment must start with its own connective, for example " and siteid=5", which
            // gives "where 1=1  and siteid=5".
            strSql.Append(" where 1=1 ");
            // Trim is called before any null check, so a null strWhere throws
            // NullReferenceException; an empty or blank string simply means no extra filter.
            if (strWhere.Trim() != "")
            {
                strSql.Append(strWhere);
            }
            // Ordering by id descending with top 1 returns the newest matching row by id. For ids
            // 4, 9 and 7 that all match, the row with id 9 is mapped.
            strSql.Append(" order by id desc ");

            // This overload runs without SqlParameter values, because the whole filter is already
            // inside the SQL text.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                model.systype = ds.Tables[0].Rows[0]["systype"].ToString();
                model.secondShowTop = ds.Tables[0].Rows[0]["secondShowTop"].ToString();
                model.secondShowDown = ds.Tables[0].Rows[0]["secondShowDown"].ToString();
                model.threeShowTop = ds.Tables[0].Rows[0]["threeShowTop"].ToString();
                model.threeShowDown = ds.Tables[0].Rows[0]["threeShowDown"].ToString();
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                return model;
            }
            else
            {
                model.systype = "";
                model.secondShowTop = "";
                model.secondShowDown = "";
                model.threeShowTop = "";
                model.threeShowDown = "";
                // siteid, HangBiaoShi and makerid are not reset here and keep the model's
                // constructor values.
                model.id = 0;
            }
            return model;
        }
        #endregion
        #region==========================获得数据列表 +int GetListCount(string strWhere)
        /// <summary>
        /// 功能:获得数据列表
        /// 日期:2021-12-07
        /// 信息:获得数据列表
        /// 参数:strWhere  函数参数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            // count(*) counts every matching row, including rows with NULL columns.
            strSql.Append("select count(*)");
            strSql.Append(" FROM sys_ad_show ");
            // Here strWhere is prefixed with " where ", so the fragment must be a bare condition
            // such as "siteid=5", not one starting with "and" as in GetModelBySQL.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // The scalar from count(*) is always non-null, and int.Parse reads its string form; a
            // failing query surfaces as whatever exception DbHelperSQL raises.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());
        }
        #endregion

        #region==========================获得数据列表 +DataSet GetList(string strWhere)
        /// <summary>
        /// 功能:获得数据列表
        /// 日期:2021-12-07
        /// 信息:获得数据列表
        /// 参数:strWhere  函数参数
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The rows come back as an untyped DataSet, with the result in Tables[0]; makerid is
            // not among the selected columns.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,siteid,systype,secondShowTop,secondShowDown,threeShowTop,threeShowDown,HangBiaoShi ");
            strSql.Append(" FROM sys_ad_show ");
            // Same rule as GetListCount: an empty or blank strWhere returns every row, while null
            // throws on Trim.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 功能:获得前几行数据列表
        /// 日期:2021-12-07
        /// 信息:获得前几行数据列表
        /// 参数:strWhere  函数参数
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ");
            // Top of 0 or less omits the top clause and returns all matching rows. Top = 5
            // produces "select  top 5 id,...", and Top = 0 produces "select  id,...".
            if(Top>0)
            {
                strSql.Append(" top "+Top.ToString());
            }
            strSql.Append(" id,siteid,systype,secondShowTop,secondShowDown,threeShowTop,threeShowDown,HangBiaoShi ");
            strSql.Append(" FROM sys_ad_show ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // filedOrder is appended after " order by " as given, so it can name several columns,
            // such as "siteid, id desc". A blank value leaves the order to the server.
            if(filedOrder.Trim()!="")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }
        #endregion

        #region==========================分页获取数据列表 +DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
        /// <summary>
        /// 功能:分页获取数据列表
        /// 日期:2021-12-07
        /// 信息:分页获取数据列表
        /// 参数:PageSize  返回数据列表行数
        /// 参数:PageIndex  当前页索引,为0 则全部数据
        /// 参数:OrderType 排序类型 0 倒序
        /// 参数:strWhere  函数参数
        /// </summary>
        public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
        {
              StringBuilder strSql=new StringBuilder();
            // Arguments are passed to UP_GetRecordByPage by position, so the order of the seven
            // placeholders must match the procedure's parameter list.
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
                    new SqlParameter("@strWhere", SqlDbType.VarChar)};
			// The table name and the paging field are fixed to sys_ad_show and hangbiaoshi; only
			// the page size, page index, order type and filter come from the caller.
			parameters[0].Value = "sys_ad_show";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always sent as 0 by this method.
			parameters[4].Value = 0;
            // OrderType is an int on the C# side but is bound to a Bit parameter, so only the true
            // or false sense reaches the procedure.
            parameters[5].Value = OrderType;
			// strWhere travels as a VarChar parameter, so characters outside the database code
			// page can be lost, unlike the NVarChar columns above.
			parameters[6].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
        }

        /// <summary>
        /// 功能:分页获取数据列表
        /// 日期:2021-12-07
        /// 信息:分页获取数据列表
        /// 参数:PageSize  返回数据列表行数
        /// 参数:PageIndex  当前页索引,为0 则全部数据
        /// 参数:strWhere  函数参数
        /// 参数:ShowFld 需要返回的字段
        /// 参数:OrderFld 排序字段，确保数据唯一性，支持多字段
        /// 参数:TotalCount  数据总行数，为0则系统重新计算总行数
        /// </summary>
        public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
        {
            StringBuilder strSql=new StringBuilder();

            // This variant calls UP_GetRecordByPageOrder, which additionally takes the returned
            // fields, the order fields and a known total row count.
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
                    new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "sys_ad_show";
			// ShowFldName chooses which columns the DataSet carries, and OrderfldName sets the
			// paging order, so both are column lists written in SQL syntax.
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is always sent empty from this class.
			parameters[3].Value = "";
			// TotalCount is passed through unchanged; the parameter comments describe 0 as asking
			// for the total to be recalculated.
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
            parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	

            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
        }

        /// <summary>
        /// 功能:分页获取数据列表
        /// 日期:2021-12-07
        /// 信息:分页获取数据列表
        /// 参数:PageSize  返回数据列表行数
        /// 参数:PageIndex  当前页索引,为0 则全部数据
        /// 参数:strWhere  函数参数
        /// 参数:ShowFldName  需要返回的字段
        /// 参数:OrderFld  排序字段，确保数据唯一性，支持多字段
        /// 参数:TotalCount  数据总行数，为0则系统重新计算总行数
        /// 参数:OrderType  排序类型0倒序
        /// </summary>
        public List<BralaRia.ClassManager.Model.sys_ad_show_Model> GetListVo(long PageSize, long PageIndex, string strWhere,
            string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // The list is created before the query, but it is only returned when at least one row
            // comes back.
            List < BralaRia.ClassManager.Model.sys_ad_show_Model > ListModel = new List<BralaRia.ClassManager.Model.sys_ad_show_Model>();
            // Same procedure call and parameter layout as the seven-argument GetList, but the rows
            // are mapped into models instead of being returned as a DataSet.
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
                    new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "sys_ad_show";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            // The long arguments are bound to Int parameters, so the values must fit in the int
            // range.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;

            DataSet dsData= DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // The check guards against a null DataSet, a missing table and zero rows; in any of
            // these cases the method returns null rather than an empty list.
            if (null != dsData && dsData.Tables.Count>0 && dsData.Tables[0].Rows.Count>0)
            {
                
                // Each row is read by column name, so ShowFldName must include id, siteid,
                // systype, secondShowTop, secondShowDown, threeShowTop, threeShowDown and makerid,
                // or the DataRow indexer throws ArgumentException.
                foreach (DataRow dr in dsData.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.sys_ad_show_Model model = new BralaRia.ClassManager.Model.sys_ad_show_Model();
                // id and siteid are parsed without an empty check, so a NULL in either column
                // throws FormatException and aborts the whole list.
                model.id = long.Parse(dr["id"].ToString());
                model.siteid = long.Parse(dr["siteid"].ToString());
                model.systype = dr["systype"].ToString();
                model.secondShowTop = dr["secondShowTop"].ToString();
                model.secondShowDown = dr["secondShowDown"].ToString();
                model.threeShowTop = dr["threeShowTop"].ToString();
                model.threeShowDown = dr["threeShowDown"].ToString();
                    // Only makerid is guarded against NULL in this mapping; HangBiaoShi is not
                    // read into the model here at all.
                    if (dr["makerid"].ToString() != "")
                    {
                        model.makerid = long.Parse(dr["makerid"].ToString());
                    }
                    ListModel.Add(model);
                }
                // Rows keep the order the procedure returned, which follows OrderfldName and
                // OrderType.
                return ListModel;

            }
            else
            {
                return null;
            }
            

        }

        /// <summary>
        /// 功能:获取数据列表
        /// 日期:2021-12-07
        /// 信息:按条件获取数据列表
        /// 参数:strWhere  函数参数
        /// </summary>
        public List<BralaRia.ClassManager.Model.sys_ad_show_Model> GetListVo(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.sys_ad_show_Model> ListModel = new List<BralaRia.ClassManager.Model.sys_ad_show_Model>();
            // The word where is always written, so strWhere must be a non-empty condition; an
            // empty string leaves a bare "where" and the query fails on the server.
            strSql.Append("select * from sys_ad_show where ");
            strSql.Append(strWhere);
  

            // select * brings back every column, including makerid, which the mapping below reads.
            DataSet dsData = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            // As in the paged GetListVo, no matching rows means a null result, not an empty list.
            if (null != dsData && dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
            {

                foreach (DataRow dr in dsData.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.sys_ad_show_Model model = new BralaRia.ClassManager.Model.sys_ad_show_Model();
                    // id and siteid must be non-NULL in every returned row, because long.Parse
                    // throws on the empty string that DBNull produces.
                    model.id = long.Parse(dr["id"].ToString());
                    model.siteid = long.Parse(dr["siteid"].ToString());
                    model.systype = dr["systype"].ToString();
                    model.secondShowTop = dr["secondShowTop"].ToString();
                    model.secondShowDown = dr["secondShowDown"].ToString();
                    model.threeShowTop = dr["threeShowTop"].ToString();
                    model.threeShowDown = dr["threeShowDown"].ToString();
                    // A NULL makerid leaves the model's makerid at its constructor value instead
                    // of failing.
                    if (dr["makerid"].ToString() != "")
                    {
                        model.makerid = long.Parse(dr["makerid"].ToString());
                    }
                    ListModel.Add(model);
                }
                // The rows are in the order the server returns them, because this query has no
                // order by clause.
                return ListModel;

            }
            else
            {
                return null;
            }


        }

        #endregion



    }
}
