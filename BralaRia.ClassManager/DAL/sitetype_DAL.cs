/*
 * Reads and writes rows of the sitetype table (ID, classname, rank, HangBiaoShi) through
 * DbHelperSQL, using a connection string that the constructor resolves once from an instance name
 * and that every method reuses. Single-row insert, update, delete and lookup bind typed
 * SqlParameters. The count and list queries append caller-supplied where and order-by text
 * directly into the SQL. Two paging methods pass the table name and paging values to stored
 * procedures, and GetListVoALL maps the whole table, ordered by rank, into model objects. Apart
 * from the connection string, no state is kept between calls, so the methods can be called in any
 * order.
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
	/// 站点分类对应表数据层
	/// </summary>
	public class sitetype_DAL
	{

        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string handed to every DbHelperSQL call; it is set only in the constructor.
        /// </summary>
        private string _ConnStr = "";


        public sitetype_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolving the connection string here ties every method on this instance to the same
            // database, the one chosen by InstanceName.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

        
        /// <summary>
        /// Inserts one row and returns its generated ID. ID is left out of the column list and read
        /// back in the same batch, so ExecuteScalar's first result is the identity value produced
        /// by this insert.
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.sitetype_Model model)
        {
            StringBuilder sb = new StringBuilder();
			sb.Append("insert into sitetype(");
            sb.Append("classname,rank,HangBiaoShi)");
            sb.Append(" values (");
            sb.Append("@classname,@rank,@HangBiaoShi)");
			sb.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
			new SqlParameter("@classname", SqlDbType.NVarChar),
			new SqlParameter("@rank", SqlDbType.Int),
			new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.classname;
			parameters[1].Value = model.rank;
			parameters[2].Value = model.HangBiaoShi;

            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, sb.ToString(), parameters);
            if (obj == null)
            {
                return 1;
            }
            // @@IDENTITY comes back as a numeric value rather than an int, so Convert.ToInt32 is
            // used here instead of a cast.
            return Convert.ToInt32(obj);
		}


        /// <summary>
        /// Rewrites classname, rank and HangBiaoShi on the row whose ID equals model.ID. The
        /// affected-row count is discarded, so an ID that matches nothing changes nothing and
        /// raises no error.
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.sitetype_Model model)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("update sitetype set ");
            sb.Append("classname=@classname,");
            sb.Append("rank=@rank,");
            sb.Append("HangBiaoShi=@HangBiaoShi");
            sb.Append(" where ID=@ID  ");
            SqlParameter[] parameters = {
			new SqlParameter("@ID", SqlDbType.Int),
			new SqlParameter("@classname", SqlDbType.NVarChar),
			new SqlParameter("@rank", SqlDbType.Int),
			new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.classname;
			parameters[2].Value = model.rank;
			parameters[3].Value = model.HangBiaoShi;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, sb.ToString(), parameters);
		}


        /// <summary>
        /// Removes the row with this ID. Deleting an ID that is not there is silently a no-op,
        /// because the row count is ignored.
        /// </summary>
        public void Delete(int ID)
        {
            StringBuilder sb = new StringBuilder();
			sb.Append("delete from sitetype ");
			sb.Append(" where ID=@ID ");
        	SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, sb.ToString(), parameters);
		}

        /// <summary>
        /// Loads one row by ID and returns null when no row matches, rather than returning an empty
        /// model.
        /// </summary>
        public BralaRia.ClassManager.Model.sitetype_Model GetModel(int ID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select  top 1 ID,classname,rank,HangBiaoShi from sitetype ");
			sb.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)			};
			parameters[0].Value = ID;

            BralaRia.ClassManager.Model.sitetype_Model model = new BralaRia.ClassManager.Model.sitetype_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, sb.ToString(), parameters);

            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DBNull column renders as an empty string through ToString, so each numeric
                // field is parsed only when its text is non-empty and otherwise keeps the model's
                // default.
                if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                model.ID = long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                // classname is copied without a check, so a DBNull value becomes an empty string.
                model.classname = ds.Tables[0].Rows[0]["classname"].ToString();
                if (ds.Tables[0].Rows[0]["rank"].ToString() != "")
                model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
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
            strSql.Append(" FROM sitetype ");
			// strWhere is appended as raw SQL after " where ", so it must be a complete condition,
			// for example "rank > 3". Whitespace-only text drops the clause and counts every row,
			// and a null strWhere throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // count(*) always yields exactly one row, so the scalar is present. It is parsed from
            // its text form into an int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());                        
		}


        /// <summary>
        /// Returns the four columns for rows that match the optional raw where text, with no order
        /// by clause, so row order is not guaranteed.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select ID,classname,rank,HangBiaoShi ");
            sb.Append(" FROM sitetype ");
            if (strWhere.Trim() != "")
            {
                sb.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, sb.ToString());
        }


        /// <summary>
        /// Builds "select [top N] columns FROM sitetype [where ...] [order by ...]". A Top of 0 or
        /// less returns every matching row. For example, Top=5, strWhere="" and filedOrder="rank
        /// desc" select the first five rows by descending rank.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select ");
            if (Top > 0)
            {
                sb.Append(" top " + Top.ToString());
            }
            sb.Append(" ID,classname,rank,HangBiaoShi ");
            sb.Append(" FROM sitetype ");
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
            // Table name and key field are passed as values to UP_GetRecordByPage, and that
            // procedure decides how rows are paged and sorted.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "sitetype";
			// The hangbiaoshi column is sent as the paging key field.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			// OrderType is bound as Bit, so 0 becomes false and any non-zero value becomes true.
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }



        #region 分页列表
        /// <summary>
        /// Caller chooses the displayed columns, the sort column and TotalCount. StatfldName is
        /// always sent as an empty string and IsReCount as 0.
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount,int OrderType)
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
			parameters[0].Value = "sitetype";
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

       
        #endregion
        /// <summary>
        /// Maps every sitetype row, sorted by ascending rank, into models, and returns null rather
        /// than an empty list when the table has no rows. HangBiaoShi is not copied, so it keeps
        /// its default on each model. A DBNull id or rank makes long.Parse throw.
        /// </summary>
        public List<BralaRia.ClassManager.Model.sitetype_Model> GetListVoALL()
        {
            StringBuilder strSql = new StringBuilder();
            List<Model.sitetype_Model> Voes = new List<BralaRia.ClassManager.Model.sitetype_Model>();

            // select * is read by column name below, so any extra columns in the table are
            // ignored.
            strSql.Append("select * from sitetype order by rank asc");

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());


            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Voes.Add(new BralaRia.ClassManager.Model.sitetype_Model()
                    {
                        ID = long.Parse(row["id"].ToString()),
                        classname = row["classname"].ToString(),
                        rank = long.Parse(row["rank"].ToString())
                    });
                }
                return Voes;
            }
            return null;
        }
	}
}
