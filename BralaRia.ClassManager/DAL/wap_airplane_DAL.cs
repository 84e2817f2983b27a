/*
 * Reads and writes rows of the wap_airplane table on SQL Server for one site instance. The
 * connection string is resolved once in the constructor and reused by every method, so the
 * instance name must be known before any call. Single-row inserts, updates, deletes, loads and
 * counter bumps use positional SqlParameter arrays. The list methods append caller-supplied WHERE
 * and ORDER BY fragments to the SQL text or pass them to the UP_GetRecordByPage and
 * UP_GetRecordByPageOrder procedures against wap_airplane_view. GetListVo turns the paged result
 * into model lists, and GetPreNextTitle builds neighbour links from two separate lookups.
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
	/// 数据访问类:wap_airplane
	/// </summary>
	public class wap_airplane_DAL
	{
        /// <summary>
        /// Holds the instance name used to look up the connection string. The initializer value is
        /// always replaced by the constructor argument, since this is the only constructor.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Shared by every query in the class. It stays empty only until the constructor has run.
        /// </summary>
        string _ConnStr = "";
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        /// <param name="InstanceName">ralnedexWAP_Check站点标示</param>
        public wap_airplane_DAL(string InstanceName)
        {
            // Stored before the lookup so the field and the resolved connection string refer to
            // the same instance.
            _InstanceName = InstanceName;
            // Resolved once here rather than per call, so every method of this object talks to the
            // same database.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #region  BasicMethod

        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_airplane_Model model)
		{
			// Builds a single batch that inserts the row and then selects the new identity, so one
			// ExecuteScalar round trip returns the id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_airplane(");
			strSql.Append("siteid,classid,planeltd,smallimg,planeNum,planeType,seatType,money,startCity,endCity,startTime,endTime,istop,isgood,remark,hits,addtime,ischeck,MakerID,smalltype,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@classid,@planeltd,@smallimg,@planeNum,@planeType,@seatType,@money,@startCity,@endCity,@startTime,@endTime,@istop,@isgood,@remark,@hits,@addtime,@ischeck,@MakerID,@smalltype,@HangBiaoShi)");
			// Runs in the same batch as the insert, so the selected identity reflects that insert
			// on this connection.
			strSql.Append(";select @@IDENTITY");
			// Parameters are filled by array index below, so this list and the value assignments
			// must stay in the same order as each other. The names must also match the
			// placeholders in the VALUES clause.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@planeltd", SqlDbType.NVarChar),
					new SqlParameter("@smallimg", SqlDbType.NVarChar),
					new SqlParameter("@planeNum", SqlDbType.NVarChar),
					new SqlParameter("@planeType", SqlDbType.NVarChar),
					new SqlParameter("@seatType", SqlDbType.NVarChar),
					new SqlParameter("@money", SqlDbType.Int),
					new SqlParameter("@startCity", SqlDbType.NVarChar),
					new SqlParameter("@endCity", SqlDbType.NVarChar),
					new SqlParameter("@startTime", SqlDbType.DateTime),
					new SqlParameter("@endTime", SqlDbType.DateTime),
					new SqlParameter("@istop", SqlDbType.Int),
					new SqlParameter("@isgood", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@hits", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt), //加入2010.3.2
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)
                                        };
			// Index 0 here is siteid, while in Update index 0 is id, so assignments cannot be
			// copied between the two methods unchanged.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.classid;
			parameters[2].Value = model.planeltd;
			parameters[3].Value = model.smallimg;
			parameters[4].Value = model.planeNum;
			parameters[5].Value = model.planeType;
			parameters[6].Value = model.seatType;
			parameters[7].Value = model.money;
			parameters[8].Value = model.startCity;
			parameters[9].Value = model.endCity;
			parameters[10].Value = model.startTime;
			parameters[11].Value = model.endTime;
			parameters[12].Value = model.istop;
			parameters[13].Value = model.isgood;
			parameters[14].Value = model.remark;
			parameters[15].Value = model.hits;
			parameters[16].Value = model.addtime;
			parameters[17].Value = model.ischeck;
			parameters[18].Value = model.MakerID;
			parameters[19].Value = model.smalltype;
            // The final column; adding a column means extending the column list, the VALUES list,
            // this array and these assignments together.
            parameters[20].Value = model.HangBiaoShi;//航班标示

            // ExecuteScalar returns the first column of the first row, which here is the identity
            // from the trailing select.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if (obj == null)
			{
				// When the scalar comes back null, the method returns 1 instead of an id.
				return 1;
			}
			else
			{
				// The identity is converted to int, so an identity beyond Int32 range makes
				// Convert.ToInt32 throw OverflowException.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_airplane_Model model)
		{
			// Rewrites every column of the row matched by id, so the model must be fully populated
			// (for example from GetModel). Any field left at its default overwrites the stored
			// value, including hits and addtime.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_airplane set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("classid=@classid,");
			strSql.Append("planeltd=@planeltd,");
			strSql.Append("smallimg=@smallimg,");
			strSql.Append("planeNum=@planeNum,");
			strSql.Append("planeType=@planeType,");
			strSql.Append("seatType=@seatType,");
			strSql.Append("money=@money,");
			strSql.Append("startCity=@startCity,");
			strSql.Append("endCity=@endCity,");
			strSql.Append("startTime=@startTime,");
			strSql.Append("endTime=@endTime,");
			strSql.Append("istop=@istop,");
			strSql.Append("isgood=@isgood,");
			strSql.Append("remark=@remark,");
			strSql.Append("hits=@hits,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("MakerID=@MakerID,");
			strSql.Append("smalltype=@smalltype,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");

			// The row is located only by id; siteid is written as a value, not checked.
			strSql.Append(" where id=@id  ");
			// @id comes first here, so every other parameter sits one index higher than in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@planeltd", SqlDbType.NVarChar),
					new SqlParameter("@smallimg", SqlDbType.NVarChar),
					new SqlParameter("@planeNum", SqlDbType.NVarChar),
					new SqlParameter("@planeType", SqlDbType.NVarChar),
					new SqlParameter("@seatType", SqlDbType.NVarChar),
					new SqlParameter("@money", SqlDbType.Int),
					new SqlParameter("@startCity", SqlDbType.NVarChar),
					new SqlParameter("@endCity", SqlDbType.NVarChar),
					new SqlParameter("@startTime", SqlDbType.DateTime),
					new SqlParameter("@endTime", SqlDbType.DateTime),
					new SqlParameter("@istop", SqlDbType.Int),
					new SqlParameter("@isgood", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@hits", SqlDbType.BigInt),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt), //加入2010.3.2
					new SqlParameter("@HangBiaoShi", SqlDbType.Int) 

                                        };
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.classid;
			parameters[3].Value = model.planeltd;
			parameters[4].Value = model.smallimg;
			parameters[5].Value = model.planeNum;
			parameters[6].Value = model.planeType;
			parameters[7].Value = model.seatType;
			parameters[8].Value = model.money;
			parameters[9].Value = model.startCity;
			parameters[10].Value = model.endCity;
			parameters[11].Value = model.startTime;
			parameters[12].Value = model.endTime;
			parameters[13].Value = model.istop;
			parameters[14].Value = model.isgood;
			parameters[15].Value = model.remark;
			parameters[16].Value = model.hits;
			parameters[17].Value = model.addtime;
			parameters[18].Value = model.ischeck;
			parameters[19].Value = model.MakerID;
			parameters[20].Value = model.smalltype;
            parameters[21].Value = model.HangBiaoShi;//航班标示
            // The affected-row count is discarded, so an id with no matching row completes without
            // any signal.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Removes by id alone, regardless of which site the row belongs to.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_airplane ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = id;

			// As in Update, the row count is ignored, so deleting a missing id is silent.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long siteid,long id)
		{			
			// Removes only when both the site and the id match, so an id belonging to another site
			// is left untouched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_airplane ");
			strSql.Append(" where siteid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = siteid;
			parameters[1].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_airplane_Model GetModel(long id)
		{            
			// Loads one row into a new model. It returns null when no row matches.
			StringBuilder strSql=new StringBuilder();
			// TOP 1 limits the load to one row even if the WHERE matched several.
			strSql.Append("select  top 1 id,siteid,classid,planeltd,smallimg,planeNum,planeType,seatType,money,startCity,endCity,startTime,endTime,istop,isgood,remark,hits,addtime,ischeck,MakerID,smalltype,HangBiaoShi from wap_airplane ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap_airplane_Model model=new BralaRia.ClassManager.Model.wap_airplane_Model();
			// The model is created before the query, but it is only returned if a row was found.
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
                // A DBNull column converts to an empty string, so each numeric and date column is
                // parsed only when non-empty. Otherwise the model keeps its default for that
                // property.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
                if (ds.Tables[0].Rows[0]["classid"].ToString() != "")
				{
					model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
				}
				// String columns are copied directly; a NULL becomes an empty string rather than
				// null.
				model.planeltd=ds.Tables[0].Rows[0]["planeltd"].ToString();
				model.smallimg=ds.Tables[0].Rows[0]["smallimg"].ToString();
				model.planeNum=ds.Tables[0].Rows[0]["planeNum"].ToString();
				model.planeType=ds.Tables[0].Rows[0]["planeType"].ToString();
				model.seatType=ds.Tables[0].Rows[0]["seatType"].ToString();
                if (ds.Tables[0].Rows[0]["money"].ToString() != "")
				{
					// Read into the model as a long, while Add and Update send this column as an
					// Int parameter.
					model.money=long.Parse(ds.Tables[0].Rows[0]["money"].ToString());
				}
				model.startCity=ds.Tables[0].Rows[0]["startCity"].ToString();
				model.endCity=ds.Tables[0].Rows[0]["endCity"].ToString();
                if (ds.Tables[0].Rows[0]["startTime"].ToString() != "")
				{
					// DateTime.Parse works on the string form of the column value, so the
					// conversion depends on the current culture's date format.
					model.startTime=DateTime.Parse(ds.Tables[0].Rows[0]["startTime"].ToString());
				}
                if (ds.Tables[0].Rows[0]["endTime"].ToString() != "")
				{
					model.endTime=DateTime.Parse(ds.Tables[0].Rows[0]["endTime"].ToString());
				}
                if (ds.Tables[0].Rows[0]["istop"].ToString() != "")
				{
					model.istop=long.Parse(ds.Tables[0].Rows[0]["istop"].ToString());
				}
                if (ds.Tables[0].Rows[0]["isgood"].ToString() != "")
				{
					model.isgood=long.Parse(ds.Tables[0].Rows[0]["isgood"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
                if (ds.Tables[0].Rows[0]["hits"].ToString() != "")
				{
					model.hits=long.Parse(ds.Tables[0].Rows[0]["hits"].ToString());
				}
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
				{
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
				{
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
                if (ds.Tables[0].Rows[0]["MakerID"].ToString() != "")
				{
					model.MakerID=long.Parse(ds.Tables[0].Rows[0]["MakerID"].ToString());
				}
                if (ds.Tables[0].Rows[0]["smalltype"].ToString() != "") //加入2010.3.2
				{
					model.smalltype=long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
				}
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")//航班标示
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }                
				return model;
			}
			else
			{
				// Callers must check for null; the model built earlier is discarded in this
				// branch.
				return null;
			}
		}

        /// <summary>
        /// 更新(喜，怒，哀+1)
        /// </summary>
        /// <param name="siteid">站点标示</param>
        /// <param name="id">信息ID</param>
        /// <param name="type">类型0浏览，1喜，2怒，其他哀</param>
        public void UpdateXiNuHan(string siteid,string id,string type)
        {
            // Increments a single counter column chosen by type. The column name comes from fixed
            // literals, never from the argument, so only four statements are possible.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_airplane set ");
            switch (type)
            {
                // For example, type "0" produces "update wap_airplane set hits=hits + 1  where
                // siteid=@siteid and id=@id".
                case "0":
                    strSql.Append("hits=hits + 1 ");
                    break;
                case "1":
                    strSql.Append("xi=xi + 1 ");
                    break;
                case "2":
                    strSql.Append("nu=nu + 1 ");
                    break;
                // Any value other than "0", "1" or "2", including null or an empty string, falls
                // through to the han counter.
                default:
                    strSql.Append("han=han + 1 ");
                    break;
            }
            // Both site and id must match, so a mismatched pair updates nothing and raises no
            // error.
            strSql.Append(" where siteid=@siteid and id=@id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
            // The string arguments are bound to BigInt parameters, so they must be convertible to
            // a 64-bit integer when the command executes.
            parameters[0].Value = siteid;
            parameters[1].Value = id;
            // Reading and incrementing happen in one UPDATE statement, so concurrent calls each
            // add one without a separate read.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到数据前一后一的标题或名称
        /// </summary>
        /// <param name="http_start">URL开头</param>
        /// <param name="siteid">站点标示</param>
        /// <param name="classid">类别ID</param>
        /// <param name="id">数据ID</param>
        /// <param name="myorder">排序</param>
        /// <returns></returns>
        public StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            // An empty array is passed because the two lookups below embed their values directly
            // in the SQL text.
            SqlParameter[] parameters ={ };

            // Collects markup for up to two links: the nearest lower id first, then the nearest
            // higher id, both within the same site and class.
            StringBuilder sb = new StringBuilder();
            // siteid, classid and id go through long.Parse before concatenation, so non-numeric
            // input throws FormatException and only integer text is placed in the query. ORDER BY
            // id DESC with TOP 1 picks the largest id below the current one.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,siteid,classid,planeltd from wap_airplane where siteid=" + long.Parse(siteid) + " and classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The link target is http_start followed by an escaped ampersand and the
                // neighbour's id. For example, a start of "view.aspx?siteid=1" and neighbour 9
                // give "view.aspx?siteid=1&amp;id=9".
                sb.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
                // The span id depends on display order: with "desc" the lower-id neighbour is
                // marked nextgo, and with any other value it is marked nextpre.
                if (myorder == "desc")
                    sb.Append("<span id=\"nextgo\">&nbsp;</span>");
                else
                    sb.Append("<span id=\"nextpre\">&nbsp;</span>");

                // The planeltd value becomes the visible link text.
                sb.Append(ds.Tables[0].Rows[0]["planeltd"].ToString() + "</a><br/>");
            }
            // ORDER BY id ASC with TOP 1 picks the smallest id above the current one. For current
            // id 10 with rows 7, 9, 11 and 15, this query returns 11 and the first query returned
            // 9.
            ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,siteid,classid,planeltd from wap_airplane where siteid=" + long.Parse(siteid) + " and classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                sb.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
                // The marking is mirrored from the first block, so the two links always carry
                // different span ids whatever myorder is.
                if (myorder == "desc")
                    sb.Append("<span id=\"nextpre\">&nbsp;</span>");
                else
                    sb.Append("<span id=\"nextgo\">&nbsp;</span>");

                sb.Append(ds.Tables[0].Rows[0]["planeltd"].ToString() + "</a><br/>");
            }
            // The wrapper is added only when at least one neighbour exists. With no neighbours an
            // empty builder is returned rather than an empty wrapper.
            if (sb.ToString() != "")
            {
                sb.Append("[/div]");
                // The opening tag is inserted at position 0 after both links are appended, so it
                // precedes them.
                sb.Insert(0, "[div=nexttitle]");
            }
            return sb;
        }

		/// <summary>
		/// 得到一个记录总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Counts rows matching an optional raw WHERE fragment, which is appended without
			// parameters. The fragment must already be valid SQL.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_airplane ");
            // A blank or whitespace-only filter counts the whole table; a null filter throws
            // NullReferenceException at Trim.
            if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			// The scalar is parsed as int through its string form, so the result is the total
			// count of matching rows.
			return int.Parse( DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every column for rows matching the raw filter, with no ordering and no
			// limit.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,classid,planeltd,smallimg,planeNum,planeType,seatType,money,startCity,endCity,startTime,endTime,istop,isgood,remark,hits,addtime,ischeck,MakerID,smalltype,HangBiaoShi ");
			strSql.Append(" FROM wap_airplane ");
            // The same blank-filter rule as GetListCount applies: an empty or whitespace filter
            // means no WHERE clause.
            if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Builds an optional TOP, the fixed column list, an optional WHERE and an optional
			// ORDER BY, in that order.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
            // Top of zero or less means no row limit. For example, Top 5 produces "select  top 5
            // id,...".
            if (Top > 0)
            {
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,classid,planeltd,smallimg,planeNum,planeType,seatType,money,startCity,endCity,startTime,endTime,istop,isgood,remark,hits,addtime,ischeck,MakerID,smalltype,HangBiaoShi ");
			strSql.Append(" FROM wap_airplane ");
            if (strWhere.Trim() != "")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended verbatim after ORDER BY, so it may include a direction such
			// as "id desc".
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
			// Delegates paging to the UP_GetRecordByPage procedure over wap_airplane_view rather
			// than the base table. Paging is keyed on the id field.
			StringBuilder strSql=new StringBuilder();
			// Arguments are bound by position to the procedure call, so the order here must match
			// the parameter array.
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
            // The view name and key field are fixed here; callers choose only size, index, order
            // and filter.
            parameters[0].Value = "wap_airplane_view";
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always sent as 0.
			parameters[4].Value = 0;
			// The int OrderType is bound to a Bit parameter.
			parameters[5].Value = OrderType;
			// strWhere is sent as a parameter value, so its content is interpreted by the
			// procedure, not by this method.
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
        /// <summary>
        /// 分页获取数据列表(执行存储过程)
        /// </summary>
        /// <param name="PageSize">每页记录条数</param>
        /// <param name="PageIndex">记录页码</param>
        /// <param name="strWhere">条件语句</param>
        /// <param name="ShowFldName">显示的字段</param>
        /// <param name="OrderfldName">排序字段,包括排序方向</param>
        /// <param name="TotalCount">总记录条数</param>
        /// <param name="OrderType">排序类型，0降序，1升序</param>
        /// <returns></returns>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Like the previous overload, but the caller chooses the selected fields, the ordering
            // field and the known total. It calls UP_GetRecordByPageOrder.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
			};
            parameters[0].Value = "wap_airplane_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string.
            parameters[3].Value = "";
            // TotalCount is forwarded as supplied; this method does not compute it.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_airplane_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Runs the same procedure call as the seven-argument GetList and maps each row to a
            // partially filled model.
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_airplane_Model> list = new List<BralaRia.ClassManager.Model.wap_airplane_Model>();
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
            // PageSize, PageIndex and TotalCount arrive as long but are bound to Int parameters.
            parameters[0].Value = "wap_airplane_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            // The result must contain the columns read below, so ShowFldName has to select
            // classid, classname, id, planeltd, planeNum, istop, isgood, hits and ischeck.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null DataSet, no tables or no rows all lead to a null return, not an empty list.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow Row in ds.Tables[0].Rows)
                {
                    // Each numeric field goes through long.Parse, so a NULL in any of them throws
                    // FormatException and aborts the whole page. Model properties not listed here
                    // keep their defaults.
                    list.Add(new BralaRia.ClassManager.Model.wap_airplane_Model()
                    {
                        classid = long.Parse(Row["classid"].ToString()),
                        classname = Row["classname"].ToString(),
                        id = long.Parse(Row["id"].ToString()),
                        planeltd = Row["planeltd"].ToString(),
                        planeNum = Row["planeNum"].ToString(),
                        istop = long.Parse(Row["istop"].ToString()),
                        isgood = long.Parse(Row["isgood"].ToString()),
                        hits = long.Parse(Row["hits"].ToString()),
                        ischeck = long.Parse(Row["ischeck"].ToString())
                    });
                }
                // The list preserves the row order returned by the procedure.
                return list;
            }
            else
                return null;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_airplane_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            // Runs the same procedure call as the four-argument GetList and keeps only id and
            // planeltd from each row.
            StringBuilder strSql=new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_airplane_Model> list= new List<BralaRia.ClassManager.Model.wap_airplane_Model>();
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
            // Uses the same view and fixed id key field as the four-argument GetList, so both
            // overloads page identically.
            parameters[0].Value = "wap_airplane_view";
			parameters[1].Value = "id";
			parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			// The procedure result must include id and planeltd columns for the mapping below to
			// succeed.
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
            // As in the other GetListVo, an empty or missing result returns null, so callers must
            // check before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow Row in ds.Tables[0].Rows)
                {
                    list.Add(new BralaRia.ClassManager.Model.wap_airplane_Model()
                    {
                        id = long.Parse(Row["id"].ToString()),
                        planeltd = Row["planeltd"].ToString()
                    });
                }
                // Each model carries only id and planeltd; all other properties remain at their
                // defaults.
                return list;
            }
            else
                return null;
		}
		#endregion  BasicMethod
	}
}
