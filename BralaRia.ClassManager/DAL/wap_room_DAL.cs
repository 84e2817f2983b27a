/*
 * Reads and writes rows of the wap_room table in SQL Server through DbHelperSQL, using a
 * connection string resolved once in the constructor and reused by every method. Add, Update, both
 * Delete overloads and GetModel bind model fields to typed SqlParameter arrays by position.
 * GetListCount and the first two GetList overloads append caller-supplied WHERE and ORDER BY text
 * directly to the SQL. The paging overloads pass table, column and filter values to the stored
 * procedures UP_GetRecordByPage or UP_GetRecordByPageOrder. GetModel and GetListVo map result rows
 * back into wap_room_Model objects, and GetListVo reads from wap_room_view.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model ;

namespace BralaRia.ClassManager.DAL
{
    public class wap_room_DAL
    {
        /// <summary>
        /// The only constructor overwrites this initial value before any query runs.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Shared by all methods; it is assigned only in the constructor and never changed
        /// afterward.
        /// </summary>
        private string _ConnStr = "";

        public wap_room_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is resolved here once, so later calls reuse it without another
            // lookup.
            this._ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_room_Model  model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_room(");
            strSql.Append("siteid,classid,userid,nickname,content,tonickname,times,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@classid,@userid,@nickname,@content,@tonickname,@times,@HangBiaoShi)");
            // select @@IDENTITY runs in the same batch, so ExecuteScalar below returns the
            // identity value generated for the inserted row.
            strSql.Append(";select @@IDENTITY");
            // The Value assignments below address these parameters by index, so inserting a
            // parameter here means shifting every later index.
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@tonickname", SqlDbType.NVarChar),
					new SqlParameter("@times", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.classid;
            parameters[2].Value = model.userid;
            parameters[3].Value = model.nickname;
            parameters[4].Value = model.content;
            parameters[5].Value = model.tonickname;
            parameters[6].Value = model.times;
            parameters[7].Value = model.HangBiaoShi;

            // ExecuteScalar returns the first column of the first row, which is the new identity.
            // Convert.ToInt32 turns it into an int, so identity 42 returns 42. An identity above
            // Int32.MaxValue makes Convert.ToInt32 throw OverflowException.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_room_Model  model)
        {
            // Every column except ID is overwritten from the model, so a caller changing one field
            // should load the full row first, for example through GetModel. Otherwise the other
            // columns take whatever values the model holds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_room set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("classid=@classid,");
            strSql.Append("userid=@userid,");
            strSql.Append("nickname=@nickname,");
            strSql.Append("content=@content,");
            strSql.Append("tonickname=@tonickname,");
            strSql.Append("times=@times,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            strSql.Append(" where ID=@ID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@tonickname", SqlDbType.NVarChar),
					new SqlParameter("@times", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // @ID sits at index 0 here, so each model field's index is one higher than in Add.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.classid;
            parameters[3].Value = model.userid;
            parameters[4].Value = model.nickname;
            parameters[5].Value = model.content;
            parameters[6].Value = model.tonickname;
            parameters[7].Value = model.times;
            parameters[8].Value = model.HangBiaoShi;

            // Any affected-row count is discarded, so an ID that matches no row changes nothing
            // and reports nothing.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_room ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)};
            // Matches on primary key alone, whatever the site; the overload below also requires
            // siteid to match.
            parameters[0].Value = ID;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_room ");
            // With siteid in the predicate, a call whose ID belongs to another site deletes
            // nothing.
            strSql.Append(" where ID=@ID and siteid=@siteid");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt),
					new SqlParameter ("@siteid",SqlDbType.BigInt)
            };
            parameters[0].Value = ID;
            parameters[1].Value = siteid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_room_Model GetModel(long ID)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 guarantees that at most one row reaches the mapping below.
            strSql.Append("select  top 1 ID,siteid,classid,userid,nickname,content,tonickname,times,HangBiaoShi from wap_room ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)};
            parameters[0].Value = ID;

            BralaRia.ClassManager.Model.wap_room_Model model = new BralaRia.ClassManager.Model.wap_room_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // An empty result returns null, and the model created above is discarded, so callers
            // must null-check.
            if (ds.Tables[0].Rows.Count > 0)
            {

                // Numeric and date columns are parsed only when their text is non-empty, because
                // DBNull.ToString() yields an empty string. A NULL column therefore leaves the
                // model's default value in place; for example, a NULL userid keeps model.userid
                // unchanged.
                if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                {
                    model.ID = long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["classid"].ToString() != "")
                {
                    model.classid = long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                // String columns skip the empty check, so a NULL nickname, content or tonickname
                // becomes an empty string rather than null.
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                model.content = ds.Tables[0].Rows[0]["content"].ToString();
                model.tonickname = ds.Tables[0].Rows[0]["tonickname"].ToString();
                if (ds.Tables[0].Rows[0]["times"].ToString() != "")
                {
                    // The date is read back from its string form, and both that string and
                    // DateTime.Parse use the current culture's format.
                    model.times = DateTime.Parse(ds.Tables[0].Rows[0]["times"].ToString());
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
        #region  BasicMethod

        /// <summary>
        /// 获得记录数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_room ");
            // strWhere is appended verbatim after WHERE. Trim is called on it, so a null argument
            // throws NullReferenceException, while a blank one counts every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }

            // count(*) always yields exactly one row, so ExecuteScalar returns a value and
            // int.Parse turns its text into the count.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,siteid,classid,userid,nickname,content,tonickname,times,HangBiaoShi ");
            strSql.Append(" FROM wap_room ");
            // As in GetListCount, a blank strWhere returns every row, and a null one throws when
            // Trim is called.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less omits the TOP clause and returns all matching rows. Top 10
            // produces "select  top 10  ID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ID,siteid,classid,userid,nickname,content,tonickname,times,HangBiaoShi ");
            strSql.Append(" FROM wap_room ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is inserted as raw ORDER BY text such as "times desc"; when it is blank,
            // no ORDER BY is added and the database chooses the order.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            // The procedure is called from a text command with positional arguments, so the
            // parameter array must follow the procedure's argument order, not merely match by
            // name.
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
            // The table and the @fldName column are fixed here; callers control only page size,
            // page index, sort direction and filter.
            parameters[0].Value = "wap_room";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // @IsReCount is always sent as 0 by this method.
            parameters[4].Value = 0;
            // OrderType is declared as Bit, so the int is coerced to a boolean: 0 becomes false
            // and any nonzero value becomes true.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取几个指定字段，分页获取数据列表
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Unlike the previous overload, the caller picks both the returned columns
            // (ShowFldName) and the sort column (OrderfldName). TotalCount is passed straight
            // through to the procedure.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
				    };
            parameters[0].Value = "wap_room";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // @StatfldName is always sent as an empty string.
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
        /// 获取几个指定字段，分页获取数据列表(VO形式)
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_room_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // This is the same procedure call as the previous overload, but it runs against
            // wap_room_view and returns models instead of a DataSet.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_room_Model> Li = new List<BralaRia.ClassManager.Model.wap_room_Model>();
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
            // The mapping below reads id, siteid, classid, userid, nickname, content, tonickname,
            // times and headimg. ShowFldName must include all of them, or the DataRow indexer
            // throws ArgumentException.
            parameters[0].Value = "wap_room_view";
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
            // A null DataSet, a missing table or zero rows all return null rather than an empty
            // list, so callers must null-check.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Unlike GetModel, each numeric and date column here is parsed without an
                    // empty check, so a NULL in any of them makes long.Parse or DateTime.Parse
                    // throw FormatException. HangBiaoShi is not mapped, so it keeps the model's
                    // default.
                    Li.Add(new BralaRia.ClassManager.Model.wap_room_Model()
                    {
                        ID = long.Parse(dr["id"].ToString()),
                        siteid = long.Parse(dr["siteid"].ToString()),
                        classid = long.Parse(dr["classid"].ToString()),
                        userid = long.Parse(dr["userid"].ToString()),
                        nickname = dr["nickname"].ToString(),
                        content = dr["content"].ToString().Replace("[", "［").Replace("]", "］"),
                        tonickname = dr["tonickname"].ToString(),
                        times = DateTime.Parse(dr["times"].ToString()),
                        headimg = dr["headimg"].ToString()
                    });
                }
                return Li;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
