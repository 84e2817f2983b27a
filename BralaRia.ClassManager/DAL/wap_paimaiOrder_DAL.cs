/*
 * Stores and reads bid records for auctioned products in the wap_paimaiOrder table, turning SQL
 * Server rows into wap_paimaiOrder_Model objects and back. The constructor resolves a connection
 * string once, and every method then sends its SQL through DbHelperSQL with that string. Add,
 * Update, Delete and GetModel work on single rows by id. GetModelTop picks the leading bid for one
 * product. The GetList overloads and GetListVo return filtered, top-N or paged sets, either as raw
 * DataSets or as model lists. All methods that map a row into a model share one rule: a column
 * read as an empty string (NULL) leaves that model field at its own default.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:wap_paimaiOrder
    /// </summary>
    public class wap_paimaiOrder_DAL
    {
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Resolved in the constructor and reused by every query in the class, so one instance
        /// always talks to the database chosen when it was built.
        /// </summary>
        private string _ConnStr = "";

        /// <summary>
        /// The instance name is handed to PubConstant.GetConnectionString, and the result is cached
        /// in _ConnStr. No method takes a connection of its own, so a new instance is needed to
        /// reach another database.
        /// </summary>
        public wap_paimaiOrder_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_paimaiOrder_Model model)
        {
            // Inserts a row and then runs select @@IDENTITY in the same batch, so the scalar
            // result is the identity of the row just inserted. The id column is not in the insert
            // list, so the table assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_paimaiOrder(");
            strSql.Append("siteid,userid,nickname,productid,productmoney,remark,orderdate,state,iswinner,wintime,ischeck,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@userid,@nickname,@productid,@productmoney,@remark,@orderdate,@state,@iswinner,@wintime,@ischeck,@HangBiaoShi)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@nickname", SqlDbType.NVarChar),
                    new SqlParameter("@productid", SqlDbType.BigInt),
                    new SqlParameter("@productmoney", SqlDbType.BigInt),
                    new SqlParameter("@remark", SqlDbType.NVarChar),
                    new SqlParameter("@orderdate", SqlDbType.DateTime),
                    new SqlParameter("@state", SqlDbType.Int),
                    new SqlParameter("@iswinner", SqlDbType.BigInt),
                    new SqlParameter("@wintime", SqlDbType.DateTime),
                    new SqlParameter("@ischeck", SqlDbType.BigInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.nickname;
            parameters[3].Value = model.productid;
            parameters[4].Value = model.productmoney;
            parameters[5].Value = model.remark;
            parameters[6].Value = model.orderdate;
            parameters[7].Value = model.state;
            parameters[8].Value = model.iswinner;
            // DateTime.MinValue stands for "no win time". It is written as SQL NULL, and GetModel
            // leaves a NULL wintime unset when it reads the row back, so the default value
            // round-trips.
            if (model.wintime != System.DateTime.MinValue)
                parameters[9].Value = model.wintime;
            else
                parameters[9].Value = DBNull.Value;
            parameters[10].Value = model.ischeck;
            parameters[11].Value = model.HangBiaoShi;

            // The identity comes back as a number object. When the scalar call gives null, the
            // method returns 1 instead of an id.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // Convert.ToInt32 narrows the identity, so an id above 2,147,483,647 makes it
                // throw OverflowException. For example, a scalar of 42 returns 42.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_paimaiOrder_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_paimaiOrder set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("userid=@userid,");
            strSql.Append("nickname=@nickname,");
            strSql.Append("productid=@productid,");
            strSql.Append("productmoney=@productmoney,");
            strSql.Append("remark=@remark,");
            strSql.Append("orderdate=@orderdate,");
            strSql.Append("state=@state,");
            strSql.Append("iswinner=@iswinner,");
            strSql.Append("wintime=@wintime,");
            strSql.Append("ischeck=@ischeck,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // Every column except id is overwritten from the model, so the caller must pass a
            // fully loaded model (for example one from GetModel). A field left at its default is
            // written as that default and replaces the stored value.
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@nickname", SqlDbType.NVarChar),
                    new SqlParameter("@productid", SqlDbType.BigInt),
                    new SqlParameter("@productmoney", SqlDbType.BigInt),
                    new SqlParameter("@remark", SqlDbType.NVarChar),
                    new SqlParameter("@orderdate", SqlDbType.DateTime),
                    new SqlParameter("@state", SqlDbType.Int),
                    new SqlParameter("@iswinner", SqlDbType.BigInt),
                    new SqlParameter("@wintime", SqlDbType.DateTime),
                    new SqlParameter("@ischeck", SqlDbType.BigInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int),
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.nickname;
            parameters[3].Value = model.productid;
            parameters[4].Value = model.productmoney;
            parameters[5].Value = model.remark;
            parameters[6].Value = model.orderdate;
            parameters[7].Value = model.state;
            parameters[8].Value = model.iswinner;
            // Same MinValue-to-NULL rule as in Add, so updating a row whose win time was never set
            // keeps it NULL.
            if (model.wintime != System.DateTime.MinValue)
                parameters[9].Value = model.wintime;
            else
                parameters[9].Value = DBNull.Value;
            parameters[10].Value = model.ischeck;
            parameters[11].Value = model.HangBiaoShi;
            // The key goes last in the parameter array, matching the where clause. If no row has
            // this id, the update changes nothing.
            parameters[12].Value = model.id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes at most the row with this id, since id is the key the other methods read by.
            // An id that matches nothing deletes nothing.
            strSql.Append("delete from wap_paimaiOrder ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_paimaiOrder_Model GetModel(long id)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads one row by id with the same column list as the other readers, so the mapping
            // below can index every column by name.
            strSql.Append("select  top 1 id,siteid,userid,nickname,productid,productmoney,remark,orderdate,state,iswinner,wintime,ischeck,HangBiaoShi from wap_paimaiOrder ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Returns null when no row matches, so callers must check for null before using the
            // model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                BralaRia.ClassManager.Model.wap_paimaiOrder_Model model = new BralaRia.ClassManager.Model.wap_paimaiOrder_Model();
                // A NULL column turns into an empty string through ToString, so each check skips
                // parsing and leaves the model field at its default instead of failing in
                // long.Parse.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                // The text columns are copied without a check, so a NULL nickname or remark
                // becomes an empty string rather than null.
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                if (ds.Tables[0].Rows[0]["productid"].ToString() != "")
                {
                    model.productid = long.Parse(ds.Tables[0].Rows[0]["productid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["productmoney"].ToString() != "")
                {
                    model.productmoney = long.Parse(ds.Tables[0].Rows[0]["productmoney"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                if (ds.Tables[0].Rows[0]["orderdate"].ToString() != "")
                {
                    // DateTime.Parse reads back the text made by ToString on the same machine, so
                    // the round trip depends on using the same current culture for both steps.
                    model.orderdate = DateTime.Parse(ds.Tables[0].Rows[0]["orderdate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["state"].ToString() != "")
                {
                    // state and HangBiaoShi are written as Int but read here as long, so any value
                    // stored through Add or Update fits.
                    model.state = long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
                }
                if (ds.Tables[0].Rows[0]["iswinner"].ToString() != "")
                {
                    model.iswinner = long.Parse(ds.Tables[0].Rows[0]["iswinner"].ToString());
                }
                // A NULL wintime is skipped, so the model keeps its default, which Add and Update
                // treat as DateTime.MinValue when it is.
                if (ds.Tables[0].Rows[0]["wintime"].ToString() != "")
                {
                    model.wintime = DateTime.Parse(ds.Tables[0].Rows[0]["wintime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                {
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                return model;
            }
            else
            {
                // No row for this id gives null, not an empty model.
                return null;
            }
        }

        /// <summary>
        /// 得到某拍卖商品当前出价最高的一条记录
        /// </summary>
        public BralaRia.ClassManager.Model.wap_paimaiOrder_Model GetModelTop(long productid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,userid,nickname,productid,productmoney,remark,orderdate,state,iswinner,wintime,ischeck,HangBiaoShi from wap_paimaiOrder ");
            strSql.Append(" where productid=@productid ");
            // Highest productmoney comes first, and among equal amounts the lowest id (the
            // earliest insert) wins. For example, bids of 100 (id 5), 120 (id 7) and 120 (id 9)
            // return id 7.
            strSql.Append(" order by productmoney desc,id asc ");
            SqlParameter[] parameters = {
                    new SqlParameter("@productid", SqlDbType.BigInt)};
            parameters[0].Value = productid;

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // The mapping is the same as in GetModel, so the NULL and empty-string rules carry
            // over. It returns null when the product has no bids.
            if (ds.Tables[0].Rows.Count > 0)
            {
                BralaRia.ClassManager.Model.wap_paimaiOrder_Model model = new BralaRia.ClassManager.Model.wap_paimaiOrder_Model();
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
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
                if (ds.Tables[0].Rows[0]["productid"].ToString() != "")
                {
                    model.productid = long.Parse(ds.Tables[0].Rows[0]["productid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["productmoney"].ToString() != "")
                {
                    model.productmoney = long.Parse(ds.Tables[0].Rows[0]["productmoney"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                if (ds.Tables[0].Rows[0]["orderdate"].ToString() != "")
                {
                    model.orderdate = DateTime.Parse(ds.Tables[0].Rows[0]["orderdate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["state"].ToString() != "")
                {
                    model.state = long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
                }
                if (ds.Tables[0].Rows[0]["iswinner"].ToString() != "")
                {
                    model.iswinner = long.Parse(ds.Tables[0].Rows[0]["iswinner"].ToString());
                }
                if (ds.Tables[0].Rows[0]["wintime"].ToString() != "")
                {
                    model.wintime = DateTime.Parse(ds.Tables[0].Rows[0]["wintime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                {
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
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
        /// 获得数据总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // Counts rows, optionally filtered by a raw SQL condition appended as written.
            // strWhere must not be null, because Trim is called on it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_paimaiOrder ");
            // A blank or whitespace-only condition leaves out the where clause, so the count
            // covers the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The count comes back from ExecuteScalar as an object and is parsed through its text
            // form into an int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns every mapped column for the rows matching the raw condition, or all rows
            // when strWhere is blank. The DataSet is not turned into models.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,siteid,userid,nickname,productid,productmoney,remark,orderdate,state,iswinner,wintime,ischeck,HangBiaoShi ");
            strSql.Append(" FROM wap_paimaiOrder ");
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
            // Builds a select whose parts are each optional. For example, Top 10, strWhere
            // "productid=3" and filedOrder "productmoney desc" give a query like select top 10 ...
            // FROM wap_paimaiOrder where productid=3 order by productmoney desc.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // Zero or a negative Top leaves out the top clause, so all matching rows come back.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,siteid,userid,nickname,productid,productmoney,remark,orderdate,state,iswinner,wintime,ischeck,HangBiaoShi ");
            strSql.Append(" FROM wap_paimaiOrder ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A blank filedOrder gives no order by, so the database's row order is not fixed.
            // filedOrder must not be null, because Trim is called on it.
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
            // Hands paging to the UP_GetRecordByPage procedure and passes its settings as
            // parameters, so the table name, field and condition travel as values and not as query
            // text.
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
            parameters[0].Value = "wap_paimaiOrder";    //表名
            // The field passed as @fldName is fixed to hangbiaoshi, so callers of this overload
            // cannot choose it.
            parameters[1].Value = "hangbiaoshi";       //排序字段
            parameters[2].Value = PageSize;         //每页条数
            parameters[3].Value = PageIndex;        //页码
            // @IsReCount is always sent as 0 from this class.
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;        //排序类型
            parameters[6].Value = strWhere;        //条件语句
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Same paging approach through UP_GetRecordByPageOrder, but the caller chooses the
            // shown fields, the sort field and the total count.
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
            parameters[0].Value = "wap_paimaiOrder";    //表名
            parameters[1].Value = ShowFldName;       //显示字段
            parameters[2].Value = OrderfldName;       //排序字段
            // @StatfldName is sent as an empty string by this overload and by GetListVo.
            parameters[3].Value = "";
            // The caller supplies the total count, for example from GetListCount with the same
            // strWhere, instead of the procedure being asked to recount.
            parameters[4].Value = TotalCount;       //总记录数
            parameters[5].Value = PageSize;         //每页条数
            parameters[6].Value = PageIndex;        //页码
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;        //排序类型
            parameters[9].Value = strWhere;        //条件语句
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_paimaiOrder_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Runs the same procedure call as the seven-argument GetList and then maps each
            // returned row into a model.
            StringBuilder strSql = new StringBuilder();
            // The list is filled only when rows come back. The method does not return it empty.
            List<BralaRia.ClassManager.Model.wap_paimaiOrder_Model> listVos = new List<BralaRia.ClassManager.Model.wap_paimaiOrder_Model>();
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
            parameters[0].Value = "wap_paimaiOrder";    //表名
            parameters[1].Value = ShowFldName;       //显示字段
            parameters[2].Value = OrderfldName;       //排序字段
            parameters[3].Value = "";
            // The long arguments are put into Int-typed parameters, so values are expected to stay
            // within int range.
            parameters[4].Value = TotalCount;       //总记录数
            parameters[5].Value = PageSize;         //每页条数
            parameters[6].Value = PageIndex;        //页码
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;        //排序类型
            parameters[9].Value = strWhere;        //条件语句

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // It checks for a null DataSet and for a missing first table as well as for zero rows,
            // so any of these three ends in the null return below.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Every row is read by column name, so ShowFldName has to select all thirteen
                // mapped columns. A column missing from the result makes the DataRow indexer
                // throw.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_paimaiOrder_Model model = new BralaRia.ClassManager.Model.wap_paimaiOrder_Model();
                    // The same empty-string check as in GetModel applies to each row, so NULL
                    // columns leave model defaults in place.
                    if (dr["id"].ToString() != "")
                    {
                        model.id = long.Parse(dr["id"].ToString());
                    }
                    if (dr["siteid"].ToString() != "")
                    {
                        model.siteid = long.Parse(dr["siteid"].ToString());
                    }
                    if (dr["userid"].ToString() != "")
                    {
                        model.userid = long.Parse(dr["userid"].ToString());
                    }
                    // Text columns are copied without a check, so NULL becomes an empty string in
                    // each model.
                    model.nickname = dr["nickname"].ToString();
                    if (dr["productid"].ToString() != "")
                    {
                        model.productid = long.Parse(dr["productid"].ToString());
                    }
                    if (dr["productmoney"].ToString() != "")
                    {
                        model.productmoney = long.Parse(dr["productmoney"].ToString());
                    }
                    model.remark = dr["remark"].ToString();
                    if (dr["orderdate"].ToString() != "")
                    {
                        model.orderdate = DateTime.Parse(dr["orderdate"].ToString());
                    }
                    if (dr["state"].ToString() != "")
                    {
                        model.state = long.Parse(dr["state"].ToString());
                    }
                    if (dr["iswinner"].ToString() != "")
                    {
                        model.iswinner = long.Parse(dr["iswinner"].ToString());
                    }
                    if (dr["wintime"].ToString() != "")
                    {
                        model.wintime = DateTime.Parse(dr["wintime"].ToString());
                    }
                    if (dr["ischeck"].ToString() != "")
                    {
                        model.ischeck = long.Parse(dr["ischeck"].ToString());
                    }
                    if (dr["HangBiaoShi"].ToString() != "")
                    {
                        model.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                    }
                    // Rows are added in the order the procedure returned them, so the list keeps
                    // the page's sort.
                    listVos.Add(model);
                }
                return listVos;
            }
            else
            {
                // An empty page gives null instead of an empty list, so callers must check for
                // null before they iterate.
                return null;
            }
        }
        #endregion  BasicMethod
    }
}
