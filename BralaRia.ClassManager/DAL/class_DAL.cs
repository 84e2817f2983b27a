/*
 * Reads and writes rows of the class table and of the ClassSystypeView view, which returns the
 * same class columns plus typeName, typepath and total, and maps them to and from class_Model
 * objects. Each method builds SQL text in a StringBuilder, binds typed SqlParameter values where
 * it uses them, and passes text, parameters and the connection string to DbHelperSQL's
 * ExecuteScalar, ExecuteNonQuery or ExecuteDataset. The only shared state is the connection
 * string, resolved once in the constructor, so the methods do not depend on each other and can be
 * called in any order. Most single-column updates match on both userid (passed in as siteid) and
 * classid. Three of them can instead update every class of a site whose type path is
 * bbs/index.aspx. The readers turn DataRows into models and replace square brackets in class names
 * with full-width ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;


namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:class
    /// </summary>
    public class class_DAL
    { 
        /// <summary>
        /// Name of the configured database instance. The only constructor overwrites it with the
        /// caller's value before the connection string is resolved.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string used by every query in this class. It is set once in the constructor,
        /// so assigning _InstanceName afterwards would not change which database is used.
        /// </summary>
        private string _ConnStr = "";
        /// <summary>
        /// The instance name is looked up through PubConstant.GetConnectionString. The resulting
        /// string then stays fixed for the whole life of the object.
        /// </summary>
        public class_DAL(string InstanceName)
        {
             _InstanceName=InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        #region  BasicMethod


        public long GetHangBiaoShi()
        {
            return 0;
        }

        /// <summary>
        /// Turns a column name into one bracketed T-SQL identifier. The name is trimmed and each
        /// closing bracket is doubled, so it cannot end the identifier early. Examples: " rank "
        /// becomes [rank], and a]b becomes [a]]b]. A null name is handled as if it had no
        /// characters.
        /// </summary>
        private static string QuoteColumnName(string name)
        {
            return "[" + (name ?? "").Trim().Replace("]", "]]") + "]";
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.class_Model model)
        {
            // Inserts one class row from the model. classid is not in the column list because the
            // database assigns it, and the batch reads that new value back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into class(");
            strSql.Append("childid,userid,classname,typeid,position,smallimg,siteimg,sitelist,siterowremark,sitedowntip,hits,articlenum,adminusername,introduce,rank,creatdate,ismodel,ishidden,password,needMoney,subMoney,allowUser,topicID,bbsFace,bbsType)");
            strSql.Append(" values (");
            strSql.Append("@childid,@userid,@classname,@typeid,@position,@smallimg,@siteimg,@sitelist,@siterowremark,@sitedowntip,@hits,@articlenum,@adminusername,@introduce,@rank,@creatdate,@ismodel,@ishidden,@password,@needMoney,@subMoney,@allowUser,@topicID,@bbsFace,@bbsType)");
            // @@IDENTITY returns the last identity value created in this session. ExecuteScalar
            // then returns it as the first column of the first row.
            strSql.Append(";select @@IDENTITY");
            // The parameters are in the same order as the column list. The index-based assignments
            // below rely on that order, so adding a parameter in the middle shifts every index
            // after it.
            SqlParameter[] parameters = {
					new SqlParameter("@childid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@classname", SqlDbType.NVarChar),
					new SqlParameter("@typeid", SqlDbType.Int),
					new SqlParameter("@position", SqlDbType.NVarChar),
					new SqlParameter("@smallimg", SqlDbType.NText),
					new SqlParameter("@siteimg", SqlDbType.NVarChar),
					new SqlParameter("@sitelist", SqlDbType.Int),
					new SqlParameter("@siterowremark", SqlDbType.NText),
					new SqlParameter("@sitedowntip", SqlDbType.NText),
					new SqlParameter("@hits", SqlDbType.BigInt),
					new SqlParameter("@articlenum", SqlDbType.Int),
					new SqlParameter("@adminusername", SqlDbType.NVarChar),
					new SqlParameter("@introduce", SqlDbType.NText),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@creatdate", SqlDbType.DateTime),
					new SqlParameter("@ismodel", SqlDbType.SmallInt),
					new SqlParameter("@ishidden", SqlDbType.SmallInt),
					new SqlParameter("@password", SqlDbType.NVarChar),
					new SqlParameter("@needMoney", SqlDbType.NVarChar),
					new SqlParameter("@subMoney", SqlDbType.NVarChar),
					new SqlParameter("@allowUser", SqlDbType.NVarChar),
					new SqlParameter("@topicID", SqlDbType.NVarChar),
					new SqlParameter("@bbsFace", SqlDbType.NVarChar),
					new SqlParameter("@bbsType", SqlDbType.NVarChar)};
            // Each index matches the parameter array above. Model values are bound as they are,
            // with no conversion or defaulting here.
            parameters[0].Value = model.childid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.classname;
            parameters[3].Value = model.typeid;
            parameters[4].Value = model.position;
            parameters[5].Value = model.smallimg;
            parameters[6].Value = model.siteimg;
            parameters[7].Value = model.sitelist;
            parameters[8].Value = model.siterowremark;
            parameters[9].Value = model.sitedowntip;
            parameters[10].Value = model.hits;
            parameters[11].Value = model.articlenum;
            parameters[12].Value = model.adminusername;
            parameters[13].Value = model.introduce;
            parameters[14].Value = model.rank;
            parameters[15].Value = model.creatdate;
            parameters[16].Value = model.ismodel;
            parameters[17].Value = model.ishidden;
            parameters[18].Value = model.password;
            parameters[19].Value = model.needMoney;
            parameters[20].Value = model.subMoney;
            parameters[21].Value = model.allowUser;
            parameters[22].Value = model.topicID;
            parameters[23].Value = model.bbsFace;
            parameters[24].Value = model.bbsType;

            // The scalar result is the identity from the select that ends the batch. Nothing comes
            // from the insert itself.
            object obj = ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When the helper returns null, 0 is returned instead of an id, so callers can check
            // for 0.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // SQL Server returns @@IDENTITY as a numeric value. Convert.ToInt32 narrows it,
                // and throws OverflowException if the id is beyond the int range.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.class_Model model)
        {
            // Overwrites all 25 editable columns of the row with values from the model. Any model
            // field the caller did not fill replaces the stored value with the field's default.
            // The total column is not written here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update class set ");
            strSql.Append("childid=@childid,");
            strSql.Append("userid=@userid,");
            strSql.Append("classname=@classname,");
            strSql.Append("typeid=@typeid,");
            strSql.Append("position=@position,");
            strSql.Append("smallimg=@smallimg,");
            strSql.Append("siteimg=@siteimg,");
            strSql.Append("sitelist=@sitelist,");
            strSql.Append("siterowremark=@siterowremark,");
            strSql.Append("sitedowntip=@sitedowntip,");
            strSql.Append("hits=@hits,");
            strSql.Append("articlenum=@articlenum,");
            strSql.Append("adminusername=@adminusername,");
            strSql.Append("introduce=@introduce,");
            strSql.Append("rank=@rank,");
            strSql.Append("creatdate=@creatdate,");
            strSql.Append("ismodel=@ismodel,");
            strSql.Append("ishidden=@ishidden,");
            strSql.Append("password=@password,");
            strSql.Append("needMoney=@needMoney,");
            strSql.Append("subMoney=@subMoney,");
            strSql.Append("allowUser=@allowUser,");
            strSql.Append("topicID=@topicID,");
            strSql.Append("bbsFace=@bbsFace,");
            strSql.Append("bbsType=@bbsType");
            
                         // The row is matched on classid only, so userid does not limit this
                         // update. It differs from the narrower updates below in this way.
                         strSql.Append(" where classid=@classid");
            // Holds the same 25 parameters as Add, with @classid added at index 25 for the where
            // clause.
            SqlParameter[] parameters = {
					new SqlParameter("@childid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@classname", SqlDbType.NVarChar),
					new SqlParameter("@typeid", SqlDbType.Int),
					new SqlParameter("@position", SqlDbType.NVarChar),
					new SqlParameter("@smallimg", SqlDbType.NText),
					new SqlParameter("@siteimg", SqlDbType.NVarChar),
					new SqlParameter("@sitelist", SqlDbType.Int),
					new SqlParameter("@siterowremark", SqlDbType.NText),
					new SqlParameter("@sitedowntip", SqlDbType.NText),
					new SqlParameter("@hits", SqlDbType.BigInt),
					new SqlParameter("@articlenum", SqlDbType.Int),
					new SqlParameter("@adminusername", SqlDbType.NVarChar),
					new SqlParameter("@introduce", SqlDbType.NText),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@creatdate", SqlDbType.DateTime),
					new SqlParameter("@ismodel", SqlDbType.SmallInt),
					new SqlParameter("@ishidden", SqlDbType.SmallInt),
					new SqlParameter("@password", SqlDbType.NVarChar),
					new SqlParameter("@needMoney", SqlDbType.NVarChar),
					new SqlParameter("@subMoney", SqlDbType.NVarChar),
					new SqlParameter("@allowUser", SqlDbType.NVarChar),
					new SqlParameter("@topicID", SqlDbType.NVarChar),
					new SqlParameter("@bbsFace", SqlDbType.NVarChar),
					new SqlParameter("@bbsType", SqlDbType.NVarChar),
					new SqlParameter("@classid", SqlDbType.BigInt)};
            parameters[0].Value = model.childid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.classname;
            parameters[3].Value = model.typeid;
            parameters[4].Value = model.position;
            parameters[5].Value = model.smallimg;
            parameters[6].Value = model.siteimg;
            parameters[7].Value = model.sitelist;
            parameters[8].Value = model.siterowremark;
            parameters[9].Value = model.sitedowntip;
            parameters[10].Value = model.hits;
            parameters[11].Value = model.articlenum;
            parameters[12].Value = model.adminusername;
            parameters[13].Value = model.introduce;
            parameters[14].Value = model.rank;
            parameters[15].Value = model.creatdate;
            parameters[16].Value = model.ismodel;
            parameters[17].Value = model.ishidden;
            parameters[18].Value = model.password;
            parameters[19].Value = model.needMoney;
            parameters[20].Value = model.subMoney;
            parameters[21].Value = model.allowUser;
            parameters[22].Value = model.topicID;
            parameters[23].Value = model.bbsFace;
            parameters[24].Value = model.bbsType;
            parameters[25].Value = model.classid;

            // No affected-row count is passed back. A classid that matches no row therefore
            // produces no signal to the caller.
            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// The argument named top is stored in introduce and down is stored in sitedowntip. The
        /// update is limited to one class of one site.
        /// </summary>
        public void UpdateTopAndDown(long siteid, long classid, string top, string down)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update class set ");
            strSql.Append("sitedowntip=@sitedowntip,");
            strSql.Append("introduce=@introduce ");
            strSql.Append(" where userid=@siteid and classid=@classid");
            SqlParameter[] parameters = {
					new SqlParameter("@sitedowntip", SqlDbType.NText),
					new SqlParameter("@introduce", SqlDbType.NText),					
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)};
            // The index order is sitedowntip, then introduce, then siteid, then classid. It must
            // match the order of the parameter array above.
            parameters[0].Value = down;
            parameters[1].Value = top;
            parameters[2].Value = siteid;
            parameters[3].Value = classid;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// Replaces only adminusername for one class of one site. No other column changes.
        /// </summary>
        public void UpdateAdmin(long siteid, long classid, string admin)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update class set ");
            strSql.Append("adminusername=@adminusername");                       
            strSql.Append(" where userid=@siteid and classid=@classid");
            SqlParameter[] parameters = {
					new SqlParameter("@adminusername", SqlDbType.NText),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)};
            // Whatever string the caller passes is stored as it is, with no trimming or validation
            // in this method.
            parameters[0].Value = admin;
            parameters[1].Value = siteid;
            parameters[2].Value = classid;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// Sets only the ismodel column for one class of one site. The long value is bound as
        /// BigInt.
        /// </summary>
        public void updateList(long siteid, long classid, long ismodel)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update class set ");
            strSql.Append("ismodel=@ismodel");
            strSql.Append(" where userid=@siteid and classid=@classid");
            SqlParameter[] parameters = {
					new SqlParameter("@ismodel", SqlDbType.BigInt),					
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)};
                                parameters[0].Value = ismodel;
            parameters[1].Value = siteid;
            parameters[2].Value = classid;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// strWhere selects a mode here; it is not a SQL condition. If it equals bbs/index.aspx,
        /// every class of the site with the bbs type gets the new bbsface and classid is ignored.
        /// Any other value updates only the given class.
        /// </summary>
        public void updateBbsFace(long siteid, long classid, string bbsface, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            if (strWhere == "bbs/index.aspx")
            {
                strSql.Append("update class set ");
                strSql.Append("bbsface=@bbsface");
                // The subquery takes the typeid of the first systype row whose typepath is
                // bbs/index.aspx. If no such row exists, the subquery is NULL and typeid = NULL
                // matches nothing, so no rows change.
                strSql.Append(" where userid=@siteid and typeid =(select top 1 typeid from [systype] where typepath='bbs/index.aspx')");
                SqlParameter[] parameters = {
					new SqlParameter("@bbsface", SqlDbType.NText),
					new SqlParameter("@siteid", SqlDbType.BigInt)};
                // This branch binds only two parameters because the where clause does not use
                // classid.
                parameters[0].Value = bbsface;
                parameters[1].Value = siteid;
                ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
            else
            {
                // Single-class branch: the row must match both the site and the classid.
                strSql.Append("update class set ");
                strSql.Append("bbsface=@bbsface");
                strSql.Append(" where userid=@siteid and classid=@classid");
                SqlParameter[] parameters = {
					new SqlParameter("@bbsface", SqlDbType.NText),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)};
                parameters[0].Value = bbsface;
                parameters[1].Value = siteid;
                parameters[2].Value = classid;
                ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
            
        }

        /// <summary>
        /// Uses the same two modes as updateBbsFace but writes the bbstype column. With
        /// bbs/index.aspx, all bbs-type classes of the site change; otherwise only the given class
        /// changes.
        /// </summary>
        public void updateBbsType(long siteid, long classid, string bbstype, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            if (strWhere == "bbs/index.aspx")
            {
                strSql.Append("update class set ");
                strSql.Append("bbstype=@bbstype");
                // Same typeid lookup as in updateBbsFace, so the bbs type is found through
                // systype.typepath and not through a fixed id.
                strSql.Append(" where userid=@siteid and typeid =(select top 1 typeid from [systype] where typepath='bbs/index.aspx')");
                SqlParameter[] parameters = {
					new SqlParameter("@bbstype", SqlDbType.NText),
					new SqlParameter("@siteid", SqlDbType.BigInt)};
                // The value is bound as NText. In the other branch, the same three-step binding
                // adds classid.
                parameters[0].Value = bbstype;
                parameters[1].Value = siteid;
                ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
            else
            {
                strSql.Append("update class set ");
                strSql.Append("bbstype=@bbstype");
                strSql.Append(" where userid=@siteid and classid=@classid");
                SqlParameter[] parameters = {
					new SqlParameter("@bbstype", SqlDbType.NText),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)};
                parameters[0].Value = bbstype;
                parameters[1].Value = siteid;
                parameters[2].Value = classid;
                ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
            
        }

        /// <summary>
        /// Writes articlenum using the same two modes. With bbs/index.aspx, all the site's bbs-type
        /// classes get the value; otherwise only the class given by classid does.
        /// </summary>
        public void updateIsNewLine(long siteid, long classid, long articlenum, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            if (strWhere == "bbs/index.aspx")
            {
                strSql.Append("update class set ");
                strSql.Append("articlenum=@articlenum");
                // Every class of the site with the bbs type receives the same articlenum value in
                // one statement.
                strSql.Append(" where userid=@siteid and typeid =(select top 1 typeid from [systype] where typepath='bbs/index.aspx')");
                SqlParameter[] parameters = {
					new SqlParameter("@articlenum", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt)};
                parameters[0].Value = articlenum;
                parameters[1].Value = siteid;
                ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
            else
            {
                // Per-class branch: only the row with this userid and classid is changed.
                strSql.Append("update class set ");
                strSql.Append("articlenum=@articlenum");
                strSql.Append(" where userid=@siteid and classid=@classid");
                SqlParameter[] parameters = {
					new SqlParameter("@articlenum", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)};
                parameters[0].Value = articlenum;
                parameters[1].Value = siteid;
                parameters[2].Value = classid;
                ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
           
        }

        /// <summary>
        /// Stores a value in the total column for one class of one site. Add and Update do not
        /// include total, so this is the only method here that writes it. GetModel and the list
        /// readers read it back through the view.
        /// </summary>
        public void setTotal(long siteid, long classid, long total)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update class set ");
            strSql.Append("total=@total");
            strSql.Append(" where userid=@siteid and classid=@classid");
            SqlParameter[] parameters = {
					new SqlParameter("@total", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)};
            parameters[0].Value = total;
            parameters[1].Value = siteid;
            parameters[2].Value = classid;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// A classid of 0 means the position belongs to the site itself, not to a class. For
        /// example, siteid 7, classid 0 and po right sets siteposition to right on the user row
        /// whose userid is 7. A nonzero classid sets position on that class.
        /// </summary>
        public void setUpdatePostion(long siteid,long classid,string po)
        {
            StringBuilder strSql = new StringBuilder();
            if (classid != 0)
            {
                // The class branch updates position only where both userid and classid match.
                strSql.Append("update [class] set ");
                strSql.Append("position=@position ");
                strSql.Append(" where userid=@siteid and classid=@classid");
                SqlParameter[] parameters = {
                                                new SqlParameter("@position", SqlDbType.NVarChar),
                                                new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt)};
                parameters[0].Value = po;
                parameters[1].Value = siteid;
                parameters[2].Value = classid;

                ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters); ;
            }
            else
            {
                // user is a reserved word in T-SQL, so the table name has to be written in square
                // brackets.
                strSql.Append("update [user] set ");
                strSql.Append("siteposition=@siteposition ");
                strSql.Append(" where userid=@siteid");
                SqlParameter[] parameters = {
                                                new SqlParameter("@siteposition", SqlDbType.NVarChar),
                                                new SqlParameter("@siteid", SqlDbType.BigInt)
					};
                // The same po string is bound, but to a differently named column on the user
                // table.
                parameters[0].Value = po;
                parameters[1].Value = siteid;


                ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {
            
            // Deletes by classid alone, so the row is removed whichever site owns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from class ");
            strSql.Append(" where classid=@HangBiaoShi ");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// Also requires userid to match. A classid that belongs to another site is not deleted,
        /// and no error is raised.
        /// </summary>
        public void Delete(long siteid, long HangBiaoShi)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from class ");
            strSql.Append(" where classid=@HangBiaoShi and userid=@siteid ");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;
            parameters[1].Value = siteid;

            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.class_Model GetModel(long siteid,long classid)
        {
            
            // Reads from ClassSystypeView, not from the class table, because only the view
            // supplies typeName, typepath and total. top 1 limits the result to one row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 a.classid,a.childid,a.userid,a.classname,a.typeid,a.position,a.smallimg,a.siteimg,a.sitelist,a.siterowremark,a.sitedowntip,a.hits,a.articlenum,a.adminusername,a.introduce,a.rank,a.creatdate,a.ismodel,a.ishidden,a.password,a.needMoney,a.subMoney,a.allowUser,a.topicID,a.bbsFace,a.bbsType,a.typeName,a.typepath,a.total from ClassSystypeView a ");
            strSql.Append(" where a.userid=@siteid and a.classid=@classid  ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@classid", SqlDbType.BigInt)			};
            parameters[0].Value = siteid;
            parameters[1].Value = classid;
            BralaRia.ClassManager.Model.class_Model model = new BralaRia.ClassManager.Model.class_Model();
            // The code assumes the helper returns a DataSet with at least one table. Only the row
            // count is checked before the fields are read.
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When no row matches the site and class pair, null is returned instead of an empty
            // model. Callers must check for it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                
                    // A SQL NULL becomes an empty string through ToString. In that case the parse
                    // is skipped and the model keeps its default value. The same pattern is used
                    // for each numeric and date column below.
                    if (ds.Tables[0].Rows[0]["classid"].ToString() != "")
                    {
                        model.classid = long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["childid"].ToString() != "")
                    {
                        model.childid = long.Parse(ds.Tables[0].Rows[0]["childid"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                    {
                        model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                    }
                    // ASCII square brackets in the name become full-width ［ and ］. For example,
                    // [News] is returned as ［News］. The other readers in this class apply the same
                    // replacement.
                    model.classname = ds.Tables[0].Rows[0]["classname"].ToString().Replace("[", "［").Replace("]", "］");;
                    if (ds.Tables[0].Rows[0]["typeid"].ToString() != "")
                    {
                        model.typeid = long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
                    }
                    model.position = ds.Tables[0].Rows[0]["position"]==null?"left":ds.Tables[0].Rows[0]["position"].ToString();
                    model.smallimg = ds.Tables[0].Rows[0]["smallimg"].ToString();
                    model.siteimg = ds.Tables[0].Rows[0]["siteimg"].ToString();
                    if (ds.Tables[0].Rows[0]["sitelist"].ToString() != "")
                    {
                        model.sitelist = long.Parse(ds.Tables[0].Rows[0]["sitelist"].ToString());
                    }
                    model.siterowremark = ds.Tables[0].Rows[0]["siterowremark"].ToString();
                    model.sitedowntip = ds.Tables[0].Rows[0]["sitedowntip"].ToString();
                    if (ds.Tables[0].Rows[0]["hits"].ToString() != "")
                    {
                        model.hits = long.Parse(ds.Tables[0].Rows[0]["hits"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["articlenum"].ToString() != "")
                    {
                        model.articlenum = long.Parse(ds.Tables[0].Rows[0]["articlenum"].ToString());
                    }
                    model.adminusername = ds.Tables[0].Rows[0]["adminusername"].ToString();
                    model.introduce = ds.Tables[0].Rows[0]["introduce"].ToString();
                    if (ds.Tables[0].Rows[0]["rank"].ToString() != "")
                    {
                        model.rank = long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["creatdate"].ToString() != "")
                    {
                        // The date goes through string form both ways, so DateTime.Parse uses the
                        // current culture to read what ToString wrote.
                        model.creatdate = DateTime.Parse(ds.Tables[0].Rows[0]["creatdate"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["ismodel"].ToString() != "")
                    {
                        model.ismodel = long.Parse(ds.Tables[0].Rows[0]["ismodel"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["ishidden"].ToString() != "")
                    {
                        model.ishidden = long.Parse(ds.Tables[0].Rows[0]["ishidden"].ToString());
                    }
                    model.password = ds.Tables[0].Rows[0]["password"].ToString();
                    model.needMoney = ds.Tables[0].Rows[0]["needMoney"].ToString();
                    model.subMoney = ds.Tables[0].Rows[0]["subMoney"].ToString();
                    model.allowUser = ds.Tables[0].Rows[0]["allowUser"].ToString();
                    model.topicID = ds.Tables[0].Rows[0]["topicID"].ToString();
                    model.bbsFace = ds.Tables[0].Rows[0]["bbsFace"].ToString();
                    model.bbsType = ds.Tables[0].Rows[0]["bbsType"].ToString();
                    model.typeName = ds.Tables[0].Rows[0]["typeName"].ToString();
                    model.typePath = ds.Tables[0].Rows[0]["typePath"].ToString();
                    // Unlike the columns above, total is parsed without a blank check. The view
                    // must return a non-NULL total, or long.Parse throws FormatException.
                    model.total = long.Parse(ds.Tables[0].Rows[0]["total"].ToString());                
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Counts rows in the class table. strWhere is inserted as it is after where, so it must be
        /// a complete SQL condition. A blank or whitespace-only value counts every row, while a
        /// null value throws when Trim is called.
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(classid)");
            strSql.Append(" FROM class ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The scalar is converted through its string form, so the count must fit in an int.
            return int.Parse(ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString()).ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Reads from the class table and not from the view, so the rows have no typeName,
            // typepath or total columns. They also come in no set order, since there is no order
            // by clause.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select classid,childid,userid,classname,typeid,position,smallimg,siteimg,sitelist,siterowremark,sitedowntip,hits,articlenum,adminusername,introduce,rank,creatdate,ismodel,ishidden,password,needMoney,subMoney,allowUser,topicID,bbsFace,bbsType ");
            strSql.Append(" FROM class ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strSQLs, string fileOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select classid,childid,userid,classname,typeid,position,smallimg,siteimg,sitelist,siterowremark,sitedowntip,hits,articlenum,adminusername,introduce,rank,creatdate,ismodel,ishidden,password,needMoney,subMoney,allowUser,topicID,bbsFace,bbsType ");
            strSql.Append(" FROM class ");
            if (strSQLs.Trim() != "")
            {
                strSql.Append(" where " + strSQLs);
            }
            if (fileOrder.Trim() != "")
            {
                strSql.Append(" Order by " + fileOrder);
            }
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// Child classes are rows whose childid equals the given classid, so childid holds the
        /// parent's id. The ids are inlined with long.ToString, and rows come back sorted by rank,
        /// lowest first.
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetChildList(long siteid,long classid)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.class_Model> list = new List<BralaRia.ClassManager.Model.class_Model>();
            strSql.Append("select a.classid,a.classname,a.typeid,a.siterowremark,a.ishidden,a.smallimg,a.rank ,a.typename,a.typepath from ClassSystypeView a where a.userid=" + siteid.ToString() + " and a.childid=" + classid.ToString() + " order by a.rank asc");
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            // No rows, no table or a null DataSet all give null, never an empty list. Callers must
            // handle null separately from an empty result.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.class_Model item = new BralaRia.ClassManager.Model.class_Model();
                    // classid is parsed without a blank check, while the other numeric columns
                    // keep their defaults when NULL.
                    item.classid = long.Parse(dr["classid"].ToString());
                    item.classname = dr["classname"].ToString().Replace("[", "［").Replace("]", "］");;
                    if (dr["typeid"].ToString() != "")
                    {
                        item.typeid = long.Parse(dr["typeid"].ToString());
                    }
                    item.siterowremark = dr["siterowremark"].ToString();
                    if (dr["ishidden"].ToString() != "")
                    {
                        item.ishidden = long.Parse(dr["ishidden"].ToString());
                    }
                    item.smallimg = dr["smallimg"].ToString();
                    if (dr["rank"].ToString() != "")
                    {
                        item.rank = long.Parse(dr["rank"].ToString());
                    }
                    // The typeName and typePath fields are read from the lowercase view columns
                    // typename and typepath. DataRow column lookup does not depend on case.
                    item.typeName = dr["typename"].ToString();
                    item.typePath = dr["typepath"].ToString();
                    list.Add(item);
                }
                return list;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Lists a site's classes whose type path equals gopath, sorted by a caller-chosen column.
        /// orderKey is bracketed by QuoteColumnName, so it is always read as one column name.
        /// orderType 1 sorts descending and any other value ascending; for example, rank with 1
        /// gives order by [rank] desc.
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetFromPathList_order(long siteid, string gopath, string orderKey,int orderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.class_Model> list = new List<BralaRia.ClassManager.Model.class_Model>();
            strSql.Append("select classid,classname,typeid,typename,typepath,rank,total from ClassSystypeView where userid=" + siteid.ToString() + " and typepath=@gopath order by " + QuoteColumnName(orderKey));
            if (orderType == 1)
            {
                strSql.Append("  desc");
            }
            else
            {
                strSql.Append("  asc");
            }
            SqlParameter[] parameters = {
					new SqlParameter("@gopath", SqlDbType.NVarChar)};
            // A null gopath is bound as an empty string, so it only matches rows whose typepath is
            // empty.
            parameters[0].Value = gopath ?? "";
              
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.class_Model item = new BralaRia.ClassManager.Model.class_Model();
                    // classid, typeid, rank and total are all parsed without blank checks, so none
                    // of them may be NULL in the view.
                    item.classid = long.Parse(dr["classid"].ToString());
                    item.classname = dr["classname"].ToString().Replace("[", "［").Replace("]", "］");;
                    item.typeid = long.Parse(dr["typeid"].ToString());
                    item.typeName = dr["typename"].ToString();
                    item.typePath = dr["typepath"].ToString();
                    item.rank = long.Parse(dr["rank"].ToString());
                    item.total = long.Parse(dr["total"].ToString());
                    list.Add(item);
                }
                return list;
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// Like GetFromPathList, but the caller supplies the whole condition after where. There is
        /// no blank check here, so an empty strWhere leaves where with nothing after it and the
        /// query fails. Row order comes from strWhere if it contains an order by; otherwise the
        /// order is not set.
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetFromPathList_strWhere(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.class_Model> list = new List<BralaRia.ClassManager.Model.class_Model>();
            strSql.Append("select classid,classname,typeid,typename,typepath,rank,total from ClassSystypeView where ");
            strSql.Append(strWhere);
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.class_Model item = new BralaRia.ClassManager.Model.class_Model();
                    item.classid = long.Parse(dr["classid"].ToString());
                    // Rows are mapped the same way as in GetFromPathList_order, with the same
                    // rules: no NULL in the parsed numeric columns, and brackets replaced in the
                    // name.
                    item.classname = dr["classname"].ToString().Replace("[", "［").Replace("]", "］");;
                    item.typeid = long.Parse(dr["typeid"].ToString());
                    item.typeName = dr["typename"].ToString();
                    item.typePath = dr["typepath"].ToString();
                    item.rank = long.Parse(dr["rank"].ToString());
                    item.total = long.Parse(dr["total"].ToString());
                    list.Add(item);
                }
                return list;
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// Same result as GetFromPathList_order, with the order fixed to rank ascending. gopath
        /// must not be null, because Replace is called on it before binding. An apostrophe is
        /// swapped for ’, so a'b is searched as a’b.
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetFromPathList(long siteid,string gopath)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.class_Model> list = new List<BralaRia.ClassManager.Model.class_Model>();
            strSql.Append("select classid,classname,typeid,typename,typepath,rank,total from ClassSystypeView where userid=" + siteid.ToString() + " and typepath=@gopath order by rank asc");
            SqlParameter[] parameters = {
					new SqlParameter("@gopath", SqlDbType.NVarChar)};
            parameters[0].Value = gopath.Replace("'","’");
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.class_Model item = new BralaRia.ClassManager.Model.class_Model();
                    // Each of the seven selected columns is copied into a new model. The other
                    // model fields keep their defaults.
                    item.classid = long.Parse(dr["classid"].ToString());
                    item.classname = dr["classname"].ToString().Replace("[", "［").Replace("]", "］");;
                    item.typeid = long.Parse(dr["typeid"].ToString());
                    item.typeName = dr["typename"].ToString();
                    item.typePath = dr["typepath"].ToString();
                    item.rank = long.Parse(dr["rank"].ToString());
                    item.total = long.Parse(dr["total"].ToString());
                    list.Add(item);
                }
                return list;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top 0 or below leaves out the top clause, so every matching row is returned. For
            // example, Top 5 gives select top 5 followed by the columns. strWhere and filedOrder
            // are appended as they are, and a blank value skips that clause.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" classid,childid,userid,classname,typeid,position,smallimg,siteimg,sitelist,siterowremark,sitedowntip,hits,articlenum,adminusername,introduce,rank,creatdate,ismodel,ishidden,password,needMoney,subMoney,allowUser,topicID,bbsFace,bbsType ");
            strSql.Append(" FROM class ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType,  string strWhere)
        {
            // Paging is done by the stored procedure UP_GetRecordByPage, called with
            // CommandType.Text through exec. The table is fixed to class and the key field to
            // classid. IsReCount is always sent as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "class";
            parameters[1].Value = "classid";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            // OrderType is bound to a Bit parameter, so only a true or false flag reaches the
            // procedure.
            parameters[5].Value = OrderType;
            // strWhere is passed as a VarChar parameter, so it reaches the procedure as text and
            // is not joined into this statement.
            parameters[6].Value = strWhere;
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere,string ShowFldName,string OrderfldName, int TotalCount,int OrderType)
        {
            // Calls UP_GetRecordByPageOrder on the class table. The caller chooses the columns
            // returned (ShowFldName), the sort column (OrderfldName) and the TotalCount value,
            // while IsReCount is fixed at 0.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "class";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent with the same fixed value, so callers cannot set it
            // through this overload.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// Calls the same paging procedure as the overload above, but on ClassSystypeView, and maps
        /// the page into models. ShowFldName must include every column read below, including
        /// typeName, typePath and total. A missing column makes the DataRow indexer throw
        /// ArgumentException.
        /// </summary>
        public List<BralaRia.ClassManager.Model.class_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.class_Model> list = new List<BralaRia.ClassManager.Model.class_Model>();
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
            parameters[0].Value = "ClassSystypeView";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            // TotalCount, PageSize and PageIndex arrive as long values but are bound to Int
            // parameters.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // An empty page, like a failed query that returns no table, gives null and not an
            // empty list.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                #region record set
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                   BralaRia.ClassManager.Model.class_Model item = new BralaRia.ClassManager.Model.class_Model();
                    // Uses the same blank-check pattern as GetModel: a NULL column leaves the
                    // default, and any other value must parse as a long.
                    if (dr["classid"].ToString() != "")
                    {
                        item.classid = long.Parse(dr["classid"].ToString());
                    }
                    if (dr["childid"].ToString() != "")
                    {
                        item.childid = long.Parse(dr["childid"].ToString());
                    }
                    if (dr["userid"].ToString() != "")
                    {
                        item.userid = long.Parse(dr["userid"].ToString());
                    }
                    item.classname = dr["classname"].ToString().Replace("[", "［").Replace("]", "］");;
                    if (dr["typeid"].ToString() != "")
                    {
                        item.typeid = long.Parse(dr["typeid"].ToString());
                    }
                    // The default value of left is used only when the indexer returns null.
                    // Otherwise the column's string form is stored.
                    item.position = dr["position"]==null?"left":dr["position"].ToString();
                    item.smallimg = dr["smallimg"].ToString();
                    item.siteimg = dr["siteimg"].ToString();
                    if (dr["sitelist"].ToString() != "")
                    {
                        item.sitelist = long.Parse(dr["sitelist"].ToString());
                    }
                    item.siterowremark = dr["siterowremark"].ToString();
                    item.sitedowntip = dr["sitedowntip"].ToString();
                    if (dr["hits"].ToString() != "")
                    {
                        item.hits = long.Parse(dr["hits"].ToString());
                    }
                    if (dr["articlenum"].ToString() != "")
                    {
                        item.articlenum = long.Parse(dr["articlenum"].ToString());
                    }
                    item.adminusername = dr["adminusername"].ToString();
                    item.introduce = dr["introduce"].ToString();
                    if (dr["rank"].ToString() != "")
                    {
                        item.rank = long.Parse(dr["rank"].ToString());
                    }
                    if (dr["creatdate"].ToString() != "")
                    {
                        // The date is read back from ToString through DateTime.Parse, so both
                        // conversions use the current culture.
                        item.creatdate = DateTime.Parse(dr["creatdate"].ToString());
                    }
                    if (dr["ismodel"].ToString() != "")
                    {
                        item.ismodel = long.Parse(dr["ismodel"].ToString());
                    }
                    if (dr["ishidden"].ToString() != "")
                    {
                        item.ishidden = long.Parse(dr["ishidden"].ToString());
                    }
                    item.password = dr["password"].ToString();
                    item.needMoney = dr["needMoney"].ToString();
                    item.subMoney = dr["subMoney"].ToString();
                    item.allowUser = dr["allowUser"].ToString();
                    item.topicID = dr["topicID"].ToString();
                    item.bbsFace = dr["bbsFace"].ToString();
                    item.bbsType = dr["bbsType"].ToString();
                    item.typeName = dr["typeName"].ToString();
                    item.typePath = dr["typePath"].ToString();
                    // total has no blank check, so every row on the page must have a non-NULL
                    // total or long.Parse throws FormatException.
                    item.total =long.Parse(dr["total"].ToString());
     
                    list.Add(item);
                }
                #endregion

                // The list keeps the order the procedure returned the rows in, with one model per
                // row.
                return list;
            }
            else
            {
                return null;
            }
        }
        #endregion  BasicMethod
    }
}
