/*
 * Reads and writes rows of the wap_rizhi table and the wap_rizhi_view view through DbHelperSQL,
 * using a connection string looked up once from the instance name given to the constructor.
 * Single-row methods bind their values as typed SqlParameters and copy DataRow columns onto
 * wap_rizhi_Model, skipping columns whose text is empty. The list methods do one of two things:
 * they append caller-built WHERE and ORDER BY text straight into the SQL, or they pass the filter
 * to the UP_GetRecordByPage or UP_GetRecordByPageOrder procedure to get one page. GetPreNextTitle
 * runs two neighbouring-id queries and builds a small navigation fragment. The only state an
 * instance keeps is the instance name and the connection string.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.Model;
using System;

namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// Data access for wap_rizhi rows; each instance is bound to one connection string chosen at
    /// construction.
    /// </summary>
    public class wap_rizhi_DAL
    {
        /// <summary>
        /// Name used to look up the connection string; the constructor always replaces this initial
        /// value with its argument.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string that every method passes to DbHelperSQL; it is set once in the
        /// constructor and never changed afterwards.
        /// </summary>
        private string _ConnStr = "";
        public wap_rizhi_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved here once so later calls do not repeat the lookup; every query on this
            // instance goes to the same database.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(wap_rizhi_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_rizhi(");
            // The column list and the VALUES list must stay in the same order; id is left out
            // because the insert does not supply it.
            strSql.Append("userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,ischeck,ishidden,smalltype,makerid,HangBiaoShi,book_type,book_good)");
            strSql.Append(" values (");
            strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_ext,@book_size,@book_img,@book_file,@book_content,@book_re,@book_click,@book_date,@ischeck,@ishidden,@smalltype,@makerid,@HangBiaoShi,@book_type,@book_good)");
            // Running this in the same batch makes ExecuteScalar return the identity value of the
            // row just inserted instead of a row count.
            strSql.Append(";select @@IDENTITY");
            // The order of this array differs from the column list, for example @smalltype comes
            // before @ishidden. Parameters bind by name, so that is harmless, but the index
            // assignments below must follow this array and not the SQL text.
            SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_ext", SqlDbType.NVarChar),
					new SqlParameter("@book_size", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NText),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
                    new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@makerid", SqlDbType.BigInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@ishidden", SqlDbType.SmallInt),
					new SqlParameter("@book_type", SqlDbType.BigInt),
					new SqlParameter("@book_good", SqlDbType.Int)};
            // Index 16 is @ishidden and index 15 is @HangBiaoShi here; if an entry is added or
            // reordered above, these indices must be shifted to match.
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
            parameters[12].Value = model.ischeck;
            parameters[13].Value = model.smalltype;
            parameters[14].Value = model.makerid;
            parameters[15].Value = model.HangBiaoShi;
            parameters[16].Value = model.ishidden;
            parameters[17].Value = model.book_type;
            parameters[18].Value = model.book_good;
            // On success the result is the new identity value, which comes back as a numeric
            // object.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (obj == null)
            {
                // When the scalar comes back null, 1 is returned in place of a new id.
                return 1;
            }
            else
            {
                // Convert.ToInt32 throws OverflowException if the identity grows past
                // int.MaxValue, even though the id column is bound as BigInt elsewhere.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(wap_rizhi_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_rizhi set ");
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
            strSql.Append("ischeck=@ischeck,");
            strSql.Append("ishidden=@ishidden,");
            strSql.Append("smalltype=@smalltype,");
            strSql.Append("makerid=@makerid,");
            strSql.Append("HangBiaoShi=@HangBiaoShi,");
            strSql.Append("book_type=@book_type,");
            strSql.Append("book_good=@book_good");
            // If no row has this id, nothing changes; the affected-row count is not checked, so
            // the caller gets no signal.
            strSql.Append(" where id=@id  ");
            // Here @id is at index 0, so every later index is one higher than in Add. Index 17
            // (@ishidden) is bound as Int, while Add binds it as SmallInt.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_ext", SqlDbType.NVarChar),
					new SqlParameter("@book_size", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NText),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@makerid", SqlDbType.BigInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int),
                    new SqlParameter("@ishidden", SqlDbType.Int),
                    new SqlParameter("@book_type", SqlDbType.BigInt),
                    new SqlParameter("@book_good", SqlDbType.Int)};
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
            parameters[13].Value = model.ischeck;
            parameters[14].Value = model.smalltype;
            parameters[15].Value = model.makerid;
            parameters[16].Value = model.HangBiaoShi;
            parameters[17].Value = model.ishidden;
            parameters[18].Value = model.book_type;
            parameters[19].Value = model.book_good;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_rizhi ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;


            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// Compares the userid column with siteid, so a row is deleted only when both it and its id
        /// match. For example, siteid 3 with id 50 leaves row 50 in place if that row's userid is
        /// 7.
        /// </summary>
        public void Delete(long siteid, long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_rizhi ");
            strSql.Append(" where userid=@siteid and id=@id ");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = siteid;
            parameters[1].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// Adds one to a counter on a single row; the increment runs inside SQL, so calls that
        /// happen at the same time do not overwrite each other's counts.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id, string type)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_rizhi set ");
            switch (type)
            {
                // Type "0" counts a view by adding one to book_click.
                case "0":
                    //浏览
                    strSql.Append("book_click=book_click + 1 ");
                    break;
                // Type "1" counts a recommendation by adding one to book_re.
                case "1":
                    //推荐
                    strSql.Append("book_re=book_re + 1 ");
                    break;
            }
            // As in the two-key Delete, siteid is matched against the userid column.
            strSql.Append(" where userid=@siteid and id=@id  ");
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
            // long.Parse throws FormatException if siteid or id is not a whole number, so the
            // update never runs.
            parameters[0].Value = long.Parse(siteid);
            parameters[1].Value = long.Parse(id);

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public wap_rizhi_Model GetModel(long id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,ischeck,ishidden,smalltype,makerid,HangBiaoShi,book_type,book_good from wap_rizhi ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            // The model is created before the query, but it is returned only when a row is found.
            wap_rizhi_Model model = new wap_rizhi_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Only row 0 is read; because id is matched exactly, this is the single matching row.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column turns into "" through ToString, so these checks leave the model's
                // default value in place instead of letting long.Parse throw.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                if (ds.Tables[0].Rows[0]["book_classid"].ToString() != "")
                    model.book_classid = long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
                // Text columns are copied without a check, so a NULL here becomes an empty string
                // in the model.
                model.book_title = ds.Tables[0].Rows[0]["book_title"].ToString();
                model.book_author = ds.Tables[0].Rows[0]["book_author"].ToString();
                model.book_ext = ds.Tables[0].Rows[0]["book_ext"].ToString();
                model.book_size = ds.Tables[0].Rows[0]["book_size"].ToString();
                model.book_img = ds.Tables[0].Rows[0]["book_img"].ToString();
                model.book_file = ds.Tables[0].Rows[0]["book_file"].ToString();
                model.book_content = ds.Tables[0].Rows[0]["book_content"].ToString();
                if (ds.Tables[0].Rows[0]["book_re"].ToString() != "")
                    model.book_re = long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
                if (ds.Tables[0].Rows[0]["book_click"].ToString() != "")
                    model.book_click = long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
                if (ds.Tables[0].Rows[0]["book_date"].ToString() != "")
                    model.book_date = DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
                if (ds.Tables[0].Rows[0]["ishidden"].ToString() != "")
                    model.ishidden = long.Parse(ds.Tables[0].Rows[0]["ishidden"].ToString());
                if (ds.Tables[0].Rows[0]["smalltype"].ToString() != "")
                    model.smalltype = long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
                if (ds.Tables[0].Rows[0]["makerid"].ToString() != "")
                    model.makerid = long.Parse(ds.Tables[0].Rows[0]["makerid"].ToString());
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                if (ds.Tables[0].Rows[0]["book_type"].ToString() != "")
                    model.book_type = long.Parse(ds.Tables[0].Rows[0]["book_type"].ToString());
                if (ds.Tables[0].Rows[0]["book_good"].ToString() != "")
                    model.book_good = long.Parse(ds.Tables[0].Rows[0]["book_good"].ToString());
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Builds links to the previous and next visible entries of one class. It returns an empty
        /// builder when neither exists; otherwise the links are wrapped in a [div=nexttitle] block.
        /// siteid, classid and id must be numeric strings, or long.Parse throws.
        /// </summary>
        public StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            var sb = new StringBuilder();
            //上一章
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@classid", SqlDbType.BigInt),
                    new SqlParameter("@id", SqlDbType.BigInt)};
            parameters[0].Value = long.Parse(siteid);
            parameters[1].Value = long.Parse(classid);
            parameters[2].Value = long.Parse(id);
            // Previous entry: the largest id below the current one among rows with ishidden=0 and
            // ischeck=0 and the same userid and book_classid. For current id 50 with visible ids
            // 42, 47, 55 and 60, this finds 47.
            DataSet ds_Pre = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_rizhi where ishidden=0 and ischeck=0 and userid=@siteid and book_classid=@classid and id<@id order by id desc", parameters);
            if (ds_Pre.Tables[0].Rows.Count > 0)
            {
                // With rewriting on, the "[id]" placeholder in http_start is replaced, so
                // "/book-[id].html" becomes "/book-47.html". Otherwise "&amp;id=47" is appended to
                // http_start as a query argument.
                if (WapTool.ISAPI_Rewrite3_Open == "1")
                    sb.Append("<a href=\"" + http_start.Replace("[id]", ds_Pre.Tables[0].Rows[0]["id"].ToString()) + "\">");
                else
                    sb.Append("<a href=\"" + http_start + "&amp;id=" + ds_Pre.Tables[0].Rows[0]["id"].ToString() + "\">");
                // When myorder is "desc", the previous link gets the nextgo span and the next link
                // gets nextpre, which swaps the arrow labels for a list shown in reverse order.
                if (myorder == "desc")
                    sb.Append("<span id=\"nextgo\">&nbsp;</span> ");
                else
                    sb.Append("<span id=\"nextpre\">&nbsp;</span> ");
                // Square brackets in a title are swapped for full-width brackets, so the title
                // text cannot contain the bracket syntax used by the [div=nexttitle] wrapper.
                sb.Append(ds_Pre.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            //下一章
            SqlParameter[] parametersNext = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@classid", SqlDbType.BigInt),
                    new SqlParameter("@id", SqlDbType.BigInt)};
            // A second parameter array with the same three values is built for the next-entry
            // query.
            parametersNext[0].Value = long.Parse(siteid);
            parametersNext[1].Value = long.Parse(classid);
            parametersNext[2].Value = long.Parse(id);
            // Next entry: the smallest id above the current one under the same filters. With the
            // ids above, this finds 55.
            DataSet ds_Next = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_rizhi where ishidden=0 and ischeck=0 and userid=@siteid and book_classid=@classid and id>@id order by id asc", parametersNext);
            if (ds_Next.Tables[0].Rows.Count > 0)
            {
                if (WapTool.ISAPI_Rewrite3_Open == "1")
                    sb.Append("<a href=\"" + http_start.Replace("[id]", ds_Next.Tables[0].Rows[0]["id"].ToString()) + "\">");
                else
                    sb.Append("<a href=\"" + http_start + "&amp;id=" + ds_Next.Tables[0].Rows[0]["id"].ToString() + "\">");
                if (myorder == "desc")
                    sb.Append("<span id=\"nextpre\">&nbsp;</span> ");
                else
                    sb.Append("<span id=\"nextgo\">&nbsp;</span> ");
                sb.Append(ds_Next.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }
            // The wrapper is added only when at least one link was written. Insert at index 0 puts
            // the opening tag before the first link.
            if (sb.ToString() != "")
            {
                sb.Append("[/div]");
                sb.Insert(0, "[div=nexttitle]");
            }
            return sb;
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_rizhi ");
            if (strWhere.Trim() != "")
            {
                // Blank or whitespace-only strWhere means no filter, so the whole table is
                // counted.
                strSql.Append(" where " + strWhere);
            }
            // The count is read through its text form; int.Parse fails if the scalar is null.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,ischeck,ishidden,smalltype,makerid,HangBiaoShi,book_type,book_good ");
            strSql.Append(" FROM wap_rizhi ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" id,userid,book_classid,book_title,book_author,book_ext,book_size,book_img,book_file,book_content,book_re,book_click,book_date,ischeck,ishidden,smalltype,makerid,HangBiaoShi,book_type,book_good ");
            strSql.Append(" FROM wap_rizhi ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // An empty filedOrder leaves the row order to the database. Both strWhere and
            // filedOrder must be non-null.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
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
            parameters[0].Value = "wap_rizhi";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is always 0 in this class.
            parameters[4].Value = 0;
            // OrderType is bound as a Bit parameter.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 分页获取数据列表view
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, Int64 TotalCount, int OrderType)
        {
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
            parameters[0].Value = "wap_rizhi_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always an empty string from this class.
            parameters[3].Value = "";
            // TotalCount is a long but is bound as a SQL Int, so it must fit in 32 bits.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// Same paging call as the four-argument GetList but against wap_rizhi_view. Each model
        /// gets only id and book_title; every other field keeps its default.
        /// </summary>
        public List<wap_rizhi_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_rizhi_Model> list = new List<wap_rizhi_Model>();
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
            parameters[0].Value = "wap_rizhi_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // The checks cover a null DataSet, one with no tables, and an empty first table.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(new wap_rizhi_Model
                    {
                        id = long.Parse(dr["id"].ToString()),
                        book_title = dr["book_title"].ToString(),
                    });
                }
                return list;
            }
            else
            {
                // An empty page returns null, not an empty list, so callers must check for null
                // before looping.
                return null;
            }
        }
        /// <summary>
        /// 分页获取数据列表view
        /// </summary>
        public List<wap_rizhi_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, Int64 TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_rizhi_Model> list = new List<wap_rizhi_Model>();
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
            parameters[0].Value = "wap_rizhi_view";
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
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // userid, book_classid, id, ischeck, book_click and book_date are parsed
                    // without an empty check, so a NULL in any of them makes the parse throw and
                    // the whole call fails.
                    wap_rizhi_Model model = new wap_rizhi_Model
                    {
                        userid = long.Parse(dr["userid"].ToString()),
                        book_classid = long.Parse(dr["book_classid"].ToString()),
                        classname = dr["classname"].ToString(),
                        id = long.Parse(dr["id"].ToString()),
                        book_title = dr["book_title"].ToString(),
                        book_author = dr["book_author"].ToString(),
                        book_img = dr["book_img"].ToString(),
                        book_file = dr["book_file"].ToString(),
                        ischeck = long.Parse(dr["ischeck"].ToString())
                    };
                    // The nullable numeric columns are checked first, so a NULL keeps the model
                    // default rather than throwing.
                    if (dr["ishidden"].ToString() != "")
                        model.ishidden = long.Parse(dr["ishidden"].ToString());
                    model.book_click = long.Parse(dr["book_click"].ToString());
                    model.book_date = DateTime.Parse(dr["book_date"].ToString());
                    if (dr["smalltype"].ToString() != "")
                        model.smalltype = long.Parse(dr["smalltype"].ToString());
                    if (dr["book_re"].ToString() != "")
                        model.book_re = long.Parse(dr["book_re"].ToString());
                    if (dr["book_good"].ToString() != "")
                        model.book_good = long.Parse(dr["book_good"].ToString());
                    if (dr["makerid"].ToString() != "")
                        model.makerid = long.Parse(dr["makerid"].ToString());
                    //会员信息(来自wap_rizhi_view)
                    model.sex = dr["sex"].ToString();
                    model.city = dr["city"].ToString();
                    if (dr["money"].ToString() != "")
                        model.money = long.Parse(dr["money"].ToString());
                    if (dr["expr"].ToString() != "")
                        model.expr = long.Parse(dr["expr"].ToString());
                    model.headimg = dr["headimg"].ToString();
                    model.idname = dr["idname"].ToString();
                    model.isonline = dr["isonline"].ToString();
                    list.Add(model);
                }
                return list;
            }
            else
            {
                // As in the other GetListVo, no rows means null instead of an empty list.
                return null;
            }
        }
        #endregion  BasicMethod
    }
}
