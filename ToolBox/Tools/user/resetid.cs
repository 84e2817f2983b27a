/*
 * Serves a page that resets the identity seed of a chosen table. A plain load renders a tip, a
 * form with preset table radios and a free-text table name, and a script that posts action
 * "replyContent" back to ResetID.aspx. ReplyContent prefers the typed name over the radio choice
 * and parses the seed. It then runs DBCC CHECKIDENT with RESEED through MainBll.UpdateSQL and
 * replies with a small JSON object whose message the script shows in a popup.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;

namespace ToolBox.Tools.user
{
    public class ResetID : _Common.Has_Permission
    {
        /// <summary>
        /// The replyContent branch returns before the header is written, so its reply is bare JSON;
        /// any other non-empty action yields only the header and footer.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder responseBuilder = new StringBuilder();
            responseBuilder.Append(_Common.AuthName.Header(userVo.userid.ToString(), "修改起始id"));
            // Auth("6") is added as a Literal control only on the first, non-postback request.
            var auth = ToolBox.Tools._Common.AuthName.Auth("6");
            if (!IsPostBack)
            {
                Literal header = new Literal();
                header.Text = auth;
                this.Controls.Add(header);
            }
            string action = Request.Form["action"];
            if (string.IsNullOrEmpty(action))
            {
                responseBuilder.Append(Main());
            }
            else if (action == "replyContent")
            {
                ReplyContent();
                return;
            }
            responseBuilder.Append(_Common.AuthName.Footer());
            Response.Write(responseBuilder.ToString());
        }
        public string Main()
        {
            StringBuilder stringBuilder = new StringBuilder();

            if (userVo.userid > 0)
            {
                stringBuilder.Append("<div class=\"tip\">《<b>关于网站栏目重置id的说明</b>》<br/>亲爱的用户们，为了优化网站性能与管理，我们将对部分网站栏目进行id重置操作。<br/>此次重置旨在让栏目数据的组织与调用更加高效、精准。在重置过程中，可能会短暂影响相关栏目的展示与链接指向，但我们会竭力缩短这一影响时长。<br/>请放心，栏目内已发布的内容不会丢失或被更改，仅是id标识重新编排。若您在操作完成后发现部分页面显示异常，可尝试刷新页面或清除浏览器缓存。感谢您的理解与支持，我们会持续完善网站体验。</div>\r\n");
                stringBuilder.Append("<form action=\"\" method=\"post\">\r\n");
                stringBuilder.Append("<div class=\"line1\"><label class=\"col-sm-2 control-label\">支持表名</label>\r\n");
                stringBuilder.Append("<label class=\"radio-inline\"><input type=\"radio\" name=\"table\" id=\"table\" value=\"user\" checked>user</label>\r\n");
                stringBuilder.Append("<label class=\"radio-inline\"><input type=\"radio\" name=\"table\" id=\"table\" value=\"class\">class</label>\r\n");
                stringBuilder.Append("<label class=\"radio-inline\"><input type=\"radio\" name=\"table\" id=\"table\" value=\"wap_bbs\">wap_bbs</label>\r\n");
                stringBuilder.Append("<label class=\"radio-inline\"><input type=\"radio\" name=\"table\" id=\"table\" value=\"wap_bbsre\">wap_bbsre</label></DIV>\r\n");
                stringBuilder.Append("<div class=\"klcontent\">\r\n");
                stringBuilder.Append("<div class=\"form-group-info\">\r\n");
                stringBuilder.Append("<label for=\"input3\">表名:</label>\r\n");
                stringBuilder.Append("<input type=\"text\" id=\"tableName\" name=\"tableName\" vale=\"\" placeholder=\"表名\" style='width:30%'>\r\n");
                stringBuilder.Append("</div>\r\n");
                stringBuilder.Append("<div class=\"form-group-info\">\r\n");
                stringBuilder.Append("<label for=\"input3\">起始ID:</label>\r\n");
                // The script refuses an empty startingId before posting, and ReplyContent
                // validates it again on the server.
                stringBuilder.Append("<input type=\"text\" id=\"startingId\" name=\"startingId\" vale=\"\" placeholder=\"起始ID\"required style='width:30%'>\r\n");
                stringBuilder.Append("</div>\r\n");
                stringBuilder.Append("<div class=\"button-group\">\r\n");
                stringBuilder.Append("<button type=\"button\" id=\"gclear\"  class=\"right-button\">点击我</button>\r\n");
                stringBuilder.Append("</div>\r\n");
                stringBuilder.Append("</div>\r\n");
                stringBuilder.Append("</form>\r\n");
                stringBuilder.Append("<div class=\"tip\">自定义:(优先,填写以后上面的选择无效，起始ID(如:10000，那么新的将从10001开始)*:</div>\r\n");
                // The script sends both the typed name and the checked radio, and the server
                // decides between them. The success handler reads response.message, so every reply
                // must be JSON with a message field; on failure the raw responseText is shown.
                stringBuilder.Append("<script>\r\n" +
"$(function() {\r\n" +
"    function sendAjaxRequest(action, data) {\r\n" +
"        $.ajax({\r\n" +
"     url: 'ResetID.aspx',  \r\n" +
"        type: \"POST\",\r\n" +
"            data: $.extend({action: action}, data),\r\n" +
"            async: true,\r\n" +
"            dataType: \"json\",\r\n" +
"            success: function(response) {\r\n" +
"                layer.msg(response.message, {time: 1500, anim: 6});\r\n" +
"            },\r\n" +
"            error: function(xhr, status, error) {\r\n" +
              "var errorMessage = xhr.responseText || \"未知错误！请检查......\";" +
"layer.msg(errorMessage, { time: 3000, anim: 6});}\r\n" +
"        });\r\n" +
"    }\r\n" +
"   $(\".button-group button#gclear\").click(function() {\r\n" +
"        var startingId = $('#startingId').val();\r\n" +
"     var tableName = $('#tableName').val();\r\n" +
"     var table = document.querySelector('input[name=\"table\"]:checked').value;\r\n" +
"     var elm = $(this);\r\n" +
"         var form = elm.parents('form');\r\n" +
"    if (!startingId){\r\n" +
"        layer.tips('请输入一个用户ID', '#startingId', {tips: [1, '#0FA6D8']}); \r\n" +
"        return;\r\n" +
"    }\r\n" +
"        sendAjaxRequest('replyContent', {startingId: startingId, tableName: tableName, table: table});\r\n" +
"    });\r\n" +
" });\r\n" +
"</script>");
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Returns true for null, empty or whitespace-only text, scanning until the first
        /// non-whitespace character; e.g. "  " gives true and " a" gives false at the second
        /// character.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string value)
        {
            if (value == null) return true;
            for (int i = 0; i < value.Length; i++)
            {
                if (!char.IsWhiteSpace(value[i])) return false;
            }
            return true;
        }
        public void ReplyContent()
        {
            StringBuilder responseBuilder = new StringBuilder();
            string tableName = Request.Form["tableName"];
            // The typed name wins unless it is blank; e.g. an empty tableName with the radio set
            // to "class" gives table "class".
            string table = IsNullOrWhiteSpace(tableName) ? Request.Form["table"] : tableName;
            string startingId = Request.Form["startingId"];

            if (!(userVo.userid > 0))
            {
                // The status field is "success" here, but the script only displays the message, so
                // the user sees the login notice.
                responseBuilder.Append("{\"status\":\"success\",\"message\":\"尚未登陆\"}");
            }
            else if (!long.TryParse(startingId, out long seed))
            {
                responseBuilder.Append("{\"status\":\"error\",\"message\":\"起始ID无效\"}");
            }
            else
            {
                // Single quotes in the name are doubled so it stays inside the quoted literal,
                // e.g. O'x becomes 'O''x'. A null table becomes an empty string, and seed is
                // written as the digits of the parsed long.
                string sqlCommand = "DBCC CHECKIDENT ('" + (table ?? "").Replace("'", "''") + "', RESEED, " + seed + ")";
                try
                {
                    MainBll.UpdateSQL(sqlCommand);
                    responseBuilder.Append("{\"status\":\"success\",\"message\":\"重置栏目ID成功\"}");
                }
                catch (Exception ex)
                {
                    // A missing table is recognised by the "Invalid object name" text in the
                    // exception message; any other error echoes ex.Message in the reply.
                    if (ex.Message.Contains("Invalid object name"))
                    {
                        responseBuilder.Append("{\"status\":\"error\",\"message\":\"找不到名为 \"" + table + "\" 的表或对象。请检查系统目录。\"}");
                    }
                    else
                    {
                        responseBuilder.Append("{\"status\":\"error\",\"message\":\"执行 SQL 命令时出错: " + ex.Message + "\"}");
                    }
                }
            }
            // The JSON content type matches the script's dataType "json", so jQuery parses the
            // reply and the success handler can read message.
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(responseBuilder.ToString());
        }
    }
}
