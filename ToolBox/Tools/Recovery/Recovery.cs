/*
 * Writes a fixed list of typepath values back into systype rows, matched by typeid. A GET renders
 * a page with a button whose script posts the form to Recovery.aspx and shows the reply in a short
 * layer.msg popup. A POST runs YourMethod, which makes all the updates in one transaction and
 * writes either the total row count or the error text as the whole reply.
 */
namespace ToolBox.Tools.Recovery
{
    using System;
    using System.Text;
    using ToolBox.Tools._Common;
    using BralaRia.ClassManager.Tool;
    using BralaRia.WebSite;
    using System.Data.SqlClient;
    using System.Web.UI.WebControls;
    public class Recovery : Has_Permission
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ToolBox.Tools._Common.AuthName.Header(userVo.userid.ToString(), "恢复插件功能指向"));
            // The Auth result is added as a literal control only when IsPostBack is false.
            string result = ToolBox.Tools._Common.AuthName.Auth("17");
            if (!IsPostBack)
            {
                System.Web.UI.LiteralControl ctrl = new System.Web.UI.LiteralControl(result);
                this.Controls.Add(ctrl);
            }
            var httpMethodValue = Request.HttpMethod;
            // Only POST goes to YourMethod, and that branch never writes the header buffer or the
            // footer, so the reply stays plain text for the popup.
            if (httpMethodValue == "POST")
            {
                YourMethod();
            }
            else
            { 
                sb.Append(this.Main());
                sb.Append(ToolBox.Tools._Common.AuthName.Footer());
                Response.Write(sb.ToString());
            }
        }
        public string Main()
        {
            // 创建字符串生成器
            StringBuilder sb = new StringBuilder();
            // A visitor who is not signed in is redirected to the login page, which ends the
            // request.
            if (userVo.userid > 0)
            {
                sb.Append("<div class=\"tip\"><b>《网站插件的重要性》</b><br/><br/>嘿，你可别小瞧了网站插件呀，它们的重要性那可大着呢！<br/><br/>首先，插件就像是给网站注入了超能力。它能瞬间拓展网站功能，比如添加炫酷的特效、实现便捷的社交分享，让你的网站从平平无奇变得魅力四射，吸引更多访客眼球。<br/><br/>再者，插件能提升用户体验。像购物网站的支付插件，让结账轻松又快捷，用户哪有不喜欢的道理？<br/><br/>而且，对于网站运营者来说，插件还能节省大量开发时间和成本呢。无需从头打造复杂功能，安个插件就搞定啦。总之，网站插件可是让网站更出色的得力小助手哟！</div>\r\n");
                sb.Append("<div class=\"klcontent\">\r\n");
                sb.Append("<div class=\"line1\">恢复插件功能指向</div>\r\n");
                sb.Append("<div class=\"line\"><p>点击【<span class=\"k-use\" id=\"5\">恢复插件功能指向</span>】</p></div>\r\n");
                // The empty hidden logname field is what serialize sends; YourMethod does not read
                // any form value.
                sb.Append("<form action=\"\" method=\"post\">\r\n");
                sb.Append("<input type=\"hidden\" name=\"logname\" class=\"txt\" value=\"\"/><br/>\r\n");

                sb.Append("<div class=\"button-container\">\r\n");
                sb.Append("<input type=\"button\" id=\"search-button\" value=\"" + GetLang("恢复插件功能") + "\"/><br/>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</form>\r\n");
                sb.Append("<div class=\"line1\">如果点击栏目跳到柯林总站，请使用此功能(无法恢复自定义功能)</div>\r\n");


                sb.Append("<script>\r\n");
                sb.Append("$(function() {\r\n");
                // The control is type="button", so the form never submits normally and the only
                // POST is this AJAX call.
                sb.Append("$(\"input#search-button\").click(function(){\r\n");
                sb.Append("var elm = $(this);\r\n    var form = elm.parents('form');\r\n");
                sb.Append("$.ajax({\r\n");
                sb.Append("url: 'Recovery.aspx'," );
                sb.Append("type: \"post\",\r\n");
                sb.Append("data: $('form').serialize(),\r\n");
                sb.Append("async: true,\r\n");
                sb.Append("dataType: \"text\",\r\n");
                // With dataType "text", whatever the POST writes is shown as-is in a popup for
                // 1500 ms.
                sb.Append("success: (data) => {\r\n");
                sb.Append("layer.msg(data,{time:1500,anim:6});\r\n");
                sb.Append("}\r\n");
                sb.Append("});\r\n");
                sb.Append("});})\r\n");
                sb.Append("</script>\r\n");
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }

            // 返回字符串结果
            return sb.ToString();
        }
       
        
        public void YourMethod()
        {
            StringBuilder sbr = new StringBuilder();
           
           // Each pair gives a typepath (Text) and the typeid (Value) of the row to update; the
           // values are held as strings and bound as parameters.
           var items = new[]
{
    new { Text = "article/index.aspx", Value = "4" },
    new { Text = "picture/index.aspx", Value = "7" },
    new { Text = "download/index.aspx", Value = "13" },
    new { Text = "bbs/index.aspx", Value = "16" },
    new { Text = "null/index.aspx", Value = "25" },
    new { Text = "guessbook/index.aspx", Value = "49" },
    new { Text = "link/index.aspx", Value = "62" },
    new { Text = "search/index.aspx", Value = "65" },
    new { Text = "version.aspx", Value = "80" },
    new { Text = "fun/index.asp", Value = "104" },
    new { Text = "clan/index.aspx", Value = "105" },
    new { Text = "album/index.aspx", Value = "106" },
    new { Text = "yuehui/index.aspx", Value = "107" },
    new { Text = "NongChang/index.asp", Value = "109" },
    new { Text = "zhidao/index.asp", Value = "110" },
    new { Text = "XinZhang/index.aspx", Value = "111" },
    new { Text = "rizhi/index.aspx", Value = "112" },
    new { Text = "utility/chengyu/index.aspx", Value = "113" },
    new { Text = "utility/mobile/index.aspx", Value = "114" },
    new { Text = "utility/ip/index.aspx", Value = "115" },
    new { Text = "utility/id/index.asp", Value = "116" },
    new { Text = "video/index.aspx", Value = "117" },
    new { Text = "ring/index.aspx", Value = "118" },
    new { Text = "utility/phone/index.aspx", Value = "119" },
    new { Text = "utility/post/index.aspx", Value = "120" },
    new { Text = "chat/index.aspx", Value = "121" },
    new { Text = "shop/index.aspx", Value = "122" },
    new { Text = "utility/baike/index.aspx", Value = "123" },
    new { Text = "utility/weather/index.aspx", Value = "124" },
    new { Text = "paimai/index.aspx", Value = "125" },
    new { Text = "hotel/index.aspx", Value = "126" },
    new { Text = "airplane/index.aspx", Value = "127" },
    new { Text = "wml/index.aspx", Value = "128" },
    new { Text = "card/index.aspx", Value = "129" },
    new { Text = "class/index.aspx", Value = "130" },
    new { Text = "visiteCount/index.aspx", Value = "131" },
    new { Text = "gongqiu/index.aspx", Value = "132" },
    new { Text = "Utility/qiche/index.aspx", Value = "133" },
    new { Text = "Utility/fangzi/index.aspx", Value = "134" },
    new { Text = "Utility/tiZhong/index.asp", Value = "136" },
    new { Text = "guangbo/index.aspx", Value = "137" },
    new { Text = "myaccount/index.aspx", Value = "138" },
    new { Text = "games/index.aspx", Value = "139" },
    new { Text = "novel/index.aspx", Value = "140" },
    new { Text = "wabao/index.aspx", Value = "141" },
    new { Text = "Signin/index.aspx", Value = "142" },
    new { Text = "FormEdit/index.aspx", Value = "143" },
    new { Text = "action/index.aspx", Value = "144" },
    new { Text = "adlink/index.aspx", Value = "98" }
};
            // Counts only rows that changed, so a typeid with no matching row adds nothing and the
            // total can be lower than the number of pairs.
            int rowsAffected = 0;

            using (SqlConnection connection = new SqlConnection(WapTool._ConnStr))
            {
                connection.Open();

                // All the updates share one transaction, so either every typepath changes or,
                // after an exception, none do.
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        foreach (var item in items)
                        {
                            // Each command must be given the transaction, because SqlClient
                            // rejects a command on a connection with an open transaction unless it
                            // is enlisted in it.
                            using (SqlCommand command = new SqlCommand("UPDATE [systype] SET [typepath] = @typepath WHERE [typeid] = @typeid", connection, transaction))
                            {
                                command.Parameters.AddWithValue("@typepath", item.Text);
                                command.Parameters.AddWithValue("@typeid", item.Value);
                                rowsAffected += command.ExecuteNonQuery();
                            }
                        }

                        sbr.Append("恢复插件功能, 指向成功！受影响的行数: " + rowsAffected);
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rolling back undoes the updates already run, and the reply then carries
                        // the exception message instead of a count.
                        transaction.Rollback();
                        sbr.Append("执行错误An error occurred: " + ex.Message);
                    }
                }
            }

          
            // This text is the entire reply the page script shows in its popup.
            Response.Write(sbr.ToString());
        }


       
    }
}
