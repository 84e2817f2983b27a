/*
 * Maps the wap_PageModel table to wap_PageModel_Model objects through DbHelperSQL, using one
 * connection string resolved from the instance name when the object is built. Add, Update and both
 * Delete overloads send fixed statements with typed SqlParameter arrays. The reads that take
 * strWhere or filedOrder, and updateSQL, splice the caller's text straight into the SQL.
 * Single-row and list reads copy columns into the model the same way: numbers and dates are parsed
 * only when their text is non-empty, so NULL leaves the model default. Two paged reads hand their
 * arguments to stored procedures through a positional exec.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:wap_PageModel
    /// </summary>
    public class wap_PageModel_DAL
    {
        /// <summary>
        /// The initializer is replaced in the only constructor, so every instance ends up with the
        /// caller's instance name.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Set once in the constructor and passed to every DbHelperSQL call below.
        /// </summary>
        string _ConnStr = "";

        public wap_PageModel_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolves the connection string from the instance name through PubConstant; each
            // method of this object then runs against that connection string.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_PageModel_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_PageModel(");
            strSql.Append("siteid,typeid,pageName,HTMLCode,part,ver,keyclassid,keyfunction,rank,ishidden,images,makeid,addtime,issystem,hangbiaoshi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@typeid,@pageName,@HTMLCode,@part,@ver,@keyclassid,@keyfunction,@rank,@ishidden,@images,@makeid,@addtime,@issystem,@hangbiaoshi)");
            // Appending select @@IDENTITY in the same batch makes the identity value generated by
            // the insert come back as the scalar result.
            strSql.Append(";select @@IDENTITY");
            // The id column is not listed, so the database generates it. Values are assigned by
            // array index below, so each index there must match the position of its parameter
            // here.
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@typeid", SqlDbType.BigInt),
					new SqlParameter("@pageName", SqlDbType.NVarChar),
					new SqlParameter("@HTMLCode", SqlDbType.NText),
					new SqlParameter("@part", SqlDbType.NVarChar),
					new SqlParameter("@ver", SqlDbType.NVarChar),
					new SqlParameter("@keyclassid", SqlDbType.NVarChar),
					new SqlParameter("@keyfunction", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.Int),
					new SqlParameter("@ishidden", SqlDbType.Int),
					new SqlParameter("@images", SqlDbType.NVarChar),
					new SqlParameter("@makeid", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@issystem", SqlDbType.Int),
					new SqlParameter("@hangbiaoshi", SqlDbType.Int)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.typeid;
            parameters[2].Value = model.pageName;
            parameters[3].Value = model.HTMLCode;
            parameters[4].Value = model.part;
            parameters[5].Value = model.ver;
            parameters[6].Value = model.keyclassid;
            parameters[7].Value = model.keyfunction;
            // rank, ishidden, issystem and hangbiaoshi are long on the model but bound as Int, so
            // their values have to fit in 32 bits.
            parameters[8].Value = model.rank;
            parameters[9].Value = model.ishidden;
            parameters[10].Value = model.images;
            parameters[11].Value = model.makeid;
            // addtime is a DateTime, so a model whose time was never set sends DateTime.MinValue
            // (year 1), which is below the SQL Server datetime minimum of 1753, and the insert
            // fails.
            parameters[12].Value = model.addtime;
            parameters[13].Value = model.issystem;
            parameters[14].Value = model.hangbiaoshi;
            // ExecuteScalar returns the first column of the first row, which here is the new
            // identity.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                // A null scalar yields 1 rather than an identity value.
                return 1;
            }
            else
            {
                // Convert.ToInt32 turns the numeric identity into an int, so 1234 becomes 1234; an
                // identity above int.MaxValue (2147483647) throws OverflowException.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_PageModel_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_PageModel set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("typeid=@typeid,");
            strSql.Append("pageName=@pageName,");
            strSql.Append("HTMLCode=@HTMLCode,");
            strSql.Append("part=@part,");
            strSql.Append("ver=@ver,");
            strSql.Append("keyclassid=@keyclassid,");
            strSql.Append("keyfunction=@keyfunction,");
            strSql.Append("rank=@rank,");
            strSql.Append("ishidden=@ishidden,");
            strSql.Append("images=@images,");
            strSql.Append("makeid=@makeid,");
            strSql.Append("addtime=@addtime,");
            strSql.Append("issystem=@issystem,");
            strSql.Append("hangbiaoshi=@hangbiaoshi");
            // Every column except id is overwritten, so properties left at their defaults are
            // written as defaults. Load the row with GetModel first and change only what is
            // needed.
            strSql.Append(" where id=@id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@typeid", SqlDbType.BigInt),
					new SqlParameter("@pageName", SqlDbType.NVarChar),
					new SqlParameter("@HTMLCode", SqlDbType.NText),
					new SqlParameter("@part", SqlDbType.NVarChar),
					new SqlParameter("@ver", SqlDbType.NVarChar),
					new SqlParameter("@keyclassid", SqlDbType.NVarChar),
					new SqlParameter("@keyfunction", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.Int),
					new SqlParameter("@ishidden", SqlDbType.Int),
					new SqlParameter("@images", SqlDbType.NVarChar),
					new SqlParameter("@makeid", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@issystem", SqlDbType.Int),
					new SqlParameter("@hangbiaoshi", SqlDbType.Int)};
            // Unlike Add, @id sits at index 0 here, so every other index is shifted by one
            // relative to Add.
            parameters[0].Value = model.id;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.typeid;
            parameters[3].Value = model.pageName;
            parameters[4].Value = model.HTMLCode;
            parameters[5].Value = model.part;
            parameters[6].Value = model.ver;
            parameters[7].Value = model.keyclassid;
            parameters[8].Value = model.keyfunction;
            parameters[9].Value = model.rank;
            parameters[10].Value = model.ishidden;
            parameters[11].Value = model.images;
            parameters[12].Value = model.makeid;
            parameters[13].Value = model.addtime;
            parameters[14].Value = model.issystem;
            parameters[15].Value = model.hangbiaoshi;

            // The affected-row count is discarded, so an id that matches nothing completes without
            // error.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据ID删除一条数据记录
        /// </summary>
        public void Delete(long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_PageModel ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            // Deletes by primary key alone, whatever site the row belongs to; a missing id changes
            // nothing and raises no error.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

		/// <summary>
        /// 根据ID和 siteid删除一条数据记录
		/// </summary>
		public void Delete( long id,long siteid)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_PageModel ");
			// Adding siteid means the row is removed only when it also belongs to the given site;
			// a mismatch deletes nothing.
			strSql.Append(" where id=@id and siteid=@siteid");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
			    	new SqlParameter("@siteid", SqlDbType.BigInt)
					};
			parameters[0].Value = id;
	         parameters[1].Value = siteid;
	       
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void updateSQL(string strSql)
        {
            // Runs the given text as-is, with no parameters; ToString on a string returns the same
            // string. Any statement text, not only an update, is executed.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_PageModel_Model GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // top 1 combined with id=@id returns at most the single matching row.
            strSql.Append("select  top 1 id,siteid,typeid,pageName,HTMLCode,part,ver,keyclassid,keyfunction,rank,ishidden,images,makeid,addtime,issystem,hangbiaoshi from wap_PageModel ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            BralaRia.ClassManager.Model.wap_PageModel_Model model = new BralaRia.ClassManager.Model.wap_PageModel_Model();
            // The model is created before the query but is returned only when a row exists.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column arrives as DBNull, whose ToString is an empty string. This check
                // leaves the property at its default of 0 instead of letting long.Parse fail.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["typeid"].ToString() != "")
                {
                    model.typeid = long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
                }
                // String columns are copied without a check, so NULL becomes an empty string
                // rather than null.
                model.pageName = ds.Tables[0].Rows[0]["pageName"].ToString();
                model.HTMLCode = ds.Tables[0].Rows[0]["HTMLCode"].ToString();
                model.part = ds.Tables[0].Rows[0]["part"].ToString();
                model.ver = ds.Tables[0].Rows[0]["ver"].ToString();
                model.keyclassid = ds.Tables[0].Rows[0]["keyclassid"].ToString();
                model.keyfunction = ds.Tables[0].Rows[0]["keyfunction"].ToString();
                if (ds.Tables[0].Rows[0]["rank"].ToString() != "")
                {
                    model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ishidden"].ToString() != "")
                {
                    model.ishidden = long.Parse(ds.Tables[0].Rows[0]["ishidden"].ToString());
                }
                model.images = ds.Tables[0].Rows[0]["images"].ToString();
                if (ds.Tables[0].Rows[0]["makeid"].ToString() != "")
                {
                    model.makeid = long.Parse(ds.Tables[0].Rows[0]["makeid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    // DateTime.Parse reads the text that ToString produced under the current
                    // culture, so the round trip relies on both steps using the same culture
                    // settings.
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["issystem"].ToString() != "")
                {
                    model.issystem = long.Parse(ds.Tables[0].Rows[0]["issystem"].ToString());
                }
                if (ds.Tables[0].Rows[0]["hangbiaoshi"].ToString() != "")
                {
                    model.hangbiaoshi = long.Parse(ds.Tables[0].Rows[0]["hangbiaoshi"].ToString());
                }
                return model;
            }
            else
            {
                // No row means no model; callers must check for null.
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_PageModel_Model GetModel(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,typeid,pageName,HTMLCode,part,ver,keyclassid,keyfunction,rank,ishidden,images,makeid,addtime,issystem,hangbiaoshi from wap_PageModel ");
            // where is always emitted, so strWhere must hold a non-empty condition such as
            // "siteid=1 and typeid=2"; an empty string leaves a bare where and the query fails.
            strSql.Append(" where  ");
            strSql.Append(strWhere);
            BralaRia.ClassManager.Model.wap_PageModel_Model model = new BralaRia.ClassManager.Model.wap_PageModel_Model();
            // No parameters are passed, so any value must already be written into strWhere;
            // without an order by in it, which of several matches top 1 picks is up to the
            // database.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The field mapping is identical to GetModel(long id) and GetListVo, so a column
                // change has to be made in all three.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["typeid"].ToString() != "")
                {
                    model.typeid = long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
                }
                model.pageName = ds.Tables[0].Rows[0]["pageName"].ToString();
                model.HTMLCode = ds.Tables[0].Rows[0]["HTMLCode"].ToString();
                model.part = ds.Tables[0].Rows[0]["part"].ToString();
                model.ver = ds.Tables[0].Rows[0]["ver"].ToString();
                model.keyclassid = ds.Tables[0].Rows[0]["keyclassid"].ToString();
                model.keyfunction = ds.Tables[0].Rows[0]["keyfunction"].ToString();
                if (ds.Tables[0].Rows[0]["rank"].ToString() != "")
                {
                    model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ishidden"].ToString() != "")
                {
                    model.ishidden = long.Parse(ds.Tables[0].Rows[0]["ishidden"].ToString());
                }
                model.images = ds.Tables[0].Rows[0]["images"].ToString();
                if (ds.Tables[0].Rows[0]["makeid"].ToString() != "")
                {
                    model.makeid = long.Parse(ds.Tables[0].Rows[0]["makeid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["issystem"].ToString() != "")
                {
                    model.issystem = long.Parse(ds.Tables[0].Rows[0]["issystem"].ToString());
                }
                if (ds.Tables[0].Rows[0]["hangbiaoshi"].ToString() != "")
                {
                    model.hangbiaoshi = long.Parse(ds.Tables[0].Rows[0]["hangbiaoshi"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_PageModel ");
            // strWhere must not be null because Trim is called on it; blank or whitespace text
            // counts the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) always yields one row, so the scalar is present here and is parsed from its
            // text into an int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,siteid,typeid,pageName,HTMLCode,part,ver,keyclassid,keyfunction,rank,ishidden,images,makeid,addtime,issystem,hangbiaoshi ");
            strSql.Append(" FROM wap_PageModel ");
            // Same rule as GetListCount: blank strWhere returns every row, including the full
            // HTMLCode text of each.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

		/// <summary>
		/// 本方法为重载方法，支持TOP和排序语句
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or below omits the clause. Example: Top 5, strWhere "siteid=1" and
			// filedOrder "rank desc" build select  top 5 id,...,hangbiaoshi  FROM wap_PageModel
			// where siteid=1 order by rank desc.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,typeid,pageName,HTMLCode,part,ver,keyclassid,keyfunction,rank,ishidden,images,makeid,addtime,issystem,hangbiaoshi ");
			strSql.Append(" FROM wap_PageModel ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is spliced in verbatim, so it may list several columns with directions;
			// blank means no order by, and like strWhere it must not be null.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The procedure's arguments are bound by position in this exec text, so their order
            // here has to match the procedure's own parameter list.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)
                                        };
            parameters[0].Value = "wap_PageModel";
            // The table name and the hangbiaoshi field are fixed; the caller supplies only page
            // size, page index, order type and filter.
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is always sent as 0 in this overload.
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            // strWhere travels as a parameter value here rather than being spliced into the exec
            // text; the procedure decides how it is applied.
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

		 /// <summary>
        /// 分页获取数据列表(根据两个条件排序)
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // ShowFldName goes to @fldName, OrderfldName to @OrderfldName and TotalCount to
            // @TotalCount, each passed through unchanged from the caller.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
                                        };
            parameters[0].Value = "wap_PageModel";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;

            // StatfldName is always an empty string, and IsReCount is always 0, in this overload.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据条件获得对象实体 LIST
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_PageModel_Model> GetListVo(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_PageModel_Model> arrayList = new List<BralaRia.ClassManager.Model.wap_PageModel_Model>();
            // select * reads every column, and the loop picks columns by name, so extra columns
            // are ignored but a renamed one throws when read. where is always emitted, so strWhere
            // must be non-empty.
            strSql.Append("select * from wap_pageModel where ");
            strSql.Append(strWhere);
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            // A missing table or no rows returns null rather than an empty list, so callers must
            // check for null before iterating.
            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0) return null;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // One new model per row; the same empty-text checks as GetModel keep NULL numbers
                // and dates at their defaults.
                BralaRia.ClassManager.Model.wap_PageModel_Model model = new BralaRia.ClassManager.Model.wap_PageModel_Model();
                if (dr["id"].ToString() != "")
                {
                    model.id = long.Parse(dr["id"].ToString());
                }
                if (dr["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(dr["siteid"].ToString());
                }
                if (dr["typeid"].ToString() != "")
                {
                    model.typeid = long.Parse(dr["typeid"].ToString());
                }
                model.pageName = dr["pageName"].ToString();
                model.HTMLCode = dr["HTMLCode"].ToString();
                model.part = dr["part"].ToString();
                model.ver = dr["ver"].ToString();
                model.keyclassid = dr["keyclassid"].ToString();
                model.keyfunction = dr["keyfunction"].ToString();
                if (dr["rank"].ToString() != "")
                {
                    model.rank = long.Parse(dr["rank"].ToString());
                }
                if (dr["ishidden"].ToString() != "")
                {
                    model.ishidden = long.Parse(dr["ishidden"].ToString());
                }
                model.images = dr["images"].ToString();
                if (dr["makeid"].ToString() != "")
                {
                    model.makeid = long.Parse(dr["makeid"].ToString());
                }
                if (dr["addtime"].ToString() != "")
                {
                    model.addtime = DateTime.Parse(dr["addtime"].ToString());
                }
                if (dr["issystem"].ToString() != "")
                {
                    model.issystem = long.Parse(dr["issystem"].ToString());
                }
                if (dr["hangbiaoshi"].ToString() != "")
                {
                    model.hangbiaoshi = long.Parse(dr["hangbiaoshi"].ToString());
                }
                // Rows keep the order the database returned them in; only an order by written into
                // strWhere makes that order fixed.
                arrayList.Add(model);
            }
            return arrayList;
        }

        #endregion  BasicMethod
    }
}
