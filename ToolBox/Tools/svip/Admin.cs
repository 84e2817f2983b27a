/*
 * Renders an admin page for a daily VIP lottery and applies the edits made on it. On a normal
 * request, Page_Load calls Main, which queries the tables directly and builds four tabs: a paged
 * draw log, the prize ranges and the per-level daily draw counts. When the query string carries
 * action=prize or action=vip, the request is instead an AJAX post. Actiondo validates the posted
 * fields and calls one of Add, Xg, Del, Prize_add, Prize_xg or Prizedel, and only their short text
 * result is written back. All of these but Add run their SQL through ExecSql and Param. The inline
 * script links the two paths: a button's action, types and pid attributes pick the URL and which
 * form, "#"+action+pid, is serialized.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BralaRia.ClassManager.Tool;
using ToolBox.Mideria.Dal;
using ToolBox.Tools._Common;

namespace ToolBox.Tools.svip
{
    /// <summary>
    /// The code uses userVo, siteVo and siteid without declaring them, so they come from the
    /// Has_Permission base.
    /// </summary>
    public class Admin:Has_Permission
    {

        /// <summary>
        /// Builds the whole response in sb and writes it only on the page path; the AJAX path
        /// writes through Actiondo and ends the response first.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            string auth = AuthName.Auth("2");
            if (!IsPostBack)
            {
                // The auth markup is added as a control only on the first load, not on postbacks,
                // so it is not added twice.
                LiteralControl controls = new LiteralControl(auth);
                Controls.Add(controls);
            }
            // The header is appended before the branch, so every path starts with it, but on the
            // AJAX path it is dropped with the rest of sb.
            sb.Append(AuthName.Header(userVo.userid.ToString(), "vip每日抽奖设置"));
            // action decides the mode and type picks the operation inside Actiondo, for example
            // action=vip&type=xg.
            string action = Request.QueryString["action"];
            string type = Request.QueryString["type"];
            // With no action the full admin page is built; an action other than prize or vip
            // reaches neither branch and yields only header and footer.
            if(string.IsNullOrEmpty(action))
            {
                sb.Append(Main());
            }
            else if(action == "prize" || action == "vip")
            {
                Actiondo(type);
                // Ending the response here keeps the header in sb and the footer from reaching the
                // AJAX caller, whose script shows the body text as a popup message.
                Response.End();
                return;
            }
            sb.Append(AuthName.Footer());
            Response.Write(sb.ToString());
        }

        /// <summary>
        /// Returns the markup for the four tabs when a user is logged in; otherwise it redirects to
        /// the login page for this site.
        /// </summary>
        public string Main()
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                sb.Append("<div class=\"tip\"><strong>升级网站超级 VIP 的优点</strong><br/><b>专属特权与尊贵体验</b><br/>成为网站超级 VIP，您将拥有独一无二的尊贵标识，在众多用户中脱颖而出。无论是在评论区、用户列表还是其他交互界面，这一标识都彰显着您的特殊地位，让您尽享与众不同的荣耀感。<br/><b>内容畅享无限制</b><br/>超级 VIP 身份为您打开海量优质内容的大门。您可以不受限制地访问独家文章、高清视频、珍贵音频等各类资源，无需再为观看次数、下载限制而烦恼，所有精彩内容都能尽情欣赏和收藏。<br/><b>优先服务与极速响应</b><br/>在遇到问题或寻求帮助时，超级 VIP 可享受优先客服服务。您的咨询将被迅速处理，无需漫长等待，确保您在使用网站过程中的任何问题都能得到及时、高效的解决。<b><br/>广告零干扰</b><br/>告别恼人的广告打扰，超级 VIP 可享受纯净的浏览环境。无论是弹窗广告、视频前置广告还是页面横幅广告，都将消失不见，让您全身心沉浸于网站内容，提升浏览体验。<br/><b>个性化定制</b><br/>您可以根据自己的喜好对网站界面、功能进行个性化定制。从页面布局到推送内容，一切都能按照您的意愿调整，打造专属的个性化网站体验。<br/></div>\r\n");
                // Clicking any .tab-button clears "active" from every button and panel, then marks
                // the clicked button and the panel "content-" plus its data-content; for example
                // data-content="3" shows #content-3.
                sb.Append(" <script> document.addEventListener('DOMContentLoaded', function() { const tabButtons = document.querySelectorAll('.tab-button'); const tabContents = document.querySelectorAll('.tab-content'); tabButtons.forEach(button => {  button.addEventListener('click', function() {   tabButtons.forEach(btn => btn.classList.remove('active')); tabContents.forEach(content => content.classList.remove('active'));   const contentId = `content-${this.getAttribute('data-content')}`;  this.classList.add('active'); document.getElementById(contentId).classList.add('active'); }); }); });</script>\r\n");
                sb.Append("<div class=\"page-content\">\r\n");
                sb.Append("<div class=\"tab-section\">\r\n");
                sb.Append("<div class=\"tabs\">\r\n");
                sb.Append("<button class=\"tab-button active\" data-content=\"1\">查看日志</button>\r\n");
                sb.Append("<button class=\"tab-button\" data-content=\"2\">奖品设定</button>\r\n");
                sb.Append("<button class=\"tab-button\" data-content=\"3\">VIP设定</button>\r\n");
                // The fourth tab wraps a link back to the site's index page, so clicking it leaves
                // this screen.
                sb.Append("<button class=\"tab-button\" data-content=\"4\"><a href=\"index.aspx?siteid=" + userVo.siteid + "\" class=\"white-text\">返回前端</a></button>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("<div class=\"tab-contents\">\r\n");
                sb.Append("<div class=\"tab-content active\" id=\"content-1\">\r\n");
                //page
                string pageTempStr = Request.QueryString["page"];
                int currentPage;
                // A missing or non-numeric page falls back to 1. For example "abc" gives 1, while
                // "-2" parses and passes through as -2.
                currentPage = Int32.TryParse(pageTempStr, out currentPage) ? currentPage : 1;
                int siteMaxPerPageDefault;
                // MaxPerPage_Default goes through its string form, and anything that is not an
                // integer gives 10 rows per page.
                siteMaxPerPageDefault = Int32.TryParse(siteVo.MaxPerPage_Default.ToString(), out siteMaxPerPageDefault) ? siteMaxPerPageDefault : 10;
                // Left-joins the log to the user table so each entry gets the nickName and
                // SessionTimeout of its user. Only this site's entries are included, and they are
                // paged by A.[id].
                Mydal.QueryResult maxticket = Mydal.Getlistpage2("[mideria_svip_log] A left join [user] B on A.userid = B.userid", "A.*,B.nickName,B.SessionTimeout", "A.[siteid] = " + userVo.siteid, currentPage, siteMaxPerPageDefault, "A.[id]", 0);
                List<DataRow> maxticketrow = maxticket.DataList;
                int maxticketcount = maxticket.TotalRecords;
                // Two pager strings for the same page and total are built; the first is appended
                // above the list and the second below it.
                string pageMaxOut1 = Mydal.Pagination(0, currentPage, siteMaxPerPageDefault, maxticketcount, "?page");
                string pageMaxOut2 = Mydal.Pagination(1, currentPage, siteMaxPerPageDefault, maxticketcount, "?page");
                if (!string.IsNullOrEmpty(pageMaxOut1))
                {
                    sb.Append(pageMaxOut1);
                }
                bool hasData = false;
                foreach (DataRow maxticketRN in maxticketrow)
                {
                    // A log row with no matching user has a DBNull nickname, which becomes an
                    // empty string here.
                    string user_nickName = HttpUtility.HtmlEncode(maxticketRN["nickName"].ToString());
                    sb.Append("<div class=\"container-text\" >\r\n");
                    // Runs once per log row on its own connection. It looks up the user's
                    // SessionTimeout value as the id of a visible card-type row.
                    string query2 = "SELECT * FROM dbo.[wap2_smalltype] where id = @sessionTimeout and systype='card' and xian=1";
                    using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand(query2, conn))
                        {
                            // A DBNull SessionTimeout matches no id, so the reader returns no rows
                            // and no name line is written for this entry.
                            cmd.Parameters.AddWithValue("@sessionTimeout", maxticketRN["SessionTimeout"] ?? DBNull.Value);
                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                // If no visible card matches, no name line is written. The
                                // prize and time divs below still follow, along with a closing
                                // div.
                                while (reader.Read())
                                {

                                    // 从查询结果中获取 SubclassName 字段的值并存储到 string 类型变量中
                                    string subclassName = reader["subclassName"].ToString();
                                    string subclassName_1 = "";
                                    // Split always returns at least one element, so
                                    // underlineParts[0] exists even when the name has no
                                    // underscore.
                                    string[] underlineParts = subclassName.Split('_'); // 按照 "_" 分割 SubclassName 字符串
                                    if (underlineParts.Length > 0)
                                    {
                                        string partToModify = underlineParts[0]; // 获取第一部分

                                        // 检查第一部分的长度是否大于等于 7
                                        string modifiedPart = (partToModify.Length >= 7) ? partToModify.Substring(partToModify.Length - 7) : partToModify;
                                        subclassName_1 = modifiedPart;
                                    }
                                    // Each line shows the log id, the image markup showImg builds
                                    // from the full card name, and the escaped nickname in the
                                    // derived colour.
                                    sb.Append("<div class=\"admin-name\">" + maxticketRN["id"]?.ToString() + "、" + WapTool.showImg(reader["subclassName"].ToString()) + "<font style=\"font-size:14px;color:" + subclassName_1 + "\">" + user_nickName + "</font></div>\r\n");
                                }
                            }
                        }
                    }
                    // The log's content and createTime columns are shown as stored, inside the
                    // container opened for this row.
                    sb.Append("<div class=\"prize-info\">" + maxticketRN["content"]?.ToString() + "</div>\r\n");
                    sb.Append("<div class=\"operation-time\">操作时间：(" + maxticketRN["createTime"]?.ToString() + ")</div>\r\n");
                    sb.Append("</div>\r\n");
                    // hasData is set once any row has been rendered, so an empty page, or a page
                    // number past the end, shows the no-data alert instead.
                    hasData = true;
                }
                if (!hasData)
                {
                    sb.Append("<div class=\"alert alert-danger\">暂时没有数据</div>\r\n");
                }
                if (!string.IsNullOrEmpty(pageMaxOut2))
                {
                    sb.Append(pageMaxOut2);
                }
                // A user agent containing "mobile" in any case switches the prize labels to the
                // short MAX/MIN forms; the VIPID and TIMES labels are the same in both cases.
                string userAgent = Request.UserAgent.ToString().ToLower();
                bool isMobile = (userAgent.Contains("mobile"));
                string prizeMax = isMobile ? "MAX：" : "奖品最大值：";
                string prizeMin = isMobile ? "MIN：" : "奖品最小值：";
                string vipID = isMobile ? "VIPID：" : "VIPID：";
                string timesNum = isMobile ? "TIMES：" : "TIMES：";
                sb.Append("</div>\r\n");

                //section 2
                sb.Append("<div class=\"tab-content\" id=\"content-2\">\r\n");

                //查询数据库中有不重复的数据
                int count = 0;
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    // Counts how many of the seven prize types 1 to 7 have at least one row,
                    // however many rows each type has.
                    string Query = @"SELECT COUNT(DISTINCT prizeId) as count 
            FROM [mideria_svip_prize] 
            WHERE prizeId IN (1, 2, 3, 4, 5, 6, 7)";
                    using (SqlCommand command = new SqlCommand(Query, conn))
                    {
                        // A SQL error is only logged to the console, so count stays 0 and the add
                        // form below is still shown.
                        try
                        {
                            conn.Open();
                            object result = command.ExecuteScalar();
                            if (result != DBNull.Value)
                            {
                                count = Convert.ToInt32(result);
                                Console.WriteLine($"符合条件的不重复prizeId数量为: {maxticketcount}\r\n");
                            }
                            else
                            {
                                Console.WriteLine("未获取到有效的结果（可能是0或DBNull）。\r\n");
                            }
                        }
                        catch (SqlException ex)
                        {
                            Console.WriteLine("SQL错误: " + ex.Message + "\r\n");
                        }
                    }
                }
                // The add form appears only while some prize type is still unconfigured. For
                // example, with rows for types 1, 2 and 3 the count is 3, so the form is built.
                if (count == 7)
                {
                    sb.Append("<div class=\"alert alert-danger alert-dismissible\" role=\"alert\"><button type=\"button\" class=\"close\" data-dismiss=\"alert\" aria-label=\"Close\"><span aria-hidden=\"true\">×</span></button>Section 2 Content<br>如需修改在下面的输入框输入点击提交即可</div>\r\n");
                }
                else
                {
                    sb.Append("<div class=\"alert alert-danger\">Section 2 Content</div>\r\n");
                    // 第一个表单
                    sb.Append("<div class=\"form-container\">\r\n");
                    // The id prize0 pairs with the add button's action="prize" and pid="0", so the
                    // script serializes this form. onsubmit returns false so the data leaves only
                    // by AJAX.
                    sb.Append("<form action=\"\" id=\"prize0\" method=\"post\" onsubmit=\"return false;\">\r\n");
                    sb.Append("<div class=\"radio-group\">\r\n");
                    // The seven radio values match the range checked by the count query above, and
                    // value 1 starts checked, so this form always posts a prizeId.
                    var radioOptions = new[] { new { Value = "1", Text = "金币" }, new { Value = "2", Text = "经验" }, new { Value = "3", Text = "RMB" }, new { Value = "4", Text = "存款" }, new { Value = "5", Text = "延期" }, new { Value = "6", Text = "人气" }, new { Value = "7", Text = "积时" } };
                    foreach (var option in radioOptions)
                    {
                        sb.Append($"<label><input type=\"radio\" id=\"prizeId\" name=\"prizeId\" value=\"{option.Value}\"{(option.Value == "1" ? " checked" : "")}> {option.Text}</label>\r\n");
                    }
                    sb.Append("</div>\r\n");
                    sb.Append("<div class=\"form-group-info\">\r\n");
                    sb.Append("<label for=\"input1\">" + prizeMin + "</label>\r\n");
                    sb.Append("<input type=\"text\" id=\"minPrizes\" name=\"minPrizes\" placeholder=\"奖品最小值\" required>\r\n");
                    sb.Append("</div>\r\n");
                    sb.Append("<div class=\"form-group-info\">\r\n");
                    sb.Append("<label for=\"input2\">" + prizeMax + "</label>\r\n");
                    sb.Append("<input type=\"text\" id=\"maxPrizes\" name=\"maxPrizes\" placeholder=\"奖品最大值\" required>\r\n");
                    sb.Append("</div>\r\n");
                    sb.Append("<div class=\"button-group\">\r\n");
                    // The button's attributes make the script POST to
                    // admin.aspx?action=prize&type=prize_add with the fields of #prize0.
                    sb.Append("<button type=\"button\" class=\"right-button\" id=\"mideria_svip_prize\" action=\"prize\" types=\"prize_add\" pid=\"0\">点击增加</button>\r\n");
                    sb.Append("</div>\r\n");
                    sb.Append("</form>\r\n");
                    sb.Append("</div>\r\n");
                }

                //查询数据
                string svip_prize_sql = "SELECT * FROM [mideria_svip_prize]";
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    using (SqlCommand cmd = new SqlCommand(svip_prize_sql, conn))
                    {
                        conn.Open();
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {

                                sb.Append("<div class=\"form-container\">\r\n");
                                // 第 [数字] 个表单
                                sb.Append("<form action=\"/\" id=\"prize" + reader["id"]?.ToString() + "\" method=\"post\">\r\n");
                                sb.Append("<div class=\"form-group-info\">\r\n");
                                sb.Append("<label for=\"input1\">" + prizeMin + "</label>\r\n");
                                sb.Append("<input type=\"hidden\" id=\"del_id\" name=\"del_id\" value=\"" + reader["id"]?.ToString() + "\">\r\n");
                                string minstr = reader["minPrizes"].ToString();
                                // Only the text before the first '.' is shown. For example
                                // "100.00" shows as "100" and "1.5" as "1"; a value with no '.' is
                                // shown whole.
                                string[] minstr_explode = minstr.Split('.');
                                string minPrizes = minstr_explode[0];
                                sb.Append("<input type=\"text\"  id=\"minPrizes\" name=\"minPrizes\" value=\"" + minPrizes + "\" placeholder=\"奖品最小值\" required'>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("<div class=\"form-group-info\">\r\n");
                                sb.Append("<label for=\"input2\">" + prizeMax + "</label>\r\n");
                                string maxstr = reader["maxPrizes"].ToString();
                                string[] maxstr_explode = maxstr.Split('.');
                                string maxPrizes = maxstr_explode[0];
                                sb.Append("<input type=\"text\"  id=\"maxPrizes\" name=\"maxPrizes\" value=\"" + maxPrizes + "\" placeholder=\"奖品最大值\" required>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("<div class=\"button-group\">\r\n");
                                Dictionary<string, string> prizeIdMap = new Dictionary<string, string>{{"1", "奖品金币"},{"2", "奖品经验"},{"3", "奖品RMB(元)"},{"4", "奖品银行存款"},{"5", "奖品VIP延期(天)"},{"6", "奖品空间人气"}};
                                string prizeIdValue;
                                // Labels exist for types 1 to 6. Any other prizeId, including 7,
                                // an unknown number or an empty value, falls back to the
                                // online-time label.
                                prizeIdValue = prizeIdMap.TryGetValue((reader["prizeId"]?.ToString()), out string outputValue) ? outputValue : "奖品在线积时";
                                sb.Append($"<span><h6><strong>{reader["prizeId"]}、{prizeIdValue}</strong></h6></span>\r\n");
                                // The delete and edit buttons share this row's form through the
                                // same pid and differ only in types, prize_del or prize_xg.
                                sb.Append("<button type=\"button\" id=\"mideria_svip_prize\" action=\"prize\" types=\"prize_del\" pid=\"" + reader["id"]?.ToString() + "\">删除</button>\r\n");
                                sb.Append("<button type=\"button\" id=\"mideria_svip_prize\" action=\"prize\" types=\"prize_xg\" pid=\"" + reader["id"]?.ToString() + "\">修改</button>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("</form>\r\n");
                                sb.Append("</div>\r\n");
                            }
                        }
                    }

                }
                sb.Append("</div>\r\n");
                //section 3
                sb.Append("<div class=\"tab-content\" id=\"content-3\">\r\n");

                //查询数据库中有不重复的数据
                int count_1 = 0;
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    // Counts the distinct ids among the card types.
                    string Queryvip_0 = @"SELECT COUNT(DISTINCT id) AS unique_id_count FROM wap2_smallType WHERE systype = 'card'";
                    using (SqlCommand command = new SqlCommand(Queryvip_0, conn))
                    {
                        try
                        {
                            conn.Open();
                            object result = command.ExecuteScalar();
                            if (result != DBNull.Value)
                            {
                                count_1 = Convert.ToInt32(result);
                                Console.WriteLine($"符合条件的不重复prizeId数量为: {maxticketcount}\r\n");
                            }
                            else
                            {
                                Console.WriteLine("未获取到有效的结果（可能是0或DBNull）。\r\n");
                            }
                        }
                        catch (SqlException ex)
                        {
                            Console.WriteLine("SQL错误: " + ex.Message + "\r\n");
                        }
                    }
                }
                int count_2 = 0;
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    // Counts the distinct levels that already have a daily draw count configured.
                    string Queryvip_1 = @"SELECT COUNT(DISTINCT vip) AS unique_vip_count FROM mideria_svip;";
                    using (SqlCommand command = new SqlCommand(Queryvip_1, conn))
                    {
                        try
                        {
                            conn.Open();
                            object result = command.ExecuteScalar();
                            if (result != DBNull.Value)
                            {
                                count_2 = Convert.ToInt32(result);
                                Console.WriteLine($"符合条件的不重复prizeId数量为: {maxticketcount}\r\n");
                            }
                            else
                            {
                                Console.WriteLine("未获取到有效的结果（可能是0或DBNull）。\r\n");
                            }
                        }
                        catch (SqlException ex)
                        {
                            Console.WriteLine("SQL错误: " + ex.Message + "\r\n");
                        }
                    }
                }
                // The add form is hidden once there are at least as many configured levels as card
                // types. For example 5 card types and 3 configured levels give 5 > 3, so the form
                // is shown. Only the counts are compared, not which ids match.
                if (count_1 <= count_2)
                {
                    sb.Append("<div class=\"alert alert-danger alert-dismissible\" role=\"alert\">\r\n");
                    sb.Append("<button type =\"button\" class=\"close\" data-dismiss=\"alert\" aria-label=\"Close\">\r\n");
                    sb.Append("<span aria-hidden =\"true\">×</span>\r\n");
                    sb.Append("</button>\r\n");
                    sb.Append("Section 3 Content <br> 如需要添加删除请点击 <a href =\"/bbs/toGroupInfo.aspx?siteid=" + userVo.siteid + "\">此处</a>\r\n如需修改在下面输入提交即可\r\n");
                    sb.Append("</div>\r\n");
                }
                else
                {
                    // The id vip0 pairs with the add button's action="vip" and pid="0", so the
                    // script serializes this form into vip_id and mideria_num.
                    sb.Append("<form action=\"\" id=\"vip0\" method=\"post\" onsubmit=\"return false;\">\r\n");
                    sb.Append("<div class=\"form-container\">\r\n");
                    sb.Append("<div class=\"radio-group\">\r\n");

                    // One radio is offered per card type, newest id first, each labelled with its
                    // id and the showImg markup for its name.
                    string  vip_ps= "SELECT id,subclassName from [wap2_smallType] WHERE systype = 'card' ORDER BY id DESC";
                    using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand(vip_ps, conn))
                        {
                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    string id = reader["id"]?.ToString();
                                    // Only the option whose id is "103" starts checked. If no such
                                    // card type exists, no radio is checked until the user picks
                                    // one.
                                    string optionChecked = (id == "103") ? " checked" : "";
                                    sb.Append("<label><input type=\"radio\" name=\"vip_id\" value=\"" + id + "\"" + optionChecked + ">" + id + WapTool.showImg(reader["subclassName"]?.ToString()) + "</label>\r\n");
                                }
                            }
                        }
                    }
                    sb.Append("</div>\r\n");
                    sb.Append("<div class=\"form-group-info\">\r\n");
                    sb.Append("<label for=\"input3\">" + timesNum + "</label>\r\n");
                    // mideria_num is the daily draw count that Add stores in the num column.
                    sb.Append("<input type=\"text\" id=\"mideria_num\" name=\"mideria_num\" vale=\"\" placeholder=\"抽奖次数(每日)\"required style='width:30%'>\r\n");
                    sb.Append("</div>\r\n");

                    sb.Append("<div class=\"button-group\">\r\n");
                    sb.Append("<button type=\"button\" class=\"right-button\" pid=\"0\" id=\"mideria_svip_prize\" action=\"vip\" types=\"add\">点击增加</button>\r\n");
                    sb.Append("</div>\r\n");
                    sb.Append("</div>\r\n");
                    sb.Append("</form>\r\n");
                }
                //第三部分            
                string vip_sql = "SELECT ul.*, u.subclassName, u.id FROM dbo.[mideria_svip] ul INNER JOIN dbo.[wap2_smallType] u ON ul.vip = u.id ORDER BY ul.id DESC";
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    using (SqlCommand cmd = new SqlCommand(vip_sql, conn))
                    {


                        conn.Open();
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                sb.Append("<div class=\"form-container\">\r\n");
                                // The form id must be "vip"+pid so the delete and edit buttons
                                // serialize this form. mideria_del_id carries the row id, and the
                                // level field is read-only, so editing changes only num.
                                sb.Append("<form action=\"\" id=\"vip" + reader["id"]?.ToString() + "\" method=\"post\" onsubmit=\"return false;\">\r\n");
                                sb.Append("<div class=\"form-group-info\">\r\n");
                                sb.Append("<label for=\"input1\">" + vipID + "</label>\r\n");
                                sb.Append("<input type=\"hidden\" id=\"vip" + reader["id"]?.ToString() + "\" name=\"mideria_del_id\" value=\"" + reader["id"]?.ToString() + "\" placeholder=\"请输入内容\" required style='width:30%'>\r\n");
                                // The level is posted back unchanged as vip_id_xg, which lets the
                                // edit pass Actiondo's non-empty check.
                                sb.Append("<input type=\"text\" readonly=\"readonly\" id=\"vip_id_xg\" name=\"vip_id_xg\" value=\"" + reader["vip"]?.ToString() + "\" required style='width:30%'>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("<div class=\"form-group-info\">\r\n");
                                sb.Append("<label for=\"input2\">" + timesNum + "</label>\r\n");
                                // mideria_num_xg is the only field on this form a user can change,
                                // and Xg writes it to num.
                                sb.Append("<input type=\"text\" id=\"mideria_num_xg\" name=\"mideria_num_xg\" value=\"" + reader["num"]?.ToString() + "\" required style='width:30%'>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("<div class=\"button-group\">\r\n");
                                // types="del" sends only this form's fields, and Del reads
                                // mideria_del_id from them.
                                sb.Append("<button type=\"button\" pid=\"" + reader["id"]?.ToString() + "\" action=\"vip\" types=\"del\" id=\"mideria_svip_prize\">删除</button>\r\n");
                                sb.Append("<button type=\"button\" pid=\"" + reader["id"]?.ToString() + "\" action=\"vip\" types=\"xg\" id=\"mideria_svip_prize\">修改</button>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("</form>\r\n");
                                sb.Append("</div>\r\n");
                            }
                        }
                    }
                }
                // One handler serves every add, edit and delete button on the page. The selector
                // button#mideria_svip_prize matches all buttons with that id, not only the first.
                sb.Append("<script>\r\n");
                sb.Append("$(function() {\r\n");
                sb.Append("$(\"button#mideria_svip_prize\").click(function(){\r\n");
                sb.Append("var action = $(this).attr('action');\r\n");
                sb.Append("var types = $(this).attr('types');\r\n");
                sb.Append("var pid = $(this).attr('pid');\r\n");
                // The form is found by concatenation; for example action "vip" with pid "12"
                // serializes #vip12, and action "prize" with pid "0" serializes #prize0.
                sb.Append("var data = $('#'+action+pid).serialize();\r\n");
                sb.Append("$.ajax({\r\n");
                // The posted URL carries action and type, which route the request to Actiondo in
                // Page_Load.
                sb.Append("url: 'admin.aspx?action='+action+'&type='+types,\r\n");
                sb.Append("type: \"post\",\r\n");
                sb.Append("data: data,\r\n");
                sb.Append("async: true,\r\n");
                sb.Append("dataType: \"text\",\r\n");
                sb.Append("success: (data) => {\r\n");
                // The plain text written back by Actiondo is shown for 1.5 seconds, and then the
                // page reloads so the lists reflect the change.
                sb.Append("layer.msg(data,{time:1500,anim:6});\r\n");
                sb.Append("setTimeout(function delayedExecution() {location.reload();}, 1500);\r\n");
                sb.Append("}\r\n");
                sb.Append("});\r\n");
                sb.Append("});})\r\n");
                sb.Append("</script>\r\n");
                sb.Append("</div>\r\n");

                //section 4
                sb.Append("<div class=\"tab-content\" id=\"content-4\">\r\n");
                // The fourth panel holds only a placeholder, because its tab button navigates
                // away.
                sb.Append("<div class=\"alert alert-danger\">Section 4 Content</div>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</div>\r\n");
                // Handles the jump-to-page control (input#get_keep inside .well-sm). An empty
                // #page shows a tip; otherwise, after confirmation, the browser goes to ?page=N.
                sb.Append("<script>$('.well-sm input#get_keep').on('click', function() { var page = $('#page').val(); URL = '?page=' + page; if (!page) {  layer.tips('页码不能为空', '#page', { tips: [1, '#0FA6D8']}); return; } layer.confirm(\"确定\", { btn: ['确定', '取消']  ,shadeClose: true ,title: false }, function(){ self.location.href = URL;      });    });</script>");
            }
            else
            {
                // Main redirects a visitor who is not logged in, as each of the six edit methods
                // does.
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads every possible form field up front, then uses only those the chosen action and
        /// type need. An unknown action or type writes an empty response.
        /// </summary>
        public void Actiondo(string type)
        {
            string action = Request.QueryString["action"];
            string maxPrizes = Request.Form["maxPrizes"];
            string minPrizes = Request.Form["minPrizes"];
            string del_id = Request.Form["del_id"];
            string mideria_num = Request.Form["mideria_num"];
            string vip_id_xg = Request.Form["vip_id_xg"];
            string mideria_num_xg = Request.Form["mideria_num_xg"];
            string vip_id = Request.Form["vip_id"];
            string mideria_del_id = Request.Form["mideria_del_id"];
            string prizeId = Request.Form["prizeId"];
            StringBuilder sb = new StringBuilder();
            // output
            if (action == "vip")
            {
                if (type == "add")
                {
                    int vip_num;
                    // Only a vip_id that parses to 0 is rejected here. A missing or non-numeric
                    // vip_id passes on to the count check and reaches Add as it is.
                    if (Int32.TryParse(vip_id, out vip_num) && vip_num == 0)
                    {
                        Response.Write("vip不能为空\r\n");
                        return;
                    }
                    else if (string.IsNullOrEmpty(mideria_num))
                    {
                        Response.Write("不能为空\r\n");
                        return;
                    }
                    else
                    {
                        // Add takes the count first and the level second, the reverse of the
                        // form's order.
                        sb.Append(Add(mideria_num, vip_id));
                    }
                }
                else if (type == "xg")
                {
                    // An edit needs both the new count and the level. The row id comes from
                    // mideria_del_id.
                    if (string.IsNullOrEmpty(mideria_num_xg) || string.IsNullOrEmpty(vip_id_xg))
                    {
                        Response.Write("不能为空\r\n");
                        return;
                    }
                    else
                    {
                        // Xg receives the count, the level and the row id, in that order.
                        sb.Append(Xg(mideria_num_xg, vip_id_xg, mideria_del_id));
                    }
                }
                else if (type == "del")
                {
                    // The delete has no prior check; a missing mideria_del_id becomes SQL NULL,
                    // matches no row, and Del reports failure.
                    sb.Append(Del(mideria_del_id));
                }
            }
            else if (action == "prize")
            {
                if (type == "prize_add")
                {
                    int prize_num;
                    // As with vip_id, only a prizeId that parses to 0 is rejected; a missing
                    // prizeId passes on to the range check.
                    if (Int32.TryParse(prizeId, out prize_num) && prize_num == 0)
                    {
                        Response.Write("奖品不能为空\r\n");
                        return;
                    }
                    else
                        if (string.IsNullOrEmpty(minPrizes) || string.IsNullOrEmpty(maxPrizes))
                    {
                        Response.Write("不能为空\r\n");
                        return;
                    }
                    else
                    {
                        sb.Append(Prize_add(minPrizes, maxPrizes, prizeId));
                    }
                }
                else if (type == "prize_xg")
                {
                    // The edit passes the posted min and max values straight to Prize_xg without
                    // an empty check, and the row is chosen by del_id.
                    sb.Append(Prize_xg(minPrizes, maxPrizes, del_id));
                }
                else if (type == "prize_del")
                {
                    // Deletes the prize row named by the form's hidden del_id.
                    sb.Append(Prizedel(del_id));
                }
            }
            Response.Write(sb.ToString());
        }
        /// <summary>
        /// Upserts the daily count for one level, keyed on vip: an existing row for that level gets
        /// only its num replaced, otherwise a new row is inserted. Adding the same level twice
        /// therefore updates one row rather than creating two.
        /// </summary>
        public string Add(string mideria_num, string vip_id)
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                using (SqlConnection htmlSqlConnection = new SqlConnection(WapTool._ConnStr))
                {
                    htmlSqlConnection.Open();
                    string query = $@"
                IF EXISTS (SELECT 1 FROM [mideria_svip] WHERE vip = @svipId)
                BEGIN
                    -- 更新存在的记录
                    UPDATE [mideria_svip]
                    SET num = @vipValue
                    WHERE vip = @svipId;
                END
                ELSE
                BEGIN
                    -- 插入新记录
                    INSERT INTO [mideria_svip] ([svipId], [vip], [num], [createTime])
                    VALUES (@stieId, @svipId, @vipValue, @CreateTime);
                END";

                    using (SqlCommand tablecmd = new SqlCommand(query, htmlSqlConnection))
                    {
                        string CreateTime = DateTime.Now.ToString();
                        // @stieId carries the current site id into the svipId column and is used
                        // only by the insert branch.
                        tablecmd.Parameters.AddWithValue("@stieId", userVo.siteid);
                        tablecmd.Parameters.AddWithValue("@svipId", vip_id);
                        tablecmd.Parameters.AddWithValue("@vipValue", mideria_num);
                        tablecmd.Parameters.AddWithValue("@CreateTime", CreateTime);
                        try
                        {
                            tablecmd.ExecuteNonQuery();
                            // The success text is fixed and does not say whether the update or the
                            // insert branch ran.
                            sb.Append("操作成功：记录已根据条件更新或插入。\r\n");
                        }
                        catch (SqlException ex)
                        {
                            sb.Append("SQL错误: " + ex.Message + "\r\n");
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
        /// Deletes one level config by row id and reports the id on success. The result comes from
        /// ExecSql, so failure means no row matched.
        /// </summary>
        public string Del(string mideria_del_id)
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                try
                {
                    bool result = ExecSql("delete from [mideria_svip] where id= @id", Param("@id", mideria_del_id));

                    // Only the failure text ends with a line break.
                    sb.Append(result ? "删除 " + mideria_del_id + " 成功" : "失败\r\n");
                }
                catch (Exception Errmsg)
                {
                    sb.Append("出现异常，提示信息:" + Errmsg.Message);
                }
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Updates num and vip on the row with the given id. Because the posted level is the
        /// unchanged read-only value, only num changes in practice.
        /// </summary>
        public string Xg(string mideria_num_xg, string vip_id_xg, string mideria_del_id)
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                try
                {
                    bool result = ExecSql("update [mideria_svip] set num=@num, vip=@vip where id=@id", Param("@num", mideria_num_xg), Param("@vip", vip_id_xg), Param("@id", mideria_del_id));
                    sb.Append(result ? "Vip修改成功 " + mideria_del_id + " 成功" : "失败\r\n");
                }
                catch (Exception Errmsg)
                {
                    sb.Append("出现异常，提示信息:" + Errmsg.Message);
                }
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Inserts a new prize range with no duplicate check, so one prize type can have several
        /// rows. Main's distinct count still counts such a type once.
        /// </summary>
        public string Prize_add(string minPrizes, string maxPrizes, string prizeId)
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                try
                {
                    bool result = ExecSql("INSERT INTO [dbo].[mideria_svip_prize] ([minPrizes], [maxPrizes], [prizeId]) VALUES (@minPrizes, @maxPrizes, @prizeId)\r\n", Param("@minPrizes", minPrizes), Param("@maxPrizes", maxPrizes), Param("@prizeId", prizeId));
                    sb.Append(result ? "Vip增加成功" : "失败\r\n");
                }
                catch (Exception Errmsg)
                {
                    sb.Append("出现异常，提示信息:" + Errmsg.Message);
                }
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Deletes a prize row by the id the form carries in del_id.
        /// </summary>
        public string Prizedel(string prizemin_id)
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                try
                {
                    bool result = ExecSql("delete from [mideria_svip_prize] where id= @id", Param("@id", prizemin_id));
                    sb.Append(result ? "Vip删除 " + prizemin_id + " 成功" : "失败\r\n");
                }
                catch (Exception Errmsg)
                {
                    sb.Append("出现异常，提示信息:" + Errmsg.Message);
                }
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Changes only the min and max of one prize row; its prizeId is kept.
        /// </summary>
        public string Prize_xg(string minPrizes, string maxPrizes, string del_id)
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                try
                {
                    bool result = ExecSql("update [mideria_svip_prize] set minPrizes=@minPrizes, maxPrizes=@maxPrizes where id=@id", Param("@minPrizes", minPrizes), Param("@maxPrizes", maxPrizes), Param("@id", del_id));
                    sb.Append(result ? "修改 " + del_id + " 成功" : "失败\r\n");
                }
                catch (Exception Errmsg)
                {
                    sb.Append("出现异常，提示信息:" + Errmsg.Message);
                }
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A null form value becomes SQL NULL rather than a parameter with no value. Values are
        /// strings, so the server converts them to each column's type, and a failed conversion
        /// reaches the caller's catch as an exception.
        /// </summary>
        private static SqlParameter Param(string name, string value)
        {
            return new SqlParameter(name, (object)value ?? DBNull.Value);
        }

        /// <summary>
        /// Opens its own connection for each statement and returns true when at least one row was
        /// affected. Exceptions are not caught here, so every caller wraps the call and turns the
        /// message into its reply text.
        /// </summary>
        private static bool ExecSql(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery() > 0;
            }
        }
    }
}
