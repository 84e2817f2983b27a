/*
 * Maps rows of the RiZhi_FenLei table to and from RiZhi_FenLei_Model using DbHelperSQL and one
 * connection string resolved from the instance name at construction. Add returns the new identity,
 * Update and Delete key on ID, and GetModel copies one row into a model or returns null. The list
 * methods splice caller-supplied filter and order text into the SQL. The paged overloads hand
 * paging to the UP_GetRecordByPage and UP_GetRecordByPageOrder procedures with the table name
 * fixed.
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
    /// 数据访问类:RiZhi_FenLei
    /// </summary>
    public class RiZhi_FenLei_DAL
    {
        /// <summary>
        /// The constructor argument replaces this before any query runs, so this starting value is
        /// never used for a connection.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Filled once in the constructor and read by every method.
        /// </summary>
        private string _ConnStr = "";

        public RiZhi_FenLei_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.RiZhi_FenLei_Model model)
        {
            // The batch ends with select @@IDENTITY, so the insert and the id read share one
            // session; ExecuteScalar then returns that value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into RiZhi_FenLei(");
            strSql.Append("FenLeiMingChen,ShiFouXiTongFenLei,siteid,userid,username,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@FenLeiMingChen,@ShiFouXiTongFenLei,@siteid,@userid,@username,@HangBiaoShi)");
            strSql.Append(";select @@IDENTITY");
            // siteid and userid are sent as Int here. Values are assigned by array position, so
            // the list order must match the assignments that follow.
            SqlParameter[] parameters = {
                    new SqlParameter("@FenLeiMingChen", SqlDbType.NVarChar),
                    new SqlParameter("@ShiFouXiTongFenLei", SqlDbType.Bit),
                    new SqlParameter("@siteid", SqlDbType.Int),
                    new SqlParameter("@userid", SqlDbType.Int),
                    new SqlParameter("@username", SqlDbType.NVarChar),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.FenLeiMingChen;
            parameters[1].Value = model.ShiFouXiTongFenLei;
            parameters[2].Value = model.siteid;
            parameters[3].Value = model.userid;
            parameters[4].Value = model.username;
            parameters[5].Value = model.HangBiaoShi;

            // A null scalar maps to 0; anything else goes through Convert.ToInt32, which throws
            // OverflowException for an identity past Int32.MaxValue.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.RiZhi_FenLei_Model model)
        {
            // All six data columns are rewritten from the model. For example, a model whose
            // ShiFouXiTongFenLei is false clears the flag on the stored row even when the caller
            // only meant to rename it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update RiZhi_FenLei set ");
            strSql.Append("FenLeiMingChen=@FenLeiMingChen,");
            strSql.Append("ShiFouXiTongFenLei=@ShiFouXiTongFenLei,");
            strSql.Append("siteid=@siteid,");
            strSql.Append("userid=@userid,");
            strSql.Append("username=@username,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            strSql.Append(" where ID=@ID ");
            // @ID comes first, so every other value sits one index later than in Add.
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int),
                    new SqlParameter("@FenLeiMingChen", SqlDbType.NVarChar),
                    new SqlParameter("@ShiFouXiTongFenLei", SqlDbType.Bit),
                    new SqlParameter("@siteid", SqlDbType.Int),
                    new SqlParameter("@userid", SqlDbType.Int),
                    new SqlParameter("@username", SqlDbType.NVarChar),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.FenLeiMingChen;
            parameters[2].Value = model.ShiFouXiTongFenLei;
            parameters[3].Value = model.siteid;
            parameters[4].Value = model.userid;
            parameters[5].Value = model.username;
            parameters[6].Value = model.HangBiaoShi;

            // No row count comes back, so an ID with no row finishes without any signal.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {
            // Deletes by ID only; unlike BackGround_menu_DAL, there is no overload that also
            // checks siteid.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from RiZhi_FenLei ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int)};
            parameters[0].Value = ID;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.RiZhi_FenLei_Model GetModel(int ID)
        {
            // Numeric columns are parsed only when their text is non-empty, because a NULL cell's
            // DBNull prints as an empty string and long.Parse would throw on it; such fields keep
            // the model's defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 ID,FenLeiMingChen,ShiFouXiTongFenLei,siteid,userid,username,HangBiaoShi from RiZhi_FenLei ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int)};
            parameters[0].Value = ID;

            BralaRia.ClassManager.Model.RiZhi_FenLei_Model model = new BralaRia.ClassManager.Model.RiZhi_FenLei_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When the ID matches no row, the method returns null, not the empty model created
            // above.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                {
                    model.ID = long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
                // A NULL name becomes an empty string, which cannot be told apart from a stored
                // empty name.
                model.FenLeiMingChen = ds.Tables[0].Rows[0]["FenLeiMingChen"].ToString();
                // A bit column's DataRow value prints as True or False, which the lower-cased
                // comparison with true catches, while the "1" test covers a numeric or text value.
                // NULL and anything else give false, e.g. True gives true and 0 gives false.
                model.ShiFouXiTongFenLei = (ds.Tables[0].Rows[0]["ShiFouXiTongFenLei"].ToString() == "1" || ds.Tables[0].Rows[0]["ShiFouXiTongFenLei"].ToString().ToLower() == "true");
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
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
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // strWhere must not be null, because Trim is called on it. Blank text counts the whole
            // table; otherwise the text is appended after WHERE as raw SQL.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM RiZhi_FenLei ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) is returned as an int and read back through int.Parse of its text.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all matching rows in one DataSet with no ORDER BY, so callers must not rely
            // on row order.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,FenLeiMingChen,ShiFouXiTongFenLei,siteid,userid,username,HangBiaoShi ");
            strSql.Append(" FROM RiZhi_FenLei ");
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
            // For example, Top 5, strWhere userid=9 and filedOrder ID desc produce select top 5
            // ID,... FROM RiZhi_FenLei where userid=9 order by ID desc. A Top of 0 or below omits
            // TOP.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ID,FenLeiMingChen,ShiFouXiTongFenLei,siteid,userid,username,HangBiaoShi ");
            strSql.Append(" FROM RiZhi_FenLei ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // An empty filedOrder leaves the result unordered, and a null one throws at Trim.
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
            // The UP_GetRecordByPage procedure does the paging; this method only fixes the table
            // name to RiZhi_FenLei, the field to hangbiaoshi and @IsReCount to 0.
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
            parameters[0].Value = "RiZhi_FenLei";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            // OrderType fills a Bit parameter, so 0 or 1 are the values to pass.
            parameters[5].Value = OrderType;
            // strWhere is passed here as a VarChar value, not joined into the statement text.
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // The caller picks the shown columns, the order column and TotalCount, while
            // @StatfldName always goes out empty; everything else matches the four-argument
            // overload.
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
            parameters[0].Value = "RiZhi_FenLei";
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
