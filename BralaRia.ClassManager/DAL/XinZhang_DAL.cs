/*
 * Reads and writes rows of the XinZhang table as XinZhang_Model objects, sending SQL text through
 * DbHelperSQL over one connection string that the constructor resolves once and every method
 * reuses. Add, Update and Delete send parameterised statements built from model fields or an ID.
 * GetModel and GetListVo turn result rows back into models, leaving model defaults for empty
 * columns. The GetList overloads and GetListCount either append caller-written filter and order
 * text directly to the SQL, or pass it to the UP_GetRecordByPage and UP_GetRecordByPageOrder
 * procedures for paging.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:XinZhang
    /// </summary>
    public class XinZhang_DAL
    {
        /// <summary>
        /// Instance name used to look up the connection string; the constructor replaces this
        /// initial value with its argument.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string shared by every query method; it stays empty until the constructor
        /// sets it.
        /// </summary>
        private string _ConnStr = "";

        public XinZhang_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved once here and kept, so each later call on this object goes to the same
            // database.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.XinZhang_Model model)
        {
            // ID is not in the column list, so its value comes from the table definition, and this
            // method returns nothing to the caller about it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into XinZhang(");
            strSql.Append("XinZhangMingChen,XinZhangTuPian,XinZhangJiaGe,ChuangJianShiJian,siteid,ShiFouMoRen,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@XinZhangMingChen,@XinZhangTuPian,@XinZhangJiaGe,@ChuangJianShiJian,@siteid,@ShiFouMoRen,@HangBiaoShi)");
            // String parameters get no size, so ADO.NET takes the size from each value when the
            // command runs.
            SqlParameter[] parameters = {
                    new SqlParameter("@XinZhangMingChen", SqlDbType.NVarChar),
                    new SqlParameter("@XinZhangTuPian", SqlDbType.NVarChar),
                    new SqlParameter("@XinZhangJiaGe", SqlDbType.Int),
                    new SqlParameter("@ChuangJianShiJian", SqlDbType.DateTime),
                    new SqlParameter("@siteid", SqlDbType.Int),
                    new SqlParameter("@ShiFouMoRen", SqlDbType.Bit),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // The SQL binds these by name, but the values here are set by index, so each index
            // must match the declaration order above.
            parameters[0].Value = model.XinZhangMingChen;
            parameters[1].Value = model.XinZhangTuPian;
            parameters[2].Value = model.XinZhangJiaGe;
            parameters[3].Value = model.ChuangJianShiJian;
            parameters[4].Value = model.siteid;
            parameters[5].Value = model.ShiFouMoRen;
            parameters[6].Value = model.HangBiaoShi;

            // Whatever the helper returns is discarded; the caller learns nothing about how many
            // rows were inserted.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.XinZhang_Model model)
        {
            // Every column, ChuangJianShiJian included, is rewritten from the model, so a model
            // should be fully loaded (for example through GetModel) before it is changed, or unset
            // fields overwrite stored values with defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update XinZhang set ");
            strSql.Append("XinZhangMingChen=@XinZhangMingChen,");
            strSql.Append("XinZhangTuPian=@XinZhangTuPian,");
            strSql.Append("XinZhangJiaGe=@XinZhangJiaGe,");
            strSql.Append("ChuangJianShiJian=@ChuangJianShiJian,");
            strSql.Append("siteid=@siteid,");
            strSql.Append("ShiFouMoRen=@ShiFouMoRen,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // If no row has this ID, the statement matches nothing and the method returns
            // normally.
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int),
                    new SqlParameter("@XinZhangMingChen", SqlDbType.NVarChar),
                    new SqlParameter("@XinZhangTuPian", SqlDbType.NVarChar),
                    new SqlParameter("@XinZhangJiaGe", SqlDbType.Int),
                    new SqlParameter("@ChuangJianShiJian", SqlDbType.DateTime),
                    new SqlParameter("@siteid", SqlDbType.Int),
                    new SqlParameter("@ShiFouMoRen", SqlDbType.Bit),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // @ID is at index 0 here, so every other value sits one index later than in Add.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.XinZhangMingChen;
            parameters[2].Value = model.XinZhangTuPian;
            parameters[3].Value = model.XinZhangJiaGe;
            parameters[4].Value = model.ChuangJianShiJian;
            parameters[5].Value = model.siteid;
            parameters[6].Value = model.ShiFouMoRen;
            parameters[7].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {
            // Deleting an ID that does not exist affects zero rows and raises no error here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from XinZhang ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int)};
            parameters[0].Value = ID;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.XinZhang_Model GetModel(int ID)
        {
            // top 1 limits the result to at most one row even if several rows share the ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ID,XinZhangMingChen,XinZhangTuPian,XinZhangJiaGe,ChuangJianShiJian,siteid,ShiFouMoRen,HangBiaoShi from XinZhang ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int)};
            parameters[0].Value = ID;

            // The model is created before the query runs but is returned only when a row comes
            // back; otherwise the caller gets null.
            BralaRia.ClassManager.Model.XinZhang_Model model = new BralaRia.ClassManager.Model.XinZhang_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Tables[0] is read directly, so this relies on the helper returning a DataSet that
            // holds at least one table.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DBNull column gives an empty string from ToString, so this test keeps the
                // model's default instead of handing "" to long.Parse.
                if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                {
                    model.ID = long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
                // Text columns are copied without a check, so a null column becomes an empty
                // string, not null.
                model.XinZhangMingChen = ds.Tables[0].Rows[0]["XinZhangMingChen"].ToString();
                model.XinZhangTuPian = ds.Tables[0].Rows[0]["XinZhangTuPian"].ToString();
                if (ds.Tables[0].Rows[0]["XinZhangJiaGe"].ToString() != "")
                {
                    model.XinZhangJiaGe = long.Parse(ds.Tables[0].Rows[0]["XinZhangJiaGe"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ChuangJianShiJian"].ToString() != "")
                {
                    // The value goes out as text with the current culture's default format and is
                    // parsed back the same way, which keeps whole seconds but drops any fractional
                    // seconds.
                    model.ChuangJianShiJian = DateTime.Parse(ds.Tables[0].Rows[0]["ChuangJianShiJian"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                // True for the text "1" or any casing of "true". A bit column arrives as a bool
                // whose ToString is "True", which the ToLower test matches; a null column gives ""
                // and so false.
                model.ShiFouMoRen = (ds.Tables[0].Rows[0]["ShiFouMoRen"].ToString() == "1" || ds.Tables[0].Rows[0]["ShiFouMoRen"].ToString().ToLower() == "true");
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
        /// 得到Id的最大值
        /// </summary>
        public int GetMaxID()
        {
            // MAX over an empty table yields SQL NULL, which arrives as DBNull.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select max(ID) FROM XinZhang ");
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString());
            if (obj == null || obj == DBNull.Value)
            {
                // An empty table and a null result both give 0, so 0 cannot be told apart from the
                // absence of rows.
                return 0;
            }
            else
            {
                // If the value is of a wider integer type and above Int32.MaxValue,
                // Convert.ToInt32 throws OverflowException.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // strWhere must not be null, because Trim is called on it. A blank or whitespace value
            // means no filter; anything else is appended as raw SQL after " where ", so the caller
            // writes the condition without the keyword. For example, "siteid=3" gives select
            // count(*) FROM XinZhang  where siteid=3.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM XinZhang ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is turned into text and then parsed, so a count that does not fit in an
            // int would make int.Parse throw.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns the DataSet as it comes back, with no mapping to models; the same strWhere
            // rules apply as in GetListCount.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,XinZhangMingChen,XinZhangTuPian,XinZhangJiaGe,ChuangJianShiJian,siteid,ShiFouMoRen,HangBiaoShi ");
            strSql.Append(" FROM XinZhang ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top of 0 or less leaves out the TOP clause, so every matching row is returned.
            // Example: Top=5, strWhere="" and filedOrder="ID desc" give select  top 5 ID,... FROM
            // XinZhang  order by ID desc.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ID,XinZhangMingChen,XinZhangTuPian,XinZhangJiaGe,ChuangJianShiJian,siteid,ShiFouMoRen,HangBiaoShi ");
            strSql.Append(" FROM XinZhang ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended as raw ORDER BY text and, like strWhere, must not be null
            // because of Trim.
            if (filedOrder.Trim() != "")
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
            // Runs the paging procedure as a text batch with named arguments; the caller controls
            // only page size, page index, order type and filter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
                    new SqlParameter("@tblName", SqlDbType.VarChar),
                    new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@PageSize", SqlDbType.Int),
                    new SqlParameter("@PageIndex", SqlDbType.Int),
                    new SqlParameter("@IsReCount", SqlDbType.Int),
                    new SqlParameter("@OrderType", SqlDbType.Bit),
                    new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // Table name and field name are fixed here and cannot be chosen by the caller.
            parameters[0].Value = "XinZhang";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // @IsReCount is always sent as 0 from this overload.
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Unlike the four-argument overload, the caller picks the returned columns and the
            // order column and passes TotalCount through to the procedure.
            StringBuilder strSql = new StringBuilder();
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
            parameters[0].Value = "XinZhang";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // @StatfldName is always an empty string and @IsReCount always 0 from this method.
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
        /// 分页取出数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.XinZhang_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Sends the same procedure call as the seven-argument GetList but takes long page
            // values and maps the rows into models; those long values go into Int parameters.
            StringBuilder strSql = new StringBuilder();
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
            parameters[0].Value = "XinZhang";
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
            // Returns null, not an empty list, when the DataSet is null, holds no tables or holds
            // no rows, so callers must check for null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                List<BralaRia.ClassManager.Model.XinZhang_Model> list = new List<BralaRia.ClassManager.Model.XinZhang_Model>();
                // ShowFldName must include every column read below, because DataRow's string
                // indexer throws ArgumentException for a column that is not in the result.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.XinZhang_Model model = new BralaRia.ClassManager.Model.XinZhang_Model();
                    // Uses the same empty-column rules as GetModel: a null numeric or date column
                    // leaves the model default, and a null text column becomes "".
                    if (dr["ID"].ToString() != "")
                    {
                        model.ID = long.Parse(dr["ID"].ToString());
                    }
                    model.XinZhangMingChen = dr["XinZhangMingChen"].ToString();
                    model.XinZhangTuPian = dr["XinZhangTuPian"].ToString();
                    if (dr["XinZhangJiaGe"].ToString() != "")
                    {
                        model.XinZhangJiaGe = long.Parse(dr["XinZhangJiaGe"].ToString());
                    }
                    if (dr["ChuangJianShiJian"].ToString() != "")
                    {
                        model.ChuangJianShiJian = DateTime.Parse(dr["ChuangJianShiJian"].ToString());
                    }
                    if (dr["siteid"].ToString() != "")
                    {
                        model.siteid = long.Parse(dr["siteid"].ToString());
                    }
                    // Bit values arrive as bool and give "True", which the lower-cased test
                    // accepts; null gives false.
                    model.ShiFouMoRen = (dr["ShiFouMoRen"].ToString() == "1" || dr["ShiFouMoRen"].ToString().ToLower() == "true");
                    if (dr["HangBiaoShi"].ToString() != "")
                    {
                        model.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                    }
                    list.Add(model);
                }
                return list;
            }
            else
            {
                return null;
            }
        }

        #endregion  BasicMethod
    }
}
