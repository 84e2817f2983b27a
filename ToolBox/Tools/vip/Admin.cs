/*
 * Renders a per-site VIP admin screen and applies edits to VIP card tiers. Page_Load writes a
 * header and the plugin status first. With no action it calls main, which builds a paged log of
 * VIP purchases and one edit form per card tier. With action "prize" or "vip" it calls Actiondo,
 * writes only that reply and ends the response. The forms' buttons post through jQuery to
 * admin.aspx?action=vip&type=xg, which reaches Xg and updates the wap2_smallType row. The user and
 * site ids come from userVo, siteVo and siteid, and a userid of zero or below redirects to
 * WapLogin.aspx.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using BralaRia.ClassManager.Tool;
using ToolBox.Mideria.Dal;
using ToolBox.Tools._Common;
using System.Web.UI;


/*
手机版未登录跳转WapLogin.aspx
*/

namespace ToolBox.Tools.vip
{
    /// <summary>
    /// Page for site VIP management; every database read and write below keys on userVo.siteid or a
    /// tier id.
    /// </summary>
    public class Admin : Has_Permission
    {
        /// <summary>
        /// Collects the page into one StringBuilder and writes it once at the end, unless an action
        /// short-circuits it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            StringBuilder logo = new StringBuilder();

            // The header goes in first so it comes before whatever main appends.
            logo.Append(AuthName.Header(userVo.userid.ToString(), "自助开通VIP")); //头部
            // The plugin status markup for plugin "3" is fetched on every request but shown only
            // by the branch below.
            string Error = AuthName.Auth("3"); //插件状态


            // On a postback the status literal is not added again.
            if (!IsPostBack)
            {

                // 创建 LiteralControl
                LiteralControl literalControl = new LiteralControl(Error);
                this.Controls.Add(literalControl);


            }





            // action picks the branch and type picks the sub-operation inside Actiondo, e.g.
            // ?action=vip&type=xg.
            string action = Request.QueryString["action"];
            string types = Request.QueryString["type"];

            // No action means a full page render: header, main's body, then the footer.
            if (string.IsNullOrEmpty(action))
            {
                logo.Append(main());
            }
            else if (action == "prize" || action == "vip")
            {
                // Actiondo writes its own reply straight to the response, so the header already
                // held in logo is never sent.
                Actiondo(types);
                // Ending here keeps the footer and the page markup out of the AJAX reply that the
                // client shows in layer.msg.
                Response.End();
                return;
            }



            // Also reached for an action other than empty, "prize" or "vip"; such a request gets a
            // header and footer with no body.
            logo.Append(AuthName.Footer()); //尾部

            Response.Write(logo.ToString());
        }


        /// <summary>
        /// Builds four tabs: log, tier settings and two link tabs. A user who is not logged in is
        /// redirected and the method returns an empty string.
        /// </summary>
        public string main()
        {

            StringBuilder str = new StringBuilder();
            if (userVo.userid > 0)
            {
                str.Append(@"<div class=""tip""><strong>成为我们的 VIP，优势一目了然，为你带来实实在在的超值体验。</strong><br/>其一，享受纯净无广告的环境，专注于内容本身，不再被恼人的广告打断思路或兴致。其二，拥有资源优先权，无论是热门影视、独家文章，还是限量商品，都能先人一步获取，满足你的抢先欲。其三，专属客服一对一服务，遇到疑问可快速得到专业解答与协助，节省你的时间和精力。诸多优势汇聚，成为 VIP，就是选择更优质的生活方式，你还在等什么呢？<br/></div>
");
                // Clicking a button with data-content N marks it active and shows the element with
                // id content-N. The ids below follow that naming.
                str.Append(@" <script> document.addEventListener('DOMContentLoaded', function() { const tabButtons = document.querySelectorAll('.tab-button'); const tabContents = document.querySelectorAll('.tab-content'); tabButtons.forEach(button => {  button.addEventListener('click', function() {   tabButtons.forEach(btn => btn.classList.remove('active')); tabContents.forEach(content => content.classList.remove('active'));   const contentId = `content-${this.getAttribute('data-content')}`;  this.classList.add('active'); document.getElementById(contentId).classList.add('active'); }); }); });</script>
");
                str.Append(@"<div class=""page-content"">
");
                str.Append(@"<div class=""tab-section"">
");
                str.Append(@"<div class=""tabs"">
");
                str.Append(@"<button class=""tab-button active"" data-content=""1"">查看日志</button>
");
                str.Append(@"<button class=""tab-button"" data-content=""2"">VIP设定</button>
");
                str.Append(@"<button class=""tab-button"" data-content=""3""><a href=""index.aspx?siteid=" + userVo.siteid.ToString() + @""" class=""white-text"">去往前端</a></button>
");
                str.Append(@"<button class=""tab-button"" data-content=""4""><a href=""/bbs/smalltypelist.aspx?siteid=" + userVo.siteid.ToString() + @"&systype=card"">设置vip</a></button>
");
                str.Append(@"</div>
");
                str.Append(@"<div class=""tab-contents"">
");
                str.Append(@"<div class=""tab-content active"" id=""content-1"">
");
                str.Append(@"<h4>Section 1 Content</h4><br/>
");
                // A missing or non-numeric page falls back to 1, so "?page=abc" shows page 1.
                string pageStr = Request.QueryString["page"];
                int page;
                page = int.TryParse(pageStr, out page) ? page : 1;

                int permac, maxperpage;
                // MaxPerPage_Default goes through a string and back to int. If it does not parse,
                // 10 rows per page are used.
                maxperpage = int.TryParse(siteVo.MaxPerPage_Default.ToString(), out permac) ? permac : 10;

                // Joins each log row to its user (nickname, SessionTimeout) and tier
                // (subclassName), for this site only, keyed on A.[id].
                Mydal.QueryResult shop1 = Mydal.Getlistpage2("[wap2_smallType_log] A left join [user] B on A.userid = B.userid LEFT JOIN[wap2_smallType] C ON A.vip = C.id",
               "A.*,B.nickName, B.SessionTimeout, C.subclassName",
           "A.[siteid] = " + userVo.siteid.ToString() + "", page, maxperpage, "A.[id]", 0);

                List<DataRow> listmax = shop1.DataList;
                int totalMax = shop1.TotalRecords; //总数量
                // Two pagination renderings of the same position: mode 0 goes above the list and
                // mode 1 below it.
                string paginationControl = Mydal.Pagination(0, page, maxperpage, totalMax, "?page");
                string paginationControlend = Mydal.Pagination(1, page, maxperpage, totalMax, "?page");
                if (!string.IsNullOrEmpty(paginationControl)) //验证上下页是否为空
                {
                    str.Append(paginationControl);
                }

                // Set by any row so that an empty page prints a placeholder instead of nothing.
                bool hasRecords = false;

                foreach (DataRow item in listmax)
                {
                    string userid_nickName = item["nickName"].ToString(); //昵称

                    // The user's SessionTimeout column is used as a wap2_smalltype id to find the
                    // user's current VIP tier.
                    string SessionTimeout = item["SessionTimeout"].ToString(); //转换成vip称号
                    // Only enabled card tiers (xian=1) match. A disabled or unknown tier falls
                    // through to the plain-name line.
                    string strsql2 = "SELECT * FROM dbo.[wap2_smalltype] where id = @Id and systype='card' and xian=1";
                    bool hasVip = false;
                    str.Append(@"<div class=""container-text"" >
");
                    // Opens a separate connection for each log row, so a page of 10 rows makes 10
                    // extra queries.
                    using (SqlConnection conn2 = new SqlConnection(WapTool._ConnStr))
                    {
                        conn2.Open();

                        using (SqlCommand cmd2 = new SqlCommand(strsql2, conn2))
                        {
                            cmd2.Parameters.AddWithValue("@Id", SessionTimeout);
                            using (SqlDataReader read2 = cmd2.ExecuteReader())    //定义阅读器
                            {

                                while (read2.Read())
                                {
                                    string subclassName = read2["subclassName"].ToString(); //昵称颜色
                                    string abc = "";
                                    // The colour is the last 7 characters of the text before the
                                    // first '_'. For "ab#FF0000_x" that is "#FF0000". A shorter
                                    // part is used whole.
                                    string[] yanse = subclassName.Split('_');
                                    if (yanse.Length > 0)
                                    {
                                        string firstPart = yanse[0];

                                        string last = firstPart.Length >= 7
        ? firstPart.Substring(firstPart.Length - 7)
        : firstPart;
                                        abc = last;

                                    }
                                    // Tells the check below that a styled line was already written
                                    // for this row.
                                    hasVip = true;
                                    // The log id, the tier image from WapTool.showImg and the
                                    // HTML-encoded nickname in the tier colour.
                                    str.Append(@"<div class=""admin-name"">" + item["id"]?.ToString() + "、" + WapTool.showImg(read2["subclassName"].ToString()) + "<font style=\"font-size:14px;color:" + abc + "\">" + HttpUtility.HtmlEncode(userid_nickName) + "</font></div>" + "\r\n");
                                }
                                if (!hasVip)
                                {
                                    str.Append(@"<div class=""admin-name"">" + item["id"]?.ToString() + "、" + HttpUtility.HtmlEncode(userid_nickName) + "</div>" + "\r\n");
                                }

                            }
                        }
                    }
                    // lx 1 is opened, 2 is renewed and 3 is removed. Any other value adds no
                    // action text, but costs and time still follow.
                    var str2 = item["lx"];
                    if (str2 != null && str2.ToString() == "1")
                    {
                        str.Append($"开通了{item["yue"]?.ToString()}个月VIP{item["vip"]?.ToString()}{WapTool.showImg(SessionTimeout)}" + "\r\n");
                    }
                    else if (str2 != null && str2.ToString() == "2")
                    {
                        str.Append($"续期了{item["yue"]?.ToString()}个月VIP{item["vip"]?.ToString()}{WapTool.showImg(SessionTimeout)}" + "\r\n");

                    }
                    else if (str2 != null && str2.ToString() == "3")
                    {
                        str.Append($"解除了VIP{item["vip"]?.ToString()}{WapTool.showImg(SessionTimeout)}" + "\r\n");


                    }

                    string rmbValue = item["RMB"].ToString();
                    // Drops the last two characters of RMB, so "500" shows as "5". A value under
                    // two characters is shown as is.
                    string rmb = rmbValue.Length >= 2 ? rmbValue.Substring(0, rmbValue.Length - 2) : rmbValue;

                    str.Append(@"<div class=""prize-info"">" + $"消费：经验{item["jinYan"]?.ToString()} 金币{item["jinBi"]?.ToString()} 人民币{rmb}</div>" + "\r\n");
                    str.Append(@"<div class=""operation-time"">" + $"操作时间：{item["createTime"]?.ToString()}</div>" + "\r\n");
                    str.Append(@"</div>
");
                    hasRecords = true;
                }
                // Reached only when the loop ran zero times.
                if (!hasRecords)
                {
                    str.Append("Section 3 Content暂时没有数据\r\n");

                }
                if (!string.IsNullOrEmpty(paginationControlend)) //验证开始和结束是否为空
                {
                    str.Append(paginationControlend);
                }
                str.Append(@"</div>
");
                str.Append(@"<div class=""tab-content"" id=""content-2"">
");
                str.Append(@"<h4>Section 2 Content</h4><br/>
");
                // Lists every card tier, enabled or not. Each one gets its own form.
                string strsql22 = $"SELECT * FROM [wap2_smallType] WHERE systype=@CardValue";
                using (SqlConnection conn22 = new SqlConnection(WapTool._ConnStr))
                {
                    conn22.Open();

                    using (SqlCommand cmd22 = new SqlCommand(strsql22, conn22))

                    {
                        cmd22.Parameters.AddWithValue("@CardValue", "card");
                        using (SqlDataReader read22 = cmd22.ExecuteReader())    //定义阅读器
                        {

                            while (read22.Read())
                            {
                                string subclassName = read22["subclassName"].ToString(); //昵称颜色
                                string[] yanse = subclassName.Split('_');
                                // Same colour rule as in the log: the last 7 characters of the
                                // text before the first '_'.
                                string firstPart = yanse[0];
                                str.Append(@"<div class=""form-container"">" + "\r\n");

                                // The form id "vip"+id matches the button's action+pid, which is
                                // how the click handler finds the form to serialize.
                                str.Append(@"<form action="""" id=""vip" + read22["id"]?.ToString() + @""" method=""post"" onsubmit=""return false;"">" + "\r\n");
                                string last = firstPart.Length >= 7
? firstPart.Substring(firstPart.Length - 7)
: firstPart;
                                str.Append(@"" + read22["id"]?.ToString() + "：" + WapTool.showImg(subclassName) + "<font style=\"font-size:12px;color:" + last + "\">VIP颜色示例</font>" + "\r\n");


                                str.Append(@"<div class=""form-group-info"">" + "\r\n");
                                str.Append(@"<label for=""input1"">金币:</label>" + "\r\n");
                                // This hidden field repeats the form's id. An id selector returns
                                // the first match in document order, which is the form, so the
                                // whole form is serialized.
                                str.Append(@"<input type=""hidden"" id=""vip" + read22["id"]?.ToString() + @""" name=""mideriaId"" value=""" + read22["id"]?.ToString() + @""" placeholder=""请输入内容金币"">" + "\r\n");

                                // Keeps the integer part of jinBi, so "100.00" fills the box with
                                // "100".
                                string rmb = read22["jinBi"].ToString().Split('.')[0];
                                str.Append(@"<input type=""text"" id=""mideriaJinBi"" name=""mideriaJinBi"" value=""" + rmb + @""" placeholder=""请输入金币"" required style='width:30%'>" + "\r\n");
                                str.Append(@"</div>" + "\r\n");
                                str.Append(@"<div class=""form-group-info"">" + "\r\n");
                                str.Append(@"<label for=""input2"">经验:</label>" + "\r\n");

                                string rmb1 = read22["jinYan"].ToString().Split('.')[0];
                                str.Append(@"<input type=""text"" id=""jinYan"" class=""input-group"" name=""jinYan"" value=""" + rmb1 + @""" placeholder=""请输入内容"" required style='width:30%'>" + "\r\n");

                                str.Append(@"</div>" + "\r\n");
                                str.Append(@"<div class=""form-group-info"">" + "\r\n");
                                str.Append(@"<label for=""input3"">RMB:</label>" + "\r\n");

                                // The RMB box is filled from the rank column. Xg writes the
                                // submitted value back into both rank and RMB.
                                string rmb2 = read22["rank"].ToString().Split('.')[0];
                                str.Append(@"<input type=""text"" style=""width:60%;"" id=""mideriaRmb"" name=""mideriaRmb"" value=""" + rmb2 + @""" placeholder=""请输入内容"" required>" + "\r\n");
                                str.Append(@"</div>" + "\r\n");
                                str.Append(@"<div class=""button-group"">" + "\r\n");
                                str.Append(@"<div class=""radio-group"">" + "\r\n");
                                //0关闭1开启
                                var neirong = read22["xian"];
                                // Each radio is checked only when xian is exactly that value. If
                                // xian is neither 0 nor 1, nothing is checked, serialize omits
                                // open_close and Xg stores NULL.
                                if (neirong != null && neirong.ToString() == "1")
                                {
                                    str.Append(@"<label><input type=""radio"" id=""open_close"" name=""open_close"" value=""1"" checked> 开启&nbsp;&nbsp;&nbsp;</label>" + "\r\n");
                                }
                                else
                                {
                                    str.Append(@"<label><input type=""radio"" id=""open_close"" name=""open_close"" value=""1""> 开启&nbsp;&nbsp;&nbsp;</label>" + "\r\n");
                                }
                                if (neirong != null && neirong.ToString() == "0")
                                {
                                    str.Append(@"<label><input type=""radio"" id=""open_close"" name=""open_close"" value=""0"" checked> 关闭</label>" + "\r\n");
                                }
                                else
                                {
                                    str.Append(@"<label><input type=""radio"" id=""open_close"" name=""open_close"" value=""0""> 关闭</label>" + "\r\n");
                                }
                                str.Append(@"</div>" + "\r\n");
                                // action, types and pid on the button become the request URL and
                                // the form lookup in the script below.
                                str.Append(@"<button type=""button"" pid=""" + read22["id"]?.ToString() + @""" action=""vip"" types=""xg"" id=""mideria_svip_prize"">提交</button>" + "\r\n");
                                str.Append(@"</div>" + "\r\n");
                                str.Append(@"</form>" + "\r\n");
                                str.Append(@"</div>" + "\r\n");

                            }
                        }
                    }
                }

                // The jump box reads #page. An empty value shows a tip; otherwise it asks for
                // confirmation and navigates to ?page=N.
                str.Append(@"<script>$('.well-sm input#get_keep').on('click', function() { var page = $('#page').val(); URL = '?page=' + page; if (!page) {  layer.tips('页码不能为空', '#page', { tips: [1, '#0FA6D8']}); return; } layer.confirm(""确定"", { btn: ['确定', '取消']  ,shadeClose: true ,title: false }, function(){ self.location.href = URL;      });    });</script>");

                str.Append(@"<script>
");
                str.Append(@"$(function() {
");
                // Every tier button shares this one handler, and the button's own attributes pick
                // its form.
                str.Append(@"$(""button#mideria_svip_prize"").click(function(){
");
                str.Append(@"var action = $(this).attr('action');
");
                str.Append(@"var types = $(this).attr('types');
");
                str.Append(@"var pid = $(this).attr('pid');
");
                str.Append(@"var data = $('#'+action+pid).serialize();
");
                str.Append(@"const usemsg= '';
");
                str.Append(@"$.ajax({
");
                // Yields admin.aspx?action=vip&type=xg, which Page_Load routes to Actiondo.
                str.Append(@"url: 'admin.aspx?action='+action+'&type='+types,
");
                str.Append(@"type: ""post"",
");
                str.Append(@"data: data,
");
                str.Append(@"async: true,
");
                str.Append(@"dataType: ""text"",
");
                str.Append(@"success: (data) => {
");
                // The server reply is shown as a message for 1.5 seconds, not parsed.
                str.Append(@"layer.msg(data,{time:1500,anim:6});
");
                str.Append(@"}
");
                str.Append(@"});
");
                str.Append(@"});})
");
                str.Append(@"</script>
");
                str.Append(@"</div>
");
                str.Append(@"<div class=""tab-content"" id=""content-3"">
");
                str.Append(@"<h4>Section 3 Content</h4><br/>
");

                str.Append(@"</div>
");
                str.Append(@"<div class=""tab-content"" id=""content-4"">
");
                str.Append(@"<h4>Section 4 Content</h4><br/>
");

                str.Append(@"</div>
");
                str.Append(@"</div>
");
                str.Append(@"</div>
");
                str.Append(@"</div>
");
            }
            else
            {
                // With the default overload Response.Redirect ends the request, so the empty
                // string below is not rendered.
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return str.ToString();
        }







        /// <summary>
        /// Reads the tier fields from the posted form and the action from the query string. Only
        /// action "vip" with type "xg" writes data. Action "prize" replies with an empty body.
        /// </summary>
        public void Actiondo(string type)
        {
            string action = Request.QueryString["action"];

            string mideriaId = Request.Form["mideriaId"];
            string mideriaJinBi = Request.Form["mideriaJinBi"];
            string open_close = Request.Form["open_close"];
            string jinYan = Request.Form["jinYan"];
            string mideriaRmb = Request.Form["mideriaRmb"];


            StringBuilder str = new StringBuilder();



            //修改
            if (action == "vip")
            {

                if (type == "xg") //vip修改
                {
                    // Xg's result comes first and may itself be "失败".
                    str.Append(Xg(mideriaId, mideriaJinBi, jinYan, mideriaRmb, open_close));  //修改当前vip设置
                    // Appended whatever Xg returned, so even a failed update ends with this text.
                    str.Append("修改成功");
                }

            }


            Response.Write(str.ToString());
        }

        /// <summary>
        /// Updates one tier row with parameterized SQL. A form value that is null is stored as
        /// DBNull.
        /// </summary>
        public string Xg(string mideriaId, string mideriaJinBi, string jinYan, string mideriaRmb, string open_close)
        {
            StringBuilder str = new StringBuilder();
            if (userVo.userid > 0)
            {
                bool b;
                try
                {
                    using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                    using (SqlCommand cmd = new SqlCommand("update [wap2_smallType] set [jinBi]=@JinBi, [jinYan]=@JinYan, [rank]=@Rmb, [RMB]=@Rmb, [xian]=@Xian where id=@Id", conn))
                    {
                        // The cast to object lets ?? choose between the string and DBNull.Value,
                        // which have no common type otherwise.
                        cmd.Parameters.AddWithValue("@JinBi", (object)mideriaJinBi ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@JinYan", (object)jinYan ?? DBNull.Value);
                        // The same @Rmb value fills both rank and RMB, keeping the two columns
                        // equal.
                        cmd.Parameters.AddWithValue("@Rmb", (object)mideriaRmb ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@Xian", (object)open_close ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@Id", (object)mideriaId ?? DBNull.Value);
                        conn.Open();
                        // Success means at least one row changed. An id that matches no tier gives
                        // "失败".
                        b = cmd.ExecuteNonQuery() > 0;
                    }
                }
                catch (SqlException)
                {
                    b = false;
                }
                // The id is HTML-encoded because it comes straight from the posted form.
                str.Append(b ? @"修改 " + HttpUtility.HtmlEncode(mideriaId) + @" 成功" : "失败");
                // The go flag makes the interval navigate once, 2 seconds after this markup runs,
                // back to admin.aspx.
                str.Append("<script type='text/javascript'> var go=1; setInterval(function(){ if(go==1){ window.location.href='admin.aspx'; go=0;} },2000); </script>"); //页面跳转到admin.aspx

            }
            else
            {
                // Same redirect as in main for a user who is not logged in.
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return str.ToString();
        }

    }
}
