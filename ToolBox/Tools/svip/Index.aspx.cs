/*
 * Runs a daily VIP lottery page. Page_Load checks the tool function and writes the header. It then
 * renders the full page through Main or runs one draw through Ktool_cj when action=ktool_cj. Main
 * builds tabs with a paged draw log showing each member's badge, today's remaining draws, the draw
 * count per VIP level and the prize ranges. It also emits the script whose lottery() calls back
 * with action=ktool_cj. Ktool_cj, under a static lock, counts today's rows in mideria_svip_log
 * against the allowance for the user's VIP level. If draws remain, it picks a prize row, draws a
 * random amount between the row's min and max, and adds it to a user column. It then logs the draw
 * and ends the response with JSON. The log table is shared: Main reads the same daily count that
 * Ktool_cj enforces.
 */
using System;
using System.Data;
using BralaRia.WebSite;
using ToolBox.Tools._Common;
using ToolBox.Mideria.Dal;
using System.Text;
using BralaRia.ClassManager.Tool;
using System.Data.SqlClient;
using System.Web;
using System.Web.Script.Serialization;
using System.Collections.Generic;


namespace ToolBox.Tools.svip
{
    public partial class Index : PageWap
    {
        /// <summary>
        /// The static lock is shared by every request in this process. It serializes the count
        /// check, award and log insert, so two draws in this process cannot both pass the check on
        /// the same count.
        /// </summary>
        private static readonly object cjLock = new object();

        protected void Page_Load(object sender, EventArgs e)
        {

            // Checks the "tool" function with 3 through the base class before anything is
            // rendered.
            CheckFunction("tool", 3);//调用基类检查功能的方法

            StringBuilder render = new StringBuilder();

            render.Append(AuthName.Header(userVo.userid.ToString(), "VIP抽奖"));
            string type = Request.QueryString["action"];
            string uid = Request.QueryString["uid"];


            if (string.IsNullOrEmpty(type))
            {
                render.Append(Main());
            }
            else if (type == "ktool_cj")
            {

                render.Append(Ktool_cj(uid));

            }

            // Ktool_cj ends the response on both its refusal and award paths. The footer is
            // therefore reached here only for other action values, or when no prize row is found.
            render.Append(AuthName.Footer());
            //导师：页面尾部处理
            Response.Write(render.ToString());
        }

        public string Main()
        {
            StringBuilder str = new StringBuilder();
            if (userVo.userid > 0)
            {
                #region 导师：栏目说明

                str.Append("<div class=\"tip\"><strong>SVIP会员抽奖指导意见</strong><br/>" +
                    "为回馈SVIP会员，特开展抽奖活动。<br/>" +
                    "<strong>参与对象：</strong>平台有效SVIP会员。<br/>" +
                    "<strong>活动时间：</strong>定期举办，每次持续[X]天，提前预告，结束后公示中奖名单。<br/>" +
                    "<strong>奖品设置：</strong>含实物奖品如电子产品，虚拟奖品像会员时长券等，多样且实用。<br/>" +
                    "<strong>抽奖规则：</strong>会员每日有免费次数，完成任务可增加机会，线上随机抽奖确保公平。<br/>" +
                    "<strong>宣传推广：</strong>利用平台内外渠道宣传。<br/>" +
                    "<strong>售后方面：</strong>做好客服咨询，及时发放奖品。活动后评估总结，持续优化。<br/>" +
                    "</div>\r\n");

                #endregion
                str.Append(" <script> document.addEventListener('DOMContentLoaded', function() { const tabButtons = document.querySelectorAll('.tab-button'); const tabContents = document.querySelectorAll('.tab-content'); tabButtons.forEach(button => {" +
                " button.addEventListener('click', function() {" +
                "  tabButtons.forEach(btn => btn.classList.remove('active')); tabContents.forEach(content => content.classList.remove('active'));" +
                "  const contentId = `content-${this.getAttribute('data-content')}`;" +
                " this.classList.add('active'); document.getElementById(contentId).classList.add('active'); }); }); });</script>\r\n");

                #region 导师：内容块
                str.Append("<div class=\"page-content\">\r\n");
                str.Append("<div class=\"tab-section\">\r\n");
                str.Append("<div class=\"tabs\">\r\n");
                str.Append("<button class=\"tab-button active\" data-content=\"1\">查看日志</h2>\r\n");
                str.Append("<button class=\"tab-button\" data-content=\"2\">VIP抽奖</h2>\r\n");
                str.Append("<button class=\"tab-button\" data-content=\"3\">奖品设定</h2>\r\n");
                str.Append("<button class=\"tab-button\" data-content=\"4\">返回首页</h2>\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"tab-contents\">\r\n");
                str.Append("<div class=\"tab-content active\" id=\"content-1\">\r\n");

                #region 分页列表数据

                //分页文章列表
                string pagePara = Request.QueryString["page"];
                int mycurpage;
                // A missing or non-numeric page parameter falls back to page 1.
                mycurpage = int.TryParse(pagePara, out mycurpage) ? mycurpage : 1;

                int mypagesize;
                // The page size comes from the site default, with 10 used when that value does not
                // parse.
                mypagesize = int.TryParse(siteVo.MaxPerPage_Default.ToString(), out mypagesize) ? mypagesize : 10;
                // Lists the site's log rows joined with the user table, so each entry carries the
                // member's nickName and SessionTimeout, keyed by A.[id].
                var Pages = Mydal.Getlistpage2("[mideria_svip_log] A left join [user] B on A.userid = B.userid", "A.*,B.nickName,B.SessionTimeout", "A.[siteid] = " + userVo.siteid, mycurpage, mypagesize, "A.[id]", 0);

                var arttitle = Pages.DataList;
                int totalrecord = Pages.TotalRecords;
                // Two pager strings are built, mode 0 for above the list and mode 1 for below it.
                // An empty string means no pager is shown.
                var strPrev = Mydal.Pagination(0, mycurpage, mypagesize, totalrecord, "?page");
                var strPrev_M = Mydal.Pagination(1, mycurpage, mypagesize, totalrecord, "?page");

                if (!string.IsNullOrEmpty(strPrev))
                {
                    str.Append(strPrev);
                }
                #region 导师：文章信息列表(展示数据)
                bool flag = false;
                foreach (DataRow dr in arttitle)
                {

                    // The nickname is HTML-encoded before it is placed in the markup.
                    string noticeContent = HttpUtility.HtmlEncode(dr["nickName"].ToString());
                    // For each log row, a separate query fetches the visible card-type badge whose
                    // id equals that member's SessionTimeout.
                    string typesSql = "SELECT * FROM dbo.[wap2_smalltype] where id = @SessionTimeout and systype='card' and xian=1";

                    using (SqlConnection myConnection = new SqlConnection(WapTool._ConnStr))
                    {
                        myConnection.Open();

                        using (SqlCommand myCommand = new SqlCommand(typesSql, myConnection))
                        {
                            myCommand.Parameters.AddWithValue("@SessionTimeout", dr["SessionTimeout"]);
                            using (SqlDataReader myReader = myCommand.ExecuteReader())
                            {
                                bool hasType = false;
                                // Each matching badge row opens its own container-text div, with
                                // the badge image and the name.
                                while (myReader.Read())
                                {
                                    hasType = true;
                                    string inputString = myReader["subclassName"].ToString();
                                    string uname_color = "";

                                    string[] parts = inputString.Split('_');

                                    if (parts.Length > 0)
                                    {
                                        string mystr = parts[0];
                                        // Example: a subclassName of "Gold#FF0000_x" splits to
                                        // parts[0] "Gold#FF0000", whose last 7 characters
                                        // "#FF0000" become the name's font color. A first part
                                        // shorter than 7 characters is used whole.
                                        string last7Chars = mystr.Length >= 7 ? mystr.Substring(mystr.Length - 7) : mystr;
                                        uname_color = last7Chars;
                                    }




                                    str.Append("<div class=\"container-text\" >\r\n");
                                    //收集单元格(【用户名]nickName)
                                    str.Append("<div class=\"admin-name\">" + dr["id"] + "、" + WapTool.showImg(myReader["subclassName"].ToString()) + "<font style=\"font-size:14px;color:" + uname_color + "\">" + noticeContent + "</font></div>\r\n");
                                }
                                // With no badge row, the plain id and name are shown without a
                                // color.
                                if (!hasType)
                                {
                                    str.Append("<div class=\"container-text\" >\r\n");
                                    str.Append("<div class=\"admin-name\">" + dr["id"] + "、" + noticeContent + "</div>\r\n");
                                }
                            }
                        }
                    }

                    //收入描述(【描述content)
                    str.Append("<div class=\"prize-info\">" + dr["content"] + "</div>\r\n");
                    //收集单元格(【操作时间createTime】)
                    str.Append("<div class=\"operation-time\">操作时间：(" + dr["createTime"] + ")</div>\r\n");

                    // Closes the container-text div opened either in the badge loop or in the
                    // no-badge branch.
                    str.Append("</div>\r\n");
                    flag = true;
                }
                // If flag is still false, the current page had no log rows.
                if (!flag)
                {
                    str.Append("<div class=\"alert alert-danger\">日志暂时没有数据</div>\r\n");
                }
                #endregion
                if (!string.IsNullOrEmpty(strPrev_M))
                {
                    str.Append(strPrev_M);
                }
                #endregion
                str.Append("</div>\r\n");
                str.Append("<div class=\"tab-content\" id=\"content-2\">\r\n");
                #region 导师：抽奖结果

                #region 1 查询当天抽奖记录

                // Counts the user's log rows whose createTime falls on today's server date.
                // Casting both sides to DATE compares the calendar day only.
                string countSql = "SELECT COUNT(*) AS RecordCount FROM MIDERIA_SVIP_LOG WHERE userid = @UserId AND CAST(createTime AS DATE) = CAST(GETDATE() AS DATE)";
                string num_zong = "";
                using (SqlConnection connection = new SqlConnection(WapTool._ConnStr))
                {
                    SqlCommand command = new SqlCommand(countSql, connection);
                    command.Parameters.AddWithValue("@UserId", userVo.userid);

                    try
                    {
                        connection.Open();
                        // If the query throws a SqlException, num_zong stays empty. The parse
                        // further down then fails, and the page shows the non-VIP message.
                        int recordCount = (int)command.ExecuteScalar();
                        // 输出记录数
                        Console.WriteLine("今天符合条件的数据条数为: " + recordCount);
                        num_zong = recordCount.ToString();
                    }
                    catch (SqlException ex)
                    {
                        // 处理数据库查询异常
                        Console.WriteLine("查询时发生错误: " + ex.Message);
                    }

                }
                #endregion

                #region 2 当前vip次数
                // Reads the daily draw count for the user's VIP level, keyed by SessionTimeout. If
                // several rows match, the last one with a non-null num is used.
                string vipsql = "SELECT * FROM [mideria_svip] WHERE vip = @VipValue";
                string num_vip = "";

                using (SqlConnection connection = new SqlConnection(WapTool._ConnStr))
                {
                    connection.Open();
                    using (SqlCommand command = new SqlCommand(vipsql, connection))
                    {
                        command.Parameters.AddWithValue("@VipValue", userVo.SessionTimeout);
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(reader.GetOrdinal("num")))
                                {
                                    num_vip = reader["num"].ToString();
                                }
                            }
                        }
                    }

                }

                #endregion

                #region 导师：提示用户
                str.Append("<div class=\"container-text\">\r\n");
                str.Append("<div class=\"alert alert-danger\">您的身份:" + WapTool.GetColorNickName(userVo.idname, userVo.nickname, lang, ver) + "<br/>过期时间:" + WapTool.showIDEndTime(userVo.siteid, userVo.userid, userVo.endTime, lang) + "</div>\r\n");
                // Both counts must parse. An empty value from either query selects the first
                // message.
                bool isNum_vip = int.TryParse(num_vip, out int num_vip_o);
                bool isNum_zong = int.TryParse(num_zong, out int num_zong_o);
                if (!isNum_vip || !isNum_zong)
                {
                    str.Append("<div class=\"alert alert-danger\">您还不是vip会员，可抽奖次数为:0 <a href=\"/" + PageWap.KL_ToolBox_Path + "/vip/index.aspx?siteid=" + userVo.siteid + "\" target=\"_blank\">点击购买</a></div>\r\n");
                }
                else
                {
                    // An allowance of 0 while SessionTimeout is above 0 means the level exists but
                    // has no draws configured. Otherwise the user is offered the purchase link.
                    if (num_vip_o == 0)
                    {
                        if (userVo.SessionTimeout > 0)
                        {
                            str.Append("<div class=\"alert alert-danger\">暂时没有数据,等待管理员配置。</div>\r\n");
                        }
                        else
                        {
                            str.Append("<div class=\"alert alert-danger\">您的vip可抽奖次数为:0 <a href=\"/" + PageWap.KL_ToolBox_Path + "/vip.html?siteid=" + userVo.siteid + "\" target=\"_blank\">点击购买</a></div>\r\n");
                        }
                    }
                    else
                    {
                        // Example: an allowance of 3 with 1 used shows 3, used 1 and 2 remaining.
                        // With 3 used, it shows the come-back-tomorrow message.
                        if ((num_vip_o - num_zong_o) == 0)
                        {
                            str.Append("<div class=\"alert alert-danger\">您的vip可抽奖次数今日为:0.明天再来</div>\r\n");
                        }
                        else
                        {
                            str.Append("<div class=\"alert alert-danger\">您的vip可抽奖次数为:" + num_vip_o + " 已用" + num_zong_o + " 今日剩余:<span id=\"ss_num\">" + (num_vip_o - num_zong_o)+"</span></div>\r\n");
                        }
                    }

                }
                #endregion

                str.Append("</div>\r\n");
                str.Append("<style>" +
"/* 基本样式 */button {margin: 10px;padding: 10px 20px;font-size: 16px;border: none;border-radius: 5px;cursor: pointer;transition: background-color 0.3s ease;}button:hover {background-color: indianred;}.contentVip {display: none;padding: 10px; border: 1px solid #ccc;margin-top: 5px;}/* 激活状态下的按钮样式 */ .actives {background-color: #007BFF;color: white;}" +
"</style>\r\n");


                str.Append("<div class=\"\">\r\n");
                str.Append("<button id=\"vipButton\" onclick=\"toggleVIP()\">查看VIP</button>\r\n");
                str.Append("<button id=\"rewardButton\" onclick=\"toggleReward()\">查看奖励</button>\r\n");
                str.Append("<button onclick=\"lottery()\">点击抽奖</button>\r\n");
                str.Append("</div>\r\n");


                str.Append("<div id=\"vipContent\" class=\"contentVip\">\r\n");
                #region 导师：可抽奖次数查看


                // Lists every VIP level with its badge from wap2_smallType and its daily draw
                // count.
                string sql10 = "SELECT * FROM [mideria_svip] A LEFT JOIN[wap2_smallType] B ON A.vip = B.id";

                using (SqlConnection myConnection = new SqlConnection(WapTool._ConnStr))
                {
                    //创建SqlCommand对象来执行查询
                    SqlCommand myCommand = new SqlCommand(sql10, myConnection);
                    try
                    {
                        myConnection.Open();

                        //使用SqlDataReader来读取查询结果
                        SqlDataReader myReader = myCommand.ExecuteReader();

                        // 读取并打印数据
                        while (myReader.Read())
                        {
                            string sql_id = myReader["id"].ToString();
                            string sql_vip = myReader["vip"].ToString();
                            int sql_num = Convert.ToInt32(myReader["num"]);

                            str.Append("<div class=\"container-text\" >\r\n");
                            str.Append("<div class=\"admin-name\">" + sql_id + "：" + WapTool.showImg(myReader["subclassName"].ToString())+" "+sql_vip + "</div>\r\n");
                            str.Append("<div class=\"prize-info\">日抽奖次数：" + sql_num + " 次</div>\r\n");
                            str.Append("</div>\r\n");
                        }
                        myReader.Close();
                    }
                    catch (SqlException ex)
                    {
                        // Query errors are written into the panel itself instead of stopping the
                        // page.
                        str.Append("查询出错:" + ex.Message);
                    }
                }
                #endregion
                str.Append("</div>\r\n");
                str.Append("<div id=\"rewardContent\" class=\"contentVip\">\r\n");
                #region 导师：各奖品设置查看
                string sql2 = "SELECT * FROM [mideria_svip_prize]";

                using (SqlConnection myConnection = new SqlConnection(WapTool._ConnStr))
                {
                    //创建SqlCommand对象来执行查询
                    SqlCommand myCommand = new SqlCommand(sql2, myConnection);
                    try
                    {
                        myConnection.Open();

                        //使用SqlDataReader来读取查询结果
                        SqlDataReader myReader = myCommand.ExecuteReader();

                        // 读取并打印数据
                        while (myReader.Read())
                        {
                            int sql_prizeId = Convert.ToInt32(myReader["prizeId"]);
                            double sql_minPrizes = Convert.ToDouble(myReader["minPrizes"]);
                            double sql_maxPrizes = Convert.ToDouble(myReader["maxPrizes"]);

                            str.Append("<div class=\"container-text left-align\" >\r\n");

                            str.Append("<div class=\"admin-name\">" + sql_prizeId + "：");

                            // Maps prize ids 1 to 7 to their labels. An id outside that set gets
                            // no label, only its number.
                            var arry = new[]{
                            new { Value = "1", Text = "奖品:金币" },
                            new { Value = "2", Text = "奖品:经验" },
                            new { Value = "3", Text = "奖品:RMB" },
                            new { Value = "4", Text = "奖品:银行存款" },
                            new { Value = "5", Text = "奖品:VIP延期(天)" },
                            new { Value = "6", Text = "奖品:空间人气" },
                            new { Value = "7", Text = "奖品:在线积时" }
                        };

                            // Every entry is compared, and only the one whose value equals the
                            // prize id adds its label.
                            foreach (var item in arry)
                            {
                                int.TryParse(item.Value, out int checkValue);
                                if (sql_prizeId == checkValue)
                                {
                                    str.Append(item.Text);
                                }
                            }
                            str.Append("</div>\r\n");
                            str.Append("<div class=\"prize-info\">奖品范围（" + sql_minPrizes + "，" + sql_maxPrizes + "）</div>\r\n");

                            str.Append("</div>\r\n");
                        }
                        myReader.Close();
                    }
                    catch (SqlException ex)
                    {
                        str.Append("查询出错:" + ex.Message);
                    }
                }
                #endregion
                str.Append("</div>\r\n");
                #region 导师：实施抽奖逻辑
                //实施抽奖逻辑

                str.Append("<script>\r\n");

                // Hides each listed panel and removes active from its button, whose id is found by
                // replacing "Content" with "Button". It then flips the shown panel between block
                // and none and toggles its own button. Missing ids are skipped by the null checks.
                str.Append("function toggleContent(showId, hideIds, buttonId) {\r\n");
                str.Append("var showElement = document.getElementById(showId);\r\n");
                str.Append("var buttons = [];\r\n");

                     str.Append(" hideIds.forEach(function(id) {\r\n");
                     str.Append(" var hideElement = document.getElementById(id);\r\n");
                     str.Append("if (hideElement) {\r\n");
                     str.Append("  hideElement.style.display = 'none';\r\n");
                     str.Append(" }\r\n");

                     str.Append("var button = document.getElementById(id.replace('Content', 'Button'));\r\n");
                     str.Append(" if (button) {\r\n");
                     str.Append(" buttons.push(button);\r\n");
                     str.Append(" button.classList.remove('active');\r\n");
                     str.Append(" }\r\n");
                     str.Append("});\r\n");

                     str.Append("showElement.style.display = showElement.style.display === \"block\" ? 'none' : 'block';\r\n");
                     str.Append("var button = document.getElementById(buttonId);\r\n");
                     str.Append("button.classList.toggle('active');\r\n");
                str.Append("}\r\n");



                str.Append("function toggleVIP() {\r\n");
                str.Append("toggleContent('vipContent', ['rewardContent', 'vipLotteryContent', 'logContent'], 'vipButton');\r\n");
                str.Append("}\r\n");

                str.Append("function toggleReward() {\r\n");
                 str.Append(" toggleContent('rewardContent', ['vipContent', 'vipLotteryContent', 'logContent'], 'rewardButton');\r\n");
                str.Append("}\r\n");

                str.Append("function toggleVipLottery() {\r\n");
                 str.Append("toggleContent('vipLotteryContent', ['logContent', 'vipContent', 'rewardContent'], 'vipLotteryButton');\r\n");
                str.Append("}\r\n");

                str.Append("function toggleLog() {\r\n");
                 str.Append("toggleContent('logContent', ['vipLotteryContent', 'vipContent', 'rewardContent'], 'logButton');\r\n");
                str.Append("}\r\n");




                
                // Opens a layer dialog. Confirming sends the GET draw request, shows the msg field
                // of the JSON reply and closes the dialog. The second button closes every layer.
                str.Append("function lottery() {\r\n");
                 str.Append(" layer.open({\r\n");
                 str.Append("type: 1,\r\n");
                 str.Append("shadeClose: true,\r\n");
                 str.Append("shade: false, \r\n");
                 str.Append("closeBtn: 0,\r\n");
                 str.Append("title: false,\r\n");
                 str.Append("content: false,\r\n");
                 str.Append("btn: ['确定抽奖', '关闭'],\r\n");
                 str.Append("yes: function(index, layero){\r\n");
                 str.Append("$.ajax({\r\n");
                 // The logged-in user's id is written into the URL when the page is rendered.
                 str.Append("url: 'index.aspx?action=ktool_cj&uid=" + userVo.userid + "',\r\n");
                 str.Append(" type: 'GET',\r\n");
                 str.Append("data: {\r\n");
                 str.Append("},\r\n");
                 str.Append("success: function(data) {\r\n");
                 str.Append(" layer.msg(data.msg);layer.close(index);\r\n");
                 str.Append("},\r\n");
                 str.Append("error: function(xhr, status, error) {\r\n");
                 str.Append(" console.error('请求失败:', status, error);\r\n");
                 str.Append(" layer.msg('请求失败，请稍后再试', xhr, status, error);\r\n");
                 str.Append(" }\r\n");
                 str.Append("});\r\n");



                 str.Append(" },\r\n");
                 str.Append("btn2: function(index, layero){\r\n");
                 str.Append(" layer.closeAll();\r\n");
                 str.Append("}\r\n");
                 str.Append("});\r\n");
                str.Append(" }\r\n");

                str.Append("</script>\r\n");
                #endregion

                str.Append("</div>\r\n");
                #endregion
                str.Append("<div class=\"tab-content\" id=\"content-3\">\r\n");
                str.Append("<div class=\"alert alert-danger\">暂时没有数据，奖品设定等待管理员添加！</div>\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"tab-content\" id=\"content-4\">\r\n");
                str.Append("<div class=\"alert alert-danger\">暂时没有数据，返回首页等待管理员添加！</div>\r\n");
                str.Append("</div>\r\n");

                str.Append("</div>\r\n");
                str.Append("</div>\r\n");
                str.Append("</div>\r\n");
                #endregion
                //导师：分页JS文件
                str.Append("<script>$('.well-sm input#get_keep').on('click', function() { var page = $('#page').val(); URL = '?page=' + page; if (!page) { " +
                " layer.tips('页码不能为空', '#page', { tips: [1, '#0FA6D8']}); return; } layer.confirm(\"确定\", { btn: ['确定', '取消']  ,shadeClose: true ,title: false }, function(){ " +
                " self.location.href = URL;      });    });</script>");
            }

            else
            {
                // For a visitor who is not logged in, a site id is derived from the decrypted
                // function value. The script then moves to the login page after 1.5 seconds.
                string siteid2 = WapTool.GetSiteDefault(WapTool.DesDecrypt(WapTool.GetFunction())?.ToLower(), 2);
                str.AppendLine("<div class=\"alert alert-danger\">抱歉，您尚未登陆，请重新登陆后访问</div>");
                str.AppendLine("<script type='text/javascript'>");
                str.AppendLine("  var siteid = '" + HttpUtility.UrlEncode(siteid2) + "';");
                str.AppendLine("  setTimeout(function() { window.location.href = '/WapLogin.aspx?siteid=' + siteid; }, 1500);");
                str.AppendLine("</script>");
            }

            return str.ToString();
        }

        public string Ktool_cj(string uid)
        {
            StringBuilder str = new StringBuilder();
            if (!(userVo.userid > 0))
            {
                // Redirect sends a visitor who is not logged in to the login page with the site
                // id.
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            else
            {
                #region 1 查询当天抽奖记录

                int num_vip = 0;//总次数
                int num_zong = 0;//已用次数
                #region vip抽奖次数
                // Fetches the level record for the user's SessionTimeout. An Id of 0 or less
                // leaves the allowance at 0, so every draw is refused.
                ToolBox.Mideria.Model.SvipM model0in0 = new ToolBox.Mideria.Dal.Svip().Get_one(userVo.SessionTimeout.ToString());
                if (model0in0.Id > 0)
                {
                    num_vip = model0in0.Num;
                }


                #endregion


                // Everything from counting today's draws to writing the log runs under cjLock. The
                // new log row is what raises the next request's count.
                lock (cjLock)
                {
                string countSql = "SELECT COUNT(*) AS RecordCount FROM MIDERIA_SVIP_LOG WHERE userid = @UserId AND CAST(createTime AS DATE) = CAST(GETDATE() AS DATE)";
                // GetOneData returns the count as a string, which int.Parse turns into the number
                // already used today.
                string recordCountString = Mydal.GetOneData(countSql, new SqlParameter("@UserId", userVo.userid));

                num_zong = int.Parse(recordCountString);

                // Example: an allowance of 5 with 5 rows logged today gives zong 0, and the draw
                // is refused.
                int zong =  num_vip- num_zong;
                if (zong <= 0)
                {
                    string mssage = "今日可抽奖次数为0，明日再来！";

                    var serializer = new JavaScriptSerializer();
                    var result = new Dictionary<string, string>
                    {
                        { "msg", mssage }
                    };
                    Response.ContentType = "application/json";
                    Response.Write(serializer.Serialize(result));
                    // Response.End stops the request here, so nothing below runs after a refusal.
                    Response.End();
                }
                #endregion
                #region 2 实施抽奖
                #region 实施抽奖逻辑(查库)
                // Loads one prize row. If its Id is 0 or less, no award or JSON is written, and
                // the method returns an empty string to Page_Load.
                ToolBox.Mideria.Model.SvipPM model0in = new ToolBox.Mideria.Dal.Svip().Get_one_prize();
                if (model0in.Id > 0)
                {

                    Random random = new Random();
                    // Example: a min of 10, a max of 20 and a NextDouble of 0.37 give 13.7, which
                    // the int cast below truncates to 13. Because NextDouble is below 1, integer
                    // bounds yield values from min up to max minus 1, unless min equals max.
                    double randomNumber = (double)model0in.MinPrizes + (double)((double)model0in.MaxPrizes - (double)model0in.MinPrizes) * random.NextDouble();
                    string msg_str = "抽到了" + model0in.PrizeId + "号奖品,";
                    string msg_str2 = "";
                    string mysqlPatam = "";//查询字符串
                    int num = (int)randomNumber;//奖品值

                    // Prize ids 1 to 6 each select their own user column. Any other id, including
                    // 7, falls to the default, which adds to LoginTimes.
                    switch (model0in.PrizeId.ToString())
                    {
                        case "1":
                            msg_str2 = msg_str + "金币增加<font color=\"#FF0000\"> " + num + " </font>个";
                            mysqlPatam = "money";
                            break;
                        case "2":
                            msg_str2 = msg_str + "经验增加<font color=\"#FF0000\"> " + num + " </font>个";
                            mysqlPatam = "expR";
                            break;
                        case "3":
                            msg_str2 = msg_str + "RMB增加<font color=\"#FF0000\"> " + num + " </font>元";
                            mysqlPatam = "RMB";
                            break;
                        case "4":
                            msg_str2 = msg_str + "存款增加金币<font color=\"#FF0000\"> " + num + " </font>个";
                            mysqlPatam = "myBankMoney";
                            break;
                        case "5":
                            msg_str2 = msg_str + "身份时长增加<font color=\"#FF0000\"> " + num + " </font>天";
                            // Adding an integer to a datetime column in SQL Server adds that many
                            // days, which matches the day count in the message.
                            mysqlPatam = "endTime";
                            break;
                        case "6":
                            msg_str2 = msg_str + "空间人气增加<font color=\"#FF0000\"> " + num + " </font>个";
                            mysqlPatam = "ZoneCount";
                            break;
                        default:
                            msg_str2 = msg_str + "积时增加<font color=\"#FF0000\"> " + num + " </font>秒";
                            mysqlPatam = "LoginTimes";
                            break;
                    }

                    //更新用户库对应数值
                    long targetUserId = userVo.userid;
                    // Adds num to the chosen column of the current user's row.
                    Mydal.Execsql("UPDATE [user] SET [" + mysqlPatam + "] = [" + mysqlPatam + "] + " + num + " WHERE userid = " + targetUserId + "");

                    //记录抽奖日志
                    using (SqlConnection connection = new SqlConnection(WapTool._ConnStr))

                    {
                        connection.Open();

                        // 插入操作
                        string insertQuery = "INSERT INTO [mideria_svip_log] (siteid, userid, content, createTime) VALUES (@siteid, @userid, @content, @CTime)";
                        using (SqlCommand command = new SqlCommand(insertQuery, connection))
                        {
                            // 获取当前时间，并格式化为相应的字符串表示
                            string formattedTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                            command.Parameters.AddWithValue("@siteid", userVo.siteid);
                            command.Parameters.AddWithValue("@userid", userVo.userid.ToString());
                            command.Parameters.AddWithValue("@content", msg_str2);
                            command.Parameters.AddWithValue("@CTime", formattedTime);

                            command.ExecuteNonQuery();
                        }

                        // The draw is also recorded through SaveBankLog, with the amount and the
                        // message text.
                        SaveBankLog(userid, "VIP抽奖操作", num.ToString(), userid, nickname, msg_str2);

                    }
                    string resultMessage = msg_str2;

                    // 输出 JSON 数据
                    var serializer = new JavaScriptSerializer();
                    var result = new Dictionary<string, string>
                    {
                        { "msg", resultMessage }
                    };
                    Response.ContentType = "application/json";
                    Response.Write(serializer.Serialize(result));
                    // Response.End ends the request inside the lock. The lock is released as the
                    // ending unwinds, and the lines after this point do not run.
                    Response.End();


                    
                    str.Append("<div class=\"tip\">您的vip可抽奖次数为: " + zong + "<strong>" + msg_str2 + "</strong></div>\r\n");
                    str.Append("您的vip可抽奖次数为");
                    str.Append("<script type='text/javascript'> var go=3; setInterval(function(){ if(go==3){ window.location.href='index.aspx'; go=0;} },2000); </script>");
                }
                }


                #endregion
                #endregion

            }
            // An empty string is returned after a redirect, or when no prize row was found.
            return str.ToString();
        }
    }
}
