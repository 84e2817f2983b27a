/*
 * Reads and writes rows of the wap_shoplist table through DbHelperSQL, using one connection string
 * that the constructor looks up from the instance name. The single-row operations (insert, update,
 * delete, fetch) bind every value as a typed SqlParameter. Update, delete and fetch find a row by
 * siteid, shopID and id together. The list queries instead append caller-supplied where and
 * order-by text straight into the SQL, so callers must build those fragments. Two paged variants
 * pass the table name and the caller's settings to the UP_GetRecordByPage and
 * UP_GetRecordByPageOrder stored procedures, and the GetListVo overloads turn result rows into
 * wap_shoplist_Model objects.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using BralaRia.ClassManager.ExUtility;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问:wap_shoplist
	/// </summary>
	public class wap_shoplist_DAL
	{
        /// <summary>
        /// Default instance name; the class's only constructor replaces it, so this value is never
        /// used to look up a connection string.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string shared by every method; it stays empty until the constructor fills it.
        /// </summary>
        private string _ConnStr = "";
        public wap_shoplist_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is resolved once here, and every later call reuses it without
            // looking up the instance again.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_shoplist_Model model)
        {
            // Builds one batch of an insert followed by select @@IDENTITY, so a single
            // ExecuteScalar round trip returns the identity generated by the insert. id is not in
            // the column list because the database assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_shoplist(");
            strSql.Append("siteid,shopID,customNumber,color,colorImage,colorRMB1,colorRMB2,total,sendMoney,rank,keyID,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@shopID,@customNumber,@color,@colorImage,@colorRMB1,@colorRMB2,@total,@sendMoney,@rank,@keyID,@HangBiaoShi)");
            strSql.Append(";select @@IDENTITY");
            // The order of this array matches the column list, and the index-based assignments
            // below depend on it, so adding a column means updating the SQL text, the array and
            // the assignments together.
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@shopID", SqlDbType.BigInt),
					new SqlParameter("@customNumber", SqlDbType.NVarChar),
					new SqlParameter("@color", SqlDbType.NVarChar),
					new SqlParameter("@colorImage", SqlDbType.NVarChar),
					new SqlParameter("@colorRMB1", SqlDbType.Decimal),
					new SqlParameter("@colorRMB2", SqlDbType.Decimal),
					new SqlParameter("@total", SqlDbType.BigInt),
					new SqlParameter("@sendMoney", SqlDbType.BigInt),
					new SqlParameter("@rank", SqlDbType.Int),
					new SqlParameter("@keyID", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.shopID;
            parameters[2].Value = model.customNumber;
            parameters[3].Value = model.color;
            parameters[4].Value = model.colorImage;
            parameters[5].Value = model.colorRMB1;
            parameters[6].Value = model.colorRMB2;
            parameters[7].Value = model.total;
            parameters[8].Value = model.sendMoney;
            parameters[9].Value = model.rank;
            parameters[10].Value = model.keyID;
            parameters[11].Value = model.HangBiaoShi;

            // ExecuteScalar yields the first column of the first row, which here is the value of
            // the trailing select @@IDENTITY.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // Convert.ToInt32 narrows the identity value returned by the batch to the int this
                // method returns.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_shoplist_Model model)
        {
            // Every non-key column is overwritten with the model's values. A caller changing one
            // field must first load the full model, for example with GetModel, or the other
            // columns take whatever the model currently holds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_shoplist set ");
            strSql.Append("customNumber=@customNumber,");
            strSql.Append("color=@color,");
            strSql.Append("colorImage=@colorImage,");
            strSql.Append("colorRMB1=@colorRMB1,");
            strSql.Append("colorRMB2=@colorRMB2,");
            strSql.Append("total=@total,");
            strSql.Append("sendMoney=@sendMoney,");
            strSql.Append("rank=@rank,");
            strSql.Append("keyID=@keyID,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // The row is matched on siteid, shopID and id together. If any of the three differs
            // from the stored row, nothing is updated and no error is raised, since the
            // affected-row count from ExecuteNonQuery is discarded.
            strSql.Append(" where siteid=@siteid and shopID=@shopID and id=@id  ");
            // The array lists @id first, unlike the SQL text. SqlClient binds text-command
            // parameters by name, so only the names and the indexes used below have to agree.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@shopID", SqlDbType.BigInt),
					new SqlParameter("@customNumber", SqlDbType.NVarChar),
					new SqlParameter("@color", SqlDbType.NVarChar),
					new SqlParameter("@colorImage", SqlDbType.NVarChar),
					new SqlParameter("@colorRMB1", SqlDbType.Decimal),
					new SqlParameter("@colorRMB2", SqlDbType.Decimal),
					new SqlParameter("@total", SqlDbType.BigInt),
					new SqlParameter("@sendMoney", SqlDbType.BigInt),
					new SqlParameter("@rank", SqlDbType.Int),
					new SqlParameter("@keyID", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.shopID;
            parameters[3].Value = model.customNumber;
            parameters[4].Value = model.color;
            parameters[5].Value = model.colorImage;
            parameters[6].Value = model.colorRMB1;
            parameters[7].Value = model.colorRMB2;
            parameters[8].Value = model.total;
            parameters[9].Value = model.sendMoney;
            parameters[10].Value = model.rank;
            parameters[11].Value = model.keyID;
            parameters[12].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(Int64 siteid, Int64 shopID, Int64 id)
        {

            // Removes only rows matching all three keys. A combination that matches nothing
            // deletes nothing, and the call still returns normally because the affected-row count
            // is ignored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_shoplist ");
            strSql.Append(" where siteid=@siteid and shopID=@shopID and id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@shopID", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = siteid;
            parameters[1].Value = shopID;
            parameters[2].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_shoplist_Model GetModel(Int64 siteid, Int64 shopID, Int64 id)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 keeps a single row even if the three keys match more than one.
            strSql.Append("select  top 1 id,siteid,shopID,customNumber,color,colorImage,colorRMB1,colorRMB2,total,sendMoney,rank,keyID,HangBiaoShi from wap_shoplist ");
            strSql.Append(" where siteid=@siteid and shopID=@shopID and id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@shopID", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = siteid;
            parameters[1].Value = shopID;
            parameters[2].Value = id;

            // The model is created before the query but is returned only when a row comes back.
            BralaRia.ClassManager.Model.wap_shoplist_Model model = new BralaRia.ClassManager.Model.wap_shoplist_Model();
            // Tables[0] is read without checking the table count, so this relies on ExecuteDataset
            // returning at least one table.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column reads back as DBNull, whose ToString() is the empty string. Each
                // numeric field is therefore parsed only when non-empty and otherwise keeps the
                // model's default; for example, a NULL colorRMB2 leaves model.colorRMB2 untouched.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["shopID"].ToString() != "")
                {
                    model.shopID = long.Parse(ds.Tables[0].Rows[0]["shopID"].ToString());
                }
                // String columns are copied without a check, so a NULL one becomes the empty
                // string rather than null.
                model.customNumber = ds.Tables[0].Rows[0]["customNumber"].ToString();
                model.color = ds.Tables[0].Rows[0]["color"].ToString();
                model.colorImage = ds.Tables[0].Rows[0]["colorImage"].ToString();
                if (ds.Tables[0].Rows[0]["colorRMB1"].ToString() != "")
                {
                    model.colorRMB1 = decimal.Parse(ds.Tables[0].Rows[0]["colorRMB1"].ToString());
                }
                if (ds.Tables[0].Rows[0]["colorRMB2"].ToString() != "")
                {
                    model.colorRMB2 = decimal.Parse(ds.Tables[0].Rows[0]["colorRMB2"].ToString());
                }
                if (ds.Tables[0].Rows[0]["total"].ToString() != "")
                {
                    model.total = long.Parse(ds.Tables[0].Rows[0]["total"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sendMoney"].ToString() != "")
                {
                    model.sendMoney = long.Parse(ds.Tables[0].Rows[0]["sendMoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["rank"].ToString() != "")
                {
                    model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
                }
                if (ds.Tables[0].Rows[0]["keyID"].ToString() != "")
                {
                    model.keyID = long.Parse(ds.Tables[0].Rows[0]["keyID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                return model;
            }
            else
            {
                // No matching row gives null, so callers must check the result before using it.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // strWhere is raw SQL without the where keyword. It must not be null, because Trim is
            // called on it, and an empty or blank value counts the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_shoplist ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) always produces one row, so the scalar is converted with ToString and
            // int.Parse without a null check.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Follows the same filter rule as GetListCount. A blank strWhere returns every row, in
            // no guaranteed order, since no order by is added.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,siteid,shopID,customNumber,color,colorImage,colorRMB1,colorRMB2,total,sendMoney,rank,keyID,HangBiaoShi ");
            strSql.Append(" FROM wap_shoplist ");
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
            // With Top=5, strWhere "siteid=1" and filedOrder "rank asc", the text becomes select
            // top 5 id,... FROM wap_shoplist where siteid=1 order by rank asc. A Top of 0 or less
            // omits top and returns every match, and a blank strWhere or filedOrder drops that
            // clause.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,siteid,shopID,customNumber,color,colorImage,colorRMB1,colorRMB2,total,sendMoney,rank,keyID,HangBiaoShi ");
            strSql.Append(" FROM wap_shoplist ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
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
            StringBuilder strSql = new StringBuilder();
            // Paging happens inside the stored procedure UP_GetRecordByPage. This method only
            // supplies the table name, the field hangbiaoshi, the page size and index, the order
            // flag and the filter text.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_shoplist";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // @IsReCount is always sent as 0.
            parameters[4].Value = 0;
            // OrderType is passed through unchanged into the bit-typed @OrderType parameter.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        //获得查询分页数据--根据输入的SQL 语句 返回数据集
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Works like the paged overload above but calls UP_GetRecordByPageOrder. That
            // procedure also receives the caller's column list, ordering field and total count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName",SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_shoplist";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // @StatfldName is always sent as an empty string, and @IsReCount below is always sent
            // as 0.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        //获得查询分页数据(model)--根据输入的SQL 语句 返回Model
        public List<BralaRia.ClassManager.Model.wap_shoplist_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Makes the same UP_GetRecordByPageOrder call as the DataSet overload, then maps each
            // returned row into a model.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_shoplist_Model> lstModel = new List<BralaRia.ClassManager.Model.wap_shoplist_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName",SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_shoplist";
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

            // An empty or missing result gives null rather than an empty list, so callers must
            // test for null before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Every column read here must be present in the returned table, or the DataRow
                // indexer throws. The numeric columns must also be non-NULL, because DBNull
                // becomes the empty string, which long.Parse and decimal.Parse reject with a
                // FormatException.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstModel.Add(new BralaRia.ClassManager.Model.wap_shoplist_Model() {
                        id=long.Parse(dr["id"].ToString()),
                        siteid=long.Parse(dr["siteid"].ToString()),
                        shopID=long.Parse(dr["shopID"].ToString()),
                        customNumber=dr["customNumber"].ToString(),
                        color=dr["color"].ToString(),
                        colorImage=dr["colorImage"].ToString(),
                        colorRMB1=decimal.Parse(dr["colorRMB1"].ToString()),
                        colorRMB2=decimal.Parse(dr["colorRMB2"].ToString()),
                        total=long.Parse(dr["total"].ToString()),
                        sendMoney=long.Parse(dr["sendMoney"].ToString()),
                        rank=long.Parse(dr["rank"].ToString()),
                        keyID=long.Parse(dr["keyID"].ToString())						});
                }
                return lstModel;
            }
            else
            {
                return null;
            }
        }

        //获得查询分页数据(model)--根据输入的SQL 语句 返回Model
        public List<BralaRia.ClassManager.Model.wap_shoplist_Model> GetListVo(string strWhere)
        {
            // Loads every row matching strWhere as a model, sorted by rank ascending.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_shoplist_Model> lstModel = new List<BralaRia.ClassManager.Model.wap_shoplist_Model>();
            // The where keyword is always emitted, so strWhere must be a non-empty condition. An
            // empty one leaves where directly before order by, and the statement fails.
            strSql.Append("select * from wap_shoplist where ");
            strSql.Append(strWhere);
            strSql.Append(" order by rank asc");

            // select * returns all columns, and the mapping below picks them by name, so the
            // column order in the table does not matter.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            // Returns null when nothing matches, as the paged overload does.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Uses the same mapping as the paged overload, with the same requirement that
                    // numeric columns hold non-NULL values.
                    lstModel.Add(new BralaRia.ClassManager.Model.wap_shoplist_Model() {
                        id=long.Parse(dr["id"].ToString()),
                        siteid=long.Parse(dr["siteid"].ToString()),
                        shopID=long.Parse(dr["shopID"].ToString()),
                        customNumber=dr["customNumber"].ToString(),
                        color=dr["color"].ToString(),
                        colorImage=dr["colorImage"].ToString(),
                        colorRMB1=decimal.Parse(dr["colorRMB1"].ToString()),
                        colorRMB2=decimal.Parse(dr["colorRMB2"].ToString()),
                        total=long.Parse(dr["total"].ToString()),
                        sendMoney=long.Parse(dr["sendMoney"].ToString()),
                        rank=long.Parse(dr["rank"].ToString()),
                        keyID=long.Parse(dr["keyID"].ToString())						});
                }
                return lstModel;
            }
            else
            {
                return null;
            }
        }

        #endregion  ExtensionMethod
    }
}
