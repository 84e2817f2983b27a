/*
 * Maps rows of the RiZhi_PingLun table to and from RiZhi_PingLun_Model through DbHelperSQL, using
 * one connection string resolved from the instance name when the object is built. Add only inserts
 * and returns nothing, Update and Delete key on ID, and GetModel copies the single matching row
 * into a model or returns null. The list and count methods splice caller-supplied WHERE and ORDER
 * BY text into the statement. The paged overloads send their arguments to the UP_GetRecordByPage
 * and UP_GetRecordByPageOrder procedures with the table name fixed to RiZhi_PingLun.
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
    /// 数据访问类:RiZhi_PingLun
    /// </summary>
    public class RiZhi_PingLun_DAL
    {
        /// <summary>
        /// The constructor overwrites this before any use, so this starting value never reaches a
        /// connection.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Set once by the constructor and shared by every query method of the object.
        /// </summary>
        private string _ConnStr = "";

        /// <summary>
        /// One object serves one database for its whole life; another instance name needs another
        /// object.
        /// </summary>
        public RiZhi_PingLun_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.RiZhi_PingLun_Model model)
        {
            // Unlike the Add methods of BackGround_menu_DAL and RiZhi_FenLei_DAL, this one appends
            // no select @@IDENTITY and returns void, so the caller does not get the new row's ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into RiZhi_PingLun(");
            strSql.Append("NeiRongID,NeiRongBiaoTi,NeiRong,userid,username,siteid,FaBiaoShiJian,B_userid,LouShu,ZhiChi,FanDui,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@NeiRongID,@NeiRongBiaoTi,@NeiRong,@userid,@username,@siteid,@FaBiaoShiJian,@B_userid,@LouShu,@ZhiChi,@FanDui,@HangBiaoShi)");
            // Twelve parameters are filled by array index in the order listed, so a new column
            // needs a parameter here and a matching indexed assignment below.
            SqlParameter[] parameters = {
                    new SqlParameter("@NeiRongID", SqlDbType.Int),
                    new SqlParameter("@NeiRongBiaoTi", SqlDbType.NVarChar),
                    new SqlParameter("@NeiRong", SqlDbType.NText),
                    new SqlParameter("@userid", SqlDbType.Int),
                    new SqlParameter("@username", SqlDbType.NVarChar),
                    new SqlParameter("@siteid", SqlDbType.Int),
                    new SqlParameter("@FaBiaoShiJian", SqlDbType.DateTime),
                    new SqlParameter("@B_userid", SqlDbType.Int),
                    new SqlParameter("@LouShu", SqlDbType.Int),
                    new SqlParameter("@ZhiChi", SqlDbType.Int),
                    new SqlParameter("@FanDui", SqlDbType.Int),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // ID is not among the inserted columns; every other field, including LouShu, ZhiChi
            // and FanDui, is taken from the model as it stands.
            parameters[0].Value = model.NeiRongID;
            parameters[1].Value = model.NeiRongBiaoTi;
            parameters[2].Value = model.NeiRong;
            parameters[3].Value = model.userid;
            parameters[4].Value = model.username;
            parameters[5].Value = model.siteid;
            parameters[6].Value = model.FaBiaoShiJian;
            parameters[7].Value = model.B_userid;
            parameters[8].Value = model.LouShu;
            parameters[9].Value = model.ZhiChi;
            parameters[10].Value = model.FanDui;
            parameters[11].Value = model.HangBiaoShi;

            // The affected-row count is not passed back to the caller.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.RiZhi_PingLun_Model model)
        {
            // All twelve data columns are written from the model, so LouShu, ZhiChi and FanDui are
            // replaced by the model's values rather than adjusted. Load the row with GetModel
            // first to keep the stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update RiZhi_PingLun set ");
            strSql.Append("NeiRongID=@NeiRongID,");
            strSql.Append("NeiRongBiaoTi=@NeiRongBiaoTi,");
            strSql.Append("NeiRong=@NeiRong,");
            strSql.Append("userid=@userid,");
            strSql.Append("username=@username,");
            strSql.Append("siteid=@siteid,");
            strSql.Append("FaBiaoShiJian=@FaBiaoShiJian,");
            strSql.Append("B_userid=@B_userid,");
            strSql.Append("LouShu=@LouShu,");
            strSql.Append("ZhiChi=@ZhiChi,");
            strSql.Append("FanDui=@FanDui,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // Because the match is on ID only, this update can change the row's siteid and userid
            // as freely as any other column.
            strSql.Append(" where ID=@ID ");
            // @ID occupies index 0, so each value sits one place later than in Add.
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int),
                    new SqlParameter("@NeiRongID", SqlDbType.Int),
                    new SqlParameter("@NeiRongBiaoTi", SqlDbType.NVarChar),
                    new SqlParameter("@NeiRong", SqlDbType.NText),
                    new SqlParameter("@userid", SqlDbType.Int),
                    new SqlParameter("@username", SqlDbType.NVarChar),
                    new SqlParameter("@siteid", SqlDbType.Int),
                    new SqlParameter("@FaBiaoShiJian", SqlDbType.DateTime),
                    new SqlParameter("@B_userid", SqlDbType.Int),
                    new SqlParameter("@LouShu", SqlDbType.Int),
                    new SqlParameter("@ZhiChi", SqlDbType.Int),
                    new SqlParameter("@FanDui", SqlDbType.Int),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.NeiRongID;
            parameters[2].Value = model.NeiRongBiaoTi;
            parameters[3].Value = model.NeiRong;
            parameters[4].Value = model.userid;
            parameters[5].Value = model.username;
            parameters[6].Value = model.siteid;
            parameters[7].Value = model.FaBiaoShiJian;
            parameters[8].Value = model.B_userid;
            parameters[9].Value = model.LouShu;
            parameters[10].Value = model.ZhiChi;
            parameters[11].Value = model.FanDui;
            parameters[12].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {
            // Deletes by ID alone, with no siteid condition.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from RiZhi_PingLun ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int)};
            parameters[0].Value = ID;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.RiZhi_PingLun_Model GetModel(int ID)
        {
            // Each numeric and date column is converted only when its text is non-empty. A NULL
            // cell prints as an empty string, so the field keeps the model's default instead of
            // making long.Parse or DateTime.Parse throw.
            StringBuilder strSql = new StringBuilder();
            // TOP 1 on an ID filter returns at most one row, and the SELECT lists all thirteen
            // columns the mapping below reads.
            strSql.Append("select  top 1 ID,NeiRongID,NeiRongBiaoTi,NeiRong,userid,username,siteid,FaBiaoShiJian,B_userid,LouShu,ZhiChi,FanDui,HangBiaoShi from RiZhi_PingLun ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int)};
            parameters[0].Value = ID;

            BralaRia.ClassManager.Model.RiZhi_PingLun_Model model = new BralaRia.ClassManager.Model.RiZhi_PingLun_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // An ID with no row gives null, and the model allocated above is discarded.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                {
                    model.ID = long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["NeiRongID"].ToString() != "")
                {
                    model.NeiRongID = long.Parse(ds.Tables[0].Rows[0]["NeiRongID"].ToString());
                }
                // Title and body are copied as text, so NULL arrives as an empty string.
                model.NeiRongBiaoTi = ds.Tables[0].Rows[0]["NeiRongBiaoTi"].ToString();
                model.NeiRong = ds.Tables[0].Rows[0]["NeiRong"].ToString();
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["FaBiaoShiJian"].ToString() != "")
                {
                    // The date is formatted and re-parsed in the current culture, whose default
                    // format has no fractional seconds, e.g. 08:05:12.300 comes back as 08:05:12.
                    model.FaBiaoShiJian = DateTime.Parse(ds.Tables[0].Rows[0]["FaBiaoShiJian"].ToString());
                }
                if (ds.Tables[0].Rows[0]["B_userid"].ToString() != "")
                {
                    model.B_userid = long.Parse(ds.Tables[0].Rows[0]["B_userid"].ToString());
                }
                // LouShu, ZhiChi and FanDui each fall back to the model's default when the column
                // is NULL, e.g. a NULL ZhiChi leaves that field at its default rather than
                // throwing.
                if (ds.Tables[0].Rows[0]["LouShu"].ToString() != "")
                {
                    model.LouShu = long.Parse(ds.Tables[0].Rows[0]["LouShu"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ZhiChi"].ToString() != "")
                {
                    model.ZhiChi = long.Parse(ds.Tables[0].Rows[0]["ZhiChi"].ToString());
                }
                if (ds.Tables[0].Rows[0]["FanDui"].ToString() != "")
                {
                    model.FanDui = long.Parse(ds.Tables[0].Rows[0]["FanDui"].ToString());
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
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // A blank strWhere counts every row. Any other text is appended after WHERE unchanged,
            // so it must be a full condition such as NeiRongID=12, and a null value makes Trim
            // throw.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM RiZhi_PingLun ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) returns an int, which is converted back to int through its text.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // No ORDER BY is applied, so callers that need a sequence, such as by LouShu, should
            // use the Top overload with filedOrder.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NeiRongID,NeiRongBiaoTi,NeiRong,userid,username,siteid,FaBiaoShiJian,B_userid,LouShu,ZhiChi,FanDui,HangBiaoShi ");
            strSql.Append(" FROM RiZhi_PingLun ");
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
            // Example: Top 20, strWhere NeiRongID=12 and filedOrder LouShu asc give select top 20
            // ID,... FROM RiZhi_PingLun where NeiRongID=12 order by LouShu asc. Top 0 omits TOP,
            // and an empty strWhere or filedOrder drops that clause.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ID,NeiRongID,NeiRongBiaoTi,NeiRong,userid,username,siteid,FaBiaoShiJian,B_userid,LouShu,ZhiChi,FanDui,HangBiaoShi ");
            strSql.Append(" FROM RiZhi_PingLun ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder must be non-null, because Trim is called on it.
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
            // The procedure does the paging. This method fixes @tblName to RiZhi_PingLun, @fldName
            // to hangbiaoshi and @IsReCount to 0, and forwards PageSize, PageIndex, OrderType and
            // strWhere.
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
            parameters[0].Value = "RiZhi_PingLun";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            // OrderType is bound as Bit, so 0 or 1 should be passed.
            parameters[5].Value = OrderType;
            // This strWhere is a VarChar parameter value, not statement text, and the procedure
            // decides how to apply it.
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // The caller chooses the displayed columns, the ordering column and TotalCount;
            // @StatfldName always goes out as an empty string and @IsReCount as 0.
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
            parameters[0].Value = "RiZhi_PingLun";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            // The returned DataSet holds whatever result sets the procedure produces.
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        #endregion  BasicMethod
    }
}
