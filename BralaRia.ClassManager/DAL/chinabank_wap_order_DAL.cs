/*
 * Reads and writes rows of the chinabank_wap_order table in SQL Server through DbHelperSQL, using
 * one connection string looked up per instance from an instance name. Add, Update, Delete and
 * GetModel each handle one row by id with parameterized commands, moving the sixteen data columns
 * between a chinabank_wap_order_Model and the row. The count, sum and list methods paste a
 * caller-built filter string into the SQL text, so that fragment must already be valid SQL. Paging
 * goes through the stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder, and GetListVo
 * turns the second one's rows into a list of models. The methods share only the connection string,
 * so they can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Model;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类
    /// </summary>
    public class chinabank_wap_order_DAL
    {
        /// <summary>
        /// The constructor overwrites this default, so instances created through it never use this
        /// value.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Stays empty until the constructor resolves it; every query method passes it to
        /// DbHelperSQL.
        /// </summary>
        private string _ConnStr = "";//默认

        public chinabank_wap_order_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is resolved once, here, and reused by every call on this
            // instance; whatever PubConstant returns for the name is used as it is.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.chinabank_wap_order_Model model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into chinabank_wap_order(");
            strSql.Append("siteid,userid,orderID,Amount,cardNO,cardPwd,FrpID,Code,CodeInfo,addtime,bankType,leftmoney,opera_userid,opera_nickname,IP,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@userid,@orderID,@Amount,@cardNO,@cardPwd,@FrpID,@Code,@CodeInfo,@addtime,@bankType,@leftmoney,@opera_userid,@opera_nickname,@IP,@HangBiaoShi)");
            // Appending select @@IDENTITY in the same batch makes ExecuteScalar return the
            // identity value created by the insert; @@IDENTITY reports the last identity generated
            // in the session, including any generated by triggers.
            strSql.Append(";select @@IDENTITY");
            // Parameters are bound by position below, so this array order must match the index
            // assignments; adding a column means changing the column list, the values list, this
            // array and the assignments together.
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@orderID", SqlDbType.NVarChar),
					new SqlParameter("@Amount", SqlDbType.Decimal),
					new SqlParameter("@cardNO", SqlDbType.NVarChar),
					new SqlParameter("@cardPwd", SqlDbType.NVarChar),
					new SqlParameter("@FrpID", SqlDbType.NVarChar),
					new SqlParameter("@Code", SqlDbType.NVarChar),
					new SqlParameter("@CodeInfo", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@bankType", SqlDbType.Int),
					new SqlParameter("@leftmoney", SqlDbType.Decimal),
					new SqlParameter("@opera_userid", SqlDbType.BigInt),
					new SqlParameter("@opera_nickname", SqlDbType.NVarChar),
					new SqlParameter("@IP", SqlDbType.NVarChar),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.orderID;
			parameters[3].Value = model.Amount;
			parameters[4].Value = model.cardNO;
			parameters[5].Value = model.cardPwd;
			parameters[6].Value = model.FrpID;
			parameters[7].Value = model.Code;
			parameters[8].Value = model.CodeInfo;
			parameters[9].Value = model.addtime;
			parameters[10].Value = model.bankType;
			parameters[11].Value = model.leftmoney;
			parameters[12].Value = model.opera_userid;
			parameters[13].Value = model.opera_nickname;
			parameters[14].Value = model.IP;
			parameters[15].Value = model.HangBiaoShi;

            // ExecuteScalar yields the first column of the first result, which is the identity
            // value from the trailing select.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if (obj == null)
			{
				// A null scalar is reported as 1 rather than as a real identity value.
				return 1;
			}
			else
			{
				 // Convert.ToInt32 throws if the identity value exceeds the Int32 range, even
				 // though id is read back as a long elsewhere.
				 return  Convert.ToInt32(obj);
			}
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.chinabank_wap_order_Model model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update chinabank_wap_order set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("userid=@userid,");
            strSql.Append("orderID=@orderID,");
            strSql.Append("Amount=@Amount,");
            strSql.Append("cardNO=@cardNO,");
            strSql.Append("cardPwd=@cardPwd,");
            strSql.Append("FrpID=@FrpID,");
            strSql.Append("Code=@Code,");
            strSql.Append("CodeInfo=@CodeInfo,");
            strSql.Append("addtime=@addtime,");
            strSql.Append("bankType=@bankType,");
            strSql.Append("leftmoney=@leftmoney,");
            strSql.Append("opera_userid=@opera_userid,");
            strSql.Append("opera_nickname=@opera_nickname,");
            strSql.Append("IP=@IP,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // Only the row whose id matches is changed; id itself is never updated, and when no
            // row matches the statement affects nothing and the void method gives no sign of it.
            strSql.Append(" where id=@id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@orderID", SqlDbType.NVarChar),
					new SqlParameter("@Amount", SqlDbType.Decimal),
					new SqlParameter("@cardNO", SqlDbType.NVarChar),
					new SqlParameter("@cardPwd", SqlDbType.NVarChar),
					new SqlParameter("@FrpID", SqlDbType.NVarChar),
					new SqlParameter("@Code", SqlDbType.NVarChar),
					new SqlParameter("@CodeInfo", SqlDbType.NVarChar),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@bankType", SqlDbType.Int),
					new SqlParameter("@leftmoney", SqlDbType.Decimal),
					new SqlParameter("@opera_userid", SqlDbType.BigInt),
					new SqlParameter("@opera_nickname", SqlDbType.NVarChar),
					new SqlParameter("@IP", SqlDbType.NVarChar),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Index 0 holds id here, so every other parameter sits one position later than in Add.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.orderID;
			parameters[4].Value = model.Amount;
			parameters[5].Value = model.cardNO;
			parameters[6].Value = model.cardPwd;
			parameters[7].Value = model.FrpID;
			parameters[8].Value = model.Code;
			parameters[9].Value = model.CodeInfo;
			parameters[10].Value = model.addtime;
			parameters[11].Value = model.bankType;
			parameters[12].Value = model.leftmoney;
			parameters[13].Value = model.opera_userid;
			parameters[14].Value = model.opera_nickname;
			parameters[15].Value = model.IP;
			parameters[16].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            // Deleting an id that does not exist affects no rows and raises no error.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from chinabank_wap_order ");
            strSql.Append(" where id=@id " );
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.chinabank_wap_order_Model GetModel(long id)
        {
            StringBuilder strSql=new StringBuilder();
            // top 1 guards against duplicate ids; the column list matches what the mapping below
            // reads.
            strSql.Append("select  top 1 id,siteid,userid,orderID,Amount,cardNO,cardPwd,FrpID,Code,CodeInfo,addtime,bankType,leftmoney,opera_userid,opera_nickname,IP,HangBiaoShi from chinabank_wap_order ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.chinabank_wap_order_Model model=new BralaRia.ClassManager.Model.chinabank_wap_order_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// With no matching row the method returns null instead of an empty model, so callers
			// must check for null.
			if(ds.Tables[0].Rows.Count>0)
			{
                // A DBNull value turns into "" through ToString, so this check leaves the model's
                // default value in place for NULL columns instead of failing in Parse.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
                // String columns are copied without a check, so a NULL column becomes an empty
                // string.
                model.orderID=ds.Tables[0].Rows[0]["orderID"].ToString();
                if (ds.Tables[0].Rows[0]["Amount"].ToString() != "")
				{
					model.Amount=decimal.Parse(ds.Tables[0].Rows[0]["Amount"].ToString());
				}
                model.cardNO=ds.Tables[0].Rows[0]["cardNO"].ToString();
                model.cardPwd=ds.Tables[0].Rows[0]["cardPwd"].ToString();
                model.FrpID=ds.Tables[0].Rows[0]["FrpID"].ToString();
                model.Code=ds.Tables[0].Rows[0]["Code"].ToString();
                model.CodeInfo=ds.Tables[0].Rows[0]["CodeInfo"].ToString();
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
				{
					// The date goes through ToString and DateTime.Parse, so the round trip uses
					// the current culture's date format.
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
                if (ds.Tables[0].Rows[0]["bankType"].ToString() != "")
				{
					model.bankType=long.Parse(ds.Tables[0].Rows[0]["bankType"].ToString());
				}
                if (ds.Tables[0].Rows[0]["leftmoney"].ToString() != "")
				{
					model.leftmoney=decimal.Parse(ds.Tables[0].Rows[0]["leftmoney"].ToString());
				}
                if (ds.Tables[0].Rows[0]["opera_userid"].ToString() != "")
				{
					model.opera_userid=long.Parse(ds.Tables[0].Rows[0]["opera_userid"].ToString());
				}
                model.opera_nickname=ds.Tables[0].Rows[0]["opera_nickname"].ToString();
                model.IP=ds.Tables[0].Rows[0]["IP"].ToString();
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
        }

        #region  BasicMethod

        /// <summary>
        /// 计算Amount 
        /// </summary>
        public decimal GetListCountMoney(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // SUM returns one row even when nothing matches, with a NULL total in that case, which
            // the empty-string check below turns into zero.
            strSql.Append("select   sum(Amount) as nn from chinabank_wap_order ");
            strSql.Append(" where ");
            // " where " is always appended, so strWhere must hold a condition here, unlike in
            // GetListCount and GetList, which omit the clause for a blank filter.
            strSql.Append(strWhere);

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["nn"].ToString() != "")
                {
                    return decimal.Parse(ds.Tables[0].Rows[0]["nn"].ToString());
                }
                else
                {
                    // Reached when no row matches the filter, for example strWhere "siteid=5" on a
                    // site with no orders.
                    return decimal.Zero;
                }
            }
            else
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// 获得记录数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM chinabank_wap_order ");
            // strWhere must not be null because Trim is called on it; a blank or whitespace filter
            // counts the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) always yields one scalar, which is read back by way of its string form.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,siteid,userid,orderID,Amount,cardNO,cardPwd,FrpID,Code,CodeInfo,addtime,bankType,leftmoney,opera_userid,opera_nickname,IP,HangBiaoShi ");
            strSql.Append(" FROM chinabank_wap_order ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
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
            // A Top of zero or less omits the top clause, so every matching row is returned.
            if(Top>0)
            {
                strSql.Append(" top "+Top.ToString());
            }
            // For example Top=10, strWhere="siteid=1" and filedOrder="id desc" build select top 10
            // id,... FROM chinabank_wap_order where siteid=1 order by id desc.
            strSql.Append(" id,siteid,userid,orderID,Amount,cardNO,cardPwd,FrpID,Code,CodeInfo,addtime,bankType,leftmoney,opera_userid,opera_nickname,IP,HangBiaoShi ");
            strSql.Append(" FROM chinabank_wap_order ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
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
		public DataSet GetList(int PageSize,int PageIndex,int OrderType, string strWhere)
		{
            //只能select单表select fldName
            //OrderType排序类型，可以传入0(方向一)、1(方向二)
            StringBuilder strSql=new StringBuilder(); 
            // The procedure is invoked by an exec text command with its arguments bound as
            // parameters, so the procedure's signature must accept these seven in this order.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "chinabank_wap_order";
            // The field name is fixed to hangbiaoshi, so this overload gives the caller no choice
            // of fields.
            parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always sent as 0 by this class.
			parameters[4].Value = 0;
			// OrderType travels as a Bit parameter, so the int is converted to a bit value on the
			// way out.
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}


        /// <summary>获取分页数据列表
        /// 
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            //select 多表关联，ShowFldName传入t.*,tt.fl from News t inner join NewsType tt on t.ClassID=tt.id
            //OrderType排序类型，可以传入0(方向一)、1(方向二)
            StringBuilder strSql = new StringBuilder();
            // Unlike the four-argument overload, this lets the caller pick the displayed fields
            // and the ordering field and supply TotalCount itself.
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
			parameters[0].Value = "chinabank_wap_order";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string.
            parameters[3].Value = "";
			// TotalCount is a long but the parameter is typed Int, so the value must fit in the
			// Int32 range.
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
        }
        /// <summary>
        /// 分页取出相关表的数据
        /// </summary>
        public List<BralaRia.ClassManager.Model.chinabank_wap_order_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Runs the same UP_GetRecordByPageOrder call as the overload above, then maps each
            // returned row into a model.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.chinabank_wap_order_Model> mList = new List<chinabank_wap_order_Model>();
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
            parameters[0].Value = "chinabank_wap_order";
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
            // A null DataSet, a DataSet with no tables and an empty first table all lead to null
            // rather than an empty list, so callers must test for null before iterating.
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow iRow in ds.Tables[0].Rows)
                        {
                            BralaRia.ClassManager.Model.chinabank_wap_order_Model model = new BralaRia.ClassManager.Model.chinabank_wap_order_Model();
                            // These fields are parsed with no empty check, so ShowFldName must
                            // return id, siteid, userid, Amount, addtime and bankType with
                            // non-NULL values; a missing column makes the row indexer throw, and a
                            // NULL makes Parse throw.
                            model.id = long.Parse(iRow["id"].ToString());
                            model.siteid = long.Parse(iRow["siteid"].ToString());
                            model.userid = long.Parse(iRow["userid"].ToString());
                            // The string columns read here must also appear in ShowFldName, or the
                            // row indexer throws; NULL values just become empty strings.
                            model.orderID = iRow["orderID"].ToString();
                            model.Amount = decimal.Parse(iRow["Amount"].ToString());
                            model.cardNO = iRow["cardNO"].ToString();
                            model.cardPwd = iRow["cardPwd"].ToString();
                            model.FrpID = iRow["FrpID"].ToString();
                            model.Code = iRow["Code"].ToString();
                            model.CodeInfo = iRow["CodeInfo"].ToString();
                            model.addtime = DateTime.Parse(iRow["addtime"].ToString());
                            model.bankType = long.Parse(iRow["bankType"].ToString());
                            // leftmoney and opera_userid are the only numeric columns here that
                            // tolerate NULL, keeping the model default when empty.
                            if (iRow["leftmoney"].ToString() != "")
                            {
                                model.leftmoney = decimal.Parse(iRow["leftmoney"].ToString());
                            }
                            if (iRow["opera_userid"].ToString() != "")
                            {
                                model.opera_userid = long.Parse(iRow["opera_userid"].ToString());
                            }
                            model.opera_nickname = iRow["opera_nickname"].ToString();
                            // HangBiaoShi is not read in this loop, unlike in GetModel, so it
                            // keeps the model's default value in each list item.
                            model.IP = iRow["IP"].ToString();
                            mList.Add(model);
                        }
                        // The list keeps the order in which the procedure returned the rows.
                        return mList;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        #endregion  BasicMethod
    }
}
