/*
 * Reads and writes sys_role_info rows, keyed by role_id, through DbHelperSQL with a connection
 * string resolved once in the constructor. Add inserts a role and, in the same batch, reads back
 * @@IDENTITY as its result. Update rewrites every column of the row named by the model's role_id.
 * Delete removes the role for one site and then its sys_role_class rows. GetModel maps one row
 * into a sys_role_info_Model, and the count and list methods either splice caller text into where
 * and order-by clauses or call the paging stored procedures.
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
    /// 数据访问类:sys_role_info
    /// </summary>
    public class sys_role_info_DAL
    {
        /// <summary>
        /// The constructor always replaces this, so the initial text never reaches the
        /// connection-string lookup.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";//实例名称
        string _ConnStr = "";
        public sys_role_info_DAL(string InstanceName)
        {
            this._InstanceName = InstanceName;
            // The connection string is resolved once per object and reused by every method below.
            _ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.sys_role_info_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sys_role_info(");
            // role_id is not in the insert list; the new key is read back through @@IDENTITY
            // instead.
            strSql.Append("role_name,role_remark,siteid,addtime,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@role_name,@role_remark,@siteid,@addtime,@HangBiaoShi)");
            // The select runs in the same batch, so the scalar is the identity value of this
            // insert. @@IDENTITY reports the last identity produced on the connection in any
            // scope, including one made by a trigger.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@role_name", SqlDbType.NVarChar),
					new SqlParameter("@role_remark", SqlDbType.NVarChar),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)
                                        };
            parameters[0].Value = model.role_name;
            parameters[1].Value = model.role_remark;
            parameters[2].Value = model.siteid;
            parameters[3].Value = model.addtime;
            parameters[4].Value = model.HangBiaoShi;

            // ExecuteScalar returns the first column of the first row, which here is the identity
            // value.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                // A null scalar is mapped to 1 rather than raising an error.
                return 1;
            }
            else
            {
                // The identity arrives as a numeric value. Convert.ToInt32 throws
                // OverflowException if it exceeds int.MaxValue, and throws on DBNull.
                return Convert.ToInt32(obj);
            }
        }

        public void Update(BralaRia.ClassManager.Model.sys_role_info_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sys_role_info set ");
            strSql.Append("role_name=@role_name,");
            strSql.Append("role_remark=@role_remark,");
            strSql.Append("siteid=@siteid,");
            strSql.Append("addtime=@addtime,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // The row is located by role_id, and HangBiaoShi can be changed here. Parameters bind
            // by name, so their array order need not match the SET order.
            strSql.Append(" where role_id=@role_id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@role_id", SqlDbType.BigInt),
					new SqlParameter("@role_name", SqlDbType.NVarChar),
					new SqlParameter("@role_remark", SqlDbType.NVarChar),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.role_id;
            parameters[1].Value = model.role_name;
            parameters[2].Value = model.role_remark;
            parameters[3].Value = model.siteid;
            parameters[4].Value = model.addtime;
            parameters[5].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
      
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string siteid, long role_id )
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from sys_role_info ");
            // A row is removed only when both role_id and siteid match. The string siteid is
            // converted to bigint when the command runs, so it must hold only digits.
            strSql.Append(" where role_id=@role_id and siteid=@siteid");
            SqlParameter[] parameters = {
					new SqlParameter("@role_id", SqlDbType.BigInt),new SqlParameter("@siteid", SqlDbType.BigInt)			};
            parameters[0].Value = role_id;
            parameters[1].Value = siteid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

            // New parameter objects are built because a SqlParameter that already belongs to one
            // command's collection cannot be added to another.
            SqlParameter[] classParameters = {
					new SqlParameter("@role_id", SqlDbType.BigInt),new SqlParameter("@siteid", SqlDbType.BigInt)			};
            classParameters[0].Value = role_id;
            classParameters[1].Value = siteid;

            // This runs as a separate call after the first delete. It clears sys_role_class rows
            // for the pair even if no role row matched. If it throws, the role row is already
            // gone, since no transaction joins the two calls.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, "delete from sys_role_class where siteid=@siteid and  role_id=@role_id", classParameters);
        }
       

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.sys_role_info_Model GetModel(long role_id)
        {
            StringBuilder strSql = new StringBuilder();
            // Filters by role_id only, not by siteid. top 1 has no order by, so the row picked
            // when role_id is duplicated is not fixed.
            strSql.Append("select  top 1 role_id,role_name,role_remark,siteid,addtime,HangBiaoShi from sys_role_info ");
            strSql.Append(" where role_id=@role_id ");
            SqlParameter[] parameters = {
					new SqlParameter("@role_id", SqlDbType.BigInt)			};
            parameters[0].Value = role_id;

            BralaRia.ClassManager.Model.sys_role_info_Model model = new BralaRia.ClassManager.Model.sys_role_info_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // An empty result returns null. Numeric and date columns are parsed only when not
            // null, so a null value leaves the model's default.
            if (ds.Tables[0].Rows.Count > 0)
            {

                if (ds.Tables[0].Rows[0]["role_id"].ToString() != "")
                {
                    model.role_id = long.Parse(ds.Tables[0].Rows[0]["role_id"].ToString());
                }
                model.role_name = ds.Tables[0].Rows[0]["role_name"].ToString();
                model.role_remark = ds.Tables[0].Rows[0]["role_remark"].ToString();
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    // The datetime is rendered as text and parsed back with the current culture,
                    // so the round trip depends on both steps using the same culture.
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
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
            // count(*) counts every matching row, whatever nulls the columns hold.
            strSql.Append("select count(*)");
            strSql.Append(" FROM sys_role_info ");
            if (strWhere.Trim() != "")
            {
                // strWhere is appended verbatim as a SQL predicate. A null value throws on Trim,
                // and whitespace means no filter.
                strSql.Append(" where " + strWhere);
            }
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select role_id,role_name,role_remark,siteid,addtime,HangBiaoShi ");
            strSql.Append(" FROM sys_role_info ");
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
            if (Top > 0)
            {
                // A Top of zero or less leaves out the top clause, so every matching row is
                // returned.
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" role_id,role_name,role_remark,siteid,addtime,HangBiaoShi ");
            strSql.Append(" FROM sys_role_info ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (filedOrder.Trim() != "")
            {
                // filedOrder is raw order-by text. For example, "addtime desc" gives "... FROM
                // sys_role_info  order by addtime desc".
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
            strSql.Append(" @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere ");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "sys_role_info";
            // This overload pages on hangbiaoshi, not on role_id. IsReCount is fixed at 0, and
            // OrderType travels as a bit.
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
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
            parameters[0].Value = "sys_role_info";
            // The caller chooses the columns and the ordering field. StatfldName is always empty,
            // and TotalCount is forwarded exactly as given.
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
