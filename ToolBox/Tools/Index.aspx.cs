/*
 * Renders the tool-box index: every row of the mideria table appears as a named link with an
 * on/off switch, and clicking a switch toggles that row's uidValue. The page's script posts the
 * row id and its current uidValue to Index.aspx, with action=addUpdate in the query string.
 * AddUpdate flips the stored value and replies with JSON. The script shows the JSON message, then
 * reloads the list and the parent page.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web;
using BralaRia.ClassManager.Tool;
using ToolBox.Tools._Common;
using BralaRia.WebSite;

namespace ToolBox.Tools
{
    public class Index : Has_Permission
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The action is read from the query string here, while the toggle values arrive in the
            // form body; any other action writes nothing.
            string action = Request.QueryString["action"];
            if (string.IsNullOrEmpty(action))
            {
                ShowMain();
            }
            else if (action == "addUpdate")
            {
                AddUpdate();
            }
        }
        public void Main()
        {
            var sb = new StringBuilder();
            sb.Append(AuthName.Header(userVo.userid.ToString(), "工具箱首页"));
            if (userVo.userid > 0)
            {
                sb.Append("<div class=\"alert alert-danger alert-dismissible\" role=\"alert\">\r\n" +
                    "<button type=\"button\" class=\"close\" data-dismiss=\"alert\" aria-label=\"Close\">\r\n" +
                    "<span aria-hidden=\"true\">×</span>\r\n" +
                    "</button>\r\n" +
                    "<a href=\"Admin/Admin.aspx?siteid=" + siteid + "\">工具箱权限管理</a>\r\n" +
                    "</div>\r\n");
                // Sorted by uidValue in descending order, so with values 0 and 1 the rows holding
                // 1 come first.
                string sql = "select * from [mideria] ORDER BY [uidValue] DESC";
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            #region "按钮"
                            // A uidValue of 0 gives the id "deactivated" and one label; any other
                            // value gives "enable" and the other label.
                            string ident = (int)reader["uidValue"] == 0 ? "deactivated" : "enable";
                            string text = (int)reader["uidValue"] == 0 ? "停用" : "启用";
                            #endregion
                            sb.Append("<div class=\"line1\"><div class=\"list\" style=\"padding: 0px 10px 10px;\">" +
                                "<iA>" + reader["id"] + "</iA>\r\n");
                            string url = reader["urlValue"].ToString();
                            // siteid is concatenated straight onto urlValue, so each stored URL
                            // has to end where the site id belongs, for example with a query
                            // ending in siteid=.
                            sb.Append("<a href=\"" + url + siteid + "\"><span>" + reader["nameValue"] + "</span></a>\r\n" +
                                "<p class=\"Output\"><span>\r\n" +
                                "<span class=\"kl_use\" tid=\"" + reader["id"] + "\" uidValue=\"" + reader["uidValue"] + "\" id=\"" + ident + "\">" + text + "</span>\r\n" +
                                "</span></p>\r\n" +
                                "</div>\r\n" +
                                "</div>\r\n");

                        }
                    }
                }




                // Posts the clicked row's tid and its current uidValue. On completion, whether it
                // succeeded or failed, the script reloads the .line1 blocks and reloads the parent
                // window after 1500 ms.
                sb.Append("<script>$('.line1 span.kl_use').on('click', function () {  var tid =$(this).attr(\"tid\");"
                + "  var uidValue =$(this).attr(\"uidValue\");"
                + " $.ajax({ url: 'Index.aspx?siteid=" + siteid + "&action=addUpdate',"
                + "  type: 'POST',"
                + "  data: { tid: tid, uidValue: uidValue}, dataType: 'json', success: function(data) { "
                + " layer.msg(data.message,{ time: 1500,anim: 6}); "
                + " }, error: () => { }, "
                + " complete: () => { $(\".line1\").load(\"./ .line1\");setTimeout(function delayedExecution() { parent.location.reload(); }, 1500); } "
                + " }); "
               + " }); </script>"
               );

                sb.Append(AuthName.Footer());
                Response.Write(sb.ToString());
                sb.Append("</div>\r\n");
            }
            else
            {
                Response.Redirect("WapLogin.aspx?siteid=" + siteid);
            }
        }
     
        /// <summary>
        /// Toggles one mideria row between 0 and 1 and replies with JSON.
        /// </summary>
        public void AddUpdate()
        {
            string tid = Request.Form["tid"];
            string uidValue = Request.Form["uidValue"];
            // The message is chosen from the posted value before the flip: "1" gives the first
            // text, anything else gives the second.
            string message = uidValue == "1" ? "停用成功" : "启动成功"; // 构建 JSON 响应
            StringBuilder sb = new StringBuilder();
            if (userVo.userid <= 0)
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            else
            {

                // 校验输入参数
                if (string.IsNullOrEmpty(tid.Trim()) || string.IsNullOrEmpty(uidValue.Trim()))
                {
                    Response.Write("参数错误\r\n");
                    return; // 如果参数不合法,直接退出方法
                }
                // Input that does not parse as an int becomes 0, so a non-numeric uidValue is
                // treated like 0.
                int.TryParse(tid.Trim(), out int tidInt);
                int.TryParse(uidValue.Trim(), out int uidValueInt);

                try
                {
                    using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                    {
                        conn.Open();
                        // 1 - @newValue flips the posted value: posted 1 stores 0, and posted 0
                        // stores 1. The new value therefore comes from the client's view of the
                        // row, not from the value currently in the database.
                        using (SqlCommand cmd = new SqlCommand("UPDATE [dbo].[mideria] SET [uidValue] = 1-@newValue WHERE Id = @id", conn))
                        {
                            cmd.Parameters.AddWithValue("@newValue", uidValueInt);
                            cmd.Parameters.AddWithValue("@id", tidInt);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // Hand-built JSON; the page script reads only its message field.
                    sb.Append("{\"status\":\"success\",\"message\":\"" + message + "\"}");
                }

                catch (Exception ex)
                {
                    sb.Append("<div class=\"error\">发生错误：" + HttpUtility.HtmlEncode(ex.Message) + "</div>\r\n");
                }
            }
            // The content type is set after either outcome, just before the single write.
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(sb.ToString());
        }



        /// <summary>
        /// Entry point for the case with no action; it forwards to Main.
        /// </summary>
        private void ShowMain()
        {
            Main();
        }
    }
}
