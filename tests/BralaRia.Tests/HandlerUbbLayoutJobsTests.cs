/*
 * Exercises three parts of the running site from outside: the image handler over HTTP, the UBB
 * filter in a separate AppDomain, and the layout builder through its static calls. The handler
 * test writes its own files and a review row. It then compares each response byte for byte with
 * the expected upload or replacement picture, first without a session and then after logging in as
 * the site's manager. The filter and layout tests compare whole generated strings, so any change
 * to spacing or attribute order in the output breaks them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Http;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using UBB_Expand;
using Xunit;

namespace BralaRia.Tests
{
    /// <summary>
    /// The image handler through the started program (Web.config runs it with
    /// KL_FileCheck=1 and KL_FileCheck_UrlReferrer=1), the UBB filter and the page layout through
    /// their public calls (filter prefixes from App.config, forms from db/data.sql).
    /// </summary>
    public class HandlerUbbLayoutJobsTests
    {
        /// <summary>
        /// Used only to insert the review row straight into the database, outside the site.
        /// </summary>
        private static readonly string ConnStr = PubConstant.GetConnectionString("ralnedexWAP_Check");

        /// <summary>
        /// Walks up from the test's base directory until a folder holds site/Web.config, then
        /// returns that site folder. If no ancestor has it, Parent becomes null and the loop throws
        /// a NullReferenceException.
        /// </summary>
        private static string SiteDir()
        {
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "site", "Web.config")))
            {
                d = d.Parent;
            }
            return Path.Combine(d.FullName, "site");
        }

        /// <summary>
        /// Builds the absolute URL from SiteClient.BaseUrl and sets Referer only when one is given,
        /// so null sends a request with no Referer at all. The call blocks on Result.
        /// </summary>
        private static HttpResponseMessage GetImage(HttpClient http, string path, string referer)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, SiteClient.BaseUrl + path);
            if (referer != null)
            {
                request.Headers.Referrer = new Uri(referer);
            }
            return http.SendAsync(request).Result;
        }

        /// <summary>
        /// Checks status 200, the media type without charset, and the full body byte for byte.
        /// </summary>
        private static void AssertServed(HttpResponseMessage r, string contentType, byte[] bytes)
        {
            Assert.Equal(HttpStatusCode.OK, r.StatusCode);
            Assert.Equal(contentType, r.Content.Headers.ContentType.MediaType);
            Assert.Equal(bytes, r.Content.ReadAsByteArrayAsync().Result);
        }

        [Fact]
        public void ImageHandler_ServesUploads_AndAnswersReviewLeechAndMissingWithTheirPictures()
        {
            string site = SiteDir();
            // CreateDirectory does nothing if the folder exists, and WriteAllBytes overwrites, so
            // reruns reuse the same files.
            string folder = Path.Combine(site, "UploadFiles", "1000", "issue10");
            Directory.CreateDirectory(folder);
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            byte[] jpg = { 0xFF, 0xD8, 0xFF, 4, 5, 6 };
            File.WriteAllBytes(Path.Combine(folder, "ok.png"), png);
            File.WriteAllBytes(Path.Combine(folder, "review.jpg"), jpg);
            // Marks review.jpg as under review with ischeck=1. The stored path is lower case while
            // the requests below use UploadFiles, so the review answer relies on the handler
            // matching paths regardless of case. Each run inserts another such row.
            DbHelperSQL.ExecuteNonQuery(ConnStr, CommandType.Text, "insert into sys_wap_files(userid,book_file,ischeck) values (@siteid,@path,1)",
                new SqlParameter[] { new SqlParameter("@siteid", 1000L), new SqlParameter("@path", "uploadfiles/1000/issue10/review.jpg") });
            // The expected replacement pictures are read from the site itself, so the comparison
            // follows whatever images it ships.
            byte[] noPass = File.ReadAllBytes(Path.Combine(site, "NetImages", "NoPass.gif"));
            byte[] noLeech = File.ReadAllBytes(Path.Combine(site, "NetImages", "NoLeech.gif"));
            byte[] noFound = File.ReadAllBytes(Path.Combine(site, "NetImages", "NoFound.gif"));
            string own = SiteClient.BaseUrl + "/wapindex.aspx";

            // No redirects are followed, so a redirect shows as its own status. Each client has
            // its own cookie container, so this one never carries a session.
            HttpClient anonymous = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
            // With its own referer, a plain file is served as is. The review file gives NoPass, no
            // referer or a foreign one gives NoLeech, and a missing file with its own referer
            // gives NoFound. The last request asks for a missing head image without a referer and
            // still gets NoLeech, so the referer check runs before the existence check.
            AssertServed(GetImage(anonymous, "/UploadFiles/1000/issue10/ok.png", own), "image/png", png);
            AssertServed(GetImage(anonymous, "/UploadFiles/1000/issue10/review.jpg", own), "image/gif", noPass);
            AssertServed(GetImage(anonymous, "/UploadFiles/1000/issue10/ok.png", null), "image/gif", noLeech);
            AssertServed(GetImage(anonymous, "/UploadFiles/1000/issue10/ok.png", "http://other.example/page"), "image/gif", noLeech);
            AssertServed(GetImage(anonymous, "/UploadFiles/1000/issue10/gone.jpg", own), "image/gif", noFound);
            AssertServed(GetImage(anonymous, "/ToolBox/headImg/upload/gone.jpg", null), "image/gif", noLeech);

            // The site's manager (level 00) sees the file under review.
            HttpClient admin = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
            HttpResponseMessage login = admin.PostAsync(SiteClient.BaseUrl + "/WapLogin.aspx?siteid=1000", new FormUrlEncodedContent(new Dictionary<string, string> { { "siteid", "1000" }, { "username", "admin" }, { "password", "admin123" } })).Result;
            // A successful login answers with a redirect, and the session cookie stays in this
            // client's container for the next request.
            Assert.Equal(HttpStatusCode.Found, login.StatusCode);
            // Served as image/jpeg with the original bytes, unlike the NoPass GIF the anonymous
            // client got.
            AssertServed(GetImage(admin, "/UploadFiles/1000/issue10/review.jpg", own), "image/jpeg", jpg);
        }

        /// <summary>
        /// Runs the filter in its own AppDomain: under Mono, System.Web's HttpUtility (the WML 0 branch)
        /// switches the process's configuration to the web one, after which App.config reads nothing.
        /// </summary>
        public class UbbRun : MarshalByRefObject
        {
            /// <summary>
            /// Runs inside the other domain; the caller holds a proxy, so only the strings cross
            /// over. The version string becomes the WmlContext's WmlVersion.
            /// </summary>
            public string StartIntercept(string html, string version)
            {
                return UbbFilter.StartIntercept(html, new WmlContext { WmlVersion = version });
            }
        }

        [Fact]
        public void UbbFilter_LinksAndImagesOnlyToAllowedAddresses_AndAlertsOnWmlVersion0()
        {
            // the domain is left to the end of the test run: unloading it while other tests run crashes Mono's test host now and then
            AppDomain domain = AppDomain.CreateDomain("ubb", null, AppDomain.CurrentDomain.SetupInformation);
            // CreateInstanceAndUnwrap loads this test assembly into the new domain and returns a
            // proxy to the UbbRun created there.
            UbbRun filter = (UbbRun)domain.CreateInstanceAndUnwrap(typeof(UbbRun).Assembly.FullName, typeof(UbbRun).FullName);
            // Two relative links, one link and one image to foreign hosts, and one image from an
            // allowed host.
            string ubb = "[url]/bbs/1.aspx[/url] [url=/bbs/2.aspx]论坛[/url] [url]http://evil.example/x[/url] [img]http://img.example/p.gif[/img] [img]http://evil.example/p.gif[/img]";

            string html = filter.StartIntercept(ubb, "2");
            // With version 2, relative links become anchors and the allowed image gets alt "." The
            // foreign link and image stay as UBB text, with a notice naming the allowed prefix
            // inserted before the closing bracket.
            Assert.Equal("<a href=\"/bbs/1.aspx\">/bbs/1.aspx</a> <a href=\"/bbs/2.aspx\">论坛</a> [url]http://evil.example/x[/url只能链接 http://wap.example 开头的地址] <img src=\"http://img.example/p.gif\" alt=\".\"/> [img]http://evil.example/p.gif[/img只能是 http://img.example 开头的图片地址]", html);

            string wml0 = filter.StartIntercept("[url]http://wap.example/a[/url] [url=http://wap.example/b]B[/url]", "0");
            // With version 0, links are not followed: each href becomes a javascript alert showing
            // the address, while the link text stays.
            Assert.Equal("<a href=\"javascript:alert('UBB方法:http://wap.example/a');\">http://wap.example/a</a> <a href=\"javascript:alert('UBB方法:http://wap.example/b');\">B</a>", wml0);
        }

        [Fact]
        public void PageLayout_BuildsListLayouts_AndFormsFromTheDatabase()
        {
            wml page = new wml { ver = "2", sid = "s1", siteid = "1000", classid = "5", http_start = "/", strUrl = "/back.aspx" };
            // The second row has a blank class name and no image, to exercise the fallbacks.
            List<Page_Layout_Model> rows = new List<Page_Layout_Model>
            {
                new Page_Layout_Model { id = 1, title = "标题一", linkURL = "/a1", classname = "新闻", classname_url = "/c1", imageURL = "/p1.jpg", shop_price = "8", shop_price2 = "10" },
                new Page_Layout_Model { id = 2, title = "标题二", linkURL = "/a2", classname = " ", classname_url = "", imageURL = "", shop_price = "5", shop_price2 = "6" }
            };

            // Layout 1 alternates the classes line1 and line2. Only the first row gets a class
            // link, since the second row's class name is a single space.
            Assert.Equal("<div class=\"line1\">[<a href=\"/c1\">新闻</a>]<a href=\"/a1\">标题一</a> </div><div class=\"line2\"><a href=\"/a2\">标题二</a> </div>",
                Page_Layout.GetListLayout(rows, "1", page, ""));
            // Layout 6*120*0 gives the list6 block with 120-pixel images. For shop it adds the
            // price in em and the second price struck out.
            string pictures = Page_Layout.GetListLayout(rows, "6*120*0", page, "shop");
            Assert.StartsWith("<div class=\"list6\"><ul><li><a href=\"/a1\"><img src=\"/p1.jpg\" width=\"120\"  alt=\"标题一\"/><p style=\"width:120px\">标题一</p></a><p class=\"d-price\"><em class=\"h\">￥8</em><del> ￥10</del> </p></li>", pictures);
            // An empty imageURL falls back to /NetImages/null.gif.
            Assert.Contains("<img src=\"/NetImages/null.gif\" width=\"120\"  alt=\"标题二\"/>", pictures);
            // An unknown layout number gives a tip naming it instead of throwing.
            Assert.Equal("<div class=\"tip\">此模块不存在布局 99 的效果，请重新设置此参数！</div>", Page_Layout.GetListLayout(rows, "99", page, ""));

            // Form 1 comes from the database: its fields are named KL0, KL1 and KL2 in order, text
            // inputs carry their sizes, and the choice field becomes a select.
            string form = Page_Layout.GetFormEdit(page, "1");
            Assert.StartsWith("<b>报名表</b><br/>请填写<br/><form name=\"formedit\" action=\"/FormEdit/book_view.aspx\" method=\"post\" onsubmit=\"return checkSubmit();\">姓名<input type=\"text\" name=\"KL0\" value=\"\" size=\"20\"/><br/>手机<input type=\"text\" name=\"KL1\" value=\"\" size=\"11\"/><br/>组别<select name=\"KL2\"><option value=\"甲\">甲</option><option value=\"乙\">乙</option></select><br/>", form);
            Assert.Contains("<input type=\"hidden\" name=\"siteid\" value=\"1000\"/><input type=\"hidden\" name=\"backurl\" value=\"/back.aspx\"/><input type=\"hidden\" name=\"sid\" value=\"s1\"/><input type=\"submit\" name=\"bt\" class=\"btn\" value=\"提交报名\" /></form>", form);
            // The phone field gets a length check of exactly 11 characters, while the select gets
            // no trim check.
            Assert.Contains("if (document.formedit.KL1.value.length !=11){ alert('手机(手机号码)不是有效手机号码！'); return false;}", form);
            Assert.DoesNotContain("KL2.value.trim()", form);

            // Version 1 renders WML, with parameter2 set to hasvote.
            wml wap = new wml { ver = "1", sid = "s1", siteid = "1000", classid = "5", http_start = "/", strUrl = "/back.aspx", parameter2 = "hasvote" };
            // Form 2 is a vote with 3 and 1 votes: 3/4 gives 75.00%, 1/4 gives 25.00%, and the
            // total is 4. The vote posts through a go element with postfields instead of an HTML
            // form.
            Assert.Equal("<b>投票</b><br/><input type=\"radio\" value=\"4\" name=\"KL\"/> 赞成 3票(75.00%)<br/><input type=\"radio\" value=\"5\" name=\"KL\"/> 反对 1票(25.00%)<br/>总票数：4<br/>"
                + "<anchor><go href=\"/FormEdit/book_view.aspx\" method=\"post\" accept-charset=\"utf-8\"><postfield name=\"action\" value=\"govote\"/><postfield name=\"id\" value=\"2\"/><postfield name=\"classid\" value=\"5\"/><postfield name=\"siteid\" value=\"1000\"/><postfield name=\"backurl\" value=\"/back.aspx\"/><postfield name=\"KL\" value=\"$$(KL)\"/><postfield name=\"sid\" value=\"s1\"/></go>投票</anchor>",
                Page_Layout.GetFormEdit(wap, "2"));

            // Form 3 exists but is under review, so only a notice comes back.
            Assert.Equal("{此表单ID:3正在审核中}", Page_Layout.GetFormEdit(page, "3"));
            // Forms belong to a site: the same id under siteid 1001 is reported missing.
            Assert.Equal("{此表单ID:1不存在}", Page_Layout.GetFormEdit(new wml { ver = "2", siteid = "1001" }, "1"));
            // A non-numeric id gives an empty string.
            Assert.Equal("", Page_Layout.GetFormEdit(page, "x"));
        }
    }
}
