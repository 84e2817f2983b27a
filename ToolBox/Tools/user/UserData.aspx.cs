/*
 * Lets an administrator edit one member's account fields. A request with a uid query value loads
 * that member through a parameterized query and renders a form. The form has read-only site, ID
 * and login fields, editable nickname, password and counters, and radio groups for level, sex and
 * lock state. The button's script serializes the form and posts it with action=addUserData, and
 * Page_Load routes that to AddUserData. AddUserData keeps or hashes the password, runs one
 * parameterized UPDATE keyed on site ID and user ID, and answers in JSON for the script's layer
 * message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Data.SqlClient;
using System.Security.Cryptography;
using ToolBox.Tools._Common;
using BralaRia.ClassManager.Tool;
using System.IO;
using System.Linq;
using ToolBox.Mideria.Dal;

namespace ToolBox.Tools.user
{
    public partial class UserData : Has_Permission
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder Response = new StringBuilder();
            Response.Append(AuthName.Header(userVo.userid.ToString(), "修改会员资料"));
            string action = Request.Form["action"];
            // addUserData writes its own JSON and returns, so no header or footer is mixed into
            // it; any other non-empty action writes only the header and footer. The local Response
            // hides the page property, hence base.Response below.
            if (string.IsNullOrEmpty(action)) { Response.Append(Main()); }
            else if (action == "addUserData") { AddUserData(); return; }
            Response.Append(AuthName.Footer());
            base.Response.Write(Response.ToString());
        }
        public string Main()
        {
            StringBuilder Response = new StringBuilder();
            // With userid zero or less, the page shows only the not-logged-in text, with no form
            // and no script.
            if (userVo.userid > 0)
            {
                Response.Append("<div class=\"tip\"><strong><b>以下是关于会员身份资料修改的一些建议：</b></strong><br/><br/><strong><b>一、安全验证方面</b></strong><br/><strong><b>1.多层验证机制</b></strong><br/><br/>- 在会员申请修改身份资料时，采用多因素认证。除了密码验证，还可以通过发送验证码到会员注册手机或邮箱的方式进行二次验证。例如，当会员修改重要信息如姓名、身份证号等时，要求输入手机验证码，确保是本人操作。<strong><b>2.验证问题</b></strong><br/>- 设置安全问题作为辅助验证手段。这些问题应该是会员在注册时自行设置的个性化问题，答案只有会员自己知道。比如“您小学班主任的名字是什么？”在修改关键资料时，要求会员回答这些问题。<br/><br/><strong><b>二、修改流程方面</b></strong><br/><strong><b>1.记录修改历史</b></strong><br/>- 建立完善的修改记录系统，记录每一次会员身份资料修改的时间、修改的内容以及操作的IP地址等信息。这样可以方便在出现问题时追溯，也有助于监测异常修改行为。<br/><strong><b>2.提醒会员</b></strong><br/>- 在会员成功修改身份资料后，及时向会员发送提醒通知。通知内容包括修改的具体内容、修改时间等，让会员能够清楚自己的账户信息变动情况。<br/><br/><strong><b>三、资料审核方面</b></strong><br/><br/><strong><b>1.人工审核重要信息</b></strong><br/>- 对于涉及敏感信息（如身份证号、银行卡号等）的修改，安排人工审核环节。审核人员需要核对会员提交的修改请求与之前存储的信息是否匹配，以及新信息的真实性和合法性。<br/><br/><strong></div>\r\n");
                // The member to edit comes from the uid query string, not from the posted form;
                // when no row matches, the loop renders no form, but the script and trailing tip
                // are still appended.
                string useridTwo = Request.QueryString["uid"];
                string sql2 = "SELECT * FROM [USER] WHERE USERID = @Uid";
                using (SqlConnection conn2 = new SqlConnection(WapTool._ConnStr))
                {
                    using (SqlCommand cmd2 = new SqlCommand(sql2, conn2))
                    {
                        cmd2.Parameters.AddWithValue("@Uid", useridTwo);
                        conn2.Open();
                        using (SqlDataReader reader2 = cmd2.ExecuteReader())
                        {
                            // One form is rendered per returned row; its siteid and userid fields
                            // are read-only because AddUserData uses them as the WHERE keys of its
                            // update.
                            while (reader2.Read())
                            {
                                Response.Append("<form name=\"f\" action=\"\" method=\"post\">\r\n");
                                Response.Append("<div class=\"klcontent\">\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>他的ID所属网站ID</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"siteid\" placeholder=\"\" value=\"" + reader2["siteid"] + "\" readonly/></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>他的ID</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"userid\" placeholder=\"\" value=\"" + reader2["userid"] + "\" readonly/></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>用户登录名(英/数)</li>\r\n");
                                // The login name is read-only in the page, but it is still posted
                                // and written back unchanged by AddUserData.
                                Response.Append("<li><input type=\"text\" name=\"username\" placeholder=\"\" value=\"" + HttpUtility.HtmlEncode(reader2["username"].ToString()) + "\" readonly/></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>昵称(汉/英/数)</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"nickname\" placeholder=\"\" value=\"" + HttpUtility.HtmlEncode(reader2["nickname"].ToString()) + "\"></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>密码-(英/数)</li>\r\n");
                                // The password box starts empty and is never filled from the row;
                                // an empty submission tells AddUserData to write back the stored
                                // value.
                                Response.Append("<li><input type=\"text\" name=\"password\" placeholder=\"留空不修改\" value=\"\"></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>金币</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"money\" placeholder=\"\" value=\"" + reader2["money"] + "\"></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>经验</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"expR\" placeholder=\"\" value=\"" + reader2["expR"] + "\"></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>RMB</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"RMB\" placeholder=\"\" value=\"" + reader2["RMB"] + "\"></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>存款</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"myBankMoney\"  placeholder=\"\" value=\"" + reader2["myBankMoney"] + "\"></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>在线积时</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"LoginTimes\"  placeholder=\"\" value=\"" + reader2["LoginTimes"] + "\"></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>空间人气</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"ZoneCount\"  placeholder=\"\" value=\"" + reader2["ZoneCount"] + "\"></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"ui\">\r\n");
                                Response.Append("<li>个性签名</li>\r\n");
                                Response.Append("<li><input type=\"text\" name=\"remark\" placeholder=\"\" value=\"" + HttpUtility.HtmlEncode(reader2["remark"].ToString()) + "\"></li>\r\n");
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"line1\">\r\n");
                                Response.Append($"<label for=\"managerlvl\" class=\"col-sm-2 control-label\">权限</label>\r\n");
                                // Each radio value is compared to the stored managerlvl as a
                                // string, so a stored "02" checks 普通. A stored value that matches
                                // none leaves the group unchecked, and serializeArray then posts
                                // no managerlvl field at all.
                                var options1 = new[]
                                {
                                    new { Text = "副超", Value = "00" },
                                    new { Text = "站长", Value = "01" },
                                    new { Text = "普通", Value = "02" },
                                    new { Text = "编辑", Value = "03" },
                                    new { Text = "版主", Value = "04" }
                                };
                                foreach (var option in options1)
                                {
                                    string checkedAttribute = (reader2["managerlvl"].ToString() == option.Value) ? "checked" : "";
                                    Response.Append($@"<label><input type=""radio"" name=""managerlvl"" value=""{option.Value}"" {checkedAttribute}>&nbsp;&nbsp;{option.Text}&nbsp;&nbsp;</label>");
                                }
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"line1\">\r\n");
                                Response.Append($"<label for=\"managerlvl\" class=\"col-sm-2 control-label\">性别</label>\r\n");
                                var options2 = new[]
                                {
                                    new { Text = "女", Value = "0" },
                                    new { Text = "男", Value = "1" }
                                };
                                foreach (var option in options2)
                                {
                                    // Stored sex "0" checks 女 and "1" checks 男; any other stored
                                    // text leaves both unchecked.
                                    string checkedAttribute = (reader2["sex"].ToString() == option.Value) ? "checked" : "";
                                    Response.Append($@"<label><input type=""radio"" name=""sex"" value=""{option.Value}"" {checkedAttribute}>&nbsp;&nbsp;{option.Text}&nbsp;&nbsp;</label>");
                                }
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"line1\">\r\n");
                                Response.Append($"<label for=\"managerlvl\" class=\"col-sm-2 control-label\">是否</label>\r\n");
                                // The lock group is posted as lockUser; AddUserData reads
                                // LockUser, which Request.Form still finds because its keys are
                                // compared without regard to case.
                                var options3 = new[]
                                {
                                    new { Text = "正常", Value = "0" },
                                    new { Text = "锁定", Value = "1" }
                                };
                                foreach (var option in options3)
                                {
                                    string checkedAttribute = (reader2["lockUser"].ToString() == option.Value) ? "checked" : "";
                                    Response.Append($@"<label><input type=""radio"" name=""lockUser"" value=""{option.Value}"" {checkedAttribute}>&nbsp;&nbsp;{option.Text}&nbsp;&nbsp;</label>");
                                }
                                Response.Append("</div>\r\n");
                                Response.Append("<div class=\"button-group\">\r\n");
                                // The button is type button, so the form is only ever sent by the
                                // script below.
                                Response.Append("<button type=\"button\" id=\"blockid\"  class=\"right-button\"/>立刻执行</button>\r\n");
                                Response.Append("</div></div>\r\n");
                                Response.Append("</form>\r\n");
                            }
                        }
                    }
                }
                // The script turns the serialized form into a plain object with one value per
                // name, so a later duplicate name overwrites an earlier one. It checks that userid
                // is present, posts the object with action=addUserData expecting JSON, and shows
                // response.message; the status field is never read.
                Response.Append(@"<script> $(function() { function sendAjaxRequest(action, formData) { $.ajax({ url: 'UserData.aspx', type: 'POST', data: $.extend({ action: action }, formData), async: true, dataType: 'json', success: function(response) { layer.msg(response.message, { time: 1500, anim: 6 }); }, error: function(xhr, status, error) { layer.msg('未知错误！请检查......', { time: 3000, anim: 6 }); } }); } $('.button-group button#blockid').click(function() {
var form = $(this).closest('form');
var formData = form.serializeArray();
var formDataObj = {};
$.each(formData, function(index, item) {
formDataObj[item.name] = item.value;
});
// 检查userid是否已填写
if (!formDataObj.userid) {
layer.tips('请输入一个用户ID', '#userid', { tips: [1, '#0FA6D8'] });
return;
}
sendAjaxRequest('addUserData', formDataObj);
});
});
</script>");
                Response.Append("<div class=\"tip\"><b>2.系统自动核对格式</b></strong><br/>- 对于一些有固定格式要求的信息，如电话号码、邮编等，系统应该自动核对会员输入的格式是否正确。如果格式错误，及时提醒会员重新输入。</div>\r\n");
            }
            else
            {
                Response.Append("尚未登陆");
            }
            return Response.ToString();
        }
        /// <summary>
        /// Updates one member from the posted form and writes a JSON object with status and
        /// message. A missing or "0" userid stops before any database work. Otherwise one
        /// connection serves both the password read and the update, and any exception becomes a
        /// message with its text HTML-encoded.
        /// </summary>
        public void AddUserData()
        {
            StringBuilder Response = new StringBuilder();
            // Fields arrive as strings and are bound as string parameters with no checks here; the
            // read-only siteid and userid decide which row is updated.
            string siteid = Request.Form["siteid"];
            string userid = Request.Form["userid"];
            string nickname = Request.Form["nickname"];
            string username = Request.Form["username"];
            string password = Request.Form["password"];
            string money = Request.Form["money"];
            string expR = Request.Form["expR"];
            string RMB = Request.Form["RMB"];
            string myBankMoney = Request.Form["myBankMoney"];
            string LoginTimes = Request.Form["LoginTimes"];
            string ZoneCount = Request.Form["ZoneCount"];
            string remark = Request.Form["remark"];
            string managerlvl = Request.Form["managerlvl"];
            string sex = Request.Form["sex"];
            string LockUser = Request.Form["LockUser"];
            // HasUserId only rejects an empty or "0" userid; that reply reuses the not-logged-in
            // text.
            if (!HasUserId(userid))
            {
                Response.Append("{\"status\":\"error\",\"message\":\"尚未登陆\"}");
            }
            else
            {
                string sql = "UPDATE [USER] SET username = @Uusername, nickname = @Nickname, password = @Password, money = @Money, expR = @ExpR, RMB = @RMB, myBankMoney = @MyBankMoney, LoginTimes = @LoginTimes, ZoneCount = @ZoneCount, remark = @Remark, managerlvl = @Managerlvl, sex = @Sex, LockUser = @LockUser WHERE siteid = @ConditionValue AND userid = @Userid";
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    try
                    {
                        conn.Open();
                        // The stored password is read first so that an empty password field can
                        // write the same value back, letting one UPDATE statement cover both
                        // cases.
                        string selectPasswordSql = "SELECT password FROM [USER] WHERE siteid = @SiteId AND userid = @UserId";
                        using (SqlCommand selectPasswordCmd = new SqlCommand(selectPasswordSql, conn))
                        {
                            selectPasswordCmd.Parameters.AddWithValue("@SiteId", siteid);
                            selectPasswordCmd.Parameters.AddWithValue("@UserId", userid);
                            object passwordResult = selectPasswordCmd.ExecuteScalar();
                            // ExecuteScalar returns null when no row matches siteid and userid,
                            // and the as cast yields null for a DBNull value, so in either case
                            // currentPassword is null.
                            string currentPassword = passwordResult as string;
                            // 如果传入的password为空，则保持原密码不变
                            string newPasswordToUse = password;
                            if (string.IsNullOrEmpty(newPasswordToUse))
                            {
                                newPasswordToUse = currentPassword;
                            }
                            else
                            {
                                // A new password is stored as 16 lowercase hex characters: the MD5
                                // of its UTF-8 bytes as 32 hex digits, keeping the characters from
                                // index 8 through 23. For "admin", the digest
                                // 21232f297a57a5a743894a0e4a801fc3 gives 7a57a5a743894a0e.
                                using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                                {
                                    byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(newPasswordToUse);
                                    byte[] hashBytes = md5.ComputeHash(inputBytes);
                                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                    foreach (byte hashByte in hashBytes)
                                    {
                                        sb.Append(hashByte.ToString("x2"));
                                    }
                                    newPasswordToUse = sb.ToString().Substring(8, 16);
                                }
                            }
                            // The update is keyed on both siteid and userid from the form, so a
                            // pair that matches no row changes nothing and reports zero affected
                            // rows.
                            using (SqlCommand updateCmd = new SqlCommand(sql, conn))
                            {
                                updateCmd.Parameters.AddWithValue("@Uusername", username);
                                updateCmd.Parameters.AddWithValue("@Nickname", nickname);
                                updateCmd.Parameters.AddWithValue("@Password", newPasswordToUse);
                                updateCmd.Parameters.AddWithValue("@Money", money);
                                updateCmd.Parameters.AddWithValue("@ExpR", expR);
                                updateCmd.Parameters.AddWithValue("@RMB", RMB);
                                updateCmd.Parameters.AddWithValue("@MyBankMoney", myBankMoney);
                                updateCmd.Parameters.AddWithValue("@LoginTimes", LoginTimes);
                                updateCmd.Parameters.AddWithValue("@ZoneCount", ZoneCount);
                                updateCmd.Parameters.AddWithValue("@Remark", remark);
                                updateCmd.Parameters.AddWithValue("@Managerlvl", managerlvl);
                                updateCmd.Parameters.AddWithValue("@Sex", sex);
                                updateCmd.Parameters.AddWithValue("@LockUser", LockUser);
                                updateCmd.Parameters.AddWithValue("@ConditionValue", siteid);
                                updateCmd.Parameters.AddWithValue("@Userid", userid);
                                int rowsAffected = updateCmd.ExecuteNonQuery();
                                // The page script shows only the message, so the affected-row
                                // count is what separates an applied update (1 when one row
                                // matched) from a miss (0).
                                Response.Append("{\"status\":\"error\",\"message\":\"更新成功，受影响的行数: " + rowsAffected + "\"}");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception text is HTML-encoded before going into the JSON message,
                        // which the script then hands to layer.msg.
                        Response.Append("{\"status\":\"error\",\"message\":\"发生错误：" + HttpUtility.HtmlEncode(ex.Message) + "\"}");
                    }
                }
            }
            // The JSON content type matches the script's dataType json, so jQuery parses the reply
            // before the success handler reads message.
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(Response.ToString());
        }
        /// <summary>
        /// Accepts any non-empty userid other than the literal "0"; values such as "abc" or "-1"
        /// pass, and the update then matches no row or fails on conversion.
        /// </summary>
        private bool HasUserId(string userid)
        {
            return !string.IsNullOrEmpty(userid) && userid != "0";
        }
    }
}
