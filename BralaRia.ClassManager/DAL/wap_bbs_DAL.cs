/*
 * Reads and writes rows of the wap_bbs table, mapping them to and from wap_bbs_Model through
 * DbHelperSQL calls that all use the connection string resolved once in the constructor. Add,
 * Update, Delete and GetModel(long) bind every value as a SqlParameter. The count, list and
 * neighbour queries splice caller-supplied where and order text straight into the SQL, so that
 * text must already be a valid SQL fragment. Paged reads go through the UP_GetRecordByPage and
 * UP_GetRecordByPageOrder procedures against wap_bbs_view or wap_bbs. Every method that builds
 * models or title links rewrites "[img]face/" to "[img]/bbs/face/" in book_title, and
 * UpdateXiNuHan changes a single counter column in place instead of writing a whole model.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:wap_bbs_DAL
    /// </summary>
    public class wap_bbs_DAL
    {
        /// <summary>
        /// The initializer value only survives until the constructor body runs, because the only
        /// constructor always overwrites it with its argument.
        /// </summary>
        private readonly string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string passed to every DbHelperSQL call in this class; it is fixed for the
        /// lifetime of the instance.
        /// </summary>
        private readonly string _ConnStr = "";
        public wap_bbs_DAL(string InstanceName)
        {
            // The instance name is stored first because the next line uses it as the key for
            // looking up the connection string.
            this._InstanceName = InstanceName;
            // Resolved once here, so one instance always talks to the database chosen at
            // construction; create another instance to use a different one.
            this._ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(this._InstanceName);
        }

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public Int64 Add(BralaRia.ClassManager.Model.wap_bbs_Model model)
        {
            // Inserts one row and returns the value of @@IDENTITY read back by the same batch. The
            // id column is not in the list, so the database assigns it and model.id is ignored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into wap_bbs(");
            // Column list and values list must stay in the same order, because the insert pairs
            // them by position, not by name.
            strSql.Append("userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,sysid,reDate,reShow,suport,oppose,topic,islock,ischeck,isVote,whylock,sendMoney,hasMoney,isdown,smalltype,HangBiaoShi,viewtype,viewmoney,freeMoney,freeLeftMoney,freeRule,book_img,MarkSixBetID,MarkSixWin)");
            strSql.Append(" values (");
            strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_pub,@book_content,@book_re,@book_click,@book_date,@book_good,@book_top,@sysid,@reDate,@reShow,@suport,@oppose,@topic,@islock,@ischeck,@isVote,@whylock,@sendMoney,@hasMoney,@isdown,@smalltype,@HangBiaoShi,@viewtype,@viewmoney,@freeMoney,@freeLeftMoney,@freeRule,@book_img,@MarkSixBetID,@MarkSixWin)");
            // Appending "select @@IDENTITY" to the same command makes ExecuteScalar return the
            // identity created by this insert on the same connection.
            strSql.Append(";select @@IDENTITY");
            // SqlClient binds these by the @name in the text, but the index assignments below
            // address this array by position, so adding a column means updating the array, the
            // indexes and both SQL lists together.
            SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt,8),
					new SqlParameter("@book_classid", SqlDbType.BigInt,8),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_pub", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt,8),
					new SqlParameter("@book_click", SqlDbType.BigInt,8),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@book_good", SqlDbType.Int,4),
					new SqlParameter("@book_top", SqlDbType.Int,4),
					new SqlParameter("@sysid", SqlDbType.BigInt,8),
					new SqlParameter("@reDate", SqlDbType.DateTime),
					new SqlParameter("@reShow", SqlDbType.Int,4),
					new SqlParameter("@suport", SqlDbType.BigInt,8),
					new SqlParameter("@oppose", SqlDbType.BigInt,8),
					new SqlParameter("@topic", SqlDbType.BigInt,8),
					new SqlParameter("@islock", SqlDbType.SmallInt,2),
					new SqlParameter("@ischeck", SqlDbType.SmallInt,2),
					new SqlParameter("@isVote", SqlDbType.Int,4),
					new SqlParameter("@whylock", SqlDbType.NVarChar),
					new SqlParameter("@sendMoney", SqlDbType.Int,4),
					new SqlParameter("@hasMoney", SqlDbType.Int,4),
					new SqlParameter("@isdown", SqlDbType.SmallInt,2),
					new SqlParameter("@smalltype", SqlDbType.BigInt,8),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int,4),
					new SqlParameter("@viewtype", SqlDbType.BigInt,8),
					new SqlParameter("@viewmoney", SqlDbType.BigInt,8),
					new SqlParameter("@freeMoney", SqlDbType.BigInt,8),
					new SqlParameter("@freeLeftMoney", SqlDbType.BigInt,8),
					new SqlParameter("@freeRule", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NVarChar),
					new SqlParameter("@MarkSixBetID", SqlDbType.BigInt,8),
					new SqlParameter("@MarkSixWin", SqlDbType.BigInt,8)};
            // Index n here must be the nth entry in the array above; for example parameters[8] is
            // @book_date, so a shift of one index would write each value into the neighbouring
            // column.
            parameters[0].Value = model.userid;
            parameters[1].Value = model.book_classid;
            parameters[2].Value = model.book_title;
            parameters[3].Value = model.book_author;
            parameters[4].Value = model.book_pub;
            parameters[5].Value = model.book_content;
            parameters[6].Value = model.book_re;
            parameters[7].Value = model.book_click;
            parameters[8].Value = model.book_date;
            parameters[9].Value = model.book_good;
            parameters[10].Value = model.book_top;
            parameters[11].Value = model.sysid;
            parameters[12].Value = model.reDate;
            parameters[13].Value = model.reShow;
            parameters[14].Value = model.suport;
            parameters[15].Value = model.oppose;
            parameters[16].Value = model.topic;
            parameters[17].Value = model.islock;
            parameters[18].Value = model.ischeck;
            parameters[19].Value = model.isVote;
            parameters[20].Value = model.whylock;
            parameters[21].Value = model.sendMoney;
            parameters[22].Value = model.hasMoney;
            parameters[23].Value = model.isdown;
            parameters[24].Value = model.smalltype;
            parameters[25].Value = model.HangBiaoShi;
            parameters[26].Value = model.viewtype;
            parameters[27].Value = model.viewmoney;
            parameters[28].Value = model.freeMoney;
            parameters[29].Value = model.freeLeftMoney;
            parameters[30].Value = model.freeRule;
            parameters[31].Value = model.book_img;
            parameters[32].Value = model.MarkSixBetID;
            parameters[33].Value = model.MarkSixWin;


            // Runs the insert and the identity select as one text batch with the bound parameters.
            object obj = DbHelperSQL.ExecuteScalar(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null scalar is mapped to the fixed value 1 instead of an exception, so callers
            // receive 1 whenever no identity value comes back.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // Convert.ToInt64 accepts the numeric type SQL Server returns for @@IDENTITY; for
                // example a result of 1057 comes back as 1057L.
                return Convert.ToInt64(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_bbs_Model model)
        {
            // Overwrites every listed column of the row whose id is model.id. The counters are
            // written too, so a model loaded earlier will replace book_click, book_re and similar
            // values with its own copies; use UpdateXiNuHan to change a single counter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_bbs set ");
            strSql.Append("userid=@userid,");
            strSql.Append("book_classid=@book_classid,");
            strSql.Append("book_title=@book_title,");
            strSql.Append("book_author=@book_author,");
            strSql.Append("book_pub=@book_pub,");
            strSql.Append("book_content=@book_content,");
            strSql.Append("book_re=@book_re,");
            strSql.Append("book_click=@book_click,");
            strSql.Append("book_date=@book_date,");
            strSql.Append("book_good=@book_good,");
            strSql.Append("book_top=@book_top,");
            strSql.Append("sysid=@sysid,");
            strSql.Append("reDate=@reDate,");
            strSql.Append("reShow=@reShow,");
            strSql.Append("suport=@suport,");
            strSql.Append("oppose=@oppose,");
            strSql.Append("topic=@topic,");
            strSql.Append("islock=@islock,");
            strSql.Append("ischeck=@ischeck,");
            strSql.Append("isVote=@isVote,");
            strSql.Append("whylock=@whylock,");
            strSql.Append("sendMoney=@sendMoney,");
            strSql.Append("hasMoney=@hasMoney,");
            strSql.Append("isdown=@isdown,");
            strSql.Append("smalltype=@smalltype,");
            strSql.Append("viewtype=@viewtype,");
            strSql.Append("viewmoney=@viewmoney,");
            strSql.Append("HangBiaoShi=@HangBiaoShi,");
            strSql.Append("freeMoney=@freeMoney,");
            strSql.Append("freeLeftMoney=@freeLeftMoney,");
            strSql.Append("freeRule=@freeRule,");
            strSql.Append("book_img=@book_img,");
            strSql.Append("MarkSixBetID=@MarkSixBetID,");
            strSql.Append("MarkSixWin=@MarkSixWin");
            // Only the row matching model.id changes; if no row has that id the statement affects
            // nothing and raises no error.
            strSql.Append(" where id=@id  ");
            // Here @id comes first, so every later index is one higher than in Add. @HangBiaoShi
            // also sits after @viewmoney, which matches the assignment indexes below.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt,8),
					new SqlParameter("@userid", SqlDbType.BigInt,8),
					new SqlParameter("@book_classid", SqlDbType.BigInt,8),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_pub", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt,8),
					new SqlParameter("@book_click", SqlDbType.BigInt,8),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@book_good", SqlDbType.Int,4),
					new SqlParameter("@book_top", SqlDbType.Int,4),
					new SqlParameter("@sysid", SqlDbType.BigInt,8),
					new SqlParameter("@reDate", SqlDbType.DateTime),
					new SqlParameter("@reShow", SqlDbType.Int,4),
					new SqlParameter("@suport", SqlDbType.BigInt,8),
					new SqlParameter("@oppose", SqlDbType.BigInt,8),
					new SqlParameter("@topic", SqlDbType.BigInt,8),
					new SqlParameter("@islock", SqlDbType.SmallInt,2),
					new SqlParameter("@ischeck", SqlDbType.SmallInt,2),
					new SqlParameter("@isVote", SqlDbType.Int,4),
					new SqlParameter("@whylock", SqlDbType.NVarChar),
					new SqlParameter("@sendMoney", SqlDbType.Int,4),
					new SqlParameter("@hasMoney", SqlDbType.Int,4),
					new SqlParameter("@isdown", SqlDbType.SmallInt,2),
					new SqlParameter("@smalltype", SqlDbType.BigInt,8),
					new SqlParameter("@viewtype", SqlDbType.BigInt,8),
					new SqlParameter("@viewmoney", SqlDbType.BigInt,8),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int,4),
					new SqlParameter("@freeMoney", SqlDbType.BigInt,8),
					new SqlParameter("@freeLeftMoney", SqlDbType.BigInt,8),
					new SqlParameter("@freeRule", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NVarChar),
					new SqlParameter("@MarkSixBetID", SqlDbType.BigInt,8),
					new SqlParameter("@MarkSixWin", SqlDbType.BigInt,8)};
            // Positions follow this array, not the order of the SET list; for example index 28 is
            // @HangBiaoShi here, while in Add that position holds @freeMoney.
            parameters[0].Value = model.id;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.book_classid;
            parameters[3].Value = model.book_title;
            parameters[4].Value = model.book_author;
            parameters[5].Value = model.book_pub;
            parameters[6].Value = model.book_content;
            parameters[7].Value = model.book_re;
            parameters[8].Value = model.book_click;
            parameters[9].Value = model.book_date;
            parameters[10].Value = model.book_good;
            parameters[11].Value = model.book_top;
            parameters[12].Value = model.sysid;
            parameters[13].Value = model.reDate;
            parameters[14].Value = model.reShow;
            parameters[15].Value = model.suport;
            parameters[16].Value = model.oppose;
            parameters[17].Value = model.topic;
            parameters[18].Value = model.islock;
            parameters[19].Value = model.ischeck;
            parameters[20].Value = model.isVote;
            parameters[21].Value = model.whylock;
            parameters[22].Value = model.sendMoney;
            parameters[23].Value = model.hasMoney;
            parameters[24].Value = model.isdown;
            parameters[25].Value = model.smalltype;
            parameters[26].Value = model.viewtype;
            parameters[27].Value = model.viewmoney;
            parameters[28].Value = model.HangBiaoShi;
            parameters[29].Value = model.freeMoney;
            parameters[30].Value = model.freeLeftMoney;
            parameters[31].Value = model.freeRule;
            parameters[32].Value = model.book_img;
            parameters[33].Value = model.MarkSixBetID;
            parameters[34].Value = model.MarkSixWin;


            // The row count from ExecuteNonQuery is discarded, so callers cannot tell from this
            // method whether a row was updated.
            DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {

            // Deletes by primary key alone, with no check on which site the row belongs to.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_bbs ");
            // If no row matches, the delete removes nothing and no error is raised.
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;


            DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {

            // The siteid argument is compared with the userid column, so a row is removed only
            // when both the id and its owning userid match.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_bbs ");
            // For example Delete(3, 42) removes row 42 only if its userid is 3; otherwise nothing
            // is removed.
            strSql.Append(" where userid=@siteid and id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)	};
            parameters[0].Value = siteid;
            parameters[1].Value = id;


            DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_bbs_Model GetModel(long id)
        {

            // Loads the row with the given id and returns null when there is none. Each nullable
            // numeric or date column is copied only when its text is non-empty, so a NULL leaves
            // the model's default value in place.
            StringBuilder strSql = new StringBuilder();
            // This select also reads makerid and myGetMoney, which Add and Update never write;
            // makerid is not copied into the model below.
            strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,sysid,reDate,reShow,suport,oppose,topic,islock,ischeck,isVote,whylock,sendMoney,hasMoney,isdown,smalltype,HangBiaoShi,makerid,viewtype,viewmoney,freeMoney,freeLeftMoney,freeRule,myGetMoney,book_img,MarkSixBetID,MarkSixWin from wap_bbs ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            // The model is created before the query runs, but it is returned only when a row
            // exists; otherwise the method returns null.
            BralaRia.ClassManager.Model.wap_bbs_Model model = new BralaRia.ClassManager.Model.wap_bbs_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // The id filter together with "top 1" means at most one row is read.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DBNull.ToString() yields an empty string, so this test is how NULL columns are
                // skipped instead of being passed to long.Parse, which would throw
                // FormatException.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["book_classid"].ToString() != "")
                {
                    model.book_classid = long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
                }
                // Older face-image tags are rewritten to the /bbs/ path when loaded; for example
                // "[img]face/1.gif" becomes "[img]/bbs/face/1.gif". Only the loaded copy changes,
                // but a later Update writes the rewritten title back to the row.
                model.book_title = ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[img]face/", "[img]/bbs/face/");
                model.book_author = ds.Tables[0].Rows[0]["book_author"].ToString();
                model.book_pub = ds.Tables[0].Rows[0]["book_pub"].ToString();
                // Text columns are copied without a check, so a NULL becomes an empty string
                // rather than null.
                model.book_content = ds.Tables[0].Rows[0]["book_content"].ToString();
                if (ds.Tables[0].Rows[0]["book_re"].ToString() != "")
                {
                    model.book_re = long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
                }
                if (ds.Tables[0].Rows[0]["book_click"].ToString() != "")
                {
                    model.book_click = long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
                }
                // The date is parsed from the DataRow value's ToString text, which relies on
                // DateTime.Parse accepting the same culture format that ToString produced.
                if (ds.Tables[0].Rows[0]["book_date"].ToString() != "")
                {
                    model.book_date = DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
                }
                if (ds.Tables[0].Rows[0]["book_good"].ToString() != "")
                {
                    model.book_good = long.Parse(ds.Tables[0].Rows[0]["book_good"].ToString());
                }
                if (ds.Tables[0].Rows[0]["book_top"].ToString() != "")
                {
                    model.book_top = long.Parse(ds.Tables[0].Rows[0]["book_top"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sysid"].ToString() != "")
                {
                    model.sysid = long.Parse(ds.Tables[0].Rows[0]["sysid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["reDate"].ToString() != "")
                {
                    model.reDate = DateTime.Parse(ds.Tables[0].Rows[0]["reDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["reShow"].ToString() != "")
                {
                    model.reShow = long.Parse(ds.Tables[0].Rows[0]["reShow"].ToString());
                }
                if (ds.Tables[0].Rows[0]["suport"].ToString() != "")
                {
                    model.suport = long.Parse(ds.Tables[0].Rows[0]["suport"].ToString());
                }
                if (ds.Tables[0].Rows[0]["oppose"].ToString() != "")
                {
                    model.oppose = long.Parse(ds.Tables[0].Rows[0]["oppose"].ToString());
                }
                if (ds.Tables[0].Rows[0]["topic"].ToString() != "")
                {
                    model.topic = long.Parse(ds.Tables[0].Rows[0]["topic"].ToString());
                }
                if (ds.Tables[0].Rows[0]["islock"].ToString() != "")
                {
                    model.islock = long.Parse(ds.Tables[0].Rows[0]["islock"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                {
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
                }
                if (ds.Tables[0].Rows[0]["isVote"].ToString() != "")
                {
                    model.isVote = long.Parse(ds.Tables[0].Rows[0]["isVote"].ToString());
                }
                // NULL whylock becomes "", as with the other text columns.
                model.whylock = ds.Tables[0].Rows[0]["whylock"].ToString();
                if (ds.Tables[0].Rows[0]["sendMoney"].ToString() != "")
                {
                    model.sendMoney = long.Parse(ds.Tables[0].Rows[0]["sendMoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["hasMoney"].ToString() != "")
                {
                    model.hasMoney = long.Parse(ds.Tables[0].Rows[0]["hasMoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["isdown"].ToString() != "")
                {
                    model.isdown = long.Parse(ds.Tables[0].Rows[0]["isdown"].ToString());
                }
                if (ds.Tables[0].Rows[0]["smalltype"].ToString() != "")
                {
                    model.smalltype = long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                if (ds.Tables[0].Rows[0]["viewtype"].ToString() != "")
                {
                    model.viewtype = long.Parse(ds.Tables[0].Rows[0]["viewtype"].ToString());
                }
                if (ds.Tables[0].Rows[0]["viewmoney"].ToString() != "")
                {
                    model.viewmoney = long.Parse(ds.Tables[0].Rows[0]["viewmoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["freeMoney"].ToString() != "")
                {
                    model.freeMoney = long.Parse(ds.Tables[0].Rows[0]["freeMoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["freeLeftMoney"].ToString() != "")
                {
                    model.freeLeftMoney = long.Parse(ds.Tables[0].Rows[0]["freeLeftMoney"].ToString());
                }
                model.freeRule = ds.Tables[0].Rows[0]["freeRule"].ToString();
                // myGetMoney is read only by the two GetModel overloads; none of the list methods
                // select it.
                if (ds.Tables[0].Rows[0]["myGetMoney"].ToString() != "")
                {
                    model.myGetMoney = long.Parse(ds.Tables[0].Rows[0]["myGetMoney"].ToString());
                }
                model.book_img = ds.Tables[0].Rows[0]["book_img"].ToString();
                if (ds.Tables[0].Rows[0]["MarkSixBetID"].ToString() != "")
                {
                    model.MarkSixBetID = long.Parse(ds.Tables[0].Rows[0]["MarkSixBetID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MarkSixWin"].ToString() != "")
                {
                    model.MarkSixWin = long.Parse(ds.Tables[0].Rows[0]["MarkSixWin"].ToString());
                }
                // Returns the filled model; any column that was NULL keeps the value it has after
                // construction.
                return model;
            }
            else
            {
                // Callers must check for null, which signals that the id does not exist.
                return null;
            }
        }
		/// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_bbs_Model GetModel(string strwhere)
        {
        	
			// Same mapping as GetModel(long), but the filter is caller-supplied SQL text with no
			// parameters, and when several rows match, the one with the highest id is returned.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,sysid,reDate,reShow,suport,oppose,topic,islock,ischeck,isVote,whylock,sendMoney,hasMoney,isdown,smalltype,HangBiaoShi,makerid,viewtype,viewmoney,freeMoney,freeLeftMoney,freeRule,myGetMoney,book_img,MarkSixBetID,MarkSixWin from wap_bbs ");
            strSql.Append(" where ");
            // The text is appended after " where " exactly as given, so it must be a complete
            // condition such as "userid=3 and book_classid=7"; an empty string leaves "where order
            // by" and the query fails.
            strSql.Append(strwhere);
			// Ordering by id descending before "top 1" picks the newest matching row; for example,
			// if ids 5, 9 and 12 match, row 12 is returned.
			strSql.Append(" order by id desc");
            BralaRia.ClassManager.Model.wap_bbs_Model model=new 	BralaRia.ClassManager.Model.wap_bbs_Model();
            // This overload of ExecuteDataset is called without a parameter array, so nothing in
            // strwhere can refer to @ names.
            DataSet ds=DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString());
            if(ds.Tables[0].Rows.Count>0)
            {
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
				// Same face-path rewrite as GetModel(long), so both lookups return titles in the
				// same form.
				model.book_title=ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[img]face/", "[img]/bbs/face/");
				model.book_author=ds.Tables[0].Rows[0]["book_author"].ToString();
				model.book_pub=ds.Tables[0].Rows[0]["book_pub"].ToString();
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
                    model.book_date=DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
                }
				if(ds.Tables[0].Rows[0]["book_good"].ToString()!="")
                {
                    model.book_good=long.Parse(ds.Tables[0].Rows[0]["book_good"].ToString());
                }
				if(ds.Tables[0].Rows[0]["book_top"].ToString()!="")
                {
                    model.book_top=long.Parse(ds.Tables[0].Rows[0]["book_top"].ToString());
                }
				if(ds.Tables[0].Rows[0]["sysid"].ToString()!="")
                {
                    model.sysid=long.Parse(ds.Tables[0].Rows[0]["sysid"].ToString());
                }
				if(ds.Tables[0].Rows[0]["reDate"].ToString()!="")
                {
                    model.reDate=DateTime.Parse(ds.Tables[0].Rows[0]["reDate"].ToString());
                }
				if(ds.Tables[0].Rows[0]["reShow"].ToString()!="")
                {
                    model.reShow=long.Parse(ds.Tables[0].Rows[0]["reShow"].ToString());
                }
				if(ds.Tables[0].Rows[0]["suport"].ToString()!="")
                {
                    model.suport=long.Parse(ds.Tables[0].Rows[0]["suport"].ToString());
                }
				if(ds.Tables[0].Rows[0]["oppose"].ToString()!="")
                {
                    model.oppose=long.Parse(ds.Tables[0].Rows[0]["oppose"].ToString());
                }
				if(ds.Tables[0].Rows[0]["topic"].ToString()!="")
                {
                    model.topic=long.Parse(ds.Tables[0].Rows[0]["topic"].ToString());
                }
				if(ds.Tables[0].Rows[0]["islock"].ToString()!="")
                {
                    model.islock=long.Parse(ds.Tables[0].Rows[0]["islock"].ToString());
                }
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
                {
                    model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
                }
				if(ds.Tables[0].Rows[0]["isVote"].ToString()!="")
                {
                    model.isVote=long.Parse(ds.Tables[0].Rows[0]["isVote"].ToString());
                }
				model.whylock=ds.Tables[0].Rows[0]["whylock"].ToString();
				if(ds.Tables[0].Rows[0]["sendMoney"].ToString()!="")
                {
                    model.sendMoney=long.Parse(ds.Tables[0].Rows[0]["sendMoney"].ToString());
                }
				if(ds.Tables[0].Rows[0]["hasMoney"].ToString()!="")
                {
                    model.hasMoney=long.Parse(ds.Tables[0].Rows[0]["hasMoney"].ToString());
                }
				if(ds.Tables[0].Rows[0]["isdown"].ToString()!="")
                {
                    model.isdown=long.Parse(ds.Tables[0].Rows[0]["isdown"].ToString());
                }
				if(ds.Tables[0].Rows[0]["smalltype"].ToString()!="")
                {
                    model.smalltype=long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
                }
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
                {
                    model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
				if(ds.Tables[0].Rows[0]["viewtype"].ToString()!="")
                {
                    model.viewtype=long.Parse(ds.Tables[0].Rows[0]["viewtype"].ToString());
                }
				if(ds.Tables[0].Rows[0]["viewmoney"].ToString()!="")
                {
                    model.viewmoney=long.Parse(ds.Tables[0].Rows[0]["viewmoney"].ToString());
                }
				if(ds.Tables[0].Rows[0]["freeMoney"].ToString()!="")
                {
                    model.freeMoney=long.Parse(ds.Tables[0].Rows[0]["freeMoney"].ToString());
                }
				if(ds.Tables[0].Rows[0]["freeLeftMoney"].ToString()!="")
                {
                    model.freeLeftMoney=long.Parse(ds.Tables[0].Rows[0]["freeLeftMoney"].ToString());
                }
				model.freeRule=ds.Tables[0].Rows[0]["freeRule"].ToString();
				if(ds.Tables[0].Rows[0]["myGetMoney"].ToString()!="")
                {
                    model.myGetMoney=long.Parse(ds.Tables[0].Rows[0]["myGetMoney"].ToString());
                }
				model.book_img=ds.Tables[0].Rows[0]["book_img"].ToString();
				if(ds.Tables[0].Rows[0]["MarkSixBetID"].ToString()!="")
                {
                    model.MarkSixBetID=long.Parse(ds.Tables[0].Rows[0]["MarkSixBetID"].ToString());
                }
				if(ds.Tables[0].Rows[0]["MarkSixWin"].ToString()!="")
                {
                    model.MarkSixWin=long.Parse(ds.Tables[0].Rows[0]["MarkSixWin"].ToString());
                }
				// The null-handling rules and the return contract match GetModel(long).
				return model;
			}
            else
            {
                return null;
            }
        }
		#endregion  BasicMethod

		#region  ExtensionMethod

		/// <summary>
/// 获得记录数
/// </summary>
public int GetListCount(string strWhere)
{
// Counts matching rows; a blank or whitespace strWhere counts the whole table. strWhere must not
// be null, because Trim is called on it.
StringBuilder strSql=new StringBuilder();
strSql.Append("select count(id)");
strSql.Append(" FROM wap_bbs ");
// The where clause is added only when the condition has content, so "" yields "select count(id)
// FROM wap_bbs".
if(strWhere.Trim()!="")
{
strSql.Append(" where "+strWhere);
}
// count(id) always returns one row, so the scalar is parsed with int.Parse; counts above
// int.MaxValue would fail here.
return	int.Parse(DbHelperSQL.ExecuteScalar(this._ConnStr,CommandType.Text,strSql.ToString()).ToString());
}
/// <summary>
/// Same query text as GetListCount and also runs on the wap_bbs table.
/// </summary>
public int GetListCount_NoView(string strWhere)
{
StringBuilder strSql=new StringBuilder();
strSql.Append("select count(id)");
strSql.Append(" FROM wap_bbs ");
if(strWhere.Trim()!="")
{
strSql.Append(" where "+strWhere);
}
return	int.Parse(DbHelperSQL.ExecuteScalar(this._ConnStr,CommandType.Text,strSql.ToString()).ToString());
}
/// <summary>
/// 获得数据列表
/// </summary>
public DataSet GetList(string strWhere)
{
// Returns the raw DataSet of every matching row with no face-path rewrite, so titles come back as
// stored. myGetMoney is not selected.
StringBuilder strSql=new StringBuilder();
strSql.Append("select id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,sysid,reDate,reShow,suport,oppose,topic,islock,ischeck,isVote,whylock,sendMoney,hasMoney,isdown,smalltype,HangBiaoShi,makerid,viewtype,viewmoney ,freeMoney,freeLeftMoney,freeRule,book_img,MarkSixBetID,MarkSixWin ");
strSql.Append(" FROM wap_bbs ");
if(strWhere.Trim()!="")
{
strSql.Append(" where "+strWhere);
}
return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString());
}

/// <summary>
/// 获得前几行数据
/// </summary>
public DataSet GetList(int Top,string strWhere,string filedOrder)
{
// Top and the order clause are optional: Top <= 0 returns all rows, and a blank filedOrder leaves
// the order to the database.
StringBuilder strSql=new StringBuilder();
strSql.Append("select ");
// For example Top = 10 produces "select  top 10 id,..."; Top = 0 produces "select  id,...".
if(Top>0)
{
strSql.Append(" top "+Top.ToString());
}
strSql.Append(" id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,sysid,reDate,reShow,suport,oppose,topic,islock,ischeck,isVote,whylock,sendMoney,hasMoney,isdown,smalltype,HangBiaoShi,makerid,viewtype,viewmoney,freeMoney,freeLeftMoney,freeRule,book_img,MarkSixBetID,MarkSixWin ");
strSql.Append(" FROM wap_bbs ");
if(strWhere.Trim()!="")
{
strSql.Append(" where "+strWhere);
}
// filedOrder is appended verbatim after "order by", so it must be valid ORDER BY text such as "id
// desc". Like strWhere, it must not be null.
if(filedOrder.Trim()!="")
{
strSql.Append(" order by " + filedOrder);
}
return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString());
}

/// <summary>
/// 分页获取数据列表
/// </summary>
public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
{
// Delegates paging to the UP_GetRecordByPage procedure and returns its DataSet unchanged; the
// ordering field and the source view are fixed below.
StringBuilder strSql=new StringBuilder();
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
// Paged reads query wap_bbs_view rather than the base table.
parameters[0].Value = "wap_bbs_view";
parameters[1].Value = "id";
parameters[2].Value = PageSize;
parameters[3].Value = PageIndex;
// IsReCount is always passed as 0 by the paging methods in this class.
parameters[4].Value = 0;
parameters[5].Value = OrderType;
parameters[6].Value = strWhere;	
return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
}
public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount, int OrderType) 
{
StringBuilder strSql=new StringBuilder();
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
// Same view as the simpler paging overload; the column set comes from ShowFldName instead of being
// fixed.
parameters[0].Value = "wap_bbs_view";
parameters[1].Value = ShowFldName;
parameters[2].Value = OrderfldName;
// Every call from this class passes an empty StatfldName.
parameters[3].Value = "";
parameters[4].Value = TotalCount;
parameters[5].Value = PageSize;
parameters[6].Value = PageIndex;
parameters[7].Value = 0;
parameters[8].Value = OrderType;
parameters[9].Value = strWhere;	
return DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString(),parameters);
}

 
/// <summary>
// 获得数据列表
/// </summary>
public List<BralaRia.ClassManager.Model.wap_bbs_Model> GetListVoTop(string strWhere)
{
// Builds one model per matching row, with sticky posts first, and returns null rather than an
// empty list when nothing matches. strWhere must be a complete, non-empty condition, because "
// where " is always written before it.
StringBuilder strSql=new StringBuilder();
List<BralaRia.ClassManager.Model.wap_bbs_Model>  modelArr = new  List<BralaRia.ClassManager.Model.wap_bbs_Model>();
// Only these columns are selected, so the models leave fields such as book_content and whylock at
// their defaults.
strSql.Append("select  book_classid,id,book_title,book_date,book_click,book_re,book_author,book_pub,book_top,book_good,suport,oppose,topic,islock,ischeck,sendMoney,isvote,redate,isdown,hangbiaoshi,freeMoney,freeLeftMoney,freeRule,book_img,MarkSixBetID,MarkSixWin from wap_bbs where ");
strSql.Append(strWhere);
// Sorting book_top descending puts the highest book_top values first; rows with equal book_top
// come in no defined order.
strSql.Append(" order by book_top desc ");
BralaRia.ClassManager.Model.wap_bbs_Model model;
DataSet ds=DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString());
// Each of the three checks guards the indexing that follows it, so an empty or table-less result
// takes the null branch.
if (ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
{
foreach (DataRow row in ds.Tables[0].Rows)
{
model=new BralaRia.ClassManager.Model.wap_bbs_Model();
// The columns from book_classid to oppose are parsed without an empty check, so a NULL in any of
// them makes long.Parse("") throw FormatException and aborts the whole list.
model.book_classid = long.Parse(row["book_classid"].ToString());
model.id = long.Parse(row["id"].ToString());
model.book_title = row["book_title"].ToString().Replace("[img]face/", "[img]/bbs/face/");
model.book_click = long.Parse(row["book_click"].ToString());
 
model.book_date = DateTime.Parse(row["book_date"].ToString());
model.book_re = long.Parse(row["book_re"].ToString());
model.book_author = row["book_author"].ToString();
model.book_pub = row["book_pub"].ToString();
// A blank publisher is replaced with the text "0", so callers see "0" instead of an empty string.
if (model.book_pub.Trim()=="")  model.book_pub = "0";
model.book_top = long.Parse(row["book_top"].ToString());
model.book_good = long.Parse(row["book_good"].ToString());
model.suport = long.Parse(row["suport"].ToString());
model.oppose = long.Parse(row["oppose"].ToString());
if(row["topic"].ToString()!="")
{
model.topic = long.Parse(row["topic"].ToString());
}
if(row["islock"].ToString()!="")
{
model.islock = long.Parse(row["islock"].ToString());
}
if(row["ischeck"].ToString()!="")
{
model.ischeck = long.Parse(row["ischeck"].ToString());
}
if(row["isVote"].ToString()!="")
{
model.isVote = long.Parse(row["isVote"].ToString());
}
if(row["sendMoney"].ToString()!="")
{
model.sendMoney = long.Parse(row["sendMoney"].ToString());
}
if(row["isdown"].ToString()!="")
{
model.isdown = long.Parse(row["isdown"].ToString());
}
if(row["freeMoney"].ToString()!="")
{
model.freeMoney = long.Parse(row["freeMoney"].ToString());
}
if(row["freeLeftMoney"].ToString()!="")
{
model.freeLeftMoney = long.Parse(row["freeLeftMoney"].ToString());
}
// freeRule is copied only when non-empty, so a NULL or empty value leaves whatever the model
// constructor set.
if(row["freeRule"].ToString()!="")
{
model.freeRule = (row["freeRule"].ToString());
}
model.book_img = row["book_img"].ToString();
if(row["MarkSixBetID"].ToString()!="")
{
model.MarkSixBetID = long.Parse(row["MarkSixBetID"].ToString());
}
if(row["MarkSixWin"].ToString()!="")
{
model.MarkSixWin = long.Parse(row["MarkSixWin"].ToString());
}
 
modelArr.Add(model);
}
// Rows are added in the database's order, so the book_top sort is preserved.
return modelArr;
}
else
{
// Callers must check for null, because no matches produce null, not an empty list.
return null;
}
}
/// <summary>
// 获得数据列表
/// </summary>
public List<BralaRia.ClassManager.Model.wap_bbs_Model> GetListVoRnd(string strWhere, long pageSize)
{
// Returns up to pageSize randomly ordered matching rows as models, or null when none match. The
// suport and oppose columns are not selected, so those fields keep their defaults.
StringBuilder strSql=new StringBuilder();
List<BralaRia.ClassManager.Model.wap_bbs_Model>  modelArr = new  List<BralaRia.ClassManager.Model.wap_bbs_Model>();
// pageSize is written into the text as a number; for example 5 gives "select top 5". A value of 0
// makes "top 0", which returns no rows and therefore null.
strSql.Append("select top " + pageSize.ToString() + "  book_classid,id,book_title,book_date,book_click,book_re,book_author,book_pub,book_top,book_good,topic,islock,ischeck,sendMoney,isvote,redate,isdown,hangbiaoshi,freeMoney,freeLeftMoney,freeRule,book_img,MarkSixBetID,MarkSixWin from wap_bbs where ");
strSql.Append(strWhere);
// Ordering by NEWID() gives each row a fresh random key on every execution, so each call draws a
// different random sample.
strSql.Append(" order by NEWID() ");
BralaRia.ClassManager.Model.wap_bbs_Model model;
DataSet ds=DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString());
if (ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
{
foreach (DataRow row in ds.Tables[0].Rows)
{
model=new BralaRia.ClassManager.Model.wap_bbs_Model();
// As in GetListVoTop, the columns up to book_good are parsed with no empty check, so a NULL there
// throws FormatException.
model.book_classid = long.Parse(row["book_classid"].ToString());
model.id = long.Parse(row["id"].ToString());
model.book_title = row["book_title"].ToString().Replace("[img]face/", "[img]/bbs/face/");
model.book_click = long.Parse(row["book_click"].ToString());
 
model.book_date = DateTime.Parse(row["book_date"].ToString());
model.book_re = long.Parse(row["book_re"].ToString());
model.book_author = row["book_author"].ToString();
model.book_pub = row["book_pub"].ToString();
if (model.book_pub.Trim()=="")  model.book_pub = "0";
model.book_top = long.Parse(row["book_top"].ToString());
model.book_good = long.Parse(row["book_good"].ToString());
if(row["topic"].ToString()!="")
{
model.topic = long.Parse(row["topic"].ToString());
}
if(row["islock"].ToString()!="")
{
model.islock = long.Parse(row["islock"].ToString());
}
if(row["ischeck"].ToString()!="")
{
model.ischeck = long.Parse(row["ischeck"].ToString());
}
if(row["isVote"].ToString()!="")
{
model.isVote = long.Parse(row["isVote"].ToString());
}
if(row["sendMoney"].ToString()!="")
{
model.sendMoney = long.Parse(row["sendMoney"].ToString());
}
if(row["isdown"].ToString()!="")
{
model.isdown = long.Parse(row["isdown"].ToString());
}
if(row["freeMoney"].ToString()!="")
{
model.freeMoney = long.Parse(row["freeMoney"].ToString());
}
if(row["freeLeftMoney"].ToString()!="")
{
model.freeLeftMoney = long.Parse(row["freeLeftMoney"].ToString());
}
if(row["freeRule"].ToString()!="")
{
model.freeRule = (row["freeRule"].ToString());
}
model.book_img = row["book_img"].ToString();
if(row["MarkSixBetID"].ToString()!="")
{
model.MarkSixBetID = long.Parse(row["MarkSixBetID"].ToString());
}
if(row["MarkSixWin"].ToString()!="")
{
model.MarkSixWin = long.Parse(row["MarkSixWin"].ToString());
}
 
// Models are collected in random order; the list holds at most pageSize entries.
modelArr.Add(model);
}
// The returned list is non-empty whenever it is not null.
return modelArr;
}
else
{
return null;
}
}
 
/// <summary>
/// 分页获取数据列表
/// </summary>
 
public List<BralaRia.ClassManager.Model.wap_bbs_Model> GetListVo(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount, int OrderType) 
{
// Pages through wap_bbs_view and converts each row into a model. ShowFldName must select every
// column read unconditionally below, including classname, because reading a missing column from a
// DataRow throws ArgumentException.
StringBuilder strSql=new StringBuilder();
List<BralaRia.ClassManager.Model.wap_bbs_Model>  modelArr = new  List<BralaRia.ClassManager.Model.wap_bbs_Model>();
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
// The view name is fixed here; the NoView variant below swaps it for the base table.
parameters[0].Value = "wap_bbs_view";
parameters[1].Value = ShowFldName;
parameters[2].Value = OrderfldName;
parameters[3].Value = "";
parameters[4].Value = TotalCount;
parameters[5].Value = PageSize;
parameters[6].Value = PageIndex;
parameters[7].Value = 0;
parameters[8].Value = OrderType;
parameters[9].Value = strWhere;	
BralaRia.ClassManager.Model.wap_bbs_Model model;
// The procedure's first result table supplies the rows; any later tables are ignored.
DataSet ds=DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString(), parameters);
if (ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
{
foreach (DataRow row in ds.Tables[0].Rows)
{
model=new BralaRia.ClassManager.Model.wap_bbs_Model();
// The columns from book_classid to oppose must be non-NULL in the page, because they are parsed
// without the empty check used further down.
model.book_classid = long.Parse(row["book_classid"].ToString());
// classname comes only from the view's result, so it is set here but left empty by
// GetListVo_NoView.
model.classname = row["classname"].ToString();
model.id = long.Parse(row["id"].ToString());
model.book_title = row["book_title"].ToString().Replace("[img]face/", "[img]/bbs/face/");
model.book_click = long.Parse(row["book_click"].ToString());
 
model.book_date = DateTime.Parse(row["book_date"].ToString());
model.book_re = long.Parse(row["book_re"].ToString());
model.book_author = row["book_author"].ToString();
model.book_pub = row["book_pub"].ToString();
// Same rule as the other list builders: a blank publisher is shown as "0".
if (model.book_pub.Trim()=="")  model.book_pub = "0";
model.book_top = long.Parse(row["book_top"].ToString());
model.book_good = long.Parse(row["book_good"].ToString());
model.suport = long.Parse(row["suport"].ToString());
model.oppose = long.Parse(row["oppose"].ToString());
if(row["topic"].ToString()!="")
{
model.topic = long.Parse(row["topic"].ToString());
}
if(row["islock"].ToString()!="")
{
model.islock = long.Parse(row["islock"].ToString());
}
if(row["ischeck"].ToString()!="")
{
model.ischeck = long.Parse(row["ischeck"].ToString());
}
if(row["isVote"].ToString()!="")
{
model.isVote = long.Parse(row["isVote"].ToString());
}
if(row["sendMoney"].ToString()!="")
{
model.sendMoney = long.Parse(row["sendMoney"].ToString());
}
if(row["isdown"].ToString()!="")
{
model.isdown = long.Parse(row["isdown"].ToString());
}
if(row["freeMoney"].ToString()!="")
{
model.freeMoney = long.Parse(row["freeMoney"].ToString());
}
// This mapping does not read freeLeftMoney or freeRule, so those fields keep their defaults even
// if ShowFldName selects them.
model.book_img = row["book_img"].ToString();
if (row["MarkSixBetID"].ToString() != "")
{
	model.MarkSixBetID = long.Parse(row["MarkSixBetID"].ToString());
}
if (row["MarkSixWin"].ToString() != "")
{
	model.MarkSixWin = long.Parse(row["MarkSixWin"].ToString());
}
modelArr.Add(model);
}
return modelArr;
}
else
{
// A null return means the requested page has no rows.
return null;
}
}
 
/// <summary>
/// 分页获取数据列表
/// </summary>
 
public List<BralaRia.ClassManager.Model.wap_bbs_Model> GetListVo_NoView(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount, int OrderType) 
{
// Same paging and mapping as GetListVo, but against the wap_bbs table. classname is never read, so
// ShowFldName need not supply it.
StringBuilder strSql=new StringBuilder();
List<BralaRia.ClassManager.Model.wap_bbs_Model>  modelArr = new  List<BralaRia.ClassManager.Model.wap_bbs_Model>();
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
// Using the base table here is the only query difference from GetListVo.
parameters[0].Value = "wap_bbs";
parameters[1].Value = ShowFldName;
parameters[2].Value = OrderfldName;
parameters[3].Value = "";
parameters[4].Value = TotalCount;
parameters[5].Value = PageSize;
parameters[6].Value = PageIndex;
parameters[7].Value = 0;
parameters[8].Value = OrderType;
parameters[9].Value = strWhere;	
BralaRia.ClassManager.Model.wap_bbs_Model model;
DataSet ds=DbHelperSQL.ExecuteDataset(this._ConnStr,CommandType.Text,strSql.ToString(), parameters);
if (ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
{
foreach (DataRow row in ds.Tables[0].Rows)
{
model=new BralaRia.ClassManager.Model.wap_bbs_Model();
model.book_classid = long.Parse(row["book_classid"].ToString());
// The table has no classname column, so the field is set to "" explicitly to keep it non-null.
model.classname = "";
model.id = long.Parse(row["id"].ToString());
model.book_title = row["book_title"].ToString().Replace("[img]face/", "[img]/bbs/face/");
model.book_click = long.Parse(row["book_click"].ToString());
 
model.book_date = DateTime.Parse(row["book_date"].ToString());
model.book_re = long.Parse(row["book_re"].ToString());
model.book_author = row["book_author"].ToString();
model.book_pub = row["book_pub"].ToString();
if (model.book_pub.Trim()=="")  model.book_pub = "0";
model.book_top = long.Parse(row["book_top"].ToString());
model.book_good = long.Parse(row["book_good"].ToString());
model.suport = long.Parse(row["suport"].ToString());
model.oppose = long.Parse(row["oppose"].ToString());
if(row["topic"].ToString()!="")
{
model.topic = long.Parse(row["topic"].ToString());
}
if(row["islock"].ToString()!="")
{
model.islock = long.Parse(row["islock"].ToString());
}
if(row["ischeck"].ToString()!="")
{
model.ischeck = long.Parse(row["ischeck"].ToString());
}
if(row["isVote"].ToString()!="")
{
model.isVote = long.Parse(row["isVote"].ToString());
}
if(row["sendMoney"].ToString()!="")
{
model.sendMoney = long.Parse(row["sendMoney"].ToString());
}
if(row["isdown"].ToString()!="")
{
model.isdown = long.Parse(row["isdown"].ToString());
}
if(row["freeMoney"].ToString()!="")
{
model.freeMoney = long.Parse(row["freeMoney"].ToString());
}
model.book_img = row["book_img"].ToString();
if (row["MarkSixBetID"].ToString() != "")
{
	model.MarkSixBetID = long.Parse(row["MarkSixBetID"].ToString());
}
if (row["MarkSixWin"].ToString() != "")
{
	model.MarkSixWin = long.Parse(row["MarkSixWin"].ToString());
}
modelArr.Add(model);
}
return modelArr;
}
else
{
return null;
}
}
 
/// <summary>
/// 更新点击、支持、反对或回复数
/// </summary>
public void UpdateXiNuHan(string siteid,string id,string type)
{
// Changes one counter column of one row in place by adding or subtracting 1, matched on both
// userid (the siteid argument) and id, so concurrent calls do not overwrite each other's
// increments.
StringBuilder strSql=new StringBuilder();
strSql.Append("update wap_bbs set ");
// Codes: "0" adds 1 to book_click, "1" adds 1 to suport, "2" adds 1 to oppose, "+1" adds 1 to
// book_re, and "-1" subtracts 1 from book_re.
switch(type)
{
case "0":
	strSql.Append("book_click=book_click + 1 ");
	break;
case "1":
	strSql.Append("suport=suport + 1 ");
	break;
case "2":
	strSql.Append("oppose=oppose + 1 ");
	break;
case "+1":
	strSql.Append("book_re=book_re + 1 ");
	break;
case "-1":
	strSql.Append("book_re=book_re - 1 ");
	break;			
}
// The site check means the row is changed only when its userid equals siteid.
strSql.Append(" where userid=@siteid and id=@id  ");
SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
// The string arguments are bound to BigInt parameters, so SqlClient converts them when the command
// runs and non-numeric text fails at that point.
parameters[0].Value = siteid;
parameters[1].Value = id;


DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
}
/// <summary>
/// 更新点击、支持、反对或回复数
/// </summary>
public void UpdateXiNuHan(string siteid,string id,string type,string addclick)
{
// Same codes as the other overload, except that type "0" adds the parsed addclick to book_click
// instead of adding 1.
StringBuilder strSql=new StringBuilder();
strSql.Append("update wap_bbs set ");
switch(type)
{
case "0":
	// The increment is written as a literal number rather than as a parameter.
	strSql.Append("book_click=book_click +  ");
	// long.Parse runs before any database call, so only an integer value reaches the SQL text, and
	// bad input throws FormatException without touching the row. For example addclick "3" gives
	// "book_click=book_click +  3 ", and "-2" lowers the count.
	strSql.Append(long.Parse(addclick).ToString());
	strSql.Append(" ");
	break;
case "1":
	strSql.Append("suport=suport + 1 ");
	break;
case "2":
	strSql.Append("oppose=oppose + 1 ");
	break;
case "+1":
	strSql.Append("book_re=book_re + 1 ");
	break;
case "-1":
	strSql.Append("book_re=book_re - 1 ");
	break;			
}
// As in the other overload, the row must match both the userid (siteid) and the id.
strSql.Append(" where userid=@siteid and id=@id  ");
SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
parameters[0].Value = siteid;
parameters[1].Value = id;

DbHelperSQL.ExecuteNonQuery(this._ConnStr, CommandType.Text, strSql.ToString(), parameters);
}
/// <summary>
// 获得上一篇，下一篇數據列表
/// </summary>
public StringBuilder GetPreNextTitle(string ver,string lang,string http_start,string siteid,string classid, string id, string myorder)
{
// Builds HTML links to the neighbouring posts in the same site and class, using rows with
// ischeck=0 and an id below or above the current id. It returns an empty builder when neither
// neighbour exists.
StringBuilder sbTable = new StringBuilder();
// An empty parameter array is passed because the neighbour queries inline their numeric values as
// literals.
SqlParameter[] parameters = {
			};
//获取上一篇
DataSet ds=DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_bbs where ischeck=0 and  userid=" + long.Parse(siteid).ToString() + " and book_classid=" + long.Parse(classid).ToString() + " and id<" + long.Parse(id).ToString() + " order by book_top,redate desc", parameters);
// The query just above takes a row with a lower id, ordered by book_top ascending and then redate
// descending. siteid, classid and id are passed through long.Parse first, so non-numeric input
// throws FormatException before any SQL runs.
if (ds.Tables[0].Rows.Count > 0)
{
	// With rewriting enabled, http_start is treated as a template whose "[id]" is replaced; for
	// example "/bbs-[id].html" with neighbour 41 becomes "/bbs-41.html".
	if (BralaRia.ClassManager.Tool.WapTool.ISAPI_Rewrite3_Open=="1")
		{
			sbTable.Append("<a href=\"" + http_start.Replace("[id]",ds.Tables[0].Rows[0]["id"].ToString()) + "\">");
		}
	else
		{
			// Without rewriting, the id is appended as a query argument; for example
			// "view.aspx?x=1" with neighbour 41 becomes "view.aspx?x=1&amp;id=41", using the
			// escaped ampersand expected in markup.
			sbTable.Append("<a href=\"" + http_start + "&amp;id=" + ds.Tables[0].Rows[0]["id"].ToString() + "\">");
		}
	// myorder "desc" swaps the span ids so that the lower-id link gets the "nextgo" marker; any
	// other value gives it "nextpre".
	if(myorder == "desc")
	{
		sbTable.Append("<span id=\"nextgo\">&nbsp;</span> ");
	}
	else
	{
		sbTable.Append("<span id=\"nextpre\">&nbsp;</span> ");
	}
		// The neighbour's title gets the same face-path rewrite as the model loaders and closes
		// the link, followed by a line break.
		sbTable.Append(ds.Tables[0].Rows[0]["book_title"].ToString().Replace("[img]face/", "[img]/bbs/face/") + "</a><br/>");
}
//获取下一篇
DataSet ds2 = DbHelperSQL.ExecuteDataset(this._ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_bbs where ischeck=0 and userid=" + long.Parse(siteid).ToString() + " and book_classid=" + long.Parse(classid).ToString() + " and id>" + long.Parse(id).ToString() + " order by book_top,redate asc", parameters);
// The query just above takes a row with a higher id, ordered by book_top and then redate, both
// ascending. Each neighbour is independent, so either link may be missing.
if (ds2.Tables[0].Rows.Count > 0)
{
	// Same choice of URL form as for the lower-id link.
	if (BralaRia.ClassManager.Tool.WapTool.ISAPI_Rewrite3_Open=="1")
		{
			sbTable.Append("<a href=\"" + http_start.Replace("[id]",ds2.Tables[0].Rows[0]["id"].ToString()) + "\">");
		}
	else
		{
			sbTable.Append("<a href=\"" + http_start + "&amp;id=" + ds2.Tables[0].Rows[0]["id"].ToString() + "\">");
		}
	// This is the mirror of the earlier marker choice, so the two links always carry opposite span
	// ids.
	if(myorder == "desc")
	{
		sbTable.Append("<span id=\"nextpre\">&nbsp;</span> ");
	}
	else
	{
		sbTable.Append("<span id=\"nextgo\">&nbsp;</span> ");
	}
	sbTable.Append(ds2.Tables[0].Rows[0]["book_title"].ToString().Replace("[img]face/", "[img]/bbs/face/") + "</a>");
}
// The wrapper is added only when at least one link was written, so a post with no neighbours
// yields an empty builder.
if(sbTable.ToString() != "")
{
	// ver "1" gets only a trailing line break; any other value wraps the links in a div.
	if (ver=="1")
		{
			sbTable.Append("<br/>");		
		}
	else
		{
			sbTable.Append("</div>");	
			// Inserting at index 0 after appending "</div>" produces a balanced "<div
			// class=\"nexttitle\">...</div>" around both links.
			sbTable.Insert(0,"<div class=\"nexttitle\">");	
		}
}
// The builder itself is returned, so the caller can append to it further.
return sbTable;
}
		#endregion  ExtensionMethod
    }
}
