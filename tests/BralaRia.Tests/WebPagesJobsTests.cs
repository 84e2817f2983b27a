/*
 * Exercises the WEB page-building area of the running site over HTTP, mostly as admin, and checks
 * the wap3_* and related tables after each post. Tests make their own rows with titles or names
 * that carry a GUID fragment, so NewestId and StyleId can pick the row just made by taking the max
 * id. Postback form pages are posted through SiteClient.PostBack. CategoryCrud and PostBackForm
 * handle the DataList edit round trip, where the update must carry the hidden fields of the
 * edit-mode reply. The class is in the "system templates" xUnit collection, so it does not run in
 * parallel with other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using Xunit;
using static BralaRia.Tests.SiteClient;

namespace BralaRia.Tests
{
    /// <summary>
    /// The WEB pages' jobs: the WEB column editor, uploads, modules, page templates
    /// and styles over the wap3_* tables, through the started program.
    /// </summary>
    [Collection("system templates")]
    public class WebPagesJobsTests
    {
        private static readonly string ConnStr = PubConstant.GetConnectionString("ralnedexWAP_Check");

        private static object Scalar(string sql, params SqlParameter[] p)
        {
            return DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, sql, p);
        }

        private static long NewestId(string table, string title)
        {
            // Titles here carry a GUID fragment, so the highest id with this HtmlTitle is the row
            // the calling test just saved.
            return Convert.ToInt64(Scalar("select max(id) from " + table + " where HtmlTitle=@t", new SqlParameter("@t", title)));
        }


        [Fact]
        public void FramesAndEmptyPages_Open()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // Each frame page is checked only for a marker it renders: the top frame links the
            // style list, the lower frame holds form1, the waiting page answers 200 and the import
            // page posts action=daoRu.
            Assert.Contains("Style/Style_List.aspx", admin.Get("/WEB/Top.aspx").Body);
            Assert.Contains("form1", admin.Get("/WEB/PageDown.aspx").Body);
            Assert.Equal(HttpStatusCode.OK, admin.Get("/WEB/EditPage/Waiting.aspx").Status);
            Assert.Contains("action=daoRu", admin.Get("/WEB/Style/daoRu.aspx").Body);
        }

        [Fact]
        public void ColumnEditor_OpensSavesCopiesToSiblingColumns_AndSelectsTheCss()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            SiteClient.Reply open = admin.Get("/WEB/EditPage/Edit.aspx?classid=801&classname=x&vertype=3_3");
            Assert.Contains("class=\"edittool\"", open.Body);
            // After opening, site 1000 has exactly one wap3_htmlcontent row for column 801,
            // whether or not earlier runs had made it.
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from wap3_htmlcontent where siteid=1000 and classid=801")));

            // ShowClass lists the columns a save can be copied to: 802 is offered, 801 itself is
            // not.
            Assert.Contains("value=\"802\"", admin.Get("/WEB/EditPage/ShowClass.aspx?classid=801").Body);
            Assert.DoesNotContain("value=\"801\"", admin.Get("/WEB/EditPage/ShowClass.aspx?classid=801").Body);
            Assert.Contains("d.add('801'", admin.Get("/WEB/EditPage/EditTree.aspx").Body);

            // A GUID in the content keeps a value left by an earlier run from passing the checks.
            string html = "<p>col " + Guid.NewGuid().ToString("N") + "</p>";
            // updateall=yes with needclassid=802 makes the save write the same html into column
            // 802 as well, checked in both rows.
            SiteClient.Reply save = admin.Post("/WEB/EditPage/Edit.aspx?action=save&classid=801&vertype=3_3", Form("content", html, "config", "cfg", "updateall", "yes", "needclassid", "802"));
            Assert.Contains("alert('修改成功！');", save.Body);
            Assert.Equal(html, Scalar("select html3_3 from wap3_htmlcontent where siteid=1000 and classid=801"));
            Assert.Equal(html, Scalar("select html3_3 from wap3_htmlcontent where siteid=1000 and classid=802"));
            // The editor for 802 shows the copied html HTML-encoded.
            Assert.Contains(WebUtility.HtmlEncode(html), admin.Get("/WEB/EditPage/Edit.aspx?classid=802&vertype=3_3").Body);

            // A site style named editorcss is made to choose from; selcss with its ID marks it as
            // the column's style, seen as style_type 1.
            admin.Post("/WEB/Style/add.aspx?action=add", Form("rank", "1", "style_color", "#010203", "style_name", "editorcss", "style", "b{}"));
            long css = Convert.ToInt64(Scalar("select max(ID) from wap3_style where siteid=1000 and style_name='editorcss'"));
            admin.Get("/WEB/EditPage/Edit.aspx?action=selcss&classid=801&cssid=" + css);
            Assert.Equal(1, Convert.ToInt32(Scalar("select style_type from wap3_style where ID=" + css)));

            // A plain member opening the editor is redirected to the admin login.
            Assert.Equal("/admin/login.aspx", SiteClient.LoginAs("member", "member123").Get("/WEB/EditPage/Edit.aspx?classid=801").Location);
        }

        private static string Upload(string fileName, byte[] data)
        {
            // Uses its own HttpClient: the cookie container keeps the login cookie from WapLogin,
            // and with redirects off the login reply is taken as it is. .Wait() and .Result block,
            // so the helper returns plain text.
            HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
            http.PostAsync(SiteClient.BaseUrl + "/WapLogin.aspx?siteid=1000", new FormUrlEncodedContent(Form("siteid", "1000", "username", "admin", "password", "admin123"))).Wait();
            MultipartFormDataContent content = new MultipartFormDataContent();
            // The file goes in the multipart field file1 under the given name; PhotoUrlID=content
            // names the editor field the reply script fills.
            content.Add(new ByteArrayContent(data), "file1", fileName);
            return http.PostAsync(SiteClient.BaseUrl + "/WEB/EditPage/UpLoad.aspx?action=save&PhotoUrlID=content", content).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void Upload_SavesUnderTheSiteFolder_AndRefusesAWrongTypeOrSize()
        {
            byte[] text = System.Text.Encoding.ASCII.GetBytes("upload " + Guid.NewGuid().ToString("N"));
            string reply = Upload("a.txt", text);
            // The reply calls addImgOrFile with the saved path under UploadFiles/1000 and the
            // PhotoUrlID. The path is captured to find its sys_wap_files row and to fetch the file
            // back.
            Match m = Regex.Match(reply, "addImgOrFile\\('(UploadFiles/1000/[^']+\\.txt)','content'\\)");
            Assert.True(m.Success, reply);
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from sys_wap_files where book_file=@f", new SqlParameter("@f", m.Groups[1].Value))));
            // The served file must equal the bytes sent, read back as ASCII.
            Assert.Equal(System.Text.Encoding.ASCII.GetString(text), SiteClient.LoginAs("admin", "admin123").Get("/" + m.Groups[1].Value).Body);

            // Only the listed extensions are accepted, so a.exe is refused.
            Assert.Contains("只能上传文件类型：jpg|jpeg|gif|png|txt|zip|rar", Upload("a.exe", text));
            // 1025 * 1024 = 1,049,600 bytes is one KB over the 1024 KB limit of 1,048,576 bytes.
            Assert.Contains("你上传的单个文件总大小超出了最大限制1024KB", Upload("big.txt", new byte[1025 * 1024]));
        }

        [Fact]
        public void SystemModules_AreSavedListedFoundTransferredEditedAndDeleted()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string title = "sysfunc" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Saving with an empty id adds a module, flagged isSystem 1 by the system-module
            // editor; saving again with that id edits the same row.
            Assert.Contains("alert('添加成功！');", admin.Post("/web/EditPage/EditSysFunc.aspx?action=save&id=", Form("title", title, "typeid", "44", "content", "<p>sys</p>")).Body);
            long id = NewestId("wap3_ModelFunc", title);
            Assert.Equal(1, Convert.ToInt32(Scalar("select isSystem from wap3_ModelFunc where id=" + id)));
            Assert.Contains("alert('修改成功！');", admin.Post("/web/EditPage/EditSysFunc.aspx?action=save&id=" + id, Form("title", title, "typeid", "44", "content", "<p>sys2</p>")).Body);
            Assert.Equal("<p>sys2</p>", Scalar("select HtmlContent from wap3_ModelFunc where id=" + id));
            Assert.Contains("value=\"" + title + "\"", admin.Get("/web/EditPage/EditSysFunc.aspx?id=" + id).Body);

            const string page = "/WEB/ModelFunction/systemindex.aspx";
            Assert.Contains(title, admin.Get(page).Body);
            // Find posts the keyword back; an empty keyword gets the prompt instead of a list.
            Assert.Contains(title, admin.PostBack(page, Form("txtKeyword", title, "bt_find", "查询")).Body);
            Assert.Contains("请输入需要查询的内容！", admin.PostBack(page, Form("txtKeyword", "", "bt_find", "查询")).Body);
            // New redirects to the editor with empty typeid and id; the edit command carries the
            // row id from hidHangBiaoShis into the redirect.
            Assert.Equal("/web/EditPage/EditSysFunc.aspx?typeid=&id=", admin.PostBack(page, Form("bt_New", "新增")).Location);
            Assert.Equal("/web/EditPage/EditSysFunc.aspx?typeid=&id=" + id, admin.Get(page + "?CommandType=edit&hidHangBiaoShis=" + id).Location);

            // The transfer command moves the rows listed in hidHangBiaoShis to the type chosen in
            // DropDownList2, here 81.
            Assert.Contains("成功转移 1条记录", admin.PostBack(page, Form("CommandType", "tranfer", "hidHangBiaoShis", id.ToString(), "DropDownList2", "81")).Body);
            Assert.Equal(81L, Convert.ToInt64(Scalar("select typeid from wap3_ModelFunc where id=" + id)));
            admin.PostBack(page, Form("CommandType", "del", "hidHangBiaoShis", id.ToString()));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from wap3_ModelFunc where id=" + id)));
        }

        [Fact]
        public void SiteModules_AreSavedFoundTransferredImportedAndDeleted()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string title = "myfunc" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The site-module editor saves with isSystem 0.
            Assert.Contains("alert('添加成功！');", admin.Post("/web/EditPage/EditMyFunc.aspx?action=save&id=", Form("title", title, "typeid", "44", "content", "mine")).Body);
            long id = NewestId("wap3_ModelFunc", title);
            Assert.Equal(0, Convert.ToInt32(Scalar("select isSystem from wap3_ModelFunc where id=" + id)));
            Assert.Contains("alert('修改成功！');", admin.Post("/web/EditPage/EditMyFunc.aspx?action=save&id=" + id, Form("title", title, "typeid", "44", "content", "mine2")).Body);
            Assert.Equal("mine2", Scalar("select HtmlContent from wap3_ModelFunc where id=" + id));
            // A row of site 1001 is inserted directly; a save from site 1000 aimed at its id must
            // leave both its siteid and its content as they were.
            object foreign = Scalar("insert into wap3_ModelFunc (siteid,typeid,isSystem,HtmlTitle,HtmlContent) values (1001,44,0,@t,'theirs');select @@IDENTITY", new SqlParameter("@t", title + "x"));
            admin.Post("/web/EditPage/EditMyFunc.aspx?action=save&id=" + foreign, Form("title", title, "typeid", "44", "content", "mine3"));
            Assert.Equal("1001|theirs", Scalar("select siteid from wap3_ModelFunc where id=" + foreign) + "|" + Scalar("select HtmlContent from wap3_ModelFunc where id=" + foreign));
            // An empty title is replaced by the default module title; the row is found by its
            // unique content.
            admin.Post("/web/EditPage/EditMyFunc.aspx?action=save&id=", Form("title", "", "typeid", "44", "content", "untitled " + title));
            Assert.Equal("新建我的单独模块", Scalar("select HtmlTitle from wap3_ModelFunc where HtmlContent=@c", new SqlParameter("@c", "untitled " + title)));

            const string page = "/WEB/ModelFunction/systemindex01.aspx";
            Assert.Contains(title, admin.PostBack(page, Form("txtKeyword", title, "bt_find", "查询")).Body);
            Assert.Contains("请输入需要查询的内容！", admin.PostBack(page, Form("txtKeyword", "", "bt_find", "查询")).Body);
            Assert.Equal("/web/EditPage/EditMyFunc.aspx?typeid=&id=" + id, admin.Get(page + "?CommandType=edit&hidHangBiaoShis=" + id).Location);
            Assert.Equal("/web/EditPage/EditMyFunc.aspx?typeid=&id=", admin.PostBack(page, Form("bt_New", "新增")).Location);
            Assert.Contains("成功转移 1条记录", admin.PostBack(page, Form("CommandType", "tranfer", "hidHangBiaoShis", id.ToString(), "DropDownList2", "81")).Body);
            Assert.Equal(81L, Convert.ToInt64(Scalar("select typeid from wap3_ModelFunc where id=" + id)));
            admin.PostBack(page, Form("CommandType", "del", "hidHangBiaoShis", id.ToString()));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from wap3_ModelFunc where id=" + id)));

            // A fresh system module gives the import something known to copy.
            string sysTitle = "toimport" + Guid.NewGuid().ToString("N").Substring(0, 8);
            admin.Post("/web/EditPage/EditSysFunc.aspx?action=save&id=", Form("title", sysTitle, "typeid", "44", "content", "s"));
            long sysId = NewestId("wap3_ModelFunc", sysTitle);
            // The import count is 1 or more, since any other system modules can be copied too.
            // Afterwards site 1000 must hold exactly one non-system row whose systemID points to
            // the new one.
            Assert.Matches("从系统模块中导入了[1-9][0-9]*条记录！", admin.PostBack(page, Form("bt_Daoru", "导入系统模块")).Body);
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from wap3_ModelFunc where siteid=1000 and isSystem=0 and systemID=" + sysId)));
        }

        private static void CategoryCrud(SiteClient admin, string page, string systype)
        {
            // Runs one category round trip on a category page: add, reject bad input, edit in
            // place, delete and return. systype names the kind the page writes, ModelFunc or
            // ModelPage, and the new typeid is looked up under it.
            string name = "cat" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Contains("数据已成功保存！", admin.PostBack(page, Form("tb_typename", name, "tb_rank", "7", "bt_save", "新增")).Body);
            long typeid = Convert.ToInt64(Scalar("select max(typeid) from sys_wap_all_type where typename=@n and systype=@s", new SqlParameter("@n", name), new SqlParameter("@s", systype)));
            // An empty name and a non-numeric rank are each refused with their own prompt.
            Assert.Contains("请输入分类名称！", admin.PostBack(page, Form("tb_typename", "", "tb_rank", "7", "bt_save", "新增")).Body);
            Assert.Contains("请确保自定义序号为数值！", admin.PostBack(page, Form("tb_typename", name, "tb_rank", "x", "bt_save", "新增")).Body);

            // The list shows each category as typeid, name and (rank) before its edit button. The
            // regex captures that row's control prefix, such as DataList1$ctl02, which also
            // prefixes its text boxes and its update and delete buttons.
            string item = Regex.Match(admin.Get(page).Body, typeid + " " + name + " \\(7\\)\\s*<input type=\"submit\" name=\"(DataList1\\$ctl\\d+)\\$bt_Edit\"").Groups[1].Value;
            Assert.NotEqual("", item);
            // Pressing edit returns the row with text boxes under the same prefix.
            SiteClient.Reply editing = admin.PostBack(page, Form(item + "$bt_Edit", "修改"));
            Assert.Contains(item + "$txttypename", editing.Body);
            // The update must carry the hidden fields of the edit-mode reply, so the form is built
            // from editing.Body instead of a fresh page.
            admin.Post(page, PostBackForm(editing.Body, Form(item + "$txttypename", name + "x", item + "$txtrank", "8", item + "$bt_Update", "保存")));
            Assert.Equal(name + "x", Scalar("select typename from sys_wap_all_type where typeid=" + typeid));
            Assert.Equal(8L, Convert.ToInt64(Scalar("select rank from sys_wap_all_type where typeid=" + typeid)));

            // Delete uses the same row prefix; the typeid row must then be gone.
            admin.PostBack(page, Form(item + "$bt_Del", "删除"));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from sys_wap_all_type where typeid=" + typeid)));
            // The return button redirects to the module list, systemindex.aspx.
            Assert.EndsWith("systemindex.aspx", admin.PostBack(page, Form("bt_return", "返回")).Location);
        }

        /// <summary>The hidden fields of a page already fetched, plus the given fields.</summary>
        private static Dictionary<string, string> PostBackForm(string body, Dictionary<string, string> fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // Every hidden input is taken wherever its name and value attributes sit in the tag.
            foreach (Match m in Regex.Matches(body, "<input[^>]*type=\"hidden\"[^>]*>", RegexOptions.IgnoreCase))
            {
                Match name = Regex.Match(m.Value, "name=\"([^\"]*)\"");
                Match value = Regex.Match(m.Value, "value=\"([^\"]*)\"");
                // Inputs without a name are skipped. A missing value gives an empty string, a
                // value is HTML-decoded so entities such as &amp; go back as plain characters, and
                // a repeated name keeps the last one.
                if (name.Success) form[name.Groups[1].Value] = WebUtility.HtmlDecode(value.Success ? value.Groups[1].Value : "");
            }
            // Given fields go in last and replace any hidden field of the same name.
            foreach (KeyValuePair<string, string> f in fields) form[f.Key] = f.Value;
            return form;
        }

        [Fact]
        public void Categories_OfModulesAndTemplates_AreAddedEditedAndDeleted()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // The same round trip runs on the module categories and then on the template
            // categories.
            CategoryCrud(admin, "/WEB/ModelFunction/systemmodel.aspx", "ModelFunc");
            CategoryCrud(admin, "/WEB/ModelPagetion/systemmodel.aspx", "ModelPage");
        }

        [Fact]
        public void PageTemplates_AreSeededSavedFoundTransferredEditedAndDeleted()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            const string page = "/WEB/ModelPagetion/systemindex.aspx";
            // the list seeds the system template from html.txt while there is no system template (the HTML5 tests may add one first)
            bool noSystemTemplate = Convert.ToInt32(Scalar("select count(*) from wap3_ModelPage where isSystem=1")) == 0;
            string list = admin.Get(page).Body;
            if (noSystemTemplate)
            {
                Assert.Contains("系统默认模板", list);
                Assert.Contains("[view]", (string)Scalar("select top 1 HtmlContent from wap3_ModelPage where HtmlTitle='系统默认模板' and isSystem=1"));
            }

            string title = "tpl" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Added with typeid 45 and config c1; the edit then changes content and config, and
            // config reads back as c2.
            Assert.Contains("alert('添加成功！');", admin.Post("/WEB/EditPage/EditSyspage.aspx?action=save&id=", Form("title", title, "typeid", "45", "content", "<div>[view]</div>", "config", "c1")).Body);
            long id = NewestId("wap3_ModelPage", title);
            Assert.Contains("alert('修改成功！');", admin.Post("/WEB/EditPage/EditSyspage.aspx?action=save&id=" + id, Form("title", title, "typeid", "45", "content", "<div>2</div>", "config", "c2")).Body);
            Assert.Equal("c2", Scalar("select config from wap3_ModelPage where id=" + id));
            Assert.Contains("value=\"" + title + "\"", admin.Get("/WEB/EditPage/EditSyspage.aspx?id=" + id).Body);

            Assert.Contains(title, admin.PostBack(page, Form("txtKeyword", title, "bt_find", "查询")).Body);
            Assert.Contains("请输入需要查询的内容！", admin.PostBack(page, Form("txtKeyword", "", "bt_find", "查询")).Body);
            Assert.Equal("/WEB/EditPage/EditSyspage.aspx?typeid=&id=" + id, admin.Get(page + "?CommandType=edit&hidHangBiaoShis=" + id).Location);
            Assert.Equal("/WEB/EditPage/EditSyspage.aspx?typeid=&id=", admin.PostBack(page, Form("bt_New", "新增")).Location);
            // The template moves to type 82 and is then deleted by the del command.
            Assert.Contains("成功转移 1条记录", admin.PostBack(page, Form("CommandType", "tranfer", "hidHangBiaoShis", id.ToString(), "DropDownList2", "82")).Body);
            Assert.Equal(82L, Convert.ToInt64(Scalar("select typeid from wap3_ModelPage where id=" + id)));
            admin.PostBack(page, Form("CommandType", "del", "hidHangBiaoShis", id.ToString()));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from wap3_ModelPage where id=" + id)));
        }

        private static long StyleId(string name)
        {
            // Takes the highest ID with this name across all sites; the names are unique per test,
            // so that is the style just made.
            return Convert.ToInt64(Scalar("select max(ID) from wap3_style where style_name=@n", new SqlParameter("@n", name)));
        }

        [Fact]
        public void SiteStyles_AreAddedEditedSetDefaultImportedAndDeleted()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            string name = "site" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A style added here belongs to the site, so issystem is 0.
            Assert.Contains("新增成功！", admin.Post("/WEB/Style/add.aspx?action=add", Form("rank", "3", "style_color", "#00FF00", "style_name", name, "style", "a{}")).Body);
            long id = StyleId(name);
            Assert.Equal(0, Convert.ToInt32(Scalar("select issystem from wap3_style where ID=" + id)));
            // A non-numeric rank fails to parse, and the parse error's text shows in the reply.
            Assert.Contains("Input string was not in a correct format.", admin.Post("/WEB/Style/add.aspx?action=add", Form("rank", "x", "style_name", name + "bad")).Body);
            Assert.Contains(name, admin.Get("/WEB/Style/Style_List.aspx").Body);

            Assert.Contains("修改成功！", admin.Post("/WEB/Style/modify.aspx?action=modify&id=" + id, Form("id", id.ToString(), "rank", "4", "style_color", "#00FF00", "style_name", name, "style", "b{}", "style_type", "0")).Body);
            Assert.Equal("b{}", Scalar("select style from wap3_style where ID=" + id));
            // Asking for id 0 gets the not-found message.
            Assert.Contains("抱歉，找不到！", admin.Get("/WEB/Style/modify.aspx?id=0").Body);

            // setDefault takes the ids sent as checkbox and sets their style_type to 1.
            Assert.Contains("设为默认成功！", admin.Post("/WEB/Style/Style_List.aspx?action=setDefault", Form("checkbox", id.ToString())).Body);
            Assert.Equal(1, Convert.ToInt32(Scalar("select style_type from wap3_style where ID=" + id)));

            // daoRu on the site list stores the posted fields as a new style of site 1000, found
            // by its name plus in.
            Assert.Contains("导入成功！", admin.Post("/WEB/Style/Style_List.aspx?action=daoRu", Form("rank", "5", "style_color", "#111111", "style_name", name + "in", "style", "c{}")).Body);
            Assert.Equal("c{}", Scalar("select style from wap3_style where siteid=1000 and ID=" + StyleId(name + "in")));

            Assert.Contains("删除成功！", admin.Post("/WEB/Style/Style_List.aspx?action=D_el", Form("checkbox", id.ToString())).Body);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from wap3_style where ID=" + id)));

            // Without an id the CSS editor is in add mode, and with one in edit mode, as its
            // action field shows.
            Assert.Contains("name=\"action\" value=\"add\"", admin.Get("/WEB/Style/SiteCssEdit.aspx").Body);
            admin.Post("/WEB/Style/SiteCssEdit.aspx", Form("action", "add", "style_name", name + "css", "SiteCss", "h1{}"));
            long css = StyleId(name + "css");
            // create_user holds the site id 1000 as text.
            Assert.Equal("1000", Scalar("select create_user from wap3_style where ID=" + css));
            Assert.Contains(name + "css", admin.Get("/WEB/Style/Style_List.aspx").Body);
            Assert.Contains("name=\"action\" value=\"edit\"", admin.Get("/WEB/Style/SiteCssEdit.aspx?id=" + css).Body);
            Assert.Contains("保存成功", admin.Post("/WEB/Style/SiteCssEdit.aspx?id=" + css, Form("action", "edit", "style_name", name + "css", "SiteCss", "h2{}")).Body);
            Assert.Equal("h2{}", Scalar("select style from wap3_style where ID=" + css));
        }

        [Fact]
        public void SystemStyles_AreSeededAddedEditedSetDefaultCopiedToTheSiteAndDeleted()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            // Visiting MakeCSS must leave exactly one system style 默认蓝 with colour #1E90FF.
            admin.Get("/WEB/Style/MakeCSS.aspx");
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from wap3_style where issystem=1 and style_name='默认蓝' and style_color='#1E90FF'")));

            string name = "sys" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Styles added through the system list are saved with issystem 1.
            Assert.Contains("新增成功！", admin.Post("/WEB/Style/Style_List00_add.aspx?action=add", Form("rank", "9", "style_color", "#ABCDEF", "style_name", name, "style", "s{}")).Body);
            long id = StyleId(name);
            Assert.Equal(1, Convert.ToInt32(Scalar("select issystem from wap3_style where ID=" + id)));
            Assert.Contains(name, admin.Get("/WEB/Style/Style_List00.aspx").Body);

            Assert.Contains("修改成功！", admin.Post("/WEB/Style/Style_List00_modify.aspx?action=modify&id=" + id, Form("id", id.ToString(), "rank", "9", "style_color", "#ABCDEF", "style_name", name, "style", "t{}", "style_type", "0")).Body);
            Assert.Equal("t{}", Scalar("select style from wap3_style where ID=" + id));
            Assert.Contains("抱歉，找不到！", admin.Get("/WEB/Style/Style_List00_modify.aspx?id=0").Body);

            Assert.Contains("设为默认成功！", admin.Post("/WEB/Style/Style_List00.aspx?action=setDefault", Form("checkbox", id.ToString())).Body);
            Assert.Equal(1, Convert.ToInt32(Scalar("select style_type from wap3_style where ID=" + id)));

            // Importing copies a system style to site 1000 with isSystem holding the source ID,
            // which the count keys on; a second import of the same ID reports the name as already
            // present.
            Assert.Contains("导入成功！", admin.Post("/WEB/Style/Style_List00.aspx?action=daoRu", Form("checkbox", id.ToString())).Body);
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from wap3_style where siteid=1000 and isSystem=" + id)));
            Assert.Contains("导入成功！已存在:" + name + ";", admin.Post("/WEB/Style/Style_List00.aspx?action=daoRu", Form("checkbox", id.ToString())).Body);
            // A non-system style of site 2000 is inserted directly; importing it by ID must not
            // create a copy under site 1000.
            object own = Scalar("insert into wap3_style (siteid,style,style_name,issystem,create_user,rank) values (2000,'p{}',@n,0,'2000',1);select @@IDENTITY", new SqlParameter("@n", name + "own"));
            admin.Post("/WEB/Style/Style_List00.aspx?action=daoRu", Form("checkbox", own.ToString()));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from wap3_style where style_name=@n and siteid=1000", new SqlParameter("@n", name + "own"))));

            // D_el on the system list removes the checked system style.
            Assert.Contains("删除成功！", admin.Post("/WEB/Style/Style_List00.aspx?action=D_el", Form("checkbox", id.ToString())).Body);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from wap3_style where ID=" + id)));
        }

        [Fact]
        public void ShowColor_ReturnsTheSwatch()
        {
            // sc is a hex colour without #, and the swatch is fetched without a login.
            HttpClient http = new HttpClient();
            HttpResponseMessage r = http.GetAsync(SiteClient.BaseUrl + "/WEB/Style/showColor.aspx?sc=FF0000").Result;
            Assert.Equal("image/gif", r.Content.Headers.ContentType.MediaType.ToLowerInvariant());
            byte[] gif = r.Content.ReadAsByteArrayAsync().Result;
            // The body starts with the GIF signature.
            Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString(gif, 0, 4));
            // Bytes 6 and 7 hold the little-endian logical screen width, here 10 as 0x0A, 0x00; <<
            // binds tighter than |, so the high byte is shifted before the or.
            Assert.Equal(10, gif[6] | gif[7] << 8);
            // Bytes 13 to 15 are the first global colour table entry in red, green, blue order;
            // for FF0000 red must be at least 0xF0 and green and blue 0.
            Assert.True(gif[13] >= 0xF0 && gif[14] == 0 && gif[15] == 0);
        }
    }
}
