/*
 * Reads and writes rows of the [user] table, plus a few related tables, views and stored
 * procedures, for the one database instance chosen when the object is built. The constructor
 * resolves a connection string once, and each query method passes that string to DbHelperSQL
 * together with SQL text built in a StringBuilder, usually with a typed SqlParameter array whose
 * values are filled by index. Single-row readers map the first returned row into a user_Model
 * field by field and return null when no row comes back. The list readers map each DataRow the
 * same way and also return null, not an empty list, on no match. Paged lists go through the
 * UP_GetRecordByPage and UP_GetRecordByPageOrder procedures, and the password-reset helpers share
 * the SidTimeOut column as a token store.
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
    /// The only state is the instance name and the connection string resolved from it. No method
    /// caches query results or models between calls, so every call goes back to the database and
    /// sees its current contents.
    /// </summary>
    public class user_DAL
    {
        /// <summary>
        /// Read only in the constructor, where it is turned into _ConnStr. After that no method in
        /// this class reads it again.
        /// </summary>
        string _InstanceName = "";
        /// <summary>
        /// Starts as an empty string and is replaced in the constructor. Every DbHelperSQL call in
        /// this class passes this value, so all reads and writes made through one object go to the
        /// same database.
        /// </summary>
        string _ConnStr = "";
        /// <summary>
        /// The connection string is resolved here, once per object, rather than once per query.
        /// Whatever PubConstant.GetConnectionString returns for the given instance name is the
        /// string every later call uses.
        /// </summary>
        public user_DAL(string InstanceName)
        {
            // Stored before the lookup so the next line can pass the same value to PubConstant.
            this._InstanceName = InstanceName;
            this._ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(this._InstanceName);
        }
        #region  BasicMethod


        /// <summary>
        /// 获取 查询1级菜单 的分类的 父目录 HangBiaoShi
        /// </summary>
        public long GetHangBiaoShi()
        {
            // Returns the constant 0 for every call and sends nothing to the database.
            return 0;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.user_Model model)
        {
            // Builds a single batch: the INSERT followed by select @@IDENTITY. Because both run in
            // the same command, the one ExecuteScalar call below both stores the row and returns
            // the identity value it generated.
            StringBuilder strSql = new StringBuilder();
            // The table name is bracketed because USER is a reserved word in T-SQL and cannot be
            // used bare as a table name.
            strSql.Append("insert into [user](");
            // The column list has 58 names. userid, LastLoginTime, myBankTime, HangBiaoShi, rmb,
            // expr and sitevip are not written by this INSERT; Update is the method that sets
            // LastLoginTime and myBankTime, and UpdateUser sets expr.
            strSql.Append("siteid,username,nickname,password,managerlvl,sex,age,shenggao,tizhong,xingzuo,aihao,fenfuo,zhiye,city,mobile,email,money,moneyname,moneyregular,RegTime,LastLoginIP,LoginTimes,LockUser,headimg,remark,sitename,siteimg,siteuptip,sitedowntip,siteposition,siterowremark,sitelistflag,sitelist,sitetype,MaxPerPage_Default,MaxPerPage_Content,MaxFileSize,SaveUpFilesPath,UpFileType,CharFilter,UAFilter,SessionTimeout,MailServer,MailServerUserName,MailServerPassWord,sitemoneyname,sitespace,myspace,siteRight,isCheck,endTime,SidTimeOut,lvlNumer,lvlTimeImg,lvlRegular,myBankMoney,chuiNiu,version)");
            strSql.Append(" values (");
            // SqlClient binds parameters by name, so the VALUES list must name each @parameter
            // declared below. The order only has to agree with the column list above, so that each
            // value lands in the matching column.
            strSql.Append("@siteid,@username,@nickname,@password,@managerlvl,@sex,@age,@shenggao,@tizhong,@xingzuo,@aihao,@fenfuo,@zhiye,@city,@mobile,@email,@money,@moneyname,@moneyregular,@RegTime,@LastLoginIP,@LoginTimes,@LockUser,@headimg,@remark,@sitename,@siteimg,@siteuptip,@sitedowntip,@siteposition,@siterowremark,@sitelistflag,@sitelist,@sitetype,@MaxPerPage_Default,@MaxPerPage_Content,@MaxFileSize,@SaveUpFilesPath,@UpFileType,@CharFilter,@UAFilter,@SessionTimeout,@MailServer,@MailServerUserName,@MailServerPassWord,@sitemoneyname,@sitespace,@myspace,@siteRight,@isCheck,@endTime,@SidTimeOut,@lvlNumer,@lvlTimeImg,@lvlRegular,@myBankMoney,@chuiNiu,@version)");
            // The semicolon separates the statements so the server runs them in sequence. The
            // INSERT produces no result set, so the SELECT supplies the single value that
            // ExecuteScalar reads.
            strSql.Append(";select @@IDENTITY");
            // No sizes are given, so SqlClient infers each NVarChar and NText length from the
            // value assigned. The SqlDbType chosen here decides how each model property is
            // converted before it is sent.
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@username", SqlDbType.NVarChar),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@password", SqlDbType.NVarChar),
					new SqlParameter("@managerlvl", SqlDbType.NVarChar),
					new SqlParameter("@sex", SqlDbType.SmallInt),
					new SqlParameter("@age", SqlDbType.SmallInt),
					new SqlParameter("@shenggao", SqlDbType.NVarChar),
					new SqlParameter("@tizhong", SqlDbType.NVarChar),
					new SqlParameter("@xingzuo", SqlDbType.NVarChar),
					new SqlParameter("@aihao", SqlDbType.NVarChar),
					new SqlParameter("@fenfuo", SqlDbType.NVarChar),
					new SqlParameter("@zhiye", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@mobile", SqlDbType.NVarChar),
					new SqlParameter("@email", SqlDbType.NVarChar),
					new SqlParameter("@money", SqlDbType.BigInt),
					new SqlParameter("@moneyname", SqlDbType.NText),
					new SqlParameter("@moneyregular", SqlDbType.NVarChar),
					new SqlParameter("@RegTime", SqlDbType.DateTime),
					new SqlParameter("@LastLoginIP", SqlDbType.NVarChar),
					new SqlParameter("@LoginTimes", SqlDbType.BigInt),
					new SqlParameter("@LockUser", SqlDbType.SmallInt),
					new SqlParameter("@headimg", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@sitename", SqlDbType.NVarChar),
					new SqlParameter("@siteimg", SqlDbType.NVarChar),
					new SqlParameter("@siteuptip", SqlDbType.NText),
					new SqlParameter("@sitedowntip", SqlDbType.NText),
					new SqlParameter("@siteposition", SqlDbType.NVarChar),
					new SqlParameter("@siterowremark", SqlDbType.NText),
					new SqlParameter("@sitelistflag", SqlDbType.SmallInt),
					new SqlParameter("@sitelist", SqlDbType.SmallInt),
					new SqlParameter("@sitetype", SqlDbType.Int),
					new SqlParameter("@MaxPerPage_Default", SqlDbType.SmallInt),
					new SqlParameter("@MaxPerPage_Content", SqlDbType.SmallInt),
					new SqlParameter("@MaxFileSize", SqlDbType.Int),
					new SqlParameter("@SaveUpFilesPath", SqlDbType.NVarChar),
					new SqlParameter("@UpFileType", SqlDbType.NText),
					new SqlParameter("@CharFilter", SqlDbType.NText),
					new SqlParameter("@UAFilter", SqlDbType.NText),
					new SqlParameter("@SessionTimeout", SqlDbType.SmallInt),
					new SqlParameter("@MailServer", SqlDbType.NVarChar),
					new SqlParameter("@MailServerUserName", SqlDbType.NVarChar),
					new SqlParameter("@MailServerPassWord", SqlDbType.NVarChar),
					new SqlParameter("@sitemoneyname", SqlDbType.NVarChar),
					new SqlParameter("@sitespace", SqlDbType.BigInt),
					new SqlParameter("@myspace", SqlDbType.BigInt),
					new SqlParameter("@siteRight", SqlDbType.SmallInt),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@endTime", SqlDbType.DateTime),
					new SqlParameter("@SidTimeOut", SqlDbType.NVarChar),
					new SqlParameter("@lvlNumer", SqlDbType.NText),
					new SqlParameter("@lvlTimeImg", SqlDbType.NText),
					new SqlParameter("@lvlRegular", SqlDbType.NText),
					new SqlParameter("@myBankMoney", SqlDbType.BigInt),
					new SqlParameter("@chuiNiu", SqlDbType.NVarChar),
					new SqlParameter("@version", SqlDbType.NVarChar)};
            // Values are assigned by array index, so index 0 is @siteid and index 57 is @version.
            // Inserting a new parameter in the middle of the array above shifts every later index,
            // and each property after it would then go into the wrong parameter.
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.username;
            parameters[2].Value = model.nickname;
            parameters[3].Value = model.password;
            parameters[4].Value = model.managerlvl;
            // sex and age are long properties sent through SmallInt parameters. A value outside
            // -32768 to 32767 passes this assignment and fails only when the command runs.
            parameters[5].Value = model.sex;
            parameters[6].Value = model.age;
            parameters[7].Value = model.shenggao;
            parameters[8].Value = model.tizhong;
            parameters[9].Value = model.xingzuo;
            parameters[10].Value = model.aihao;
            parameters[11].Value = model.fenfuo;
            parameters[12].Value = model.zhiye;
            parameters[13].Value = model.city;
            parameters[14].Value = model.mobile;
            parameters[15].Value = model.email;
            parameters[16].Value = model.money;
            parameters[17].Value = model.moneyname;
            parameters[18].Value = model.moneyregular;
            // RegTime is sent as given. A DateTime before 1753-01-01, for example
            // DateTime.MinValue, is outside the range of SQL DateTime and makes the INSERT fail.
            parameters[19].Value = model.RegTime;
            parameters[20].Value = model.LastLoginIP;
            parameters[21].Value = model.LoginTimes;
            parameters[22].Value = model.LockUser;
            parameters[23].Value = model.headimg;
            parameters[24].Value = model.remark;
            parameters[25].Value = model.sitename;
            parameters[26].Value = model.siteimg;
            parameters[27].Value = model.siteuptip;
            parameters[28].Value = model.sitedowntip;
            parameters[29].Value = model.siteposition;
            parameters[30].Value = model.siterowremark;
            parameters[31].Value = model.sitelistflag;
            parameters[32].Value = model.sitelist;
            parameters[33].Value = model.sitetype;
            parameters[34].Value = model.MaxPerPage_Default;
            parameters[35].Value = model.MaxPerPage_Content;
            parameters[36].Value = model.MaxFileSize;
            parameters[37].Value = model.SaveUpFilesPath;
            parameters[38].Value = model.UpFileType;
            parameters[39].Value = model.CharFilter;
            parameters[40].Value = model.UAFilter;
            parameters[41].Value = model.SessionTimeout;
            parameters[42].Value = model.MailServer;
            parameters[43].Value = model.MailServerUserName;
            parameters[44].Value = model.MailServerPassWord;
            parameters[45].Value = model.sitemoneyname;
            parameters[46].Value = model.sitespace;
            parameters[47].Value = model.myspace;
            parameters[48].Value = model.siteRight;
            parameters[49].Value = model.isCheck;
            // Unlike Update, endTime goes in as-is here, without the DateTime.MinValue-to-NULL
            // mapping. A model carrying MinValue in endTime therefore hits the SQL DateTime lower
            // bound and the insert fails.
            parameters[50].Value = model.endTime;
            parameters[51].Value = model.SidTimeOut;
            parameters[52].Value = model.lvlNumer;
            parameters[53].Value = model.lvlTimeImg;
            parameters[54].Value = model.lvlRegular;
            parameters[55].Value = model.myBankMoney;
            parameters[56].Value = model.chuiNiu;
            // The model property is Version, with a capital V, while the column and the parameter
            // are lower-case version.
            parameters[57].Value = model.Version;
            // The object read here is the @@IDENTITY value from the batch. @@IDENTITY comes back
            // from SQL Server as a numeric value, which SqlClient hands over as a decimal.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null result becomes 0, so callers receive 0 instead of an exception when the
            // scalar call produced nothing.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 narrows the identity even though userid is BigInt. An id above
                // 2147483647 makes the conversion throw OverflowException after the row has
                // already been inserted.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
		public void Update(BralaRia.ClassManager.Model.user_Model model)
        {
            // Overwrites every column listed below for the matching userid. The caller must pass a
            // fully loaded model: any property left at its default value replaces the stored value
            // with that default.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [user] set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("username=@username,");
            strSql.Append("nickname=@nickname,");
            strSql.Append("password=@password,");
            strSql.Append("managerlvl=@managerlvl,");
            strSql.Append("sex=@sex,");
            strSql.Append("age=@age,");
            strSql.Append("shenggao=@shenggao,");
            strSql.Append("tizhong=@tizhong,");
            strSql.Append("xingzuo=@xingzuo,");
            strSql.Append("aihao=@aihao,");
            strSql.Append("fenfuo=@fenfuo,");
            strSql.Append("zhiye=@zhiye,");
            strSql.Append("city=@city,");
            strSql.Append("mobile=@mobile,");
            strSql.Append("email=@email,");
            strSql.Append("money=@money,");
            strSql.Append("moneyname=@moneyname,");
            strSql.Append("moneyregular=@moneyregular,");
            strSql.Append("RegTime=@RegTime,");
            strSql.Append("LastLoginIP=@LastLoginIP,");
            // LastLoginTime is set here but not in Add. Together with myBankTime further down,
            // this gives 60 SET columns plus the userid key, so the array below has 61 parameters,
            // indices 0 to 60.
            strSql.Append("LastLoginTime=@LastLoginTime,");
            strSql.Append("LoginTimes=@LoginTimes,");
            strSql.Append("LockUser=@LockUser,");
            strSql.Append("headimg=@headimg,");
            strSql.Append("remark=@remark,");
            strSql.Append("sitename=@sitename,");
            strSql.Append("siteimg=@siteimg,");
            strSql.Append("siteuptip=@siteuptip,");
            strSql.Append("sitedowntip=@sitedowntip,");
            strSql.Append("siteposition=@siteposition,");
            strSql.Append("siterowremark=@siterowremark,");
            strSql.Append("sitelistflag=@sitelistflag,");
            strSql.Append("sitelist=@sitelist,");
            strSql.Append("sitetype=@sitetype,");
            strSql.Append("MaxPerPage_Default=@MaxPerPage_Default,");
            strSql.Append("MaxPerPage_Content=@MaxPerPage_Content,");
            strSql.Append("MaxFileSize=@MaxFileSize,");
            strSql.Append("SaveUpFilesPath=@SaveUpFilesPath,");
            strSql.Append("UpFileType=@UpFileType,");
            strSql.Append("CharFilter=@CharFilter,");
            strSql.Append("UAFilter=@UAFilter,");
            strSql.Append("SessionTimeout=@SessionTimeout,");
            strSql.Append("MailServer=@MailServer,");
            strSql.Append("MailServerUserName=@MailServerUserName,");
            strSql.Append("MailServerPassWord=@MailServerPassWord,");
            strSql.Append("sitemoneyname=@sitemoneyname,");
            strSql.Append("sitespace=@sitespace,");
            strSql.Append("myspace=@myspace,");
            strSql.Append("siteRight=@siteRight,");
            strSql.Append("isCheck=@isCheck,");
            strSql.Append("endTime=@endTime,");
            strSql.Append("SidTimeOut=@SidTimeOut,");
            strSql.Append("lvlNumer=@lvlNumer,");
            strSql.Append("lvlTimeImg=@lvlTimeImg,");
            strSql.Append("lvlRegular=@lvlRegular,");
            strSql.Append("myBankMoney=@myBankMoney,");
            // myBankTime is the second column written here that Add does not write.
            strSql.Append("myBankTime=@myBankTime,");
            strSql.Append("chuiNiu=@chuiNiu,");
            strSql.Append("version=@version");
            // The row is found by userid alone; siteid is one of the columns being overwritten,
            // not a filter.
            strSql.Append(" where userid=@userid ");
            // @userid comes first in this array. Each field therefore sits one index higher than
            // in Add up to LastLoginIP, two higher from LoginTimes onward, and three higher after
            // myBankTime; chuiNiu is 56 in Add and 59 here.
            SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@username", SqlDbType.NVarChar),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@password", SqlDbType.NVarChar),
					new SqlParameter("@managerlvl", SqlDbType.NVarChar),
					new SqlParameter("@sex", SqlDbType.SmallInt),
					new SqlParameter("@age", SqlDbType.SmallInt),
					new SqlParameter("@shenggao", SqlDbType.NVarChar),
					new SqlParameter("@tizhong", SqlDbType.NVarChar),
					new SqlParameter("@xingzuo", SqlDbType.NVarChar),
					new SqlParameter("@aihao", SqlDbType.NVarChar),
					new SqlParameter("@fenfuo", SqlDbType.NVarChar),
					new SqlParameter("@zhiye", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@mobile", SqlDbType.NVarChar),
					new SqlParameter("@email", SqlDbType.NVarChar),
					new SqlParameter("@money", SqlDbType.BigInt),
					new SqlParameter("@moneyname", SqlDbType.NText),
					new SqlParameter("@moneyregular", SqlDbType.NVarChar),
					new SqlParameter("@RegTime", SqlDbType.DateTime),
					new SqlParameter("@LastLoginIP", SqlDbType.NVarChar),
					new SqlParameter("@LastLoginTime", SqlDbType.DateTime),
					new SqlParameter("@LoginTimes", SqlDbType.BigInt),
					new SqlParameter("@LockUser", SqlDbType.SmallInt),
					new SqlParameter("@headimg", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@sitename", SqlDbType.NVarChar),
					new SqlParameter("@siteimg", SqlDbType.NVarChar),
					new SqlParameter("@siteuptip", SqlDbType.NText),
					new SqlParameter("@sitedowntip", SqlDbType.NText),
					new SqlParameter("@siteposition", SqlDbType.NVarChar),
					new SqlParameter("@siterowremark", SqlDbType.NText),
					new SqlParameter("@sitelistflag", SqlDbType.SmallInt),
					new SqlParameter("@sitelist", SqlDbType.SmallInt),
					new SqlParameter("@sitetype", SqlDbType.Int),
					new SqlParameter("@MaxPerPage_Default", SqlDbType.SmallInt),
					new SqlParameter("@MaxPerPage_Content", SqlDbType.SmallInt),
					new SqlParameter("@MaxFileSize", SqlDbType.Int),
					new SqlParameter("@SaveUpFilesPath", SqlDbType.NVarChar),
					new SqlParameter("@UpFileType", SqlDbType.NText),
					new SqlParameter("@CharFilter", SqlDbType.NText),
					new SqlParameter("@UAFilter", SqlDbType.NText),
					new SqlParameter("@SessionTimeout", SqlDbType.SmallInt),
					new SqlParameter("@MailServer", SqlDbType.NVarChar),
					new SqlParameter("@MailServerUserName", SqlDbType.NVarChar),
					new SqlParameter("@MailServerPassWord", SqlDbType.NVarChar),
					new SqlParameter("@sitemoneyname", SqlDbType.NVarChar),
					new SqlParameter("@sitespace", SqlDbType.BigInt),
					new SqlParameter("@myspace", SqlDbType.BigInt),
					new SqlParameter("@siteRight", SqlDbType.SmallInt),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@endTime", SqlDbType.DateTime),
					new SqlParameter("@SidTimeOut", SqlDbType.NVarChar),
					new SqlParameter("@lvlNumer", SqlDbType.NText),
					new SqlParameter("@lvlTimeImg", SqlDbType.NText),
					new SqlParameter("@lvlRegular", SqlDbType.NText),
					new SqlParameter("@myBankMoney", SqlDbType.BigInt),
					new SqlParameter("@myBankTime", SqlDbType.DateTime),
					new SqlParameter("@chuiNiu", SqlDbType.NVarChar),
					new SqlParameter("@version", SqlDbType.NVarChar)};
            // Indices must follow the array above exactly. For example, LastLoginTime is 22 and
            // LoginTimes 23, so swapping two declarations above without swapping these assignments
            // sends a date into a BigInt parameter.
            parameters[0].Value = model.userid;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.username;
            parameters[3].Value = model.nickname;
            parameters[4].Value = model.password;
            parameters[5].Value = model.managerlvl;
            parameters[6].Value = model.sex;
            parameters[7].Value = model.age;
            parameters[8].Value = model.shenggao;
            parameters[9].Value = model.tizhong;
            parameters[10].Value = model.xingzuo;
            parameters[11].Value = model.aihao;
            parameters[12].Value = model.fenfuo;
            parameters[13].Value = model.zhiye;
            parameters[14].Value = model.city;
            parameters[15].Value = model.mobile;
            parameters[16].Value = model.email;
            parameters[17].Value = model.money;
            parameters[18].Value = model.moneyname;
            parameters[19].Value = model.moneyregular;
            parameters[20].Value = model.RegTime;
            parameters[21].Value = model.LastLoginIP;
            // LastLoginTime is passed unchanged. The readers leave it at its default when the
            // column is empty, so a model loaded from a row with no login time must have this set
            // before saving, or a MinValue default would fall below the 1753 SQL DateTime bound.
            parameters[22].Value = model.LastLoginTime;
            parameters[23].Value = model.LoginTimes;
            parameters[24].Value = model.LockUser;
            parameters[25].Value = model.headimg;
            parameters[26].Value = model.remark;
            parameters[27].Value = model.sitename;
            parameters[28].Value = model.siteimg;
            parameters[29].Value = model.siteuptip;
            parameters[30].Value = model.sitedowntip;
            parameters[31].Value = model.siteposition;
            parameters[32].Value = model.siterowremark;
            parameters[33].Value = model.sitelistflag;
            parameters[34].Value = model.sitelist;
            parameters[35].Value = model.sitetype;
            parameters[36].Value = model.MaxPerPage_Default;
            parameters[37].Value = model.MaxPerPage_Content;
            parameters[38].Value = model.MaxFileSize;
            parameters[39].Value = model.SaveUpFilesPath;
            parameters[40].Value = model.UpFileType;
            parameters[41].Value = model.CharFilter;
            parameters[42].Value = model.UAFilter;
            parameters[43].Value = model.SessionTimeout;
            parameters[44].Value = model.MailServer;
            parameters[45].Value = model.MailServerUserName;
            parameters[46].Value = model.MailServerPassWord;
            parameters[47].Value = model.sitemoneyname;
            parameters[48].Value = model.sitespace;
            parameters[49].Value = model.myspace;
            parameters[50].Value = model.siteRight;
            parameters[51].Value = model.isCheck;
            // DateTime.MinValue in endTime is written as NULL. GetUserModel and getUserInfo map a
            // NULL endtime back to MinValue, so a load-then-Update round trip keeps the column
            // NULL instead of failing on the out-of-range date.
            if (model.endTime != System.DateTime.MinValue)
                parameters[52].Value = model.endTime;
            else
                parameters[52].Value = DBNull.Value;

            parameters[53].Value = model.SidTimeOut;
            parameters[54].Value = model.lvlNumer;
            parameters[55].Value = model.lvlTimeImg;
            parameters[56].Value = model.lvlRegular;
            parameters[57].Value = model.myBankMoney;
            // myBankTime gets no MinValue check, unlike endTime above, so a MinValue here is sent
            // as a date and rejected by the server.
            parameters[58].Value = model.myBankTime;
            parameters[59].Value = model.chuiNiu;
            parameters[60].Value = model.Version;

            // The affected-row count is dropped. An Update for a userid that does not exist
            // finishes with no error and no sign that nothing changed.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 更新个人会员相关信息(部分)EveryUser_DAL.ascx.cs调用
        /// </summary>
        public void UpdateUser(BralaRia.ClassManager.Model.user_Model model)
        {
            // Writes a subset of 23 columns for one userid. Site settings, registration data,
            // endTime and the login history other than LoginTimes are left untouched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [user] set ");
            strSql.Append("nickname=@nickname,");
            strSql.Append("password=@password,");
            strSql.Append("managerlvl=@managerlvl,");
            strSql.Append("sex=@sex,");
            strSql.Append("age=@age,");
             // shenggao and the other profile text fields are sent exactly as the model holds
             // them. Text that passed through a reader has already had its brackets stripped, and
             // that stripped form is what gets stored.
             strSql.Append("shenggao=@shenggao,");
            strSql.Append("tizhong=@tizhong,");
            strSql.Append("xingzuo=@xingzuo,");
            strSql.Append("aihao=@aihao,");
            strSql.Append("fenfuo=@fenfuo,");
            strSql.Append("zhiye=@zhiye,");
            strSql.Append("city=@city,");
            strSql.Append("mobile=@mobile,");
            strSql.Append("email=@email,");
            strSql.Append("money=@money,");
            // moneyname is bound as NText, like in Add and Update, while most other text fields
            // here are NVarChar.
            strSql.Append("moneyname=@moneyname,");
            strSql.Append("LockUser=@LockUser,");
            strSql.Append("remark=@remark,");
            strSql.Append("MailServerUserName=@MailServerUserName,");
            strSql.Append("myBankMoney=@myBankMoney,");
            strSql.Append("LoginTimes=@LoginTimes,");
            // expr is written only by this method among the writers in this class; Add and Update
            // both leave it out.
            strSql.Append("expr=@expr,");
            // SessionTimeout is bound as BigInt here but as SmallInt in Add and Update. The server
            // converts the value to the column's type, so a value too large for that column fails
            // at execution.
            strSql.Append("SessionTimeout=@SessionTimeout");
            strSql.Append(" where userid=@userid ");
            SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@password", SqlDbType.NVarChar),
					new SqlParameter("@managerlvl", SqlDbType.NVarChar),
					new SqlParameter("@sex", SqlDbType.SmallInt),
					new SqlParameter("@age", SqlDbType.SmallInt),
					  new SqlParameter("@shenggao", SqlDbType.NVarChar),
					new SqlParameter("@tizhong", SqlDbType.NVarChar),
					new SqlParameter("@xingzuo", SqlDbType.NVarChar),
					new SqlParameter("@aihao", SqlDbType.NVarChar),
					new SqlParameter("@fenfuo", SqlDbType.NVarChar),
					new SqlParameter("@zhiye", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@mobile", SqlDbType.NVarChar),
					new SqlParameter("@email", SqlDbType.NVarChar),
					new SqlParameter("@money", SqlDbType.BigInt),
					new SqlParameter("@moneyname", SqlDbType.NText),
					new SqlParameter("@LockUser", SqlDbType.SmallInt),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@MailServerUserName", SqlDbType.NVarChar),
					new SqlParameter("@myBankMoney", SqlDbType.BigInt),
					new SqlParameter("@LoginTimes", SqlDbType.BigInt),
					new SqlParameter("@expr", SqlDbType.BigInt),
					new SqlParameter("@SessionTimeout", SqlDbType.BigInt)
                    		};
            // Order mirrors the array: userid at 0, then each SET column in statement order,
            // ending with SessionTimeout at 23.
            parameters[0].Value = model.userid;
            parameters[1].Value = model.nickname;
            parameters[2].Value = model.password;
            parameters[3].Value = model.managerlvl;
            parameters[4].Value = model.sex;
            parameters[5].Value = model.age;
            parameters[6].Value = model.shenggao;
            parameters[7].Value = model.tizhong;
            parameters[8].Value = model.xingzuo;
            parameters[9].Value = model.aihao;
            parameters[10].Value = model.fenfuo;
            parameters[11].Value = model.zhiye;
            parameters[12].Value = model.city;
            parameters[13].Value = model.mobile;
            parameters[14].Value = model.email;
            parameters[15].Value = model.money;
            parameters[16].Value = model.moneyname;
            parameters[17].Value = model.LockUser;
            parameters[18].Value = model.remark;
            parameters[19].Value = model.MailServerUserName;
            parameters[20].Value = model.myBankMoney;
            parameters[21].Value = model.LoginTimes;
            parameters[22].Value = model.expr;
            parameters[23].Value = model.SessionTimeout;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 更新个人会员过期时间  Call:ufSVC.asmx
        /// </summary>
        public void UpdateUserEndTime(long siteid, long userid, DateTime ds)
        {
            // Changes only endTime. The row must match both userid and siteid, so a userid that
            // belongs to another site updates nothing and raises no error.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [user] set ");
            strSql.Append("endTime=@endTime");
            strSql.Append(" where userid=@userid and siteid=@siteid ");
            SqlParameter[] parameters = {
					new SqlParameter("@endTime", SqlDbType.DateTime),
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt)};
            // ds is passed straight through. No MinValue-to-NULL mapping happens here, so this
            // method cannot store NULL, and a date before 1753 makes the update fail.
            parameters[0].Value = ds;
            parameters[1].Value = userid;
            parameters[2].Value = siteid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 更新个人会员相关信息(部分)_wapEveryUser.aspx调用
        /// </summary>
        public void UpdateUser_WAP(BralaRia.ClassManager.Model.user_Model model)
        {
            // Touches only twelve profile fields. Unlike UpdateUser it leaves nickname, password,
            // managerlvl, money and LockUser alone, so a caller can use it without holding those
            // values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [user] set ");
            strSql.Append("sex=@sex,");
            strSql.Append("age=@age,");
            strSql.Append("shenggao=@shenggao,");
            strSql.Append("tizhong=@tizhong,");
            strSql.Append("xingzuo=@xingzuo,");
            strSql.Append("aihao=@aihao,");
            strSql.Append("fenfuo=@fenfuo,");
            strSql.Append("zhiye=@zhiye,");
            strSql.Append("city=@city,");
            strSql.Append("mobile=@mobile,");
            strSql.Append("email=@email,");
            // The trailing space after @remark and the leading space of the WHERE text keep the
            // SQL tokens apart when the pieces are joined.
            strSql.Append("remark=@remark ");
            strSql.Append(" where userid=@userid ");
            // Here @userid is the last entry, at index 12, whereas Update and UpdateUser put it
            // first. The assignments below follow this order, so sex is 0 and remark is 11.
            SqlParameter[] parameters = {
					new SqlParameter("@sex", SqlDbType.SmallInt),
					new SqlParameter("@age", SqlDbType.SmallInt),
					  new SqlParameter("@shenggao", SqlDbType.NVarChar),
					new SqlParameter("@tizhong", SqlDbType.NVarChar),
					new SqlParameter("@xingzuo", SqlDbType.NVarChar),
					new SqlParameter("@aihao", SqlDbType.NVarChar),
					new SqlParameter("@fenfuo", SqlDbType.NVarChar),
					new SqlParameter("@zhiye", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@mobile", SqlDbType.NVarChar),
					new SqlParameter("@email", SqlDbType.NVarChar),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@userid", SqlDbType.BigInt)};
            parameters[0].Value = model.sex;
            parameters[1].Value = model.age;
            parameters[2].Value = model.shenggao;
            parameters[3].Value = model.tizhong;
            parameters[4].Value = model.xingzuo;
            parameters[5].Value = model.aihao;
            parameters[6].Value = model.fenfuo;
            parameters[7].Value = model.zhiye;
            parameters[8].Value = model.city;
            parameters[9].Value = model.mobile;
            parameters[10].Value = model.email;
            parameters[11].Value = model.remark;
            parameters[12].Value = model.userid;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {

            // Deletes by userid; the argument named HangBiaoShi is the value compared with userid.
            // Rows for the user in [wap_Oauth] are not removed here, unlike in UserDelAllPeople.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [user] ");
            strSql.Append(" where userid=@HangBiaoShi ");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;

            // As with the updates, the affected-row count is not returned, so deleting a missing
            // userid is silent.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model GetModel(string UserName, string PassWord)
        {

            // Finds the first row whose username matches and whose managerlvl is not '02'. With no
            // ORDER BY, which of several matching rows TOP 1 returns is up to the server.
            StringBuilder strSql = new StringBuilder();
            // Every column read by name further down must appear in this list. Reading a column
            // that is not here makes DataRow indexing throw ArgumentException.
            strSql.Append("select  top 1 userid,siteid,username,nickname,password,managerlvl,sex,age,shenggao,tizhong,xingzuo,aihao,fenfuo,zhiye,city,mobile,email,money,moneyname,moneyregular,RegTime,LastLoginIP,LastLoginTime,LoginTimes,LockUser,headimg,remark,sitename,siteimg,siteuptip,sitedowntip,siteposition,siterowremark,sitelistflag,sitelist,sitetype,MaxPerPage_Default,MaxPerPage_Content,MaxFileSize,SaveUpFilesPath,UpFileType,CharFilter,UAFilter,SessionTimeout,MailServer,MailServerUserName,MailServerPassWord,sitemoneyname,sitespace,myspace,siteRight,isCheck,endTime,SidTimeOut,lvlNumer,lvlTimeImg,lvlRegular,myBankMoney,myBankTime,chuiNiu,HangBiaoShi,version,rmb,expr,sitevip from [user] ");
            // The literal '02' is compared as text against managerlvl, which the model also holds
            // as a string.
            strSql.Append(" where username=@username and managerlvl<>'02'");
            SqlParameter[] parameters = {
					new SqlParameter("@username", SqlDbType.NVarChar)		
			};
            // The username is bound as NVarChar, so the comparison uses the column's collation,
            // including its case rules.
            parameters[0].Value = UserName;

            // The model is created before the query but returned only when a row exists. With no
            // row the method returns null, so callers must check for null before using the result.
            BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Only row 0 is read; TOP 1 already limits the result to at most one row.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // An empty string, which is what DBNull gives from ToString, leaves the property
                // at its default instead of failing long.Parse. The same guard protects most
                // numeric and date fields below, but not rmb or expr.
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                // Square brackets are removed from the nickname, so 'a[b]c' becomes 'abc'. If this
                // model is later passed to Update or UpdateUser, the stripped form is what gets
                // written back.
                model.nickname = model.nickname.Replace("[", "").Replace("]", "");
                model.password = ds.Tables[0].Rows[0]["password"].ToString();
                model.managerlvl = ds.Tables[0].Rows[0]["managerlvl"].ToString();
                if (ds.Tables[0].Rows[0]["sex"].ToString() != "")
                {
                    model.sex = long.Parse(ds.Tables[0].Rows[0]["sex"].ToString());
                }
                if (ds.Tables[0].Rows[0]["age"].ToString() != "")
                {
                    model.age = long.Parse(ds.Tables[0].Rows[0]["age"].ToString());
                }
                model.shenggao = ds.Tables[0].Rows[0]["shenggao"].ToString();
                model.tizhong = ds.Tables[0].Rows[0]["tizhong"].ToString();
                model.xingzuo = ds.Tables[0].Rows[0]["xingzuo"].ToString();
                model.aihao = ds.Tables[0].Rows[0]["aihao"].ToString();
                model.fenfuo = ds.Tables[0].Rows[0]["fenfuo"].ToString();
                model.zhiye = ds.Tables[0].Rows[0]["zhiye"].ToString();
                model.city = ds.Tables[0].Rows[0]["city"].ToString();
              
                // city gets the same bracket removal as nickname, so '[Shanghai]' reads as
                // 'Shanghai'.
                model.city = model.city.Replace("[", "").Replace("]", "");

                model.mobile = ds.Tables[0].Rows[0]["mobile"].ToString();
                model.email = ds.Tables[0].Rows[0]["email"].ToString();
                if (ds.Tables[0].Rows[0]["money"].ToString() != "")
                {
                    model.money = long.Parse(ds.Tables[0].Rows[0]["money"].ToString());
                }
                model.moneyname = ds.Tables[0].Rows[0]["moneyname"].ToString();
                model.moneyregular = ds.Tables[0].Rows[0]["moneyregular"].ToString();
                if (ds.Tables[0].Rows[0]["RegTime"].ToString() != "")
                {
                    // DateTime.Parse reads the text DataRow ToString produced under the current
                    // culture, so the round trip depends on both steps using the same culture.
                    model.RegTime = DateTime.Parse(ds.Tables[0].Rows[0]["RegTime"].ToString());
                }
                model.LastLoginIP = ds.Tables[0].Rows[0]["LastLoginIP"].ToString();
                if (ds.Tables[0].Rows[0]["LastLoginTime"].ToString() != "")
                {
                    model.LastLoginTime = DateTime.Parse(ds.Tables[0].Rows[0]["LastLoginTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LoginTimes"].ToString() != "")
                {
                    model.LoginTimes = long.Parse(ds.Tables[0].Rows[0]["LoginTimes"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LockUser"].ToString() != "")
                {
                    model.LockUser = long.Parse(ds.Tables[0].Rows[0]["LockUser"].ToString());
                }
                model.headimg = ds.Tables[0].Rows[0]["headimg"].ToString();
                // In remark, ASCII brackets are replaced by the full-width ［ and ］ instead of
                // being removed. 'x[1]' reads as 'x［1］', keeping the text length the same while
                // changing the characters.
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString().Replace("[", "［").Replace("]", "］");
                model.sitename = ds.Tables[0].Rows[0]["sitename"].ToString();
                model.siteimg = ds.Tables[0].Rows[0]["siteimg"].ToString();
                model.siteuptip = ds.Tables[0].Rows[0]["siteuptip"].ToString();
                model.sitedowntip = ds.Tables[0].Rows[0]["sitedowntip"].ToString();
                model.siteposition = ds.Tables[0].Rows[0]["siteposition"].ToString();
                model.siterowremark = ds.Tables[0].Rows[0]["siterowremark"].ToString();
                if (ds.Tables[0].Rows[0]["sitelistflag"].ToString() != "")
                {
                    model.sitelistflag = long.Parse(ds.Tables[0].Rows[0]["sitelistflag"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sitelist"].ToString() != "")
                {
                    model.sitelist = long.Parse(ds.Tables[0].Rows[0]["sitelist"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sitetype"].ToString() != "")
                {
                    model.sitetype = long.Parse(ds.Tables[0].Rows[0]["sitetype"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MaxPerPage_Default"].ToString() != "")
                {
                    model.MaxPerPage_Default = long.Parse(ds.Tables[0].Rows[0]["MaxPerPage_Default"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MaxPerPage_Content"].ToString() != "")
                {
                    model.MaxPerPage_Content = long.Parse(ds.Tables[0].Rows[0]["MaxPerPage_Content"].ToString());

                }
                // MaxPerPage_Content is raised to at least 100. A stored 30 becomes 100 and 250
                // stays 250; an empty column also ends at 100 whenever the property's default is
                // below 100.
                if (model.MaxPerPage_Content < 100)
                {
                    model.MaxPerPage_Content = 100;
                }
                if (ds.Tables[0].Rows[0]["MaxFileSize"].ToString() != "")
                {
                    model.MaxFileSize = long.Parse(ds.Tables[0].Rows[0]["MaxFileSize"].ToString());
                }
                model.SaveUpFilesPath = ds.Tables[0].Rows[0]["SaveUpFilesPath"].ToString();
                model.UpFileType = ds.Tables[0].Rows[0]["UpFileType"].ToString();
                model.CharFilter = ds.Tables[0].Rows[0]["CharFilter"].ToString();
                model.UAFilter = ds.Tables[0].Rows[0]["UAFilter"].ToString();
                if (ds.Tables[0].Rows[0]["SessionTimeout"].ToString() != "")
                {
                    model.SessionTimeout = long.Parse(ds.Tables[0].Rows[0]["SessionTimeout"].ToString());
                }
                model.MailServer = ds.Tables[0].Rows[0]["MailServer"].ToString();
                model.MailServerUserName = ds.Tables[0].Rows[0]["MailServerUserName"].ToString();
                model.MailServerPassWord = ds.Tables[0].Rows[0]["MailServerPassWord"].ToString();
                model.sitemoneyname = ds.Tables[0].Rows[0]["sitemoneyname"].ToString();
                if (ds.Tables[0].Rows[0]["sitespace"].ToString() != "")
                {
                    model.sitespace = long.Parse(ds.Tables[0].Rows[0]["sitespace"].ToString());
                }
                if (ds.Tables[0].Rows[0]["myspace"].ToString() != "")
                {
                    model.myspace = long.Parse(ds.Tables[0].Rows[0]["myspace"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteRight"].ToString() != "")
                {
                    model.siteRight = long.Parse(ds.Tables[0].Rows[0]["siteRight"].ToString());
                }
                if (ds.Tables[0].Rows[0]["isCheck"].ToString() != "")
                {
                    model.isCheck = long.Parse(ds.Tables[0].Rows[0]["isCheck"].ToString());
                }
                // An empty endTime leaves the model's default. GetUserModel and getUserInfo
                // instead set DateTime.MinValue explicitly, and that is the value Update turns
                // into NULL.
                if (ds.Tables[0].Rows[0]["endTime"].ToString() != "")
                {
                    model.endTime = DateTime.Parse(ds.Tables[0].Rows[0]["endTime"].ToString());
                }
                model.SidTimeOut = ds.Tables[0].Rows[0]["SidTimeOut"].ToString();
                model.lvlNumer = ds.Tables[0].Rows[0]["lvlNumer"].ToString();
                model.lvlTimeImg = ds.Tables[0].Rows[0]["lvlTimeImg"].ToString();
                model.lvlRegular = ds.Tables[0].Rows[0]["lvlRegular"].ToString();
                if (ds.Tables[0].Rows[0]["myBankMoney"].ToString() != "")
                {
                    model.myBankMoney = long.Parse(ds.Tables[0].Rows[0]["myBankMoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["myBankTime"].ToString() != "")
                {
                    model.myBankTime = DateTime.Parse(ds.Tables[0].Rows[0]["myBankTime"].ToString());
                }
                model.chuiNiu = ds.Tables[0].Rows[0]["chuiNiu"].ToString();
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                // version is read here, and the isCheck recomputation at the end depends on it.
                model.Version = ds.Tables[0].Rows[0]["version"].ToString();
                // rmb and expr have no empty-text guard. A NULL in either makes decimal.Parse or
                // long.Parse throw FormatException, and the whole lookup fails instead of
                // returning a model.
                model.RMB = decimal.Parse(ds.Tables[0].Rows[0]["rmb"].ToString());
                model.expr =  long.Parse(ds.Tables[0].Rows[0]["expr"].ToString());
                // The SELECT names sitevip while this read asks for siteVIP. DataColumnCollection
                // falls back to a case-insensitive match when there is no exact one, so the lookup
                // still finds the column.
                model.siteVIP = ds.Tables[0].Rows[0]["siteVIP"].ToString();
                // The raw isCheck from the row is saved in isCheckSite before the next line
                // replaces isCheck with WapTool.GetIsCheck's result. Swapping these two lines
                // would store the computed value in both properties.
                model.isCheckSite = model.isCheck;
                model.isCheck = BralaRia.ClassManager.Tool.WapTool.GetIsCheck(model.isCheck, model.Version);//根据会员特权信息计算出isCheck属性
                
                return model;
            }
            else
            {
                // null, not an empty model, is the no-match result.
                return null;
            }
        }


        /// <summary>
        /// get User
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model GetUserModel(string strWhere)
        {

            // strWhere is appended verbatim after WHERE, so the caller supplies the whole
            // condition in SQL syntax, including any quoting. An empty strWhere leaves a bare
            // 'where' and the query fails.
            StringBuilder strSql = new StringBuilder();
            // Unlike the GetModel overloads, this list has no version column, so Version is not
            // read here, isCheck keeps its stored value, and isCheckSite is not set.
            strSql.Append("select  top 1 userid,siteid,username,nickname,password,managerlvl,sex,age,shenggao,tizhong,xingzuo,aihao,fenfuo,zhiye,city,mobile,email,money,moneyname,moneyregular,RegTime,LastLoginIP,LastLoginTime,LoginTimes,LockUser,headimg,remark,sitename,siteimg,siteuptip,sitedowntip,siteposition,siterowremark,sitelistflag,sitelist,sitetype,MaxPerPage_Default,MaxPerPage_Content,MaxFileSize,SaveUpFilesPath,UpFileType,CharFilter,UAFilter,SessionTimeout,MailServer,MailServerUserName,MailServerPassWord,sitemoneyname,sitespace,myspace,siteRight,isCheck,endTime,SidTimeOut,lvlNumer,lvlTimeImg,lvlRegular,myBankMoney,myBankTime,chuiNiu,HangBiaoShi,rmb,expr,sitevip from [user] ");
            strSql.Append(" where ");
            strSql.Append(strWhere);
            BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();

            // No parameter array is passed; the complete SQL text is sent as built.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                model.nickname = model.nickname.Replace("[", "").Replace("]", "");
                model.password = ds.Tables[0].Rows[0]["password"].ToString();
                model.managerlvl = ds.Tables[0].Rows[0]["managerlvl"].ToString();
                if (ds.Tables[0].Rows[0]["sex"].ToString() != "")
                {
                    model.sex = long.Parse(ds.Tables[0].Rows[0]["sex"].ToString());
                }
                if (ds.Tables[0].Rows[0]["age"].ToString() != "")
                {
                    model.age = long.Parse(ds.Tables[0].Rows[0]["age"].ToString());
                }
                model.shenggao = ds.Tables[0].Rows[0]["shenggao"].ToString();
                model.tizhong = ds.Tables[0].Rows[0]["tizhong"].ToString();
                model.xingzuo = ds.Tables[0].Rows[0]["xingzuo"].ToString();
                model.aihao = ds.Tables[0].Rows[0]["aihao"].ToString();
                model.fenfuo = ds.Tables[0].Rows[0]["fenfuo"].ToString();
                model.zhiye = ds.Tables[0].Rows[0]["zhiye"].ToString();
                model.city = ds.Tables[0].Rows[0]["city"].ToString();
               
                model.city = model.city.Replace("[", "").Replace("]", "");

                model.mobile = ds.Tables[0].Rows[0]["mobile"].ToString();
                model.email = ds.Tables[0].Rows[0]["email"].ToString();
                if (ds.Tables[0].Rows[0]["money"].ToString() != "")
                {
                    model.money = long.Parse(ds.Tables[0].Rows[0]["money"].ToString());
                }
                model.moneyname = ds.Tables[0].Rows[0]["moneyname"].ToString();
                model.moneyregular = ds.Tables[0].Rows[0]["moneyregular"].ToString();
                if (ds.Tables[0].Rows[0]["RegTime"].ToString() != "")
                {
                    model.RegTime = DateTime.Parse(ds.Tables[0].Rows[0]["RegTime"].ToString());
                }
                model.LastLoginIP = ds.Tables[0].Rows[0]["LastLoginIP"].ToString();
                if (ds.Tables[0].Rows[0]["LastLoginTime"].ToString() != "")
                {
                    model.LastLoginTime = DateTime.Parse(ds.Tables[0].Rows[0]["LastLoginTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LoginTimes"].ToString() != "")
                {
                    model.LoginTimes = long.Parse(ds.Tables[0].Rows[0]["LoginTimes"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LockUser"].ToString() != "")
                {
                    model.LockUser = long.Parse(ds.Tables[0].Rows[0]["LockUser"].ToString());
                }
                model.headimg = ds.Tables[0].Rows[0]["headimg"].ToString();
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString().Replace("[", "［").Replace("]", "］");
                model.sitename = ds.Tables[0].Rows[0]["sitename"].ToString();
                model.siteimg = ds.Tables[0].Rows[0]["siteimg"].ToString();
                model.siteuptip = ds.Tables[0].Rows[0]["siteuptip"].ToString();
                model.sitedowntip = ds.Tables[0].Rows[0]["sitedowntip"].ToString();
                model.siteposition = ds.Tables[0].Rows[0]["siteposition"].ToString();
                model.siterowremark = ds.Tables[0].Rows[0]["siterowremark"].ToString();
                if (ds.Tables[0].Rows[0]["sitelistflag"].ToString() != "")
                {
                    model.sitelistflag = long.Parse(ds.Tables[0].Rows[0]["sitelistflag"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sitelist"].ToString() != "")
                {
                    model.sitelist = long.Parse(ds.Tables[0].Rows[0]["sitelist"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sitetype"].ToString() != "")
                {
                    model.sitetype = long.Parse(ds.Tables[0].Rows[0]["sitetype"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MaxPerPage_Default"].ToString() != "")
                {
                    model.MaxPerPage_Default = long.Parse(ds.Tables[0].Rows[0]["MaxPerPage_Default"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MaxPerPage_Content"].ToString() != "")
                {
                    // Here MaxPerPage_Content is taken as stored, with no raise to 100, unlike the
                    // GetModel overloads.
                    model.MaxPerPage_Content = long.Parse(ds.Tables[0].Rows[0]["MaxPerPage_Content"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MaxFileSize"].ToString() != "")
                {
                    model.MaxFileSize = long.Parse(ds.Tables[0].Rows[0]["MaxFileSize"].ToString());
                }
                model.SaveUpFilesPath = ds.Tables[0].Rows[0]["SaveUpFilesPath"].ToString();
                model.UpFileType = ds.Tables[0].Rows[0]["UpFileType"].ToString();
                model.CharFilter = ds.Tables[0].Rows[0]["CharFilter"].ToString();
                model.UAFilter = ds.Tables[0].Rows[0]["UAFilter"].ToString();
                if (ds.Tables[0].Rows[0]["SessionTimeout"].ToString() != "")
                {
                    model.SessionTimeout = long.Parse(ds.Tables[0].Rows[0]["SessionTimeout"].ToString());
                }
                model.MailServer = ds.Tables[0].Rows[0]["MailServer"].ToString();
                model.MailServerUserName = ds.Tables[0].Rows[0]["MailServerUserName"].ToString();
                model.MailServerPassWord = ds.Tables[0].Rows[0]["MailServerPassWord"].ToString();
                model.sitemoneyname = ds.Tables[0].Rows[0]["sitemoneyname"].ToString();
                if (ds.Tables[0].Rows[0]["sitespace"].ToString() != "")
                {
                    model.sitespace = long.Parse(ds.Tables[0].Rows[0]["sitespace"].ToString());
                }
                if (ds.Tables[0].Rows[0]["myspace"].ToString() != "")
                {
                    model.myspace = long.Parse(ds.Tables[0].Rows[0]["myspace"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteRight"].ToString() != "")
                {
                    model.siteRight = long.Parse(ds.Tables[0].Rows[0]["siteRight"].ToString());
                }
                if (ds.Tables[0].Rows[0]["isCheck"].ToString() != "")
                {
                    model.isCheck = long.Parse(ds.Tables[0].Rows[0]["isCheck"].ToString());
                }
                // The lower-case endtime resolves to the endTime column through case-insensitive
                // lookup. An empty value sets DateTime.MinValue explicitly, which Update writes
                // back as NULL.
                if (ds.Tables[0].Rows[0]["endtime"].ToString() != "")
                {
                    model.endTime = DateTime.Parse(ds.Tables[0].Rows[0]["endtime"].ToString());
                }
                else
                {
                    model.endTime = System.DateTime.MinValue;
                }
                model.SidTimeOut = ds.Tables[0].Rows[0]["SidTimeOut"].ToString();
                model.lvlNumer = ds.Tables[0].Rows[0]["lvlNumer"].ToString();
                model.lvlTimeImg = ds.Tables[0].Rows[0]["lvlTimeImg"].ToString();
                model.lvlRegular = ds.Tables[0].Rows[0]["lvlRegular"].ToString();
                if (ds.Tables[0].Rows[0]["myBankMoney"].ToString() != "")
                {
                    model.myBankMoney = long.Parse(ds.Tables[0].Rows[0]["myBankMoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["myBankTime"].ToString() != "")
                {
                    model.myBankTime = DateTime.Parse(ds.Tables[0].Rows[0]["myBankTime"].ToString());
                }
                model.chuiNiu = ds.Tables[0].Rows[0]["chuiNiu"].ToString();
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                // Same unguarded parse as in GetModel: a NULL rmb or expr throws FormatException.
                model.RMB = decimal.Parse(ds.Tables[0].Rows[0]["rmb"].ToString());
                model.expr =  long.Parse(ds.Tables[0].Rows[0]["expr"].ToString());
                model.siteVIP = ds.Tables[0].Rows[0]["siteVIP"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model GetModel(long HangBiaoShi)
        {

            // Same field-by-field mapping as the username overload, but the row is chosen by
            // userid, and managerlvl is not filtered.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 userid,siteid,username,nickname,password,managerlvl,sex,age,shenggao,tizhong,xingzuo,aihao,fenfuo,zhiye,city,mobile,email,money,moneyname,moneyregular,RegTime,LastLoginIP,LastLoginTime,LoginTimes,LockUser,headimg,remark,sitename,siteimg,siteuptip,sitedowntip,siteposition,siterowremark,sitelistflag,sitelist,sitetype,MaxPerPage_Default,MaxPerPage_Content,MaxFileSize,SaveUpFilesPath,UpFileType,CharFilter,UAFilter,SessionTimeout,MailServer,MailServerUserName,MailServerPassWord,sitemoneyname,sitespace,myspace,siteRight,isCheck,endTime,SidTimeOut,lvlNumer,lvlTimeImg,lvlRegular,myBankMoney,myBankTime,chuiNiu,HangBiaoShi,version,rmb,expr,sitevip from [user] ");
            // @HangBiaoShi is compared with userid, not with the HangBiaoShi column that is read
            // into model.HangBiaoShi further down.
            strSql.Append(" where userid=@HangBiaoShi");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
            parameters[0].Value = HangBiaoShi;

            BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                model.nickname = model.nickname.Replace("[", "").Replace("]", "");
                model.password = ds.Tables[0].Rows[0]["password"].ToString();
                model.managerlvl = ds.Tables[0].Rows[0]["managerlvl"].ToString();
                if (ds.Tables[0].Rows[0]["sex"].ToString() != "")
                {
                    model.sex = long.Parse(ds.Tables[0].Rows[0]["sex"].ToString());
                }
                if (ds.Tables[0].Rows[0]["age"].ToString() != "")
                {
                    model.age = long.Parse(ds.Tables[0].Rows[0]["age"].ToString());
                }
                model.shenggao = ds.Tables[0].Rows[0]["shenggao"].ToString();
                model.tizhong = ds.Tables[0].Rows[0]["tizhong"].ToString();
                model.xingzuo = ds.Tables[0].Rows[0]["xingzuo"].ToString();
                model.aihao = ds.Tables[0].Rows[0]["aihao"].ToString();
                model.fenfuo = ds.Tables[0].Rows[0]["fenfuo"].ToString();
                model.zhiye = ds.Tables[0].Rows[0]["zhiye"].ToString();
                model.city = ds.Tables[0].Rows[0]["city"].ToString();
               
                model.city = model.city.Replace("[", "").Replace("]", "");

                model.mobile = ds.Tables[0].Rows[0]["mobile"].ToString();
                model.email = ds.Tables[0].Rows[0]["email"].ToString();
                if (ds.Tables[0].Rows[0]["money"].ToString() != "")
                {
                    model.money = long.Parse(ds.Tables[0].Rows[0]["money"].ToString());
                }
                model.moneyname = ds.Tables[0].Rows[0]["moneyname"].ToString();
                model.moneyregular = ds.Tables[0].Rows[0]["moneyregular"].ToString();
                if (ds.Tables[0].Rows[0]["RegTime"].ToString() != "")
                {
                    model.RegTime = DateTime.Parse(ds.Tables[0].Rows[0]["RegTime"].ToString());
                }
                model.LastLoginIP = ds.Tables[0].Rows[0]["LastLoginIP"].ToString();
                if (ds.Tables[0].Rows[0]["LastLoginTime"].ToString() != "")
                {
                    model.LastLoginTime = DateTime.Parse(ds.Tables[0].Rows[0]["LastLoginTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LoginTimes"].ToString() != "")
                {
                    model.LoginTimes = long.Parse(ds.Tables[0].Rows[0]["LoginTimes"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LockUser"].ToString() != "")
                {
                    model.LockUser = long.Parse(ds.Tables[0].Rows[0]["LockUser"].ToString());
                }
                model.headimg = ds.Tables[0].Rows[0]["headimg"].ToString();
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString().Replace("[", "［").Replace("]", "］");
                model.sitename = ds.Tables[0].Rows[0]["sitename"].ToString();
                model.siteimg = ds.Tables[0].Rows[0]["siteimg"].ToString();
                model.siteuptip = ds.Tables[0].Rows[0]["siteuptip"].ToString();
                model.sitedowntip = ds.Tables[0].Rows[0]["sitedowntip"].ToString();
                model.siteposition = ds.Tables[0].Rows[0]["siteposition"].ToString();
                model.siterowremark = ds.Tables[0].Rows[0]["siterowremark"].ToString();
                if (ds.Tables[0].Rows[0]["sitelistflag"].ToString() != "")
                {
                    model.sitelistflag = long.Parse(ds.Tables[0].Rows[0]["sitelistflag"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sitelist"].ToString() != "")
                {
                    model.sitelist = long.Parse(ds.Tables[0].Rows[0]["sitelist"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sitetype"].ToString() != "")
                {
                    model.sitetype = long.Parse(ds.Tables[0].Rows[0]["sitetype"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MaxPerPage_Default"].ToString() != "")
                {
                    model.MaxPerPage_Default = long.Parse(ds.Tables[0].Rows[0]["MaxPerPage_Default"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MaxPerPage_Content"].ToString() != "")
                {
                    model.MaxPerPage_Content = long.Parse(ds.Tables[0].Rows[0]["MaxPerPage_Content"].ToString());
                }
                // The same minimum of 100 as in the username overload applies here.
                if (model.MaxPerPage_Content < 100)
                {
                    model.MaxPerPage_Content = 100;
                }
                if (ds.Tables[0].Rows[0]["MaxFileSize"].ToString() != "")
                {
                    model.MaxFileSize = long.Parse(ds.Tables[0].Rows[0]["MaxFileSize"].ToString());
                }
                model.SaveUpFilesPath = ds.Tables[0].Rows[0]["SaveUpFilesPath"].ToString();
                model.UpFileType = ds.Tables[0].Rows[0]["UpFileType"].ToString();
                model.CharFilter = ds.Tables[0].Rows[0]["CharFilter"].ToString();
                model.UAFilter = ds.Tables[0].Rows[0]["UAFilter"].ToString();
                if (ds.Tables[0].Rows[0]["SessionTimeout"].ToString() != "")
                {
                    model.SessionTimeout = long.Parse(ds.Tables[0].Rows[0]["SessionTimeout"].ToString());
                }
                model.MailServer = ds.Tables[0].Rows[0]["MailServer"].ToString();
                model.MailServerUserName = ds.Tables[0].Rows[0]["MailServerUserName"].ToString();
                model.MailServerPassWord = ds.Tables[0].Rows[0]["MailServerPassWord"].ToString();
                model.sitemoneyname = ds.Tables[0].Rows[0]["sitemoneyname"].ToString();
                if (ds.Tables[0].Rows[0]["sitespace"].ToString() != "")
                {
                    model.sitespace = long.Parse(ds.Tables[0].Rows[0]["sitespace"].ToString());
                }
                if (ds.Tables[0].Rows[0]["myspace"].ToString() != "")
                {
                    model.myspace = long.Parse(ds.Tables[0].Rows[0]["myspace"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteRight"].ToString() != "")
                {
                    model.siteRight = long.Parse(ds.Tables[0].Rows[0]["siteRight"].ToString());
                }
                if (ds.Tables[0].Rows[0]["isCheck"].ToString() != "")
                {
                    model.isCheck = long.Parse(ds.Tables[0].Rows[0]["isCheck"].ToString());
                }
                // As in the username overload, an empty endTime leaves the model's default rather
                // than setting MinValue.
                if (ds.Tables[0].Rows[0]["endTime"].ToString() != "")
                {
                    model.endTime = DateTime.Parse(ds.Tables[0].Rows[0]["endTime"].ToString());
                }
                model.SidTimeOut = ds.Tables[0].Rows[0]["SidTimeOut"].ToString();
                model.lvlNumer = ds.Tables[0].Rows[0]["lvlNumer"].ToString();
                model.lvlTimeImg = ds.Tables[0].Rows[0]["lvlTimeImg"].ToString();
                model.lvlRegular = ds.Tables[0].Rows[0]["lvlRegular"].ToString();
                if (ds.Tables[0].Rows[0]["myBankMoney"].ToString() != "")
                {
                    model.myBankMoney = long.Parse(ds.Tables[0].Rows[0]["myBankMoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["myBankTime"].ToString() != "")
                {
                    model.myBankTime = DateTime.Parse(ds.Tables[0].Rows[0]["myBankTime"].ToString());
                }
                model.chuiNiu = ds.Tables[0].Rows[0]["chuiNiu"].ToString();
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                model.Version = ds.Tables[0].Rows[0]["version"].ToString();
                model.RMB = decimal.Parse(ds.Tables[0].Rows[0]["rmb"].ToString());
                model.expr =  long.Parse(ds.Tables[0].Rows[0]["expr"].ToString());
                model.siteVIP = ds.Tables[0].Rows[0]["siteVIP"].ToString();
                // Raw isCheck is kept in isCheckSite before WapTool.GetIsCheck replaces isCheck
                // using Version, the same ordering as in the username overload.
                model.isCheckSite = model.isCheck;
                model.isCheck = BralaRia.ClassManager.Tool.WapTool.GetIsCheck(model.isCheck, model.Version);//根据会员特权信息计算出isCheck属性
                
                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体发邮件Call:WebTool.cs
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model GetPassFormID(long siteid, long userid)
        {

            // Reads thirteen columns for one user of one site; every other property of the
            // returned model keeps its default.
            StringBuilder strSql = new StringBuilder();
            // The SELECT names lockuser in lower case while the read uses LockUser;
            // case-insensitive column lookup resolves it.
            strSql.Append("select  top 1 password,lockuser,userid,username,managerlvl,MailServerUserName,nickname,sex,age,headimg,remark,mobile,email from [user] ");
            strSql.Append(" where userid=@userid and siteid=@siteid");
            SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@siteid", SqlDbType.BigInt)
			};
            parameters[0].Value = userid;
            parameters[1].Value = siteid;


            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
                model.password = ds.Tables[0].Rows[0]["password"].ToString();
                // LockUser, userid and sex are parsed with no empty-text guard, so a NULL in any
                // of them throws FormatException. Of the numeric fields, only age is guarded.
                model.LockUser = long.Parse(ds.Tables[0].Rows[0]["LockUser"].ToString());
                model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                model.managerlvl = ds.Tables[0].Rows[0]["managerlvl"].ToString();
                model.MailServerUserName = ds.Tables[0].Rows[0]["MailServerUserName"].ToString(); ;
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                model.sex = long.Parse(ds.Tables[0].Rows[0]["sex"].ToString());
                if (ds.Tables[0].Rows[0]["age"].ToString() != "")
                {
                    model.age = long.Parse(ds.Tables[0].Rows[0]["age"].ToString());
                }
                model.headimg = ds.Tables[0].Rows[0]["headimg"].ToString();
                // remark and nickname come back as stored, without the bracket handling that the
                // full readers apply.
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                model.mobile = ds.Tables[0].Rows[0]["mobile"].ToString();
                model.email = ds.Tables[0].Rows[0]["email"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体发邮件StockApplyinsert.aspx.cs调用
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model GetPassFormUsername(long siteid, string username)
        {

            // Matches either the plain username or the siteid-prefixed form inside one site. When
            // both exist, order by userid desc makes TOP 1 return the row with the larger userid.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 password,lockuser,userid,username,managerlvl,MailServerUserName,nickname,sex,age,headimg,remark,mobile,email from [user] ");
            strSql.Append(" where (username=@username1 or username=@username2) and siteid=@siteid order by userid desc");
            SqlParameter[] parameters = {
					new SqlParameter("@username1", SqlDbType.VarChar),
					new SqlParameter("@username2", SqlDbType.VarChar),
                    new SqlParameter("@siteid", SqlDbType.BigInt)
			};
            parameters[0].Value = username;
            // siteid + username joins the number's text and the name: siteid 1000 with 'abc' gives
            // '1000abc'.
            parameters[1].Value = siteid + username;
            parameters[2].Value = siteid;


            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
                model.password = ds.Tables[0].Rows[0]["password"].ToString();
                // As in GetPassFormID, LockUser, userid and sex are parsed without guards, so a
                // NULL in any of them throws FormatException.
                model.LockUser = long.Parse(ds.Tables[0].Rows[0]["LockUser"].ToString());
                model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                model.managerlvl = ds.Tables[0].Rows[0]["managerlvl"].ToString();
                model.MailServerUserName = ds.Tables[0].Rows[0]["MailServerUserName"].ToString(); ;
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                model.sex = long.Parse(ds.Tables[0].Rows[0]["sex"].ToString());
                if (ds.Tables[0].Rows[0]["age"].ToString() != "")
                {
                    model.age = long.Parse(ds.Tables[0].Rows[0]["age"].ToString());
                }
                model.headimg = ds.Tables[0].Rows[0]["headimg"].ToString();
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                model.mobile = ds.Tables[0].Rows[0]["mobile"].ToString();
                model.email = ds.Tables[0].Rows[0]["email"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }




        /// <summary>
        /// 重设SID值
        /// </summary>
        public void SetUserSID(long siteid, long userid, string sid)
        {
            // Stores sid in SidTimeOut for one user of one site. isExistFromEmail writes the same
            // column with a fresh token, and isExistFromSid reads it back, so the last writer
            // wins.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [user] set SidTimeOut=@sid ");
            strSql.Append(" where siteid=@siteid and userid=@userid");
            SqlParameter[] parameters = {
					new SqlParameter("@sid", SqlDbType.VarChar),
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt)
			};
            parameters[0].Value = sid;
            parameters[1].Value = siteid;
            parameters[2].Value = userid;

            // The row count is not returned; if siteid and userid match nothing, the call does
            // nothing and reports nothing.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // COUNT(userid) counts only rows where userid is not NULL.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(userid)");
            strSql.Append(" FROM [user] ");
            // strWhere is appended after WHERE only when it has non-blank text, so '' or '   '
            // counts the whole table. A null strWhere throws NullReferenceException at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString());
            // COUNT returns int in SQL Server, so the text always fits int.Parse. A null scalar
            // would throw at obj.ToString.
            return int.Parse(obj.ToString());
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public long UpdateSQL(string strSQL)
        {
            // Runs caller-built SQL text as given, with no parameter array, and returns whatever
            // long DbHelperSQL.ExecuteQuery produces.
            return DbHelperSQL.ExecuteQuery(_ConnStr, strSQL);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns the raw DataSet with no mapping, so callers see stored values without
            // bracket stripping, the MaxPerPage_Content minimum or the isCheck recomputation.
            StringBuilder strSql = new StringBuilder();
            // This list omits HangBiaoShi, rmb, expr and sitevip, so consumers of the DataSet
            // cannot read those columns from it.
            strSql.Append("select userid,siteid,username,nickname,password,managerlvl,sex,age,shenggao,tizhong,xingzuo,aihao,fenfuo,zhiye,city,mobile,email,money,moneyname,moneyregular,RegTime,LastLoginIP,LastLoginTime,LoginTimes,LockUser,headimg,remark,sitename,siteimg,siteuptip,sitedowntip,siteposition,siterowremark,sitelistflag,sitelist,sitetype,MaxPerPage_Default,MaxPerPage_Content,MaxFileSize,SaveUpFilesPath,UpFileType,CharFilter,UAFilter,SessionTimeout,MailServer,MailServerUserName,MailServerPassWord,sitemoneyname,sitespace,myspace,siteRight,isCheck,endTime,SidTimeOut,lvlNumer,lvlTimeImg,lvlRegular,myBankMoney,myBankTime,chuiNiu,version ");
            strSql.Append(" FROM [user] ");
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
            // A Top of 0 or less omits TOP and returns every matching row; Top 20 yields 'select
            // top 20 userid,...'.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" userid,siteid,username,nickname,password,managerlvl,sex,age,shenggao,tizhong,xingzuo,aihao,fenfuo,zhiye,city,mobile,email,money,moneyname,moneyregular,RegTime,LastLoginIP,LastLoginTime,LoginTimes,LockUser,headimg,remark,sitename,siteimg,siteuptip,sitedowntip,siteposition,siterowremark,sitelistflag,sitelist,sitetype,MaxPerPage_Default,MaxPerPage_Content,MaxFileSize,SaveUpFilesPath,UpFileType,CharFilter,UAFilter,SessionTimeout,MailServer,MailServerUserName,MailServerPassWord,sitemoneyname,sitespace,myspace,siteRight,isCheck,endTime,SidTimeOut,lvlNumer,lvlTimeImg,lvlRegular,myBankMoney,myBankTime,chuiNiu,version ");
            strSql.Append(" FROM [user] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // filedOrder is appended verbatim after ORDER BY, for example 'userid desc'. Blank
            // text leaves the order up to the server.
            if (filedOrder.Trim() != "")
            {
                strSql.Append(" order by " + filedOrder);
            }

            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }
        /// <summary>
        /// 分页获取数据列表 
        /// </summary>
        /// <param name="PageSize">每页返回的记录数，小于等于0时返回全部记录</param>
        /// <param name="PageIndex">页码，从0开始，小于0时为0</param>
        /// <param name="OrderType">排序方式，默认为0正序，非0为倒排</param>
        /// <param name="strWhere"> 查询的条件，多个条件用and连接，为空时默认为表名且不带where</param>
        /// <returns></returns>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Calls the procedure through a text exec statement with named parameters. How
            // PageSize, PageIndex and strWhere are applied is decided inside UP_GetRecordByPage.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName",SqlDbType.VarChar),
					new SqlParameter("@fldName",SqlDbType.VarChar),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int) ,
					new SqlParameter("@OrderType",SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar)			};
            // The table name goes in as the text '[user]', brackets included, and the key field as
            // 'userid'; the procedure receives both as VarChar values.
            parameters[0].Value = "[user]";
            parameters[1].Value = "userid";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            // IsReCount is 0 for every call from this method.
            parameters[4].Value = 0;
            // OrderType is an int going into a Bit parameter, which SqlClient converts to a
            // boolean: 0 is false and any non-zero value, 2 or -1 alike, is sent as 1.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // UP_GetRecordByPageOrder also takes the fields to show, the ordering field and a
            // caller-supplied TotalCount. StatfldName is passed as an empty string.
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName",SqlDbType.VarChar),
					new SqlParameter("@fldName",SqlDbType.VarChar),
                    new SqlParameter("@OrderfldName",SqlDbType.VarChar),
                    new SqlParameter("@StatfldName",SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int) ,
					new SqlParameter("@OrderType",SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar)		};
            parameters[0].Value = "[user]";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            // TotalCount comes from the caller and is not computed here. GetListCount can supply
            // it for a matching strWhere.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// The same procedure call as the seven-argument GetList, but against the [UserView] view
        /// instead of [user].
        /// </summary>
        public DataSet GetViewList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName",SqlDbType.VarChar),
					new SqlParameter("@fldName",SqlDbType.VarChar),
                    new SqlParameter("@OrderfldName",SqlDbType.VarChar),
                    new SqlParameter("@StatfldName",SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int) ,
					new SqlParameter("@OrderType",SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar)		};
            parameters[0].Value = "[UserView]";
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




        /// <summary>
        /// Passes strUserID as VarChar text to the UserDelAll procedure. What gets deleted is
        /// decided entirely inside the procedure.
        /// </summary>
        public int UserDelAll(string strUserID)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("exec UserDelAll @UserID");
            SqlParameter[] parameters = { 
                                             new SqlParameter("@UserID",SqlDbType.VarChar)
                                        };
            parameters[0].Value = strUserID;

          
            // Returns the ExecuteNonQuery result as reported for the procedure call.
            return DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }



        /// <summary>
        /// Deletes the user's [wap_Oauth] rows first, then runs UserDelAllPeople with the id and
        /// Managerlvl. The two commands are separate calls with no transaction in this code, so if
        /// the procedure fails, the oauth rows are already gone.
        /// </summary>
        public int UserDelAllPeople(string strUserID, string Managerlvl)
        {

            StringBuilder strSql = new StringBuilder();

            strSql.Append("exec UserDelAllPeople @UserID,@Managerlvl");

            SqlParameter[] parameters = { 
                                        new SqlParameter("@UserID",SqlDbType.VarChar),
                                        new SqlParameter("@Managerlvl",SqlDbType.VarChar)
                                        };

            parameters[0].Value = strUserID;
            parameters[1].Value = Managerlvl;

            // The oauth delete gets its own parameter array, because the first array's @UserID
            // belongs to the procedure command.
            SqlParameter[] oauthParameters = { 
                                        new SqlParameter("@UserID",SqlDbType.VarChar)
                                        };
            oauthParameters[0].Value = strUserID;

            // @UserID is VarChar but is compared with userid, so the server converts the text for
            // the comparison; non-numeric text makes the delete fail.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, "delete from [wap_Oauth] where userid=@UserID", oauthParameters);
            // Only the procedure's row count is returned; the oauth delete's count is dropped.
            return DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 删除登陆
        /// </summary>
        public void DelOnline(string siteid, string delTime)
        {
            // A delTime of "0" skips the call entirely. Anything else, including an empty string,
            // is passed through to the DelOnline procedure.
            if (delTime == "0") return; 
            StringBuilder strSql = new StringBuilder();

            strSql.Append("exec DelOnline @siteid,@delTime");

            SqlParameter[] parameters = { 
                                    new SqlParameter("@siteid",SqlDbType.VarChar),
                                        new SqlParameter("@delTime", SqlDbType.VarChar)
                                        };

            parameters[0].Value = siteid;
            parameters[1].Value = delTime;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取站点信息.
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model getSiteInfo(string siteid)
        {
            // Reads the site's own record, which is the [user] row whose userid equals its siteid,
            // and maps the site settings into a user_Model.
            StringBuilder strSql = new StringBuilder();
            // isValid is computed in SQL as DATEDIFF in days from now to endtime, counting day
            // boundaries crossed. An endtime ten days ahead gives 10, three days past gives -3,
            // and a NULL endtime gives NULL, which leaves isValid at its default.
            strSql.Append("select  top 1 userid,siteid,username,nickname,managerlvl,mobile,email,moneyregular,lockuser,sitename,siteimg,siteuptip,sitedowntip,siteposition,siterowremark,SiteListFlag,sitelist,sitetype,MaxPerpage_default,MaxPerpage_content,MaxFileSize,UpFileType,CharFilter,UAFilter,MailServer,MailServerPassWord,sitemoneyname,siteright,DATEDIFF(d, GETDATE(), endtime) AS isValid,endTime,lvlNumer,lvlTimeImg,lvlRegular,SaveupfilesPath,SidTimeOut,version,sitespace,myspace,sitevip,isCheck from [user] ");

            // userid=siteid limits the match to rows that are their own site, so passing an
            // ordinary member's id returns null.
            strSql.Append(" where userid=siteid and userid=@siteid");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt)			};
            // siteid is a string bound to a BigInt parameter. SqlClient converts it when the
            // command runs, and non-numeric text fails at that point.
            parameters[0].Value = siteid;

            BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // userid, siteid, LockUser, SiteListFlag, sitelist, sitetype, MaxFileSize,
                // siteright, sitespace and myspace are parsed with no empty check, so a NULL in
                // any of them throws FormatException.
                model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                model.nickname = model.nickname.Replace("[", "").Replace("]", "");
                model.managerlvl = ds.Tables[0].Rows[0]["managerlvl"].ToString();
                model.mobile = ds.Tables[0].Rows[0]["mobile"].ToString();
                model.email = ds.Tables[0].Rows[0]["email"].ToString();
                model.moneyregular = ds.Tables[0].Rows[0]["moneyregular"].ToString();
                model.LockUser = long.Parse(ds.Tables[0].Rows[0]["LockUser"].ToString());
                model.sitename = ds.Tables[0].Rows[0]["sitename"].ToString();
                model.siteimg = ds.Tables[0].Rows[0]["siteimg"].ToString();
                model.siteuptip = ds.Tables[0].Rows[0]["siteuptip"].ToString();
                model.sitedowntip = ds.Tables[0].Rows[0]["sitedowntip"].ToString();
                model.siteposition = ds.Tables[0].Rows[0]["siteposition"].ToString();
                model.siterowremark = ds.Tables[0].Rows[0]["siterowremark"].ToString();
                model.sitelistflag = long.Parse(ds.Tables[0].Rows[0]["SiteListFlag"].ToString());
                model.sitelist = long.Parse(ds.Tables[0].Rows[0]["sitelist"].ToString());
                model.sitetype = long.Parse(ds.Tables[0].Rows[0]["sitetype"].ToString());
                if (ds.Tables[0].Rows[0]["MaxPerpage_default"].ToString() != "")
                {
                    model.MaxPerPage_Default = long.Parse(ds.Tables[0].Rows[0]["MaxPerpage_default"].ToString());
                }
                if (ds.Tables[0].Rows[0]["MaxPerpage_content"].ToString() != "")
                {
                    model.MaxPerPage_Content = long.Parse(ds.Tables[0].Rows[0]["MaxPerpage_content"].ToString());
                }
                // The same minimum of 100 for MaxPerPage_Content as in GetModel.
                if (model.MaxPerPage_Content < 100)
                {
                    model.MaxPerPage_Content = 100;
                }
                model.MaxFileSize = long.Parse(ds.Tables[0].Rows[0]["MaxFileSize"].ToString());
                model.UpFileType = ds.Tables[0].Rows[0]["UpFileType"].ToString();
                model.CharFilter = ds.Tables[0].Rows[0]["CharFilter"].ToString();
                model.UAFilter = ds.Tables[0].Rows[0]["UAFilter"].ToString();
                model.MailServer = ds.Tables[0].Rows[0]["MailServer"].ToString();
                model.MailServerPassWord = ds.Tables[0].Rows[0]["MailServerPassWord"].ToString();
                model.sitemoneyname = ds.Tables[0].Rows[0]["sitemoneyname"].ToString();
                model.siteRight = long.Parse(ds.Tables[0].Rows[0]["siteright"].ToString());
                if (ds.Tables[0].Rows[0]["isValid"].ToString() != "")
                {
                    model.isValid = long.Parse(ds.Tables[0].Rows[0]["isValid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["endTime"].ToString() != "")
                {
                    model.endTime = DateTime.Parse(ds.Tables[0].Rows[0]["endTime"].ToString());
                }
                model.lvlNumer = ds.Tables[0].Rows[0]["lvlNumer"].ToString();
                model.lvlTimeImg = ds.Tables[0].Rows[0]["lvlTimeImg"].ToString();
                model.lvlRegular = ds.Tables[0].Rows[0]["lvlRegular"].ToString();
                model.SaveUpFilesPath = ds.Tables[0].Rows[0]["SaveUpFilesPath"].ToString();
                model.SidTimeOut = ds.Tables[0].Rows[0]["SidTimeOut"].ToString();
                model.Version = ds.Tables[0].Rows[0]["Version"].ToString();
                model.sitespace = long.Parse(ds.Tables[0].Rows[0]["sitespace"].ToString());
                model.myspace = long.Parse(ds.Tables[0].Rows[0]["myspace"].ToString());
                model.siteVIP = ds.Tables[0].Rows[0]["siteVIP"].ToString();
                // An empty isCheck becomes 0. That value is saved in isCheckSite before GetIsCheck
                // recomputes isCheck from it and Version.
                model.isCheck = (ds.Tables[0].Rows[0]["isCheck"].ToString() != "") ? long.Parse(ds.Tables[0].Rows[0]["isCheck"].ToString()) : 0;
                model.isCheckSite = model.isCheck;
                model.isCheck = BralaRia.ClassManager.Tool.WapTool.GetIsCheck(model.isCheck, model.Version);//根据会员特权信息计算出isCheck属性

                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 获取会员信息.
        /// </summary>

        public BralaRia.ClassManager.Model.user_Model getUserInfo(string userid, string siteid)
        {
            // Reads UserVO_View, which also supplies columns the [user] readers never fill:
            // dtimes, idname, isonline, zoneCount, bbsCount, bbsReCount, actionTime, actionState
            // and TJCount.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 * from UserVO_View ");
            strSql.Append(" where siteid=@siteid and userid=@userid");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@userid", SqlDbType.BigInt)};

             parameters[0].Value = siteid;
             parameters[1].Value = userid;

            BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // userid and siteid are taken from the arguments, not from the row. The row
                // already matched them in the WHERE clause, so the values agree.
                model.userid = long.Parse(userid);
                model.siteid = long.Parse(siteid);
                model.username = ds.Tables[0].Rows[0]["username"].ToString();
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                // The nickname gets more replacements here than in the [user] readers: brackets
                // are removed, ' becomes ’, < becomes 《 and > becomes 》. So "<a'b>" reads as
                // "《a’b》".
                model.nickname = model.nickname.Replace("[", "").Replace("]", "").Replace("'", "’").Replace("<", "《").Replace(">", "》");
                model.password = ds.Tables[0].Rows[0]["password"].ToString();
                model.managerlvl = ds.Tables[0].Rows[0]["managerlvl"].ToString();
                if (ds.Tables[0].Rows[0]["sex"].ToString() != "")
                {
                    model.sex = long.Parse(ds.Tables[0].Rows[0]["sex"].ToString());
                }
                if (ds.Tables[0].Rows[0]["age"].ToString() != "")
                {
                    model.age = long.Parse(ds.Tables[0].Rows[0]["age"].ToString());
                }
                model.shenggao = ds.Tables[0].Rows[0]["shenggao"].ToString();
                model.tizhong = ds.Tables[0].Rows[0]["tizhong"].ToString();
                model.xingzuo = ds.Tables[0].Rows[0]["xingzuo"].ToString();
                model.aihao = ds.Tables[0].Rows[0]["aihao"].ToString();
                model.fenfuo = ds.Tables[0].Rows[0]["fenfuo"].ToString();
                model.zhiye = ds.Tables[0].Rows[0]["zhiye"].ToString();
                model.city = ds.Tables[0].Rows[0]["city"].ToString();
               
                model.city = model.city.Replace("[", "").Replace("]", "");

                model.mobile = ds.Tables[0].Rows[0]["mobile"].ToString();
                model.email = ds.Tables[0].Rows[0]["email"].ToString();
                // money is parsed without an empty check here, unlike in the [user] readers.
                model.money = long.Parse(ds.Tables[0].Rows[0]["money"].ToString());
                model.moneyname = ds.Tables[0].Rows[0]["moneyname"].ToString();
                // A parse failure in regtime or lastlogintime is written to the console and then
                // ignored. If regtime fails, lastlogintime is not tried; the method carries on
                // with the remaining fields and still returns a model.
                try
                {
                    if (ds.Tables[0].Rows[0]["regtime"].ToString() != "")
                    {
                        model.RegTime = DateTime.Parse(ds.Tables[0].Rows[0]["regtime"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["lastlogintime"].ToString() != "")
                    {
                        model.LastLoginTime = DateTime.Parse(ds.Tables[0].Rows[0]["lastlogintime"].ToString());
                    }
                }
                // 这里只抓异常.让它返回原来的数据.
                catch (Exception ex)
                {
                    Console.WriteLine("发生异常: " + ex.Message);
                    Console.WriteLine("堆栈跟踪: " + ex.StackTrace);
                }
                


                model.LastLoginIP = ds.Tables[0].Rows[0]["lastloginip"].ToString();
                // logintimes, lockuser, expR, MaxPerPage_Content and RMB are parsed with no empty
                // check. A NULL in any of them throws FormatException out of this method, outside
                // the try block above.
                model.LoginTimes = long.Parse(ds.Tables[0].Rows[0]["logintimes"].ToString());
                model.LockUser = long.Parse(ds.Tables[0].Rows[0]["lockuser"].ToString());
                model.headimg = ds.Tables[0].Rows[0]["headimg"].ToString();
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString().Replace("[", "［").Replace("]", "］");
                if (ds.Tables[0].Rows[0]["endtime"].ToString() != "")
                {
                    model.endTime = DateTime.Parse(ds.Tables[0].Rows[0]["endtime"].ToString());
                }
                else
                {
                    // An empty endtime sets DateTime.MinValue, which Update maps back to NULL.
                    model.endTime = System.DateTime.MinValue;
                }
                if (ds.Tables[0].Rows[0]["sessiontimeout"].ToString() != "")
                {
                    model.SessionTimeout = long.Parse(ds.Tables[0].Rows[0]["sessiontimeout"].ToString());
                }
                model.SidTimeOut = ds.Tables[0].Rows[0]["SidTimeOut"].ToString();
                if (ds.Tables[0].Rows[0]["mybankmoney"].ToString() != "")
                {
                    model.myBankMoney = long.Parse(ds.Tables[0].Rows[0]["mybankmoney"].ToString());
                }
                if (ds.Tables[0].Rows[0]["mybanktime"].ToString() != "")
                {
                    model.myBankTime = DateTime.Parse(ds.Tables[0].Rows[0]["mybanktime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["dtimes"].ToString() != "")
                {
                    model.dtimes = long.Parse(ds.Tables[0].Rows[0]["dtimes"].ToString());
                }
                // 'expR' still finds the expr column because DataRow lookup falls back to a
                // case-insensitive match.
                model.expr =  long.Parse(ds.Tables[0].Rows[0]["expR"].ToString());
                model.MaxPerPage_Content = long.Parse(ds.Tables[0].Rows[0]["MaxPerPage_Content"].ToString());
                // MaxPerPage_Content is raised to at least 100, as in the GetModel overloads.
                if (model.MaxPerPage_Content < 100)
                {
                    model.MaxPerPage_Content = 100;
                }
                model.MailServerUserName = ds.Tables[0].Rows[0]["MailServerUserName"].ToString();
                model.idname = ds.Tables[0].Rows[0]["idname"].ToString();
                model.isonline = ds.Tables[0].Rows[0]["isonline"].ToString();
                model.RMB = decimal.Parse(ds.Tables[0].Rows[0]["RMB"].ToString());
                if (ds.Tables[0].Rows[0]["zoneCount"].ToString() != "")
                {
                    model.zoneCount =  long.Parse(ds.Tables[0].Rows[0]["zoneCount"].ToString());
                }
                if (ds.Tables[0].Rows[0]["bbsCount"].ToString() != "")
                {
                    model.bbsCount = long.Parse(ds.Tables[0].Rows[0]["bbsCount"].ToString());
                }
                if (ds.Tables[0].Rows[0]["bbsReCount"].ToString() != "")
                {
                    model.bbsReCount = long.Parse(ds.Tables[0].Rows[0]["bbsReCount"].ToString());
                }
                if (ds.Tables[0].Rows[0]["actionTime"].ToString() != "")
                {
                    model.actionTime = DateTime.Parse(ds.Tables[0].Rows[0]["actionTime"].ToString());
                }
                // An empty actionState becomes the string "0", so callers of this method never get
                // an empty actionState.
                model.actionState = (ds.Tables[0].Rows[0]["actionState"].ToString() != "") ? ds.Tables[0].Rows[0]["actionState"].ToString() : "0";
                if (ds.Tables[0].Rows[0]["TJCount"].ToString() != "")
                {
                    model.TJCount = long.Parse(ds.Tables[0].Rows[0]["TJCount"].ToString());
                }
                
                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// WAP调用展示属性
        /// </summary>
        public StringBuilder getSiteCSS(string siteid,string cs)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder RtStr = new StringBuilder();
            // cs is trimmed first, so ' 0 ' is handled like "0". A null cs throws
            // NullReferenceException here.
            cs = cs.Trim();
            DataSet ds;
            // Empty or "0" picks the first style row of the site with style_type 1 and issystem
            // not 1. Any other value is used as the style row's id within the site.
            if (cs == "" || cs=="0")
            {
                strSql.Append("select  top 1 style from [wap2_style] ");
                strSql.Append(" where siteid=@siteid and style_type=1 and issystem<>1 ");
                SqlParameter[] parameters1 = {
				    new SqlParameter("@siteid", SqlDbType.BigInt)			};
                parameters1[0].Value = siteid;
                ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters1);
            }
            else
            {
                strSql.Append("select  top 1 style from [wap2_style] ");
                strSql.Append(" where siteid=@siteid and id=@id  ");
                SqlParameter[] parameters2 = {
				    new SqlParameter("@siteid", SqlDbType.BigInt),
				    new SqlParameter("@id", SqlDbType.BigInt)			};
                parameters2[0].Value = siteid;
                // cs is bound to a BigInt parameter, so text that is not a number fails when the
                // query runs.
                parameters2[1].Value = cs;
                ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters2);
            }

            // With no row the builder stays empty; appending "" adds nothing, so callers get an
            // empty StringBuilder, never null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                RtStr.Append(ds.Tables[0].Rows[0]["style"].ToString());
           }
            else
            {
                RtStr.Append("");
            }
            return RtStr;
        }

        /// <summary>
        /// 检查是用户名是否已被使用
        /// </summary>
        public bool isHasExistUsername(string username)
        {
            StringBuilder strSql = new StringBuilder();
            // No siteid in the WHERE clause, so a username taken on any site returns true. TOP 1
            // lets the server stop at the first hit.
            strSql.Append("select  top 1 userid  from [user] where username=@username");
            SqlParameter[] parameters = {
					new SqlParameter("@username", SqlDbType.NVarChar)			};
            parameters[0].Value = username;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是用户名+邮箱是否已被使用 -Forget
        /// </summary>
        public string isExistFromEmail(string siteid, string totype, string toname, string toemail)
        {
            // Matches email within the site plus, for totype "0", the userid, or, for any other
            // totype, the username.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 userid  from [user] where siteid=@siteid and email=@toemail");
            if (totype == "0")
                strSql.Append(" and userid=@toname ");
            else
                strSql.Append(" and username=@toname ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@toemail", SqlDbType.NVarChar),
					new SqlParameter("@toname", SqlDbType.NVarChar)		};
            parameters[0].Value = siteid;
            parameters[1].Value = toemail;
            // @toname is NVarChar in both cases. When totype is "0" it is compared with the
            // numeric userid, so the server converts it, and non-numeric text fails there.
            parameters[2].Value = toname;

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // On a match a new token is made: 16 bytes from RNGCryptoServiceProvider, shown as
                // 32 hex characters once BitConverter's dashes are removed, appended to toname and
                // passed through PubConstant.md5.
                byte[] rdBytes = new byte[16];
                using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                {
                    rng.GetBytes(rdBytes);
                }
                string sid = BralaRia.ClassManager.PubConstant.md5(toname + BitConverter.ToString(rdBytes).Replace("-", ""));

                string sWhere = "";
                // For totype "0" the userid is reparsed with long.Parse and written into the SQL
                // text as digits. Otherwise the username stays a bound parameter.
                if (totype == "0")
                {
                    sWhere = " userid=" + long.Parse(toname).ToString() + "";
                }
                else
                {
                    sWhere = " username=@toname";
                }
                SqlParameter[] parameters2 = {
					new SqlParameter("@sid", SqlDbType.NVarChar),
					new SqlParameter("@toname", SqlDbType.NVarChar)		};
                parameters2[0].Value = sid;
                parameters2[1].Value = toname;
                // The token is stored in SidTimeOut and also returned, so the caller can send it
                // out and isExistFromSid can later match it against the same column.
                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, "update [user] set SidTimeOut=@sid where " + sWhere, parameters2);
                return sid;
            }
            else
            {
                // An empty string means no user matched, so callers must treat "" as failure, not
                // as a token.
                return "";
            }
        }

        /// <summary>
        /// 检查是用户名+邮箱是否已被使用 -Forget
        /// </summary>
        public bool isExistFromSid(string siteid, string sid, string email)
        {
            StringBuilder strSql = new StringBuilder();
            // True when some row of the site holds this SidTimeOut together with this email. The
            // token is not cleared here, so the same sid keeps matching until SetUserSID or
            // another isExistFromEmail call overwrites it.
            strSql.Append("select  top 1 userid  from [user] where siteid=@siteid and SidTimeOut=@SidTimeOut and email=@email");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@SidTimeOut", SqlDbType.NVarChar),
					new SqlParameter("@email", SqlDbType.NVarChar)		};
            parameters[0].Value = siteid;
            parameters[1].Value = sid;
            parameters[2].Value = email;


            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是呢称是否已被使用
        /// </summary>
        public bool isHasExistNickname(string siteid, string nickname)
        {
            StringBuilder strSql = new StringBuilder();
            // An exact comparison within one site, using the column's collation. Nicknames are
            // stored unstripped, so 'a[b]' and 'ab' are different values here even though both
            // display as 'ab'.
            strSql.Append("select  top 1 userid  from [user] where siteid=@siteid and nickname=@nickname");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar)			};
            parameters[0].Value = siteid;
            parameters[1].Value = nickname;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是Email是否已被使用
        /// </summary>
        public bool isHasExistEmail(string siteid, string email)
        {
            StringBuilder strSql = new StringBuilder();
            // Scoped to siteid, unlike the username checks, which search every site.
            strSql.Append("select  top 1 userid  from [user] where siteid=@siteid and email=@email");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@email", SqlDbType.NVarChar)			};
            parameters[0].Value = siteid;
            parameters[1].Value = email;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查是用户名是否已被使用
        /// </summary>
        public string isHasExistUserName(string username)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 userid  from [user] where username=@username ");
            SqlParameter[] parameters = {
					new SqlParameter("@username", SqlDbType.NVarChar)			};
            parameters[0].Value = username;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Returns the first matching userid as text, or "0" when none matches, so callers can
            // compare against "0" instead of parsing.
            return (ds.Tables[0].Rows.Count > 0) ? ds.Tables[0].Rows[0]["userid"].ToString() : "0";
        }

        /// <summary>
        /// 得到用户昵称。
        /// </summary>
        public string GetNicknameFromID(string siteid, string touserid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 nickname  from [user] where siteid=@siteid and userid=@userid");
            SqlParameter[] parameters = { new SqlParameter("@siteid", SqlDbType.BigInt), new SqlParameter("@userid", SqlDbType.BigInt) };
            parameters[0].Value = siteid;
            parameters[1].Value = touserid;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Brackets are stripped as in the model readers. The result is "" when the user is not
            // on that site.
            return (ds.Tables[0].Rows.Count > 0) ? ds.Tables[0].Rows[0]["nickname"].ToString().Replace("[", "").Replace("]", "") : "";
        }

        /// <summary>
        /// 得到用户昵称。
        /// </summary>
        public string GetNicknameFromUserName(string siteid, string tousername)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 nickname  from [user] where siteid=@siteid and username=@username");
            SqlParameter[] parameters = { new SqlParameter("@siteid", SqlDbType.BigInt), new SqlParameter("@username", SqlDbType.NVarChar) };
            parameters[0].Value = siteid;
            parameters[1].Value = tousername;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Same as GetNicknameFromID but keyed by username within the site; "" when nothing
            // matches.
            return (ds.Tables[0].Rows.Count > 0) ? ds.Tables[0].Rows[0]["nickname"].ToString().Replace("[", "").Replace("]", "") : "";
        }

        /// <summary>
        /// 检查在线数据表是否存在此人信息
        /// </summary>
        public bool isLogin(string siteid, string userid, string ip)
        {
            StringBuilder strSql = new StringBuilder();
            // Looks in fcount, where the site id is held in fuserid. A row must match ip, site and
            // user together, so the same user from another ip returns false.
            strSql.Append("select  top 1 fid  from fcount where fip=@ip and fuserid=@siteid and userid=@userid");
            SqlParameter[] parameters = {
					new SqlParameter("@ip", SqlDbType.NVarChar),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt)			};
            parameters[0].Value = ip;
            parameters[1].Value = siteid;
            parameters[2].Value = userid;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取用户登陆时间
        /// </summary>
        public long userActionTime(string siteid, string userid, string ip, string timetype)
        {
            StringBuilder strSql = new StringBuilder();
            // timetype picks the source. "n" gives minutes since [user].lastLogintime, "ss" gives
            // seconds since this user's fcount ftime for this ip, and any other value, or no row,
            // returns 0.
            switch (timetype)
            {
                case "n":
                    // DATEDIFF(n) counts minute boundaries crossed, so a last login at 10:00:59
                    // read at 10:01:01 gives 1, not 0.
                    strSql.Append("select DATEDIFF(n,lastLogintime,GETDATE()) as n  from [user] where siteid=@siteid and userid=@userid");
                    SqlParameter[] parameters = {
					        new SqlParameter("@siteid", SqlDbType.BigInt),
					        new SqlParameter("@userid", SqlDbType.BigInt)			};
                    parameters[0].Value = siteid;
                    parameters[1].Value = userid;
                    DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // A NULL lastLogintime makes DATEDIFF NULL, and long.Parse of the empty
                        // text throws FormatException.
                        return long.Parse(ds.Tables[0].Rows[0]["n"].ToString());
                    }
                    // break leaves the switch and reaches return 0 when no row matched.
                    break;
                case "ss":
                    // Filtered by fip as well, so only the fcount row for this ip is timed, in
                    // seconds.
                    strSql.Append("select top 1 DATEDIFF(ss,ftime,GETDATE()) as n  from [fcount] where fip=@fip and fuserid=@siteid and userid=@userid");
                    SqlParameter[] parameters2 = {
					        new SqlParameter("@siteid", SqlDbType.BigInt),
					        new SqlParameter("@userid", SqlDbType.BigInt), 
                            new SqlParameter("@fip", SqlDbType.NVarChar)			};
                    parameters2[0].Value = siteid;
                    parameters2[1].Value = userid;
                    parameters2[2].Value = ip;
                    DataSet ds2 = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters2);
                    if (ds2.Tables[0].Rows.Count > 0)
                    {
                        return long.Parse(ds2.Tables[0].Rows[0]["n"].ToString());
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// 获得站点管理员用户信息
        /// </summary>
        public List<BralaRia.ClassManager.Model.user_Model> GetBBSadmin(string sql)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.user_Model> lModel = new List<BralaRia.ClassManager.Model.user_Model>();
            // sql is appended after WHERE verbatim; the caller provides the whole condition, and
            // an empty string leaves a bare 'where' that fails.
            strSql.Append("select userid,username,nickname,managerlvl,sex,money,expr,city,headimg,remark from [user] where ");
            strSql.Append(sql);
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            // Returns null, not an empty list, when nothing matches, so callers must null-check
            // before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
                    model.userid = long.Parse(rw["userid"].ToString());
                    model.username = rw["username"].ToString();
                    model.nickname = rw["nickname"].ToString();
                    model.nickname = model.nickname.Replace("[", "").Replace("]", "");
                    model.managerlvl = rw["managerlvl"].ToString();
                    if (rw["sex"].ToString() != "")
                    {
                        model.sex = long.Parse(rw["sex"].ToString());
                    }
                    // money and expr have no empty check. A NULL in either throws FormatException,
                    // and no list is returned at all.
                    model.money = long.Parse(rw["money"].ToString());
                    model.expr = long.Parse(rw["expr"].ToString());
                    model.city = rw["city"].ToString();
                    model.city = model.city.Replace("[", "").Replace("]", "");

                    model.headimg = rw["headimg"].ToString();
                    // remark gets the full-width bracket replacement used by the single-row
                    // readers.
                    model.remark = rw["remark"].ToString().Replace("[", "［").Replace("]", "］");
                    lModel.Add(model);
                }
                return lModel;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.user_Model> GetUserListVo(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.user_Model> lModel = new List<BralaRia.ClassManager.Model.user_Model>();
            // Selects every column of userVO_view and maps each row the way getUserInfo does,
            // including its extra nickname replacements and its ignored date errors.
            strSql.Append("select * from userVO_view where ");
            strSql.Append(strWhere);
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
                    model.userid = long.Parse(rw["userid"].ToString());
                    model.siteid = long.Parse(rw["siteid"].ToString());
                    model.username = rw["username"].ToString();
                    model.nickname = rw["nickname"].ToString();
                    model.nickname = model.nickname.Replace("[", "").Replace("]", "").Replace("'", "’").Replace("<", "《").Replace(">", "》");
                    model.password = rw["password"].ToString();
                    model.managerlvl = rw["managerlvl"].ToString();
                    if (rw["sex"].ToString() != "")
                    {
                        model.sex = long.Parse(rw["sex"].ToString());
                    }
                    if (rw["age"].ToString() != "")
                    {
                        model.age = long.Parse(rw["age"].ToString());
                    }
                    model.shenggao = rw["shenggao"].ToString();
                    model.tizhong = rw["tizhong"].ToString();
                    model.xingzuo = rw["xingzuo"].ToString();
                    model.aihao = rw["aihao"].ToString();
                    model.fenfuo = rw["fenfuo"].ToString();
                    model.zhiye = rw["zhiye"].ToString();
                    model.city = rw["city"].ToString();
                   
                    model.city = model.city.Replace("[", "").Replace("]", "");

                    model.mobile = rw["mobile"].ToString();
                    model.email = rw["email"].ToString();
                    model.money = long.Parse(rw["money"].ToString());
                    model.moneyname = rw["moneyname"].ToString();
                    // A bad regtime or lastlogintime in one row is printed and ignored; that row
                    // is still added to the list with whatever date was parsed before the failure.
                    try
                    {
                        if (rw["regtime"].ToString() != "")
                        {
                            model.RegTime = DateTime.Parse(rw["regtime"].ToString());
                        }
                        if (rw["lastlogintime"].ToString() != "")
                        {
                            model.LastLoginTime = DateTime.Parse(rw["lastlogintime"].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("发生异常: " + ex.Message);
                        Console.WriteLine("堆栈跟踪: " + ex.StackTrace);
                    }



                    model.LastLoginIP = rw["lastloginip"].ToString();
                    // logintimes, lockuser, money, expR, MaxPerPage_Content and RMB are unguarded,
                    // so one NULL in any row aborts the whole list with FormatException.
                    model.LoginTimes = long.Parse(rw["logintimes"].ToString());
                    model.LockUser = long.Parse(rw["lockuser"].ToString());
                    model.headimg = rw["headimg"].ToString();
                    model.remark = rw["remark"].ToString().Replace("[", "［").Replace("]", "］");
                    if (rw["endtime"].ToString() != "")
                    {
                        model.endTime = DateTime.Parse(rw["endtime"].ToString());
                    }
                    else
                    {
                        model.endTime = System.DateTime.MinValue;
                    }
                    if (rw["sessiontimeout"].ToString() != "")
                    {
                        model.SessionTimeout = long.Parse(rw["sessiontimeout"].ToString());
                    }
                    model.SidTimeOut = rw["SidTimeOut"].ToString();
                    if (rw["mybankmoney"].ToString() != "")
                    {
                        model.myBankMoney = long.Parse(rw["mybankmoney"].ToString());
                    }
                    if (rw["mybanktime"].ToString() != "")
                    {
                        model.myBankTime = DateTime.Parse(rw["mybanktime"].ToString());
                    }
                    if (rw["dtimes"].ToString() != "")
                    {
                        model.dtimes = long.Parse(rw["dtimes"].ToString());
                    }
                    model.expr =  long.Parse(rw["expR"].ToString());
                    model.MaxPerPage_Content = long.Parse(rw["MaxPerPage_Content"].ToString());
                    // MaxPerPage_Content is raised to at least 100 for each row.
                    if (model.MaxPerPage_Content < 100)
                    {
                        model.MaxPerPage_Content = 100;
                    }
                    model.MailServerUserName = rw["MailServerUserName"].ToString();
                    model.idname = rw["idname"].ToString();
                    model.isonline = rw["isonline"].ToString();
                    model.RMB = decimal.Parse(rw["RMB"].ToString());
                    if (rw["zoneCount"].ToString() != "")
                    {
                        model.zoneCount =  long.Parse(rw["zoneCount"].ToString());
                    }
                    if (rw["bbsCount"].ToString() != "")
                    {
                        model.bbsCount = long.Parse(rw["bbsCount"].ToString());
                    }
                    if (rw["bbsReCount"].ToString() != "")
                    {
                        model.bbsReCount = long.Parse(rw["bbsReCount"].ToString());
                    }
                    if (rw["actionTime"].ToString() != "")
                    {
                        model.actionTime = DateTime.Parse(rw["actionTime"].ToString());
                    }
                    // An empty actionState becomes "0" for each row, as in getUserInfo.
                    model.actionState = (rw["actionState"].ToString() != "") ? rw["actionState"].ToString() : "0";
                    if (rw["TJCount"].ToString() != "")
                    {
                        model.TJCount = long.Parse(rw["TJCount"].ToString());
                    }

                    lModel.Add(model);
                }
                return lModel;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查询User.
        /// </summary>
        /// <param name="PageSize"></param>
        /// <param name="PageIndex"></param>
        /// <param name="strWhere"></param>
        /// <param name="ShowFldName"></param>
        /// <param name="OrderfldName"></param>
        /// <param name="TotalCount"></param>
        /// <param name="OrderType"></param>
        /// <returns></returns>
        public List<BralaRia.ClassManager.Model.user_Model> GetUserListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.user_Model> lModel = new List<BralaRia.ClassManager.Model.user_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName",SqlDbType.VarChar),
					new SqlParameter("@fldName",SqlDbType.VarChar),
                    new SqlParameter("@OrderfldName",SqlDbType.VarChar),
                    new SqlParameter("@StatfldName",SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int) ,
					new SqlParameter("@OrderType",SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar)		};
            // Pages userVO_view through UP_GetRecordByPageOrder. ShowFldName must include every
            // column read below (userid, username, nickname, managerlvl, sex, money, expr, city,
            // mobile, isonline, headimg, remark, idname, the four counters and RegTime), or row
            // indexing throws ArgumentException.
            parameters[0].Value = "userVO_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            // TotalCount, PageSize and PageIndex arrive as long but go into Int parameters, so
            // values above 2147483647 fail when the command runs.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            // OrderType goes into a Bit parameter, so any non-zero long is sent as 1.
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
                    model.userid = long.Parse(rw["userid"].ToString());
                    model.username = rw["username"].ToString();
                    model.nickname = rw["nickname"].ToString();
                    // Only brackets are removed from the nickname here, not the quote and
                    // angle-bracket replacements the other userVO_view readers apply.
                    model.nickname = model.nickname.Replace("[", "").Replace("]", "");
                    model.managerlvl = rw["managerlvl"].ToString();
                    if (rw["sex"].ToString() != "")
                    {
                        model.sex = long.Parse(rw["sex"].ToString());
                    }
                    model.money = long.Parse(rw["money"].ToString());
                    model.expr = long.Parse(rw["expr"].ToString());
                    model.city = rw["city"].ToString();
                    model.city = model.city.Replace("[", "").Replace("]", "");
                    model.mobile = rw["mobile"].ToString();
                    model.isonline = rw["isonline"].ToString();
                    model.headimg = rw["headimg"].ToString();
                    model.remark = rw["remark"].ToString().Replace("[", "［").Replace("]", "］");
                    model.idname = rw["idname"].ToString();
                    if (rw["bbsCount"].ToString() != "")
                    {
                        model.bbsCount = long.Parse(rw["bbsCount"].ToString());
                    }
                    if (rw["bbsReCount"].ToString() != "")
                    {
                        model.bbsReCount = long.Parse(rw["bbsReCount"].ToString());
                    }
                    if (rw["zoneCount"].ToString() != "")
                    {
                        model.zoneCount =  long.Parse(rw["zoneCount"].ToString());
                    }
                    if (rw["TJCount"].ToString() != "")
                    {
                        model.TJCount = long.Parse(rw["TJCount"].ToString());
                    }
                    // RegTime is parsed unguarded, so a NULL RegTime in any row throws
                    // FormatException, and no list is returned.
                    model.RegTime = DateTime.Parse(rw["RegTime"].ToString());
                    lModel.Add(model);
                }
                return lModel;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Pages [user] rows and maps only siteid, userid, username, sitename and RegTime, so
        /// ShowFldName must list at least those. Any restriction to site rows has to come from the
        /// caller's strWhere.
        /// </summary>
        public List<BralaRia.ClassManager.Model.user_Model> GetSiteListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.user_Model> lModel = new List<BralaRia.ClassManager.Model.user_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName",SqlDbType.VarChar),
					new SqlParameter("@fldName",SqlDbType.VarChar),
                    new SqlParameter("@OrderfldName",SqlDbType.VarChar),
                    new SqlParameter("@StatfldName",SqlDbType.VarChar),
                    new SqlParameter("@TotalCount",SqlDbType.Int),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int),
					new SqlParameter("@IsReCount",SqlDbType.Int) ,
					new SqlParameter("@OrderType",SqlDbType.Bit),
					new SqlParameter("@strWhere",SqlDbType.VarChar)		};
            parameters[0].Value = "[user]";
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
                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.user_Model model = new BralaRia.ClassManager.Model.user_Model();
                    // siteid, userid and RegTime are parsed unguarded, so a NULL in any of them
                    // throws and no list is returned.
                    model.siteid = long.Parse(rw["siteid"].ToString());
                    model.userid = long.Parse(rw["userid"].ToString());
                    model.username = rw["username"].ToString();
                    model.sitename = rw["sitename"].ToString();
                    model.RegTime = DateTime.Parse(rw["RegTime"].ToString());
                    lModel.Add(model);
                }
                return lModel;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查询行数
        /// </summary>
        public long GetUserVoListCount(string strWhere)
        {

            // Same as GetListCount but over userVO_view and returning long. A blank strWhere
            // counts every row of the view, and a null one throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(userid)");
            strSql.Append(" FROM [userVO_view] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }

            object obj = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString());
            // long.Parse of the COUNT text; the value never exceeds int range, since COUNT returns
            // int.
            return long.Parse(obj.ToString());
        }


        #endregion  ExtensionMethod
    }
}
