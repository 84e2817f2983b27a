/*
 * Drives the page-model pages of the running site over HTTP and checks both the replies and the
 * rows they leave in the database. Each test logs in, seeds its own group and templates through
 * direct SQL with a fresh random tag, posts forms, and reads the results back through Scalar,
 * Rows, Field and Count. A postback that must act on an earlier page's row layout goes through
 * PostFrom, which replays that page's hidden inputs. File uploads go through FileClient, which
 * keeps its own cookie session. The level-00 tests end by checking that a manager login is sent to
 * the login page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using Xunit;

namespace BralaRia.Tests
{
    /// <summary>
    /// The page models' jobs through the started program: the page-model pages under
    /// /PageModel/, as the administrator (level 00, admin) and as the site manager (level 01, manager).
    /// </summary>
    public class PageModelJobsTests
    {
        /// <summary>
        /// All seeding and checking SQL uses this one connection, so the site under test must use
        /// the same database for the asserted rows to exist.
        /// </summary>
        private static readonly string ConnStr = PubConstant.GetConnectionString("ralnedexWAP_Check");
        /// <summary>
        /// Prefix joined to each page's file name, e.g. P + "systemmodel00.aspx" gives
        /// "/PageModel/systemmodel00.aspx".
        /// </summary>
        private const string P = "/PageModel/";

        private static object Scalar(string sql, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row; the insert helpers append "select
            // @@IDENTITY", so for them this yields the new row's id.
            return DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, sql, parameters);
        }

        private static DataTable Rows(string sql, params SqlParameter[] parameters)
        {
            // Only the first result table is kept, so callers pass a single select whose rows they
            // index.
            return DbHelperSQL.ExecuteDataset(ConnStr, CommandType.Text, sql, parameters).Tables[0];
        }

        private static string Tag()
        {
            // Keeps eight hex characters of a new Guid in "N" format (32 hex digits, no dashes);
            // e.g. a Guid whose "N" form begins "3f9a0c1b" gives "3f9a0c1b". Names are prefixed
            // with it so each run's rows can be found by name without matching rows left by other
            // runs.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static long NewGroup(string name, string systype, string creater)
        {
            // Inserts a group with rank 5 and the current time and returns its identity. In these
            // tests systype "PageModel00" with creater "admin" makes a system group, and
            // "PageModel01" with creater "1000" makes a group of site 1000.
            return Convert.ToInt64(Scalar("insert into sys_wap_all_type (typename,addtime,creater,rank,systype) values(@n,getdate(),@c,5,@s);select @@IDENTITY",
                new SqlParameter("@n", name), new SqlParameter("@c", creater), new SqlParameter("@s", systype)));
        }

        private static long NewTemplate(long typeid, string name, int issystem, int ishidden, int rank)
        {
            // Seeds a template of site 1000 with part '2', ver 'v3', empty keyclassid and
            // keyfunction, images 'img.gif', makeid 1000 and HTMLCode "<p>name</p>". The export
            // assertions depend on these exact values; e.g. name "ab" exports as
            // "ab{PGM:col}<p>ab</p>{PGM:col}2{PGM:col}v3...".
            return Convert.ToInt64(Scalar("insert into wap_PageModel (siteid,typeid,pageName,HTMLCode,part,ver,keyclassid,keyfunction,rank,ishidden,images,makeid,addtime,issystem) values(1000,@t,@n,@h,'2','v3','','',@r,@i,'img.gif',1000,getdate(),@s);select @@IDENTITY",
                new SqlParameter("@t", typeid), new SqlParameter("@n", name), new SqlParameter("@h", "<p>" + name + "</p>"),
                new SqlParameter("@r", rank), new SqlParameter("@i", ishidden), new SqlParameter("@s", issystem)));
        }

        private static object Field(long id, string column)
        {
            // Returns the raw column value, so callers either convert it (Convert.ToInt32) or join
            // several calls with "|" to compare a whole row snapshot as one string.
            return Scalar("select " + column + " from wap_PageModel where id=@id", new SqlParameter("@id", id));
        }

        private static int Count(string sql, params SqlParameter[] parameters)
        {
            // Turns a "select count(*)" result into an int for equality asserts.
            return Convert.ToInt32(Scalar(sql, parameters));
        }

        private static Dictionary<string, string> Hidden(string body)
        {
            // Collects the page's hidden inputs as name/value pairs, so a later post carries the
            // server-issued state back unchanged.
            Dictionary<string, string> form = new Dictionary<string, string>();
            // The tag pattern ignores case and accepts type="hidden" anywhere among the
            // attributes. The name and value patterns below match only double-quoted attributes
            // written in lowercase.
            foreach (Match m in Regex.Matches(body, "<input[^>]*type=\"hidden\"[^>]*>", RegexOptions.IgnoreCase))
            {
                Match name = Regex.Match(m.Value, "name=\"([^\"]*)\"");
                Match value = Regex.Match(m.Value, "value=\"([^\"]*)\"");
                if (name.Success)
                {
                    // A missing value becomes an empty string. Values are HTML-decoded because the
                    // page escapes them in markup (e.g. "&amp;" back to "&"). A repeated name
                    // keeps its last value.
                    form[name.Groups[1].Value] = WebUtility.HtmlDecode(value.Success ? value.Groups[1].Value : "");
                }
            }
            return form;
        }

        /// <summary>Posts the form of an earlier reply (its hidden state) back with the given fields.</summary>
        private static SiteClient.Reply PostFrom(SiteClient client, SiteClient.Reply page, string path, IDictionary<string, string> fields)
        {
            // The earlier reply's hidden state is loaded first and the given fields are laid over
            // it, so a given field replaces any hidden input of the same name. Without that state,
            // a DataList button name such as "…$bt_Edit" would be posted with no row layout to
            // resolve against.
            Dictionary<string, string> form = Hidden(page.Body);
            foreach (KeyValuePair<string, string> f in fields)
            {
                form[f.Key] = f.Value;
            }
            return client.Post(path, form);
        }

        /// <summary>The naming container of a DataList row showing "typeid name (rank)".</summary>
        private static string RowOf(string body, long typeid, string name)
        {
            // Matches "typeid name (rank)" directly followed by that row's edit button and
            // captures the button name up to "$bt_Edit"; e.g. "57 sgx (7) <input …
            // name="DataList1$ctl03$bt_Edit"" gives "DataList1$ctl03". The name is regex-escaped
            // while the rank accepts any digits, so the row is found both before and after its
            // rank changes.
            Match m = Regex.Match(body, typeid + " " + Regex.Escape(name) + @" \(\d+\)\s*<input[^>]*name=""(DataList1\$ctl\d+)\$bt_Edit""");
            // Fails the test with the typeid in the message instead of returning an empty
            // container name.
            Assert.True(m.Success, "no row " + typeid);
            return m.Groups[1].Value;
        }

        private static void OnlyForLevel00(string path)
        {
            // A fresh manager login requesting the page must get a redirect to
            // "/admin/login.aspx"; this is read from Location, so the client must leave redirects
            // unfollowed.
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("manager", "manager123").Get(path).Location);
        }

        /// <summary>A browser that posts multipart forms (file uploads) back with the page's hidden state.</summary>
        private sealed class FileClient
        {
            /// <summary>
            /// Redirects are not followed, so a 302 keeps its Location for asserts. The cookie
            /// container carries the login session into every later request of this client.
            /// </summary>
            private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false, UseCookies = true });

            public FileClient(string username, string password)
            {
                // Posts the credentials straight to the login page of site 1000. Only a 302 Found
                // reply passes; any other status fails at construction.
                HttpResponseMessage r = http.PostAsync(SiteClient.BaseUrl + "/WapLogin.aspx?siteid=1000", new FormUrlEncodedContent(new Dictionary<string, string> { { "siteid", "1000" }, { "username", username }, { "password", password } })).Result;
                Assert.Equal(HttpStatusCode.Found, r.StatusCode);
            }

            public SiteClient.Reply PostFile(string path, IDictionary<string, string> fields, string fileName, string content)
            {
                // The page is fetched first in the same session so that its current hidden state
                // is posted back. The given fields then override that state, as in PostFrom.
                string page = http.GetStringAsync(SiteClient.BaseUrl + path).Result;
                MultipartFormDataContent form = new MultipartFormDataContent();
                Dictionary<string, string> values = Hidden(page);
                foreach (KeyValuePair<string, string> f in fields)
                {
                    values[f.Key] = f.Value;
                }
                foreach (KeyValuePair<string, string> v in values)
                {
                    // Each part name is wrapped in double quotes by hand, which is the quoted form
                    // that a multipart Content-Disposition name takes.
                    form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(v.Value)), "\"" + v.Key + "\"");
                }
                // The file always goes under the field "upfile" with the file name exactly as
                // passed, so the server's extension check sees e.g. "x.exe" or "t.html".
                form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(content)), "\"upfile\"", "\"" + fileName + "\"");
                HttpResponseMessage r = http.PostAsync(SiteClient.BaseUrl + path, form).Result;
                // Builds the same reply shape the other tests read, with Location set to "" when
                // the server sent none, so Assert.Contains on Location never receives null.
                return new SiteClient.Reply { Status = r.StatusCode, Body = r.Content.ReadAsStringAsync().Result, Location = r.Headers.Location == null ? "" : r.Headers.Location.ToString() };
            }
        }

        // ---- level 00: system templates ----

        [Fact]
        public void SystemModel00_AddsRenamesAndDeletesSystemGroups_WithItsMessages()
        {
            // Walks the system group page through validation, adding, in-place editing, deleting
            // and a refused delete. Every step after the add posts against the previous reply's
            // state.
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string path = P + "systemmodel00.aspx", name = "sg" + Tag();
            // An empty name and then the non-numeric rank "x" must each return the page's message
            // instead of saving.
            Assert.Contains("请输入分类名称！", admin.PostBack(path, new Dictionary<string, string> { { "tb_typename", "" }, { "tb_rank", "1" }, { "bt_save", "添加" } }).Body);
            Assert.Contains("请确保自定义序号为数值！", admin.PostBack(path, new Dictionary<string, string> { { "tb_typename", name }, { "tb_rank", "x" }, { "bt_save", "添加" } }).Body);

            SiteClient.Reply added = admin.PostBack(path, new Dictionary<string, string> { { "tb_typename", name }, { "tb_rank", "7" }, { "bt_save", "添加" } });
            Assert.Contains("数据已成功保存！", added.Body);
            // The group is looked up by name, PageModel00, creater "admin" and rank 7, which shows
            // that the page stored the posted rank with the admin account as creater.
            long typeid = Convert.ToInt64(Scalar("select typeid from sys_wap_all_type where typename=@n and systype='PageModel00' and creater='admin' and rank=7", new SqlParameter("@n", name)));

            // Edit and Update are two postbacks in order: the first switches the row into edit
            // mode, and the second fills that row's txttypename and txtrank inputs, which only
            // exist in the editing reply.
            string row = RowOf(added.Body, typeid, name);
            SiteClient.Reply editing = PostFrom(admin, added, path, new Dictionary<string, string> { { row + "$bt_Edit", "修改" } });
            SiteClient.Reply updated = PostFrom(admin, editing, path, new Dictionary<string, string> { { row + "$txttypename", name + "b" }, { row + "$txtrank", "8" }, { row + "$bt_Update", "保存" } });
            Assert.Equal(name + "b", Scalar("select typename from sys_wap_all_type where typeid=@t", new SqlParameter("@t", typeid)));
            Assert.Equal(8L, Convert.ToInt64(Scalar("select rank from sys_wap_all_type where typeid=@t", new SqlParameter("@t", typeid))));

            // A template is placed in the group before the delete, so the count below shows that
            // deleting a group also removes its templates.
            NewTemplate(typeid, "t" + name, 1, 0, 1);
            SiteClient.Reply deleted = PostFrom(admin, updated, path, new Dictionary<string, string> { { RowOf(updated.Body, typeid, name + "b") + "$bt_Del", "删除" } });
            Assert.Equal(0, Count("select count(*) from sys_wap_all_type where typeid=@t", new SqlParameter("@t", typeid)));
            Assert.Equal(0, Count("select count(*) from wap_PageModel where typeid=@t", new SqlParameter("@t", typeid)));

            // Group 42 is a seeded row that must exist for RowOf to find it. Its delete must be
            // refused with a message naming it, and the row must still be there afterwards.
            SiteClient.Reply kept = PostFrom(admin, deleted, path, new Dictionary<string, string> { { RowOf(deleted.Body, 42, "我的手写链接") + "$bt_Del", "删除" } });
            Assert.Contains("我的手写链接不能删除！", kept.Body);
            Assert.Equal(1, Count("select count(*) from sys_wap_all_type where typeid=42"));
            OnlyForLevel00(path);
        }

        [Fact]
        public void SystemIndex00_ListsSearchesPagesTogglesEditsAndDeletesSystemTemplates()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string tag = Tag();
            // Twelve templates with ranks 1 to 12 are named tag_01 to tag_12; the "00" format
            // keeps each name a fixed width, which gives one full page plus a second page.
            long typeid = NewGroup("g" + tag, "PageModel00", "admin");
            long[] ids = new long[12];
            for (int i = 0; i < 12; i++)
            {
                ids[i] = NewTemplate(typeid, tag + "_" + (i + 1).ToString("00"), 1, 0, i + 1);
            }
            string path = P + "systemindex00.aspx?typeid=" + typeid;

            // The first page must show tag_10 but not tag_11, which means ten rows per page in
            // rank order. The pager postback with argument 2 must show tag_12 and drop tag_01.
            SiteClient.Reply list = admin.Get(path);
            Assert.Contains(tag + "_10", list.Body);
            Assert.DoesNotContain(tag + "_11", list.Body);
            SiteClient.Reply page2 = admin.PostBack(path, new Dictionary<string, string> { { "__EVENTTARGET", "AspNetPager1" }, { "__EVENTARGUMENT", "2" } });
            Assert.Contains(tag + "_12", page2.Body);
            Assert.DoesNotContain(tag + "_01", page2.Body);
            // A search for tag_05 must also exclude its neighbour tag_06, not only include the
            // match.
            SiteClient.Reply found = admin.PostBack(path, new Dictionary<string, string> { { "txt_typename", tag + "_05" }, { "bt_find", "查询" } });
            Assert.Contains(tag + "_05", found.Body);
            Assert.DoesNotContain(tag + "_06", found.Body);
            // A non-numeric page number for the go button must return the page's numeric-input
            // message.
            Assert.Contains("请在转到处输入数值！", admin.PostBack(path, new Dictionary<string, string> { { "tb_page", "x" }, { "tb_pagecount", "10" }, { "bt_go", "转到" } }).Body);

            // CommandType yes sets ishidden to 1 and no sets it back to 0. Each toggle is a plain
            // GET carrying the template id.
            admin.Get(path + "&CommandType=yes&id=" + ids[0]);
            Assert.Equal(1, Convert.ToInt32(Field(ids[0], "ishidden")));
            admin.Get(path + "&CommandType=no&id=" + ids[0]);
            Assert.Equal(0, Convert.ToInt32(Field(ids[0], "ishidden")));
            // edit redirects to the template editor with modelid; the new button redirects to the
            // add page for the current typeid.
            Assert.EndsWith("AddFunction00.aspx?modelid=" + ids[0], admin.Get(path + "&CommandType=edit&hidHangBiaoShis=" + ids[0]).Location);
            Assert.EndsWith("addFunction00.aspx?typeid=" + typeid, admin.PostBack(path, new Dictionary<string, string> { { "bt_New", "新建" } }).Location);

            // del takes a comma-separated id list posted as form fields: 12 templates minus 2
            // leaves 10.
            admin.PostBack(path, new Dictionary<string, string> { { "CommandType", "del" }, { "hidHangBiaoShis", ids[0] + "," + ids[1] } });
            Assert.Equal(10, Count("select count(*) from wap_PageModel where typeid=@t", new SqlParameter("@t", typeid)));
            OnlyForLevel00(path);
        }

        [Fact]
        public void SystemIndex00_ExportsAGroupToPgm_AndUploadTXT00_ImportsItBackAsASystemGroup()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string tag = Tag();
            // Two hidden system templates are inserted, "b" with rank 2 before "a" with rank 1, so
            // the export's a-before-b order can only come from rank.
            long typeid = NewGroup("e" + tag, "PageModel00", "admin");
            NewTemplate(typeid, "b" + tag, 1, 1, 2);
            NewTemplate(typeid, "a" + tag, 1, 1, 1);

            string pgm = admin.PostBack(P + "systemindex00.aspx?typeid=" + typeid, new Dictionary<string, string> { { "bt_excel", "导出" } }).Body;
            // The first record, traced: pageName, HTMLCode, part 2, ver v3, empty keyclassid and
            // keyfunction, rank 1, images img.gif. {PGM:end} then closes the record and b's name
            // starts the next one. The comparison stops where b's HTMLCode begins.
            Assert.Equal("a" + tag + "{PGM:col}<p>a" + tag + "</p>{PGM:col}2{PGM:col}v3{PGM:col}{PGM:col}{PGM:col}1{PGM:col}img.gif{PGM:end}b" + tag, pgm.Substring(0, pgm.IndexOf("{PGM:col}<p>b")));
            // Exporting without a typeid in the query must return the message instead of a file.
            Assert.Contains("请先在左边选择一个页面模块，然后再点击此发布！", admin.PostBack(P + "systemindex00.aspx", new Dictionary<string, string> { { "bt_excel", "导出" } }).Body);

            FileClient files = new FileClient("admin", "admin123");
            string path = P + "uploadTXT00.aspx";
            // The file is named "i<tag>.pgm", and the query below expects a system group named
            // "i<tag>", i.e. the file name without its extension.
            Assert.Contains("导入模板成功！", files.PostFile(path, new Dictionary<string, string> { { "bt_ok", "导入" } }, "i" + tag + ".pgm", pgm).Body);
            DataTable imported = Rows("select p.pageName,p.HTMLCode,p.part,p.ver,p.rank,p.images,p.issystem from wap_PageModel p, sys_wap_all_type t where p.typeid=t.typeid and t.typename=@n and t.systype='PageModel00' order by p.rank",
                new SqlParameter("@n", "i" + tag));
            // Both records come back ordered by rank. The second row is b, with its HTML, image
            // and issystem 1 carried over.
            Assert.Equal(2, imported.Rows.Count);
            Assert.Equal("b" + tag, imported.Rows[1]["pageName"]);
            Assert.Equal("<p>b" + tag + "</p>", imported.Rows[1]["HTMLCode"]);
            Assert.Equal("img.gif", imported.Rows[1]["images"]);
            Assert.Equal(1, Convert.ToInt32(imported.Rows[1]["issystem"]));

            // A .txt name is refused even with valid content. A .pgm holding "nothing" is refused
            // and must create no group named after it.
            Assert.Contains("上传文件格式只能是.pgm！", files.PostFile(path, new Dictionary<string, string> { { "bt_ok", "导入" } }, "x" + tag + ".txt", pgm).Body);
            Assert.Contains("文件内容错误或无数据。", files.PostFile(path, new Dictionary<string, string> { { "bt_ok", "导入" } }, "y" + tag + ".pgm", "nothing").Body);
            Assert.Equal(0, Count("select count(*) from sys_wap_all_type where typename=@n", new SqlParameter("@n", "y" + tag)));
            OnlyForLevel00(path);
        }

        [Fact]
        public void AddFunction00_AddsAndEditsASystemTemplate_WithItsMessages()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string tag = Tag();
            long typeid = NewGroup("f" + tag, "PageModel00", "admin");
            string path = P + "addFunction00.aspx?typeid=" + typeid;
            // A name of a single space must be refused like an empty one.
            Assert.Contains("请输入页面名称！", admin.PostBack(path, new Dictionary<string, string> { { "tb_typename", " " }, { "ddl_type", typeid.ToString() }, { "bt_ok", "保存" } }).Body);

            SiteClient.Reply saved = admin.PostBack(path, new Dictionary<string, string> { { "tb_typename", "n" + tag }, { "ddl_type", typeid.ToString() }, { "tb_remark", "<b>top</b>" }, { "tb_keys", "k1" }, { "tb_rank", "3" }, { "tb_imagespath", "" }, { "part", "4" }, { "ver", "v2" }, { "toclassid", "9" }, { "bt_ok", "保存" } });
            // A new template redirects back to the add page for the same typeid with an info
            // parameter.
            Assert.Contains("addfunction00.aspx?typeid=" + typeid + "&info=", saved.Location);
            long id = Convert.ToInt64(Scalar("select id from wap_PageModel where pageName=@n", new SqlParameter("@n", "n" + tag)));
            // tb_remark is expected in HTMLCode, toclassid 9 in keyclassid, tb_keys in
            // keyfunction, rank 3, and issystem 1.
            Assert.Equal("<b>top</b>|4|v2|9|k1|3|1", string.Join("|", Field(id, "HTMLCode"), Field(id, "part"), Field(id, "ver"), Field(id, "keyclassid"), Field(id, "keyfunction"), Field(id, "rank"), Field(id, "issystem")));

            // The edit posts rank "x" and an empty toclassid. Below, the rank is expected to be 0
            // and keyfunction empty, even though tb_keys is still posted.
            SiteClient.Reply edited = admin.PostBack(P + "addFunction00.aspx?modelid=" + id, new Dictionary<string, string> { { "tb_typename", "m" + tag }, { "ddl_type", typeid.ToString() }, { "tb_remark", "<i>mid</i>" }, { "tb_keys", "k1" }, { "tb_rank", "x" }, { "part", "2" }, { "ver", "v3" }, { "toclassid", "" }, { "bt_ok", "保存" } });
            Assert.Contains("modelid=" + id, edited.Location);
            Assert.Equal("m" + tag + "|<i>mid</i>|2||0", string.Join("|", Field(id, "pageName"), Field(id, "HTMLCode"), Field(id, "part"), Field(id, "keyfunction"), Field(id, "rank")));
            // A modelid must load that template even when the typeid in the query names a
            // different group.
            long other = NewGroup("o" + tag, "PageModel00", "admin");
            Assert.Contains("m" + tag, admin.Get(P + "addFunction00.aspx?typeid=" + other + "&modelid=" + id).Body);

            long pathId = NewTemplate(typeid, "/p" + tag, 1, 0, 1);
            // A template whose name begins with "/" must be sent to the path page instead of
            // opening in this editor.
            Assert.EndsWith("addpath00.aspx?modelid=" + pathId, admin.Get(P + "addFunction00.aspx?modelid=" + pathId).Location);
            OnlyForLevel00(path);
        }

        [Fact]
        public void AddPath00_AddsAndEditsASystemPathRewrite_WithItsMessages()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string tag = Tag();
            long typeid = NewGroup("p" + tag, "PageModel00", "admin");
            string path = P + "addPath00.aspx?typeid=" + typeid;
            // An empty original path, and then a new path equal to the original, must each be
            // refused.
            Assert.Contains("请输入原路径！", admin.PostBack(path, new Dictionary<string, string> { { "tb_typename", "" }, { "tb_remark", "/b" }, { "ddl_type", typeid.ToString() }, { "bt_ok", "保存" } }).Body);
            Assert.Contains("新路径和原路径不能一样！", admin.PostBack(path, new Dictionary<string, string> { { "tb_typename", "/a" }, { "tb_remark", "/a" }, { "ddl_type", typeid.ToString() }, { "bt_ok", "保存" } }).Body);

            // tb_typename is the original path, stored as pageName; tb_remark is the new path,
            // stored in HTMLCode. fun "4" is expected back as keyfunction "4;".
            Dictionary<string, string> form = new Dictionary<string, string> { { "tb_typename", "/old" + tag }, { "tb_remark", "/new" + tag }, { "ddl_type", typeid.ToString() }, { "tb_rank", "2" }, { "part", "2" }, { "ver", "v3" }, { "toclassid", "" }, { "fun", "4" }, { "bt_ok", "保存" } };
            Assert.Contains("addPath00.aspx?typeid=" + typeid + "&info=", admin.PostBack(path, form).Location);
            long id = Convert.ToInt64(Scalar("select id from wap_PageModel where pageName=@n", new SqlParameter("@n", "/old" + tag)));
            Assert.Equal("/new" + tag + "|4;|1", string.Join("|", Field(id, "HTMLCode"), Field(id, "keyfunction"), Field(id, "issystem")));

            // The same form is posted again under modelid with only the new path changed, and it
            // must update that row in place.
            form["tb_remark"] = "/newer" + tag;
            Assert.Contains("modelid=" + id, admin.PostBack(P + "addPath00.aspx?modelid=" + id, form).Location);
            Assert.Equal("/newer" + tag, Field(id, "HTMLCode"));
            long other = NewGroup("q" + tag, "PageModel00", "admin");
            // As with templates, modelid decides what is shown even when typeid names another
            // group.
            Assert.Contains("/old" + tag, admin.Get(P + "addPath00.aspx?typeid=" + other + "&modelid=" + id).Body);
            OnlyForLevel00(path);
        }

        [Fact]
        public void ShowVer00_SetsTheVersionOfAnyTemplate()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            long typeid = NewGroup("v" + Tag(), "PageModel00", "admin");
            long a = NewTemplate(typeid, "va", 1, 0, 1), b = NewTemplate(typeid, "vb", 1, 0, 2);
            // toid "a,,b" has an empty middle entry, and ver "w123" is expected stored as "w1",
            // i.e. cut to its first two characters, on both templates.
            Assert.Contains("OK", admin.Post(P + "ShowVer00.aspx?action=go", new Dictionary<string, string> { { "toid", a + ",," + b }, { "ver", "w123" } }).Body);
            Assert.Equal("w1", Field(a, "ver"));
            Assert.Equal("w1", Field(b, "ver"));
            // An empty ver still answers OK but must leave the stored "w1" unchanged.
            Assert.Contains("OK", admin.Post(P + "ShowVer00.aspx?action=go", new Dictionary<string, string> { { "toid", a.ToString() }, { "ver", "" } }).Body);
            Assert.Equal("w1", Field(a, "ver"));
            OnlyForLevel00(P + "ShowVer00.aspx");
        }

        // ---- level 01: the site's own templates ----

        [Fact]
        public void PublicClass00_CopiesSystemGroupsIntoTheSite()
        {
            // The manager lists system groups as checkboxes; the assert expects the group id as
            // the value directly followed by its name.
            SiteClient manager = SiteClient.LoginAs("manager", "manager123");
            string tag = Tag();
            long system = NewGroup("c" + tag, "PageModel00", "admin");
            NewTemplate(system, "c1" + tag, 1, 1, 1);
            NewTemplate(system, "c2" + tag, 1, 1, 2);
            Assert.Contains("value=\"" + system + "\"/> c" + tag, manager.Get(P + "PublicClass00.aspx").Body);

            // Copying must create a site group of the same name with PageModel01 and creater
            // "1000".
            Assert.Contains("<p>OK</p>", manager.Post(P + "PublicClass00.aspx?action=go", new Dictionary<string, string> { { "pagemodel", system.ToString() } }).Body);
            long copy = Convert.ToInt64(Scalar("select typeid from sys_wap_all_type where typename=@n and systype='PageModel01' and creater='1000'", new SqlParameter("@n", "c" + tag)));
            DataTable rows = Rows("select pageName,issystem,ishidden,makeid from wap_PageModel where typeid=@t and siteid=1000 order by rank", new SqlParameter("@t", copy));
            Assert.Equal(2, rows.Rows.Count);
            // The copies are expected to have issystem 0 and ishidden 0, though the sources were
            // hidden, and makeid 1002 where the seed used 1000.
            Assert.Equal("c2" + tag + "|0|0|1002", string.Join("|", rows.Rows[1]["pageName"], rows.Rows[1]["issystem"], rows.Rows[1]["ishidden"], rows.Rows[1]["makeid"]));
            // A member login must be redirected to the login page.
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Get(P + "PublicClass00.aspx").Location);
        }

        [Fact]
        public void ShowVer_SetsTheVersionOfTheSitesOwnTemplates()
        {
            SiteClient manager = SiteClient.LoginAs("manager", "manager123");
            long typeid = NewGroup("w" + Tag(), "PageModel01", "1000");
            long own = NewTemplate(typeid, "own", 0, 0, 1);
            // A row of site 2000 is put in the same group to check that the page changes only the
            // logged-in site's templates.
            long other = Convert.ToInt64(Scalar("insert into wap_PageModel (siteid,typeid,pageName,ver,issystem) values(2000,@t,'other','v3',0);select @@IDENTITY", new SqlParameter("@t", typeid)));
            // "v2x" is expected stored as "v2" on the own template, while the site-2000 row keeps
            // "v3".
            Assert.Contains("OK", manager.Post(P + "ShowVer.aspx?action=go", new Dictionary<string, string> { { "toid", own + "," + other }, { "ver", "v2x" } }).Body);
            Assert.Equal("v2", Field(own, "ver"));
            Assert.Equal("v3", Field(other, "ver"));
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Get(P + "ShowVer.aspx").Location);
        }

        [Fact]
        public void Reads_ShowsATemplateFile_AndNothingOutsideTheTemplateFolder()
        {
            SiteClient manager = SiteClient.LoginAs("manager", "manager123");
            // A path inside the template folder returns the file. A "../" path must return an
            // empty body once trimmed.
            Assert.Contains("<title>默认模板</title>", manager.Get(P + "reads.aspx?paths=default/index.html").Body);
            Assert.Equal("", manager.Get(P + "reads.aspx?paths=../Web.config").Body.Trim());
        }

        [Fact]
        public void SystemIndex01_ListsTheSitesGroups_TogglesAndExportsThem()
        {
            SiteClient manager = SiteClient.LoginAs("manager", "manager123");
            string tag = Tag();
            long typeid = NewGroup("s" + tag, "PageModel01", "1000");
            long a = NewTemplate(typeid, "sa" + tag, 0, 0, 1), b = NewTemplate(typeid, "sb" + tag, 0, 0, 2);
            string path = P + "systemindex01.aspx";
            // Page 1 with a page size of 1000 is requested so the new group appears among all site
            // groups, rendered as link text.
            Assert.Contains("s" + tag + "</a>", manager.PostBack(path, new Dictionary<string, string> { { "tb_page", "1" }, { "tb_pagecount", "1000" }, { "bt_go", "转到" } }).Body);
            // An empty page number is refused, and the refresh button must answer 200.
            Assert.Contains("请在转到处输入数值！", manager.PostBack(path, new Dictionary<string, string> { { "tb_page", "" }, { "tb_pagecount", "10" }, { "bt_go", "转到" } }).Body);
            Assert.Equal(HttpStatusCode.OK, manager.PostBack(path, new Dictionary<string, string> { { "bt_find", "刷新" } }).Status);

            // dook and dono hide and show every template of the group by typeid: 2 hidden, then 0.
            manager.Get(path + "?CommandType=dook&typeid=" + typeid);
            Assert.Equal(2, Count("select count(*) from wap_PageModel where typeid=@t and ishidden=1", new SqlParameter("@t", typeid)));
            manager.Get(path + "?CommandType=dono&typeid=" + typeid);
            Assert.Equal(0, Count("select count(*) from wap_PageModel where typeid=@t and ishidden=1", new SqlParameter("@t", typeid)));
            // yes and no toggle a single template by id, as on the level-00 list.
            manager.Get(path + "?CommandType=yes&id=" + a);
            Assert.Equal(1, Convert.ToInt32(Field(a, "ishidden")));
            manager.Get(path + "?CommandType=no&id=" + a);
            Assert.Equal(0, Convert.ToInt32(Field(a, "ishidden")));
            Assert.EndsWith("AddFunction01.aspx?modelid=" + a, manager.Get(path + "?CommandType=edit&hidHangBiaoShis=" + a).Location);
            Assert.Contains("addFunction01.aspx?typeid=", manager.PostBack(path, new Dictionary<string, string> { { "bt_New", "新建页面" } }).Location);

            // A GET export starts with the rank-1 template "sa" and ends with the last record's
            // images value and terminator.
            string pgm = manager.Get(path + "?CommandType=toexcel&typeid=" + typeid).Body;
            Assert.StartsWith("sa" + tag + "{PGM:col}", pgm);
            Assert.EndsWith("img.gif{PGM:end}", pgm);
            // A non-numeric typeid must return the message instead of a file.
            Assert.Contains("请先选择一个页面模块，然后再点击此发布！", manager.Get(path + "?CommandType=toexcel&typeid=x").Body);

            // del by GET removes only the listed id.
            manager.Get(path + "?CommandType=del&hidHangBiaoShis=" + b);
            Assert.Equal(0, Count("select count(*) from wap_PageModel where id=@id", new SqlParameter("@id", b)));
        }

        [Fact]
        public void SystemIndex01List_ListsSearchesTogglesEditsAndDeletesTheSitesTemplates()
        {
            SiteClient manager = SiteClient.LoginAs("manager", "manager123");
            string tag = Tag();
            long typeid = NewGroup("l" + tag, "PageModel01", "1000");
            long[] ids = new long[12];
            for (int i = 0; i < 12; i++)
            {
                ids[i] = NewTemplate(typeid, tag + "_" + (i + 1).ToString("00"), 0, 0, i + 1);
            }
            // A system template (issystem 1) with rank 0 is added to the same group to check that
            // this site-level list skips it.
            long system = NewTemplate(typeid, tag + "_sys", 1, 0, 0);
            string path = P + "systemindex01_list.aspx?typeid=" + typeid;

            // Rank 0 would sort it first, yet tag_sys must be absent while the page still shows
            // tag_01 to tag_10.
            SiteClient.Reply list = manager.Get(path);
            Assert.Contains(tag + "_10", list.Body);
            Assert.DoesNotContain(tag + "_11", list.Body);
            Assert.DoesNotContain(tag + "_sys", list.Body);
            Assert.Contains(tag + "_12", manager.PostBack(path, new Dictionary<string, string> { { "__EVENTTARGET", "AspNetPager1" }, { "__EVENTARGUMENT", "2" } }).Body);
            // The search posts txt_typeid along with the name, and it must show tag_07 and drop
            // tag_08.
            SiteClient.Reply found = manager.PostBack(path, new Dictionary<string, string> { { "txt_typeid", typeid.ToString() }, { "txt_typename", tag + "_07" }, { "bt_find", "查询" } });
            Assert.Contains(tag + "_07", found.Body);
            Assert.DoesNotContain(tag + "_08", found.Body);
            // A non-numeric page size must return the page-count message, which differs from the
            // page-number message.
            Assert.Contains("请在页数处输入数值！", manager.PostBack(path, new Dictionary<string, string> { { "tb_page", "1" }, { "tb_pagecount", "y" }, { "bt_go", "转到" } }).Body);

            // dook with two ids hides both. dono with one id must then unhide only that template.
            manager.PostBack(path, new Dictionary<string, string> { { "CommandType", "dook" }, { "hidHangBiaoShis", ids[0] + "," + ids[1] } });
            Assert.Equal(2, Count("select count(*) from wap_PageModel where typeid=@t and ishidden=1", new SqlParameter("@t", typeid)));
            manager.PostBack(path, new Dictionary<string, string> { { "CommandType", "dono" }, { "hidHangBiaoShis", ids[0].ToString() } });
            Assert.Equal(0, Convert.ToInt32(Field(ids[0], "ishidden")));
            manager.Get(path + "&CommandType=yes&id=" + ids[2]);
            Assert.Equal(1, Convert.ToInt32(Field(ids[2], "ishidden")));
            manager.Get(path + "&CommandType=no&id=" + ids[2]);
            Assert.Equal(0, Convert.ToInt32(Field(ids[2], "ishidden")));
            Assert.EndsWith("AddFunction01.aspx?modelid=" + ids[3], manager.Get(path + "&CommandType=edit&hidHangBiaoShis=" + ids[3]).Location);
            Assert.EndsWith("addFunction01.aspx?typeid=" + typeid, manager.PostBack(path, new Dictionary<string, string> { { "bt_New", "新建" } }).Location);

            // This export is a postback that takes the group from txt_typeid. Leaving that field
            // empty must return the message below.
            string pgm = manager.PostBack(path, new Dictionary<string, string> { { "txt_typeid", typeid.ToString() }, { "bt_excel", "导出" } }).Body;
            Assert.Contains(tag + "_12{PGM:col}<p>" + tag + "_12</p>{PGM:col}", pgm);
            Assert.Contains("请先在左边选择一个页面模块，然后再点击此发布！", manager.PostBack(P + "systemindex01_list.aspx", new Dictionary<string, string> { { "txt_typeid", "" }, { "bt_excel", "导出" } }).Body);

            // Deleting two ids leaves 11 of the 13 rows, and the system template must survive.
            manager.PostBack(path, new Dictionary<string, string> { { "CommandType", "del" }, { "hidHangBiaoShis", ids[4] + "," + ids[5] } });
            Assert.Equal(11, Count("select count(*) from wap_PageModel where typeid=@t", new SqlParameter("@t", typeid)));
            Assert.Equal(1, Count("select count(*) from wap_PageModel where id=@id", new SqlParameter("@id", system)));
        }

        [Fact]
        public void AddFunction01_AddsEditsAndUploadsTheSitesTemplate_WithItsMessages()
        {
            SiteClient manager = SiteClient.LoginAs("manager", "manager123");
            string tag = Tag();
            long typeid = NewGroup("a" + tag, "PageModel01", "1000");
            // The group already holds one hidden site template when the new one is saved.
            NewTemplate(typeid, "on" + tag, 0, 1, 1);
            string path = P + "addFunction01.aspx?typeid=" + typeid;
            Assert.Contains("请输入页面名称！", manager.PostBack(path, new Dictionary<string, string> { { "tb_typename", "" }, { "ddl_type", typeid.ToString() }, { "bt_ok", "保存" } }).Body);

            Dictionary<string, string> form = new Dictionary<string, string> { { "tb_typename", "n" + tag }, { "ddl_type", typeid.ToString() }, { "tb_remark", "<b>site</b>" }, { "tb_keys", "k" }, { "tb_rank", "5" }, { "tb_imagespath", "i.gif" }, { "part", "1" }, { "ver", "v1" }, { "toclassid", "" }, { "bt_ok", "保存" } };
            Assert.Contains("addfunction01.aspx?typeid=" + typeid + "&info=", manager.PostBack(path, form).Location);
            long id = Convert.ToInt64(Scalar("select id from wap_PageModel where pageName=@n", new SqlParameter("@n", "n" + tag)));
            // The new template is expected to have issystem 0, ishidden 1 and makeid 1002,
            // alongside the posted HTML, part, ver, keys, rank and image path.
            Assert.Equal("<b>site</b>|1|v1|k|5|i.gif|0|1|1002", string.Join("|", Field(id, "HTMLCode"), Field(id, "part"), Field(id, "ver"), Field(id, "keyfunction"), Field(id, "rank"), Field(id, "images"), Field(id, "issystem"), Field(id, "ishidden"), Field(id, "makeid")));

            FileClient files = new FileClient("manager", "manager123");
            form["tb_typename"] = "u" + tag;
            // An .exe upload to an existing template must be refused with the html/css/js message.
            Assert.Contains("上传文件格式只能是.html或.css或.js！", files.PostFile(P + "addFunction01.aspx?modelid=" + id, form, "x.exe", "MZ").Body);
            // encodetxt is added to the form before the .html upload. The upload is expected to
            // rename the template and to replace HTMLCode with the file text followed by "\r\n".
            form["encodetxt"] = "utf-8";
            Assert.Contains("modelid=" + id, files.PostFile(P + "addFunction01.aspx?modelid=" + id, form, "t.html", "<div>上传</div>").Location);
            Assert.Equal("u" + tag + "|<div>上传</div>\r\n", Field(id, "pageName") + "|" + Field(id, "HTMLCode"));

            // A row of site 2000 posted as modelid must return a not-found message naming its id
            // and must keep its name.
            long foreign = Convert.ToInt64(Scalar("insert into wap_PageModel (siteid,typeid,pageName,issystem) values(2000,@t,'foreign',0);select @@IDENTITY", new SqlParameter("@t", typeid)));
            Assert.Contains("获取不到行标识ID为" + foreign + "的数据!", manager.PostBack(P + "addFunction01.aspx?modelid=" + foreign, form).Body);
            Assert.Equal("foreign", Field(foreign, "pageName"));
            long pathId = NewTemplate(typeid, "/q" + tag, 0, 0, 1);
            // A name beginning with "/" sends the site editor to the site path page.
            Assert.EndsWith("addpath01.aspx?modelid=" + pathId, manager.Get(P + "addFunction01.aspx?modelid=" + pathId).Location);
        }

        [Fact]
        public void AddPath01_AddsAndEditsTheSitesPathRewrite_WithItsMessages()
        {
            SiteClient manager = SiteClient.LoginAs("manager", "manager123");
            string tag = Tag();
            long typeid = NewGroup("r" + tag, "PageModel01", "1000");
            string path = P + "addPath01.aspx?typeid=" + typeid;
            // Equal paths are refused with this page's own wording of the message.
            Assert.Contains("原路径和新路径不能一样！", manager.PostBack(path, new Dictionary<string, string> { { "tb_typename", "/a" }, { "tb_remark", "/a" }, { "ddl_type", typeid.ToString() }, { "bt_ok", "保存" } }).Body);

            Dictionary<string, string> form = new Dictionary<string, string> { { "tb_typename", "/o" + tag }, { "tb_remark", "/n" + tag }, { "ddl_type", typeid.ToString() }, { "tb_rank", "1" }, { "part", "2" }, { "ver", "v3" }, { "toclassid", "" }, { "bt_ok", "保存" } };
            Assert.Contains("addPath01.aspx?typeid=" + typeid + "&info=", manager.PostBack(path, form).Location);
            long id = Convert.ToInt64(Scalar("select id from wap_PageModel where pageName=@n", new SqlParameter("@n", "/o" + tag)));
            // The site path is stored with issystem 0 and siteid 1000.
            Assert.Equal("/n" + tag + "|0|1000", Field(id, "HTMLCode") + "|" + Field(id, "issystem") + "|" + Field(id, "siteid"));
            form["tb_remark"] = "/m" + tag;
            Assert.Contains("modelid=" + id, manager.PostBack(P + "addPath01.aspx?modelid=" + id, form).Location);
            Assert.Equal("/m" + tag, Field(id, "HTMLCode"));
            long foreign = Convert.ToInt64(Scalar("insert into wap_PageModel (siteid,typeid,pageName,issystem) values(2000,@t,'foreign',0);select @@IDENTITY", new SqlParameter("@t", typeid)));
            // Editing a site-2000 row is refused, and its name and siteid stay unchanged.
            Assert.Contains("获取不到行标识ID为" + foreign + "的数据!", manager.PostBack(P + "addPath01.aspx?modelid=" + foreign, form).Body);
            Assert.Equal("foreign|2000", Field(foreign, "pageName") + "|" + Field(foreign, "siteid"));
            // The return button goes to the site list for the typeid taken from ddl_type.
            Assert.EndsWith("systemindex01_list.aspx?typeid=" + typeid, manager.PostBack(path, new Dictionary<string, string> { { "ddl_type", typeid.ToString() }, { "bt_return", "返回" } }).Location);
        }

        [Fact]
        public void SystemModel01_AddsRenamesAndDeletesTheSitesGroups_WithItsMessages()
        {
            SiteClient manager = SiteClient.LoginAs("manager", "manager123");
            string path = P + "systemmodel01.aspx", name = "mg" + Tag();
            // Same flow as the system group page, but for the site's own groups, created with
            // PageModel01 and creater "1000".
            Assert.Contains("请输入分类名称！", manager.PostBack(path, new Dictionary<string, string> { { "tb_typename", "" }, { "tb_rank", "1" }, { "bt_save", "添加" } }).Body);
            Assert.Contains("请确保自定义序号为数值！", manager.PostBack(path, new Dictionary<string, string> { { "tb_typename", name }, { "tb_rank", "z" }, { "bt_save", "添加" } }).Body);
            SiteClient.Reply added = manager.PostBack(path, new Dictionary<string, string> { { "tb_typename", name }, { "tb_rank", "3" }, { "bt_save", "添加" } });
            Assert.Contains("数据已成功保存！", added.Body);
            long typeid = Convert.ToInt64(Scalar("select typeid from sys_wap_all_type where typename=@n and systype='PageModel01' and creater='1000'", new SqlParameter("@n", name)));

            string row = RowOf(added.Body, typeid, name);
            SiteClient.Reply editing = PostFrom(manager, added, path, new Dictionary<string, string> { { row + "$bt_Edit", "修改" } });
            SiteClient.Reply updated = PostFrom(manager, editing, path, new Dictionary<string, string> { { row + "$txttypename", name + "c" }, { row + "$txtrank", "4" }, { row + "$bt_Update", "保存" } });
            Assert.Equal(name + "c", Scalar("select typename from sys_wap_all_type where typeid=@t", new SqlParameter("@t", typeid)));

            // A site template in the group must be deleted together with the group.
            long t = NewTemplate(typeid, "t" + name, 0, 0, 1);
            PostFrom(manager, updated, path, new Dictionary<string, string> { { RowOf(updated.Body, typeid, name + "c") + "$bt_Del", "删除" } });
            Assert.Equal(0, Count("select count(*) from sys_wap_all_type where typeid=@t", new SqlParameter("@t", typeid)));
            Assert.Equal(0, Count("select count(*) from wap_PageModel where id=@id", new SqlParameter("@id", t)));
            // A member login must be redirected to the login page.
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Get(path).Location);
        }

        [Fact]
        public void SiteGroup_ExportedBySystemIndex01_IsImportedBackByUploadTXT01()
        {
            SiteClient manager = SiteClient.LoginAs("manager", "manager123");
            string tag = Tag();
            long typeid = NewGroup("x" + tag, "PageModel01", "1000");
            // Both source templates are hidden so the import assert can show that hidden is not
            // carried over.
            NewTemplate(typeid, "x1" + tag, 0, 1, 1);
            NewTemplate(typeid, "x2" + tag, 0, 1, 2);
            string pgm = manager.Get(P + "systemindex01.aspx?CommandType=toexcel&typeid=" + typeid).Body;

            FileClient files = new FileClient("manager", "manager123");
            string path = P + "uploadTXT01.aspx";
            Assert.Contains("导入模板成功！", files.PostFile(path, new Dictionary<string, string> { { "bt_ok", "导入" } }, "j" + tag + ".pgm", pgm).Body);
            DataTable imported = Rows("select p.pageName,p.HTMLCode,p.siteid,p.issystem,p.ishidden from wap_PageModel p, sys_wap_all_type t where p.typeid=t.typeid and t.typename=@n and t.systype='PageModel01' and t.creater='1000' order by p.rank",
                new SqlParameter("@n", "j" + tag));
            Assert.Equal(2, imported.Rows.Count);
            // Imported rows are expected to have siteid 1000, issystem 0 and ishidden 0.
            Assert.Equal("x2" + tag + "|<p>x2" + tag + "</p>|1000|0|0", string.Join("|", imported.Rows[1]["pageName"], imported.Rows[1]["HTMLCode"], imported.Rows[1]["siteid"], imported.Rows[1]["issystem"], imported.Rows[1]["ishidden"]));
            // An .html name is refused, and an empty .pgm is refused as having no data.
            Assert.Contains("上传文件格式只能是.pgm！", files.PostFile(path, new Dictionary<string, string> { { "bt_ok", "导入" } }, "k" + tag + ".html", pgm).Body);
            Assert.Contains("文件内容错误或无数据。", files.PostFile(path, new Dictionary<string, string> { { "bt_ok", "导入" } }, "k" + tag + ".pgm", "").Body);
        }
    }
}
