/*
 * Stores, changes, deletes and lists records of the wap_download table through DbHelperSQL, always
 * using the connection string that the constructor resolves once from an instance name. Add and
 * Update bind every stored column as a typed SqlParameter, while the count and list methods paste
 * caller-supplied where and order text straight into the SQL. The paged methods hand a table or
 * view name to the UP_GetRecordByPage and UP_GetRecordByPageOrder procedures, and the *Vo methods
 * turn each returned DataRow into a wap_download_Model, using long.Parse for numeric columns.
 * GetPreNextTitle runs two neighbour queries and builds HTML links from their results.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_download
	/// </summary>
	public class wap_download_DAL
	{
        /// <summary>
        /// Default instance name. The only constructor overwrites it before any query runs, so this
        /// value is never used to build a connection string.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string used by every method. It stays empty until the constructor sets it.
        /// </summary>
        private string _ConnStr = "";
        public wap_download_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolves the connection string once, so each later call reuses it without looking up
            // the instance name again.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        /// <summary>
        /// 执行一条SQL语句
        /// </summary>
        public long UpdateSQL(string strSQL)
        {
            // Runs the given SQL text unchanged, with no parameters, and returns whatever
            // DbHelperSQL.ExecuteQuery returns for it.
            return DbHelperSQL.ExecuteQuery(_ConnStr,strSQL);
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_download_Model model)
		{
			// Inserts every column except id, ding, yiban and cai. Those four get whatever the
			// table supplies for them, although GetModel reads ding, yiban and cai back.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_download(");
			strSql.Append("userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,ischeck,book_down,MakerID,HangBiaoShi,book_imgTrue,updateInfo,softMoney,softSafe,softVer,softLtd,softLang,book_lable,book_top,book_good,book_recommend,book_score)");
			strSql.Append(" values (");
			strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_ext,@book_size,@book_img,@book_file,@book_content,@book_re,@book_click,@book_date,@sysid,@money,@ischeck,@book_down,@MakerID,@HangBiaoShi,@book_imgTrue,@updateInfo,@softMoney,@softSafe,@softVer,@softLtd,@softLang,@book_lable,@book_top,@book_good,@book_recommend,@book_score)");
			// Runs in the same batch as the insert, so the scalar result of the call is the
			// identity value just generated on this connection.
			strSql.Append(";select @@IDENTITY");
			// The SQL binds these by name, but the model values below are assigned by array index.
			// Adding or moving a column means keeping this array, the column list and the index
			// assignments in the same order.
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_ext", SqlDbType.NVarChar),
					new SqlParameter("@book_size", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NText),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sysid", SqlDbType.BigInt),
					new SqlParameter("@money", SqlDbType.BigInt),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@book_down", SqlDbType.BigInt),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@book_imgTrue", SqlDbType.NVarChar),
					new SqlParameter("@updateInfo", SqlDbType.NVarChar),
					new SqlParameter("@softMoney", SqlDbType.NVarChar),
					new SqlParameter("@softSafe", SqlDbType.NVarChar),
					new SqlParameter("@softVer", SqlDbType.NVarChar),
					new SqlParameter("@softLtd", SqlDbType.NVarChar),
					new SqlParameter("@softLang", SqlDbType.NVarChar),
					new SqlParameter("@book_lable", SqlDbType.NVarChar),
					new SqlParameter("@book_top", SqlDbType.BigInt),
					new SqlParameter("@book_good", SqlDbType.BigInt),
					new SqlParameter("@book_recommend", SqlDbType.BigInt),
					new SqlParameter("@book_score", SqlDbType.BigInt)};
			// Each index matches the array position above. For example, parameters[11] is
			// @book_date and parameters[14] is @ischeck, a SmallInt parameter that is filled from
			// the model.
			parameters[0].Value = model.userid;
			parameters[1].Value = model.book_classid;
			parameters[2].Value = model.book_title;
			parameters[3].Value = model.book_author;
			parameters[4].Value = model.book_ext;
			parameters[5].Value = model.book_size;
			parameters[6].Value = model.book_img;
			parameters[7].Value = model.book_file;
			parameters[8].Value = model.book_content;
			parameters[9].Value = model.book_re;
			parameters[10].Value = model.book_click;
			parameters[11].Value = model.book_date;
			parameters[12].Value = model.sysid;
			parameters[13].Value = model.money;
			parameters[14].Value = model.ischeck;
			parameters[15].Value = model.book_down;
			parameters[16].Value = model.MakerID;
			parameters[17].Value = model.HangBiaoShi;
			parameters[18].Value = model.book_imgTrue;
			parameters[19].Value = model.updateInfo;
			parameters[20].Value = model.softMoney;
			parameters[21].Value = model.softSafe;
			parameters[22].Value = model.softVer;
			parameters[23].Value = model.softLtd;
			parameters[24].Value = model.softLang;
			parameters[25].Value = model.book_lable;
			parameters[26].Value = model.book_top;
			parameters[27].Value = model.book_good;
			parameters[28].Value = model.book_recommend;
			parameters[29].Value = model.book_score;

			// ExecuteScalar returns the @@IDENTITY value from the second statement of the batch.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
			// A null scalar is reported as 1 rather than as a failure.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as a numeric value. Convert.ToInt32 turns it into an int
				// and throws OverflowException for any id above 2,147,483,647.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(wap_download_Model model)
		{
			// Overwrites all thirty data columns of the row whose id is model.id, so any model
			// field left at its default is written as that default. ding, yiban and cai are not
			// touched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_download set ");
			strSql.Append("userid=@userid,");
			strSql.Append("book_classid=@book_classid,");
			strSql.Append("book_title=@book_title,");
			strSql.Append("book_author=@book_author,");
			strSql.Append("book_ext=@book_ext,");
			strSql.Append("book_size=@book_size,");
			strSql.Append("book_img=@book_img,");
			strSql.Append("book_file=@book_file,");
			strSql.Append("book_content=@book_content,");
			strSql.Append("book_re=@book_re,");
			strSql.Append("book_click=@book_click,");
			strSql.Append("book_date=@book_date,");
			strSql.Append("sysid=@sysid,");
			strSql.Append("money=@money,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("book_down=@book_down,");
			strSql.Append("MakerID=@MakerID,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,");
			strSql.Append("book_imgTrue=@book_imgTrue,");
			strSql.Append("updateInfo=@updateInfo,");
			strSql.Append("softMoney=@softMoney,");
			strSql.Append("softSafe=@softSafe,");
			strSql.Append("softVer=@softVer,");
			strSql.Append("softLtd=@softLtd,");
			strSql.Append("softLang=@softLang,");
			strSql.Append("book_lable=@book_lable,");
			strSql.Append("book_top=@book_top,");
			strSql.Append("book_good=@book_good,");
			strSql.Append("book_recommend=@book_recommend,");
            strSql.Append("book_score=@book_score");
			strSql.Append(" where id=@id  ");
			// @id comes first here, so every other parameter sits one index higher than in Add.
			// For example, @book_score is parameters[30] here but parameters[29] in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_ext", SqlDbType.NVarChar),
					new SqlParameter("@book_size", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NText),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@sysid", SqlDbType.BigInt),
					new SqlParameter("@money", SqlDbType.BigInt),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@book_down", SqlDbType.BigInt),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@book_imgTrue", SqlDbType.NVarChar),
					new SqlParameter("@updateInfo", SqlDbType.NVarChar),
					new SqlParameter("@softMoney", SqlDbType.NVarChar),
					new SqlParameter("@softSafe", SqlDbType.NVarChar),
					new SqlParameter("@softVer", SqlDbType.NVarChar),
					new SqlParameter("@softLtd", SqlDbType.NVarChar),
					new SqlParameter("@softLang", SqlDbType.NVarChar),
					new SqlParameter("@book_lable", SqlDbType.NVarChar),
					new SqlParameter("@book_top", SqlDbType.BigInt),
					new SqlParameter("@book_good", SqlDbType.BigInt),
					new SqlParameter("@book_recommend", SqlDbType.BigInt),
					new SqlParameter("@book_score", SqlDbType.BigInt)};
			// model.id selects the row to change. An id that matches no row changes nothing and
			// raises no error here.
			parameters[0].Value = model.id;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.book_classid;
			parameters[3].Value = model.book_title;
			parameters[4].Value = model.book_author;
			parameters[5].Value = model.book_ext;
			parameters[6].Value = model.book_size;
			parameters[7].Value = model.book_img;
			parameters[8].Value = model.book_file;
			parameters[9].Value = model.book_content;
			parameters[10].Value = model.book_re;
			parameters[11].Value = model.book_click;
			parameters[12].Value = model.book_date;
			parameters[13].Value = model.sysid;
			parameters[14].Value = model.money;
			parameters[15].Value = model.ischeck;
			parameters[16].Value = model.book_down;
			parameters[17].Value = model.MakerID;
			parameters[18].Value = model.HangBiaoShi;
			parameters[19].Value = model.book_imgTrue;
			parameters[20].Value = model.updateInfo;
			parameters[21].Value = model.softMoney;
			parameters[22].Value = model.softSafe;
			parameters[23].Value = model.softVer;
			parameters[24].Value = model.softLtd;
			parameters[25].Value = model.softLang;
			parameters[26].Value = model.book_lable;
			parameters[27].Value = model.book_top;
			parameters[28].Value = model.book_good;
			parameters[29].Value = model.book_recommend;
			parameters[30].Value = model.book_score;
            // Returns the value of DbHelperSQL.ExecuteNonQuery unchanged.
            return DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Deletes by id alone, whatever the userid of the row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_download ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {

            // Deletes only when both id and owner match. The userid column is compared with siteid
            // here, as it is in GetPreNextTitle. A mismatch deletes nothing, and because the
            // method returns void the caller cannot tell.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_download ");
            strSql.Append(" where id=@id and userid=@siteid ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt)};
            parameters[0].Value = id;
            parameters[1].Value = siteid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_download_Model GetModel(long id)
		{
			
			// Reads one row by id. Unlike the list queries, it also includes the ding, yiban and
			// cai columns.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,ischeck,book_down,ding,yiban,cai,MakerID,HangBiaoShi,book_imgTrue,updateInfo,softMoney,softSafe,softVer,softLtd,softLang,book_lable,book_top,book_good,book_recommend,book_score from wap_download ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			wap_download_Model model=new wap_download_Model();
			// The caller gets null, not an empty model, when no row has this id.
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column becomes "" through DBNull.ToString, so each empty check leaves the
				// model default in place instead of letting long.Parse throw.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_classid"].ToString()!="")
				{
					model.book_classid=long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
				}
				// String columns are copied without a check, so a NULL column becomes "".
				model.book_title=ds.Tables[0].Rows[0]["book_title"].ToString();
				model.book_author=ds.Tables[0].Rows[0]["book_author"].ToString();
				model.book_ext=ds.Tables[0].Rows[0]["book_ext"].ToString();
				model.book_size=ds.Tables[0].Rows[0]["book_size"].ToString();
				model.book_img=ds.Tables[0].Rows[0]["book_img"].ToString();
				model.book_file=ds.Tables[0].Rows[0]["book_file"].ToString();
				model.book_content=ds.Tables[0].Rows[0]["book_content"].ToString();
				if(ds.Tables[0].Rows[0]["book_re"].ToString()!="")
				{
					model.book_re=long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_click"].ToString()!="")
				{
					model.book_click=long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_date"].ToString()!="")
				{
					// Round-trips the date through its string form, so parsing depends on the
					// current culture reading back what ToString wrote.
					model.book_date=DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sysid"].ToString()!="")
				{
					model.sysid=long.Parse(ds.Tables[0].Rows[0]["sysid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["money"].ToString()!="")
				{
					model.money=long.Parse(ds.Tables[0].Rows[0]["money"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					// ischeck is stored as SmallInt but parsed into a long, so any stored value
					// fits.
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_down"].ToString()!="")
				{
					model.book_down=long.Parse(ds.Tables[0].Rows[0]["book_down"].ToString());
				}
				// ding, yiban and cai are parsed without the empty check, so a NULL in any of them
				// throws FormatException and no model is returned.
				model.ding=long.Parse(ds.Tables[0].Rows[0]["ding"].ToString());
				model.yiban=long.Parse(ds.Tables[0].Rows[0]["yiban"].ToString());
				model.cai=long.Parse(ds.Tables[0].Rows[0]["cai"].ToString());
				if(ds.Tables[0].Rows[0]["MakerID"].ToString()!="")
				{
					model.MakerID=long.Parse(ds.Tables[0].Rows[0]["MakerID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				model.book_imgTrue=ds.Tables[0].Rows[0]["book_imgTrue"].ToString();
				model.updateInfo=ds.Tables[0].Rows[0]["updateInfo"].ToString();
				model.softMoney=ds.Tables[0].Rows[0]["softMoney"].ToString();
				model.softSafe=ds.Tables[0].Rows[0]["softSafe"].ToString();
				model.softVer=ds.Tables[0].Rows[0]["softVer"].ToString();
				model.softLtd=ds.Tables[0].Rows[0]["softLtd"].ToString();
				model.softLang=ds.Tables[0].Rows[0]["softLang"].ToString();
				model.book_lable=ds.Tables[0].Rows[0]["book_lable"].ToString();
				if(ds.Tables[0].Rows[0]["book_top"].ToString()!="")
				{
					model.book_top=long.Parse(ds.Tables[0].Rows[0]["book_top"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_good"].ToString()!="")
				{
					model.book_good=long.Parse(ds.Tables[0].Rows[0]["book_good"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_recommend"].ToString()!="")
				{
					model.book_recommend=long.Parse(ds.Tables[0].Rows[0]["book_recommend"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_score"].ToString()!="")
				{
					model.book_score=long.Parse(ds.Tables[0].Rows[0]["book_score"].ToString());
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
		/// 获得记录总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Counts rows of the table itself. strWhere is appended verbatim after " where ". For
			// example, "userid=1000" gives "select count(id) FROM wap_download  where
			// userid=1000". A blank or whitespace-only value counts all rows, and a null strWhere
			// throws at Trim.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(id)");
            strSql.Append(" FROM wap_download ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The scalar is turned into text and read back with int.Parse. count(id) skips rows
            // whose id is NULL.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount_NoView(string strWhere)
        {
            // Builds the same statement against the same table as GetListCount.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(id)");
            strSql.Append(" FROM wap_download ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns matching rows without ordering and without ding, yiban and cai. A blank
            // strWhere returns the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,ischeck,book_down,MakerID,HangBiaoShi,book_imgTrue,updateInfo,softMoney,softSafe,softVer,softLtd,softLang,book_lable,book_top,book_good,book_recommend,book_score ");
            strSql.Append(" FROM wap_download ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Adds a top clause only when Top is above zero; zero or a negative value returns all
			// matching rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				// For example, Top=5, strWhere "" and filedOrder "id desc" produce "select  top 5
				// id,... FROM wap_download  order by id desc".
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,sysid,money,ischeck,book_down,MakerID,HangBiaoShi,book_imgTrue,updateInfo,softMoney,softSafe,softVer,softLtd,softLang,book_lable,book_top,book_good,book_recommend,book_score ");
			strSql.Append(" FROM wap_download ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended verbatim. A null value throws at Trim, so callers pass ""
			// when they want no ordering.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}
		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			// Pages through wap_download_view with id as the key field. The procedure is called
			// with IsReCount set to 0, and strWhere travels as a parameter rather than being
			// pasted into this text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPage ");
			strSql.Append("@tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int),
					new SqlParameter("@OrderType",SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar)};
			parameters[0].Value = "wap_download_view";
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 通用分页的方法
		/// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPageOrder ");
			strSql.Append("@tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@OrderfldName", SqlDbType.VarChar),
                    new SqlParameter("@StatfldName", SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int),
					new SqlParameter("@OrderType",SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar)};
			// Reads from the view rather than the table. GetListVo_NoView is the variant that
			// queries the table directly.
			parameters[0].Value = "wap_download_view";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
        /// <summary>
        /// Same procedure call as the general paging GetList, but it maps rows into models. The
        /// column list must include every column read below, such as classname, smalltype and
        /// attachementID; otherwise the DataRow indexer throws ArgumentException.
        /// </summary>
        public List<wap_download_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_download_Model> list = new List<wap_download_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder ");
            strSql.Append("@tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@OrderfldName", SqlDbType.VarChar),
                    new SqlParameter("@StatfldName", SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int),
					new SqlParameter("@OrderType",SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar)};
            parameters[0].Value = "wap_download_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            // With no rows the method returns null rather than an empty list, so callers must
            // check for null.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    wap_download_Model model = new wap_download_Model();
                    // id, userid, book_classid, book_re, book_click, book_date and ischeck are
                    // parsed without an empty check, so a NULL in any of them throws
                    // FormatException and aborts the whole page.
                    model.id = long.Parse(row["id"].ToString());
                    model.userid = long.Parse(row["userid"].ToString());
                    model.book_classid = long.Parse(row["book_classid"].ToString());
                    model.book_title = row["book_title"].ToString();
                    model.book_author = row["book_author"].ToString();
                    model.book_re = long.Parse(row["book_re"].ToString());
                    model.book_click = long.Parse(row["book_click"].ToString());
                    model.book_date = DateTime.Parse(row["book_date"].ToString());
                    if (row["sysid"].ToString() != "")
                    {
                        model.sysid = long.Parse(row["sysid"].ToString());
                    }
                    model.ischeck = long.Parse(row["ischeck"].ToString());
                    // classname is read from the result rows; GetListVo_NoView sets it to ""
                    // instead.
                    model.classname = row["classname"].ToString();
                    model.book_imgTrue = row["book_imgTrue"].ToString();
                    if (row["money"].ToString() != "")
                    {
                        model.money = long.Parse(row["money"].ToString());
                    }
                    if (row["MakerID"].ToString() != "")
                    {
                        model.MakerID = long.Parse(row["MakerID"].ToString());
                    }
                    if (row["smalltype"].ToString() != "")
                    {
                        model.smalltype = long.Parse(row["smalltype"].ToString());
                    }
                    if (row["book_score"].ToString() != "")
                    {
                        model.book_score = long.Parse(row["book_score"].ToString());
                    }
                    if (row["book_good"].ToString() != "")
                    {
                        model.book_good = long.Parse(row["book_good"].ToString());
                    }
                    if (row["book_top"].ToString() != "")
                    {
                        model.book_top = long.Parse(row["book_top"].ToString());
                    }
                    if (row["book_recommend"].ToString() != "")
                    {
                        model.book_recommend = long.Parse(row["book_recommend"].ToString());
                    }
                    if (row["attachementID"].ToString() != "")
                    {
                        model.attachementID = long.Parse(row["attachementID"].ToString());
                    }
                    model.book_lable = row["book_lable"].ToString();
                    model.book_ext = row["book_ext"].ToString();
                    model.book_size = row["book_size"].ToString();
                    model.book_file = row["book_file"].ToString();
                    if (row["book_down"].ToString() != "")
                    {
                        model.book_down = long.Parse(row["book_down"].ToString());
                    }
                    model.book_content = row["book_content"].ToString();
                    list.Add(model);
                }
                return list;
            }
            return null;
        }
        /// <summary>
        /// Same mapping as GetListVo, but the procedure reads the wap_download table itself. The
        /// shown column list still has to include smalltype and the other mapped columns.
        /// </summary>
        public List<wap_download_Model> GetListVo_NoView(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_download_Model> list = new List<wap_download_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder ");
            strSql.Append("@tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
                    new SqlParameter("@OrderfldName", SqlDbType.VarChar),
                    new SqlParameter("@StatfldName", SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int),
					new SqlParameter("@OrderType",SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar)};
            // The table name replaces the view name used by GetListVo; this is the only difference
            // in the call.
            parameters[0].Value = "wap_download";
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
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    wap_download_Model model = new wap_download_Model();
                    model.id = long.Parse(row["id"].ToString());
                    model.userid = long.Parse(row["userid"].ToString());
                    model.book_classid = long.Parse(row["book_classid"].ToString());
                    model.book_title = row["book_title"].ToString();
                    model.book_author = row["book_author"].ToString();
                    model.book_re = long.Parse(row["book_re"].ToString());
                    model.book_click = long.Parse(row["book_click"].ToString());
                    model.book_date = DateTime.Parse(row["book_date"].ToString());
                    if (row["sysid"].ToString() != "")
                    {
                        model.sysid = long.Parse(row["sysid"].ToString());
                    }
                    model.ischeck = long.Parse(row["ischeck"].ToString());
                    // classname and attachementID are not read from the result; they are set to ""
                    // and 0.
                    model.classname = "";
                    model.book_imgTrue = row["book_imgTrue"].ToString();
                    if (row["money"].ToString() != "")
                    {
                        model.money = long.Parse(row["money"].ToString());
                    }
                    if (row["MakerID"].ToString() != "")
                    {
                        model.MakerID = long.Parse(row["MakerID"].ToString());
                    }
                    if (row["smalltype"].ToString() != "")
                    {
                        model.smalltype = long.Parse(row["smalltype"].ToString());
                    }
                    if (row["book_score"].ToString() != "")
                    {
                        model.book_score = long.Parse(row["book_score"].ToString());
                    }
                    if (row["book_good"].ToString() != "")
                    {
                        model.book_good = long.Parse(row["book_good"].ToString());
                    }
                    if (row["book_top"].ToString() != "")
                    {
                        model.book_top = long.Parse(row["book_top"].ToString());
                    }
                    if (row["book_recommend"].ToString() != "")
                    {
                        model.book_recommend = long.Parse(row["book_recommend"].ToString());
                    }
                    model.attachementID = 0;
                    model.book_lable = row["book_lable"].ToString();
                    model.book_ext = row["book_ext"].ToString();
                    model.book_size = row["book_size"].ToString();
                    model.book_file = row["book_file"].ToString();
                    if (row["book_down"].ToString() != "")
                    {
                        model.book_down = long.Parse(row["book_down"].ToString());
                    }
                    model.book_content = row["book_content"].ToString();
                    list.Add(model);
                }
                return list;
            }
            return null;
        }
        /// <summary>
        /// 获得几行数据，统一将数据用wap_download_Model列出
        /// </summary>
        public List<wap_download_Model> GetListVoTop(string strWhere)
        {
            // "where " is always appended, so strWhere must be a non-empty condition. An empty
            // value leaves a bare where, and the statement fails.
            StringBuilder strSql = new StringBuilder();
            List<wap_download_Model> list = new List<wap_download_Model>();
            // select * returns every view column, so all columns mapped below are present as long
            // as the view has them.
            strSql.Append("select * from wap_download_view where ");
            strSql.Append(strWhere);
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    wap_download_Model model = new wap_download_Model();
                    // The mapping matches GetListVo, including the unchecked parses that throw on
                    // NULL.
                    model.id = long.Parse(row["id"].ToString());
                    model.userid = long.Parse(row["userid"].ToString());
                    model.book_classid = long.Parse(row["book_classid"].ToString());
                    model.book_title = row["book_title"].ToString();
                    model.book_author = row["book_author"].ToString();
                    model.book_re = long.Parse(row["book_re"].ToString());
                    model.book_click = long.Parse(row["book_click"].ToString());
                    model.book_date = DateTime.Parse(row["book_date"].ToString());
                    if (row["sysid"].ToString() != "")
                    {
                        model.sysid = long.Parse(row["sysid"].ToString());
                    }
                    model.ischeck = long.Parse(row["ischeck"].ToString());
                    model.classname = row["classname"].ToString();
                    model.book_imgTrue = row["book_imgTrue"].ToString();
                    if (row["money"].ToString() != "")
                    {
                        model.money = long.Parse(row["money"].ToString());
                    }
                    if (row["MakerID"].ToString() != "")
                    {
                        model.MakerID = long.Parse(row["MakerID"].ToString());
                    }
                    if (row["smalltype"].ToString() != "")
                    {
                        model.smalltype = long.Parse(row["smalltype"].ToString());
                    }
                    if (row["book_score"].ToString() != "")
                    {
                        model.book_score = long.Parse(row["book_score"].ToString());
                    }
                    if (row["book_good"].ToString() != "")
                    {
                        model.book_good = long.Parse(row["book_good"].ToString());
                    }
                    if (row["book_top"].ToString() != "")
                    {
                        model.book_top = long.Parse(row["book_top"].ToString());
                    }
                    if (row["book_recommend"].ToString() != "")
                    {
                        model.book_recommend = long.Parse(row["book_recommend"].ToString());
                    }
                    if (row["attachementID"].ToString() != "")
                    {
                        model.attachementID = long.Parse(row["attachementID"].ToString());
                    }
                    model.book_lable = row["book_lable"].ToString();
                    model.book_ext = row["book_ext"].ToString();
                    model.book_size = row["book_size"].ToString();
                    model.book_file = row["book_file"].ToString();
                    if (row["book_down"].ToString() != "")
                    {
                        model.book_down = long.Parse(row["book_down"].ToString());
                    }
                    model.book_content = row["book_content"].ToString();
                    list.Add(model);
                }
                return list;
            }
            // Returns null when no row matches.
            return null;
        }
        /// <summary>
        /// 显示上一篇、下一篇的标题链接
        /// </summary>
        public StringBuilder GetPreNextTitle(string ver, string lang, string http_start, string siteid, string classid, string id, string myorder, string condition)
        {
            // Builds links to the previous and next records in the same site and class. It returns
            // an empty builder when neither neighbour exists.
            StringBuilder strTitle = new StringBuilder();
            // An empty parameter array is passed to both queries below; all their values are
            // concatenated into the SQL text instead.
            SqlParameter[] parameters = new SqlParameter[0];
            // siteid, classid and id go through long.Parse first, so non-numeric text throws
            // FormatException before any query runs. condition is appended verbatim after the
            // class test and so must begin with its own " and ". For example, id "42" selects the
            // largest id below 42.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_download where userid=" + long.Parse(siteid).ToString() + " and book_classid=" + long.Parse(classid).ToString() + condition + " and id<" + long.Parse(id).ToString() + " order by id desc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // When the flag is "1", http_start is a URL template whose "[id]" is replaced.
                // Otherwise "&amp;id=" plus the id is appended; for example,
                // "view.aspx?siteid=1000" with id 41 gives "view.aspx?siteid=1000&amp;id=41".
                if (WapTool.ISAPI_Rewrite3_Open == "1")
                {
                    strTitle.Append("<a href=\"" + http_start.Replace("[id]", ds.Tables[0].Rows[0]["id"].ToString()) + "\">");
                }
                else
                {
                    strTitle.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
                }
                // With myorder "desc" the lower-id record gets the "nextgo" span. The second block
                // does the opposite, so each link's span id follows the list's sort direction.
                if (myorder == "desc")
                {
                    strTitle.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                else
                {
                    strTitle.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                // Square brackets in the title become fullwidth brackets before output. This first
                // link ends with <br/>, so the next link starts on its own line.
                strTitle.Append(ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            //==============================下一篇
            DataSet ds2 = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_download where userid=" + long.Parse(siteid).ToString() + " and book_classid=" + long.Parse(classid).ToString() + condition + " and id>" + long.Parse(id).ToString() + " order by id asc", parameters);
            if (ds2.Tables[0].Rows.Count > 0)
            {
                if (WapTool.ISAPI_Rewrite3_Open == "1")
                {
                    strTitle.Append("<a href=\"" + http_start.Replace("[id]", ds2.Tables[0].Rows[0]["id"].ToString()) + "\">");
                }
                else
                {
                    strTitle.Append("<a href=\"" + http_start + "&amp;id=" + ds2.Tables[0].Rows[0]["id"].ToString() + "\">");
                }
                if (myorder == "desc")
                {
                    strTitle.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                else
                {
                    strTitle.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                strTitle.Append(ds2.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a>");
            }
            // The closing markup is added only when at least one neighbour link was written.
            if (strTitle.ToString() != "")
            {
                // ver "1" only adds a trailing <br/>. Any other value wraps the block: the closing
                // div is appended first, then the opening div is inserted at position 0.
                if (ver == "1")
                {
                    strTitle.Append("<br/>");
                }
                else
                {
                    strTitle.Append("</div>");
                    strTitle.Insert(0, "<div class=\"nexttitle\">");
                }
            }
            return strTitle;
        }
        /// <summary>
        /// 获得几行数据，统一将数据用wap_download_Model列出
        /// </summary>
        public List<wap_download_Model> GetMakeImgListVo(long siteid)
        {
            // Lists rows of the wap_MakeImg_From_Download source for one site whose book_imgTrue
            // is NULL or empty. Only id, owner, class, title, image, extension, size and file are
            // filled in.
            StringBuilder strSql = new StringBuilder();
            List<wap_download_Model> list = new List<wap_download_Model>();
            strSql.Append("select * from wap_MakeImg_From_Download where siteid=@siteid AND (book_imgTrue IS NULL OR book_imgTrue = '')");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt)};
            parameters[0].Value = siteid;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    wap_download_Model model = new wap_download_Model();
                    model.id = long.Parse(row["id"].ToString());
                    // The source has a siteid column; it is stored in userid, which plays the site
                    // role in the other queries here.
                    model.userid = long.Parse(row["siteid"].ToString());
                    // book_classid is optional here, and an empty value leaves the model default
                    // in place.
                    if (row["book_classid"].ToString() != "")
                    {
                        model.book_classid = long.Parse(row["book_classid"].ToString());
                    }
                    model.book_title = row["book_title"].ToString();
                    model.book_imgTrue = row["book_imgTrue"].ToString();
                    model.book_ext = row["book_ext"].ToString();
                    model.book_size = row["book_size"].ToString();
                    model.book_file = row["book_file"].ToString();
                    list.Add(model);
                }
                // Returns null rather than an empty list when nothing matches.
                return list;
            }
            return null;
        }
		#endregion  BasicMethod
	}
}
