/*
 * Manages a shared list of reply phrases stored in mideria_reply_words. Page_Load dispatches on
 * the posted action field. With no action, Main renders the page, listing every phrase newest
 * first with a delete link and the script that drives it. The script posts addReplyreplyValue or
 * deleteReplyreplyValue back to this page, which AddReplyreplyValue and DeleteReplyreplyValue
 * handle. Both reply with a small JSON object holding status and message.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BralaRia.ClassManager.Tool;

namespace ToolBox.Tools.bbs
{
    public class Book_bbsre : Tools._Common.Has_Permission
    {
        /// <summary>
        /// The action comes from the posted form, not the query string. An action value matching
        /// neither name writes nothing.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string action = Request.Form["action"];
            if (string.IsNullOrEmpty(action))
            {
                Main();
            }
            else if (action == "addReplyreplyValue")
            {
                AddReplyreplyValue();
            }
            else if (action == "deleteReplyreplyValue")
            {
                DeleteReplyreplyValue();
            }
        }
        public void Main()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Tools._Common.AuthName.Header(userVo.userid.ToString(), "回复语设置"));
            // The Auth result is added to the page's controls as literal markup, and only when the
            // request is not a postback.
            string auth = Tools._Common.AuthName.Auth("5");
            if (!IsPostBack){
                // 创建 LiteralControl 并将字符串内容注入到页面
                var literalControl = new LiteralControl(auth);
                this.Controls.Add(literalControl);
            }
            if (userVo.userid > 0)
            {
                stringBuilder.Append("<div class=\"tip\"><b>《积极参与网站回帖的好处，超乎你想象！》</b><br/><br/>嘿，在网站上积极回帖可是好处多多呀！<br/><br/>首先，能拓展知识视野哦。当你回复别人的帖子时，往往需要深入思考相关话题，这过程中可能会查阅资料、分析不同观点，不知不觉就学到了好多新东西呢。而且还能从其他网友的回帖里获取到各种独特见解，就像打开了一扇扇知识的新大门。<br/><br/>再者，能结交志同道合的朋友呀。通过回帖互动，发现和自己兴趣相投的人，大家一起热烈讨论，一来二去就建立起了友谊，说不定还能在现实生活中相聚，一起畅谈那些共同热爱的事儿呢。<br/><br/>还有哦，提升自己的表达能力也是妥妥的。回帖得把自己的想法清晰、有条理地表达出来吧，这不断锻炼的过程会让你越来越会说话，文字功底也越来越扎实，无论是在网络世界还是现实生活中，与人交流都更得心应手啦。<br/><br/>而且呀，积极回帖也能让你在网站上更有存在感呢。你的精彩回帖可能会被很多人点赞、关注，成为大家眼中的“回帖小能手”，那种被认可的感觉真的很棒哟。<br/><br/>所以呀，别犹豫啦，赶紧积极参与网站回帖吧，收获满满的惊喜哦！</div>\r\n");
                stringBuilder.Append("<form action=\"\" method=\"post\">\r\n");
                stringBuilder.Append("<div class=\"input-container\">\r\n");
                stringBuilder.Append("<span><span class=\"left-text\">回复语</span></span>\r\n");
                stringBuilder.Append("<input class=\"input-box\" id=\"replyValue\" name=\"replyValue\" placeholder=\"回复语内容\" required/>\r\n");
                stringBuilder.Append("<button type=\"button\" id=\"clear-button\" class=\"clear-button\"><span class=\"submit-button\">提交</span></button>\r\n");
                stringBuilder.Append("</div>\r\n");
                stringBuilder.Append("</form>\r\n");

                // One helper posts the action name merged with its data to this page and shows
                // response.message. The submit button requires non-empty text first, and each
                // delete link sends its own id attribute. Nothing reloads the list afterwards, so
                // changes appear only when the page is loaded again.
                stringBuilder.Append("<script>\r\n$(function() {\r\n    function sendAjaxRequest(action, data) {\r\n        $.ajax({\r\n     url: 'Book_bbsre.aspx',  \r\n        type: \"POST\",\r\n            data: $.extend({action: action}, data),\r\n            async: true,\r\n            dataType: \"json\",\r\n            success: function(response) {\r\n                layer.msg(response.message, {time: 1500, anim: 6});\r\n            },\r\n            error: function(xhr, status, error) {\r\n                layer.msg('未知错误！请检查...... ', {time: 3000, anim: 6});\r\n            }\r\n        });\r\n    }\r\n   $(\".input-container button#clear-button\").click(function() {\r\n        var replyValue = $('#replyValue').val();\r\n    var elm = $(this);\r\n        var form = elm.parents('form');\r\n    if (!replyValue){\r\n        layer.tips('请输入内容', '#replyValue', {tips: [1, '#0FA6D8']}); \r\n        return;\r\n    }\r\n        sendAjaxRequest('addReplyreplyValue', {replyValue: replyValue});\r\n    });\r\n $(\".container-text a.smalltext\").click(function() {\r\nvar id = $(this).attr('id'); sendAjaxRequest('deleteReplyreplyValue', {id: id}); });\r\n});\r\n</script>");
                stringBuilder.Append("<div class=\"replyValue\">\r\n");
                // Reads every row in the table, newest id first, with no per-user filter.
                string query = $"select * from [mideria_reply_words] ORDER BY [id] DESC";
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    conn.Open();
                    using (SqlCommand command = new SqlCommand(query, conn))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {

                                // The phrase is HTML-encoded for display. The link's id attribute
                                // holds the row id that the delete script posts.
                                stringBuilder.Append("<div class=\"container-text\"><span class=\"list\"><iA>" + reader["id"].ToString() + "</iA></span>" + HttpUtility.HtmlEncode(reader["replyValue"].ToString()) + "<p class=\"right\"><a class=\"smalltext\" id=" + reader["id"].ToString() + ">删除</a></p></div>\r\n");
                            }
                        }
                    }
                    stringBuilder.Append("</div>\r\n");
                }
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            stringBuilder.Append(Tools._Common.AuthName.Footer());
            Response.Write(stringBuilder.ToString());
        }

        /// <summary>
        /// When no user is signed in, this replies with a JSON error instead of redirecting, and
        /// the page's script shows that message.
        /// </summary>
        public void AddReplyreplyValue()
        {
            StringBuilder stringBuilder = new StringBuilder();
            string replyValue = HttpContext.Current.Request.Form["replyValue"];
            int userId = (int)(userVo.userid);
            if (userId <= 0)
            {
                stringBuilder.Append("{\"status\":\"error\",\"message\":\"尚未登陆\"}");
                HttpContext.Current.Response.ContentType = "application/json";
                HttpContext.Current.Response.Write(stringBuilder.ToString());
                return;
            }
            try
            {
                // 连接数据库并插入新数据
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    conn.Open();
                    // The text goes in through parameters, and openValue is always stored as "1".
                    string query = "INSERT INTO [dbo].[mideria_reply_words] ([replyValue],[openValue]) VALUES (@replyValue, @openValue)";
                    using (SqlCommand cmd = new SqlCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue("@replyValue", replyValue);
                        cmd.Parameters.AddWithValue("@openValue", "1");
                        cmd.ExecuteNonQuery();
                        stringBuilder.Append("{\"status\":\"success\",\"message\":\"新增成功\"}");
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is HTML-encoded and placed inside the JSON message string.
                stringBuilder.Append("{\"status\":\"error\",\"message\":\"发生错误：" + HttpUtility.HtmlEncode(ex.Message) + "\"}");
            }
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(stringBuilder.ToString());
        }
        /// <summary>
        /// Unlike the add handler, this one redirects when no user is signed in. A non-numeric id
        /// appends nothing, leaving an empty body under a JSON content type, which jQuery fails to
        /// parse, so the client's error callback runs.
        /// </summary>
        public void DeleteReplyreplyValue()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (userVo.userid <= 0)
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
                return;
            }
            try
            {
                string id = HttpContext.Current.Request.Form["id"];
                if (int.TryParse(id, out int idValue))
                {
                    // 连接数据库并删除数据
                    using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                    {
                        conn.Open();
                        // The statement text is built from the parsed integer; for example, an id
                        // of 12 gives delete from [mideria_reply_words] where id= 12.
                        string query = "delete from [mideria_reply_words] where id= " + idValue;
                        using (SqlCommand cmd = new SqlCommand(query, conn))
                        {
                            cmd.ExecuteNonQuery();
                            // Success is reported even when no row had that id, because the
                            // affected-row count isn't checked.
                            stringBuilder.Append("{\"status\":\"success\",\"message\":\"删除成功\"}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                stringBuilder.Append("{\"status\":\"error\",\"message\":\"发生错误：" + HttpUtility.HtmlEncode(ex.Message) + "\"}");
            }
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(stringBuilder.ToString());
        }


    }
}
