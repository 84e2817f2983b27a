/*
 * Drives the ToolBox member and system pages of the running site over HTTP and checks each effect
 * directly in the database. Most tests first seed their own members with NewUser, which writes
 * [user] rows with chosen ids. They then act through SiteClient as the admin, as a member or with
 * no login. Each test posts forms built by Form and asserts on the reply body, status or redirect
 * Location. Scalar and Text read back through the same connection string that NewUser writes with,
 * and Md5Pw rebuilds the stored password form so a test can tell a changed password from the
 * seeded one.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using Xunit;
using static BralaRia.Tests.SiteClient;

namespace BralaRia.Tests
{
    /// <summary>
    /// The member and system tools of the ToolBox through the
    /// started program; each test works on its own members (ids 61xxx).
    /// </summary>
    public class ToolBoxToolsJobsTests
    {
        /// <summary>
        /// Resolved once for the class; every seeding and checking query goes through it, so it
        /// must name the same database the running site uses or the asserts would read rows the
        /// pages never touched.
        /// </summary>
        private static readonly string ConnStr = PubConstant.GetConnectionString("ralnedexWAP_Check");
        /// <summary>
        /// Query string that puts each page request on site 1000, the site every member seeded here
        /// is inserted into.
        /// </summary>
        private const string S = "?siteid=1000";

        /// <summary>
        /// Runs sql as a text command with the given parameters and hands back DbHelperSQL's scalar
        /// result for the asserts; several tests also send multi-statement batches or plain updates
        /// through it and ignore the result.
        /// </summary>
        private static object Scalar(string sql, params SqlParameter[] ps)
        {
            return DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, sql, ps);
        }

        private static string Text(string sql, long id)
        {
            return System.Convert.ToString(Scalar(sql, new SqlParameter("@id", id)));
        }

        /// <summary>A member of site 1000 named tb{id}, password member123.</summary>
        private static void NewUser(long id, long money = 0, decimal rmb = 0, string managerlvl = "02")
        {
            // Identity insert is switched on and off inside the same batch so the chosen userid is
            // written instead of the next identity value. The name tb plus the id serves as both
            // username and nickname, so member 61004 logs in as tb61004.
            DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text,
                "SET IDENTITY_INSERT [user] ON INSERT INTO [user] ([userid], [siteid], [username], [nickname], [password], [managerlvl], [sex], [headimg], [money], [RMB], [LockUser], [version]) VALUES (@id, 1000, @name, @name, '6397B1B00BD53DC3', @lvl, 1, '', @money, @rmb, 0, '0|0|0|0|0|100|0|0|0|0') SET IDENTITY_INSERT [user] OFF",
                new SqlParameter("@id", id), new SqlParameter("@name", "tb" + id), new SqlParameter("@lvl", managerlvl),
                new SqlParameter("@money", money), new SqlParameter("@rmb", rmb));
        }

        /// <summary>The stored password form: 16 hex digits of the MD5.</summary>
        private static string Md5Pw(string password)
        {
            StringBuilder sb = new StringBuilder();
            // Hashes the UTF-8 bytes of the password; each of the 16 hash bytes becomes two
            // lowercase hex digits, giving 32 characters.
            foreach (byte b in MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password)))
            {
                sb.Append(b.ToString("x2"));
            }
            // Keeps characters 8 through 23, the middle 16 of the 32, which is the form the pages
            // write into the password column, so the asserts can compare it exactly.
            return sb.ToString().Substring(8, 16);
        }


        [Fact]
        public void Admin_GrantsAndRevokesToolBoxRights()
        {
            // 61001 exists as a member but not yet as a ToolBox admin; the add looks it up in
            // [user], which is why 61999 below is refused.
            NewUser(61001);
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            const string page = "/ToolBox/Admin/Admin.aspx" + S;
            // A grant makes exactly one [mideria_admin] row; repeating it for the same id is
            // refused, so the count stays 1.
            Assert.Contains("新增管理员 61001 成功", admin.Post(page, Form("action", "add", "userid", "61001")).Body);
            Assert.Equal(1, System.Convert.ToInt32(Scalar("select count(*) from [mideria_admin] where userid=61001")));
            Assert.Contains("管理员ID61001已存在", admin.Post(page, Form("action", "add", "userid", "61001")).Body);
            Assert.Contains("ID: 61999不存在", admin.Post(page, Form("action", "add", "userid", "61999")).Body);
            Assert.Contains("(61001)", admin.Get(page).Body);

            // The delete form sends both the row id and a member id in uids. The protection check
            // goes by uids, so the same row is refused while uids is 1000 and removed once uids
            // names its real member.
            string id = Scalar("select id from [mideria_admin] where userid=61001").ToString();
            Assert.Contains("保护ID, 删除失败", admin.Post(page, Form("action", "delete", "id", id, "uids", "1000")).Body);
            Assert.Contains("删除61001成功，受影响的行数: 1", admin.Post(page, Form("action", "delete", "id", id, "uids", "61001")).Body);
            Assert.Equal(0, System.Convert.ToInt32(Scalar("select count(*) from [mideria_admin] where userid=61001")));
        }

        [Fact]
        public void Password_ResetsWithTheSecurityCode_AndTogglesTheLock()
        {
            NewUser(61002);
            // No login: both the password reset and the lock toggle are used anonymously here.
            SiteClient anyone = new SiteClient();
            Assert.Contains("id=\"code\"", anyone.Get("/ToolBox/Password.aspx" + S).Body);
            // A wrong code must leave the seeded password untouched, checked before the right code
            // is tried.
            Assert.Contains("安全验证码不正确！", anyone.Post("/ToolBox/password.aspx?action=update", Form("code", "1234", "userid", "61002", "password", "pw61002")).Body);
            Assert.Equal("6397B1B00BD53DC3", Text("select password from [user] where userid=@id", 61002));
            // With the right code the reset goes through, and the column then holds the Md5Pw form
            // of the new password.
            Assert.Contains("密码更新成功！", anyone.Post("/ToolBox/password.aspx?action=update", Form("code", "YOUR_SECURITY_CODE", "userid", "61002", "password", "pw61002")).Body);
            Assert.Equal(Md5Pw("pw61002"), Text("select password from [user] where userid=@id", 61002));

            // LockUser carries the state the form shows, and the page flips it: posting 0 locks
            // (column becomes 1) and posting 1 unlocks (column back to 0).
            Assert.Contains("锁定成功", anyone.Post("/ToolBox/password.aspx?action=radio", Form("uid", "61002", "LockUser", "0")).Body);
            Assert.Equal("1", Text("select LockUser from [user] where userid=@id", 61002));
            Assert.Contains("解锁成功", anyone.Post("/ToolBox/password.aspx?action=radio", Form("uid", "61002", "LockUser", "1")).Body);
            Assert.Equal("0", Text("select LockUser from [user] where userid=@id", 61002));
        }

        [Fact]
        public void ModifyQR_ShowsTheSiteCodeToAMember_Only()
        {
            // The same page gives the QR markup to a logged-in member and only the not-logged-in
            // notice to an anonymous client.
            Assert.Contains("qrcode", SiteClient.LoginAs("member", "member123").Get("/ToolBox/ModifyQR.aspx" + S).Body);
            Assert.Contains("尚未登录", new SiteClient().Get("/ToolBox/ModifyQR.aspx" + S).Body);
        }

        [Fact]
        public void ExecuteSQL_RunsAnUpdate_AndReseedsUserForAnythingElse()
        {
            NewUser(61003);
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            const string page = "/ToolBox/ExecuteSQL/ExecuteSQL.aspx" + S;
            Assert.Contains("name=\"Esql\"", admin.Get(page).Body);
            // An UPDATE is run as posted; the remark column proves it reached member 61003.
            Assert.Contains("成功", admin.Post(page, Form("action", "addExecSql", "Esql", "UPDATE [user] SET remark='sql61003' WHERE userid=61003")).Body);
            Assert.Equal("sql61003", Text("select remark from [user] where userid=@id", 61003));
            // Any other statement, here a SELECT, is answered with the DBCC CHECKIDENT reseed
            // message for [user].
            Assert.Contains("执行DBCC CHECKIDENT ([user], RESEED,", admin.Post(page, Form("action", "addExecSql", "Esql", "SELECT 1")).Body);
            // Without a login the post is redirected to the login page of site 1000, and the
            // DELETE does not run: the remark read afterwards is still there.
            Assert.Equal("/WapLogin.aspx?siteid=1000", new SiteClient().Post(page, Form("action", "addExecSql", "Esql", "DELETE FROM [user] WHERE userid=61003")).Location);
            Assert.Equal("sql61003", Text("select remark from [user] where userid=@id", 61003));
        }

        [Fact]
        public void DomainForwarding_AddsUpdatesAndDeletesADomain()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            const string page = "/ToolBox/ExecuteSQL/DomainForwarding.aspx" + S;
            Assert.Contains("新增d61.example成功", admin.Post(page, Form("action", "addDomainConten", "domain", "d61.example", "realpath", "1000")).Body);
            Assert.Equal("http://d61.example/wapindex.aspx?siteid=1000", Scalar("select realpath from [DomainName] where domain='d61.example'"));
            // Posting a known domain again updates its row instead of adding one, and a full
            // address is stored as given.
            Assert.Contains("UPDATEd61.example成功", admin.Post(page, Form("action", "addDomainConten", "domain", "d61.example", "realpath", "http://other/")).Body);
            Assert.Equal("http://other/", Scalar("select realpath from [DomainName] where domain='d61.example'"));
            // Empty domain and realpath are refused before anything is written.
            Assert.Contains("所有选项不能为空", admin.Post(page, Form("action", "addDomainConten", "domain", "", "realpath", "")).Body);
            Assert.Contains("d61.example", admin.Get(page).Body);

            // Deletion goes by the [DomainName] row id, not by the domain text.
            string id = Scalar("select id from [DomainName] where domain='d61.example'").ToString();
            Assert.Contains("成功删除", admin.Post(page, Form("action", "deleteDomainContent", "uid", id)).Body);
            Assert.Equal(0, System.Convert.ToInt32(Scalar("select count(*) from [DomainName] where domain='d61.example'")));
        }

        [Fact]
        public void Recovery_PointsTheModulesBackAtTheirPaths()
        {
            // The module path is moved away first so the restore has something to change; typeid
            // 98 must end up at adlink/index.aspx again.
            DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, "update [systype] set typepath='moved/index.aspx' where typeid=98");
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            Assert.Contains("恢复插件功能指向", admin.Get("/ToolBox/Recovery/Recovery.aspx" + S).Body);
            // The post body holds just x=1; the reply reports the restore together with its
            // affected row count.
            Assert.Contains("恢复插件功能, 指向成功！受影响的行数:", admin.Post("/ToolBox/Recovery/Recovery.aspx" + S, Form("x", "1")).Body);
            Assert.Equal("adlink/index.aspx", Scalar("select typepath from [systype] where typeid=98"));
        }

        [Fact]
        public void HeadImg_SavesTheAvatarForTheFee_AndRefusesWhenTooPoor()
        {
            // Starts at 6000 coins: enough for one avatar at 5000, leaving 1000, which is too
            // little for the second upload below.
            NewUser(61004, money: 6000);
            SiteClient me = SiteClient.LoginAs("tb61004", "member123");
            Assert.Contains("avatar", me.Get("/ToolBox/HeadImg/headImg.aspx" + S).Body);
            byte[] png = Encoding.ASCII.GetBytes("\x89PNG placeholder");
            // On success the reply starts with path: followed by the saved file's address under
            // the member's id.
            string reply = me.PostFile("/ToolBox/HeadImg/headImg.aspx" + S + "&action=yes", "avatar", "me.png", png).Body;
            Assert.StartsWith("path:/ToolBox/headImg/upload/61004_", reply);
            Assert.Equal("1000", Text("select money from [user] where userid=@id", 61004));
            string headimg = Text("select headimg from [user] where userid=@id", 61004);
            // The stored path has no leading slash: member id, underscore, 17 digits and the
            // uploaded extension. The next line adds a slash and fetches it to prove the file sits
            // where the site serves it.
            Assert.Matches("^ToolBox/headImg/upload/61004_[0-9]{17}\\.png$", headimg);
            Assert.Equal(HttpStatusCode.OK, me.Get("/" + headimg).Status);
            // The fee is also written to [wap_bankLog] as a negative amount.
            Assert.Equal("-5000", Text("select money from [wap_bankLog] where userid=@id", 61004));

            // With 1000 coins left the second upload is refused and nothing more is charged.
            Assert.DoesNotContain("path:", me.PostFile("/ToolBox/HeadImg/headImg.aspx" + S + "&action=yes", "avatar", "me.png", png).Body);
            Assert.Equal("1000", Text("select money from [user] where userid=@id", 61004));
        }

        [Fact]
        public void QianDao_CountsTodaysSignIns()
        {
            NewUser(61005);
            // Two sign-ins, one now and one on an earlier day; only the one dated today is
            // counted, so the message is 1.
            DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, "INSERT INTO [wap_qiandao] ([siteid], [userid], [date]) VALUES (1000, 61005, GETDATE())");
            DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, "INSERT INTO [wap_qiandao] ([siteid], [userid], [date]) VALUES (1000, 61005, '2020-01-01')");
            Assert.Equal("{\"status\":\"success\",\"message\":\"1\"}", SiteClient.LoginAs("tb61005", "member123").Get("/ToolBox/user/qiandao.aspx" + S).Body);
            // Without a login the page answers with an empty body.
            Assert.Equal("", new SiteClient().Get("/ToolBox/user/qiandao.aspx" + S).Body);
        }

        [Fact]
        public void DeleteID_DeletesOneAListOrARange()
        {
            for (long id = 61011; id <= 61016; id++)
            {
                NewUser(id);
            }
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // Every delete posts to this address with action=toDel. uid takes a single id, a comma
            // list or an inclusive range a-b.
            const string page = "/ToolBox/user/DeleteID.aspx" + S + "&action=toDel";
            Assert.Contains("name=\"uid\"", admin.Get("/ToolBox/user/DeleteID.aspx" + S).Body);
            Assert.Contains("单选ID成功删除61011", admin.Post(page, Form("uid", "61011")).Body);
            Assert.Contains("成功删除 3 个用户ID。", admin.Post(page, Form("uid", "61012,61013,61014")).Body);
            // The range 61015-61016 includes both ends, hence 2.
            Assert.Contains("成功删除 2 个用户ID。", admin.Post(page, Form("uid", "61015-61016")).Body);
            Assert.Equal(0, System.Convert.ToInt32(Scalar("select count(*) from [user] where userid between 61011 and 61016")));

            // Id 1000 is refused outright, 999 gets an error naming it, and a non-number is
            // rejected as a bad format.
            Assert.Contains("受法律保护 ID1000 不可删除哦", admin.Post(page, Form("uid", "1000")).Body);
            Assert.Contains("删除错误999", admin.Post(page, Form("uid", "999")).Body);
            Assert.Contains("传入的ID格式不正确", admin.Post(page, Form("uid", "abc")).Body);

            NewUser(3);
            NewUser(999);
            NewUser(62019);
            // A list that includes 999 is rejected as a whole: 62019 survives it, which is why the
            // next post still deletes one member.
            Assert.Contains("提供的ID格式无效", admin.Post(page, Form("uid", "62019,62018,999")).Body);
            // 62017 and 62018 have no rows, so only 62019 counts: the number reported is members
            // actually removed, not ids posted.
            Assert.Contains("成功删除 1 个用户ID。", admin.Post(page, Form("uid", "62017,62018,62019")).Body);
            // Both low ids are still present after the list posts and are removed by hand at the
            // end.
            Assert.Equal(2, System.Convert.ToInt32(Scalar("select count(*) from [user] where userid in (3,999)")));
            Scalar("delete from [user] where userid in (3,999)");
        }

        [Fact]
        public void Givemoney_BuysCoinsWithRmb_AndGivesCoins()
        {
            // The buyer starts with 100 coins, 10 RMB and managerlvl 00, and gets a
            // [mideria_admin] row on the next line.
            NewUser(61021, money: 100, rmb: 10, managerlvl: "00");
            NewUser(61022);
            DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, "INSERT INTO [mideria_admin] ([userid], [createTime]) VALUES (61021, GETDATE())");
            SiteClient me = SiteClient.LoginAs("tb61021", "member123");
            const string page = "/ToolBox/user/Givemoney.aspx" + S;

            // A wrong password and an empty amount both leave the balances unchanged; only the
            // third purchase goes through.
            Assert.Contains("密码错误，已取消此次购买！", me.Post(page + "&action=toAdd", Form("RmbToo", "2", "password", "wrong")).Body);
            Assert.Contains("不能为空", me.Post(page + "&action=toAdd", Form("RmbToo", "", "password", "member123")).Body);
            Assert.Contains("购买金币成功！", me.Post(page + "&action=toAdd", Form("RmbToo", "2", "password", "member123")).Body);
            // Buying with 2 RMB: coins go from 100 to 300 and RMB from 10 to 8, so 1 RMB buys 100
            // coins, and the log row records jinBi 200.
            Assert.Equal("300", Text("select money from [user] where userid=@id", 61021));
            Assert.Equal(8m, System.Convert.ToDecimal(Scalar("select RMB from [user] where userid=61021")));
            Assert.Equal(200, System.Convert.ToInt32(Scalar("select jinBi from [mideria_money_logs] where uid=61021 and RMB=2")));

            // A gift above the balance is refused with both numbers in the message: 300 held, 500
            // asked.
            Assert.Contains("你当前金币只有300，不足500", me.Post(page + "&action=update", Form("touserid", "61022", "sendmoney", "500", "mideria_remark", "")).Body);
            // A gift of 50 takes the giver from 300 to 250 and the receiver from 0 to 50; the
            // remark lands on the log row keyed by receiver userid and giver uid.
            Assert.Contains("赠送金币成功", me.Post(page + "&action=update", Form("touserid", "61022", "sendmoney", "50", "mideria_remark", "礼物")).Body);
            Assert.Equal("250", Text("select money from [user] where userid=@id", 61021));
            Assert.Equal("50", Text("select money from [user] where userid=@id", 61022));
            Assert.Equal("礼物", Scalar("select remark from [mideria_money_logs] where userid=61022 and uid=61021"));
            // A second gift of 50, left unchecked, brings the giver to 200 and adds the second
            // gift line the log check counts.
            me.Post(page + "&action=update", Form("touserid", "61022", "sendmoney", "50", "mideria_remark", "礼物"));

            // Page 1 of the log shows one purchase line and exactly two gift lines.
            string log = me.Get(page + "&page=1").Body;
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "ID\\(61021\\)，购买金币200个"));
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(log, "ID\\(61021\\)，赠送ID\\(61022\\)，网站币50个成功").Count);

            // the whole balance given at once from several logins: one gift goes through, the balance stays 0
            SiteClient[] logins = { me, SiteClient.LoginAs("tb61021", "member123"), SiteClient.LoginAs("tb61021", "member123"), SiteClient.LoginAs("tb61021", "member123") };
            // Four logins of the same member each ask for 200, the whole remaining balance;
            // replies are stored by index so they can be checked once all posts are done.
            string[] replies = new string[logins.Length];
            // Parallel.For sends the posts at the same time. More than one success, or a balance
            // other than 0, would mean the balance check and the deduction did not act as one
            // step.
            System.Threading.Tasks.Parallel.For(0, logins.Length, i => replies[i] = logins[i].Post(page + "&action=update", Form("touserid", "61022", "sendmoney", "200", "mideria_remark", "")).Body);
            Assert.Single(replies, r => r.Contains("赠送金币成功"));
            Assert.Equal("0", Text("select money from [user] where userid=@id", 61021));
        }

        [Fact]
        public void RegisterAnyID_RegistersOneId_AndABatch()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            const string page = "/ToolBox/user/RegisterAnyID.aspx" + S;
            Assert.Contains("name=\"reg_id\"", admin.Get(page).Body);
            // reg_id 0 registers just the userid given, and the reply echoes that id with the
            // plain password.
            Assert.Contains("注册ID61031成功，密码是pw61031", admin.Post(page, Form("action", "addDomainConten", "reg_id", "0", "userid", "61031", "siteid", "1000", "username", "reg61031", "nickname", "注册者", "password", "pw61031", "managerlvl", "02", "sex", "0")).Body);
            Assert.Equal("reg61031", Text("select username from [user] where userid=@id and nickname='注册者'", 61031));

            // The batch starts from the userid value the page pre-fills in its form, read from a
            // fresh GET.
            string first = System.Text.RegularExpressions.Regex.Match(admin.Get(page).Body, "name=\"userid\" id=\"userid\" placeholder=\"\" value=\"(\\d+)\"").Groups[1].Value;
            // reg_id 1 with num 3 registers three members from that id. Username and nickname are
            // left empty, so the members are found afterwards by their shared password hash.
            string reply = admin.Post(page, Form("action", "addDomainConten", "reg_id", "1", "num", "3", "userid", first, "siteid", "1000", "username", "", "nickname", "", "password", "batch61032", "managerlvl", "02", "sex", "0")).Body;
            SqlParameter pw = new SqlParameter("@pw", Md5Pw("batch61032"));
            Assert.Equal(3, System.Convert.ToInt32(Scalar("select count(*) from [user] where password=@pw and siteid=1000", pw)));
            pw = new SqlParameter("@pw", Md5Pw("batch61032"));
            // The reply names the range from the first id to the highest id with that hash; if the
            // three ids follow one another from 61100, it reads 61100-61102.
            Assert.Contains("注册ID" + first + "-" + Scalar("select max(userid) from [user] where password=@pw and siteid=1000", pw) + "成功", reply);
            // A non-numeric num ends in the error reply.
            Assert.Contains("发生错误：", admin.Post(page, Form("action", "addDomainConten", "reg_id", "1", "num", "x", "userid", "61033", "siteid", "1000", "managerlvl", "02", "sex", "0")).Body);
        }

        [Fact]
        public void Role_SetsTheSiteRightOfTheMembers()
        {
            NewUser(61041);
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            Assert.Contains("name=\"siteRight\"", admin.Get("/ToolBox/user/Role.aspx" + S).Body);
            // siteRight is set for the members as a whole, so seeded member 61041 picks up 1. The
            // finally block puts 0 back even when an assert fails, since the change reaches
            // members beyond this test.
            try
            {
                Assert.Contains("角色权限访问设置成功！", admin.Post("/ToolBox/user/Role.aspx" + S, Form("siteRight", "1")).Body);
                Assert.Equal("1", Text("select siteRight from [user] where userid=@id", 61041));
            }
            finally
            {
                Assert.Contains("角色权限访问设置成功！", admin.Post("/ToolBox/user/Role.aspx" + S, Form("siteRight", "0")).Body);
            }
            Assert.Equal("0", Text("select siteRight from [user] where userid=@id", 61041));
        }

        [Fact]
        public void TransferId_CopiesOneMemberOntoAnother_AndReownsTheirPosts()
        {
            // Source 61051 has 777 coins and 61052 is the target. 61053 is a bystander given the
            // source's nickname on the next statement, so any match by nickname would catch its
            // rows.
            NewUser(61051, money: 777);
            NewUser(61052);
            NewUser(61053);
            // 61053 shares 61051's nickname; 61051 has no end time
            Scalar("UPDATE [user] SET [nickname] = 'tb61051' WHERE [userid] = 61053 UPDATE [user] SET [endTime] = NULL WHERE [userid] = 61051");
            // One post is published by 61051 and one by 61053, both with author text tb61051, and
            // 61053's reply carries that nickname too.
            DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, "INSERT INTO [wap_bbs] ([userid], [book_classid], [book_title], [book_author], [book_pub]) VALUES (1000, 1, 'tr61051', 'tb61051', '61051')");
            Scalar("INSERT INTO [wap_bbs] ([userid], [book_classid], [book_title], [book_author], [book_pub]) VALUES (1000, 1, 'tr61053', 'tb61051', '61053') INSERT INTO [wap_bbsre] ([userid], [nickname], [content]) VALUES (61053, 'tb61051', 're61053')");
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            const string page = "/ToolBox/user/TransferId.aspx" + S;
            Assert.Contains("useridOne", admin.Get(page).Body);
            // The transfer copies the source onto the target: money 777 and username tb61051 move
            // to 61052, and the source's username gets 02 appended, tb6105102.
            Assert.Contains("tb61051ID已成功转移", admin.Post(page, Form("action", "add", "useridOne", "61051", "useridTwo", "61052")).Body);
            Assert.Equal("777", Text("select money from [user] where userid=@id", 61052));
            Assert.Equal("tb61051", Text("select username from [user] where userid=@id", 61052));
            Assert.Equal("tb6105102", Text("select username from [user] where userid=@id", 61051));
            // Only posts whose book_pub is 61051 move to 61052; the bystander's post and reply
            // stay with 61053 although their author names match.
            Assert.Equal("61052", System.Convert.ToString(Scalar("select book_pub from [wap_bbs] where book_title='tr61051'")));
            Assert.Equal("61053", System.Convert.ToString(Scalar("select book_pub from [wap_bbs] where book_title='tr61053'")));
            Assert.Equal("61053", System.Convert.ToString(Scalar("select userid from [wap_bbsre] where content like 're61053'")));
            // A null endTime on the source arrives as null on the target.
            Assert.Equal(System.DBNull.Value, Scalar("select endTime from [user] where userid=61052"));

            // A missing target and a missing source get different messages.
            Assert.Contains("61999会员不存在", admin.Post(page, Form("action", "add", "useridOne", "61051", "useridTwo", "61999")).Body);
            Assert.Contains("61999ID: 不存在", admin.Post(page, Form("action", "add", "useridOne", "61999", "useridTwo", "61052")).Body);
        }

        [Fact]
        public void UserData_UpdatesAMembersProfile()
        {
            NewUser(61061);
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            const string page = "/ToolBox/user/UserData.aspx" + S;
            Assert.Contains("tb61061", admin.Get(page + "&uid=61061").Body);
            Dictionary<string, string> form = Form("action", "addUserData", "siteid", "1000", "userid", "61061", "nickname", "资料61061", "username", "tb61061", "password", "",
                "money", "61", "expR", "6", "RMB", "1.5", "myBankMoney", "0", "LoginTimes", "3", "ZoneCount", "0", "remark", "备注", "managerlvl", "02", "sex", "0", "LockUser", "0");
            // An empty password leaves the stored hash as it was; the seeded value is still there
            // on the next checks.
            Assert.Contains("更新成功，受影响的行数: 1", admin.Post(page, form).Body);
            Assert.Equal("资料61061", Text("select nickname from [user] where userid=@id", 61061));
            Assert.Equal("61", Text("select money from [user] where userid=@id", 61061));
            Assert.Equal("6397B1B00BD53DC3", Text("select password from [user] where userid=@id", 61061));
            // A non-empty password is stored in the Md5Pw form, and LockUser 1 is saved with it.
            form["password"] = "new61061";
            form["LockUser"] = "1";
            Assert.Contains("更新成功，受影响的行数: 1", admin.Post(page, form).Body);
            Assert.Equal(Md5Pw("new61061"), Text("select password from [user] where userid=@id", 61061));
            Assert.Equal("1", Text("select LockUser from [user] where userid=@id", 61061));
            // userid 0 is answered with the not-logged-in message instead of an update.
            form["userid"] = "0";
            Assert.Contains("尚未登陆", admin.Post(page, form).Body);
        }

        [Fact]
        public void LockUser_BlacklistsAMember_AndLiftsIt()
        {
            NewUser(61071);
            NewUser(61072);
            NewUser(61073, managerlvl: "01");
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            const string page = "/ToolBox/user/LockUser.aspx" + S;
            // An empty book_classid is stored as classid 0. blockDays goes into lockdate as
            // posted, here 3 and 0.
            Assert.Contains("加黑执行成功！", admin.Post(page, Form("action", "add", "memberId", "61071", "blockDays", "3", "book_classid", "")).Body);
            Assert.Contains("加黑执行成功！", admin.Post(page, Form("action", "add", "memberId", "61072", "blockDays", "0", "book_classid", "31")).Body);
            Assert.Equal("3", Text("select lockdate from [user_lock] where lockuserid=@id and classid=0", 61071));
            Assert.Equal("0", Text("select lockdate from [user_lock] where lockuserid=@id and classid=31", 61072));
            Assert.Contains("61071已存在，无需重复添加", admin.Post(page, Form("action", "add", "memberId", "61071", "blockDays", "1", "book_classid", "")).Body);
            // Member 61073 has managerlvl 01 and cannot be blacklisted.
            Assert.Contains("无法拉黑管理员", admin.Post(page, Form("action", "add", "memberId", "61073", "blockDays", "1", "book_classid", "")).Body);
            Assert.Contains("会员不存在！", admin.Post(page, Form("action", "add", "memberId", "61999", "blockDays", "1", "book_classid", "")).Body);
            Assert.Contains("tb61071", admin.Get(page + "&touserid=61071").Body);

            // Lifting goes by the [user_lock] row id, not the member id; a non-numeric id is
            // refused.
            string id = Text("select id from [user_lock] where lockuserid=@id", 61071);
            Assert.Contains("删除执行成功！", admin.Post(page, Form("action", "delete", "uid", id)).Body);
            Assert.Equal(0, System.Convert.ToInt32(Scalar("select count(*) from [user_lock] where lockuserid=61071")));
            Assert.Contains("Invalid user ID.", admin.Post(page, Form("action", "delete", "uid", "x")).Body);
        }

        [Fact]
        public void ResetID_ReseedsATablesIdentity()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            const string page = "/ToolBox/user/ResetID.aspx" + S;
            Assert.Contains("startingId", admin.Get(page).Body);
            // The table named in tableName, user_lock, is reseeded at 61500, so the next row gets
            // id 61501.
            Assert.Contains("重置栏目ID成功", admin.Post(page, Form("action", "replyContent", "table", "user", "tableName", "user_lock", "startingId", "61500")).Body);
            NewUser(61081);
            // The new [user_lock] row is made through the LockUser page so the id comes from the
            // reseeded identity.
            Assert.Contains("加黑执行成功！", admin.Post("/ToolBox/user/LockUser.aspx" + S, Form("action", "add", "memberId", "61081", "blockDays", "1", "book_classid", "")).Body);
            Assert.Equal("61501", Text("select id from [user_lock] where lockuserid=@id", 61081));

            Assert.Contains("起始ID无效", admin.Post(page, Form("action", "replyContent", "table", "user", "startingId", "x")).Body);
            // An unknown table's name comes back in the reply.
            Assert.Contains("no_such_table61", admin.Post(page, Form("action", "replyContent", "tableName", "no_such_table61", "startingId", "1")).Body);
        }

        [Fact]
        public void BookList_FindsMembers_AndDeletesOne()
        {
            NewUser(61091);
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string list = admin.Get("/search/book_list.aspx" + S).Body;
            // The jQuery tag must come before the first $(function() block. InRange needs its
            // index to be 0 or more, so the tag exists, and at most the index of that block, so
            // the library loads before code that uses it.
            int jQuery = list.IndexOf("src=\"/ToolBox/Template/js/jQuery-3.7.1.js\"");
            Assert.InRange(jQuery, 0, list.IndexOf("$(function()"));
            Assert.Equal(HttpStatusCode.OK, admin.Get("/ToolBox/Template/js/jQuery-3.7.1.js").Status);
            Assert.Contains("layer", admin.Get("/Template/default/js/layer-v3.5.1/layer.js").Body);
            // Search takes either the numeric id or the username tb61091, and both lead to the
            // same member link.
            Assert.Contains("touserid=61091", admin.Get("/search/book_list.aspx" + S + "&touserid=61091").Body);
            Assert.Contains("touserid=61091", admin.Get("/search/book_list.aspx" + S + "&touserid=tb61091").Body);
            // deleteItem answers in JSON; protected id 1000 and a non-numeric id are refused.
            Assert.Contains("{\"status\":\"success\",\"message\":\"删除ID61091成功\"}", admin.Get("/search/book_list.aspx" + S + "&action=deleteItem&id=61091").Body);
            Assert.Equal(0, System.Convert.ToInt32(Scalar("select count(*) from [user] where userid=61091")));
            Assert.Contains("保护ID,无法删除", admin.Get("/search/book_list.aspx" + S + "&action=deleteItem&id=1000").Body);
            Assert.Contains("操作失败: 无效ID", admin.Get("/search/book_list.aspx" + S + "&action=deleteItem&id=x").Body);

            NewUser(62092);
            // A member without admin rights asks to delete 62092, and the row must still be there.
            SiteClient.LoginAs("member", "member123").Get("/search/book_list.aspx" + S + "&action=deleteItem&id=62092");
            Assert.Equal(1, System.Convert.ToInt32(Scalar("select count(*) from [user] where userid=62092")));
        }
    }
}
