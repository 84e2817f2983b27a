/*
 * Shows the logged-in user's siteRight value as a 0/1 radio choice and lets them submit a new
 * value. Page_Load sends a post that carries siteRight to YourMethod and everything else to Main.
 * The page's own script serializes the form and posts it back with AJAX. YourMethod writes the
 * posted value to every [user] row whose userid is greater than 300, not only the caller's row,
 * and answers with plain text.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using ToolBox.CodeFile;
using System.Data.SqlClient;
using ToolBox.Tools._Common;
using System.Security.Cryptography;

namespace ToolBox.Tools.user
{
    public class Role : Has_Permission
    {
                protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(AuthName.Header(userVo.userid.ToString(), "角色权限访问"));
            // The Auth result is added as a literal control only on non-postback requests.
            string result = AuthName.Auth("21");

            if (!IsPostBack)
            {
                LiteralControl literal = new LiteralControl(result);

                this.Controls.Add(literal);
            }
            // The presence of siteRight in the form marks the request as an update. If no radio is
            // checked, the serialized form lacks siteRight, so the post falls through to Main and
            // its HTML becomes the message the script shows.
            string action =  Request.Form["siteRight"];
            if (string.IsNullOrEmpty(action))
            {
                sb.Append(Main());
            }
            else
            {
                YourMethod();
                // Returning skips the header and footer, so the AJAX reply is only YourMethod's
                // text.
                return;
            }

            sb.Append(AuthName.Footer());
            Response.Write(sb.ToString());
        }
               /// <summary>
               /// Renders the current value for a logged-in user and redirects a visitor without a
               /// login to WapLogin.aspx with the siteid.
               /// </summary>
               public string Main()
        {
            StringBuilder sb = new StringBuilder();

            if(userVo.userid > 0)
            {

    sb.Append("<div class=\"tip\"><b>《网站按角色权限访问：开启专属的奇妙之旅》</b><br/><br/>嘿，朋友们！你知道吗？咱们的网站可有个超有趣的“魔法规则”哦，那就是按角色权限访问啦。<br/><br/>想象一下，网站就像是一座神秘的城堡，里面藏着好多好玩的“宝藏”和精彩的“房间”。而每个用户呢，就像是带着不同身份标签的小探险家。<br/><br/>比如说，普通游客就像是初来乍到的好奇宝宝，他们可以在城堡的公共区域逛逛，欣赏一些公开的美景，就像看看网站上展示的一些基础信息呀，感受下整体氛围。<br/><br/>但当你成为注册会员啦，就像是拿到了一把特殊的小钥匙，能开启更多的门哦。可以进入会员专属的区域，发表自己的看法，参与一些有趣的互动活动，就好像在城堡里找到了属于自己的小天地，可以尽情玩耍啦。<br/><br/>而那些超级厉害的管理员呢，那可不得了，他们简直就是城堡的大管家呀。手握大权，可以进入所有的房间，管理整个城堡的运转。他们能调整城堡的布局，确保一切都井井有条，让大家都能玩得开心又安心。<br/><br/>这就是咱们网站按角色权限访问的奇妙之处啦，每个人都能在自己的权限范围内，享受到最适合自己的体验，开启一段专属于自己的精彩之旅哦。快来好好探索一下吧！</div>\r\n");


                sb.Append("<div class=\"klcontent\">\r\n");
                sb.Append("<div class=\"line1\">角色对应的权限进行访问栏目</div>\r\n");
                sb.Append("<form action=\"\" method=\"post\">\r\n");


             //sql
              
                string sql = "SELECT siteRight FROM [user] WHERE userid = @Userid";

                using (SqlConnection connection = new SqlConnection(BralaRia.ClassManager.Tool.WapTool._ConnStr))
                {
                    connection.Open();
                    using (SqlCommand command = new SqlCommand(sql, connection))
                    {
                // Reads only the current user's row; if none matches, a plain message replaces the
                // radios and button.
                command.Parameters.AddWithValue("@Userid", userVo.userid);
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
            sb.Append("<div class=\"tip\"><strong>按角色权限访问！" + HttpUtility.HtmlEncode(reader["siteRight"].ToString()) + "</strong></div>\r\n");  
     sb.Append("<div class=\"checkbox\">\r\n");
                        var checkboxes = new[]
{
    new { Value = "0", Text = "0_关闭" },
    new { Value = "1", Text = "1_启用" }
};

foreach (var checkbox in checkboxes)
{
    // A radio is checked only when the stored value, as text, equals 0 or 1 exactly; any other
    // value leaves both unchecked.
    string isChecked = reader["siteRight"].ToString() == checkbox.Value ? "checked" : "";
    sb.Append("<label>"
               + "<input type=\"radio\" name=\"siteRight\" value=\"" + checkbox.Value + "\" " + isChecked + ">"
                 + "&nbsp;&nbsp;" + checkbox.Text + "&nbsp;&nbsp;"
                 + "</label>");
}
sb.Append("<label><input type=\"button\" id=\"search-button\" class=\"btn\" value=\""+GetLang("【确定操作】")+"\"/></label>\r\n");
                sb.Append("</div>\r\n");
                            }
                            else
                            {
                                sb.Append("No results found for usrrid: " + userVo.userid);
                            }
                        }
                    }
                }
           

                sb.Append("</div>\r\n");
                sb.Append("</form>\r\n");
                sb.Append("<div class=\"tip\"><strong>说明：此功能是按角色对应的权限进行访问栏目，请慎用。详细设置请登录IE管理后台，【用户管理】→【角色管理】有详细的配置！</div>\r\n");
                sb.Append("<script>\r\n");
                sb.Append("$(function() {\r\n");
                // The script serializes every form on the page, shows the text reply with
                // layer.msg and reloads the parent after 1000 ms. No error handler is attached.
                sb.Append("$(\"input#search-button\").click(function(){\r\n");
                sb.Append("var elm = $(this);\r\n" +  "    var form = elm.parents('form');\r\n");
                sb.Append("$.ajax({\r\n");
                sb.Append("url: 'Role.aspx'," +
                          "type: \"post\",\r\n" +
                          "data: $('form').serialize(),\r\n" +
                          "async: true,\r\n" +
                          "dataType: \"text\",\r\n" +
                          "success: (data) => {\r\n" +
                          "layer.msg(data,{time:1500,anim:6});\r\n" +
                          "setTimeout(function delayedExecution() {parent.location.reload();}, 1000);\r\n" +
                          "}\r\n" +
                          "});\r\n" +
                          "});" +
                          "})\r\n");
                sb.Append("</script>\r\n");
            }
            else
            {
                // 未登录用户自动跳转登录页
                Response.Redirect("/WapLogin.aspx?siteid="+ siteid);
            }
            return sb.ToString();
        }

        
         /// <summary>
         /// Updates all rows with userid above 300 in one statement using the posted string as
         /// given, then replies with a fixed success text whether or not any rows changed.
         /// </summary>
         public void YourMethod()
        {
            string SiteRight = Request.Form["siteRight"];

            using (SqlConnection connection = new SqlConnection(BralaRia.ClassManager.Tool.WapTool._ConnStr))
            {
                connection.Open();
                string sqls = "UPDATE [user] SET [siteRight] = @SiteRight WHERE [userid] > 300";
                using (SqlCommand command = new SqlCommand(sqls, connection))
                {                
                    command.Parameters.AddWithValue("@SiteRight", SiteRight);
                    command.ExecuteNonQuery();

                }
            }

      

            StringBuilder sb = new StringBuilder();
            
            sb.Append("角色权限访问设置成功！\r\n");
            Response.Write(sb.ToString());
        }





    }
    
}
