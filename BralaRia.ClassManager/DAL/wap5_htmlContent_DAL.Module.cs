/*
 * Reads and writes rows of the wap5_htmlContent SQL Server table through DbHelperSQL, using a
 * connection string looked up once in the constructor from the instance name. Add, Update, Delete,
 * DeleteFromClassID and GetModel build fixed statements with typed SqlParameters, and each of them
 * scopes rows by siteid. GetListCount and the first two GetList overloads splice caller-supplied
 * filter and order text into the SQL, while the two paged overloads hand the work to stored
 * procedures. GetModel maps one row back into a wap5_htmlContent_Model and leaves defaults where
 * columns are empty.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System.Data.OleDb;
namespace BralaRia.ClassManager.DAL
{
	//wap5_htmlContent
	public class wap5_htmlContent_DAL
	{
        /// <summary>
        /// Always overwritten by the only constructor before any query runs; it is the key handed
        /// to PubConstant.GetConnectionString.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Resolved once at construction and passed to DbHelperSQL by every query method in this
        /// class.
        /// </summary>
        private string _ConnStr = "";
        public wap5_htmlContent_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(BralaRia.ClassManager.Model.wap5_htmlContent_Model model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into wap5_htmlContent(");
			// The column list and the values list must keep the same order and count; the
			// parameter array below is then filled by position, index 0 through 22.
			strSql.Append("siteid,classid,rank,moduleType,attr_layout,attr_sourceId,attr_sortby,attr_title,attr_module_cont,attr_record_ren,attr_record_num,attr_identifier,attr_paging,attr_numperpage,attr_pic_showing,attr_title_isShows,attr_align,attr_padding,attr_show_method,attr_pic_size,attr_send_mode,attr_email,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@classid,@rank,@moduleType,@attr_layout,@attr_sourceId,@attr_sortby,@attr_title,@attr_module_cont,@attr_record_ren,@attr_record_num,@attr_identifier,@attr_paging,@attr_numperpage,@attr_pic_showing,@attr_title_isShows,@attr_align,@attr_padding,@attr_show_method,@attr_pic_size,@attr_send_mode,@attr_email,@HangBiaoShi)");
			// Batches a second statement in the same command so that ExecuteScalar returns the
			// identity value produced by the insert.
			strSql.Append(";select @@IDENTITY");
			// The parameter types follow the columns: siteid, classid, attr_sourceId and
			// HangBiaoShi are BigInt, most attr_ fields are Int, text is NVarChar, and
			// attr_module_cont is NText.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@rank", SqlDbType.Int),
					new SqlParameter("@moduleType", SqlDbType.Int),
					new SqlParameter("@attr_layout", SqlDbType.Int),
					new SqlParameter("@attr_sourceId", SqlDbType.BigInt),
					new SqlParameter("@attr_sortby", SqlDbType.Int),
					new SqlParameter("@attr_title", SqlDbType.NVarChar),
					new SqlParameter("@attr_module_cont", SqlDbType.NText),
					new SqlParameter("@attr_record_ren", SqlDbType.Int),
					new SqlParameter("@attr_record_num", SqlDbType.Int),
					new SqlParameter("@attr_identifier", SqlDbType.NVarChar),
					new SqlParameter("@attr_paging", SqlDbType.Int),
					new SqlParameter("@attr_numperpage", SqlDbType.Int),
					new SqlParameter("@attr_pic_showing", SqlDbType.Int),
					new SqlParameter("@attr_title_isShows", SqlDbType.Int),
					new SqlParameter("@attr_align", SqlDbType.Int),
					new SqlParameter("@attr_padding", SqlDbType.Int),
					new SqlParameter("@attr_show_method", SqlDbType.Int),
					new SqlParameter("@attr_pic_size", SqlDbType.Int),
					new SqlParameter("@attr_send_mode", SqlDbType.Int),
					new SqlParameter("@attr_email", SqlDbType.NVarChar),
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
			// Values are assigned by array index, so inserting a declaration in the middle shifts
			// every later index; each index here matches the declaration order above.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.classid;
			parameters[2].Value = model.rank;
			parameters[3].Value = model.moduleType;
			parameters[4].Value = model.attr_layout;
			parameters[5].Value = model.attr_sourceId;
			parameters[6].Value = model.attr_sortby;
			parameters[7].Value = model.attr_title;
			parameters[8].Value = model.attr_module_cont;
			parameters[9].Value = model.attr_record_ren;
			parameters[10].Value = model.attr_record_num;
			parameters[11].Value = model.attr_identifier;
			parameters[12].Value = model.attr_paging;
			parameters[13].Value = model.attr_numperpage;
			parameters[14].Value = model.attr_pic_showing;
			parameters[15].Value = model.attr_title_isShows;
			parameters[16].Value = model.attr_align;
			parameters[17].Value = model.attr_padding;
			parameters[18].Value = model.attr_show_method;
			parameters[19].Value = model.attr_pic_size;
			parameters[20].Value = model.attr_send_mode;
			parameters[21].Value = model.attr_email;
			parameters[22].Value = model.HangBiaoShi;

			object obj=DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// A null scalar makes the method report 1 instead of an id. Otherwise the identity is
			// narrowed to int, and an identity above 2,147,483,647 would make Convert.ToInt32
			// throw OverflowException.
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
		public void Update(BralaRia.ClassManager.Model.wap5_htmlContent_Model model)
		{
			StringBuilder strSql=new StringBuilder();
            // Every column except id and siteid is overwritten from the model, so a caller who
            // wants to change a single field must first load the full row, for example with
            // GetModel.
            strSql.Append("update wap5_htmlContent set ");
			strSql.Append("classid=@classid,");
			strSql.Append("rank=@rank,");
			strSql.Append("moduleType=@moduleType,");
			strSql.Append("attr_layout=@attr_layout,");
			strSql.Append("attr_sourceId=@attr_sourceId,");
			strSql.Append("attr_sortby=@attr_sortby,");
			strSql.Append("attr_title=@attr_title,");
			strSql.Append("attr_module_cont=@attr_module_cont,");
			strSql.Append("attr_record_ren=@attr_record_ren,");
			strSql.Append("attr_record_num=@attr_record_num,");
			strSql.Append("attr_identifier=@attr_identifier,");
			strSql.Append("attr_paging=@attr_paging,");
			strSql.Append("attr_numperpage=@attr_numperpage,");
			strSql.Append("attr_pic_showing=@attr_pic_showing,");
			strSql.Append("attr_title_isShows=@attr_title_isShows,");
			strSql.Append("attr_align=@attr_align,");
			strSql.Append("attr_padding=@attr_padding,");
			strSql.Append("attr_show_method=@attr_show_method,");
			strSql.Append("attr_pic_size=@attr_pic_size,");
			strSql.Append("attr_send_mode=@attr_send_mode,");
			strSql.Append("attr_email=@attr_email,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// siteid appears only in the where clause, so Update cannot move a row to another
			// site. A model whose siteid and id match no stored row changes nothing, and no row
			// count is returned.
			strSql.Append(" where siteid=@siteid and id=@id  ");
			// Here @id sits at index 0 and @siteid at index 1, so the value assignments below are
			// offset by one compared with Add.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@rank", SqlDbType.Int),
					new SqlParameter("@moduleType", SqlDbType.Int),
					new SqlParameter("@attr_layout", SqlDbType.Int),
					new SqlParameter("@attr_sourceId", SqlDbType.BigInt),
					new SqlParameter("@attr_sortby", SqlDbType.Int),
					new SqlParameter("@attr_title", SqlDbType.NVarChar),
					new SqlParameter("@attr_module_cont", SqlDbType.NText),
					new SqlParameter("@attr_record_ren", SqlDbType.Int),
					new SqlParameter("@attr_record_num", SqlDbType.Int),
					new SqlParameter("@attr_identifier", SqlDbType.NVarChar),
					new SqlParameter("@attr_paging", SqlDbType.Int),
					new SqlParameter("@attr_numperpage", SqlDbType.Int),
					new SqlParameter("@attr_pic_showing", SqlDbType.Int),
					new SqlParameter("@attr_title_isShows", SqlDbType.Int),
					new SqlParameter("@attr_align", SqlDbType.Int),
					new SqlParameter("@attr_padding", SqlDbType.Int),
					new SqlParameter("@attr_show_method", SqlDbType.Int),
					new SqlParameter("@attr_pic_size", SqlDbType.Int),
					new SqlParameter("@attr_send_mode", SqlDbType.Int),
					new SqlParameter("@attr_email", SqlDbType.NVarChar),
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.classid;
			parameters[3].Value = model.rank;
			parameters[4].Value = model.moduleType;
			parameters[5].Value = model.attr_layout;
			parameters[6].Value = model.attr_sourceId;
			parameters[7].Value = model.attr_sortby;
			parameters[8].Value = model.attr_title;
			parameters[9].Value = model.attr_module_cont;
			parameters[10].Value = model.attr_record_ren;
			parameters[11].Value = model.attr_record_num;
			parameters[12].Value = model.attr_identifier;
			parameters[13].Value = model.attr_paging;
			parameters[14].Value = model.attr_numperpage;
			parameters[15].Value = model.attr_pic_showing;
			parameters[16].Value = model.attr_title_isShows;
			parameters[17].Value = model.attr_align;
			parameters[18].Value = model.attr_padding;
			parameters[19].Value = model.attr_show_method;
			parameters[20].Value = model.attr_pic_size;
			parameters[21].Value = model.attr_send_mode;
			parameters[22].Value = model.attr_email;
			parameters[23].Value = model.HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long siteid,long id)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from wap5_htmlContent ");
			// Both siteid and id must match; an id that belongs to another site deletes nothing,
			// and the method does not report how many rows were removed.
			strSql.Append(" where siteid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;
			parameters[1].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}
        /// <summary>
        /// 删除一条栏目有关的数据
        /// </summary>
        public void DeleteFromClassID(long siteid, long classid)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap5_htmlContent ");
            // Removes every row of one class within a site in a single statement, for example all
            // rows with siteid 1 and classid 7, whatever their id.
            strSql.Append(" where siteid=@siteid and classid=@classid ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)			};
            parameters[0].Value = siteid;
            parameters[1].Value = classid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap5_htmlContent_Model GetModel(long siteid,long id)
		{
			
			StringBuilder strSql=new StringBuilder();
            // top 1 means that if more than one row shares the same siteid and id, only the first
            // row returned is mapped.
            strSql.Append("select  top 1 id,siteid,classid,rank,moduleType,attr_layout,attr_sourceId,attr_sortby,attr_title,attr_module_cont,attr_record_ren,attr_record_num,attr_identifier,attr_paging,attr_numperpage,attr_pic_showing,attr_title_isShows,attr_align,attr_padding,attr_show_method,attr_pic_size,attr_send_mode,attr_email,HangBiaoShi from wap5_htmlContent ");
			strSql.Append(" where siteid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;
			parameters[1].Value = id;

			BralaRia.ClassManager.Model.wap5_htmlContent_Model model=new BralaRia.ClassManager.Model.wap5_htmlContent_Model();
			// Tables[0] is read without a check, so the result is expected to contain a table even
			// when no row matches.
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column reads as an empty string through ToString, so each numeric field
				// is parsed only when non-empty and otherwise keeps the model's default value. A
				// non-numeric value would make long.Parse throw FormatException.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["classid"].ToString()!="")
				{
					model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
				{
					model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
				}
				if(ds.Tables[0].Rows[0]["moduleType"].ToString()!="")
				{
					model.moduleType=long.Parse(ds.Tables[0].Rows[0]["moduleType"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_layout"].ToString()!="")
				{
					model.attr_layout=long.Parse(ds.Tables[0].Rows[0]["attr_layout"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_sourceId"].ToString()!="")
				{
					model.attr_sourceId=long.Parse(ds.Tables[0].Rows[0]["attr_sourceId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_sortby"].ToString()!="")
				{
					model.attr_sortby=long.Parse(ds.Tables[0].Rows[0]["attr_sortby"].ToString());
				}
				// Text columns are copied directly, so a NULL becomes an empty string rather than
				// null.
				model.attr_title=ds.Tables[0].Rows[0]["attr_title"].ToString();
				model.attr_module_cont=ds.Tables[0].Rows[0]["attr_module_cont"].ToString();
				if(ds.Tables[0].Rows[0]["attr_record_ren"].ToString()!="")
				{
					model.attr_record_ren=long.Parse(ds.Tables[0].Rows[0]["attr_record_ren"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_record_num"].ToString()!="")
				{
					model.attr_record_num=long.Parse(ds.Tables[0].Rows[0]["attr_record_num"].ToString());
				}
				model.attr_identifier=ds.Tables[0].Rows[0]["attr_identifier"].ToString();
				if(ds.Tables[0].Rows[0]["attr_paging"].ToString()!="")
				{
					model.attr_paging=long.Parse(ds.Tables[0].Rows[0]["attr_paging"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_numperpage"].ToString()!="")
				{
					model.attr_numperpage=long.Parse(ds.Tables[0].Rows[0]["attr_numperpage"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_pic_showing"].ToString()!="")
				{
					model.attr_pic_showing=long.Parse(ds.Tables[0].Rows[0]["attr_pic_showing"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_title_isShows"].ToString()!="")
				{
					model.attr_title_isShows=long.Parse(ds.Tables[0].Rows[0]["attr_title_isShows"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_align"].ToString()!="")
				{
					model.attr_align=long.Parse(ds.Tables[0].Rows[0]["attr_align"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_padding"].ToString()!="")
				{
					model.attr_padding=long.Parse(ds.Tables[0].Rows[0]["attr_padding"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_show_method"].ToString()!="")
				{
					model.attr_show_method=long.Parse(ds.Tables[0].Rows[0]["attr_show_method"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_pic_size"].ToString()!="")
				{
					model.attr_pic_size=long.Parse(ds.Tables[0].Rows[0]["attr_pic_size"].ToString());
				}
				if(ds.Tables[0].Rows[0]["attr_send_mode"].ToString()!="")
				{
					model.attr_send_mode=long.Parse(ds.Tables[0].Rows[0]["attr_send_mode"].ToString());
				}
				model.attr_email=ds.Tables[0].Rows[0]["attr_email"].ToString();
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				// When no row matches, the method returns null, so callers must check for it
				// before using the model.
				return null;
			}
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(*)");
			strSql.Append(" FROM wap5_htmlContent ");
			// strWhere is appended verbatim after where, so it must be a complete SQL predicate
			// such as siteid=1 and classid=7. A blank or whitespace-only string counts every row,
			// and a null one throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// count(*) always yields one value, which is converted to int through its string form.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,classid,rank,moduleType,attr_layout,attr_sourceId,attr_sortby,attr_title,attr_module_cont,attr_record_ren,attr_record_num,attr_identifier,attr_paging,attr_numperpage,attr_pic_showing,attr_title_isShows,attr_align,attr_padding,attr_show_method,attr_pic_size,attr_send_mode,attr_email,HangBiaoShi ");
            strSql.Append(" FROM wap5_htmlContent ");
			// Same filter handling as GetListCount: the raw predicate is appended only when
			// non-blank, and no order is imposed on the returned rows.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less leaves out the top clause and returns all matching rows. For
			// example, Top 5, strWhere classid=3 and filedOrder rank desc build select, top 5, the
			// column list, FROM wap5_htmlContent, where classid=3, order by rank desc.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,classid,rank,moduleType,attr_layout,attr_sourceId,attr_sortby,attr_title,attr_module_cont,attr_record_ren,attr_record_num,attr_identifier,attr_paging,attr_numperpage,attr_pic_showing,attr_title_isShows,attr_align,attr_padding,attr_show_method,attr_pic_size,attr_send_mode,attr_email,HangBiaoShi ");
            strSql.Append(" FROM wap5_htmlContent ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is inserted as raw order-by text and must not be null, since Trim is
			// called on it.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The exec text passes the procedure's arguments by position, so the parameter array
			// must keep this same order.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
                    new SqlParameter("@strWhere", SqlDbType.VarChar)
                    };
            // The table name and the key field hangbiaoshi are fixed here, IsReCount is always
            // sent as 0, and OrderType is passed as a Bit parameter.
            parameters[0].Value = "wap5_htmlContent";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			// strWhere is sent to the procedure as a parameter value rather than spliced into this
			// command's text; how it is applied is decided inside UP_GetRecordByPage.
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// This variant lets the caller choose the returned columns and the ordering field and
			// pass a TotalCount to UP_GetRecordByPageOrder.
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
                    new SqlParameter("@strWhere", SqlDbType.VarChar)
                    };
			parameters[0].Value = "wap5_htmlContent";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is always an empty string and IsReCount always 0; the other values come
			// straight from the arguments, in the order of the declarations.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}

		#endregion  BasicMethod


	}
}
