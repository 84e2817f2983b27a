/*
 * xUnit integration tests that run against the live database named by the InstanceName setting;
 * nothing is mocked. Each test builds its models with New<T>, then walks one table group through
 * its BLLs and asserts each round trip reads back what was written. The site ids run from 92001 to
 * 92015, so the data of one test does not show up in another test's where clause. Cleanup is plain
 * Delete calls at the end of each test, so a failing assertion leaves its rows in the database.
 */
using System;
using System.Data;
using System.Linq;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using Xunit;

namespace BralaRia.Tests
{
    /// <summary>
    /// The data layer's jobs: each test keeps the records of one group
    /// through its BLLs, as the pages construct them, on a site id of its own: add, read back, page
    /// through the paging procedure, update, delete, for the group's main table and one reply or order.
    /// </summary>
    public class DataLayerJobsTests
    {
        /// <summary>
        /// Read once when the class loads, and passed to every BLL constructor so all tests hit the
        /// same database.
        /// </summary>
        private static readonly string Instance = PubConstant.GetAppString("InstanceName");
        /// <summary>
        /// A fixed timestamp, so a date read back can be compared exactly, as the redate check in
        /// ForumPosts_AndReplies does.
        /// </summary>
        private static readonly DateTime When = new DateTime(2025, 5, 4, 10, 20, 30);

        /// <summary>A model as a page fills it: no text left null, every date set.</summary>
        private static T New<T>(Action<T> set) where T : new()
        {
            // Requires a parameterless constructor, which the new() constraint enforces.
            var m = new T();
            // Read-only properties are skipped. Types other than string, DateTime and DateTime?
            // keep their defaults (0, false, null).
            foreach (var p in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                // An empty string, not null, is what an insert gets for any text column the test
                // does not set.
                if (p.PropertyType == typeof(string)) p.SetValue(m, "");
                else if (p.PropertyType == typeof(DateTime) || p.PropertyType == typeof(DateTime?)) p.SetValue(m, When);
            }
            set(m);
            // set ran after the defaults, so the caller's values override "" and When.
            return m;
        }

        [Fact]
        public void ForumPosts_AndReplies()
        {
            // The forum table keeps the site in its userid column, so that is where the site goes
            // and what the where clause filters on.
            const long site = 92001;
            var bll = new wap_bbs_BLL(Instance);
            long id = bll.Add(New<wap_bbs_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "第一帖"; m.book_author = "admin"; }));
            bll.Add(New<wap_bbs_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "第二帖"; }));

            // With two posts on the site, the page these arguments select must hold exactly one
            // row, the first post.
            var page = bll.GetListVo(1, 2, "userid=" + site, "*", "id", 0, 1);
            Assert.Equal("第一帖", Assert.Single(page).book_title);
            // List rows come back with a classname filled in, which the test expects to be "论坛"
            // for forum posts.
            Assert.Equal("论坛", page[0].classname);

            var post = bll.GetModel(id);
            post.book_title = "改过"; post.book_top = 1;
            // book_top is set along with the title, so the update has to cover more than one
            // column.
            bll.Update(post);
            Assert.Equal("改过", bll.GetModel(id).book_title);

            var re = new wap_bbsre_BLL(Instance);
            // Replies keep the site as a string in devid and point at their post through bookid.
            long reid = re.Add(New<wap_bbsre_Model>(m => { m.devid = site.ToString(); m.userid = 1000; m.nickname = "admin"; m.classid = 1; m.bookid = id; m.content = "回帖"; }));
            var replies = re.GetListVo(10, 1, "bookid=" + id, "*", "id", 0, 0);
            Assert.Equal("回帖", Assert.Single(replies).content);
            // The reply date was never set by the lambda, so this proves New's When survives
            // insert and read.
            Assert.Equal(When, re.GetModel(reid).redate);
            re.Delete(reid);
            // After Delete, GetModel returns null rather than throwing.
            Assert.Null(re.GetModel(reid));

            // The post is deleted by site and id together, after its reply has been removed.
            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Diaries_AndComments()
        {
            const long site = 92002;
            var bll = new wap_rizhi_BLL(Instance);
            int id = bll.Add(New<wap_rizhi_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "日记"; m.book_content = "今天"; }));

            var list = bll.GetListVo(10, 1, "userid=" + site, "*", "id", 0, 1);
            Assert.Equal("日记", Assert.Single(list).book_title);

            var d = bll.GetModel(id);
            d.book_content = "明天";
            bll.Update(d);
            Assert.Equal("明天", bll.GetModel(id).book_content);

            var re = new wap_rizhire_BLL(Instance);
            int reid = re.Add(New<wap_rizhire_Model>(m => { m.devid = site.ToString(); m.userid = 1000; m.nickname = "admin"; m.bookid = id; m.content = "评论"; }));
            Assert.Equal("评论", Assert.Single(re.GetListVo(10, 1, "bookid=" + id, "*", "id", 0, 0)).content);
            re.Delete(reid);
            Assert.Null(re.GetModel(reid));

            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Articles_AndComments()
        {
            const long site = 92003;
            var bll = new wap_book_BLL(Instance);
            int id = bll.Add(New<wap_book_Model>(m => { m.userid = site; m.book_classid = 2; m.book_title = "文章"; m.book_content = "正文"; }));
            bll.Add(New<wap_book_Model>(m => { m.userid = site; m.book_classid = 2; m.book_title = "第二篇"; }));

            // One article per page on page 1; of the two articles added, the first is the one
            // expected.
            var page = bll.GetListVo(1, 1, "userid=" + site, "*", "id", 0, 0);
            Assert.Equal("文章", Assert.Single(page).book_title);
            // The same list field reads "文章" for this group.
            Assert.Equal("文章", page[0].classname);

            var a = bll.GetModel(id);
            a.book_title = "新标题";
            bll.Update(a);
            Assert.Equal("新标题", bll.GetModel(id).book_title);

            var re = new wap_bookre_BLL(Instance);
            int reid = re.Add(New<wap_bookre_Model>(m => { m.devid = site.ToString(); m.userid = 1000; m.classid = 2; m.bookid = id; m.content = "好文"; }));
            Assert.Equal("好文", Assert.Single(re.GetListVo(10, 1, "bookid=" + id, "*", "id", 0, 0)).content);
            re.Delete(reid);
            Assert.Null(re.GetModel(reid));

            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Albums_AndComments()
        {
            const long site = 92004;
            var bll = new wap_album_BLL(Instance);
            int id = bll.Add(New<wap_album_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "相片"; m.book_file = "a.jpg"; }));

            Assert.Equal("a.jpg", Assert.Single(bll.GetListVo(10, 1, "userid=" + site, "*", "id", 0, 1)).book_file);

            var p = bll.GetModel(id);
            p.book_title = "风景";
            bll.Update(p);
            Assert.Equal("风景", bll.GetModel(id).book_title);

            var re = new wap_albumre_BLL(Instance);
            int reid = re.Add(New<wap_albumre_Model>(m => { m.devid = site.ToString(); m.userid = 1000; m.bookid = id; m.content = "漂亮"; }));
            // This BLL's paging overload takes long page arguments, hence 10L and 1L.
            Assert.Equal("漂亮", Assert.Single(re.GetListVo(10L, 1L, "bookid=" + id, "*", "id", 0, 0)).content);
            re.Delete(reid);
            Assert.Null(re.GetModel(reid));

            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Downloads_AndComments()
        {
            const long site = 92005;
            var bll = new wap_download_BLL(Instance);
            int id = bll.Add(New<wap_download_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "软件"; m.book_file = "x.zip"; m.money = 5; }));

            var list = bll.GetListVo(10, 1, "userid=" + site, "*", "id", 0, 1);
            Assert.Equal("x.zip", Assert.Single(list).book_file);

            var d = bll.GetModel(id);
            d.money = 9;
            bll.Update(d);
            Assert.Equal(9, bll.GetModel(id).money);

            var re = new wap_downloadre_BLL(Instance);
            int reid = re.Add(New<wap_downloadre_Model>(m => { m.devid = site.ToString(); m.userid = 1000; m.bookid = id; m.content = "能用"; }));
            Assert.Equal("能用", Assert.Single(re.GetListVo(10, 1, "bookid=" + id, "*", "id", 0, 0)).content);
            re.Delete(reid);
            Assert.Null(re.GetModel(reid));

            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));

            // Rings and videos share the download test's site and are only added, read back by
            // score, and deleted.
            var rings = new wap_ring_BLL(Instance);
            int rid = rings.Add(New<wap_ring_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "铃声"; m.book_score = 4; }));
            Assert.Equal(4, rings.GetModel(rid).book_score);
            rings.Delete(site, rid);
            var videos = new wap_video_BLL(Instance);
            int vid = videos.Add(New<wap_video_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "视频"; m.book_score = 5; }));
            Assert.Equal(5, videos.GetModel(vid).book_score);
            videos.Delete(site, vid);
        }

        [Fact]
        public void ShopGoods_AndOrders()
        {
            const long site = 92006;
            var bll = new wap_shop_BLL(Instance);
            int id = bll.Add(New<wap_shop_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "商品"; m.book_jiage = 12.50m; }));

            Assert.Equal("商品", Assert.Single(bll.GetListVo(10, 1, "userid=" + site, "*", "id", 0, 1)).book_title);

            var g = bll.GetModel(id);
            g.book_jiage = 9.90m;
            bll.Update(g);
            Assert.Equal(9.90m, bll.GetModel(id).book_jiage);

            var orders = new wap_shopOrder_BLL(Instance);
            int oid = orders.Add(New<wap_shopOrder_Model>(m => { m.siteid = site; m.userid = 1000; m.productid = id; m.productname = "商品"; m.orderID = "S" + site; m.productcount = 2; m.productmoney = 19.80m; }));
            // An order can be found by its orderID string as well as by id; both lookups must give
            // the same row.
            Assert.Equal(oid, orders.GetModelFormOrderID("S" + site).id);
            Assert.Equal(19.80m, Assert.Single(orders.GetListVo(10, 1, "siteid=" + site, "*", "id", 0, 0)).productmoney);
            orders.Delete(oid);
            Assert.Null(orders.GetModel(oid));

            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Auctions_AndBids()
        {
            const long site = 92007;
            var bll = new wap_paimai_BLL(Instance);
            int id = bll.Add(New<wap_paimai_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "拍品"; m.book_jiage = 100; }));

            Assert.Equal("拍品", Assert.Single(bll.GetListVo(10, 1, "userid=" + site, "*", "id", 0, 1)).book_title);

            var p = bll.GetModel(id);
            p.book_title = "古董";
            bll.Update(p);
            Assert.Equal("古董", bll.GetModel(id).book_title);

            var bids = new wap_paimaiOrder_BLL(Instance);
            int low = bids.Add(New<wap_paimaiOrder_Model>(m => { m.siteid = site; m.userid = 1000; m.productid = id; m.productmoney = 120; }));
            int high = bids.Add(New<wap_paimaiOrder_Model>(m => { m.siteid = site; m.userid = 1001; m.productid = id; m.productmoney = 150; }));
            // Of the bids 120 and 150, GetModelTop must return the 150 one.
            Assert.Equal(high, bids.GetModelTop(id).id);
            // Both bids are listed under the product id.
            Assert.Equal(2, bids.GetListVo(10, 1, "productid=" + id, "*", "id", 0, 0).Count);
            bids.Delete(low);
            Assert.Null(bids.GetModel(low));

            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Hotels_AndBookings()
        {
            const long site = 92008;
            var bll = new wap_hotel_BLL(Instance);
            // Hotels keep the site in siteid, not userid, so the where clauses filter on siteid.
            int id = bll.Add(New<wap_hotel_Model>(m => { m.siteid = site; m.classid = 1; m.name = "酒店"; m.city = "北京"; }));

            Assert.Equal("北京", Assert.Single(bll.GetListVo(10, 1, "siteid=" + site, "*", "id", 0, 1)).city);

            var h = bll.GetModel(id);
            h.city = "上海";
            bll.Update(h);
            Assert.Equal("上海", bll.GetModel(id).city);

            var orders = new wap_hotelOrder_BLL(Instance);
            int oid = orders.Add(New<wap_hotelOrder_Model>(m => { m.siteid = site; m.hotelid = id; m.hotelname = "酒店"; m.userid = 1000; m.days = 3; }));
            // The booking is found through its hotelid, and its three days must read back.
            Assert.Equal(3, Assert.Single(orders.GetListVo(10, 1, "hotelid=" + id, "*", "id", 0, 0)).days);
            orders.Delete(oid);
            Assert.Null(orders.GetModel(oid));

            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Dates_AndReplies()
        {
            const long site = 92009;
            var bll = new wap_yuehui_BLL(Instance);
            // Dates also filter by siteid and store the user separately.
            int id = bll.Add(New<wap_yuehui_Model>(m => { m.siteid = site; m.userid = 1000; m.classid = 1; m.yh_title = "约会"; m.yh_people = 4; }));

            Assert.Equal("约会", Assert.Single(bll.GetListVo(10, 1, "siteid=" + site, "*", "id", 0, 1)).yh_title);

            var y = bll.GetModel(id);
            y.yh_people = 6;
            bll.Update(y);
            Assert.Equal(6, bll.GetModel(id).yh_people);

            var re = new wap_yuehuire_BLL(Instance);
            int reid = re.Add(New<wap_yuehuire_Model>(m => { m.devid = site.ToString(); m.userid = 1001; m.bookid = id; m.content = "我去"; }));
            Assert.Equal("我去", Assert.Single(re.GetListVo(10, 1, "bookid=" + id, "*", "id", 0, 0)).content);
            re.Delete(reid);
            Assert.Null(re.GetModel(reid));

            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Guestbook_AndReplies()
        {
            const long site = 92010;
            var bll = new wap_guessbook_BLL(Instance);
            // The guestbook follows the forum pattern: the site goes in userid.
            int id = bll.Add(New<wap_guessbook_Model>(m => { m.userid = site; m.book_classid = 1; m.book_title = "留言"; m.book_content = "你好"; }));

            Assert.Equal("留言", Assert.Single(bll.GetListVo(10, 1, "userid=" + site, "*", "id", 0, 1)).book_title);

            var g = bll.GetModel(id);
            g.book_content = "再见";
            bll.Update(g);
            Assert.Equal("再见", bll.GetModel(id).book_content);

            var re = new wap_guessbookre_BLL(Instance);
            int reid = re.Add(New<wap_guessbookre_Model>(m => { m.devid = site.ToString(); m.userid = 1000; m.bookid = id; m.content = "已阅"; }));
            Assert.Equal("已阅", Assert.Single(re.GetListVo(10, 1, "bookid=" + id, "*", "id", 0, 0)).content);
            re.Delete(reid);
            Assert.Null(re.GetModel(reid));

            bll.Delete(site, id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Members_AndLocks()
        {
            const long site = 92011;
            var bll = new user_BLL(Instance);
            int uid = bll.Add(New<user_Model>(m => { m.siteid = site; m.username = "u92011"; m.nickname = "会员"; m.password = "x"; m.managerlvl = "02"; m.money = 10; m.endTime = new DateTime(2099, 1, 1); }));

            // Members page through GetUserListVo, keyed and sorted on userid instead of id.
            var list = bll.GetUserListVo(10, 1, "siteid=" + site, "*", "userid", 0, 1);
            Assert.Equal("会员", Assert.Single(list).nickname);

            var u = bll.GetModel(uid);
            u.money = 55;
            bll.Update(u);
            Assert.Equal(55, bll.GetModel(uid).money);

            var locks = new user_lock_BLL(Instance);
            // The lock row points at the new member through lockuserid.
            int lid = locks.Add(New<user_lock_Model>(m => { m.siteid = site; m.lockuserid = uid; m.lockdate = 7; m.operuserid = 1000; }));
            Assert.Equal(uid, Assert.Single(locks.GetListVo(10, 1, "siteid=" + site, "*", "id", 0, 0)).lockuserid);
            locks.Delete(lid);
            Assert.Null(locks.GetModel(lid));

            // a member's roles and a role's columns, each row found and deleted by its HangBiaoShi
            var roles = new sys_user_role_BLL(Instance);
            roles.Add(new sys_user_role_Model { user_id = uid, role_id = 1, siteid = site, HangBiaoShi = 92011 });
            roles.Add(new sys_user_role_Model { user_id = uid, role_id = 2, siteid = site, HangBiaoShi = 92012 });
            // Role rows are fetched by their HangBiaoShi, so 92012 must give the second role.
            Assert.Equal(2, roles.GetModel(92012).role_id);
            roles.Delete(92011);
            Assert.Null(roles.GetModel(92011));
            // After deleting 92011, only the row for role 2 is left on the site.
            Assert.Equal(1, roles.GetListCount("siteid=" + site));
            var columns = new sys_role_class_BLL(Instance);
            columns.Add(new sys_role_class_Model { role_id = 2, classid = 5, siteid = site, HangBiaoShi = 92013 });
            // Role-column rows are keyed the same way, by HangBiaoShi.
            Assert.Equal(5, columns.GetModel(92013).classid);
            columns.Delete(92013);
            Assert.Null(columns.GetModel(92013));

            // The member is deleted after the lock and role rows that refer to it.
            bll.Delete(uid);
            Assert.Null(bll.GetModel(uid));
        }

        [Fact]
        public void SiteColumns_AndSubclasses()
        {
            const long site = 92012;
            var bll = new class_BLL(Instance);
            // Columns keep the site in userid and come back from Add with a classid.
            int cid = bll.Add(New<class_Model>(m => { m.userid = site; m.classname = "栏目"; m.typeid = 16; m.rank = 1; }));

            var list = bll.GetListVo(10, 1, "userid=" + site, "*", "classid", 0, 0);
            Assert.Equal("栏目", Assert.Single(list).classname);

            // A column is fetched by site and classid together, not by classid alone.
            var c = bll.GetModel(site, cid);
            c.classname = "新栏目";
            bll.Update(c);
            Assert.Equal("新栏目", bll.GetModel(site, cid).classname);

            var subs = new subclass_BLL(Instance);
            int sid = subs.Add(New<subclass_Model>(m => { m.siteid = site; m.subclassname = "小类"; m.systype = "bbs"; m.rank = 1; }));
            // Subclasses return a DataSet rather than typed rows. The empty field list is passed
            // as "", sorted by rank.
            DataTable t = subs.GetList(10, 1, "siteid=" + site, "", "rank", 0, 0).Tables[0];
            Assert.Equal("小类", Assert.Single(t.Rows.Cast<DataRow>())["subclassname"]);
            subs.Delete(sid);
            Assert.Null(subs.GetModel(sid));

            bll.Delete(site, cid);
            Assert.Null(bll.GetModel(site, cid));
        }

        [Fact]
        public void Payments_AndBankLog()
        {
            const long site = 92013;
            var bll = new chinabank_wap_order_BLL(Instance);
            int id = bll.Add(New<chinabank_wap_order_Model>(m => { m.siteid = site; m.userid = 1000; m.orderID = "P" + site; m.Amount = 30.00m; }));

            // The amount round trip checks that the decimal value comes back as 30.00.
            Assert.Equal(30.00m, Assert.Single(bll.GetListVo(10, 1, "siteid=" + site, "*", "id", 0, 1)).Amount);

            var o = bll.GetModel(id);
            o.Amount = 45.50m;
            bll.Update(o);
            Assert.Equal(45.50m, bll.GetModel(id).Amount);
            // GetListCountMoney sums Amount over the where clause. The one order, updated to
            // 45.50, gives 45.50.
            Assert.Equal(45.50m, bll.GetListCountMoney("siteid=" + site));

            var log = new wap_bankLog_BLL(Instance);
            // The bank log stores money as a string.
            int lid = log.Add(New<wap_bankLog_Model>(m => { m.siteid = site; m.userid = 1000; m.actionName = "充值"; m.money = "45.5"; }));
            Assert.Equal("充值", Assert.Single(log.GetListVo(10, 1, "siteid=" + site, "*", "id", 0, 1)).actionName);
            log.Delete(lid);
            Assert.Null(log.GetModel(lid));

            bll.Delete(id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Statistics_AndLogs()
        {
            const long site = 92014;
            var bll = new vcount_BLL(Instance);
            bll.Add(New<vcount_Model>(m => { m.vuser = "v92014"; m.vtitle = "统计"; m.vtotal = 3; m.HangBiaoShi = site; }));

            // The vid is found by listing on vuser, since this test does not use Add's result.
            long vid = Assert.Single(bll.GetListVo(10, 1, "vuser='v92014'", "*", "vid", 0, 0)).vid;
            // GetModel2 looks a row up by vuser and must find the same vid.
            var v = bll.GetModel2("v92014");
            Assert.Equal(vid, v.vid);
            v.vtotal = 4;
            bll.Update(v);
            Assert.Equal(4, bll.GetModel(vid).vtotal);

            var log = new wap_log_BLL(Instance);
            int lid = log.Add(New<wap_log_Model>(m => { m.siteid = site; m.oper_userid = 1000; m.log_info = "登录"; m.oper_ip = "127.0.0.1"; }));
            Assert.Equal("登录", Assert.Single(log.GetListVo(10, 1, "siteid=" + site, "*", "id", 0, 1)).log_info);
            log.Delete(lid);
            Assert.Null(log.GetModel(lid));

            // Delete takes the HangBiaoShi value, here the site, and must also remove the row
            // found by vid.
            bll.Delete(site);
            Assert.Null(bll.GetModel(vid));

            // All three dates are set to DateTime.MinValue to check that this extreme value
            // round-trips.
            bll.Add(New<vcount_Model>(m => { m.vuser = "v92014n"; m.HangBiaoShi = site; m.vstarttime = m.vdate = m.vregtime = DateTime.MinValue; }));
            // The read-back vdate must still equal DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, Assert.Single(bll.GetListVo(10, 1, "vuser='v92014n'", "*", "vid", 0, 0)).vdate);
            bll.Delete(site);

            var clicks = new fcount_BLL(Instance);
            clicks.Add(New<fcount_Model>(m => { m.fid = 1; m.HangBiaoShi = 92014; }));
            clicks.Add(New<fcount_Model>(m => { m.fid = 92014; m.HangBiaoShi = 92015; }));
            // Deletes the row whose HangBiaoShi is 92014, not the row whose fid is 92014. The
            // NotNull check shows that row survives.
            clicks.Delete(92014);
            Assert.Null(clicks.GetModel(92014));
            Assert.NotNull(clicks.GetModel(92015));
            clicks.Delete(92015);
        }

        [Fact]
        public void PageModels_AndFunctions()
        {
            const long site = 92015;
            var bll = new wap_PageModel_BLL(Instance);
            int id = bll.Add(New<wap_PageModel_Model>(m => { m.siteid = site; m.typeid = 1; m.pageName = "首页"; m.HTMLCode = "<p>模板</p>"; m.rank = 1; }));

            // The where string is padded with spaces and reused both for the count and for the
            // page query.
            string where = " siteid=" + site + " ";
            int count = bll.GetListCount(where);
            // The row count from GetListCount is passed to GetList along with the page arguments.
            DataTable t = bll.GetList(10, 1, where, "", "rank", count, 0).Tables[0];
            Assert.Equal("首页", Assert.Single(t.Rows.Cast<DataRow>())["pageName"]);

            var p = bll.GetModel(id);
            p.HTMLCode = "<p>改</p>";
            bll.Update(p);
            Assert.Equal("<p>改</p>", bll.GetModel(id).HTMLCode);

            var funcs = new wap3_ModelFunc_BLL(Instance);
            int fid = funcs.Add(New<wap3_ModelFunc_Model>(m => { m.siteid = site; m.typeid = 1; m.HtmlTitle = "功能"; m.HtmlContent = "[内容]"; }));
            // The functions table is queried with the same where string and its own count.
            DataTable f = funcs.GetList(10, 1, where, "", "id", funcs.GetListCount(where), 1).Tables[0];
            Assert.Equal("功能", Assert.Single(f.Rows.Cast<DataRow>())["HtmlTitle"]);
            // This Delete takes the site first and the id second.
            funcs.Delete(site, fid);
            Assert.Null(funcs.GetModel(fid));

            // This Delete takes the id first and the site second.
            bll.Delete(id, site);
            Assert.Null(bll.GetModel(id));
        }
    }
}
