/*
 * Reads and writes rows of the RiZhi_RiZhi table in SQL Server, mapping each row to and from a
 * RiZhi_RiZhi_Model. The constructor resolves a connection string once from an instance name, and
 * every method then builds a SQL text command and hands it, with that string, to DbHelperSQL. Add,
 * Update, Delete and GetModel bind their values through SqlParameter, while the count and list
 * queries splice caller-supplied WHERE and ORDER BY text straight into the statement. The two
 * paging overloads delegate to stored procedures, passing the table name and paging settings as
 * parameters. No field changes after construction, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text; 
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// RiZhi_RiZhi - 数据访问类
	/// </summary>
    public class RiZhi_RiZhi_DAL
    {
        #region 构造函数
        /// <summary>
        /// This is only a field initializer; the constructor always overwrites it with its
        /// argument, so this value never reaches the connection lookup.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Set once in the constructor and reused by every query method below.
        /// </summary>
        private string _ConnStr = "";
        public RiZhi_RiZhi_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved here rather than per call, so an existing instance keeps whatever
            // connection string was current when it was built.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #endregion  BasicMethod

        #region 基本方法
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(RiZhi_RiZhi_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// The ID column is listed explicitly, so the caller must put a unique ID in the model;
			// the insert does not let the database choose one.
			strSql.Append("insert into RiZhi_RiZhi(");
			strSql.Append("ID,BiaoTi,NeiRong,SuoShuFenLei,FenLeiMingChen,ShiFouWeiBo,ChuangJianShiJian,siteid,userid,nickname,ShiFouTuPian,ShiFouYinPin,ShiFouShiPin,FuJianZiYuan,DianJiShu,PingLunShu,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@ID,@BiaoTi,@NeiRong,@SuoShuFenLei,@FenLeiMingChen,@ShiFouWeiBo,@ChuangJianShiJian,@siteid,@userid,@nickname,@ShiFouTuPian,@ShiFouYinPin,@ShiFouShiPin,@FuJianZiYuan,@DianJiShu,@PingLunShu,@HangBiaoShi)");
			// Positions in this array must stay aligned with the index assignments below; adding a
			// column means adding a placeholder in the SQL, a parameter here and its value at the
			// same index.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int) ,            
                    new SqlParameter("@BiaoTi", SqlDbType.NVarChar) ,            
                    new SqlParameter("@NeiRong", SqlDbType.NText) ,            
                    new SqlParameter("@SuoShuFenLei", SqlDbType.Int) ,            
                    new SqlParameter("@FenLeiMingChen", SqlDbType.NVarChar) ,            
                    new SqlParameter("@ShiFouWeiBo", SqlDbType.Bit) ,            
                    new SqlParameter("@ChuangJianShiJian", SqlDbType.DateTime) ,            
                    new SqlParameter("@siteid", SqlDbType.Int) ,            
                    new SqlParameter("@userid", SqlDbType.Int) ,            
                    new SqlParameter("@nickname", SqlDbType.NVarChar) ,            
                    new SqlParameter("@ShiFouTuPian", SqlDbType.Bit) ,            
                    new SqlParameter("@ShiFouYinPin", SqlDbType.Bit) ,            
                    new SqlParameter("@ShiFouShiPin", SqlDbType.Bit) ,            
                    new SqlParameter("@FuJianZiYuan", SqlDbType.NVarChar) ,            
                    new SqlParameter("@DianJiShu", SqlDbType.Int) ,            
                    new SqlParameter("@PingLunShu", SqlDbType.Int) ,            
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int) };
            // Each model property is copied to the parameter at the matching index; a mismatch
            // would store a value in the wrong column or fail on a type conversion.
            parameters[0].Value = model.ID;
			parameters[1].Value = model.BiaoTi;
			parameters[2].Value = model.NeiRong;
			parameters[3].Value = model.SuoShuFenLei;
			parameters[4].Value = model.FenLeiMingChen;
			parameters[5].Value = model.ShiFouWeiBo;
			parameters[6].Value = model.ChuangJianShiJian;
			parameters[7].Value = model.siteid;
			parameters[8].Value = model.userid;
			parameters[9].Value = model.nickname;
			parameters[10].Value = model.ShiFouTuPian;
			parameters[11].Value = model.ShiFouYinPin;
			parameters[12].Value = model.ShiFouShiPin;
			parameters[13].Value = model.FuJianZiYuan;
			parameters[14].Value = model.DianJiShu;
			parameters[15].Value = model.PingLunShu;
			parameters[16].Value = model.HangBiaoShi;
            // The affected-row count is discarded, so callers learn of a failed insert only
            // through an exception raised by the helper.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(RiZhi_RiZhi_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ID is overwritten, so any property left at its default in the
			// model replaces the stored value.
			strSql.Append("update RiZhi_RiZhi set ");
			strSql.Append("BiaoTi=@BiaoTi,");
			strSql.Append("NeiRong=@NeiRong,");
			strSql.Append("SuoShuFenLei=@SuoShuFenLei,");
			strSql.Append("FenLeiMingChen=@FenLeiMingChen,");
			strSql.Append("ShiFouWeiBo=@ShiFouWeiBo,");
			strSql.Append("ChuangJianShiJian=@ChuangJianShiJian,");
			strSql.Append("siteid=@siteid,");
			strSql.Append("userid=@userid,");
			strSql.Append("nickname=@nickname,");
			strSql.Append("ShiFouTuPian=@ShiFouTuPian,");
			strSql.Append("ShiFouYinPin=@ShiFouYinPin,");
			strSql.Append("ShiFouShiPin=@ShiFouShiPin,");
			strSql.Append("FuJianZiYuan=@FuJianZiYuan,");
			strSql.Append("DianJiShu=@DianJiShu,");
			strSql.Append("PingLunShu=@PingLunShu,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// ID only selects the row and is never changed; an ID that matches no row updates
			// nothing and raises no error.
			strSql.Append(" where ID=@ID  ");
			// Parameters declared without a size, such as the NVarChar ones, take their length
			// from the value assigned to them.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@BiaoTi", SqlDbType.NVarChar),
					new SqlParameter("@NeiRong", SqlDbType.NText),
					new SqlParameter("@SuoShuFenLei", SqlDbType.Int,4),
					new SqlParameter("@FenLeiMingChen", SqlDbType.NVarChar),
					new SqlParameter("@ShiFouWeiBo", SqlDbType.Bit,1),
					new SqlParameter("@ChuangJianShiJian", SqlDbType.DateTime),
					new SqlParameter("@siteid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@ShiFouTuPian", SqlDbType.Bit,1),
					new SqlParameter("@ShiFouYinPin", SqlDbType.Bit,1),
					new SqlParameter("@ShiFouShiPin", SqlDbType.Bit,1),
					new SqlParameter("@FuJianZiYuan", SqlDbType.NVarChar),
					new SqlParameter("@DianJiShu", SqlDbType.Int,4),
					new SqlParameter("@PingLunShu", SqlDbType.Int,4),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int,4)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.BiaoTi;
			parameters[2].Value = model.NeiRong;
			parameters[3].Value = model.SuoShuFenLei;
			parameters[4].Value = model.FenLeiMingChen;
			parameters[5].Value = model.ShiFouWeiBo;
			parameters[6].Value = model.ChuangJianShiJian;
			parameters[7].Value = model.siteid;
			parameters[8].Value = model.userid;
			parameters[9].Value = model.nickname;
			parameters[10].Value = model.ShiFouTuPian;
			parameters[11].Value = model.ShiFouYinPin;
			parameters[12].Value = model.ShiFouShiPin;
			parameters[13].Value = model.FuJianZiYuan;
			parameters[14].Value = model.DianJiShu;
			parameters[15].Value = model.PingLunShu;
			parameters[16].Value = model.HangBiaoShi;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from RiZhi_RiZhi ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			// Deleting an ID that does not exist is silent, because the row count is discarded.
			parameters[0].Value = ID;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
        /// </summary>
        public RiZhi_RiZhi_Model GetModel(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            // TOP 1 ensures at most one row is read even if several rows shared the same ID.
            strSql.Append("select  top 1 ID,BiaoTi,NeiRong,SuoShuFenLei,FenLeiMingChen,ShiFouWeiBo,ChuangJianShiJian,siteid,userid,nickname,ShiFouTuPian,ShiFouYinPin,ShiFouShiPin,FuJianZiYuan,DianJiShu,PingLunShu,HangBiaoShi from RiZhi_RiZhi ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
            parameters[0].Value = ID;


            // The model is created before the query runs but is only returned when a row is found.
            RiZhi_RiZhi_Model model = new RiZhi_RiZhi_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // With no matching row the method skips the mapping and returns null, so callers must
            // check the result before using it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column becomes an empty string through ToString, so each numeric, bit or
                // date field is parsed only when non-empty and otherwise keeps the model's default
                // value.
                if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                {
                    model.ID = long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
                // Text columns are copied without a check, so a NULL value arrives as an empty
                // string rather than null.
                model.BiaoTi = ds.Tables[0].Rows[0]["BiaoTi"].ToString();
                model.NeiRong = ds.Tables[0].Rows[0]["NeiRong"].ToString();
                if (ds.Tables[0].Rows[0]["SuoShuFenLei"].ToString() != "")
                {
                    model.SuoShuFenLei = long.Parse(ds.Tables[0].Rows[0]["SuoShuFenLei"].ToString());
                }
                model.FenLeiMingChen = ds.Tables[0].Rows[0]["FenLeiMingChen"].ToString();
                if (ds.Tables[0].Rows[0]["ShiFouWeiBo"].ToString() != "")
                {
                    // The column text counts as set when it is "1" or "true" in any letter case;
                    // both map to "0" and thus true, and anything else maps to "1" and false. For
                    // example "True" lowercases to "true", yields 0, and ShiFouWeiBo becomes true.
                    int zeroIfTrue = int.Parse((ds.Tables[0].Rows[0]["ShiFouWeiBo"].ToString() == "1" ? "0" : ds.Tables[0].Rows[0]["ShiFouWeiBo"].ToString().ToLower() == "true" ? "0" : "1"));
                    model.ShiFouWeiBo = zeroIfTrue == 0;
                }
                if (ds.Tables[0].Rows[0]["ChuangJianShiJian"].ToString() != "")
                {
                    // The date is read back by parsing the text that the column's ToString
                    // produced, using the current culture.
                    model.ChuangJianShiJian = DateTime.Parse(ds.Tables[0].Rows[0]["ChuangJianShiJian"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                if (ds.Tables[0].Rows[0]["ShiFouTuPian"].ToString() != "")
                {
                    // Same bit decoding as for ShiFouWeiBo above.
                    int zeroIfTrue = int.Parse((ds.Tables[0].Rows[0]["ShiFouTuPian"].ToString() == "1" ? "0" : ds.Tables[0].Rows[0]["ShiFouTuPian"].ToString().ToLower() == "true" ? "0" : "1"));
                    model.ShiFouTuPian = zeroIfTrue == 0;
                }
                if (ds.Tables[0].Rows[0]["ShiFouYinPin"].ToString() != "")
                {
                    int zeroIfTrue = int.Parse((ds.Tables[0].Rows[0]["ShiFouYinPin"].ToString() == "1" ? "0" : ds.Tables[0].Rows[0]["ShiFouYinPin"].ToString().ToLower() == "true" ? "0" : "1"));
                    model.ShiFouYinPin = zeroIfTrue == 0;
                }
                if (ds.Tables[0].Rows[0]["ShiFouShiPin"].ToString() != "")
                {
                    int zeroIfTrue = int.Parse((ds.Tables[0].Rows[0]["ShiFouShiPin"].ToString() == "1" ? "0" : ds.Tables[0].Rows[0]["ShiFouShiPin"].ToString().ToLower() == "true" ? "0" : "1"));
                    model.ShiFouShiPin = zeroIfTrue == 0;
                }
                model.FuJianZiYuan = ds.Tables[0].Rows[0]["FuJianZiYuan"].ToString();
                // The counter columns are parsed as long, so the model's properties must accept a
                // long.
                if (ds.Tables[0].Rows[0]["DianJiShu"].ToString() != "")
                {
                    model.DianJiShu = long.Parse(ds.Tables[0].Rows[0]["DianJiShu"].ToString());
                }
                if (ds.Tables[0].Rows[0]["PingLunShu"].ToString() != "")
                {
                    model.PingLunShu = long.Parse(ds.Tables[0].Rows[0]["PingLunShu"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }

                // Reached only when a row was found; every field has been copied or left at its
                // default by this point.
                return model;
            }


            return null;
        }		/// <summary>
		/// 获得数据条数
		/// </summary>
		public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM RiZhi_RiZhi ");
            // strWhere must not be null, since Trim is called on it; empty or whitespace-only text
            // means no filter, and the whole table is counted.
            if (strWhere.Trim() != "")
            {
                // The condition is appended as raw SQL text without the where keyword, so
                // "userid=5" gives "... FROM RiZhi_RiZhi  where userid=5".
                strSql.Append(" where " + strWhere);
            }

            // The count(*) result comes back as an object and is turned into an int through its
            // string form.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// Returns every column of the matching rows in no guaranteed order; strWhere follows the
        /// same rules as in GetListCount.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,BiaoTi,NeiRong,SuoShuFenLei,FenLeiMingChen,ShiFouWeiBo,ChuangJianShiJian,siteid,userid,nickname,ShiFouTuPian,ShiFouYinPin,ShiFouShiPin,FuJianZiYuan,DianJiShu,PingLunShu,HangBiaoShi ");
            strSql.Append(" FROM RiZhi_RiZhi ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }

            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less leaves out the TOP clause and returns every matching row;
			// Top=10 produces "select  top 10 ID,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
            strSql.Append(" ID,BiaoTi,NeiRong,SuoShuFenLei,FenLeiMingChen,ShiFouWeiBo,ChuangJianShiJian,siteid,userid,nickname,ShiFouTuPian,ShiFouYinPin,ShiFouShiPin,FuJianZiYuan,DianJiShu,PingLunShu,HangBiaoShi ");
			strSql.Append(" FROM RiZhi_RiZhi ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is raw ORDER BY text such as "ID desc"; like strWhere it must not be
			// null, and blank text leaves the order unspecified.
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
            // The paging work is done by the stored procedure UP_GetRecordByPage; this method only
            // binds its arguments in the order written in the exec text.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            parameters[0].Value = "RiZhi_RiZhi";
            // The field name is fixed here, so the caller cannot change which column this overload
            // passes for paging.
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is always sent as 0 from this overload.
            parameters[4].Value = 0;
            // OrderType is passed as the caller's int, although the parameter is declared as Bit.
            parameters[5].Value = OrderType;
            // Unlike the ad hoc list queries, strWhere travels here as a parameter value, and the
            // procedure decides how to apply it.
            parameters[6].Value = strWhere;

            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
		



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // This overload lets the caller choose the displayed columns and the ordering column,
            // and it also supplies a total row count.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            parameters[0].Value = "RiZhi_RiZhi";
            // ShowFldName goes into @fldName, the slot that the other paging overload fills with a
            // fixed column name.
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string.
            parameters[3].Value = "";
            // TotalCount is passed through unchanged; this method neither computes nor checks it.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            // IsReCount is again always 0, matching the other paging overload.
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;

            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
		#endregion  BasicMethod
	}
}
