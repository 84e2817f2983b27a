/*
 * Drives the running site over HTTP and checks the HTML5 editor pages by reading both each reply
 * and the database rows or files behind it. Each test either logs in through SiteClient or stays
 * anonymous, calls a page under /HTML5, and then queries the check database through Scalar and
 * Count to confirm what was stored, replaced or left alone. Some tests also read or delete CSS and
 * upload files under the site folder that SiteDir finds. Tests insert rows without removing them,
 * so names that must match exactly one row carry the Run suffix, or the query picks max(id). The
 * xUnit collection attribute runs these tests one after another with the other tests of the same
 * collection, not in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using Xunit;
using static BralaRia.Tests.SiteClient;

namespace BralaRia.Tests
{
    /// <summary>
    /// The HTML5 pages' jobs through the started program: the HTML5 module editor and
    /// its JSON handlers, the style pages and their CSS files, the module and template editors.
    /// </summary>
    [Collection("system templates")]
    public class Html5PagesJobsTests
    {
        /// <summary>
        /// All direct queries go to the database named by this connection entry, which the tests
        /// expect the served site to share, since they assert on rows the pages write.
        /// </summary>
        private static readonly string ConnStr = PubConstant.GetConnectionString("ralnedexWAP_Check");
        /// <summary>
        /// Six hex characters cut from a fresh GUID, fixed for the whole test class. Appending this
        /// to titles and style names keeps earlier runs' rows from matching, so assertions that
        /// expect a count of exactly one still hold.
        /// </summary>
        private static readonly string Run = Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// Runs plain SQL text and returns the first column of the first row. Callers build the SQL
        /// by concatenation, so any quote inside a literal must already be doubled, as in the style
        /// name query in SiteCssEdit.
        /// </summary>
        private static object Scalar(string sql)
        {
            return DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, sql);
        }

        /// <summary>
        /// Only meant for count(*) queries, which always return one numeric row. The value is
        /// widened to long so it compares directly with the expected counts.
        /// </summary>
        private static long Count(string sql)
        {
            return Convert.ToInt64(Scalar(sql));
        }


        /// <summary>The assembled site the program serves (site/ at the repository root).</summary>
        private static string SiteDir()
        {
            // Starts at the test binaries' folder and climbs parent by parent until it finds a
            // folder that holds site/Web.config. Past the filesystem root Parent returns null, the
            // loop stops, and Assert.NotNull fails the test.
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "site", "Web.config")))
            {
                dir = dir.Parent;
            }
            Assert.NotNull(dir);
            return Path.Combine(dir.FullName, "site");
        }

        private static string UserCss(long id)
        {
            // Builds the path where the site keeps a style's generated file for site 1000. For id
            // 42 this gives site/HTML5/UserCSS/1000/42.css, the same relative path that
            // GetCSS.ashx reports as cssPath.
            return Path.Combine(SiteDir(), "HTML5", "UserCSS", "1000", id + ".css");
        }

        private static long AddSiteStyle(string name, string css)
        {
            // Inserts a site style for site 1000 that is not the default (style_type 0) and not a
            // system style (issystem 0). The trailing select @@identity runs in the same batch, so
            // GetSingle returns the new row's id. The css and name go in as parameters, so quotes
            // in them need no escaping.
            return Convert.ToInt64(DbHelperSQL.GetSingle(ConnStr, "insert into wap5_style (siteid,style,style_type,style_name,rank,issystem,create_user) values (1000,@style,0,@name,0,0,'1000');select @@identity",
                new System.Data.SqlClient.SqlParameter("@style", css), new System.Data.SqlClient.SqlParameter("@name", name)));
        }

        /// <summary>Logs the administrator in and posts one file to the HTML5 editor's upload page.</summary>
        private static string Upload(string fileName, byte[] data)
        {
            // Uses its own client rather than SiteClient because the upload needs a multipart
            // body. The cookie container keeps the login cookie for the second request, and
            // redirects are not followed, so the login reply's cookie is kept without loading the
            // page it points to.
            System.Net.Http.HttpClient http = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
            // The login result is not checked. A failed login shows up later only as an unexpected
            // upload reply.
            http.PostAsync(SiteClient.BaseUrl + "/WapLogin.aspx?siteid=1000", new System.Net.Http.FormUrlEncodedContent(Form("siteid", "1000", "username", "admin", "password", "admin123"))).Wait();
            System.Net.Http.MultipartFormDataContent content = new System.Net.Http.MultipartFormDataContent();
            // The page reads the file from the multipart field named file1. The file name's
            // extension decides whether the upload is accepted.
            content.Add(new System.Net.Http.ByteArrayContent(data), "file1", fileName);
            // Returns the raw reply text, which is a script snippet, so callers match it as a
            // string.
            return http.PostAsync(SiteClient.BaseUrl + "/HTML5/EditPage/UpLoad.aspx?action=save&PhotoUrlID=img", content).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// A JSON template for one module. {0} is the module type, {1} the title, and {2} extra
        /// trailing properties. It is filled with string.Replace, because string.Format would
        /// reject the literal JSON braces. {2} sits just before the closing brace, so any extra
        /// text must begin with a comma. attr_sourceId 901 points the module at column 901.
        /// </summary>
        private const string Module = "{\"moduleType\":\"{0}\",\"attr_layout\":\"1\",\"attr_sourceId\":\"901\",\"attr_sortby\":\"0\",\"attr_title\":\"{1}\",\"attr_module_cont\":\"\",\"attr_record_ren\":\"0\",\"attr_record_num\":\"5\",\"attr_identifier\":\"\",\"attr_paging\":\"0\",\"attr_numperpage\":\"10\",\"attr_pic_showing\":\"0\",\"attr_title_isShows\":\"1\",\"attr_align\":\"0\",\"attr_padding\":\"0\",\"attr_show_method\":\"0\",\"attr_pic_size\":\"0\",\"attr_send_mode\":\"0\",\"attr_email\":\"h5@example.com\"{2}}";

        [Fact]
        public void GetSource_ListsTheSiteColumnsWithTheirArticles()
        {
            SiteClient anyone = new SiteClient();
            // No login: the source list is readable anonymously. classid 0 still returns the
            // site's columns, so the class id does not narrow this list.
            SiteClient.Reply r = anyone.Post("/HTML5/EditPage/GetSource.aspx", Form("siteid", "1000", "classid", "0"));
            Assert.StartsWith("[{\"moduleType\":\"1\",\"source\":[", r.Body);
            Assert.Contains("{\"sourceId\":\"901\",\"sourceName\":\"新闻\",\"sourceList\":[{\"id\":\"901\",\"title\":\"开业公告\",\"img\":\"/article/upload/901.jpg\"", r.Body);
            // A module type with no source columns still appears, with an empty source array.
            Assert.Contains("{\"moduleType\":\"5\",\"source\": []}", r.Body);

            // A non-numeric siteid makes the handler reply with an empty JSON array, not an error.
            Assert.Equal("[]", anyone.Post("/HTML5/EditPage/GetSource.aspx", Form("siteid", "x", "classid", "0")).Body);
        }

        [Fact]
        public void SaveModules_StoresAColumnsModulesAndForm_AndGetModulesReturnsThem()
        {
            SiteClient anyone = new SiteClient();
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // Two modules: a list module of type 1 and a type 4 module. The second one carries a
            // form option array through the {2} slot.
            string json = "[" + Module.Replace("{0}", "1").Replace("{1}", "新闻列表").Replace("{2}", "")
                + "," + Module.Replace("{0}", "4").Replace("{1}", "留言").Replace("{2}", ",\"attr_form_options\":[{\"name\":\"姓名\",\"type\":\"text\",\"form_length\":\"20\",\"form_default\":\"无\",\"isMust\":\"1\"}]") + "]";
            Assert.Equal("success", admin.Post("/HTML5/EditPage/SaveModules.aspx", Form("siteid", "1000", "classid", "9101", "module_options", json)).Body);
            // Saving the same list twice is deliberate. The count of 2 below shows that a save
            // replaces the column's modules rather than adding to them.
            Assert.Equal("success", admin.Post("/HTML5/EditPage/SaveModules.aspx", Form("siteid", "1000", "classid", "9101", "module_options", json)).Body);

            Assert.Equal(2, Count("select count(*) from wap5_htmlcontent where siteid=1000 and classid=9101"));
            // The type 4 module is second in the list and is stored with rank 2. Its id links its
            // form options, which are stored separately in wap5_form under componentaddid.
            object formModule = Scalar("select id from wap5_htmlcontent where siteid=1000 and classid=9101 and moduleType=4 and rank=2");
            Assert.Equal(1, Count("select count(*) from wap5_form where siteid=1000 and componentaddid=" + formModule + " and name='姓名' and form_length=20 and isMust='1'"));

            string modules = anyone.Post("/HTML5/EditPage/GetModules.aspx", Form("siteid", "1000", "classid", "9101")).Body;
            Assert.Contains("\"moduleType\":\"1\",\"attr_layout\":\"1\",\"attr_sourceId\":\"901\"", modules);
            Assert.Contains("\"attr_title\":\"留言\"", modules);
            Assert.Contains("\"name\":\"姓名\",\"type\":\"text\",\"form_length\":\"20\",\"form_default\":\"无\",\"isMust\":\"1\"}]", modules);
            // A non-numeric classid gives an empty array, the same as the site check in GetSource.
            Assert.Equal("[]", anyone.Post("/HTML5/EditPage/GetModules.aspx", Form("siteid", "1000", "classid", "x")).Body);

            // A non-numeric moduleType makes the whole save reply start with fail. The exact text
            // after it is not pinned.
            Assert.StartsWith("fail", admin.Post("/HTML5/EditPage/SaveModules.aspx", Form("siteid", "1000", "classid", "9101", "module_options", "[{\"moduleType\":\"x\"}]")).Body);
            Assert.Equal("fail", admin.Post("/HTML5/EditPage/SaveModules.aspx", Form("siteid", "a", "classid", "9101", "module_options", json)).Body);

            // only a logged-in manager saves, and only the modules of the site he manages
            Assert.Equal("/admin/login.aspx", anyone.Post("/HTML5/EditPage/SaveModules.aspx", Form("siteid", "1000", "classid", "9101", "module_options", "[]")).Location);
            // The admin manages site 1000 only. Posting for site 1001 fails, and the two checks
            // below show that nothing was written for 1001 and that site 1000's two rows were left
            // as they were.
            Assert.Equal("fail", admin.Post("/HTML5/EditPage/SaveModules.aspx", Form("siteid", "1001", "classid", "9101", "module_options", json)).Body);
            Assert.Equal(0, Count("select count(*) from wap5_htmlcontent where siteid=1001 and classid=9101"));
            Assert.Equal(2, Count("select count(*) from wap5_htmlcontent where siteid=1000 and classid=9101"));
        }

        [Fact]
        public void GetCss_ListsTheSiteStyles_AndServesOneAsCss()
        {
            // The style is stored wrapped in a style element. GetCSS serves only the rules between
            // the tags, as the exact body match two lines down shows.
            long id = AddSiteStyle("GetCSS样式", "<style type=\"text/css\">.h5get{color:red}</style>");
            SiteClient anyone = new SiteClient();
            // Listing the site's styles is a POST with siteid. Serving one style is a GET with id,
            // and needs no site.
            Assert.Contains("{\"cssId\":\"" + id + "\",\"cssPath\":\"/HTML5/UserCSS/1000/" + id + ".css\",\"cssName\":\"GetCSS样式\"}", anyone.Post("/HTML5/EditPage/GetCSS.ashx", Form("siteid", "1000")).Body);
            Assert.Equal(".h5get{color:red}", anyone.Get("/HTML5/EditPage/GetCSS.ashx?id=" + id).Body);
            Assert.Equal("[]", anyone.Post("/HTML5/EditPage/GetCSS.ashx", Form("siteid", "x")).Body);
        }

        [Fact]
        public void Edit_OpensTheModuleEditor_AndDropsModulesOfRemovedColumns()
        {
            AddSiteStyle("编辑器样式", "<style type=\"text/css\">.h5edit{}</style>");
            // Inserts a module for a column id that the site's column tree does not list. Opening
            // the editor must delete it, as the count of zero further down checks.
            DbHelperSQL.ExecuteNonQuery(ConnStr, CommandType.Text, "insert into wap5_htmlcontent (siteid,classid,rank,attr_title) values (1000,9777,1,'孤儿模块')");
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            SiteClient.Reply r = admin.Get("/HTML5/EditPage/Edit.aspx?classid=901&classname=x");
            Assert.Equal(HttpStatusCode.OK, r.Status);
            // The style created above must appear in the editor's style drop-down.
            Assert.Contains("编辑器样式</option>", r.Body);
            Assert.Contains("d.add('901','0','新闻'", r.Body);
            Assert.Contains("<option value =\"0_0\" >默认</option>", r.Body);
            Assert.Equal(0, Count("select count(*) from wap5_htmlcontent where siteid=1000 and classid=9777"));

            // The page's own script: load the column's modules, save the edited list, load it again.
            Assert.Contains("<div id=\"modules\" data-siteid=\"1000\" data-classid=\"901\">", r.Body);
            Assert.Contains("src=\"/ToolBox/Template/js/jQuery-3.7.1.js\"", r.Body);
            // Each string is a request the page's script makes, so the editor's front end stays
            // tied to the handlers tested above.
            foreach (string call in new[] { "$.post('GetModules.aspx', data", "$.post('GetSource.aspx', data", "$.post('GetCSS.ashx', data", "'GetCSS.ashx?id=' + this.value", "$.post('SaveModules.aspx', $.extend({ module_options: $('#module_options').val() }, data)" })
            {
                Assert.Contains(call, r.Body);
            }
            // Form returns a mutable dictionary. The same column parameters are reused below, with
            // module_options added to them.
            Dictionary<string, string> column = Form("siteid", "1000", "classid", "901");
            // Saves one module titled 编辑前 into column 901, replacing whatever the column held
            // before.
            Assert.Equal("success", admin.Post("/HTML5/EditPage/SaveModules.aspx", Form("siteid", "1000", "classid", "901", "module_options", "[" + Module.Replace("{0}", "1").Replace("{1}", "编辑前").Replace("{2}", "") + "]")).Body);
            string list = admin.Post("/HTML5/EditPage/GetModules.aspx", column).Body;
            Assert.Contains("\"attr_title\":\"编辑前\"", list);
            // Sends GetModules' own output back to SaveModules with only the title changed. This
            // checks that the load format is accepted as save input. The single-value Scalar check
            // relies on the column holding exactly one module.
            column["module_options"] = list.Replace("编辑前", "编辑后");
            Assert.Equal("success", admin.Post("/HTML5/EditPage/SaveModules.aspx", column).Body);
            Assert.Equal("编辑后", Scalar("select attr_title from wap5_htmlcontent where siteid=1000 and classid=901"));
            Assert.Contains("\"attr_title\":\"编辑后\"", admin.Post("/HTML5/EditPage/GetModules.aspx", Form("siteid", "1000", "classid", "901")).Body);
            // Blanks the moduleType. The save must fail, and the following check shows that a
            // failed save leaves the stored title from the last good save.
            column["module_options"] = list.Replace("\"moduleType\":\"1\"", "\"moduleType\":\"\"");
            Assert.StartsWith("fail", admin.Post("/HTML5/EditPage/SaveModules.aspx", column).Body);
            Assert.Equal("编辑后", Scalar("select attr_title from wap5_htmlcontent where siteid=1000 and classid=901"));

            // A logged-in ordinary member is redirected to the admin login page like an anonymous
            // visitor.
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Get("/HTML5/EditPage/Edit.aspx?classid=901").Location);
        }

        [Fact]
        public void ShowClass_ListsTheSiblingColumns()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // classid 2 is the column being viewed. The page lists the other columns with
            // checkboxes and leaves out column 2 itself.
            SiteClient.Reply r = admin.Get("/HTML5/EditPage/ShowClass.aspx?classid=2");
            Assert.Contains("d.add('901','0','<input type=\"CheckBox\" name=\"chkSelect\" value=\"901\"", r.Body);
            Assert.DoesNotContain("value=\"2\"", r.Body);
            // A non-numeric classid surfaces as a server error status, not as a page message.
            Assert.Equal(HttpStatusCode.InternalServerError, admin.Get("/HTML5/EditPage/ShowClass.aspx?classid=abc").Status);
        }

        [Fact]
        public void UpLoad_SavesAnAllowedFile_AndRefusesOtherTypes()
        {
            string ok = Upload("h5.gif", new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61 });
            // The reply calls parent.UploadSaved with an absolute URL. Group 1 captures the path
            // after the host, which is both the file's place under the site folder and the
            // book_file value recorded in sys_wap_files.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(ok, "parent.UploadSaved\\('http://[^/]+/(UploadFiles/1000/[^']+\\.gif)'\\)");
            Assert.True(m.Success, ok);
            Assert.True(File.Exists(Path.Combine(SiteDir(), m.Groups[1].Value)));
            Assert.Equal(1, Count("select count(*) from sys_wap_files where book_file='" + m.Groups[1].Value + "'"));

            // A disallowed extension is refused with an alert that lists the allowed types.
            Assert.Contains("alert('只能上传文件类型：jpg|jpeg|gif|png|txt|zip|rar');", Upload("h5.exe", new byte[] { 1, 2 }));
        }

        [Fact]
        public void EditMyFunc_AddsOpensAndUpdatesASiteModule()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // A save without an id adds a module for the admin's site 1000 as a non-system module
            // of type 44.
            Assert.Contains("alert('添加成功！');", admin.Post("/HTML5/ModelFunction/EditMyFunc.aspx?action=save", Form("title", "H5我的模块", "content", "<p>a</p>", "typeid", "44")).Body);
            // max(id) picks the newest matching row, in case earlier runs left rows with the same
            // title.
            object id = Scalar("select max(id) from wap3_ModelFunc where HtmlTitle='H5我的模块' and siteid=1000 and isSystem=0 and typeid=44");
            Assert.NotNull(id);
            Assert.Contains("value=\"H5我的模块\"", admin.Get("/HTML5/ModelFunction/EditMyFunc.aspx?id=" + id).Body);
            // An empty title on update is stored as the page's default title, as the next check
            // shows.
            Assert.Contains("alert('修改成功！');", admin.Post("/HTML5/ModelFunction/EditMyFunc.aspx?action=save&id=" + id, Form("title", "", "content", "<p>b</p>")).Body);
            Assert.Equal("新建我的单独模块", Scalar("select HtmlTitle from wap3_ModelFunc where id=" + id));
            Assert.Equal("<p>b</p>", Scalar("select HtmlContent from wap3_ModelFunc where id=" + id));

            // Saving to an id that does not exist produces no alert at all.
            Assert.DoesNotContain("alert(", admin.Post("/HTML5/ModelFunction/EditMyFunc.aspx?action=save&id=999999", Form("title", "x", "content", "y")).Body);
            // A module of site 2000 that the admin of site 1000 tries to overwrite. The joined
            // siteid|content string checks both columns in one assertion and shows that the row is
            // unchanged.
            object foreign = Scalar("insert into wap3_ModelFunc (siteid,typeid,isSystem,HtmlTitle,HtmlContent) values (2000,44,0,'H5他站模块','<p>c</p>');select @@IDENTITY");
            admin.Post("/HTML5/ModelFunction/EditMyFunc.aspx?action=save&id=" + foreign, Form("title", "x", "content", "y"));
            Assert.Equal("2000|<p>c</p>", Scalar("select siteid from wap3_ModelFunc where id=" + foreign) + "|" + Scalar("select HtmlContent from wap3_ModelFunc where id=" + foreign));
        }

        [Fact]
        public void EditSysFunc_SavesASystemModule_ForTheSuperAdmin()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // Saved modules are marked isSystem=1. The Run suffix keeps the count check below at
            // exactly one.
            Assert.Contains("alert('添加成功！');", admin.Post("/HTML5/ModelFunction/EditSysFunc.aspx?action=save", Form("title", "H5系统模块" + Run, "content", "<p>s</p>", "typeid", "44")).Body);
            Assert.Equal(1, Count("select count(*) from wap3_ModelFunc where HtmlTitle='H5系统模块" + Run + "' and isSystem=1"));
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Get("/HTML5/ModelFunction/EditSysFunc.aspx").Location);
        }

        [Fact]
        public void EditSysPage_SavesAPageTemplate()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // Here the type id travels in the query string, not in the form, and the row is stored
            // with typeid 46.
            Assert.Contains("alert('添加成功！');", admin.Post("/HTML5/ModelPagetion/EditSysPage.aspx?action=save&typeid=46", Form("title", "H5网页模板" + Run, "content", "<p>t</p>", "config", "cfg")).Body);
            Assert.Equal(1, Count("select count(*) from wap3_ModelPage where HtmlTitle='H5网页模板" + Run + "' and isSystem=1 and typeid=46"));
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Get("/HTML5/ModelPagetion/EditSysPage.aspx").Location);
        }

        [Fact]
        public void TemplateTrees_ListTheHtml5PageAndSiteTypes()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // The tree script escapes the single quotes inside its link, so the expected text
            // doubles the backslashes.
            Assert.Contains("d.add('46','0','默认','javascript:gourl(\\'46\\',\\'0\\',\\'0\\')');", admin.Get("/HTML5/ModelPage/systemindex.aspx").Body);
            // Both site-template tree pages list the default entry of type 47.
            Assert.Contains("d.add('47','0','默认'", admin.Get("/HTML5/ModelSite/systemindex01.aspx").Body);
            Assert.Contains("d.add('47','0','默认'", admin.Get("/HTML5/ModelSite/systemindex.aspx").Body);
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Get("/HTML5/ModelPage/systemindex.aspx").Location);
        }

        [Fact]
        public void ModelPageTypes_AddsACategory_AndChecksItsInput()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // A valid name and numeric rank are saved under systype HTML5ModelPage with that rank.
            Assert.Contains("数据已成功保存！", admin.PostBack("/HTML5/ModelPage/systemmodel.aspx", Form("tb_typename", "H5页分类" + Run + "_1_2", "tb_rank", "7", "bt_save", "保存")).Body);
            Assert.Equal(1, Count("select count(*) from sys_wap_all_type where typename='H5页分类" + Run + "_1_2' and systype='HTML5ModelPage' and rank=7"));
            // A non-numeric rank gets a page message instead of an insert.
            Assert.Contains("请确保自定义序号为数值！", admin.PostBack("/HTML5/ModelPage/systemmodel.aspx", Form("tb_typename", "H5页分类X", "tb_rank", "x", "bt_save", "保存")).Body);
        }

        [Fact]
        public void ModelSiteTypes_AddsACategory_AndChecksItsInput()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // This page files categories under systype HTML5ModelSite.
            Assert.Contains("数据已成功保存！", admin.PostBack("/HTML5/ModelSite/systemmodel.aspx", Form("tb_typename", "H5站分类" + Run, "tb_rank", "8", "bt_save", "保存")).Body);
            Assert.Equal(1, Count("select count(*) from sys_wap_all_type where typename='H5站分类" + Run + "' and systype='HTML5ModelSite' and rank=8"));
            // An empty name is refused with a page message.
            Assert.Contains("请输入分类名称！", admin.PostBack("/HTML5/ModelSite/systemmodel.aspx", Form("tb_typename", "", "tb_rank", "8", "bt_save", "保存")).Body);
        }

        [Fact]
        public void SiteCssEdit_AddsAndEditsASiteStyle()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            Assert.Contains("以上CSS是系统默认样式", admin.Get("/HTML5/Style/SiteCssEdit.aspx").Body);
            // The name holds an apostrophe. The check query below doubles it to match it inside
            // the SQL literal.
            admin.Post("/HTML5/Style/SiteCssEdit.aspx", Form("action", "add", "style_name", "H5站点'样式", "SiteCss", ".a{}"));
            // Styles added here are stored with style_type 1 and create_user '1000', not with the
            // values AddSiteStyle uses.
            object id = Scalar("select max(id) from wap5_style where style_name='H5站点''样式' and siteid=1000 and style_type=1 and create_user='1000'");
            Assert.NotNull(id);
            Assert.Equal(HttpStatusCode.OK, admin.Get("/HTML5/Style/Style_List.aspx").Status);
            admin.Post("/HTML5/Style/SiteCssEdit.aspx?id=" + id, Form("action", "edit", "style_name", "H5站点样式2", "SiteCss", ".b{}"));
            Assert.Equal(".b{}", Scalar("select style from wap5_style where id=" + id + " and style_name='H5站点样式2'"));
            Assert.Contains(".b{}</textarea>", admin.Get("/HTML5/Style/SiteCssEdit.aspx?id=" + id).Body);
            // A style of site 2000. The edit below must leave its siteid and css unchanged.
            object foreign = Scalar("insert into wap5_style (siteid,style,style_name) values (2000,'.c{}','H5他站样式');select @@IDENTITY");
            admin.Post("/HTML5/Style/SiteCssEdit.aspx?id=" + foreign, Form("action", "edit", "style_name", "H5站点样式3", "SiteCss", ".d{}"));
            Assert.Equal("2000|.c{}", Scalar("select siteid from wap5_style where id=" + foreign) + "|" + Scalar("select style from wap5_style where id=" + foreign));
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Get("/HTML5/Style/SiteCssEdit.aspx").Location);
        }

        [Fact]
        public void SiteStyles_AddListModifySetDefaultAndDelete_KeepTheCssFiles()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            Assert.Contains("新增成功！", admin.Post("/HTML5/Style/add.aspx?action=add", Form("rank", "3", "style_color", "#123456", "style_name", "H5新增样式", "style", "<style type=\"text/css\">.h5add{}</style>")).Body);
            // A non-numeric rank makes the reply carry the .NET format-exception message.
            Assert.Contains("Input string was not in a correct format", admin.Post("/HTML5/Style/add.aspx?action=add", Form("rank", "x", "style_color", "", "style_name", "H5坏", "style", "")).Body);
            long id = Convert.ToInt64(Scalar("select max(id) from wap5_style where style_name='H5新增样式' and siteid=1000 and issystem=0"));

            // An import posted to the list page adds a site style with the given rank. The Run
            // suffix keeps the count at one.
            Assert.Contains("导入成功！", admin.Post("/HTML5/Style/Style_List.aspx", new Dictionary<string, string> { { "action", "daoRu" }, { "rank", "4" }, { "style_color", "#654321" }, { "style_name", "H5导入样式" + Run }, { "style", ".h5in{}" } }).Body);
            Assert.Equal(1, Count("select count(*) from wap5_style where style_name='H5导入样式" + Run + "' and siteid=1000 and rank=4"));

            string file = UserCss(id);
            // The style's CSS file is removed first, so its reappearance proves that loading the
            // list page writes the file from the database, without the style tags.
            if (File.Exists(file)) File.Delete(file);
            Assert.Contains("value=\"" + id + "\"", admin.Get("/HTML5/Style/Style_List.aspx").Body);
            Assert.Equal(".h5add{}", File.ReadAllText(file).Trim());

            // Modifying the style rewrites its CSS file with the new rules.
            Assert.Contains("修改成功！", admin.Post("/HTML5/Style/modify.aspx?action=modify&id=" + id, Form("id", id.ToString(), "rank", "5", "style_color", "#000000", "style_name", "H5改样式", "style", "<style type=\"text/css\">.h5mod{}</style>", "style_type", "0")).Body);
            Assert.Equal(".h5mod{}", File.ReadAllText(file).Trim());
            Assert.Equal("H5改样式", Scalar("select style_name from wap5_style where id=" + id));
            // A non-numeric id gets the page's not-found message.
            Assert.Contains("抱歉，找不到！", admin.Get("/HTML5/Style/modify.aspx?id=abc").Body);

            Assert.Contains("设为默认成功！", admin.Post("/HTML5/Style/Style_List.aspx", Form("action", "setDefault", "checkbox", id.ToString())).Body);
            // Set as default stores style_type 1 on the chosen style.
            Assert.Equal(1L, Convert.ToInt64(Scalar("select style_type from wap5_style where id=" + id)));

            Assert.Contains("删除成功！", admin.Post("/HTML5/Style/Style_List.aspx", Form("action", "D_el", "checkbox", id.ToString())).Body);
            Assert.Equal(0, Count("select count(*) from wap5_style where id=" + id));
            // Deleting the style also removes its CSS file.
            Assert.False(File.Exists(file));
            // Delete with no checkbox value makes the reply carry the .NET null-reference message.
            Assert.Contains("Object reference not set", admin.Post("/HTML5/Style/Style_List.aspx", Form("action", "D_el")).Body);
        }

        [Fact]
        public void SystemStyles_SeedAddModifyImportSetDefaultAndDelete()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // Opening MakeCSS seeds the system styles. Exactly one system style with this name and
            // colour must exist afterwards.
            admin.Get("/HTML5/Style/MakeCSS.aspx");
            Assert.Equal(1, Count("select count(*) from wap5_style where issystem=1 and style_name='简洁' and style like '%#FF6600%'"));

            Assert.Contains("新增成功！", admin.Post("/HTML5/Style/Style_List00_add.aspx?action=add", Form("rank", "9", "style_color", "#111111", "style_name", "H5系统样式", "style", "<style type=\"text/css\">.h5sys{}</style>")).Body);
            // System styles are stored with issystem 1. max(id) takes the newest one with this
            // name.
            long id = Convert.ToInt64(Scalar("select max(id) from wap5_style where style_name='H5系统样式' and issystem=1"));
            Assert.Contains("value=\"" + id + "\"", admin.Get("/HTML5/Style/Style_List00.aspx").Body);

            Assert.Contains("修改成功！", admin.Post("/HTML5/Style/Style_List00_modify.aspx?action=modify&id=" + id, Form("id", id.ToString(), "rank", "10", "style_color", "#222222", "style_name", "H5系统样式改", "style", "<style type=\"text/css\">.h5sys2{}</style>", "style_type", "0")).Body);
            Assert.Equal("H5系统样式改", Scalar("select style_name from wap5_style where id=" + id));
            // An id of 0 gets the not-found message.
            Assert.Contains("抱歉，找不到！", admin.Get("/HTML5/Style/Style_List00_modify.aspx?id=0").Body);

            Assert.Contains("导入成功！", admin.Post("/HTML5/Style/Style_List00.aspx", Form("action", "daoRu", "checkbox", id.ToString())).Body);
            // Importing copies the system style into site 1000. The copy stores the source style's
            // id in its issystem column, which is how this count finds it.
            Assert.Equal(1, Count("select count(*) from wap5_style where siteid=1000 and issystem=" + id));
            // A second import of the same style is refused, and the reply names the existing copy.
            Assert.Contains("已存在:H5系统样式改;", admin.Post("/HTML5/Style/Style_List00.aspx", Form("action", "daoRu", "checkbox", id.ToString())).Body);

            Assert.Contains("设为默认成功！", admin.Post("/HTML5/Style/Style_List00.aspx", Form("action", "setDefault", "checkbox", id.ToString())).Body);
            Assert.Equal(1L, Convert.ToInt64(Scalar("select style_type from wap5_style where id=" + id)));
            Assert.Contains("删除成功！", admin.Post("/HTML5/Style/Style_List00.aspx", Form("action", "D_el", "checkbox", id.ToString())).Body);
            Assert.Equal(0, Count("select count(*) from wap5_style where id=" + id));

            // A member's post to the add page is redirected before anything is saved.
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Post("/HTML5/Style/Style_List00_add.aspx?action=add", Form("rank", "1")).Location);
        }

        [Fact]
        public void FramesAndEmptyPages_Open_AndShowColorDrawsTheSwatch()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // These pages are only checked to open with status 200.
            foreach (string page in new[] { "/HTML5/Top.aspx", "/HTML5/PageDown.aspx", "/HTML5/selInfo.aspx", "/HTML5/Style/daoRu.aspx", "/HTML5/EditPage/SaveModulesTest.aspx", "/HTML5/EditPage/Waiting.ashx" })
            {
                Assert.Equal(HttpStatusCode.OK, admin.Get(page).Status);
            }
            // showColor answers with an image body for the colour given in sc.
            Assert.StartsWith("GIF", admin.Get("/HTML5/Style/showColor.aspx?sc=FF0000").Body);
        }
    }
}
