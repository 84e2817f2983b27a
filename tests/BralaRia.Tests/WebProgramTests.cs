/*
 * Drives the running site over HTTP through SiteClient, checking reply status, body text and
 * redirect Location. Where a post changes stored data, the result is read back with DbHelperSQL.
 * The tests rely on the seeded accounts admin/admin123 and member/member123 and on a [mideria] row
 * with id 8.
 */
using System.Collections.Generic;
using System.Data;
using System.Net;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using Xunit;

namespace BralaRia.Tests
{
    /// <summary>
    /// The program's entry jobs through the started program: the login, the ToolBox home and its switches,
    /// the admin frames and the permission redirects.
    /// </summary>
    public class WebProgramTests
    {
        /// <summary>
        /// Read once and shared by every test, so the switch state is checked in the table itself
        /// rather than only in the reply text.
        /// </summary>
        private static readonly string ConnStr = PubConstant.GetConnectionString("ralnedexWAP_Check");

        [Fact]
        public void Login_WrongPassword_IsRefused_AndLogsNobodyIn()
        {
            SiteClient client = new SiteClient();
            SiteClient.Reply r = client.Post("/WapLogin.aspx?siteid=1000", new Dictionary<string, string> { { "siteid", "1000" }, { "username", "admin" }, { "password", "wrong" } });
            Assert.Equal(HttpStatusCode.OK, r.Status);
            Assert.Contains("ID或用户名或密码错误！", r.Body);
            // The refused login leaves this client without a session, so the ToolBox sends it back
            // to the login page with siteid kept.
            Assert.Equal("/WapLogin.aspx?siteid=1000", client.Get("/ToolBox/Index.aspx?siteid=1000").Location);
        }

        [Fact]
        public void ToolBoxHome_ListsTheTools_AndSwitchesOneOffAndOn()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            SiteClient.Reply home = admin.Get("/ToolBox/Index.aspx?siteid=1000");
            Assert.Equal(HttpStatusCode.OK, home.Status);
            Assert.Contains("svip/admin.aspx?siteid=", home.Body, System.StringComparison.OrdinalIgnoreCase);

            // The posted uidValue is the current state and gets flipped: posting 1 reports 停用成功
            // and stores 0, then posting 0 reports 启动成功 and stores 1.
            SiteClient.Reply off = admin.Post("/ToolBox/Index.aspx?siteid=1000&action=addUpdate", new Dictionary<string, string> { { "tid", "8" }, { "uidValue", "1" } });
            Assert.Contains("停用成功", off.Body);
            // The cast assumes the column comes back as an int; any other type throws
            // InvalidCastException.
            Assert.Equal(0, (int)DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, "select uidValue from [mideria] where id=8"));
            // Running this second post after the first leaves row 8 at 1.
            SiteClient.Reply on = admin.Post("/ToolBox/Index.aspx?siteid=1000&action=addUpdate", new Dictionary<string, string> { { "tid", "8" }, { "uidValue", "0" } });
            Assert.Contains("启动成功", on.Body);
            Assert.Equal(1, (int)DbHelperSQL.ExecuteScalar(ConnStr, CommandType.Text, "select uidValue from [mideria] where id=8"));

            SiteClient.Reply bad = admin.Post("/ToolBox/Index.aspx?siteid=1000&action=addUpdate", new Dictionary<string, string> { { "tid", "" }, { "uidValue", "1" } });
            Assert.Contains("参数错误", bad.Body);
        }

        [Fact]
        public void AdminFrames_OpenForTheAdministrator_AndSendOthersToTheAdminLogin()
        {
            SiteClient admin = SiteClient.LoginAs("admin", "admin123");
            Assert.Equal(HttpStatusCode.OK, admin.Get("/WEB/AdminIndex.aspx").Status);
            Assert.Equal(HttpStatusCode.OK, admin.Get("/HTML5/AdminIndex.aspx").Status);

            SiteClient member = SiteClient.LoginAs("member", "member123");
            Assert.Equal("/admin/login.aspx", member.Get("/WEB/AdminIndex.aspx").Location);
            // A fresh client with no login is redirected the same way as the logged-in member.
            Assert.Equal("/admin/login.aspx", new SiteClient().Get("/HTML5/AdminIndex.aspx").Location);
        }

        [Fact]
        public void ToolBox_SendsAMemberWithoutToolBoxRights_ToAuthName()
        {
            SiteClient member = SiteClient.LoginAs("member", "member123");
            SiteClient.Reply r = member.Get("/ToolBox/Index.aspx?siteid=1000");
            Assert.Equal("/ToolBox/_Common/AuthName.aspx?siteid=1000", r.Location);
            // The same client follows the redirect, so its member session reaches AuthName.aspx,
            // which shows the refusal.
            Assert.Contains("你不是管理员，没有权限进入！", member.Get(r.Location).Body);
        }
    }
}
