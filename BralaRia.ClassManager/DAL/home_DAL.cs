/*
 * Reads and writes rows of the home table on SQL Server through DbHelperSQL. The constructor
 * resolves a connection string once from an instance name and keeps it in _ConnStr for every later
 * call. Add, Update and Delete send parameterized statements. GetModel and GetModel2 fetch one row
 * by HangBiaoShi or by h_id and copy its columns into a home_Model, leaving a property at its
 * default when the column is null. The list methods splice caller text into where and order-by
 * clauses, while the two paging overloads pass table and field names to stored procedures as
 * parameters.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:home
    /// </summary>
    public class home_DAL
    {
        /// <summary>
        /// The constructor overwrites this, so this initial text is never used to build the
        /// connection string.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";//实例名称
        /// <summary>
        /// Connection string handed to every DbHelperSQL call in this class; it is set only in the
        /// constructor.
        /// </summary>
        string _ConnStr = "";
        public home_DAL(string InstanceName)
        {
            this._InstanceName = InstanceName;
            // The connection string is looked up once here, so a change to the instance's
            // configuration is not seen by an existing object.
            _ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        public long GetHangBiaoShi()
        {
                    return 0;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.home_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into home(");
            // The column list and the values list below must stay in the same order. Every column,
            // including h_id and HangBiaoShi, comes from the caller; none is generated by this
            // statement.
            strSql.Append("h_id,homeurl,hometitle,homeemail,homebanzhu,homepassword,homecontent,cookies_time,t_page,scount,stime,onlinetime,maxcount,sopen,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@h_id,@homeurl,@hometitle,@homeemail,@homebanzhu,@homepassword,@homecontent,@cookies_time,@t_page,@scount,@stime,@onlinetime,@maxcount,@sopen,@HangBiaoShi)");
            SqlParameter[] parameters = {
					new SqlParameter("@h_id", SqlDbType.Int),
					new SqlParameter("@homeurl", SqlDbType.NVarChar),
					new SqlParameter("@hometitle", SqlDbType.NVarChar),
					new SqlParameter("@homeemail", SqlDbType.NVarChar),
					new SqlParameter("@homebanzhu", SqlDbType.NVarChar),
					new SqlParameter("@homepassword", SqlDbType.NVarChar),
					new SqlParameter("@homecontent", SqlDbType.NVarChar),
					new SqlParameter("@cookies_time", SqlDbType.Int),
					new SqlParameter("@t_page", SqlDbType.Int),
					new SqlParameter("@scount", SqlDbType.Int),
					new SqlParameter("@stime", SqlDbType.Int),
					new SqlParameter("@onlinetime", SqlDbType.Int),
					new SqlParameter("@maxcount", SqlDbType.Int),
					new SqlParameter("@sopen", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // Values are assigned by array index, so each index must match the order in which the
            // parameters were declared above, not the order of the SQL text.
            parameters[0].Value = model.h_id;
            parameters[1].Value = model.homeurl;
            parameters[2].Value = model.hometitle;
            parameters[3].Value = model.homeemail;
            parameters[4].Value = model.homebanzhu;
            parameters[5].Value = model.homepassword;
            parameters[6].Value = model.homecontent;
            parameters[7].Value = model.cookies_time;
            parameters[8].Value = model.t_page;
            parameters[9].Value = model.scount;
            parameters[10].Value = model.stime;
            parameters[11].Value = model.onlinetime;
            parameters[12].Value = model.maxcount;
            parameters[13].Value = model.sopen;
            parameters[14].Value = model.HangBiaoShi;

            // The count of affected rows is not returned, so a caller cannot tell from this method
            // whether the insert changed anything.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.home_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update home set ");
            // h_id is rewritten along with the other columns, but the row is located only by
            // HangBiaoShi, so HangBiaoShi itself cannot be changed through this method.
            strSql.Append("h_id=@h_id,");
            strSql.Append("homeurl=@homeurl,");
            strSql.Append("hometitle=@hometitle,");
            strSql.Append("homeemail=@homeemail,");
            strSql.Append("homebanzhu=@homebanzhu,");
            strSql.Append("homepassword=@homepassword,");
            strSql.Append("homecontent=@homecontent,");
            strSql.Append("cookies_time=@cookies_time,");
            strSql.Append("t_page=@t_page,");
            strSql.Append("scount=@scount,");
            strSql.Append("stime=@stime,");
            strSql.Append("onlinetime=@onlinetime,");
            strSql.Append("maxcount=@maxcount,");
            strSql.Append("sopen=@sopen");
            // If no row has this HangBiaoShi, nothing is updated and this code raises no error. If
            // several rows share it, all of them receive the same values.
            strSql.Append(" where HangBiaoShi=@HangBiaoShi ");
            SqlParameter[] parameters = {
					new SqlParameter("@h_id", SqlDbType.Int),
					new SqlParameter("@homeurl", SqlDbType.NVarChar),
					new SqlParameter("@hometitle", SqlDbType.NVarChar),
					new SqlParameter("@homeemail", SqlDbType.NVarChar),
					new SqlParameter("@homebanzhu", SqlDbType.NVarChar),
					new SqlParameter("@homepassword", SqlDbType.NVarChar),
					new SqlParameter("@homecontent", SqlDbType.NVarChar),
					new SqlParameter("@cookies_time", SqlDbType.Int),
					new SqlParameter("@t_page", SqlDbType.Int),
					new SqlParameter("@scount", SqlDbType.Int),
					new SqlParameter("@stime", SqlDbType.Int),
					new SqlParameter("@onlinetime", SqlDbType.Int),
					new SqlParameter("@maxcount", SqlDbType.Int),
					new SqlParameter("@sopen", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // Same index-to-declaration mapping as in Add; keep the two arrays in step when a
            // column is added.
            parameters[0].Value = model.h_id;
            parameters[1].Value = model.homeurl;
            parameters[2].Value = model.hometitle;
            parameters[3].Value = model.homeemail;
            parameters[4].Value = model.homebanzhu;
            parameters[5].Value = model.homepassword;
            parameters[6].Value = model.homecontent;
            parameters[7].Value = model.cookies_time;
            parameters[8].Value = model.t_page;
            parameters[9].Value = model.scount;
            parameters[10].Value = model.stime;
            parameters[11].Value = model.onlinetime;
            parameters[12].Value = model.maxcount;
            parameters[13].Value = model.sopen;
            parameters[14].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from home ");
            // Removes every row with this HangBiaoShi. The key is sent as BigInt so the full long
            // range reaches the server.
            strSql.Append(" where HangBiaoShi=@HangBiaoShi ");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.home_Model GetModel2(long h_id)
        {

            StringBuilder strSql = new StringBuilder();
            // The lookup is by h_id. top 1 has no order by, so when several rows share an h_id,
            // which one comes back is not fixed.
            strSql.Append("select  top 1 h_id,homeurl,hometitle,homeemail,homebanzhu,homepassword,homecontent,cookies_time,t_page,scount,stime,onlinetime,maxcount,sopen,HangBiaoShi from home ");
            strSql.Append(" where h_id=@h_id");
            SqlParameter[] parameters = {
					new SqlParameter("@h_id", SqlDbType.BigInt)			};
            parameters[0].Value = h_id;

            // The model is built before the query but is returned only when a row is found.
            BralaRia.ClassManager.Model.home_Model model = new BralaRia.ClassManager.Model.home_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // No matching row gives null, so callers must check the result before using it.
            if (ds.Tables[0].Rows.Count > 0)
            {

                // A null column arrives as DBNull, whose ToString is empty, so the property keeps
                // its default. Text that is not a whole number would make long.Parse throw a
                // FormatException.
                if (ds.Tables[0].Rows[0]["h_id"].ToString() != "")
                {
                    model.h_id = long.Parse(ds.Tables[0].Rows[0]["h_id"].ToString());
                }
                // Text columns are copied without a check; a null value becomes an empty string.
                model.homeurl = ds.Tables[0].Rows[0]["homeurl"].ToString();
                model.hometitle = ds.Tables[0].Rows[0]["hometitle"].ToString();
                model.homeemail = ds.Tables[0].Rows[0]["homeemail"].ToString();
                model.homebanzhu = ds.Tables[0].Rows[0]["homebanzhu"].ToString();
                model.homepassword = ds.Tables[0].Rows[0]["homepassword"].ToString();
                model.homecontent = ds.Tables[0].Rows[0]["homecontent"].ToString();
                if (ds.Tables[0].Rows[0]["cookies_time"].ToString() != "")
                {
                    model.cookies_time = long.Parse(ds.Tables[0].Rows[0]["cookies_time"].ToString());
                }
                if (ds.Tables[0].Rows[0]["t_page"].ToString() != "")
                {
                    model.t_page = long.Parse(ds.Tables[0].Rows[0]["t_page"].ToString());
                }
                if (ds.Tables[0].Rows[0]["scount"].ToString() != "")
                {
                    model.scount = long.Parse(ds.Tables[0].Rows[0]["scount"].ToString());
                }
                if (ds.Tables[0].Rows[0]["stime"].ToString() != "")
                {
                    model.stime = long.Parse(ds.Tables[0].Rows[0]["stime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["onlinetime"].ToString() != "")
                {
                    model.onlinetime = long.Parse(ds.Tables[0].Rows[0]["onlinetime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["maxcount"].ToString() != "")
                {
                    model.maxcount = long.Parse(ds.Tables[0].Rows[0]["maxcount"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sopen"].ToString() != "")
                {
                    model.sopen = long.Parse(ds.Tables[0].Rows[0]["sopen"].ToString());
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
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.home_Model GetModel(long HangBiaoShi)
        {

            StringBuilder strSql = new StringBuilder();
            // Same column list and mapping as GetModel2 but keyed by HangBiaoShi. Both methods
            // must be changed together when the table's columns change.
            strSql.Append("select  top 1 h_id,homeurl,hometitle,homeemail,homebanzhu,homepassword,homecontent,cookies_time,t_page,scount,stime,onlinetime,maxcount,sopen,HangBiaoShi from home ");
            strSql.Append(" where HangBiaoShi=@HangBiaoShi");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;

            BralaRia.ClassManager.Model.home_Model model = new BralaRia.ClassManager.Model.home_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // An empty result yields null. Otherwise each numeric column is parsed only when it is
            // not null.
            if (ds.Tables[0].Rows.Count > 0)
            {

                if (ds.Tables[0].Rows[0]["h_id"].ToString() != "")
                {
                    model.h_id = long.Parse(ds.Tables[0].Rows[0]["h_id"].ToString());
                }
                model.homeurl = ds.Tables[0].Rows[0]["homeurl"].ToString();
                model.hometitle = ds.Tables[0].Rows[0]["hometitle"].ToString();
                model.homeemail = ds.Tables[0].Rows[0]["homeemail"].ToString();
                model.homebanzhu = ds.Tables[0].Rows[0]["homebanzhu"].ToString();
                model.homepassword = ds.Tables[0].Rows[0]["homepassword"].ToString();
                model.homecontent = ds.Tables[0].Rows[0]["homecontent"].ToString();
                if (ds.Tables[0].Rows[0]["cookies_time"].ToString() != "")
                {
                    model.cookies_time = long.Parse(ds.Tables[0].Rows[0]["cookies_time"].ToString());
                }
                if (ds.Tables[0].Rows[0]["t_page"].ToString() != "")
                {
                    model.t_page = long.Parse(ds.Tables[0].Rows[0]["t_page"].ToString());
                }
                if (ds.Tables[0].Rows[0]["scount"].ToString() != "")
                {
                    model.scount = long.Parse(ds.Tables[0].Rows[0]["scount"].ToString());
                }
                if (ds.Tables[0].Rows[0]["stime"].ToString() != "")
                {
                    model.stime = long.Parse(ds.Tables[0].Rows[0]["stime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["onlinetime"].ToString() != "")
                {
                    model.onlinetime = long.Parse(ds.Tables[0].Rows[0]["onlinetime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["maxcount"].ToString() != "")
                {
                    model.maxcount = long.Parse(ds.Tables[0].Rows[0]["maxcount"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sopen"].ToString() != "")
                {
                    model.sopen = long.Parse(ds.Tables[0].Rows[0]["sopen"].ToString());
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
        /// 获得数据列表
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // count(HangBiaoShi) counts only rows where that column is not null, so it can be
            // lower than the number of rows GetList returns for the same filter.
            strSql.Append("select count(HangBiaoShi)");
            strSql.Append(" FROM home ");
            // A null strWhere makes Trim throw, and whitespace means no filter. Any other text is
            // appended verbatim as SQL, so it must be a valid predicate: for example, "sopen=1"
            // gives "... FROM home  where sopen=1".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is turned into text and parsed back into an int, so a null scalar would
            // throw here.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns all fifteen columns. There is no order by, so row order is whatever the
            // server yields.
            strSql.Append("select h_id,homeurl,hometitle,homeemail,homebanzhu,homepassword,homecontent,cookies_time,t_page,scount,stime,onlinetime,maxcount,sopen,HangBiaoShi ");
            strSql.Append(" FROM home ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表(分页使用)
        /// Top行数
        /// strWhere记录条件
        /// filedOrder排序方式 如 shijian desc
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // When Top is zero or negative, no top clause is added and all matching rows come
            // back. For example, Top=5 with filedOrder "h_id desc" gives "select  top 5 h_id,...
            // FROM home  order by h_id desc".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" h_id,homeurl,hometitle,homeemail,homebanzhu,homepassword,homecontent,cookies_time,t_page,scount,stime,onlinetime,maxcount,sopen,HangBiaoShi ");
            strSql.Append(" FROM home ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended as raw SQL and must name real columns with an optional asc or
            // desc.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表(比GetList更高效,分页使用)
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage ");
            // The exec arguments are positional. The parameter values are bound by name, but the
            // order of the names here must follow the order in which the procedure declares its
            // parameters.
            strSql.Append(" @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere ");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // Table and field are fixed to home and h_id, so this overload always pages on h_id.
            parameters[0].Value = "home";
            parameters[1].Value = "h_id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is always 0 from this method.
            parameters[4].Value = 0;
            // OrderType is declared as Bit, so the procedure receives a bit rather than the full
            // int the caller passed.
            parameters[5].Value = OrderType;
            // strWhere goes to the procedure as a parameter value instead of being spliced into
            // this command text.
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表(比GetList更高效,分页使用)
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder ");
            // Unlike the overload above, the caller picks the columns shown and the ordering
            // field. StatfldName is fixed to an empty string, and TotalCount is passed through
            // unchanged.
            strSql.Append(" @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere ");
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
            // The table name is fixed, while ShowFldName and OrderfldName reach the procedure as
            // given, with no check made here.
            parameters[0].Value = "home";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        #endregion  BasicMethod
    }
}
