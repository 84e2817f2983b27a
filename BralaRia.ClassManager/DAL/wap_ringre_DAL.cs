/*
 * Reads and writes rows of the wap_ringre table, using a connection string that the constructor
 * resolves once from an instance name and every method reuses. Add, Update, Delete and GetModel
 * bind row values and the id as typed SqlParameters, and move data between wap_ringre_Model fields
 * and table columns. The count and list methods paste caller-supplied condition and ordering text
 * into the SQL. The paging methods pass the table, columns, page size, PageIndex and filter to the
 * stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder. GetListVo then turns that
 * procedure's rows into a list of models, and no other state survives between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System.Data.Common;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// Each method builds its own SQL text and parameter array and makes exactly one DbHelperSQL
    /// call, so calls on one instance do not depend on each other.
    /// </summary>
    public class wap_ringre_DAL
    {
        /// <summary>
        /// This initial value is replaced by the class's only constructor before any query can use
        /// it.
        /// </summary>
        private string _InstanceName="ralnedexWAP_Check";
        /// <summary>
        /// Set once by the constructor and passed as the first argument of every DbHelperSQL call
        /// in the class.
        /// </summary>
        private string _ConnStr="";
        public wap_ringre_DAL(string InstanceName)
		{
            _InstanceName = InstanceName;
            // Resolved only here, so reaching a different database means constructing a new object
            // rather than changing a field.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(wap_ringre_Model model)
        {
            // The id column is left out of the insert list, so the database assigns it, and the
            // trailing select of @@IDENTITY in the same batch is what ExecuteScalar returns
            // instead of a row count.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into wap_ringre(");
            strSql.Append("devid,userid,nickname,classid,bookid,content,redate,ischeck,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@devid,@userid,@nickname,@classid,@bookid,@content,@redate,@ischeck,@HangBiaoShi)");
            strSql.Append(";select @@IDENTITY");
            // Values are filled by array index below, so a new column needs a SqlParameter here, a
            // placeholder in the values list and a parameters[n] assignment at the same position.
            SqlParameter[] parameters = {
					new SqlParameter("@devid", SqlDbType.NVarChar),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@bookid", SqlDbType.BigInt),
					new SqlParameter("@content", SqlDbType.NText),
					new SqlParameter("@redate", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // Binding to the SQL is by name, so only these index assignments have to follow the
            // array order above.
            parameters[0].Value = model.devid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.nickname;
            parameters[3].Value = model.classid;
            parameters[4].Value = model.bookid;
            parameters[5].Value = model.content;
            parameters[6].Value = model.redate;
            parameters[7].Value = model.ischeck;
            parameters[8].Value = model.HangBiaoShi;

            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null scalar yields 1 rather than an id. Otherwise Convert.ToInt32 converts the
            // value, and it throws OverflowException for an identity above 2147483647.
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
        public void Update(wap_ringre_Model model)
        {
            // All nine data columns of the row whose id equals model.id are written, including any
            // model field the caller never set.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update wap_ringre set ");
            strSql.Append("devid=@devid,");
            strSql.Append("userid=@userid,");
            strSql.Append("nickname=@nickname,");
            strSql.Append("classid=@classid,");
            strSql.Append("bookid=@bookid,");
            strSql.Append("content=@content,");
            strSql.Append("redate=@redate,");
            strSql.Append("ischeck=@ischeck,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            strSql.Append(" where id=@id  ");
            // Here @id is first in the array but last in the SQL, which works because binding is
            // by name; the parameters[n] assignments below are therefore shifted one place from
            // those in Add.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@devid", SqlDbType.NVarChar),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@bookid", SqlDbType.BigInt),
					new SqlParameter("@content", SqlDbType.NText),
					new SqlParameter("@redate", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.devid;
            parameters[2].Value = model.userid;
            parameters[3].Value = model.nickname;
            parameters[4].Value = model.classid;
            parameters[5].Value = model.bookid;
            parameters[6].Value = model.content;
            parameters[7].Value = model.redate;
            parameters[8].Value = model.ischeck;
            parameters[9].Value = model.HangBiaoShi;

            // The affected-row count is discarded, so the caller cannot tell from this method
            // whether a row with that id existed.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            
            // Deletes the rows whose id equals the argument and, like Update, returns nothing, so
            // deleting an absent id looks the same as a real delete.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from wap_ringre ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public wap_ringre_Model GetModel(long id)
        {
            
            // The id filter with top 1 yields at most one row. The method returns null when none
            // matches and otherwise fills the model column by column.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select  top 1 id,devid,userid,nickname,classid,bookid,content,redate,ischeck,HangBiaoShi from wap_ringre ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            // Created before the query but only returned when a row is found.
            wap_ringre_Model model=new wap_ringre_Model();
            DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if(ds.Tables[0].Rows.Count>0)
            {
                // A NULL column arrives as DBNull, whose ToString is empty, so each numeric field
                // is parsed only when text is present and otherwise keeps the model's default.
                if(ds.Tables[0].Rows[0]["id"].ToString()!="")
                {
                    model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                // String columns are copied without a test, so a NULL devid, nickname or content
                // becomes an empty string, not null.
                model.devid=ds.Tables[0].Rows[0]["devid"].ToString();
                if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
                {
                    model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                model.nickname=ds.Tables[0].Rows[0]["nickname"].ToString();
                if(ds.Tables[0].Rows[0]["classid"].ToString()!="")
                {
                    model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
                }
                if(ds.Tables[0].Rows[0]["bookid"].ToString()!="")
                {
                    model.bookid=long.Parse(ds.Tables[0].Rows[0]["bookid"].ToString());
                }
                model.content=ds.Tables[0].Rows[0]["content"].ToString();
                if(ds.Tables[0].Rows[0]["redate"].ToString()!="")
                {
                    // redate makes a round trip through text: DataRow value to string, then
                    // DateTime.Parse, both under the current culture.
                    model.redate=DateTime.Parse(ds.Tables[0].Rows[0]["redate"].ToString());
                }
                if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
                {
                    model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
                }
                if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
                {
                    // HangBiaoShi is sent as an Int parameter on insert and update but read back
                    // here through long.Parse.
                    model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }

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
            // count(id) counts only rows whose id is not NULL.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(id)");
            strSql.Append(" FROM wap_ringre ");
            // strWhere must be a complete condition without the word where, e.g. "classid=3 and
            // ischeck=1". It must not be null because Trim is called on it, and an empty or blank
            // value counts the whole table.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // The scalar is converted to text and parsed with int.Parse.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Uses the same filter rule as GetListCount. No order clause is added, so row order is
            // whatever the server returns.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,devid,userid,nickname,classid,bookid,content,redate,ischeck,HangBiaoShi ");
            strSql.Append(" FROM wap_ringre ");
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
            // Example: Top=5, strWhere "ischeck=0", filedOrder "redate desc" builds "select  top 5
            // id,...,HangBiaoShi  FROM wap_ringre  where ischeck=0 order by redate desc".
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ");
            // A Top of 0 or less drops the top clause, so every matching row comes back.
            if(Top>0)
            {
                strSql.Append(" top "+Top.ToString());
            }
            strSql.Append(" id,devid,userid,nickname,classid,bookid,content,redate,ischeck,HangBiaoShi ");
            strSql.Append(" FROM wap_ringre ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // filedOrder is pasted after " order by " unchanged, and a blank value leaves the rows
            // unordered.
            if(filedOrder.Trim()!="")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            // The procedure runs through an exec text command with positional arguments, so the
            // placeholder order here must match the procedure's own parameter order; the names in
            // the array only bind these placeholders.
            strSql.Append("exec UP_GetRecordByPage ");
            strSql.Append("@tblName,");
            strSql.Append("@fldName,");
            strSql.Append("@PageSize,");
            strSql.Append("@PageIndex,");
            strSql.Append("@IsReCount,");
            strSql.Append("@OrderType,");
            strSql.Append("@strWhere");

            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
            // Table and sort field are fixed, so callers choose only page size, PageIndex,
            // direction and filter.
            parameters[0].Value = "wap_ringre";    //表名
            parameters[1].Value = "hangbiaoshi";       //排序字段
            parameters[2].Value = PageSize;         //每页条数
            parameters[3].Value = PageIndex;        //页码
            parameters[4].Value = 0;
            // OrderType is sent as a Bit, so any non-zero value such as 2 or -1 arrives as 1.
            parameters[5].Value = OrderType;        //0降序，非0升序
            // Here strWhere is a bound string value handed to the procedure, not text pasted into
            // this command.
            parameters[6].Value = strWhere;        //条件语句

            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
        {
            StringBuilder strSql=new StringBuilder();
            // Unlike the four-argument overload, the caller picks the shown columns, the sort
            // column and TotalCount, while @StatfldName is always empty and @IsReCount is 0.
            strSql.Append("exec UP_GetRecordByPageOrder ");
            strSql.Append("@tblName,");
            strSql.Append("@fldName,");
            strSql.Append("@OrderfldName,");
            strSql.Append("@StatfldName,");
            strSql.Append("@TotalCount,");
            strSql.Append("@PageSize,");
            strSql.Append("@PageIndex,");
            strSql.Append("@IsReCount,");
            strSql.Append("@OrderType,");
            strSql.Append("@strWhere");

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
            parameters[0].Value = "wap_ringre";    //表名
            parameters[1].Value = ShowFldName;       //显示字段
            parameters[2].Value = OrderfldName;       //排序字段
            parameters[3].Value = "";
            // This method does not compute TotalCount; GetListCount with the same strWhere returns
            // the count of those rows.
            parameters[4].Value = TotalCount;       //总记录数
            parameters[5].Value = PageSize;         //每页条数
            parameters[6].Value = PageIndex;        //页码
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;        //0降序，非0升序
            parameters[9].Value = strWhere;        //条件语句

            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public  List<wap_ringre_Model> GetListVo(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,int OrderType)
        {
            StringBuilder strSql=new StringBuilder();
            List<wap_ringre_Model> listVos = new List<wap_ringre_Model>();
            // Makes the same procedure call as the seven-argument GetList, then converts each
            // returned row into a wap_ringre_Model.
            strSql.Append("exec UP_GetRecordByPageOrder ");
            strSql.Append("@tblName,");
            strSql.Append("@fldName,");
            strSql.Append("@OrderfldName,");
            strSql.Append("@StatfldName,");
            strSql.Append("@TotalCount,");
            strSql.Append("@PageSize,");
            strSql.Append("@PageIndex,");
            strSql.Append("@IsReCount,");
            strSql.Append("@OrderType,");
            strSql.Append("@strWhere");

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
            parameters[0].Value = "wap_ringre";    //表名
            parameters[1].Value = ShowFldName;       //显示字段
            parameters[2].Value = OrderfldName;       //排序字段
            parameters[3].Value = "";
            // These long arguments go into Int parameters, so TotalCount, PageSize and PageIndex
            // must fit the 32-bit range when the command is sent.
            parameters[4].Value = TotalCount;       //总记录数
            parameters[5].Value = PageSize;         //每页条数
            parameters[6].Value = PageIndex;        //页码
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;        //0降序，非0升序
            parameters[9].Value = strWhere;        //条件语句

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Returns null, not an empty list, when the DataSet is null, has no tables or has no
            // rows.
            if (ds != null && ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Rows are read by column name, so ShowFldName must select at least id, devid,
                    // userid, nickname, classid, bookid, content, redate and ischeck; a missing
                    // column makes the DataRow indexer throw ArgumentException.
                    foreach (DataRow dataRow in ds.Tables[0].Rows)
                    {
                        wap_ringre_Model wap_ringre_Model = new wap_ringre_Model();
                        // id, userid, classid, bookid and redate are parsed with no emptiness
                        // test, so a NULL in any of them throws FormatException and no list is
                        // returned for the page.
                        wap_ringre_Model.id = long.Parse(dataRow["id"].ToString());
                        wap_ringre_Model.devid = dataRow["devid"].ToString();
                        wap_ringre_Model.userid = long.Parse(dataRow["userid"].ToString());
                        wap_ringre_Model.nickname = dataRow["nickname"].ToString();
                        wap_ringre_Model.classid = long.Parse(dataRow["classid"].ToString());
                        wap_ringre_Model.bookid = long.Parse(dataRow["bookid"].ToString());
                        wap_ringre_Model.content = dataRow["content"].ToString();
                        wap_ringre_Model.redate = DateTime.Parse(dataRow["redate"].ToString());
                        // Only ischeck is guarded. A NULL arrives as DBNull with empty text, so
                        // the second test skips it and the model keeps its default.
                        if (dataRow["ischeck"] != null && dataRow["ischeck"].ToString() != "")
                        {
                            wap_ringre_Model.ischeck = long.Parse(dataRow["ischeck"].ToString());
                        }
                        // HangBiaoShi is never read in this loop, so models from this method keep
                        // that field at its default even when ShowFldName selects it.
                        listVos.Add(wap_ringre_Model);
                    }
                    return listVos;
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
