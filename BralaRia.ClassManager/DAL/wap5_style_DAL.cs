/*
 * Maps rows of the wap5_style table to and from wap5_style_Model records, using DbHelperSQL to run
 * the SQL against one connection string that is resolved when the object is built. It inserts,
 * updates and deletes rows, marks one style as the default within a scope, and reads single rows,
 * counts, lists and pages. setDefault writes the style_type=1 flag that getSiteCSS later reads to
 * find a site's default style, so the two depend on the same meaning of style_type. Several list
 * methods take a condition or sort order as SQL text and append it after "where" or "order by".
 * The callers write that text without the keyword itself. An empty or all-space condition means no
 * filter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap5_style
	/// </summary>
	public class wap5_style_DAL
	{
        /// <summary>
        /// Default instance name; the shown constructor always overwrites it with the caller's
        /// value.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        private string _ConnStr = "";

        public wap5_style_DAL(string InstanceName)
        {
            this._InstanceName = InstanceName;
            // The connection string is looked up once here, and every method below reuses it, so
            // changing the instance later would need a new object.
            this._ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.wap5_style_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is not in the column list, so the inserted row gets whatever ID the table
			// assigns.
			strSql.Append("insert into wap5_style(");
			strSql.Append("rank,siteid,style,style_type,style_name,create_user,create_time,style_color,issystem)");
			strSql.Append(" values (");
			strSql.Append("@rank,@siteid,@style,@style_type,@style_name,@create_user,@create_time,@style_color,@issystem)");
			SqlParameter[] parameters = {
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@style", SqlDbType.Text),
					new SqlParameter("@style_type", SqlDbType.Int),
					new SqlParameter("@style_name", SqlDbType.VarChar),
					new SqlParameter("@create_user", SqlDbType.VarChar),
					new SqlParameter("@create_time", SqlDbType.DateTime),
					new SqlParameter("@style_color", SqlDbType.VarChar),
                    new SqlParameter("@issystem", SqlDbType.BigInt)};
			// The index of each value must match the order of the parameter array above, not the
			// order of columns in the SQL text.
			parameters[0].Value = model.rank;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.style;
			parameters[3].Value = model.style_type;
			parameters[4].Value = model.style_name;
			parameters[5].Value = model.create_user;
			parameters[6].Value = model.create_time;
            parameters[7].Value = model.style_color;
            parameters[8].Value = model.isSystem;
			DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap5_style_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap5_style set ");

			strSql.Append("style=@style,");
			strSql.Append("style_type=@style_type,");
			strSql.Append("style_name=@style_name,");
			strSql.Append("style_color=@style_color,");
			strSql.Append("create_user=@create_user,");
			strSql.Append("create_time=@create_time,");
			strSql.Append("rank=@rank,issystem=@issystem");
			// siteid is used only as a filter and is never changed. A model whose siteid differs
			// from the stored row updates nothing.
			strSql.Append(" where ID=@ID and  siteid=@siteid ");
			SqlParameter[] parameters = {
					new SqlParameter("@style", SqlDbType.Text),
					new SqlParameter("@style_type", SqlDbType.Int),
					new SqlParameter("@style_name", SqlDbType.VarChar),
					new SqlParameter("@style_color", SqlDbType.VarChar),					
					new SqlParameter("@create_user", SqlDbType.VarChar),
					new SqlParameter("@create_time", SqlDbType.DateTime),
                    new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@issystem", SqlDbType.BigInt),
                    new SqlParameter("@ID", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt)};
			parameters[0].Value = model.style;
			parameters[1].Value = model.style_type;
			parameters[2].Value = model.style_name;
			parameters[3].Value = model.style_color;
			parameters[4].Value = model.create_user;
			parameters[5].Value = model.create_time;
            parameters[6].Value = model.rank;
            parameters[7].Value = model.isSystem;
			parameters[8].Value = model.ID;
			parameters[9].Value = model.siteid;
			DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long ID,long siteid)
		{
            // siteid 0 deletes by ID alone, across every site. Any other siteid also requires the
            // row to belong to that site.
            if (siteid==0)
            {
                StringBuilder strSql=new StringBuilder();
			    strSql.Append("delete from wap5_style ");
			    strSql.Append(" where ID=@ID ");
			    SqlParameter[] parameters = {
					    new SqlParameter("@ID", SqlDbType.BigInt)			};
			    parameters[0].Value = ID;

			    DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text, strSql.ToString(),parameters);
            }
            else
            {
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete from wap5_style ");
				strSql.Append(" where ID=@ID and siteid=@siteid");
				SqlParameter[] parameters = {
						new SqlParameter("@ID", SqlDbType.BigInt),
						new SqlParameter("@siteid", SqlDbType.BigInt)
                    };
				parameters[0].Value = ID;
				parameters[1].Value = siteid;

				DbHelperSQL.ExecuteNonQuery(this._ConnStr,CommandType.Text, strSql.ToString(),parameters);   
            }
		}

        /// <summary>
        /// 设置默认模板
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="siteid"></param>
        public void setDefault(long ID, long siteid)
        {
            // siteid 0 works on system styles (issystem=1) regardless of site. Any other siteid
            // works on that site's non-system styles. In both cases the target gets style_type=1
            // and every other row in the same scope gets 0.
            if (siteid == 0)
            {

                StringBuilder strSql = new StringBuilder();
                strSql.Append("update wap5_style set style_type=1");
                strSql.Append(" where ID=@ID and issystem=1");
                SqlParameter[] parameters = { 
                new SqlParameter("@ID", SqlDbType.BigInt) };
                parameters[0].Value = ID;
                DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
                // The second statement excludes the target by ID<>@ID, so it only clears the
                // others. Example: site 5 with non-system styles 10, 11 and 12, and
                // setDefault(11,5) gives 11 the value 1 and gives 10 and 12 the value 0. If the ID
                // is not in the scope, the first update matches nothing, the second clears all of
                // them, and no default remains.
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("update wap5_style set style_type=0");
                strSql2.Append(" where ID<>@ID and issystem=1");
                SqlParameter[] parameters2 = { 
                new SqlParameter("@ID", SqlDbType.BigInt) };
                parameters2[0].Value = ID;
                DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql2.ToString(), parameters2);

            }
            else
            {
                // The issystem<>1 condition keeps a site's call from touching system styles, even
                // if the site owns rows marked as system.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update wap5_style set style_type=1");
                strSql.Append(" where ID=@ID and siteid=@siteid and issystem<>1");
                SqlParameter[] parameters = { 
                new SqlParameter("@ID", SqlDbType.BigInt),
                new SqlParameter("@siteid", SqlDbType.BigInt) };
                parameters[0].Value = ID;
                parameters[1].Value = siteid;
                DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("update wap5_style set style_type=0");
                strSql2.Append(" where ID<>@ID and siteid=@siteid and issystem<>1");
                SqlParameter[] parameters2 = { 
                new SqlParameter("@ID", SqlDbType.BigInt),
                new SqlParameter("@siteid", SqlDbType.BigInt) };
                parameters2[0].Value = ID;
                parameters2[1].Value = siteid;
                DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql2.ToString(), parameters2);
            }
        }


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap5_style_Model GetModel(long ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The lookup is by ID only, with no site filter, so a row from any site can be
			// returned.
			strSql.Append("select  top 1 ID,siteid,style,style_type,style_name,create_user,create_time,rank,style_color,issystem from wap5_style ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)			};
			parameters[0].Value = ID;

			BralaRia.ClassManager.Model.wap5_style_Model model=new BralaRia.ClassManager.Model.wap5_style_Model();
			DataSet ds= DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text, strSql.ToString(),parameters);
			// No matching row returns null rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL turns into "" through ToString, and these checks leave the
				// model's default in place for such columns.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				model.style=ds.Tables[0].Rows[0]["style"].ToString();
				if(ds.Tables[0].Rows[0]["style_type"].ToString()!="")
				{
					model.style_type=long.Parse(ds.Tables[0].Rows[0]["style_type"].ToString());
				}
				model.style_name=ds.Tables[0].Rows[0]["style_name"].ToString();
                // create_user and rank are parsed without the empty check, so the row must hold
                // numbers in both columns.
                model.create_user = long.Parse(ds.Tables[0].Rows[0]["create_user"].ToString()); 
				if(ds.Tables[0].Rows[0]["create_time"].ToString()!="")
				{
					model.create_time=DateTime.Parse(ds.Tables[0].Rows[0]["create_time"].ToString());
				}
				model.rank= long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
				model.style_color= ds.Tables[0].Rows[0]["style_color"].ToString();
				// The column was selected as issystem; DataTable column lookup ignores case when
				// the name is unique, so "isSystem" finds it.
				if(ds.Tables[0].Rows[0]["isSystem"].ToString()!="")
				{
					model.isSystem=long.Parse(ds.Tables[0].Rows[0]["isSystem"].ToString());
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
            strSql.Append("select count(id)");
            strSql.Append(" FROM wap5_style ");
            // strWhere must not be null, because Trim is called on it. Example: "siteid=5"
            // produces "select count(id) FROM wap5_style  where siteid=5".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar count is turned into text and parsed back to int.
            return int.Parse(DbHelperSQL.ExecuteScalar(this._ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// This column list leaves out style_color, unlike GetModel and GetStyleList, so the
			// rows from this method have no style_color.
			strSql.Append("select ID,siteid,style,style_type,style_name,create_user,create_time,rank,isSystem ");
			strSql.Append(" FROM wap5_style ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text, strSql.ToString());
		}

        /// <summary>
        /// 列表WAP6风格列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<BralaRia.ClassManager.Model.wap5_style_Model> GetStyleList(BralaRia.ClassManager.Model.wap5_style_Model strWhere)
        {
            // The model argument is used only as a filter: siteid and isSystem choose the rows,
            // and its other fields are ignored.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap5_style_Model> models = new List<Model.wap5_style_Model>();
            strSql.Append("select ID,siteid,style,style_type,style_name,create_user,create_time,rank,style_color,isSystem ");
            // "where 1=1" lets each later condition start with "and", whether or not the site
            // filter is added.
            strSql.Append(" FROM wap5_style where 1=1 ");
            // siteid 0 means all sites. Otherwise the numeric value is written directly into the
            // SQL text.
            if (strWhere.siteid != 0)
            {
                strSql.Append(" and siteid= " + strWhere.siteid);
            }
            // Only isSystem==1 selects system styles. Any other value, 0 included, selects the
            // non-system ones.
            if (strWhere.isSystem == 1)
            {
                strSql.Append(" and isSystem=1 ");
            }
            else
            {
                strSql.Append(" and isSystem<>1 ");
            }
            strSql.Append(" order by rank asc ");
            DataSet ds = DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString());
            // An empty result returns null instead of an empty list, so callers must check for
            // null before looping.
            if (ds!=null&&ds.Tables.Count>0&&ds.Tables[0].Rows.Count>0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap5_style_Model model = new BralaRia.ClassManager.Model.wap5_style_Model();
                    // Every column is parsed without an empty check, so a NULL in any numeric or
                    // date column makes Parse throw for the whole call.
                    model.ID = long.Parse(dr["ID"].ToString());
                    model.siteid = long.Parse(dr["siteid"].ToString());
                    model.style = dr["style"].ToString();
                    model.style_type =long.Parse( dr["style_type"].ToString());
                    model.style_name = dr["style_name"].ToString();
                    model.create_user =long.Parse( dr["create_user"].ToString());
                    model.create_time = DateTime.Parse(dr["create_time"].ToString());
                    model.rank = long.Parse(dr["rank"].ToString());
                    model.style_color = dr["style_color"].ToString();
                    model.isSystem = long.Parse(dr["isSystem"].ToString());
                    models.Add(model);
                    
                }
                return models;
            }
            return null;
        }


		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of 0 or less means no row limit. Example: Top=5 gives "select  top 5 ID,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ID,siteid,style,style_type,style_name,create_user,create_time,rank,isSystem ");
			strSql.Append(" FROM wap5_style ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				// filedOrder is SQL text after "order by", such as "rank asc". An empty value
				// leaves the row order to the database.
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere ,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// Runs the stored procedure as a text command, passing the arguments by position in
			// the order shown.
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
			// The table name is fixed here. The caller chooses the columns, sort field, page and
			// filter text.
			parameters[0].Value = "wap5_style";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// The statistics field is empty and IsReCount is 0. TotalCount is passed through from
			// the caller.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

        /// <summary>
        /// 获取指定站点样式,cs规定传过来值是0的话，即默认样式
        /// </summary>
        /// <param name="siteid">站点条件</param>
        /// <param name="cs">客户端样式，默认为空字符串，即默认样式IsDefault=1，如果cs不为空，匹配该样式的CSS值</param>
        /// <returns></returns>
        public StringBuilder getSiteCSS(string siteid,string cs)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder csStr = new StringBuilder();
            // cs must not be null. It is trimmed so that a value of spaces counts as empty.
            cs = cs.Trim();
            DataSet ds;
            // An empty cs or "0" picks the site's default non-system style, which is the row
            // setDefault marked with style_type=1. Any other cs is used as the style ID within
            // that site.
            if ((cs=="")||(cs=="0"))
            {
                strSql.Append("select  top 1 style from [wap5_style] ");
                strSql.Append(" where siteid=@siteid and style_type=1 and issystem<>1 ");
                SqlParameter[] parameters = { 
                new SqlParameter("@siteid", SqlDbType.BigInt)
                };
                // siteid arrives as a string and is bound to a BigInt parameter, so it must hold a
                // number.
                parameters[0].Value =siteid;
                ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
            else
            {
                strSql.Append("select  top 1 style from [wap5_style] ");
                strSql.Append(" where siteid=@siteid and id=@id  ");
                SqlParameter[] parameters = { 
                new SqlParameter("@siteid", SqlDbType.BigInt),
                new SqlParameter("@id", SqlDbType.BigInt)
                };
                parameters[0].Value = siteid;
                // The cs text is likewise bound as a BigInt ID, so a value such as "12" selects
                // the style with ID 12 in that site.
                parameters[1].Value = cs;
                ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
            // Only the first row's style text is used. With no match the builder stays empty, so
            // the method returns an empty builder rather than null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                csStr.Append(ds.Tables[0].Rows[0]["style"].ToString());
            }
            else
            {
                csStr.Append("");
            }
            return csStr;
        }

		#endregion  BasicMethod
	}
}
