/*
 * Lets a permitted user reset every VIP member of their site whose VIP time has already run out
 * back to an ordinary member. Page_Load writes the header, and adds the permission tips only on
 * the first load. It then either renders the form through Main or, when action=toAdd, hands the
 * posted form to YourMethod and returns without the footer. YourMethod checks the posted password
 * against the current user's stored one and, on a match, clears SessionTimeout and endTime for the
 * site's expired VIP rows. Its plain-text reply is shown by the layer.msg call in Main's script.
 */
using BralaRia.ClassManager.Tool;
using BralaRia.WebSite;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using ToolBox.Mideria.Dal;
using ToolBox.Mideria.Model;
using ToolBox.Tools._Common;

namespace ToolBox.Tools.ExpiredVIP
{
public partial class Reset : Has_Permission
{
    protected void Page_Load(object sender, EventArgs e)
    {
        StringBuilder render = new StringBuilder();
        render.Append(AuthName.Header(userVo.userid.ToString(), "重置VIP"));
        // The tips text is added as a control only when the request is not a postback; the header
        // and footer go out through Response.Write instead.
        string tips = AuthName.Auth("20");

        if (!IsPostBack)
        {
            LiteralControl litCtrl = new LiteralControl(tips);
            this.Controls.Add(litCtrl);
        }
        string type = Request.QueryString["action"];

        if (string.IsNullOrEmpty(type))
        {
            render.Append(Main());
        }
        else if (type == "toAdd")
        {


            // Returning here skips the footer and the rendered header, so the AJAX caller receives
            // only the text that YourMethod writes.
            YourMethod();
            return;
         



        }
        // Any other action value falls through to this point, so such a request gets only the
        // header and footer.
        render.Append(AuthName.Footer());
        Response.Write(render.ToString());

    }
    public string Main()
    {
        StringBuilder str = new StringBuilder();
        // A user id of 0 or less means no one is logged in, and the visitor is sent to the login
        // page with the site id.
        if (userVo.userid > 0)
        {

            #region 导师：栏目说明2

            str.Append("<div class=\"tip\">" +
                "<b>《升级网站VIP的好处，畅享超值体验！》</b><br/><br/>" +
                "嘿，你还在犹豫要不要升级咱们网站的VIP吗？那可错过太多啦！<br/><br/>" +
                "成为VIP，就像开启了一道通往专属世界的大门。首先，海量优质资源任你畅用，那些普通用户望尘莫及的独家内容，此刻都对你敞开怀抱，无论是超高清视频、珍贵文档还是精品课程，统统都能尽情享受。<br/><br/>" +
                "广告？不存在的！升级VIP后，你将告别恼人的弹窗广告和冗长的前置广告，拥有清爽纯净的浏览体验，仿佛整个网站都为你一人量身打造。<br/><br/>" +
                "专属客服随时待命，遇到任何问题，不用再排队苦等，贴心的客服会第一时间为你排忧解难，让你感受到尊贵无比的待遇。<br/><br/>" +
                "还有更快的下载速度哦，下载心仪的资源时，那速度就像火箭般飞驰，眨眼间就能收入囊中，节省你大把的宝贵时间。<br/><br/>" +
                "别再犹豫啦，升级网站VIP，尽享这些超值好处，让你的网站体验瞬间升级，开启一段无比惬意的专属之旅吧！！" +
                "</div>\r\n");

            #endregion


			str.Append("<div class=\"klcontent\">\r\n");
			str.Append("<div class=\"line1\">过期VIP会员重置</div>\r\n");
			str.Append("<div class=\"line\"><p>将已过期的VIP会员，重置成普通会员。</p></div>\r\n");


			str.Append("<form action=\"\" class=\"layui-form\" id=\"prize0\" method=\"post\" onsubmit=\"return false;\">\r\n");
			str.Append("<div class=\"tip\"><strong>按角色权限访问！</strong></div>\r\n");
			str.Append("<div class=\"input-container\">\r\n");

            str.Append("<span><span class=\"left-text\">输入密码</span></span>\r\n");

			str.Append("<input type=\"text\" id=\"mypw\" name=\"mypw\" value=\"\" class=\"input-box\" required /><br/>\r\n");

			// The script reads this button's action, pid and types attributes. action plus pid
			// gives "prize0", the id of the form above, and types supplies the action value in the
			// post URL.
			str.Append("<button type=\"button\" pid=\"0\" action=\"prize\"types=\"toAdd\" id=\"mideria_svip_prize\" class=\"clear-button\"><span class=\"submit-button\">VIP重置</span></button>\r\n");
			str.Append("</div>\r\n");
			str.Append("</div>\r\n");
			str.Append("</form>\r\n");
            str.Append("<script>\r\n");

            str.Append("$(function() {\r\n");

             str.Append("$(\".input-container\").on('click', 'button#mideria_svip_prize', function(){\r\n");
                 str.Append("var action = $(this).attr('action');\r\n");
                 str.Append("var types = $(this).attr('types');\r\n");
                 str.Append("var pid = $(this).attr('pid');\r\n");
                 // Serializing form prize0 posts its mypw field, which YourMethod reads from
                 // Request.Form.
                 str.Append("var data = $('#'+action+pid).serialize();\r\n");
                 str.Append("const usemsg= '';\r\n");
                str.Append("$.ajax({\r\n");
                    str.Append("url: 'Reset.aspx?action='+types,\r\n");
                    str.Append("type: \"post\",\r\n");
                     str.Append("data: data,\r\n");
                     str.Append("async: true,\r\n");
                     str.Append("dataType: \"text\",\r\n");
                    str.Append("success: (data) => {\r\n");
                    str.Append("layer.msg(data,{time:1500,anim:6});\r\n");
                    str.Append("}\r\n");
                str.Append("});\r\n");
             str.Append("});})\r\n");

			str.Append("</script>\r\n");
			str.Append("<div class=\"line1\">如果点击栏目跳到柯林总站，请使用此功能(过期VIP会员重置)</div>\r\n");

        }
        else
        {
            Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
        }
        return str.ToString();
    }

    public void YourMethod()
    {
        StringBuilder str = new StringBuilder();

        string query3 = "SELECT [password] FROM [user] WHERE userid = @Userid";

        using (SqlConnection connection3 = new SqlConnection(WapTool._ConnStr))
        {
            connection3.Open();

            using (SqlCommand command3 = new SqlCommand(query3, connection3))
            {
                command3.Parameters.AddWithValue("@Userid", userVo.userid);

                using (SqlDataReader reader3 = command3.ExecuteReader())
                {
                    // If no user row matches, nothing is written and the caller gets an empty
                    // reply.
                    if (reader3.Read())
                    {
                        string passwordValue = reader3["password"].ToString();
                        string mypw = Request.Form["mypw"];
                        // The current server time, as a string, is the cutoff: only rows whose
                        // endTime is at or before it are reset.
                        string oldTime = System.DateTime.Now.ToString();

                        //判断密码

                        using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                        {
                            //哈希加密字符串

                            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(mypw);
                            byte[] outputBytes = md5.ComputeHash(inputBytes);

                            //获取加密后16位
                            StringBuilder sb = new StringBuilder();
                            foreach (byte b in outputBytes)
                            {
                                sb.Append(b.ToString("x2")); // 转换为十六进制格式
                            }

                            // The 16-byte MD5 gives 32 hex characters. Substring(8, 16) keeps
                            // characters 8 to 23, the middle 16, which are compared with the
                            // stored password.
                            string password = sb.ToString().Substring(8, 16);
                            // The comparison ignores case. On a match, the update clears
                            // SessionTimeout and endTime for every row of the user's site that has
                            // SessionTimeout above 0 and has passed the cutoff.
                            if (string.Equals(password, passwordValue, StringComparison.OrdinalIgnoreCase))
                            {
                               
                                //重置成功
                                MainBll.UpdateSQL("UPDATE [user] SET SessionTimeout = 0, endTime = null WHERE siteid = '"+userVo.siteid+"' AND SessionTimeout > 0 AND endTime <= '" + oldTime + "'");
                                str.Append("<center>VIP重置成功！\r\n");
                            }
                            else
                            {
                                // A wrong password writes the failure text and returns before any
                                // update.
                                Response.Write("VIP重置失败，密码错误\r\n");
                                return;
                            }
                        }

                    }


                }


            }
        }

        // Only the success path reaches this line with text in str.
        Response.Write(str.ToString());
    }
}
}
