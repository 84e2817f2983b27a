/*
 * Reads and writes rows of the wap2_style table through DbHelperSQL, using a connection string
 * resolved once in the constructor from an instance name. Add, Update, Delete and setDefault send
 * parameterised statements; for Delete and setDefault a siteid of 0 drops the site filter, and
 * setDefault then works on rows with issystem=1 instead of one site's rows. The readers either
 * return the raw DataSet or copy each row into a wap2_style_Model, and the two list builders
 * return null rather than an empty list when no rows come back. Several readers take a
 * caller-written SQL fragment that is appended to the query text as is, so its syntax must fit the
 * point where it is inserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap2_style
	/// </summary>
	public class wap2_style_DAL
	{
        /// <summary>
        /// Initial value is always replaced by the constructor argument, since the only constructor
        /// assigns it before anything reads it.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string shared by every method of the instance; it is fixed for the object's
        /// lifetime once the constructor has run.
        /// </summary>
        private string _ConnStr = "";
        public wap2_style_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved once here, so a change to the named instance's configuration is not seen by
            // objects that already exist.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(BralaRia.ClassManager.Model.wap2_style_Model model)
		{
			// Writes every column except ID. No ID is passed in and none is read back, so a caller
			// that needs the new row's ID must query for it separately.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into wap2_style(");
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
			// The array indexes must follow the order of the SqlParameter list above, not the
			// order of the column names in the SQL text.
			parameters[0].Value = model.rank;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.style;
			parameters[3].Value = model.style_type;
			parameters[4].Value = model.style_name;
			parameters[5].Value = model.create_user;
			parameters[6].Value = model.create_time;
			parameters[7].Value = model.style_color;
            parameters[8].Value = model.isSystem;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap2_style_Model model)
		{
			// Rewrites all editable columns of one row, including create_user and create_time, so
			// the model must carry their current values or they are overwritten.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap2_style set ");
			strSql.Append("style=@style,");
			strSql.Append("style_type=@style_type,");
			strSql.Append("style_name=@style_name,");
			strSql.Append("style_color=@style_color,");
			strSql.Append("create_user=@create_user,");
			strSql.Append("create_time=@create_time,");
			strSql.Append("rank=@rank,issystem=@issystem");
			// The row must match both ID and siteid, and siteid is only a filter, never changed.
			// If they don't match, nothing is updated and no error is raised.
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
			// Indexes 0–7 fill the SET values and 8–9 the WHERE keys. They must stay in line with
			// the parameter array order.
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

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long ID, long siteid)
		{
            // A siteid of 0 deletes by ID alone across all sites; any other value also requires
            // the row to belong to that site. For example, Delete(5, 3) removes row 5 only if its
            // siteid is 3.
            if (siteid == 0)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete from wap2_style ");
                strSql.Append(" where ID=@ID ");
                SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)};
                parameters[0].Value = ID;


                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
            else
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete from wap2_style ");
                strSql.Append(" where ID=@ID and siteid=@siteid");
                SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt)};
                parameters[0].Value = ID;
                parameters[1].Value = siteid;

                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
		}

        /// <summary>
        /// 设置默认模板
        /// </summary>
        public void setDefault(long ID, long siteid)
        {
            // Makes one style the default (style_type=1) and clears style_type to 0 on the others
            // in the same group. With siteid 0 the group is every issystem=1 row; otherwise it is
            // the site's rows with issystem other than 1.
            if (siteid == 0)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update wap2_style set style_type=1");
                strSql.Append(" where ID=@ID and issystem=1");
                SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)};
                parameters[0].Value = ID;


                // The first statement marks the chosen row. The second then runs as a separate
                // command that resets every other system row, whether or not the first one
                // matched.
                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

                StringBuilder strSql0 = new StringBuilder();
                strSql0.Append("update wap2_style set style_type=0");
                // ID<>@ID keeps the row just marked from being reset. Example: setDefault(7, 0)
                // leaves row 7 at 1 and sets every other issystem=1 row to 0.
                strSql0.Append(" where ID<>@ID and issystem=1");
                SqlParameter[] parameters0 = {
					new SqlParameter("@ID", SqlDbType.BigInt)};
                parameters0[0].Value = ID;


                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql0.ToString(), parameters0);
            }
            else
            {
                // Same two-step pattern as the system branch, limited to one site and excluding
                // system rows. A row with issystem=1 is therefore never touched here, even if its
                // ID is passed.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update wap2_style set style_type=1");
                strSql.Append(" where ID=@ID and siteid=@siteid and issystem<>1");
                SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt)};
                parameters[0].Value = ID;
                parameters[1].Value = siteid;

                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

                StringBuilder strSql0 = new StringBuilder();
                strSql0.Append("update wap2_style set style_type=0");
                // Example: setDefault(9, 4) sets row 9 to 1 if it is a non-system row of site 4,
                // and sets every other non-system row of site 4 to 0.
                strSql0.Append(" where ID<>@ID and siteid=@siteid and issystem<>1");
                SqlParameter[] parameters0 = {
					new SqlParameter("@ID", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt)};
                parameters0[0].Value = ID;
                parameters0[1].Value = siteid;

                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql0.ToString(), parameters0);
            }
        }


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap2_style_Model GetModel(long ID)
		{
			
			// Looks up by ID alone, with no site filter. It returns null when no row matches, and
			// otherwise a model built from the first row.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select  top 1 ID,siteid,style,style_type,style_name,create_user,create_time,rank,style_color,issystem ");
			strSql.Append("from wap2_style ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.BigInt)			};
			parameters[0].Value = ID;

			BralaRia.ClassManager.Model.wap2_style_Model model=new BralaRia.ClassManager.Model.wap2_style_Model();
            // Columns are read by name. A DataTable's default case-insensitive lookup lets the
            // later isSystem read find the issystem column selected here.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
                // An empty ToString() result means the column held NULL. For these columns the
                // model keeps its default value instead of being parsed.
                if (ds.Tables[0].Rows[0]["ID"].ToString() != "")
                {
                    model.ID = long.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                model.style = ds.Tables[0].Rows[0]["style"].ToString();
                if (ds.Tables[0].Rows[0]["style_type"].ToString() != "")
                {
                    model.style_type = long.Parse(ds.Tables[0].Rows[0]["style_type"].ToString());
                }
                model.style_name = ds.Tables[0].Rows[0]["style_name"].ToString();
                // Unlike the neighbouring columns, create_user and rank are parsed without the
                // empty check. A NULL in either makes long.Parse throw a FormatException instead
                // of returning a model.
                model.create_user = long.Parse(ds.Tables[0].Rows[0]["create_user"].ToString());
                if (ds.Tables[0].Rows[0]["create_time"].ToString() != "")
                {
                    model.create_time = DateTime.Parse(ds.Tables[0].Rows[0]["create_time"].ToString());
                }

                model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
                model.style_color = ds.Tables[0].Rows[0]["style_color"].ToString();
                if (ds.Tables[0].Rows[0]["isSystem"].ToString() != "")
                {
                    model.isSystem = long.Parse(ds.Tables[0].Rows[0]["isSystem"].ToString());
                }

				return model;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Counts matching rows. strWhere is a bare condition such as "siteid=3", and this method
        /// adds the WHERE keyword. A blank string counts the whole table.
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(id)");
            strSql.Append(" FROM wap2_style ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is turned to text and back to int, so a result that does not fit an int
            // makes int.Parse throw.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Same filter rule as GetListCount. The selected columns leave out style_color, so
			// callers of this DataSet cannot read that column.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,siteid,style,style_type,style_name,create_user,create_time,rank,isSystem ");
			strSql.Append(" FROM wap2_style ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

        /// <summary>
        /// 获得样式列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap2_style_Model> GetStyleList(BralaRia.ClassManager.Model.wap2_style_Model strWhere)
        {

            // The model argument serves only as a filter: siteid and isSystem are read from it and
            // nothing else.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap2_style_Model> list = new List<Model.wap2_style_Model>();
            strSql.Append("select ID,siteid,style,style_type,style_name,create_user,create_time,rank,style_color,isSystem ");
            strSql.Append(" FROM wap2_style where 1=1 ");
            // A siteid of 0 means no site filter, so rows from all sites are returned. The value
            // is a long, so it is written straight into the SQL text.
            if (strWhere.siteid != 0)
            {
                strSql.Append(" and siteid= " + strWhere.siteid);
            }
            // Only isSystem==1 selects system styles. Any other value, such as 0 or 2, selects
            // rows whose isSystem is not 1.
            if (strWhere.isSystem == 1)
            {
                strSql.Append(" and isSystem=1 ");
            }
            else
            {
                strSql.Append(" and isSystem<>1 ");
            }
            // Rows come back ordered by rank ascending, and the list keeps that order.
            strSql.Append(" order by rank asc ");

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // Every column is parsed without an empty check, so a NULL in a
                            // numeric or date column makes the whole call throw.
                            list.Add(new Model.wap2_style_Model()
                            {
                                ID = long.Parse(dr["ID"].ToString()),
                                siteid = long.Parse(dr["siteid"].ToString()),
                                style = dr["style"].ToString(),
                                style_type = long.Parse(dr["style_type"].ToString()),
                                style_name = dr["style_name"].ToString(),
                                create_user = long.Parse(dr["create_user"].ToString()),
                                create_time = DateTime.Parse(dr["create_time"].ToString()),
                                rank = long.Parse(dr["rank"].ToString()),
                                style_color = dr["style_color"].ToString(),
                                isSystem = long.Parse(dr["isSystem"].ToString())
                            });
                        }
                        return list;
                    }
                    else
                    {
                        // No matching rows yields null, not an empty list, so callers must check
                        // for null before iterating.
                        return null;
                    }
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

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Top of 0 or less omits the TOP clause and returns all matching rows. For example,
			// Top=10 produces "select  top 10 ID,...".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
            strSql.Append(" ID,siteid,style,style_type,style_name,create_user,create_time,rank,isSystem ");
			strSql.Append(" FROM wap2_style ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is inserted after "order by" as given, such as "rank asc". A blank value
			// leaves the order up to the server.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}
        /// <summary>
        /// Runs the paging procedure UP_GetRecordByPageOrder with the table name fixed to
        /// wap2_style. The caller supplies the column list, sort column, page size and index, a
        /// total count and a WHERE fragment.
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // The call is sent as a text batch that runs exec, with the values bound through the
            // named parameters below.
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
            parameters[0].Value = "wap2_style";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always empty and IsReCount is always 0 here. Callers cannot change
            // either value.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            // OrderType is declared as Bit. An int passed in therefore reaches the procedure as a
            // bit value, not as the full number.
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
		#endregion  BasicMethod

        /// <summary>
        /// Unlike the other readers, strWhere is appended right after the table name without adding
        /// WHERE. The caller writes the keyword, as in "where siteid=3 order by rank", and an empty
        /// string returns every row.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap2_style_Model> GetListVo_ALL(string strWhere)
        {
            StringBuilder sqlStr = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap2_style_Model> list = new List<wap2_style_Model>();
            sqlStr.Append("select * from wap2_style ");
            sqlStr.Append(strWhere);
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, sqlStr.ToString());
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Every column is parsed without an empty check, so a NULL in ID, siteid,
                        // style_type, rank, create_user, create_time or isSystem makes the call
                        // throw.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            list.Add(
                                new BralaRia.ClassManager.Model.wap2_style_Model()
                                {
                                    ID = long.Parse(dr["ID"].ToString()),
                                    siteid = long.Parse(dr["siteid"].ToString()),
                                    style_name = dr["style_name"].ToString(),
                                    style = dr["style"].ToString(),
                                    style_type = long.Parse(dr["style_type"].ToString()),
                                    style_color = dr["style_color"].ToString(),
                                    rank = long.Parse(dr["rank"].ToString()),
                                    create_user = long.Parse(dr["create_user"].ToString()),
                                    create_time = DateTime.Parse(dr["create_time"].ToString()),
                                    isSystem = long.Parse(dr["isSystem"].ToString())
                                }
                                );
                        }
                        return list;
                    }
                    else
                    {
                        // As in GetStyleList, no rows yields null rather than an empty list.
                        return null;
                    }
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
	}
}
