/*
 * Builds the shared pieces that tool pages are wrapped in and gated by: a permission-denied page
 * written on load, a header that reads the current user's row and renders a Bootstrap navbar, a
 * footer with a live clock, a small error logger, and a plugin-status check. Header and Footer
 * return strings that belong together: Header opens the html, body and a container div and leaves
 * them open, and Footer closes them, so a page emits Header first, its own content, then Footer.
 * Both Header and Auth open their own SQL connections through WapTool._ConnStr and keep no state
 * between calls.
 */
using System;
using System.IO;
using BralaRia.WebSite;
using BralaRia.ClassManager.Tool;
using System.Text;
using System.Data.SqlClient;
using ToolBox.Mideria.Dal;


namespace ToolBox.Tools._Common
{
    /// <summary>
    /// Page that shows the "not an administrator" screen, and holder of static HTML helpers that
    /// use KL_ToolBox_Path for asset and link paths.
    /// </summary>
    public class AuthName : PageWap
    {
        //权限不足提示界面
        protected void Page_Load(object sender, EventArgs e)
        {
            // The inline script starts the 'wait' span at 3 and lowers it once per second; when it
            // reaches 0 it navigates to the href of the 'href' link, which is wapindex.aspx for
            // the current siteid. The "<center>" tag is written ahead of the DOCTYPE.
            Response.Write("<center>" + @"<!DOCTYPE html>
<html>
<head>
<meta http-equiv='Content-Type' content='text/html; charset=utf-8' />
<meta name='viewport' content='width=device-width, initial-scale=1.0'>
<title>权限验证</title>
 <style type='text/css'>
*{box-sizing:border-box;margin:0;padding:0;font-family:Lantinghei SC,Open Sans,Arial,Hiragino Sans GB,Microsoft YaHei,'微软雅黑',STHeiti,WenQuanYi Micro Hei,SimSun,sans-serif;-webkit-font-smoothing:antialiased}
 body{margin: 0 auto; max-width: 720px;padding:70px 0;background:#edf1f4;font-weight:400;font-size:1pc;-webkit-text-size-adjust:none;color:#333}
 a{outline:0;color:#3498db;text-decoration:none;cursor:pointer}
.system-message{margin:20px 5%;padding:40px 20px;background:#fff;box-shadow:1px 1px 1px hsla(0,0%,39%,.1);text-align:center}
.system-message h1{margin:0;margin-bottom:9pt;color:#444;font-weight:400;font-size:40px}
.system-message .jump,.system-message .image{margin:20px 0;padding:0;padding:10px 0;font-weight:400}
.system-message .jump{font-size:14px}
.system-message .jump a{color:#333}
.system-message p{font-size:9pt;line-height:20px}.system-message .btn{display:inline-block;margin-right:10px;width:138px;height:2pc;border:1px solid #44a0e8;border-radius:30px;color:#44a0e8;text-align:center;font-size:1pc;line-height:2pc;margin-bottom:5px;}
.success .btn{border-color:#69bf4e;color:#69bf4e}
.error .btn{border-color:#ff8992;color:#ff8992}
 .info .btn{border-color:#3498db;color:#3498db}
.copyright p{width:100%;color:#919191;text-align:center;font-size:10px}
 .system-message .btn-grey{border-color:#bbb;color:#bbb}
.clearfix:after{clear:both;display:block;visibility:hidden;height:0;content:'.'}
@media (max-width:768px){body {padding:20px 0;}}
@media (max-width:480px){.system-message h1{font-size:30px;}}
</style>
</head>
<body>
<div class='system-message'>
<div class='image'>
<img src='/" + KL_ToolBox_Path + @"/Template/images/error.svg' alt='' width='150' />
</div>
<h1>你不是管理员，没有权限进入！</h1>
<p class='jump'>页面将在 <span id='wait'>3</span> 秒后自动跳转</p>
<p class='clearfix'>
<a href='#' onClick='javascript :history.back(-1);' class='btn btn-grey'>返回上一页</a>
<a id='href' href='/wapindex.aspx?siteid=" + siteid + @"' class='btn btn-primary'>立即跳转</a>
</p>
</div>
<script type='text/javascript'>(function(){
var wait = document.getElementById('wait'),
href = document.getElementById('href').href;
var interval = setInterval(function(){
var time = --wait.innerHTML;
if(time <= 0) {
location.href = href;clearInterval(interval);
};
}, 
1000);
})();

</script>
</body>
</html>");
            // Ends the response here so nothing after this denial document is sent to the browser.
            Response.End();

        }

        //页面头部
        public static string Header(string uid, string title)
        {
            // The site id comes from decrypting WapTool.GetFunction(), lowercasing it and passing
            // it to GetSiteDefault with 2; if the decrypt yields null, the ?. skips ToLower and
            // null is passed on.
            string moren = WapTool.GetSiteDefault(WapTool.DesDecrypt(WapTool.GetFunction())?.ToLower(), 2); //验证siteid
            // Parameterized lookup of the user row for this site; only the first matching row is
            // read below.
            string strsql1 = "SELECT * FROM [user] WHERE [siteid] = @Siteid and [userid] = @Userid";
            // All display fields start as empty strings, so when no row matches the header still
            // renders, with blanks, and an empty userid is passed to Admin_is_cunzai and
            // GetNickname.
            string userid = "";
            string exp = "";
            string money = "";
            string RMB = "";
            string myBankMoney = "";
            string message_count = "";
            using (SqlConnection conn1 = new SqlConnection(WapTool._ConnStr))
            {
                conn1.Open();

                using (SqlCommand cmd1 = new SqlCommand(strsql1, conn1))
                {
                    // A null site id is sent as DBNull.Value so the parameter is still supplied to
                    // the query.
                    cmd1.Parameters.AddWithValue("@Siteid", (object)moren ?? DBNull.Value);
                    cmd1.Parameters.AddWithValue("@Userid", uid);
                    using (SqlDataReader read1 = cmd1.ExecuteReader())    //定义阅读器
                    {

                        // The message count is fetched only when a user row was found; otherwise
                        // it stays empty.
                        if (read1.Read())
                        {
                            userid = read1["userid"].ToString();
                            exp = read1["expR"].ToString();
                            money = read1["money"].ToString();
                            RMB = read1["RMB"].ToString();
                            myBankMoney = read1["myBankMoney"].ToString();
                            message_count = ToolBox.Mideria.Dal.Mydal.Admin_is_message(userid).ToString();

                        }


                    }
                }

            }
            string URL = "";
            string logo = "";
            // A result of exactly 1 picks the admin branch: the brand links to the tool index and
            // uses logo.png. Any other result, including the empty userid when no row was found,
            // links to myfile.aspx and uses logos.png.
            if (Mydal.Admin_is_cunzai(userid) == 1)//查询用户是网站管理员权限
            {
                URL = "/" + KL_ToolBox_Path + "/Index.aspx?siteid=" + moren;
                logo = "logo"; //这个不能改，如果是管理员logo就是logo.png
            }
            else
            {
                URL = "/myfile.aspx?siteid=" + moren;
                logo = "logos"; //这个不能改，其他用户不是管理员logos就是logos.png;
            }
            // The title is inserted into the title tag as given. The markup opens html, body and
            // the "container container-small" div without closing them, and includes a Bootstrap
            // modal with id myModal whose submit button starts hidden.
            return "<!DOCTYPE html>" + @"
<html>
<head>
<meta charset=""UTF-8""> <meta name=""viewport"" content=""width=device-width, initial-scale=1.0, maximum-scale=1.0, minimum-scale=1.0, user-scalable=no""><title>"
+ title +
@"</title> <meta name=""description"" content=""柯林工具箱 这是一个集资讯、服务、互动功能于一体的综合性网页，为你带来丰富的体验。""><meta name=""keywords"" content=""柯林工具箱 网页主题, 资讯, 服务, 互动""> <meta name=""robots"" content=""index,follow"">
<link rel=""stylesheet"" href=""/" + KL_ToolBox_Path + @"/Template/bootstrap-3.4.1-dist/css/bootstrap.min.css"" type=""text/css"" />
<link rel=""stylesheet"" href=""/" + KL_ToolBox_Path + @"/Template/css/mideria.css"" type=""text/css"" />
<script type=""text/javascript"" src=""/" + KL_ToolBox_Path + @"/Template/js/jQuery-3.7.1.js""></script>
<script type=""text/javascript"" src=""/" + KL_ToolBox_Path + @"/Template/layer-v3.5.1/layer.js""></script>
<script type=""text/javascript"" src=""/" + KL_ToolBox_Path + @"/Template/bootstrap-3.4.1-dist/js/bootstrap.min.js""></script>
<title>柯林工具箱</title>
</head>
<body>
<div class=""container container-small"">
<nav class=""navbar navbar-default"" role=""navigation"">
<div class=""container-fluid"">
<div class=""navbar-header"">
<button type=""button"" class=""navbar-toggle"" data-toggle=""collapse"" data-target=""#example-navbar-collapse"">
<span class=""sr-only"">切换导航</span>
<span class=""icon-bar""></span>
<span class=""icon-bar""></span>
<span class=""icon-bar""></span>
</button>
<a class=""navbar-brand"" href=""" + URL + @""">
<img src=""/" + KL_ToolBox_Path + @"/Template/images/" + logo + @".png"" border=""0"" style= margin-top:-8px; width=100 height=40 alt=""Load...""/></a>
</div>
<div class=""collapse navbar-collapse"" id=""example-navbar-collapse"">
<ul class=""nav navbar-nav"">
<li class=""active""><a href=""/myfile.aspx?siteid=" + moren + @"""><span class=""glyphicon glyphicon-user""></span>" + ToolBox.Mideria.Dal.Mydal.GetNickname(userid) + "(" + userid + @")</a></li>
</ul>
<ul class=""nav navbar-nav"">
<li class=""dropdown""><a href=""#"" class=""dropdown-toggle"" id=""jsontools"" data-toggle=""dropdown"" role=""button"" aria-haspopup=""true"" aria-expanded=""false""><span class=""glyphicon glyphicon-leaf""></span> 金币(" + money + @") <span class=""caret""></span></a>
<ul class=""dropdown-menu"" role=""menu"" aria-labelledby=""dropdownMenu1"">
<li><a><span class=""glyphicon glyphicon-flash""></span> 经验 " + exp + @"</a></li>
<li><a><span class=""glyphicon glyphicon-th-list""></span> RMB  " + RMB + @"</a></li>
<li><a><span class=""glyphicon glyphicon-credit-card""></span> 存款 " + myBankMoney + @"</a></li>
</ul>
</li>
</ul>
<ul class=""nav navbar-nav navbar-right"">
<li><a href=""/bbs/messagelist.aspx?siteid=" + moren + @"&classid=0&types=0""><span class=""glyphicon glyphicon-envelope""></span>  " + message_count + @"</a></li>
<li><a href=""/waplogout.aspx?siteid=" + moren + @"""><span class=""glyphicon glyphicon-off""></span> 注销登录</a></li>
</ul>
</div>
</div>
</nav>
<div class=""modal fade"" id=""myModal"" tabindex=""-1"" role=""dialog"" aria-labelledby=""myModalLabel"" aria-hidden=""true"">
<div class=""modal-dialog"">
<div class=""modal-content"">
<div class=""modal-header"">
<button type=""button"" class=""close"" data-dismiss=""modal"" aria-hidden=""true"">&times;</button>
<h4 class=""modal-title"" id=""myModalLabel"">模态框（Modal）标题</h4>
</div>
<div class=""modal-body"">在这里添加一些文本</div>
<div class=""modal-footer"">
<button type=""button"" class=""btn btn-default"" data-dismiss=""modal"">关闭</button>
<button type=""button"" class=""btn btn-primary"" style=""display:none;"" >提交更改</button>
</div>
</div>
</div>
</div>
";
        }

        /// <summary>
        /// Closes the container div, body and html that Header left open. The script writes the
        /// time as year年month月day日 hh:mm:ss weekday and refreshes it every second, padding each
        /// part to two digits, so month index 2 becomes "03". Two elements share id time-display;
        /// getElementById returns the first, the span, and setting its textContent replaces the
        /// inner div.
        /// </summary>
        public static string Footer()
        {

            return @"<div class=""well well-sm"">
<span id=""time-display"" class=""glyphicon glyphicon-time""><div id=""time-display""></div></span>
</div>
<script>
/* 获取用于显示时间的DOM元素*/
 const timeDisplay = document.getElementById('time-display');
  /*定义一个函数用于更新时间显示*/
   function updateTime() {
    const now = new Date();
      const year = now.getFullYear();
        const month = (now.getMonth() + 1).toString().padStart(2, '0'); // 月份从0开始计数，所以要加1，并补0
        const day = now.getDate().toString().padStart(2, '0'); // 补0
      const hours = now.getHours().toString().padStart(2, '0'); // 补0
      const minutes = now.getMinutes().toString().padStart(2, '0'); // 补0
      const seconds = now.getSeconds().toString().padStart(2, '0'); // 补0
          const weekDays = ['星期日', '星期一', '星期二', '星期三', '星期四', '星期五', '星期六']; 
       const weekDay = weekDays[now.getDay()]; 
     const timeString = `${year}年${month}月${day}日 ${hours}:${minutes}:${seconds} ${weekDay}`; 
   timeDisplay.textContent = timeString; }
 updateTime();
 setInterval(updateTime, 1000);
   </script> 
    </div> 
 </body> 
 </html>
";
        }


        /// <summary>
        /// Each call appends one line: local timestamp, message and the full exception text.
        /// "error.log" is a relative path, so it resolves against the process's current directory,
        /// and the file is created when missing.
        /// </summary>
        public static class Logger
        {
            public static void LogError(Exception ex, string message)
            {
                // 简单的日志记录逻辑
                File.AppendAllText("error.log", $"{DateTime.Now}: {message} - {ex}\n");
            }
        }

        /// <summary>
        /// Looks up uidValue in the mideria table for the trimmed id and returns script markup only
        /// when that value counts as 0; otherwise it returns an empty string. A null id throws at
        /// Trim.
        /// </summary>
        public static string Auth(string decryptedId)
        {
            string message = "";
            string sql = "SELECT [uidValue] FROM [mideria] WHERE id = @id";
            using (SqlConnection connection = new SqlConnection(WapTool._ConnStr))
            {
                SqlCommand command = new SqlCommand(sql, connection);
                command.Parameters.AddWithValue("@id", decryptedId.Trim());
                connection.Open();

                // ExecuteScalar gives null when no row matches. null is not DBNull.Value, and
                // Convert.ToInt32(null) is 0, so a missing row is treated as disabled, the same as
                // a stored 0 or NULL.
                object result = command.ExecuteScalar();
                int kltoolend = result != DBNull.Value ? Convert.ToInt32(result) : 0;
                //插件停用
                if (kltoolend == 0)
                {
                    StringBuilder strser = new StringBuilder();
                    // Loads jQuery and layer, then shows a confirm dialog: the first button closes
                    // all layers and the second goes back one page. Separately, the page goes back
                    // after 3000 ms whatever is clicked.
                    strser.Append(@"<script type=""text/javascript"" src=""/" + KL_ToolBox_Path + @"/Template/js/jQuery-3.7.1.js""></script><script type=""text/javascript"" src=""/" + KL_ToolBox_Path + @"/Template/layer-v3.5.1/layer.js""></script><script>$(function(){ layer.confirm('本插件状态为停用', {btn: ['知道了','返回'], shadeClose: true, title: '工具箱插件状态',closeBtn: 0, shade: [0.2, '#FF0000']},function(){ layer.closeAll(); }, function(){ history.go(-1); }); });setTimeout(function(){ history.go(-1); }, 3000);</script>");
                    message = strser.ToString();
                }
            }
            // Callers can write the result straight into the page; an empty string means the
            // plugin is enabled.
            return message;
        }

    }
}
