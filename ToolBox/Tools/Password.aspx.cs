/*
 * Provides a page with two forms. One sets a user's password once a posted verification code
 * matches a fixed value, and the other sets a user's LockUser flag. Main renders both forms and
 * their jQuery scripts, which post to password.aspx with action=update or action=radio in the
 * query string. Page_Load routes those requests to Update and Radio. Both handlers write a JSON
 * object with a msg field and then call Response.End, so the header that Page_Load buffered is
 * never sent on those paths. Only a SqlException returns text for Page_Load to wrap in HTML.
 */
using BralaRia.ClassManager.Tool;
using BralaRia.WebSite;
using System;
using System.Data.SqlClient;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using System.Linq;
using ToolBox.Tools._Common;

namespace ToolBox.Tools
{
    public class Password : PageWap
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            string title = "修改密码";
            // The header is buffered before dispatching, and it is written only if the chosen
            // branch returns normally.
            sb.Append(AuthName.Header(userVo.userid.ToString(), title));
            string action = Request.QueryString["action"];

            if (string.IsNullOrEmpty(action))
            {
                sb.Append(Main());
            }
            else if (action == "update")
            {
                // For the update action, the three values come from the POST body, although the
                // action itself is in the query string.
                string code = Request.Form["code"];
                string userids = Request.Form["userid"];
                string password = Request.Form["password"];
                sb.Append(Update(code,userids,  password));
            }
            else if (action == "radio")
            {
                sb.Append(Radio());
            }
            // Reached for the form view and whenever a handler returns normally; an unknown action
            // gets only the header and footer.
            sb.Append(AuthName.Footer());
            Response.Write(sb.ToString());
        }
        public string  Main()
        {
            var sb = new StringBuilder();
      
            sb.Append("<div class=\"tip\"><strong>温馨提示：建议修改密码</strong>\r\n\r\n尊敬的用户：\r\n\r\n近期网络安全事件频发，为了您的账户安全，我们善意提醒您及时更改自己的示例站账户密码，尤其是账户密码设置比较简单的会员朋友，建议将密码修改为英文字符+数字的组合形式，避免您的账户财产遭遇损失。</div>\r\n");

            sb.Append("<form name=\"f\" action=\"\" method=\"post\">\r\n");
                sb.Append("<div class=\"klcontent\">\r\n");
                sb.Append("<div class=\"form-group-info\">\r\n");
                        sb.Append("<label for=\"input3\">验证码:</label>\r\n");
                        sb.Append("<input type=\"text\" id=\"code\" name=\"code\" value=\"\" placeholder=\"输入验证码\">\r\n");
                sb.Append("</div>\r\n");
                sb.Append("<div class=\"form-group-info\">\r\n");
                        sb.Append("<label for=\"input3\">ID:</label>\r\n");
                        sb.Append("<input type=\"text\" id=\"userid\" name=\"userid\" value=\"\" placeholder=\"输入用户ID\">\r\n");
                sb.Append("</div>\r\n");
                sb.Append("<div class=\"form-group-info\">\r\n");
                        sb.Append("<label for=\"input3\">密码:</label>\r\n");
                        sb.Append("<input type=\"text\" id=\"password\" name=\"password\" value=\"\" placeholder=\"输入新密码\">\r\n");
                sb.Append("</div>\r\n");
                sb.Append("<div class=\"button-group\">\r\n");
                        sb.Append("<button type=\"button\" id=\"mideria_mmxg\" class=\"right-button\">立刻执行</button>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</div>\r\n");
            sb.Append("</form>\r\n");
            
           sb.Append("<div class=\"tip\"><b>密码至关重要，它是网站在互联网的专属标识与入口，关乎品牌形象、用户访问便捷性及网站可信度，对吸引流量、开展业务和提升搜索引擎排名等都有着关键影响。</b></div>\r\n");

            // The radio values are inverted on save. Value "1" (labelled 0) stores 0, and value
            // "0" (labelled 1) stores 1, so each label shows the LockUser value that will be
            // stored. The checked default is empty, and Radio rejects it without touching the
            // database.
            sb.Append("<div class=\"klcontent\">\r\n  <div class=\"line1\">网站或用户锁定</div>\r\n" +
                 "<form action=\"\" method=\"post\">\r\n" +
                 "<div class=\"tip\">\r\n" +
                        "<strong>输入ID点击确定即可</strong>\r\n" +
                 "   </div>\r\n" +
                 "<div class=\"form-group-info\">\r\n" +
                    "<label for=\"input3\">ID:</label>\r\n" +
                    "<input type=\"text\" id=\"uid\" name=\"uid\" value=\"1002\" placeholder=\"输入用户ID\">\r\n" +
                 "   </div>\r\n" +
                 "<div class=\"checkbox\">\r\n" +
                     "<label><input type=\"radio\" id=\"LockUser1\" name=\"LockUser\" value=\"\" checked> 默认为空</label>\r\n" +
                     "<label><input type=\"radio\" id=\"LockUser2\" name=\"LockUser\" value=\"1\"> 0_正常 </label>\r\n" +
                     "<label><input type=\"radio\" id=\"LockUser3\" name=\"LockUser\" value=\"0\"> 1_锁定</label>\r\n" +
                 "   </div>\r\n" +
                 "<div class=\"button-group\">\r\n" +
                     "<button type=\"button\" id=\"gLockUser\" class=\"right-button\">确定操作</button>\r\n" +
                 "   </div>\r\n" +
                 " </form>\r\n" +
              "</div>");

            sb.Append("<script>\r\n");
            sb.Append("$(function() {\r\n");
            // Posts the checked radio value with the uid and expects JSON back, whose msg is shown
            // with layer.msg.
            sb.Append("$(\".button-group button#gLockUser\").click(function(){\r\n");
            sb.Append("var LockUser = document.querySelector('input[name=\"LockUser\"]:checked').value;\r\n");
            sb.Append("var uid=$('#uid').val();\r\n");

            sb.Append("$.ajax({\r\n");
            sb.Append("url: 'password.aspx?action=radio',\r\n");
            sb.Append("type: \"post\",\r\n");
            sb.Append("data:{LockUser: LockUser, uid: uid},\r\n");
            sb.Append("async: true,\r\n");
            sb.Append("dataType: \"json\",\r\n");
            sb.Append("success: (data) => {\r\n");
            sb.Append("layer.msg(data.msg,{time:1500,anim:6});\r\n");
            sb.Append("}\r\n");
            sb.Append("});\r\n");
            sb.Append("});})\r\n");
            sb.Append("</script>\r\n");

            sb.Append("<script>\r\n");
            
            
            sb.Append("$(function() {\r\n");
            sb.Append("$(\".button-group button#mideria_mmxg\").click(function(){\r\n");
            sb.Append("var code=$('#code').val();\r\n");
            sb.Append("var password=$('#password').val();\r\n");
            sb.Append("var userid=$('#userid').val();\r\n");

            // These browser checks only stop empty fields; the code itself is compared on the
            // server in Update.
            sb.Append("if (!code) {\r\n");
            sb.Append("layer.tips('安全验证码不能为空', '#code', {tips: [1, '#0FA6D8']});\r\n");
            sb.Append("return;\r\n");
            sb.Append("}\r\n");
            sb.Append("if (!userid) {\r\n");
            sb.Append("layer.tips('ID不能为空', '#userid', {tips: [1, '#0FA6D8']});\r\n");
            sb.Append("return;\r\n");
            sb.Append(" }\r\n");
            sb.Append("if (!password) {\r\n");
            sb.Append("layer.tips('密码不能为空', '#password', {tips: [1, '#0FA6D8']});\r\n");
            sb.Append("return;\r\n");
            sb.Append("}\r\n");
           
           
            sb.Append("$.ajax({\r\n");
            sb.Append("url: 'password.aspx?action=update',\r\n");
            sb.Append("type: \"post\",\r\n");
            sb.Append("data:{code:code,password:password,userid:userid},\r\n");
            sb.Append("async: true,\r\n");
            sb.Append("dataType: \"json\",\r\n");
            sb.Append("success: (data) => {\r\n");
            sb.Append("layer.msg(data.msg,{time:1500,anim:6});\r\n");
            sb.Append("}\r\n");
            sb.Append("});\r\n");

            sb.Append("});})\r\n");


            sb.Append("</script>\r\n");

            return sb.ToString();
        }


        public string Update(string code, string userid, string password)
        {
            StringBuilder sb = new StringBuilder();

            // Only an exact, case-sensitive match of the posted code lets the update continue. A
            // mismatch writes a JSON msg, and Response.End stops the request before any connection
            // is opened.
            string Db_code = "YOUR_SECURITY_CODE";
            if (code != Db_code)
            {
                string message = "安全验证码不正确！"; // 构建 JSON 响应
                var serializer = new JavaScriptSerializer();
                var json = new Dictionary<string, string> { { "msg", message } };
                Response.ContentType = "application/json";
                Response.Write(serializer.Serialize(json));
                Response.End();
            }
            using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
            {
                conn.Open();
                //md5加密
                using (MD5 md5Hash = MD5.Create())
                {
                    // 将字符串转换为byte[]并计算哈希值
                    byte[] data = Encoding.UTF8.GetBytes(password);
                    byte[] hashBytes = md5Hash.ComputeHash(data);

                    // 将hash值转换为16进制字符串
                    StringBuilder sBuilder = new StringBuilder();
                    foreach (byte hashByte in hashBytes)
                    {
                        sBuilder.Append(hashByte.ToString("x2"));
                    }
                    // The x2 format gives 32 lowercase hex characters. Substring(8, 16) keeps
                    // characters 9 through 24, the middle half of the digest, and that
                    // 16-character string is what goes into user.password.
                    string pwdHash = sBuilder.ToString().Substring(8, 16);
                    string updateSql = @"UPDATE [user]
                        SET password = @Password
                        WHERE userid = @UserId";
                    using (SqlCommand cmd = new SqlCommand(updateSql, conn))
                    {
                        // userid is passed as the posted string, and SQL Server converts it when
                        // comparing it with the column.
                        cmd.Parameters.AddWithValue("@UserId", userid);
                        cmd.Parameters.AddWithValue("@Password", pwdHash);
                        try
                        {
                            // The affected-row count is not read, so the success JSON is sent
                            // whether or not a user matched.
                            cmd.ExecuteNonQuery();
                            string message = "密码更新成功！"; // 构建 JSON 响应
                            var serializer = new JavaScriptSerializer();
                            var json = new Dictionary<string, string> { { "msg", message } };
                            Response.ContentType = "application/json";
                            Response.Write(serializer.Serialize(json));
                            Response.End();

                        }
                        catch (SqlException ex)
                        {
                            // A SqlException returns its text to Page_Load, which sends it between
                            // the HTML header and footer rather than as JSON.
                            sb.Append("SQL错误: " + ex.Message);
                        }
                    }
                }
            }
            return sb.ToString();
        }
        public string Radio()
        {
            StringBuilder sb = new StringBuilder();
            // chosen is false for the empty default radio, so that case writes only a prompt. A
            // missing or non-numeric uid parses to 0.
            bool chosen = int.TryParse(Request.Form["LockUser"], out int LockUser);
            int.TryParse(Request.Form["uid"], out int euid);
            if (!chosen)
            {
                var noChoiceSerializer = new JavaScriptSerializer();
                var noChoiceJson = new Dictionary<string, string> { { "msg", "请选择锁定或解锁" } };
                Response.ContentType = "application/json";
                Response.Write(noChoiceSerializer.Serialize(noChoiceJson));
                Response.End();
                return sb.ToString();
            }
            using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
            {
                conn.Open();
                string updateSql = @"UPDATE [user]
                    SET LockUser = @LockUser
                    WHERE userid = @UserId";
                using (SqlCommand cmd = new SqlCommand(updateSql, conn))
                {
                    cmd.Parameters.AddWithValue("@UserId", euid);
                    // 1 - LockUser stores the opposite of the posted value: posted 1 stores 0,
                    // posted 0 stores 1, and a posted 2 would store -1.
                    cmd.Parameters.AddWithValue("@LockUser", 1 - LockUser);
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // The message follows the posted value: 1, which stores 0, reports an
                        // unlock, and any other value reports a lock.
                        string message = LockUser == 1 ? "解锁成功" : "锁定成功"; // 构建 JSON 响应

                        var serializer = new JavaScriptSerializer();
                        var json = new Dictionary<string, string> { { "msg", message } };
                        Response.ContentType = "application/json";
                        Response.Write(serializer.Serialize(json));
                        Response.End();
                    }
                    catch (SqlException ex)
                    {
                        sb.Append("SQL错误: " + ex.Message);
                    }
                }
            }
            return sb.ToString();
        }

    }



}
