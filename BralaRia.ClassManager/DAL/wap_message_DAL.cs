/*
 * Data access for the wap_message table and the wap_message_view view on SQL Server, with every
 * call going through DbHelperSQL on one connection string chosen when the object is built. Single
 * rows are added, updated, deleted and loaded through parameterised SQL. List, count and top-N
 * reads paste caller-supplied where and order-by text straight into the SQL. Paged reads call the
 * stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder. The two GetListVo methods turn
 * view rows into wap_message_Model objects that also carry headimg.
 */
using System; 
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
	public class wap_message_DAL
    {
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Filled once by the constructor from PubConstant for the given instance name, then passed
        /// to every DbHelperSQL call below, so one object always talks to a single database.
        /// </summary>
        private string _ConnStr = "";
        /// <summary>
        /// The InstanceName argument replaces the default in _InstanceName before the connection
        /// string is looked up, so that default is only seen if code reads _InstanceName without
        /// going through this constructor.
        /// </summary>
        public wap_message_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }


        /// <summary>
		/// 增加一条数据
		/// </summary>
		public long  Add(wap_message_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_message(");
            strSql.Append("siteid,userid,nickname,title,content,touserid,tonickname,isnew,issystem,addtime,HangBiaoShi)");
			strSql.Append(" values (");
            strSql.Append("@siteid,@userid,@nickname,@title,@content,@touserid,@tonickname,@isnew,@issystem,@addtime,@HangBiaoShi)");
			SqlParameter[] parameters={
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@nickname", SqlDbType.NVarChar),
                    new SqlParameter("@title", SqlDbType.NText),
                    new SqlParameter("@content", SqlDbType.NText),
                    new SqlParameter("@touserid", SqlDbType.BigInt),
                    new SqlParameter("@tonickname", SqlDbType.NVarChar),
                    new SqlParameter("@isnew", SqlDbType.SmallInt),
                    new SqlParameter("@issystem", SqlDbType.SmallInt),
                    new SqlParameter("@addtime", SqlDbType.DateTime),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.nickname;
            parameters[3].Value = model.title;
            parameters[4].Value = model.content;
            parameters[5].Value = model.touserid;
            parameters[6].Value = model.tonickname;
            parameters[7].Value = model.isnew;
            parameters[8].Value = model.issystem;
            parameters[9].Value = model.addtime;
            parameters[10].Value = model.HangBiaoShi;
			
			// The insert text has no SELECT or OUTPUT clause. Whatever DbHelperSQL returns as the
			// scalar decides the result: null gives 1, anything else is converted with
			// Convert.ToInt64.
			object obj=DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				return Convert.ToInt64(obj);
			}
		}

        public long AddALL(wap_message_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_message(siteid,userid,nickname,title,content,touserid,issystem)");
            strSql.Append(" (select @siteid ,@userid,@nickname,@title,@content, userid,1  from [user] where siteid=@tositeid)");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@nickname", SqlDbType.NVarChar),
                    new SqlParameter("@title", SqlDbType.NText),
                    new SqlParameter("@content", SqlDbType.NText),
                    new SqlParameter("@tositeid", SqlDbType.BigInt)};

            parameters[0].Value = model.siteid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.nickname;
            parameters[3].Value = model.title;
            parameters[4].Value = model.content;
            // @tositeid is bound to the sender's own model.siteid, so the broadcast only reaches
            // users of the same site as the message.
            parameters[5].Value = model.siteid;
            // The result is handled as in Add: a null scalar gives 1, otherwise Convert.ToInt64 of
            // the returned value. It is not a count of the rows inserted.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text,   strSql.ToString(), parameters);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt64(obj);
            }
        }
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void  Update(wap_message_Model model)
		{
			// Every column except id is overwritten from the model. A caller must fill the whole
			// model, usually by starting from GetModel, or the unset fields will be written as
			// their defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_message set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("userid=@userid,");
            strSql.Append("nickname=@nickname,");
            strSql.Append("title=@title,");
            strSql.Append("content=@content,");
            strSql.Append("touserid=@touserid,");
            strSql.Append("tonickname=@tonickname,");
            strSql.Append("isnew=@isnew,");
            strSql.Append("issystem=@issystem,");
            strSql.Append("addtime=@addtime,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters={
                    new SqlParameter("@id", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@nickname", SqlDbType.NVarChar),
                    new SqlParameter("@title", SqlDbType.NText),
                    new SqlParameter("@content", SqlDbType.NText),
                    new SqlParameter("@touserid", SqlDbType.BigInt),
                    new SqlParameter("@tonickname", SqlDbType.NVarChar),
                    new SqlParameter("@isnew", SqlDbType.SmallInt),
                    new SqlParameter("@issystem", SqlDbType.SmallInt),
                    new SqlParameter("@addtime", SqlDbType.DateTime),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			
            // Parameter order here differs from Add, because @id comes first; index 0 is the key
            // used in the where clause.
            parameters[0].Value = model.id;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.userid;
            parameters[3].Value = model.nickname;
            parameters[4].Value = model.title;
            parameters[5].Value = model.content;
            parameters[6].Value = model.touserid;
            parameters[7].Value = model.tonickname;
            parameters[8].Value = model.isnew;
            parameters[9].Value = model.issystem;
            parameters[10].Value = model.addtime;
            parameters[11].Value = model.HangBiaoShi;
			
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {

            // Deletes by primary key alone, with no site check. A missing id affects no rows and
            // raises nothing here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_message ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// Same as Delete(id), but the row must also belong to siteid. An id from another site is
        /// left untouched, which lets callers limit deletes to one site.
        /// </summary>
        public void Delete(long siteid,long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_message ");
            strSql.Append(" where id=@id and siteid=@siteid ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt) ,
                    new SqlParameter("@siteid", SqlDbType.BigInt)};
            parameters[0].Value = id;
            parameters[1].Value = siteid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// Runs the DelMessage stored procedure with siteid sent as VarChar text, not BigInt. What
        /// gets removed is decided entirely inside that procedure.
        /// </summary>
        public void DelALL(string siteid)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec DelMessage @siteid");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.VarChar)			};
            parameters[0].Value = siteid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,  strSql.ToString(), parameters);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_message_Model GetModel(long id)
		{
			
			// top 1 on the key column returns at most one row. The column list matches the table,
			// so headimg is never loaded here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,userid,nickname,title,content,touserid,tonickname,isnew,issystem,addtime,HangBiaoShi from wap_message ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;


			wap_message_Model model=new wap_message_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// With no matching row the method returns null, not an empty model, so callers must
			// check for null before use.
			if(ds.Tables[0].Rows.Count>0)
			{
                // A DBNull column turns into "" through ToString, so each numeric or date field is
                // parsed only when non-empty and otherwise keeps the model's default. Text fields
                // are copied as they are, with null becoming "".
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
                model.title = ds.Tables[0].Rows[0]["title"].ToString();
                model.content = ds.Tables[0].Rows[0]["content"].ToString();
                if (ds.Tables[0].Rows[0]["touserid"].ToString() != "")
                {
                    model.touserid = long.Parse(ds.Tables[0].Rows[0]["touserid"].ToString());
                }
                model.tonickname = ds.Tables[0].Rows[0]["tonickname"].ToString();
                if (ds.Tables[0].Rows[0]["isnew"].ToString() != "")
                {
                    // isnew and issystem are stored as smallint but read into long fields through
                    // long.Parse of their text form.
                    model.isnew = long.Parse(ds.Tables[0].Rows[0]["isnew"].ToString());
                }
                if (ds.Tables[0].Rows[0]["issystem"].ToString() != "")
                {
                    model.issystem = long.Parse(ds.Tables[0].Rows[0]["issystem"].ToString());
                }
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    // DateTime.Parse reads the text DataRow produced from the stored datetime, so
                    // it relies on the current culture reading its own formatting back the same
                    // way.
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
		/// 获得记录数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// count(id) skips rows whose id is null. The where text is appended without change,
			// and nothing is added when it is blank or only whitespace.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(id)");
			strSql.Append(" FROM wap_message ");
			// strWhere.Trim() throws NullReferenceException for null, so callers pass "" to mean
			// no filter. The same holds in both GetList overloads below.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Parses the scalar's text form into an int, for example "42" gives 42. A count above
			// int.MaxValue or a null scalar would throw here.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());

		}

        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,userid,nickname,title,content,touserid,tonickname,isnew,issystem,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_message ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top values of zero or below leave out the TOP clause and return every match. Top=10
			// with strWhere "siteid=1" and filedOrder "id desc" builds "select  top 10 id,... FROM
			// wap_message  where siteid=1 order by id desc".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,userid,nickname,title,content,touserid,tonickname,isnew,issystem,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_message ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The order-by text is appended without change, so it must be valid SQL column and
            // direction text. A null value throws at Trim.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Paging, ordering and filtering happen inside UP_GetRecordByPage. This method only
			// fixes the table name, the column name and an @IsReCount of 0, and passes the
			// caller's page size, page index, order type and filter through.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)			};
			parameters[0].Value = "wap_message";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			// OrderType is sent as a Bit parameter, so only two ordering modes can reach the
			// procedure.
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 分页获取数据列表　仿hi视窗法
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// Like the four-argument overload, but the caller also picks the shown columns, the
			// ordering column and a TotalCount given in advance. @StatfldName is always sent as an
			// empty string.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)			};
			parameters[0].Value = "wap_message";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			// TotalCount comes from the caller, usually from GetListCount with the same strWhere,
			// and @IsReCount stays 0, so a stale count is passed on unchanged.
			parameters[4].Value =TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		
		
		/// <summary>
		/// 分页获取数据列表　仿hi视窗法
		/// </summary>
		public List<wap_message_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
		{
			StringBuilder strSql=new StringBuilder();
            List<wap_message_Model> li = new List<wap_message_Model>();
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)			};
			// Reads from wap_message_view rather than the table, because the mapping below also
			// needs the headimg column. ShowFldName must therefore include every column named in
			// the mapping.
			parameters[0].Value = "wap_message_view";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			// The long arguments for TotalCount, PageSize, PageIndex and OrderType are bound to
			// Int and Bit parameters, so values outside those ranges can fail when the command
			// runs.
			parameters[4].Value =TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// An empty page, no tables, or a null DataSet returns null instead of an empty list,
			// so callers must check for null before iterating.
			if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
			{
				DataRowCollection rows= ds.Tables[0].Rows;
				foreach(DataRow rd in rows)
				{
                    // Unlike GetModel, the numeric and date fields are parsed without an empty
                    // check. A DBNull in id, siteid, userid, touserid, isnew, issystem or addtime
                    // makes the Parse call throw FormatException. tonickname and HangBiaoShi are
                    // not mapped and keep their defaults.
                    li.Add(new wap_message_Model()
                    {
                        id = long.Parse(rd["id"].ToString()),
                        siteid = long.Parse(rd["siteid"].ToString()),
                        userid = long.Parse(rd["userid"].ToString()),
                        nickname = rd["nickname"].ToString(),
                        title = rd["title"].ToString(),
                        content = rd["content"].ToString(),
                        touserid = long.Parse(rd["touserid"].ToString()),
                        isnew = long.Parse(rd["isnew"].ToString()),
                        issystem = long.Parse(rd["issystem"].ToString()),
                        addtime = DateTime.Parse(rd["addtime"].ToString()),
                        headimg = rd["headimg"].ToString()
                    });
				}
				return li;
			}else
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// 获取列表 vo
		/// </summary>
		public List<wap_message_Model> GetListVo(string strWhere,string TopNum)
		{
			// Builds a plain select on wap_message_view with the same row mapping and
			// null-on-empty result as the paged GetListVo above.
			StringBuilder strSql=new StringBuilder();
            List<wap_message_Model> li = new List<wap_message_Model>();
			strSql.Append("select");
			// TopNum is inserted as text. "" means no limit, and null also passes this check and
			// adds nothing. TopNum "5" with strWhere "siteid=1" builds "select top 5 * from
			// wap_message_view where siteid=1".
			if(TopNum!="")
			{
				strSql.Append(" top ");
				strSql.Append(TopNum);
			}
			// " where " is always appended, so strWhere must hold a condition. An empty string
			// leaves a bare where clause that SQL Server rejects.
			strSql.Append(" * from wap_message_view where ");
			strSql.Append(strWhere);
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
			if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
			{
				DataRowCollection rows= ds.Tables[0].Rows;
				foreach(DataRow rd in rows)
				{
                    // Same field mapping and parse rules as the paged GetListVo, so the view's
                    // select * must supply headimg and non-null numeric and date columns.
                    li.Add(new wap_message_Model()
                    {
                        id = long.Parse(rd["id"].ToString()),
                        siteid = long.Parse(rd["siteid"].ToString()),
                        userid = long.Parse(rd["userid"].ToString()),
                        nickname = rd["nickname"].ToString(),
                        title = rd["title"].ToString(),
                        content = rd["content"].ToString(),
                        touserid = long.Parse(rd["touserid"].ToString()),
                        isnew = long.Parse(rd["isnew"].ToString()),
                        issystem = long.Parse(rd["issystem"].ToString()),
                        addtime = DateTime.Parse(rd["addtime"].ToString()),
                        headimg = rd["headimg"].ToString()
                    });
				}
				return li;
			}else
			{
				return null;
			}
		}
		
	}
}
