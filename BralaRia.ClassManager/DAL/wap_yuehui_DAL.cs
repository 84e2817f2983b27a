/*
 * Data access for the wap_yuehui table and the wap_yuehui_view view. Every method builds SQL text,
 * hands it to DbHelperSQL with the connection string resolved once in the constructor, and turns
 * the results into models, DataSets, lists or HTML fragments. Single-row work (Add, Update,
 * Delete, GetModel, counter increments) runs parameterised statements. Filtered, sorted and paged
 * reads either append caller-supplied clause text or call the UP_GetRecordByPage and
 * UP_GetRecordByPageOrder procedures. The two GetPreNextTitle overloads run two neighbour queries
 * and build the previous and next links that a detail page shows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:wap_yuehui
    /// </summary>
    public class wap_yuehui_DAL
    {
        /// <summary>
        /// Initial instance name only; the constructor overwrites it before any connection string
        /// is looked up, so this value never reaches GetConnectionString.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Holds the connection string every method passes to DbHelperSQL; it is set once in the
        /// constructor and never changed afterwards.
        /// </summary>
        string _ConnStr = "";
        public wap_yuehui_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is resolved here once, so a changed configuration entry is not
            // seen by an instance that already exists.
            _ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
        }//end:wap_yuehui_DAL
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_yuehui_Model model)
        {
            // Insert and identity lookup go in one batch, so ExecuteScalar returns the value of
            // the trailing select @@IDENTITY rather than a row count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_yuehui(");
            strSql.Append("siteid,userid,nickname,classid,yh_title,yh_type,yh_city,yh_age,yh_sex,yh_people,yh_plan,yh_address,yh_time,yh_re,yh_click,yh_date,yh_good,yh_top,ischeck,smalltype,makerid,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@userid,@nickname,@classid,@yh_title,@yh_type,@yh_city,@yh_age,@yh_sex,@yh_people,@yh_plan,@yh_address,@yh_time,@yh_re,@yh_click,@yh_date,@yh_good,@yh_top,@ischeck,@smalltype,@makerid,@HangBiaoShi)");
            strSql.Append(";select @@IDENTITY");
            // The array order must match the index assignments below, which start at siteid; id is
            // omitted because the database generates it.
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@yh_title", SqlDbType.NVarChar),
					new SqlParameter("@yh_type", SqlDbType.NVarChar),
					new SqlParameter("@yh_city", SqlDbType.NVarChar),
					new SqlParameter("@yh_age", SqlDbType.NVarChar),
					new SqlParameter("@yh_sex", SqlDbType.NVarChar),
					new SqlParameter("@yh_people", SqlDbType.Int),
					new SqlParameter("@yh_plan", SqlDbType.NVarChar),
					new SqlParameter("@yh_address", SqlDbType.NVarChar),
					new SqlParameter("@yh_time", SqlDbType.NVarChar),
					new SqlParameter("@yh_re", SqlDbType.BigInt),
					new SqlParameter("@yh_click", SqlDbType.BigInt),
					new SqlParameter("@yh_date", SqlDbType.DateTime),
					new SqlParameter("@yh_good", SqlDbType.Int),
					new SqlParameter("@yh_top", SqlDbType.Int),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@makerid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // Each index here must line up with the parameter declared at the same position above;
            // a shifted index would write a value into the wrong column.
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.nickname;
            parameters[3].Value = model.classid;
            parameters[4].Value = model.yh_title;
            parameters[5].Value = model.yh_type;
            parameters[6].Value = model.yh_city;
            parameters[7].Value = model.yh_age;
            parameters[8].Value = model.yh_sex;
            parameters[9].Value = model.yh_people;
            parameters[10].Value = model.yh_plan;
            parameters[11].Value = model.yh_address;
            parameters[12].Value = model.yh_time;
            parameters[13].Value = model.yh_re;
            parameters[14].Value = model.yh_click;
            parameters[15].Value = model.yh_date;
            parameters[16].Value = model.yh_good;
            parameters[17].Value = model.yh_top;
            parameters[18].Value = model.ischeck;
            parameters[19].Value = model.smalltype;
            parameters[20].Value = model.makerid;
            parameters[21].Value = model.HangBiaoShi;
            // ExecuteScalar returns the first column of the last result set, here the new identity
            // value produced by the appended select.
            object obj = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null scalar gives a return value of 1 instead of an id, so callers cannot tell
            // this case from a real row whose id is 1.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // @@IDENTITY arrives as a numeric value and Convert.ToInt32 narrows it; an
                // identity above int.MaxValue throws OverflowException even though the insert has
                // already happened.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_yuehui_Model model)
        {
            // Overwrites all 22 data columns of the row whose id matches model.id, so a model with
            // unset fields writes their default values over the stored ones.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_yuehui set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("userid=@userid,");
            strSql.Append("nickname=@nickname,");
            strSql.Append("classid=@classid,");
            strSql.Append("yh_title=@yh_title,");
            strSql.Append("yh_type=@yh_type,");
            strSql.Append("yh_city=@yh_city,");
            strSql.Append("yh_age=@yh_age,");
            strSql.Append("yh_sex=@yh_sex,");
            strSql.Append("yh_people=@yh_people,");
            strSql.Append("yh_plan=@yh_plan,");
            strSql.Append("yh_address=@yh_address,");
            strSql.Append("yh_time=@yh_time,");
            strSql.Append("yh_re=@yh_re,");
            strSql.Append("yh_click=@yh_click,");
            strSql.Append("yh_date=@yh_date,");
            strSql.Append("yh_good=@yh_good,");
            strSql.Append("yh_top=@yh_top,");
            strSql.Append("ischeck=@ischeck,");
            strSql.Append("smalltype=@smalltype,");
            strSql.Append("makerid=@makerid,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            strSql.Append(" where id=@id  ");
            // Here @id comes first, so every index below is one higher than the same column in
            // Add.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@yh_title", SqlDbType.NVarChar),
					new SqlParameter("@yh_type", SqlDbType.NVarChar),
					new SqlParameter("@yh_city", SqlDbType.NVarChar),
					new SqlParameter("@yh_age", SqlDbType.NVarChar),
					new SqlParameter("@yh_sex", SqlDbType.NVarChar),
					new SqlParameter("@yh_people", SqlDbType.Int),
					new SqlParameter("@yh_plan", SqlDbType.NVarChar),
					new SqlParameter("@yh_address", SqlDbType.NVarChar),
					new SqlParameter("@yh_time", SqlDbType.NVarChar),
					new SqlParameter("@yh_re", SqlDbType.BigInt),
					new SqlParameter("@yh_click", SqlDbType.BigInt),
					new SqlParameter("@yh_date", SqlDbType.DateTime),
					new SqlParameter("@yh_good", SqlDbType.Int),
					new SqlParameter("@yh_top", SqlDbType.Int),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@makerid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.userid;
            parameters[3].Value = model.nickname;
            parameters[4].Value = model.classid;
            parameters[5].Value = model.yh_title;
            parameters[6].Value = model.yh_type;
            parameters[7].Value = model.yh_city;
            parameters[8].Value = model.yh_age;
            parameters[9].Value = model.yh_sex;
            parameters[10].Value = model.yh_people;
            parameters[11].Value = model.yh_plan;
            parameters[12].Value = model.yh_address;
            parameters[13].Value = model.yh_time;
            parameters[14].Value = model.yh_re;
            parameters[15].Value = model.yh_click;
            parameters[16].Value = model.yh_date;
            parameters[17].Value = model.yh_good;
            parameters[18].Value = model.yh_top;
            parameters[19].Value = model.ischeck;
            parameters[20].Value = model.smalltype;
            parameters[21].Value = model.makerid;
            parameters[22].Value = model.HangBiaoShi;

            // The affected-row count is discarded, so an id that matches no row finishes without
            // any sign of it.
            BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_yuehui ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// Deletes only when both siteid and id match; a matching id under a different siteid is
        /// left untouched and no error is raised.
        /// </summary>
        public void Delete(long siteid, long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_yuehui ");
            strSql.Append(" where siteid=@siteid and id=@id ");
            SqlParameter[] parameters = {
					  new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)	};
            parameters[0].Value = siteid;
            parameters[1].Value = id;

            BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_yuehui_Model GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            // Reads all columns of the row with the given id; top 1 caps the result at one row
            // even if ids repeat.
            strSql.Append("select  top 1 id,siteid,userid,nickname,classid,yh_title,yh_type,yh_city,yh_age,yh_sex,yh_people,yh_plan,yh_address,yh_time,yh_re,yh_click,yh_date,yh_good,yh_top,ischeck,smalltype,makerid,HangBiaoShi from wap_yuehui ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            BralaRia.ClassManager.Model.wap_yuehui_Model model = new BralaRia.ClassManager.Model.wap_yuehui_Model();
            DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When no row matches, the method returns null rather than an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DBNull column turns into "" through ToString, so each numeric field is parsed
                // only when non-empty; otherwise the model keeps its default, e.g. a NULL yh_click
                // leaves model.yh_click at its initial value.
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
                // String columns are copied without the empty check, so a NULL nickname becomes ""
                // rather than null.
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                if (ds.Tables[0].Rows[0]["classid"].ToString() != "")
                {
                    model.classid = long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
                }
                model.yh_title = ds.Tables[0].Rows[0]["yh_title"].ToString();
                model.yh_type = ds.Tables[0].Rows[0]["yh_type"].ToString();
                model.yh_city = ds.Tables[0].Rows[0]["yh_city"].ToString();
                model.yh_age = ds.Tables[0].Rows[0]["yh_age"].ToString();
                model.yh_sex = ds.Tables[0].Rows[0]["yh_sex"].ToString();
                if (ds.Tables[0].Rows[0]["yh_people"].ToString() != "")
                {
                    // yh_people is written as an Int parameter but read back through long.Parse
                    // into the model field.
                    model.yh_people = long.Parse(ds.Tables[0].Rows[0]["yh_people"].ToString());
                }
                model.yh_plan = ds.Tables[0].Rows[0]["yh_plan"].ToString();
                model.yh_address = ds.Tables[0].Rows[0]["yh_address"].ToString();
                model.yh_time = ds.Tables[0].Rows[0]["yh_time"].ToString();
                if (ds.Tables[0].Rows[0]["yh_re"].ToString() != "")
                {
                    model.yh_re = long.Parse(ds.Tables[0].Rows[0]["yh_re"].ToString());
                }
                if (ds.Tables[0].Rows[0]["yh_click"].ToString() != "")
                {
                    model.yh_click = long.Parse(ds.Tables[0].Rows[0]["yh_click"].ToString());
                }
                if (ds.Tables[0].Rows[0]["yh_date"].ToString() != "")
                {
                    // The date makes a round trip through DateTime.ToString and DateTime.Parse,
                    // both of which use the current culture.
                    model.yh_date = DateTime.Parse(ds.Tables[0].Rows[0]["yh_date"].ToString());
                }
                if (ds.Tables[0].Rows[0]["yh_good"].ToString() != "")
                {
                    model.yh_good = long.Parse(ds.Tables[0].Rows[0]["yh_good"].ToString());
                }
                if (ds.Tables[0].Rows[0]["yh_top"].ToString() != "")
                {
                    model.yh_top = long.Parse(ds.Tables[0].Rows[0]["yh_top"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                {
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
                }
                if (ds.Tables[0].Rows[0]["smalltype"].ToString() != "")
                {
                    model.smalltype = long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
                }
                if (ds.Tables[0].Rows[0]["makerid"].ToString() != "")
                {
                    model.makerid = long.Parse(ds.Tables[0].Rows[0]["makerid"].ToString());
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
        /// 更新操作
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_yuehui set ");
            // The switch chooses only a fixed column name, so type never enters the SQL text: "0"
            // gives yh_click, "1" gives xi, "2" gives nu.
            switch (type)
            {
                case "0":
                    strSql.Append("yh_click=yh_click + 1 ");
                    break;
                case "1":
                    strSql.Append("xi=xi + 1 ");
                    break;
                case "2":
                    strSql.Append("nu=nu + 1 ");
                    break;
                // Any other value, including null or an empty string, increments han.
                default:
                    strSql.Append("han=han + 1 ");
                    break;
            }
            // The siteid argument is compared with the userid column, not the siteid column.
            strSql.Append(" where userid=@siteid and id=@id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
            // String arguments go into BigInt parameters and are converted when the command
            // executes.
            parameters[0].Value = siteid;
            parameters[1].Value = id;
            BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        ///获得上一篇/下一篇
        /// </summary>
        public StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            StringBuilder strReturn = new StringBuilder();
            SqlParameter[] parameters ={ };
            DataSet ds;
            // long.Parse turns siteid, classid and id into numbers before they are joined into the
            // SQL, so a non-numeric argument throws FormatException before any query runs; e.g. id
            // "8" among ids 5, 8, 12 selects 5 here.
            ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,classid,yh_title from wap_yuehui where userid=" + long.Parse(siteid) + " and classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The link is made by appending the neighbour's id to http_start as an &amp;id=
                // query parameter.
                strReturn.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
                // With myorder "desc" the lower-id neighbour is labelled nextgo and the higher-id
                // one nextpre; any other value reverses the labels.
                if (myorder == "desc")
                {
                    strReturn.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                else
                {
                    strReturn.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                // Square brackets in the title become full-width brackets, so a title cannot
                // contain the [div] bracket syntax that wraps the output below.
                strReturn.Append(ds.Tables[0].Rows[0]["yh_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            DataSet ds2;
            // Same query with the comparison and sort reversed, e.g. id 8 among 5, 8, 12 selects
            // 12.
            ds2 = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,classid,yh_title from wap_yuehui where userid=" + long.Parse(siteid) + " and classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc", parameters);
            if (ds2.Tables[0].Rows.Count > 0)
            {
                strReturn.Append("<a href=\"" + http_start + "&amp;id=" + ds2.Tables[0].Rows[0]["id"].ToString() + "\">");
                if (myorder == "desc")
                {
                    strReturn.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                else
                {
                    strReturn.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                strReturn.Append(ds2.Tables[0].Rows[0]["yh_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            // The wrapper is added only when at least one neighbour was found; otherwise an empty
            // builder is returned.
            if (strReturn.ToString() != "")
            {
                strReturn.Append("[/div]");
                // Insert at position 0 puts the opening tag in front of the links that are already
                // appended, matching the closing tag appended just above.
                strReturn.Insert(0, "[div=nexttitle]");
            }
            return strReturn;
        }
        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_yuehui ");
            // strWhere is appended verbatim as the WHERE body; an empty or blank string counts all
            // rows, and null throws NullReferenceException on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar count is parsed as an int through its string form.
            return int.Parse(BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,siteid,userid,nickname,classid,yh_title,yh_type,yh_city,yh_age,yh_sex,yh_people,yh_plan,yh_address,yh_time,yh_re,yh_click,yh_date,yh_good,yh_top,ischeck,smalltype,makerid,HangBiaoShi ");
            strSql.Append(" FROM wap_yuehui ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or below leaves out the TOP clause and returns all rows; e.g. Top 10,
            // strWhere "siteid=1", filedOrder "id desc" gives select top 10 ... where siteid=1
            // order by id desc.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,siteid,userid,nickname,classid,yh_title,yh_type,yh_city,yh_age,yh_sex,yh_people,yh_plan,yh_address,yh_time,yh_re,yh_click,yh_date,yh_good,yh_top,ischeck,smalltype,makerid,HangBiaoShi ");
            strSql.Append(" FROM wap_yuehui ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (filedOrder.Trim() != "")
            {
                // filedOrder is appended as written, so it may list several columns with
                // directions; blank means no ORDER BY.
                strSql.Append(" order by " + filedOrder);
            }
            return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The procedure is called through an EXEC statement in text mode, so the arguments
            // bind to its parameters in the order listed here.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // Paging runs on wap_yuehui_view keyed by id, not on the base table.
            parameters[0].Value = "wap_yuehui_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount 0 is passed, the same value the later overloads label as skipping the
            // dynamic count.
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike UP_GetRecordByPage, this procedure takes the selected columns, the sort
            // column and a total row count from the caller.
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
            parameters[0].Value = "wap_yuehui_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always passed as an empty string.
            parameters[3].Value = "";
            // The caller supplies TotalCount, since IsReCount is 0 and no count is requested here;
            // the long arguments are placed in Int parameters.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0; //不进行动态统计
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获取列表vo列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_yuehui_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_yuehui_Model> lii = new List<BralaRia.ClassManager.Model.wap_yuehui_Model>();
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
            parameters[0].Value = "wap_yuehui_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0; //不进行动态统计
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null DataSet, a DataSet without tables and an empty first table all lead to the
            // null return below.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_yuehui_Model mii = new BralaRia.ClassManager.Model.wap_yuehui_Model();
                    // ShowFldName must select classid, classname, id, ischeck, yh_title, yh_type,
                    // yh_click, yh_top, yh_good and yh_date, or the column lookup throws;
                    // classname comes from the view.
                    mii.classid = long.Parse(dr["classid"].ToString());
                    mii.classname = dr["classname"].ToString();
                    mii.id = long.Parse(dr["id"].ToString());
                    // Unlike GetModel, these numeric columns are parsed without an empty check, so
                    // a NULL in any of them makes long.Parse throw.
                    mii.ischeck = long.Parse(dr["ischeck"].ToString());
                    mii.yh_title = dr["yh_title"].ToString();
                    mii.yh_type = dr["yh_type"].ToString();
                    mii.yh_click = long.Parse(dr["yh_click"].ToString());
                    mii.yh_top = long.Parse(dr["yh_top"].ToString());
                    mii.yh_good = long.Parse(dr["yh_good"].ToString());
                    // Only yh_date gets the empty check; a NULL date leaves the model's default
                    // value.
                    if (dr["yh_date"].ToString() != "")
                    {
                        mii.yh_date = DateTime.Parse(dr["yh_date"].ToString());
                    }
                    lii.Add(mii);
                }
                return lii;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取列表vo
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_yuehui_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_yuehui_Model> lii = new List<BralaRia.ClassManager.Model.wap_yuehui_Model>();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_yuehui_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_yuehui_Model mii = new BralaRia.ClassManager.Model.wap_yuehui_Model();
                    mii.id = long.Parse(dr["id"].ToString());
                    mii.yh_title = dr["yh_title"].ToString();
                    lii.Add(mii);
                }
                return lii;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///获得上一篇/下一篇
        /// </summary>
        public StringBuilder GetPreNextTitle(string ver, string lang, string http_start, string siteid, string classid, string id, string myorder)
        {
            StringBuilder strReturn = new StringBuilder();
            SqlParameter[] parameters ={ };
            DataSet ds;
            // Only rows with ischeck=0 are candidates, so a neighbour with any other ischeck value
            // is skipped and the next qualifying id is used.
            ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,siteid,classid,yh_title from wap_yuehui where ischeck=0 and siteid=" + long.Parse(siteid) + " and classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc", parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // When the rewrite flag is "1", http_start is treated as a template and "[id]" is
                // replaced with the neighbour's id, e.g. "/yh/[id].html" with id 42 gives
                // "/yh/42.html"; otherwise &amp;id= is appended.
                if (BralaRia.ClassManager.Tool.WapTool.ISAPI_Rewrite3_Open == "1")
                {
                    strReturn.Append("<a href=\"" + http_start.Replace("[id]", ds.Tables[0].Rows[0]["id"].ToString()) + "\">");
                }
                else
                {
                    strReturn.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
                }
                // Labels follow the same rule as the other overload: with "desc" the lower-id
                // neighbour is nextgo.
                if (myorder == "desc")
                {
                    strReturn.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                else
                {
                    strReturn.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                // This overload copies titles without replacing square brackets.
                strReturn.Append(ds.Tables[0].Rows[0]["yh_title"].ToString() + "</a><br/>");
            }
            DataSet ds2;
            ds2 = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,siteid,classid,yh_title from wap_yuehui where ischeck=0 and siteid=" + long.Parse(siteid) + " and classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc", parameters);
            if (ds2.Tables[0].Rows.Count > 0)
            {
                if (BralaRia.ClassManager.Tool.WapTool.ISAPI_Rewrite3_Open == "1")
                {
                    strReturn.Append("<a href=\"" + http_start.Replace("[id]", ds2.Tables[0].Rows[0]["id"].ToString()) + "\">");
                }
                else
                {
                    strReturn.Append("<a href=\"" + http_start + "&amp;id=" + ds2.Tables[0].Rows[0]["id"].ToString() + "\">");
                }
                if (myorder == "desc")
                {
                    strReturn.Append("<span id=\"nextpre\">&nbsp;</span> ");
                }
                else
                {
                    strReturn.Append("<span id=\"nextgo\">&nbsp;</span> ");
                }
                // The higher-id link has no trailing <br/>; the ver branch below supplies the
                // ending.
                strReturn.Append(ds2.Tables[0].Rows[0]["yh_title"].ToString() + "</a>");
            }
            if (strReturn.ToString() != "")
            {
                // With ver "1" the output is only followed by a line break; any other ver wraps
                // both links in a nexttitle div.
                if (ver == "1")
                {
                    strReturn.Append("<br/>");
                }
                else
                {
                    strReturn.Append("</div>");
                    // Inserted at position 0 so the opening div comes before the links that are
                    // already in the builder.
                    strReturn.Insert(0, "<div class=\"nexttitle\">");
                }
            }
            return strReturn;
        }
        #endregion  BasicMethod
    }
}
