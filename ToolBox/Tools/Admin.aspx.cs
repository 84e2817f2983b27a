/*
 * Serves a page that lists the users in mideria_admin and lets a signed-in user add or remove
 * entries in that table. A request with no posted action renders the list, an input form and a
 * jQuery script. The script posts back to Admin.aspx with action "add" or "delete", and Page_Load
 * routes those posts to MainTwo or Deldelete. Each of those writes a bare text message, which the
 * page shows with layer.msg. The row whose userid equals the viewer's siteid is protected twice:
 * Main renders its delete link disabled, and Deldelete refuses it when it is posted.
 */
using BralaRia.ClassManager.Tool;
using BralaRia.WebSite;
using System;
using System.Text;
using System.Data.SqlClient;
using ToolBox.Mideria.Dal;
using ToolBox.Tools._Common;
using System.Web;

namespace ToolBox.Tools
{
    public class Admin : Has_Permission
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            string title = "权限管理";
            sb.Append(AuthName.Header(userVo.userid.ToString(), title));
            // The action is read from the POST body, not the query string, because the page's own
            // script sends it inside the form data of the AJAX call.
            string action = Request.Form["action"];
            if (string.IsNullOrEmpty(action))
            {
                sb.Append(Main(GetHtmlText()));
            }
            else
            {
                if (action == "delete")
                {
                    // Both AJAX branches return before the footer and the final write, so the
                    // header built above is discarded. The response then holds only the text the
                    // handler wrote, which is what layer.msg displays.
                    Deldelete();
                    return;
                }
                else if (action == "add")
                {
                    MainTwo();
                    return;
                }
            }
            // Reached for an empty action and also for any unrecognised action; an unknown action
            // gets the header and footer with nothing between them.
            sb.Append(AuthName.Footer());
            Response.Write(sb.ToString());
        }
        public string GetHtmlText()
        {
            return "<div class=\"tip\">提'醒！<strong>网站管理员至关重要</strong><br/>网站管理员是网站顺畅运行的守护者。他们负责维护网站的安全，抵御黑客攻击，保障用户信息安全。同时要确保内容更新及时、准确，优化页面布局" +
                "<br/></div>";
        }
        /// <summary>
        /// Builds the list view for a signed-in user; otherwise it redirects to the login page and
        /// returns an empty string.
        /// </summary>
        public string Main(string htmlText)
        {
            var sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                sb.Append(htmlText);
                sb.Append("<form action =\"\" class=\"layui-form\" method=\"post\" onsubmit=\"return false;\">" +
                    "<div class=\"input-container\"><span><span class=\"left-text\">管理员ID</span></span><input type=\"text\" id=\"userid\" name=\"userid\" class=\"input-box\" placeholder=\"输入用户ID\" value=\"\" required /><button type=\"button\" class=\"clear-button\"/><span class=\"submit-button\">保存</span></button></div>" +
                    "</form>");



                // The handlers are bound inside $(function …), so they attach only after the whole
                // document is parsed. This matters because the .line4 delete links are appended to
                // the output after this script.
                sb.Append("<script>\r\n " +
                    "$(function() {\r\n" +
                    " function sendAjaxRequest(action, data) {\r\n" +
                        " $.ajax({\r\n" +
                            " url: 'Admin.aspx',\r\n" +
                            "            type: \"POST\",\r\n" +
                            "            data: $.extend({action: action}, data),\r\n" +
                            "            async: true,\r\n" +
                            "            dataType: \"text\",\r\n" +
                            "            success: function(data) {\r\n" +
                                "                layer.msg(data, {time: 1500, anim: 6});\r\n" +
                                "       },\r\n" +
                            "            error: function(xhr, status, error) {\r\n" +
                                "                layer.msg('未知错误！请检查...... ', {time: 3000, anim: 6});\r\n" +
                            "            }\r\n" +
                            "      });\r\n" +
                        "    }\r\n" +
                        "    $(\".input-container button.clear-button\").click(function() {\r\n" +
                        "        var userid = $('#userid').val();\r\n" +
                        "        if (!userid){\r\n" +
                    "        layer.tips('ID不能为空', '#userid', {tips: [1, '#0FA6D8']}); \r\n" +
                    "        return;\r\n" +
                    "    }\r\n" +
                    "        sendAjaxRequest('add', {userid: userid});\r\n" +
                    "    });\r\n" +
                    "    $(\".line4 a.urlbtn\").click(function() {\r\n" +
                    "        var id = $(this).attr('id');\r\n" +
                    "         var uids = $(this).attr('uids');\r\n" +
                     "         var nickname = $(this).attr('nickname');\r\n" +
                    "        sendAjaxRequest('delete', {id: id, uids: uids, nickname: nickname});\r\n" +
                    "    });\r\n" +
                "});\r\n" +
                "</script>");

                // An inner join, so admin rows whose userid has no matching user are not listed.
                string sql = @"SELECT ul.*, u.* FROM dbo.[mideria_admin] ul INNER JOIN dbo.[user] u ON ul.userid = u.userid";

                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Appended once per row, so the rule for disabled links repeats in the
                            // output; with no admin rows it is not emitted at all.
                            sb.Append("<STYLE>.urlbtn.disabled {color: grey; pointer-events: none; }</STYLE>");
                            string id = reader["id"].ToString();
                            string userid = reader["userid"].ToString();
                            string nickname = reader["nickname"].ToString();
                            // The id and userid are URL-encoded because they are written into
                            // attribute values without quotes.
                            string eid = HttpUtility.UrlEncode(id);
                            string euid = HttpUtility.UrlEncode(userid);
                            // A userid that does not parse as an int becomes 0.
                            int.TryParse(euid, out int euidInt);
                            int.TryParse(userVo.siteid.ToString(), out int sidInt);
                            // Example: with a viewer siteid of 1000 and a row userid of 1000, the
                            // link gets the disabled class, so pointer-events is none. This
                            // matches the guard in Deldelete; any other userid gets a clickable
                            // link.
                            string hclass = euidInt == sidInt ? "<span class=\"right\" style=\"cursor: not-allowed;\"><a class=\"urlbtn disabled\" id=" + eid + " uids=" + euid + ">删除</a></span>" : "<span class=\"right\" style=\"cursor: Pointer;\"><a class=\"urlbtn\" id=" + eid + " uids=" + euid + ">删除</a></span>";
                            string headimages = (string)reader["headimg"];
                            int imagelength = headimages.Length;
                            // Head image values shorter than 11 characters fall back to the
                            // default image. For example, an empty value or a 10-character path
                            // shows bbs/head/1.gif, while longer values are prefixed with
                            // http_start.
                            string headimg = imagelength < 11 ? "bbs/head/1.gif" : (string)reader["headimg"];
                            // The nickname and remark are HTML-encoded, while createTime is
                            // written as the reader formats it.
                            sb.Append("<div class=\"line4\">" +
                                "<table>" +
                                "<tbody>" +
                                "<tr><td valign=\"top\" align=\"center\" style=\"width:50px;\"><a href=\"/bbs/userinfo.aspx?siteid=" + userVo.siteid + "&touserid=" + reader["userid"] + "&amp;backurl=bbs%2fview.aspx%3fsiteid%3d" + userVo.siteid + "%26amp%3bclassid%3d31%26amp%3bid%3d438\"><div style=\"width:50px;height:50px;border-width: 0px;-moz-border-radius: 25px;-khtml-border-radius: 25px;-webkit-border-radius: 25px;border-radius: 25px;padding:0px; margin-top:5px; background:url(" + http_start + headimg + "); background-size:100% 100%\"></div></a></td>" +
                                "<td style=\"width:100%;padding-left:5px\">" + reader["id"] + "、<a href=\"/bbs/userinfo.aspx?siteid=" + userVo.siteid + "&touserid=" + reader["userid"] + "&amp;backurl=bbs%2fview.aspx%3fsiteid%3d" + userVo.siteid + "%26amp%3bclassid%3d31%26amp%3bid%3d438\">" + HttpUtility.HtmlEncode(nickname) + "(" + reader["userid"] + ")</a><span class=\"right\">" + reader["createTime"] + "</span><br>" + HttpUtility.HtmlEncode(reader["remark"].ToString()) + hclass + "</td></tr>" +
                                "</tbody>" +
                                "</table></div>");
                        }
                    }
                }
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Handles the "add" post. It checks that the posted userid exists in user and is not
        /// already in mideria_admin, then inserts it and writes a one-line text result.
        /// </summary>
        public void MainTwo()
        {
            var sb = new StringBuilder();
            string userid = Request.Form["userid"];
            if (userVo.userid <= 0)
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
                return;
            }
            else
            {
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    conn.Open();
                    // The LEFT JOIN yields a row for the user with admin_userid NULL when the user
                    // is not yet an admin. No rows at all means the id is not in user.
                    string selectSql = @"
                SELECT 
                    u.userid,
                    ka.userid AS admin_userid
                FROM 
                    dbo.[user] u
                LEFT JOIN 
                    dbo.[mideria_admin] ka
                ON 
                    u.userid = ka.userid
                WHERE 
                    u.userid = @Userid;
            ";

                    using (SqlCommand cmd = new SqlCommand(selectSql, conn))
                    {
                        cmd.Parameters.AddWithValue("@Userid", userid);

                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            // HasRows separates an unknown user from a known one before any row is
                            // read.
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    string add_date = DateTime.Now.ToString();
                                    object id = reader["admin_userid"];
                                    // DBNull becomes an empty string, so the single IsNullOrEmpty
                                    // test decides whether the user is already an admin; one
                                    // message is written per returned row.
                                    string adminUserid = id != DBNull.Value ? id.ToString() : "";
                                    if (!string.IsNullOrEmpty(adminUserid))
                                    {
                                        sb.Append("管理员ID" + adminUserid + "已存在，无需重复添加");
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // The insert uses the parsed long rather than the raw
                                            // string. createTime takes DateTime.Now, formatted
                                            // with the server's current culture.
                                            long.TryParse(userid, out long newUserid);
                                            Mydal.Execsql("INSERT INTO [dbo].[mideria_admin] ([userid], [createTime]) " +
                                                          "VALUES ('" + newUserid + "', '" + add_date + "')\r\n");
                                            sb.Append($"新增管理员 {userid} 成功\r\n");
                                        }
                                        catch (Exception ex)
                                        {
                                            // Errors from the insert are reported in the reply
                                            // text instead of failing the request.
                                            sb.Append("执行错误: " + ex.Message + "\r\n");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                sb.Append("ID: " + HttpUtility.HtmlEncode(userid) + "不存在\r\n");
                            }
                        }
                    }
                }
            }
            Response.Write(sb.ToString());
        }
        /// <summary>
        /// Handles the "delete" post using the id and uids values that the clicked link's
        /// attributes supplied.
        /// </summary>
        public void Deldelete()
        {
            var sb = new StringBuilder();
            // Missing or non-numeric values parse to 0.
            int.TryParse(Request.Form["id"], out int eid);
            int.TryParse(Request.Form["uids"], out int euid);
            // This is the server-side counterpart of the disabled link in Main. The row whose
            // userid equals the viewer's siteid is never deleted, even when posted directly.
            if (euid == userVo.siteid)
            {
                sb.Append("保护ID, 删除失败");
            }
            else
            {

                // Both userid and id must match, so a row is removed only when the posted pair
                // agrees with the table.
                string sqlstr = "delete from [mideria_admin] where userid=@Uid and id = @id";
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    try
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand(sqlstr, conn))
                        {
                            cmd.Parameters.AddWithValue("@Uid", euid);
                            cmd.Parameters.AddWithValue("@id", eid);
                            int rowsAffected = cmd.ExecuteNonQuery();
                            // rowsAffected is 0 when nothing matched; the message still shows the
                            // count.
                            sb.Append($"删除{euid}成功，受影响的行数: {rowsAffected}");
                        }
                    }
                    catch (Exception ex)
                    {
                        sb.Append("删除失败: " + ex.Message + "\r\n");
                    }
                }
            }
            Response.Write(sb.ToString());
        }
    }
}
