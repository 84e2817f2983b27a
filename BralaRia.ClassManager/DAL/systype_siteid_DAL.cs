/*
 * Reads and writes rows of the systype_siteid table, which ties a siteid to a systype text and a
 * HangBiaoShi number, through DbHelperSQL. The connection string is resolved once in the
 * constructor from an instance name and is shared by every method. Insert, update, delete and
 * lookup all key on siteid and bind typed parameters. The count and list queries append
 * caller-supplied where and order-by text as raw SQL. Paging goes through the UP_GetRecordByPage
 * and UP_GetRecordByPageOrder stored procedures, and GetListVo turns one page from the latter into
 * model objects.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;//Please add references
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 站点ID映射表数据层
	/// </summary>
	public class systype_siteid_DAL
	{

        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string used by every query. It is assigned only in the constructor.
        /// </summary>
        private string _ConnStr = "";


        public systype_siteid_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Each instance is bound here to the database named by InstanceName for its whole
            // lifetime.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        
        /// <summary>
        /// Inserts siteid explicitly, so the caller supplies the key. No generated value is read
        /// back, and nothing is returned.
        /// </summary>
        public void Add(BralaRia.ClassManager.Model.systype_siteid_Model model)
        {
            StringBuilder sb = new StringBuilder();
			sb.Append("insert into systype_siteid(");
            sb.Append("siteid,systype,HangBiaoShi)");
            sb.Append(" values (");
            sb.Append("@siteid,@systype,@HangBiaoShi)");
            SqlParameter[] parameters = {
			new SqlParameter("@siteid", SqlDbType.BigInt),
			new SqlParameter("@systype", SqlDbType.NVarChar),
			new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.systype;
			parameters[2].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, sb.ToString(), parameters);
		}


        /// <summary>
        /// Finds the row by siteid and rewrites systype and HangBiaoShi, so this method can never
        /// change siteid itself. A siteid that matches no row updates nothing and raises no error.
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.systype_siteid_Model model)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("update systype_siteid set ");
            sb.Append("systype=@systype,");
            sb.Append("HangBiaoShi=@HangBiaoShi");
            sb.Append(" where siteid=@siteid  ");
            SqlParameter[] parameters = {
			new SqlParameter("@siteid", SqlDbType.BigInt),
			new SqlParameter("@systype", SqlDbType.NVarChar),
			new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.systype;
			parameters[2].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, sb.ToString(), parameters);
		}


        /// <summary>
        /// Removes the mapping for this siteid. The affected-row count is discarded, so an absent
        /// siteid is a silent no-op.
        /// </summary>
        public void Delete(long siteid)
        {
            StringBuilder sb = new StringBuilder();
			sb.Append("delete from systype_siteid ");
			sb.Append(" where siteid=@siteid ");
        	SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, sb.ToString(), parameters);
		}

        /// <summary>
        /// Returns the mapping for siteid, or null when no row exists.
        /// </summary>
        public BralaRia.ClassManager.Model.systype_siteid_Model GetModel(long siteid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select  top 1 siteid,systype,HangBiaoShi from systype_siteid ");
			sb.Append(" where siteid=@siteid ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;

            BralaRia.ClassManager.Model.systype_siteid_Model model = new BralaRia.ClassManager.Model.systype_siteid_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, sb.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Empty text from a DBNull column skips the parse and leaves the model's default.
                // systype, below, simply becomes an empty string.
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                model.systype = ds.Tables[0].Rows[0]["systype"].ToString();
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                return model;
            }
            else
            {
                return null;
            }
		}


		/// <summary>
		/// 获得记录数
		/// </summary>
        public int GetListCount(string strWhere)
        {
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM systype_siteid ");
			// strWhere must be a full SQL condition because it is pasted after " where ". Blank
			// text counts every row, and a null value throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // count(*) always returns one row, so ExecuteScalar has a value to parse.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());                        
		}


        /// <summary>
        /// Returns siteid, systype and HangBiaoShi for rows matching the optional raw condition,
        /// with no ordering applied.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select siteid,systype,HangBiaoShi ");
            sb.Append(" FROM systype_siteid ");
            if (strWhere.Trim() != "")
            {
                sb.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, sb.ToString());
        }


        /// <summary>
        /// Optional pieces are added only when present. A Top of 0 or less omits the top clause,
        /// and blank strWhere or filedOrder omit their clauses. For example, Top=10 and
        /// filedOrder="siteid" yield the first ten rows by siteid.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select ");
            if (Top > 0)
            {
                sb.Append(" top " + Top.ToString());
            }
            sb.Append(" siteid,systype,HangBiaoShi ");
            sb.Append(" FROM systype_siteid ");
            if (strWhere.Trim() != "")
            {
                sb.Append(" where " + strWhere);
            }
            if (filedOrder.Trim() != "")
            {
                sb.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, sb.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // UP_GetRecordByPage receives the table name and key field as values, and IsReCount is
            // fixed at 0.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "systype_siteid";
			// Paging key is the hangbiaoshi column, not siteid.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			// Bound as Bit, so only zero versus non-zero in OrderType reaches the procedure.
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }



        #region 分页列表
        /// <summary>
        /// Takes long arguments but binds them to Int and Bit parameters, so PageSize, PageIndex
        /// and TotalCount must fit in an int. StatfldName is always sent empty.
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,long OrderType)
        {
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
			parameters[0].Value = "systype_siteid";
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

        /// <summary>
        /// Runs the same UP_GetRecordByPageOrder call as the GetList overload above, then maps each
        /// returned row to a model holding only siteid and systype. HangBiaoShi stays at its
        /// default. An empty page returns null, not an empty list. ShowFldName must include siteid
        /// and systype, because the row indexer throws on a column that is absent from the result.
        /// </summary>
        public List<Model.systype_siteid_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<Model.systype_siteid_Model> Voes = new List<BralaRia.ClassManager.Model.systype_siteid_Model>();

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
            parameters[0].Value = "systype_siteid";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;

            DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

            // ds is checked for null and for having a table before rows are read, and this guard
            // also sends the empty-page case to the null return below.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Voes.Add(new BralaRia.ClassManager.Model.systype_siteid_Model()
                    {
						siteid=long.Parse(row["siteid"].ToString()),
						systype=row["systype"].ToString()
                    });
                }
                return Voes;
            }
            return null;
        }

       
        #endregion
	}
}
