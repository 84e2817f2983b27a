/*
 * Drives the ToolBox VIP purchase page, the VIP level admin, the SVIP daily draw and prize admin,
 * the expired-VIP reset and the forum bulk-edit pages over HTTP through SiteClient sessions, then
 * reads the stored rows back from the database. Each test seeds its own rows with Exec, NewMember
 * or NewPost. It logs in as admin/admin123 or as the seeded member, posts forms built with Form,
 * and asserts both the reply text and the stored columns. Scalar and Exec share one connection
 * string, so every check reads the same database the site writes to. Seeded names carry a tbvip
 * prefix or an unusual number, so lookups by name or value pick out the test's own row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using Xunit;
using static BralaRia.Tests.SiteClient;

namespace BralaRia.Tests
{
    /// <summary>
    /// The ToolBox's VIP, SVIP and forum tools through the started
    /// program, each checked in the database. Each test makes its own members, posts and settings.
    /// </summary>
    public class ToolBoxVipForumJobsTests
    {
        /// <summary>
        /// Read once for the class; every helper and every direct assertion below queries this
        /// database.
        /// </summary>
        private static readonly string ConnStr = PubConstant.GetConnectionString("ralnedexWAP_Check");

        /// <summary>
        /// Returns the raw first-column value and leaves conversion to the caller. Values supplied
        /// by callers go in as SqlParameter objects rather than being spliced into the SQL text.
        /// </summary>
        private static object Scalar(string sql, params SqlParameter[] p)
        {
            return DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, sql, p);
        }

        private static void Exec(string sql, params SqlParameter[] p)
        {
            DbHelperSQL.ExecuteNonQuery(ConnStr, CommandType.Text, sql, p);
        }


        /// <summary>A member of site 1000 with the password member123; returns its userid.</summary>
        private static long NewMember(string name, long money, long vip, DateTime endTime)
        {
            // SessionTimeout holds the VIP level and endTime its expiry; the later tests set and
            // read both. expR starts at 500, so the VIP test can trace the experience cost: after
            // 2 months at 100 each, 500 becomes 300. The password column takes a fixed stored
            // value, and the member logs in with it.
            Exec("INSERT INTO [user] ([siteid], [username], [nickname], [password], [managerlvl], [money], [expR], [RMB], [myBankMoney], [LockUser], [SessionTimeout], [endTime], [RegTime], [LoginTimes], [ZoneCount]) VALUES (1000, @n, @n, '63833C79AA703646', '02', @m, 500, 50, 0, 0, @v, @e, '2025-01-01 00:00:00', 0, 0)",
                new SqlParameter("@n", name), new SqlParameter("@m", money), new SqlParameter("@v", vip), new SqlParameter("@e", endTime));
            // The userid is looked up by username, so each test's member name must be unique in
            // [user].
            return Convert.ToInt64(Scalar("select userid from [user] where username=@n", new SqlParameter("@n", name)));
        }

        private static long NewPost(string table, long classid, string title)
        {
            // The table name is concatenated, and callers pass only wap_bbs or wap_book. The reply
            // and click counters start at 0, so the later count assertions start from a known
            // value.
            Exec("INSERT INTO [" + table + "] ([userid], [book_classid], [book_title], [book_author], [book_pub], [book_content], [book_re], [book_click], [book_date]) VALUES (1000, @c, @t, 'admin', '1000', '', 0, 0, '2025-01-01 00:00:00')",
                new SqlParameter("@c", classid), new SqlParameter("@t", title));
            // max(id) takes the newest row with this title, so a title left over from an earlier
            // run still resolves to the row just inserted.
            return Convert.ToInt64(Scalar("select max(id) from [" + table + "] where book_title=@t", new SqlParameter("@t", title)));
        }

        [Fact]
        public void VipIndex_ListsTheCardLevels_AndOpensAVipForCoins()
        {
            // The member has 5000 coins, VIP level 0 and an expiry in the past, so the first
            // purchase is a new card, not a renewal.
            long uid = NewMember("tbvip_buyer", 5000, 0, new DateTime(2020, 1, 1));
            SiteClient member = SiteClient.LoginAs("tbvip_buyer", "member123");
            SiteClient.Reply page = member.Get("/ToolBox/vip/index.aspx?siteid=1000");
            Assert.Equal(HttpStatusCode.OK, page.Status);
            // The level's price per month, as listed on the page: 1000 coins and 100 experience.
            Assert.Contains("此身份需-金币:1000 经验:100", page.Body);

            string open = "/ToolBox/vip/index.aspx?siteid=1000&action=vip&type=add";
            // A month count of 0 is refused before any price check.
            Assert.Contains("开通月数不正确，开通失败", member.Post(open, Form("VipID", "1", "Numbers", "0", "mideria_userid", uid.ToString())).Body);
            // 10 months × 1000 coins = 10000, which is more than the 5000 held, so the purchase is
            // refused and the reply quotes both figures.
            Assert.Contains("你当前金币只有5000需要 10000开通失败", member.Post(open, Form("VipID", "1", "Numbers", "10", "mideria_userid", uid.ToString())).Body);
            // Neither refused purchase may write a sales-log row.
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from [wap2_smallType_log] where userid=@u", new SqlParameter("@u", uid))));

            // Two months cost 2 × 1000 = 2000 coins and 2 × 100 experience. Money goes 5000 → 3000
            // and expR 500 → 300, the level becomes 1, and the expiry moves past a month from now.
            Assert.Contains("开通成功 到期时间", member.Post(open, Form("VipID", "1", "Numbers", "2", "mideria_userid", uid.ToString())).Body);
            DataRow u = DbHelperSQL.ExecuteDataset(ConnStr, CommandType.Text, "select money, expR, SessionTimeout, endTime from [user] where userid=" + uid).Tables[0].Rows[0];
            Assert.Equal(3000L, Convert.ToInt64(u["money"]));
            Assert.Equal(300L, Convert.ToInt64(u["expR"]));
            Assert.Equal(1L, Convert.ToInt64(u["SessionTimeout"]));
            Assert.True(Convert.ToDateTime(u["endTime"]) > DateTime.Now.AddMonths(1));
            // lx 1 marks a first opening in the sales log, and yue records the month count.
            Assert.Equal(1L, Convert.ToInt64(Scalar("select lx from [wap2_smallType_log] where userid=@u and yue=2", new SqlParameter("@u", uid))));
            // The bank log stores the coin change as a signed string.
            Assert.Equal("-2000", Convert.ToString(Scalar("select money from [wap_bankLog] where userid=@u and actionName='购买VIP操作'", new SqlParameter("@u", uid))));

            // A second purchase while the VIP is still current is a renewal. The log marks it lx
            // 2, with yue 1 for one month.
            Assert.Contains("续期", member.Post(open, Form("VipID", "1", "Numbers", "1", "mideria_userid", uid.ToString())).Body);
            Assert.Equal(2L, Convert.ToInt64(Scalar("select lx from [wap2_smallType_log] where userid=@u and yue=1", new SqlParameter("@u", uid))));
        }

        [Fact]
        public void VipAdmin_ListsTheSalesLog_AndSavesALevelsPrices()
        {
            // Seeds a card level with placeholder prices of 1, so the save below visibly changes
            // every column.
            Exec("INSERT INTO [wap2_smallType] ([siteid], [subclassName], [maker], [rank], [systype], [jinBi], [jinYan], [RMB], [xian]) VALUES (1000, 'TBVIP#00ff00_5_5', 1000, 1, 'card', 1, 1, 1, 1)");
            long id = Convert.ToInt64(Scalar("select id from [wap2_smallType] where subclassName='TBVIP#00ff00_5_5'"));
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            SiteClient.Reply page = admin.Get("/ToolBox/vip/admin.aspx?siteid=1000");
            Assert.Equal(HttpStatusCode.OK, page.Status);
            // The admin list renders an edit form whose mideriaId field carries the seeded level's
            // id.
            Assert.Contains("name=\"mideriaId\" value=\"" + id + "\"", page.Body);

            string save = "/ToolBox/vip/admin.aspx?siteid=1000&action=vip&type=xg";
            // Action xg saves the coin, experience and RMB prices; open_close maps to the xian
            // column.
            Assert.Contains("修改 " + id + " 成功", admin.Post(save, Form("mideriaId", id.ToString(), "mideriaJinBi", "700", "jinYan", "70", "mideriaRmb", "7", "open_close", "0")).Body);
            DataRow t = DbHelperSQL.ExecuteDataset(ConnStr, CommandType.Text, "select jinBi, jinYan, rank, RMB, xian from [wap2_smallType] where id=" + id).Tables[0].Rows[0];
            // rank ends at 7, the same as the RMB price, and xian becomes 0 from open_close.
            Assert.Equal(new long[] { 700, 70, 7, 7, 0 }, new[] { Convert.ToInt64(t["jinBi"]), Convert.ToInt64(t["jinYan"]), Convert.ToInt64(t["rank"]), Convert.ToInt64(t["RMB"]), Convert.ToInt64(t["xian"]) });
            // An id with no row fails, and the reply starts with 失败.
            Assert.StartsWith("失败", admin.Post(save, Form("mideriaId", "987654", "mideriaJinBi", "1", "jinYan", "1", "mideriaRmb", "1", "open_close", "1")).Body);
            // A non-numeric coin price fails in the same way.
            Assert.StartsWith("失败", admin.Post(save, Form("mideriaId", id.ToString(), "mideriaJinBi", "abc", "jinYan", "1", "mideriaRmb", "1", "open_close", "1")).Body);
            // The failed posts leave the earlier 700 in place.
            Assert.Equal(700L, Convert.ToInt64(Scalar("select jinBi from [wap2_smallType] where id=" + id)));
        }

        [Fact]
        public void SvipIndex_ShowsTheAllowance_AndDrawsUntilTodaysDrawsAreUsed()
        {
            // Level 1 with an expiry in 2099, so the member is a current VIP for the draw page.
            long uid = NewMember("tbvip_drawer", 100, 1, new DateTime(2099, 1, 1));
            SiteClient member = SiteClient.LoginAs("tbvip_drawer", "member123");
            // The daily allowance is whatever mideria_svip holds for level 1, and the test follows
            // it. If it is 0, the loop below does nothing and the first draw is already refused.
            int allowance = Convert.ToInt32(Scalar("select num from [mideria_svip] where vip=1"));
            Assert.Contains("今日剩余:<span id=\"ss_num\">" + allowance + "</span>", member.Get("/ToolBox/svip/index.aspx?siteid=1000").Body);

            // Joins the balance-like columns with '|' into one string, so a prize landing in any
            // of them shows up as a changed snapshot.
            Func<string> user = () => string.Join("|", DbHelperSQL.ExecuteDataset(ConnStr, CommandType.Text, "select money, expR, RMB, myBankMoney, endTime, ZoneCount, LoginTimes from [user] where userid=" + uid).Tables[0].Rows[0].ItemArray);
            for (int i = 1; i <= allowance; i++)
            {
                string before = user();
                // Each draw is a GET with action ktool_cj, and the member's id goes in the query.
                SiteClient.Reply draw = member.Get("/ToolBox/svip/index.aspx?siteid=1000&action=ktool_cj&uid=" + uid);
                Assert.Contains("号奖品,", draw.Body);
                // Every draw must change at least one of the snapshot columns.
                Assert.NotEqual(before, user());
                // Each draw adds exactly one log row, so after draw i the count is i.
                Assert.Equal(i, Convert.ToInt32(Scalar("select count(*) from [mideria_svip_log] where userid=@u", new SqlParameter("@u", uid))));
            }
            // Once the allowance is spent, the next draw is refused and adds no log row.
            Assert.Contains("今日可抽奖次数为0，明日再来！", member.Get("/ToolBox/svip/index.aspx?siteid=1000&action=ktool_cj&uid=" + uid).Body);
            Assert.Equal(allowance, Convert.ToInt32(Scalar("select count(*) from [mideria_svip_log] where userid=@u", new SqlParameter("@u", uid))));

            // The log row belongs to a userid that has no member row; the page must still list its
            // text.
            Exec("INSERT INTO [mideria_svip_log] ([siteid], [userid], [content]) VALUES (1000, 99999, 'tbvip已删会员的奖品')");
            Assert.Contains("tbvip已删会员的奖品", member.Get("/ToolBox/svip/index.aspx?siteid=1000").Body);
        }

        [Fact]
        public void SvipAdmin_ShowsThePage_AndAddsEditsAndDeletesAPrize()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            Assert.Contains("奖品最小值", admin.Get("/ToolBox/svip/admin.aspx?siteid=1000").Body);
            string u = "/ToolBox/svip/admin.aspx?siteid=1000&action=prize&type=";

            // prizeId 0 is refused as an empty prize.
            Assert.Contains("奖品不能为空", admin.Post(u + "prize_add", Form("prizeId", "0", "minPrizes", "5", "maxPrizes", "9")).Body);
            // An empty minimum is refused.
            Assert.Contains("不能为空", admin.Post(u + "prize_add", Form("prizeId", "6", "minPrizes", "", "maxPrizes", "9")).Body);
            // The reply body is exactly this text. 7301 is unusual enough that the next query
            // finds only this prize.
            Assert.Equal("Vip增加成功", admin.Post(u + "prize_add", Form("prizeId", "6", "minPrizes", "7301", "maxPrizes", "7302")).Body);
            long id = Convert.ToInt64(Scalar("select id from [mideria_svip_prize] where minPrizes=7301"));
            Assert.Equal(6L, Convert.ToInt64(Scalar("select prizeId from [mideria_svip_prize] where id=" + id)));

            // Edits address the prize through the del_id field, even though this is not a delete.
            Assert.Equal("修改 " + id + " 成功", admin.Post(u + "prize_xg", Form("del_id", id.ToString(), "minPrizes", "7305", "maxPrizes", "7309")).Body);
            Assert.Equal(7309L, Convert.ToInt64(Scalar("select maxPrizes from [mideria_svip_prize] where id=" + id)));

            // The deleted id is then gone from the table, so editing it afterwards fails.
            Assert.Equal("Vip删除 " + id + " 成功", admin.Post(u + "prize_del", Form("del_id", id.ToString())).Body);
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from [mideria_svip_prize] where id=" + id)));
            Assert.StartsWith("失败", admin.Post(u + "prize_xg", Form("del_id", id.ToString(), "minPrizes", "1", "maxPrizes", "2")).Body);
        }

        [Fact]
        public void SvipAdmin_SetsEditsAndDeletesALevelsDailyDraws()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string u = "/ToolBox/svip/admin.aspx?siteid=1000&action=vip&type=";
            // vip_id 0 is refused.
            Assert.Contains("vip不能为空", admin.Post(u + "add", Form("vip_id", "0", "mideria_num", "4")).Body);
            Assert.Contains("不能为空", admin.Post(u + "add", Form("vip_id", "9301", "mideria_num", "")).Body);

            // add is an upsert keyed on the vip level. The second post for 9301 replaces num 4
            // with 6 instead of adding a row, and the count of 1 below checks this.
            Assert.Contains("操作成功：记录已根据条件更新或插入。", admin.Post(u + "add", Form("vip_id", "9301", "mideria_num", "4")).Body);
            Assert.Contains("操作成功", admin.Post(u + "add", Form("vip_id", "9301", "mideria_num", "6")).Body);
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from [mideria_svip] where vip=9301")));
            long id = Convert.ToInt64(Scalar("select id from [mideria_svip] where vip=9301 and num=6"));

            // An empty level on the edit form is refused.
            Assert.Contains("不能为空", admin.Post(u + "xg", Form("mideria_del_id", id.ToString(), "vip_id_xg", "", "mideria_num_xg", "8")).Body);
            // An edit can change the level itself, here from 9301 to 9302, as well as its draw
            // count.
            Assert.Equal("Vip修改成功 " + id + " 成功", admin.Post(u + "xg", Form("mideria_del_id", id.ToString(), "vip_id_xg", "9302", "mideria_num_xg", "8")).Body);
            Assert.Equal(8L, Convert.ToInt64(Scalar("select num from [mideria_svip] where vip=9302")));

            Assert.Equal("删除 " + id + " 成功", admin.Post(u + "del", Form("mideria_del_id", id.ToString())).Body);
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from [mideria_svip] where id=" + id)));
        }

        [Fact]
        public void ExpiredVipReset_AsksForTheAdminsPassword_AndClearsOnlyExpiredVips()
        {
            // Both members are at level 2. Only the first one's expiry has already passed.
            long expired = NewMember("tbvip_expired", 0, 2, new DateTime(2024, 1, 1));
            long current = NewMember("tbvip_current", 0, 2, new DateTime(2099, 1, 1));
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            Assert.Contains("过期VIP会员重置", admin.Get("/ToolBox/ExpiredVIP/Reset.aspx?siteid=1000").Body);

            string reset = "/ToolBox/ExpiredVIP/Reset.aspx?siteid=1000&action=toAdd";
            // A wrong admin password changes nothing: the expired member keeps level 2.
            Assert.Contains("VIP重置失败，密码错误", admin.Post(reset, Form("mypw", "wrong")).Body);
            Assert.Equal(2L, Convert.ToInt64(Scalar("select SessionTimeout from [user] where userid=" + expired)));

            // With the right password, only members whose endTime has passed go back to level 0
            // with a NULL endTime. The member expiring in 2099 keeps level 2.
            Assert.Contains("VIP重置成功！", admin.Post(reset, Form("mypw", "admin123")).Body);
            Assert.Equal(0L, Convert.ToInt64(Scalar("select SessionTimeout from [user] where userid=" + expired)));
            Assert.Equal(DBNull.Value, Scalar("select endTime from [user] where userid=" + expired));
            Assert.Equal(2L, Convert.ToInt64(Scalar("select SessionTimeout from [user] where userid=" + current)));
        }

        [Fact]
        public void BookBbs_ListsTheSitesPosts_AndAppliesEachBulkOperation()
        {
            long a = NewPost("wap_bbs", 1, "tbvip帖子甲");
            long b = NewPost("wap_bbs", 1, "tbvip帖子乙");
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // The keyword is the shared title prefix, so both seeded posts appear, each shown with
            // its ID.
            SiteClient.Reply list = admin.Get("/ToolBox/bbs/Book_bbs.aspx?siteid=1000&keyword=tbvip帖子&book_classid=1");
            Assert.Contains("(ID：" + a + ")", list.Body);
            Assert.Contains("(ID：" + b + ")", list.Body);

            string u = "/ToolBox/bbs/Book_bbs.aspx?action=updatebbs&siteid=1000";
            string ids = a + "," + b;
            // Reads one column of post b as a string, so numeric and text columns compare the same
            // way.
            Func<string, string> col = c => Convert.ToString(Scalar("select " + c + " from [wap_bbs] where id=" + b));
            // Operation 6 needs a numeric mynum.
            Assert.StartsWith("数量必须是数字", admin.Post(u, Form("mideria_words", "6", "uid", ids, "mynum", "x")).Body);
            // A non-numeric operation code is refused before anything runs.
            Assert.StartsWith("无效的kltool_words值", admin.Post(u, Form("mideria_words", "x", "uid", ids)).Body);

            // uid takes a comma-separated id list; operation 1 sets ischeck 2 on both posts and
            // reports 2 rows.
            Assert.StartsWith("操作成功，影响了2行数据。", admin.Post(u, Form("mideria_words", "1", "uid", ids)).Body);
            Assert.Equal("2", col("ischeck"));
            // Operation 2 sets ischeck back to 0.
            admin.Post(u, Form("mideria_words", "2", "uid", b.ToString()));
            Assert.Equal("0", col("ischeck"));
            // Operation 3 locks the post and writes a reason into whylock.
            admin.Post(u, Form("mideria_words", "3", "uid", b.ToString()));
            Assert.Equal("1", col("islock"));
            Assert.Contains("锁定原因", col("whylock"));
            // Operation 4 unlocks it and overwrites whylock with a note naming the admin and their
            // ID.
            admin.Post(u, Form("mideria_words", "4", "uid", b.ToString()));
            Assert.Equal("0", col("islock"));
            Assert.StartsWith("admin(ID1000)解锁帖子", col("whylock"));
            // Operation 6 sets book_click to mynum, and operation 10 sets suport; both started
            // from 0.
            admin.Post(u, Form("mideria_words", "6", "uid", ids, "mynum", "5"));
            admin.Post(u, Form("mideria_words", "10", "uid", b.ToString(), "mynum", "3"));
            Assert.Equal("5", col("book_click"));
            Assert.Equal("3", col("suport"));
            // Operation 8 adds mynum replies per post: book_re becomes 2, and two wap_bbsre rows
            // appear for b in its class 1.
            Assert.StartsWith("操作成功，影响了2行数据。", admin.Post(u, Form("mideria_words", "8", "uid", ids, "mynum", "2")).Body);
            Assert.Equal("2", col("book_re"));
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from [wap_bbsre] where bookid=" + b + " and classid=1")));
            // Operation 11 moves the post to the column given in class_select.
            Assert.StartsWith("转移栏目", admin.Post(u, Form("mideria_words", "11", "uid", b.ToString(), "class_select", "77")).Body);
            Assert.Equal("77", col("book_classid"));
            // Operation 5 deletes every listed post.
            admin.Post(u, Form("mideria_words", "5", "uid", ids));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from [wap_bbs] where id in (" + ids + ")")));
        }

        [Fact]
        public void BookArticle_ListsTheSitesArticles_AddsReadsAndDeletes()
        {
            long a = NewPost("wap_book", 2, "tbvip文章");
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // The article list filters by book_title and shows each match with its ID.
            Assert.Contains("(ID：" + a + ")", admin.Get("/ToolBox/bbs/Book_Article.aspx?siteid=1000&book_title=tbvip文章").Body);

            string u = "/ToolBox/bbs/Book_Article.aspx?action=updatebbs&siteid=1000";
            // A non-numeric count is refused. With y the whole body is checked: a JSON object
            // whose Message ends in CR LF.
            Assert.Contains("数量必须是数字", admin.Post(u, Form("mideria_words", "6", "uid", a.ToString(), "myInputId", "x")).Body);
            Assert.Equal("{\"Message\":\"数量必须是数字\\r\\n\"}", admin.Post(u, Form("mideria_words", "6", "uid", a.ToString(), "myInputId", "y")).Body);
            // On this page operation 6 sets book_click to myInputId, 9 here.
            Assert.Contains("操作成功，影响了1行数据。", admin.Post(u, Form("mideria_words", "6", "uid", a.ToString(), "myInputId", "9")).Body);
            Assert.Equal(9L, Convert.ToInt64(Scalar("select book_click from [wap_book] where id=" + a)));
            // Operation 1 deletes the article here, unlike on the forum page.
            Assert.Contains("操作成功，影响了1行数据。", admin.Post(u, Form("mideria_words", "1", "uid", a.ToString())).Body);
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from [wap_book] where id=" + a)));
        }

        [Fact]
        public void BookBbsre_ListsTheReplyWords_AddsAndDeletesOne()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // The default reply-word list includes 谢谢分享.
            Assert.Contains("谢谢分享", admin.Get("/ToolBox/bbs/Book_bbsre.aspx?siteid=1000").Body);

            string u = "/ToolBox/bbs/Book_bbsre.aspx?siteid=1000";
            // The action travels in the form body, not in the query string.
            Assert.Contains("新增成功", admin.Post(u, Form("action", "addReplyreplyValue", "replyValue", "tbvip回复语")).Body);
            long id = Convert.ToInt64(Scalar("select id from [mideria_reply_words] where replyValue='tbvip回复语'"));
            // Adding without a replyValue field gives an error reply.
            Assert.Contains("发生错误", admin.Post(u, Form("action", "addReplyreplyValue")).Body);
            Assert.Contains("tbvip回复语", admin.Get("/ToolBox/bbs/Book_bbsre.aspx?siteid=1000").Body);
            // A non-numeric id gives an empty body.
            Assert.Equal("", admin.Post(u, Form("action", "deleteReplyreplyValue", "id", "x")).Body);
            Assert.Contains("删除成功", admin.Post(u, Form("action", "deleteReplyreplyValue", "id", id.ToString())).Body);
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from [mideria_reply_words] where id=" + id)));
        }
    }
}
