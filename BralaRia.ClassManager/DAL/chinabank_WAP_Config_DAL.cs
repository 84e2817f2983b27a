/*
 * Reads and writes rows of chinabank_WAP_Config as chinabank_WAP_Config_Model objects, sending SQL
 * text through DbHelperSQL over a connection string that the constructor resolves once. Add
 * inserts a row and returns the @@IDENTITY value from the same batch, while Update and Delete
 * locate a row by id. GetModel loads a single row either by id or by a caller-written condition.
 * The GetList overloads and GetListCount return raw DataSets or counts, either appending caller
 * text after where and order by or passing it to the UP_GetRecordByPage and
 * UP_GetRecordByPageOrder procedures for paging.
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
    /// 数据访问类:chinabank_WAP_Config
    /// </summary>
    public class chinabank_WAP_Config_DAL
    {
        /// <summary>
        /// Instance name used to look up the connection string; the constructor replaces this
        /// initial value with its argument.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string shared by every query method; it is set in the constructor and not
        /// changed afterwards.
        /// </summary>
        private string _ConnStr = "";

        public chinabank_WAP_Config_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Looked up once per object, so every call on this object goes to the same database.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.chinabank_WAP_Config_Model model)
        {
            // id is left out of the insert. The same batch then selects @@IDENTITY, and
            // ExecuteScalar returns it as the first column of the first row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into chinabank_WAP_Config(");
            strSql.Append("siteid,p1_MerId,merchantKey,Tomoney,isclose,remark,addtime,BankType,email,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@p1_MerId,@merchantKey,@Tomoney,@isclose,@remark,@addtime,@BankType,@email,@HangBiaoShi)");
            // @@IDENTITY is the last identity value generated in this session in any scope, so an
            // insert made by a trigger on another identity table would change the value returned.
            strSql.Append(";select @@IDENTITY");
            // siteid, Tomoney and isclose are sent as BigInt while BankType and HangBiaoShi are
            // Int. These types must match the columns, and values are assigned by index in this
            // order.
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@p1_MerId", SqlDbType.NVarChar),
                    new SqlParameter("@merchantKey", SqlDbType.NVarChar),
                    new SqlParameter("@Tomoney", SqlDbType.BigInt),
                    new SqlParameter("@isclose", SqlDbType.BigInt),
                    new SqlParameter("@remark", SqlDbType.NVarChar),
                    new SqlParameter("@addtime", SqlDbType.DateTime),
                    new SqlParameter("@BankType", SqlDbType.Int),
                    new SqlParameter("@email", SqlDbType.NVarChar),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.p1_MerId;
            parameters[2].Value = model.merchantKey;
            parameters[3].Value = model.Tomoney;
            parameters[4].Value = model.isclose;
            parameters[5].Value = model.remark;
            parameters[6].Value = model.addtime;
            parameters[7].Value = model.BankType;
            parameters[8].Value = model.email;
            parameters[9].Value = model.HangBiaoShi;

            // SQL Server returns @@IDENTITY as numeric, which reaches .NET as decimal;
            // Convert.ToInt32 throws OverflowException if it exceeds Int32.MaxValue, even though
            // id is read back as long elsewhere.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                // A null from the helper is reported as 0, which callers see as no id.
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
        public void Update(BralaRia.ClassManager.Model.chinabank_WAP_Config_Model model)
        {
            // Every column, addtime and merchantKey included, is rewritten from the model, so the
            // model should be loaded through GetModel first or unset fields overwrite stored
            // values with defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update chinabank_WAP_Config set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("p1_MerId=@p1_MerId,");
            strSql.Append("merchantKey=@merchantKey,");
            strSql.Append("Tomoney=@Tomoney,");
            strSql.Append("isclose=@isclose,");
            strSql.Append("remark=@remark,");
            strSql.Append("addtime=@addtime,");
            strSql.Append("BankType=@BankType,");
            strSql.Append("email=@email,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // The key column here is lowercase id, which matches model.id and the Delete and
            // GetModel queries.
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@p1_MerId", SqlDbType.NVarChar),
                    new SqlParameter("@merchantKey", SqlDbType.NVarChar),
                    new SqlParameter("@Tomoney", SqlDbType.BigInt),
                    new SqlParameter("@isclose", SqlDbType.BigInt),
                    new SqlParameter("@remark", SqlDbType.NVarChar),
                    new SqlParameter("@addtime", SqlDbType.DateTime),
                    new SqlParameter("@BankType", SqlDbType.Int),
                    new SqlParameter("@email", SqlDbType.NVarChar),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // @id is at index 0, so every other value sits one index later than in Add.
            parameters[0].Value = model.id;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.p1_MerId;
            parameters[3].Value = model.merchantKey;
            parameters[4].Value = model.Tomoney;
            parameters[5].Value = model.isclose;
            parameters[6].Value = model.remark;
            parameters[7].Value = model.addtime;
            parameters[8].Value = model.BankType;
            parameters[9].Value = model.email;
            parameters[10].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            // id is sent as BigInt; an id that does not exist affects zero rows and raises no
            // error here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from chinabank_WAP_Config ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.chinabank_WAP_Config_Model GetModel(long id)
        {
            // top 1 returns at most one row; GetModel(string) below repeats the same column
            // mapping.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,p1_MerId,merchantKey,Tomoney,isclose,remark,addtime,BankType,email,HangBiaoShi from chinabank_WAP_Config ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            // Created before the query but returned only when a row exists; otherwise the method
            // returns null.
            BralaRia.ClassManager.Model.chinabank_WAP_Config_Model model = new BralaRia.ClassManager.Model.chinabank_WAP_Config_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Tables[0] is read directly, so this relies on the helper returning at least one
            // table.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DBNull turns into "" through ToString, so null numeric columns keep the model's
                // default instead of reaching long.Parse.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                // Text columns, merchantKey included, are copied as they come; a null column
                // becomes an empty string.
                model.p1_MerId = ds.Tables[0].Rows[0]["p1_MerId"].ToString();
                model.merchantKey = ds.Tables[0].Rows[0]["merchantKey"].ToString();
                if (ds.Tables[0].Rows[0]["Tomoney"].ToString() != "")
                {
                    model.Tomoney = long.Parse(ds.Tables[0].Rows[0]["Tomoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["isclose"].ToString() != "")
                {
                    model.isclose = long.Parse(ds.Tables[0].Rows[0]["isclose"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    // Converted to text with the current culture and parsed back the same way, so
                    // fractional seconds are lost.
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BankType"].ToString() != "")
                {
                    // BankType is parsed as long even though Add and Update send it as Int.
                    model.BankType = long.Parse(ds.Tables[0].Rows[0]["BankType"].ToString());
                }
                model.email = ds.Tables[0].Rows[0]["email"].ToString();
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
        public BralaRia.ClassManager.Model.chinabank_WAP_Config_Model GetModel(string strWhere)
        {
            // strWhere must hold a condition without the where keyword. " where " is appended
            // every time, unlike GetList, which skips a blank filter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,p1_MerId,merchantKey,Tomoney,isclose,remark,addtime,BankType,email,HangBiaoShi from chinabank_WAP_Config ");
            // With no ORDER BY, this query does not decide which row top 1 returns when several
            // rows match.
            strSql.Append(" where " + strWhere);

            BralaRia.ClassManager.Model.chinabank_WAP_Config_Model model = new BralaRia.ClassManager.Model.chinabank_WAP_Config_Model();
            // The helper is called without parameters, so any values must already be written into
            // strWhere.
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
                model.p1_MerId = ds.Tables[0].Rows[0]["p1_MerId"].ToString();
                model.merchantKey = ds.Tables[0].Rows[0]["merchantKey"].ToString();
                if (ds.Tables[0].Rows[0]["Tomoney"].ToString() != "")
                {
                    model.Tomoney = long.Parse(ds.Tables[0].Rows[0]["Tomoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["isclose"].ToString() != "")
                {
                    model.isclose = long.Parse(ds.Tables[0].Rows[0]["isclose"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BankType"].ToString() != "")
                {
                    model.BankType = long.Parse(ds.Tables[0].Rows[0]["BankType"].ToString());
                }
                model.email = ds.Tables[0].Rows[0]["email"].ToString();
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
            // A null strWhere throws on Trim; a blank one counts every row. Example: "isclose=0"
            // gives select count(*) FROM chinabank_WAP_Config  where isclose=0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM chinabank_WAP_Config ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is converted to text and parsed as int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns the raw DataSet with every column, merchantKey included, and does not map it
            // to models.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,siteid,p1_MerId,merchantKey,Tomoney,isclose,remark,addtime,BankType,email,HangBiaoShi ");
            strSql.Append(" FROM chinabank_WAP_Config ");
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
            // Top of 0 or less leaves out TOP and returns every matching row. Example: Top=1,
            // strWhere="siteid=7" and filedOrder="id desc" give select  top 1 id,... FROM
            // chinabank_WAP_Config  where siteid=7 order by id desc.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,siteid,p1_MerId,merchantKey,Tomoney,isclose,remark,addtime,BankType,email,HangBiaoShi ");
            strSql.Append(" FROM chinabank_WAP_Config ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is raw ORDER BY text and must not be null.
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
            // Runs the paging procedure as a text batch with named arguments; the table and field
            // names below are fixed, and @IsReCount is sent as 0.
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
            parameters[0].Value = "chinabank_WAP_Config";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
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
            // The caller chooses the returned columns, the order column and TotalCount; the table
            // name is fixed.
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
            parameters[0].Value = "chinabank_WAP_Config";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // @StatfldName is always sent as an empty string and @IsReCount as 0 from this
            // overload.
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
