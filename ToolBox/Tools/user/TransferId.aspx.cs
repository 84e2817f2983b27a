/*
 * Moves a member's account data from one user ID onto another inside an ASP.NET page. A request
 * with no "action" form field gets the header, a two-field form with a script, and the footer. The
 * script posts back to this same page with action "add", and MainTwo answers that request with
 * only a short text reply, which the script shows as a popup. MainTwo copies the source row's
 * columns onto the target row, renames the source username, and moves forum topics and replies to
 * the target ID. SqlValue and SqlText turn the values read from the source row into SQL literals
 * for those statements.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text;
using ToolBox.Mideria.Dal;
using ToolBox.Tools._Common;
using BralaRia.ClassManager.Tool;

namespace ToolBox.Tools.user
{
    public partial class TransferId : Has_Permission
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The local builder is named Response and hides the page's Response property, so all
            // output is written through base.Response.
            StringBuilder Response = new StringBuilder();
            Response.Append(AuthName.Header(userVo.userid.ToString(), "会员ID转移"));
            string tempQXStr = AuthName.Auth("7");
            if (!IsPostBack)
            {
                // The string returned by AuthName.Auth("7") is added as a literal control only
                // when the request is not a postback.
                LiteralControl __lc = new LiteralControl(tempQXStr);
                Controls.Add(__lc);
            }
            // Only an empty or missing action and the value "add" are handled; any other value
            // skips both branches and writes just the header and footer.
            string action = Request.Form["action"];
            if (string.IsNullOrEmpty(action))
            { Response.Append(Main()); }
            else if (action == "add")
            {
                // Returning here skips the footer and the write below, so the header built above
                // is dropped and the AJAX caller receives only the text MainTwo writes.
                MainTwo();
                return;
            }
            Response.Append(AuthName.Footer());
            base.Response.Write(Response.ToString());
        }
        public string Main()
        {
            StringBuilder Response = new StringBuilder();
            // Main and MainTwo both require userVo.userid above zero; otherwise they emit only the
            // not-logged-in text.
            if (userVo.userid > 0)
            {
                Response.Append("<div class=\"tip\"><strong><b>网站ID转移提醒及注意事项</b></strong><br/>亲爱的用户，若您要进行网站ID转移，请注意以下几点哦。首先，转移前务必明确ID转移的含意。<br/>转移过程中，原ID绑定的重要数据，如会员权益、收藏内容等，可能会一同迁移，但请提前备份以防万一。同时，新ID请及时登录使用。<br/>完成转移后，记得重新登录所有相关应用或服务，检查各项功能是否正常。若遇问题，及时联系我们的客服团队。祝您转移顺利，继续畅享网站优质服务呀。</div>\r\n");
                Response.Append("<form action=\"\" method=\"post\">\r\n");
                Response.Append("<div class=\"klcontent\">\r\n");
                Response.Append("<div class=\"form-group-info\">\r\n");
                Response.Append("<label for=\"input3\">ID:</label>\r\n");
                Response.Append("<input type=\"text\" id=\"useridOne\" name=\"useridOne\" value=\"\" placeholder=\"ID\" required />\r\n");
                Response.Append("</div>\r\n");
                Response.Append("<div class=\"form-group-info\">\r\n");
                Response.Append("<label for=\"input3\">目标ID:</label>\r\n");
                Response.Append("<input type=\"text\" id=\"useridTwo\" name=\"useridTwo\" value=\"\" placeholder=\"目标ID\" required />\r\n");
                Response.Append("</div>\r\n");
                Response.Append("<div class=\"button-group\">\r\n");
                // Because the button is type="button", the form never submits itself; the click
                // handler in the script below sends the data instead.
                Response.Append("<button type=\"button\" id=\"MoveId\" class=\"right-button\">点击我</button>\r\n");
                Response.Append("</div>\r\n");
                Response.Append("</div>\r\n");
                Response.Append("</form>\r\n");
                Response.Append("<div class=\"tip\">自定义:(优先,填写以后上面的选择无效，起始ID(如:10000，那么新的将从10001开始)*:</div>\r\n");
                // The script stops with a tooltip if either input is empty. Otherwise it posts
                // action "add" with useridOne and useridTwo as form fields and shows the returned
                // text with layer.msg; any HTTP failure shows a fixed error message instead.
                Response.Append(@"<script>
 $(function() {
 function sendAjaxRequest(action, data) {
 $.ajax({
 url: 'TransferId.aspx',
            type: ""POST"",
            data: $.extend({action: action}, data),
            async: true,
            dataType: ""text"",
            success: function(data) {
                layer.msg(data, {time: 1500, anim: 6});
            },
            error: function(xhr, status, error) {
                layer.msg('未知错误！请检查...... ', {time: 3000, anim: 6});
            }
        });
    }
    $("".button-group button#MoveId"").click(function() {
        var useridOne = $('#useridOne').val();
        var useridTwo = $('#useridTwo').val();
        var book_classid = $('#book_classid').val();
    if (!useridOne){
        layer.tips('ID不能为空', '#useridOne', {tips: [1, '#0FA6D8']}); 
        return;
    }
        if (!useridTwo){
        layer.tips('ID不能为空', '#useridTwo', {tips: [1, '#0FA6D8']}); 
        return;
    }
        sendAjaxRequest('add', {useridOne: useridOne, useridTwo: useridTwo});
    });
    });
</script>");
            }
            else
            {
                Response.Append("尚未登陆");
            }
            return Response.ToString();
        }
        public void MainTwo()
        {
            StringBuilder Response = new StringBuilder();
            string useridOne = Request.Form["useridOne"];
            string useridTwo = Request.Form["useridTwo"];
            if (userVo.userid > 0)
            {
                // The whole source row is read so that every column listed in the update below can
                // be copied from it.
                string sql1 = "SELECT * FROM [user] WHERE userid = @UuseridOne";
                using (SqlConnection conn1 = new SqlConnection(WapTool._ConnStr))
                {
                    using (SqlCommand cmd1 = new SqlCommand(sql1, conn1))
                    {
                        cmd1.Parameters.AddWithValue("@UuseridOne", useridOne);
                        conn1.Open();
                        using (SqlDataReader reader1 = cmd1.ExecuteReader())
                        {
                            // If no row matches useridOne, the reply names that ID as not existing
                            // and nothing is changed.
                            if (reader1.HasRows)
                            {
                                while (reader1.Read())
                                {
                                    long targetId;
                                    // The target ID must parse as a long and must get a result
                                    // above zero from Mydal.Admin_is_user. Otherwise the reply
                                    // says the member does not exist and no update runs for this
                                    // row.
                                    if (!long.TryParse(useridTwo, out targetId) || Mydal.Admin_is_user(useridTwo) <= 0) { Response.Append(useridTwo + "会员不存在"); }
                                    else
                                    {
                                        // Each UpdateSQL call below is a separate statement. The
                                        // catch only reports the exception message, so statements
                                        // that ran before a failing one are not reverted here.
                                        try
                                        {
                                            // Overwrites the target row with each listed column of
                                            // the source row. userid is not in the list, so the
                                            // target keeps its own ID. Every value passes through
                                            // SqlValue, so DBNull columns are written as NULL.
                                            MainBll.UpdateSQL($"UPDATE [user] SET siteid = {SqlValue(reader1["siteid"])}, username = {SqlValue(reader1["username"])}, nickname = {SqlValue(reader1["nickname"])}, password = {SqlValue(reader1["password"])}, managerlvl = {SqlValue(reader1["managerlvl"])}, sex = {SqlValue(reader1["sex"])}, age = {SqlValue(reader1["age"])}, shenggao = {SqlValue(reader1["shenggao"])}, tizhong = {SqlValue(reader1["tizhong"])}, xingzuo = {SqlValue(reader1["xingzuo"])}, aihao = {SqlValue(reader1["aihao"])}, fenfuo = {SqlValue(reader1["fenfuo"])}, zhiye = {SqlValue(reader1["zhiye"])}, city = {SqlValue(reader1["city"])}, mobile = {SqlValue(reader1["mobile"])}, email = {SqlValue(reader1["email"])}, money = {SqlValue(reader1["money"])}, moneyname = {SqlValue(reader1["moneyname"])}, moneyregular = {SqlValue(reader1["moneyregular"])}, RegTime = {SqlValue(reader1["RegTime"])}, LastLoginIP = {SqlValue(reader1["LastLoginIP"])}, LastLoginTime = {SqlValue(reader1["LastLoginTime"])}, LoginTimes = {SqlValue(reader1["LoginTimes"])}, LockUser = {SqlValue(reader1["LockUser"])}, headimg = {SqlValue(reader1["headimg"])}, remark = {SqlValue(reader1["remark"])}, sitename = {SqlValue(reader1["sitename"])}, siteimg = {SqlValue(reader1["siteimg"])}, siteuptip = {SqlValue(reader1["siteuptip"])}, sitedowntip = {SqlValue(reader1["sitedowntip"])}, siteposition = {SqlValue(reader1["siteposition"])}, siterowremark = {SqlValue(reader1["siterowremark"])}, sitelistflag = {SqlValue(reader1["sitelistflag"])}, sitelist = {SqlValue(reader1["sitelist"])}, sitetype = {SqlValue(reader1["sitetype"])}, MaxPerPage_Default = {SqlValue(reader1["MaxPerPage_Default"])}, MaxPerPage_Content = {SqlValue(reader1["MaxPerPage_Content"])}, MaxFileSize = {SqlValue(reader1["MaxFileSize"])}, SaveUpFilesPath = {SqlValue(reader1["SaveUpFilesPath"])}, UpFileType = {SqlValue(reader1["UpFileType"])}, CharFilter = {SqlValue(reader1["CharFilter"])}, UAFilter = {SqlValue(reader1["UAFilter"])}, SessionTimeout = {SqlValue(reader1["SessionTimeout"])}, MailServer = {SqlValue(reader1["MailServer"])}, MailServerUserName = {SqlValue(reader1["MailServerUserName"])}, MailServerPassWord = {SqlValue(reader1["MailServerPassWord"])}, sitemoneyname = {SqlValue(reader1["sitemoneyname"])}, sitespace = {SqlValue(reader1["sitespace"])}, myspace = {SqlValue(reader1["myspace"])}, siteRight = {SqlValue(reader1["siteRight"])}, SidTimeOut = {SqlValue(reader1["SidTimeOut"])}, lvlNumer = {SqlValue(reader1["lvlNumer"])}, lvlTimeImg = {SqlValue(reader1["lvlTimeImg"])}, lvlRegular = {SqlValue(reader1["lvlRegular"])}, myBankMoney = {SqlValue(reader1["myBankMoney"])}, myBankTime = {SqlValue(reader1["myBankTime"])}, chuiNiu = {SqlValue(reader1["chuiNiu"])}, expR = {SqlValue(reader1["expR"])}, endTime = {SqlValue(reader1["endTime"])}, version = {SqlValue(reader1["version"])}, RMB = {SqlValue(reader1["RMB"])}, siteVIP = {SqlValue(reader1["siteVIP"])}, ZoneCount = {SqlValue(reader1["ZoneCount"])}, HangBiaoShi = {SqlValue(reader1["HangBiaoShi"])}, isCheck = {SqlValue(reader1["isCheck"])}, bbsCount = {SqlValue(reader1["bbsCount"])}, bbsReCount = {SqlValue(reader1["bbsReCount"])}, actionTime = {SqlValue(reader1["actionTime"])}, actionState = {SqlValue(reader1["actionState"])} WHERE [userid] = {useridTwo}");
                                            // Appends "02" to the source username. For example, if
                                            // source 100 has username "abc" and target is 200, row
                                            // 200 now holds "abc" and row 100 becomes "abc02", so
                                            // the two rows no longer share a username.
                                            MainBll.UpdateSQL($"UPDATE [user] SET username = '{SqlText(reader1["username"])}02' WHERE [userid] = {useridOne}");
                                            // Moves topics whose book_pub equals the source ID to
                                            // the target ID. Here the source ID is compared as a
                                            // quoted literal.
                                            MainBll.UpdateSQL($"UPDATE [wap_bbs] SET book_pub = {useridTwo} WHERE [book_pub] = '{reader1["userid"]}'");
                                            // Moves reply rows from the source ID to the target ID
                                            // in the same way, with the source ID written
                                            // unquoted.
                                            MainBll.UpdateSQL($"UPDATE [wap_bbsre] SET userid = {useridTwo} WHERE [userid] = {reader1["userid"]}");
                                            // The success text uses the nickname read from the
                                            // source row, which is now also the target row's
                                            // nickname.
                                            Response.Append(reader1["nickname"]+ "ID已成功转移，请登录新ID测试功能");
                                        }
                                        catch (Exception ex)
                                       {
                                        Response.Append("出现异常，提示信息:" + ex.Message);
                                       }
                                    }
                                }
                            }
                            else
                            {
                                // The message ends with "\r\n"; the script shows it unchanged in
                                // the popup.
                                Response.Append($"{useridOne}ID: 不存在\r\n");
                            }
                        }
                    }
                }
            }
            else
            {
                Response.Append("尚未登陆");
            }
            // Writes only the collected message, with no header or footer, because this response
            // is read as plain text by the AJAX call.
            base.Response.Write(Response.ToString());
        }
        private static string SqlText(object value)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal: O'Neil
            // becomes O''Neil. A null value returns null.
            return value?.ToString().Replace("'", "''");
        }
        private static string SqlValue(object value)
        {
            // DBNull becomes the bare keyword NULL; any other value is quoted after escaping, so 5
            // becomes '5' and O'Neil becomes 'O''Neil'.
            return value == DBNull.Value ? "NULL" : "'" + SqlText(value) + "'";
        }
    }
}
