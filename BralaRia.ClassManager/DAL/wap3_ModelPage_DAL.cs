/*
 * Reads and writes rows of the wap3_ModelPage table through DbHelperSQL, using a connection string
 * that the constructor resolves once from an instance name. Single-row methods bind each value as
 * a typed SqlParameter. The filter, order and top arguments of the non-paged list methods are
 * spliced into the SQL text verbatim, so callers must pass ready-made SQL fragments. GetModel maps
 * a result row back into a wap3_ModelPage_Model. The two paged GetList overloads hand paging to
 * stored procedures, passing the table name and paging settings as parameters.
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
	/// 数据访问类:wap3_ModelPage
	/// </summary>
	public class wap3_ModelPage_DAL
	{
          /// <summary>
          /// The constructor always overwrites this initial value, and the constructor is the only
          /// way to create this class.
          /// </summary>
          private string _InstanceName = "ralnedexWAP_Check";
        private string _ConnStr = "";
        public wap3_ModelPage_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved once here and reused by every method, so this instance keeps the same
            // connection string for its whole life.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap3_ModelPage_Model model)
		{
			// id is not inserted; the appended select @@IDENTITY makes the batch return the last
			// identity value generated on the connection, which ExecuteScalar reads.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap3_ModelPage(");
			strSql.Append("siteid,typeid,systemID,isSystem,HtmlTitle,HtmlContent,config,MakerID,addtime,hangbiaoshi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@typeid,@systemID,@isSystem,@HtmlTitle,@HtmlContent,@config,@MakerID,@addtime,@hangbiaoshi)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@typeid", SqlDbType.BigInt),
					new SqlParameter("@systemID", SqlDbType.BigInt),
					new SqlParameter("@isSystem", SqlDbType.SmallInt),
					new SqlParameter("@HtmlTitle", SqlDbType.NVarChar),
					new SqlParameter("@HtmlContent", SqlDbType.NText),
					new SqlParameter("@config", SqlDbType.NText),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@hangbiaoshi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.typeid;
			parameters[2].Value = model.systemID;
			parameters[3].Value = model.isSystem;
			parameters[4].Value = model.HtmlTitle;
			parameters[5].Value = model.HtmlContent;
			parameters[6].Value = model.config;
			parameters[7].Value = model.MakerID;
			parameters[8].Value = model.addtime;
			parameters[9].Value = model.hangbiaoshi;

			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// When DbHelperSQL.ExecuteScalar returns null, the method returns 1 instead of a new
			// id; otherwise the scalar is converted to int, and a value above int.MaxValue makes
			// Convert.ToInt32 throw an OverflowException.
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
		public void Update(BralaRia.ClassManager.Model.wap3_ModelPage_Model model)
		{
			// Overwrites all ten data columns of the row whose id equals model.id, so model fields
			// left at their defaults are written as such; the affected-row count is not checked,
			// so an unmatched id changes nothing silently.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap3_ModelPage set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("typeid=@typeid,");
			strSql.Append("systemID=@systemID,");
			strSql.Append("isSystem=@isSystem,");
			strSql.Append("HtmlTitle=@HtmlTitle,");
			strSql.Append("HtmlContent=@HtmlContent,");
			strSql.Append("config=@config,");
			strSql.Append("MakerID=@MakerID,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("hangbiaoshi=@hangbiaoshi");
			strSql.Append(" where id=@id  ");
			// @id comes first here, so each model value sits one index higher than in Add, for
			// example HtmlTitle at index 5 instead of 4.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@typeid", SqlDbType.BigInt),
					new SqlParameter("@systemID", SqlDbType.BigInt),
					new SqlParameter("@isSystem", SqlDbType.SmallInt),
					new SqlParameter("@HtmlTitle", SqlDbType.NVarChar),
					new SqlParameter("@HtmlContent", SqlDbType.NText),
					new SqlParameter("@config", SqlDbType.NText),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@hangbiaoshi", SqlDbType.Int)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.typeid;
			parameters[3].Value = model.systemID;
			parameters[4].Value = model.isSystem;
			parameters[5].Value = model.HtmlTitle;
			parameters[6].Value = model.HtmlContent;
			parameters[7].Value = model.config;
			parameters[8].Value = model.MakerID;
			parameters[9].Value = model.addtime;
			parameters[10].Value = model.hangbiaoshi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap3_ModelPage ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
           /// <summary>
           /// Unlike the one-argument Delete, this overload removes the row only when its siteid
           /// also matches, so an id from another site deletes nothing.
           /// </summary>
           public void Delete(long siteid,  long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap3_ModelPage ");
			strSql.Append(" where id=@id and siteid=@siteid ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt)			};
			parameters[0].Value = id;
			parameters[1].Value = siteid;
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap3_ModelPage_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,typeid,systemID,isSystem,HtmlTitle,HtmlContent,config,MakerID,addtime,hangbiaoshi from wap3_ModelPage ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap3_ModelPage_Model model=new BralaRia.ClassManager.Model.wap3_ModelPage_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// No matching row yields null rather than an empty model, so callers must check for
			// null.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL reads back as an empty string through ToString, so each numeric
				// or date column is parsed only when non-empty and otherwise keeps the model
				// default, for example 0 for a null MakerID.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["typeid"].ToString()!="")
				{
					model.typeid=long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["systemID"].ToString()!="")
				{
					model.systemID=long.Parse(ds.Tables[0].Rows[0]["systemID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isSystem"].ToString()!="")
				{
					model.isSystem=long.Parse(ds.Tables[0].Rows[0]["isSystem"].ToString());
				}
				// The three text columns are copied without a check, so a database NULL becomes an
				// empty string on the model rather than null.
				model.HtmlTitle=ds.Tables[0].Rows[0]["HtmlTitle"].ToString();
				model.HtmlContent=ds.Tables[0].Rows[0]["HtmlContent"].ToString();
				model.config=ds.Tables[0].Rows[0]["config"].ToString();
				if(ds.Tables[0].Rows[0]["MakerID"].ToString()!="")
				{
					model.MakerID=long.Parse(ds.Tables[0].Rows[0]["MakerID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["hangbiaoshi"].ToString()!="")
				{
					model.hangbiaoshi=long.Parse(ds.Tables[0].Rows[0]["hangbiaoshi"].ToString());
				}
				
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 分页获取数据列表-计算总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap3_ModelPage ");
			// strWhere must not be null because Trim is called on it. A blank or whitespace-only
			// filter counts every row, and any other text is appended after where exactly as
			// given.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,typeid,systemID,isSystem,HtmlTitle,HtmlContent,config,MakerID,addtime,hangbiaoshi ");
			strSql.Append(" FROM wap3_ModelPage ");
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
            // Top of zero or less omits the top clause and returns every matching row; for example
            // Top 5, filter siteid=3 and order addtime desc build select top 5 ... FROM
            // wap3_ModelPage where siteid=3 order by addtime desc.
            if(Top>0)
            {
                strSql.Append(" top "+Top.ToString());
            }
            strSql.Append(" id,siteid,typeid,systemID,isSystem,HtmlTitle,HtmlContent,config,MakerID,addtime,hangbiaoshi ");
            strSql.Append(" FROM wap3_ModelPage ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // filedOrder is appended as raw text after order by, so it must be a valid column
            // list; blank means no ordering clause.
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
            
			// The procedure receives the table name and the field name hangbiaoshi as parameters,
			// with IsReCount always 0.
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			parameters[0].Value = "wap3_ModelPage";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			// Here strWhere becomes a VarChar parameter value and is neither trimmed nor checked,
			// unlike in the list methods above that splice it into the command text.
			parameters[6].Value = strWhere;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

        #endregion  BasicMethod
    #region 和ExtList的扩展方法
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageSize">每页尺寸</param>
        /// <param name="PageIndex">页索引</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="ShowFldName">要查询的字段(多个以,隔开)</param>
        /// <param name="OrderfldName">排序,如 fldName desc</param>
        /// <param name="TotalCount">总记录数</param>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // Arguments in this exec string are positional, so their order must match the
            // declaration of UP_GetRecordByPageOrder regardless of the order of the parameters
            // array.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            parameters[0].Value = "wap3_ModelPage";
            // The caller chooses both the columns to return and the ordering, and TotalCount comes
            // from the caller rather than from a count; StatfldName is always an empty string and
            // IsReCount always 0.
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
	}
}
