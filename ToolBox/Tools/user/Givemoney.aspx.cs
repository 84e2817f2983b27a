/*
 * An ASP.NET page for a logged-in user that shows three tabs: a paged log of coin records for the
 * current site, a form that turns the user's RMB balance into site coins, and a form that gives
 * coins to another member. Page_Load branches on the "action" query value. With no action it
 * builds the panel through Main and wraps it in a header and footer. "toAdd" and "update" are the
 * AJAX targets of the panel's buttons, and each writes a plain-text message that the client shows
 * with layer.msg. Both handlers take the acting user and site from the inherited userVo and
 * siteVo, insert a row into mideria_money_logs, change the user table and record bank log entries.
 * A user whose userid is not positive is redirected to the login page.
 */
using System;
using System.Data;


using System.Data.SqlClient;
using System.Data.Common;
using System.Text;
using System.Web;
using System.Web.UI;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using BralaRia.WebSite;
using ToolBox.Mideria.Dal;



namespace ToolBox.Tools.user
{
    /// <summary>
    /// userVo, siteVo, siteid, userid, nickname, lang, ver and SaveBankLog are used here without
    /// being declared in this class, so they come from the Has_Permission base.
    /// </summary>
    public class Givemoney : ToolBox.Tools._Common.Has_Permission
    {
        /// <summary>
        /// Coins given for 1.00 RMB. Main sets it from site default 5 only when that value is
        /// numeric; otherwise it stays 0, and 0 is then both shown and posted in the hidden mymoney
        /// field.
        /// </summary>
        public long elementToGet = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
          
            StringBuilder str = new StringBuilder();
            // The header is built before dispatch. The toAdd and update branches return without
            // writing str, so their AJAX replies hold only the handler's message.
            str.Append(ToolBox.Tools._Common.AuthName.Header(userVo.userid.ToString(), "金币赠送"));
            string auth = ToolBox.Tools._Common.AuthName.Auth("19");
            // The auth markup is added as a page control only when the request is not a postback.
            if (!Page.IsPostBack)
            {
                LiteralControl lc = new LiteralControl(auth);
                Controls.Add(lc);
            }
            string action = Request.QueryString["action"];
            string type = Request.QueryString["type"];
            if (string.IsNullOrEmpty(action))
            {
                str.Append(Main());
            }
            else
            {
                // Returning here skips the footer and the final Response.Write.
                if (action == "update") { Update(); return; }
                if (action == "toAdd") { ToAdd(); return; }// 处理 ToAdd 方法 
            }
            str.Append(ToolBox.Tools._Common.AuthName.Footer());
            Response.Write(str.ToString());
            }
            public string Main()
        {
           
            StringBuilder str = new StringBuilder();
            if (userVo.userid > 0)
            {
                str.Append("<div class=\"tip\"><strong>网页货币赠送的注意事项：</strong><br/><strong>合法性合规性</strong><br/>确保网页货币赠送行为符合相关法律法规，避免触及金融监管红线。<br/><strong>赠送规则明确</strong><br/>清晰界定赠送的条件，如用户等级、活动参与要求等，以及赠送数量、使用期限与范围，让用户一目了然。<br/><strong>安全保障</strong><br/>强化系统安全，防止黑客利用漏洞恶意刷取货币，保障赠送流程稳定可靠，数据准确无误。<br/><strong>用户告知</strong><br/>及时向用户推送赠送消息，说明到账情况、使用说明等，方便用户知晓并合理使用。<br/><strong>记录留存</strong><br/>对每一次赠送操作做好记录，便于后续核查、统计，也能应对可能出现的纠纷。<br/><br/></div>\r\n");
                str.Append(" <script> document.addEventListener('DOMContentLoaded', function() { const tabButtons = document.querySelectorAll('.tab-button'); const tabContents = document.querySelectorAll('.tab-content'); tabButtons.forEach(button => {" +
                    "  button.addEventListener('click', function() {" +
                    "   tabButtons.forEach(btn => btn.classList.remove('active')); tabContents.forEach(content => content.classList.remove('active'));" +
                    "   const contentId = `content-${this.getAttribute('data-content')}`;" +
                    "  this.classList.add('active'); document.getElementById(contentId).classList.add('active'); }); }); });</script>\r\n");
                str.Append("<div class=\"page-content\">\r\n");
                str.Append("<div class=\"tab-section\">\r\n");
                str.Append("<div class=\"tabs\">\r\n");
                str.Append("<button class=\"tab-button active\" data-content=\"1\">查看日志</button>\r\n");
                str.Append("<button class=\"tab-button\" data-content=\"2\">购买金币</button>\r\n");
                str.Append("<button class=\"tab-button\" data-content=\"3\">送币操作</button>\r\n");
                str.Append("<button class=\"tab-button\" data-content=\"4\"><a href=\"/bbs/smalltypelist.aspx?siteid=" + userVo.siteid.ToString() + "&systype=card\">设置vip</a></button>\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"tab-contents\">\r\n");
                str.Append("<div class=\"tab-content active\" id=\"content-1\">\r\n");
                str.Append("<h2>Section 1 Content</h2>\r\n");
                string pageParam = Request.QueryString["page"];
                int page;
                // A missing or non-integer page value falls back to 1. There is no lower bound, so
                // 0 or a negative number is passed on unchanged.
                page = int.TryParse(pageParam, out int tempPage) ? tempPage : 1;
                int pageSize = 10;
                // Selects this site's log rows left-joined to the user table on uid so each row
                // carries the nickname, ten rows per page, keyed on A.[id].
                var result = Mydal.Getlistpage2("[mideria_money_logs] A left join [user] B on A.uid = B.userid", "A.*,B.nickName", "A.[siteid] = " + userVo.siteid.ToString(), page, pageSize, "A.[id]", 0);
                List<DataRow> listInfo = result.DataList;
                int totalRecords = result.TotalRecords;
                // Pagination is called with 0 and 1 to build the links placed before and after the
                // list. Either one is appended only when it is not empty.
                string Preshow = Mydal.Pagination(0, page, pageSize, totalRecords, "?page"); //分页
                string Nextshow = Mydal.Pagination(1, page, pageSize, totalRecords, "?page"); //分页
                if (!string.IsNullOrEmpty(Preshow))
                {
                    {
                        str.Append(Preshow);
                    }
                }
                bool hasData = false; // 标志位，用于标记是否有数据
                foreach (var row in listInfo)
                {
                    string NickName = row["nickName"].ToString();
                    str.Append("<div class=\"container-text\" >\r\n");
                    // Each entry shows the log id, the coloured nickname of uid, and uid in
                    // parentheses.
                    str.Append("<div class=\"admin-name\">" + row["id"]?.ToString()+"."+WapTool.GetColorNickName(userVo.idname, NickName, lang, ver)+ "("+ row["uid"] + ")</div>\r\n");
                    string remarkValue = row["RMB"].ToString();
                    // The RMB column decides the kind of record. Gift rows written by Update never
                    // set RMB, so a DBNull there converts to an empty string. Purchase rows from
                    // ToAdd always set it.
                    if (string.IsNullOrEmpty(remarkValue))
                    {
                        str.Append("<div class=\"prize-info\">ID(" + row["uid"]?.ToString()+")，赠送ID("+  row["userid"] +")，网站币" + row["jinBi"] + "个成功</div>\r\n");
                    }
                    else
                    {
                        string rtoo = row["RMB"].ToString();
                        string rmbtoo = "";
                        // Drops the last two characters of the RMB text, for example "1234"
                        // becomes "12". Text of two characters or fewer leaves rmbtoo empty and
                        // only writes to the console.
                        if (rtoo.Length > 2)
                        {
                             rmbtoo = rtoo.Substring(0, rtoo.Length - 2);
                        }
                        else
                        {
                            Console.WriteLine("字符串长度不足，无法截取");
                        }
                        str.Append("<div class=\"prize-info\">ID(" + row["uid"]?.ToString() + ")，购买金币" + row["jinBi"] +"个,消费"+ rmbtoo+"元</div>\r\n");
                    }
                    string remark = row["remark"].ToString();
                    // Purchase rows store no remark, so they show the self-purchase reason. A gift
                    // sent with a blank remark is stored as '' and shows the same text.
                    if (string.IsNullOrEmpty(remark))
                    {
                        str.Append("<div class=\"prize-info\">理由：自己购买网站币</div>\r\n");
                    }
                    else
                    {
                        // Only the remark is HTML-encoded before output.
                        str.Append("<div class=\"prize-info\">理由：" + HttpUtility.HtmlEncode(remark) + "</div>\r\n");
                    }
                    str.Append("<div class=\"operation-time\">操作时间(" + row["createtime"] + ")</div>\r\n");
                    str.Append("</div>\r\n");
                    hasData = true; // 设置标志位为真
                }

                // hasData is set inside the loop, so it is true exactly when listInfo has at least
                // one row.
                if (!hasData) // 如果没有数据执行
                {
                    str.Append("Section 3 Content暂时没有数据\r\n");
                }

                if (!string.IsNullOrEmpty(Nextshow))
                {
                    {
                        str.Append(Nextshow);
                    }
                }
                str.Append("</div>\r\n");
                str.Append("<div class=\"tab-content\" id=\"content-2\">\r\n");
                str.Append("<h2>Section 2 Content</h2>\r\n");
                // The RMB balance is shown with two decimals next to a recharge link for this
                // site.
                str.Append("<div class=\"line1\">我当233前RMB:￥" + userVo.RMB.ToString("f2") + "【<a href=\"/chinabank_wap/selbank_wap.aspx?siteid=" + siteid + "\">充值</a>】<br/>\r\n");
                str.Append("当前金币:" + userVo.money.ToString() + "<br/>\r\n");
                string keysite5 = WapTool.GetSiteDefault(siteVo.Version, 5);
                // The same rate lookup is repeated in ToAdd. That rate, not the posted mymoney
                // value, decides what a purchase adds.
                if (WapTool.IsNumeric(keysite5)) elementToGet = long.Parse(keysite5);
                str.Append("<b>￥:1.00 = " + elementToGet.ToString() + " 个" + siteVo.sitemoneyname + "</b><br/>\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"form-container\">\r\n");
                str.Append("<form action=\"\" class=\"layui-form\" id=\"prize0\" method=\"post\" onsubmit=\"return false;\">\r\n");
                str.Append("<div class=\"form-group-info\">\r\n");
                string userAgent = Request.UserAgent.ToString().ToLower();
                // The labels are rendered only when the lowercased user agent does not contain
                // "mobile"; the inputs are rendered either way.
                if (!userAgent.Contains("mobile"))
                {
                    str.Append("<label for=\"input1\">金额(￥)：</label>\r\n");
                }
                str.Append("<input type=\"text\" id=\"RmbToo\" name=\"RmbToo\" value=\"\" placeholder=\"金额\">\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"form-group-info\">\r\n");
                if (!userAgent.Contains("mobile"))
                {
                    str.Append("<label for=\"input2\">我的密码：</label>\r\n");
                }
                str.Append("<input type=\"hidden\" id=\"mymoney\" name=\"mymoney\" value=\"" + elementToGet.ToString() + "\"/>\r\n");
                str.Append("<input type=\"hidden\" id=\"uid\" name=\"uid\" value=\"" + userVo.userid.ToString() + "\"/>\r\n");
                str.Append("<input type=\"text\" name=\"password\" placeholder=\"输入密码\" required />\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"button-group\">\r\n");
                // The button's action and pid attributes ("prize" + "0") choose the form id prize0
                // to serialize, and types picks the query action toAdd.
                str.Append("<button type=\"button\" class=\"right-button\" pid=\"0\" action=\"prize\" types=\"toAdd\" id=\"mideria_svip_prize\">点击我</button>\r\n");
                str.Append("</div>\r\n");
                str.Append("</form>\r\n");
                str.Append("</div>\r\n");
                str.Append("<script>\r\n");
                str.Append("$(function() {\r\n");
                // The delegate selects every .button-group and filters the click target by the id
                // mideria_svip_prize. Both buttons carry that id, so this one handler serves the
                // purchase and gift forms, reading action, pid and types from whichever button was
                // clicked.
                str.Append("$(\".button-group\").on('click', 'button#mideria_svip_prize', function(){\r\n");
                str.Append("var action = $(this).attr('action');\r\n");
                str.Append("var types = $(this).attr('types');\r\n");
                str.Append("var pid = $(this).attr('pid');\r\n");
                str.Append("var data = $('#'+action+pid).serialize();\r\n");
                str.Append("const usemsg= '';\r\n");
                str.Append("$.ajax({\r\n");
                // The response text is shown as a 1.5-second layer message. The page itself is not
                // reloaded.
                str.Append("url: 'Givemoney.aspx?action='+types,\r\n");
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
                str.Append("</div>\r\n");
                str.Append("<div class=\"tab-content\" id=\"content-3\">\r\n");
                str.Append("<h2>Section 4 Content</h2>\r\n");
                str.Append("<div class=\"form-container\">奖励送币操作<br/>\r\n");
                str.Append("我当前币有：" + userVo.money.ToString() + "个\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"form-container\">\r\n");
                str.Append("<form action=\"\" class=\"layui-form\" id=\"vip0\"  method=\"post\" onsubmit=\"return false;\">\r\n");
                str.Append("<div class=\"form-group-info\">\r\n");
                if (!userAgent.Contains("mobile"))
                {
                    str.Append("<label for=\"input2\">输入会员ID：</label>\r\n");
                }
                str.Append("<input type=\"text\" id=\"touserid\" name=\"touserid\" value=\"\" placeholder=\"输入会员ID\" required>\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"form-group-info\">\r\n");
                if (!userAgent.Contains("mobile"))
                {
                    str.Append("<label for=\"input2\">输入奖励币：</label>\r\n");
                }
                str.Append("<input type=\"text\" id=\"sendmoney\" name=\"sendmoney\" value=\"\" placeholder=\"输入奖励币\" required>\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"form-group-info\">\r\n");
                if (!userAgent.Contains("mobile"))
                {
                    str.Append("<label for=\"input2\">说明：</label>\r\n");
                }
                // The id is "remark", but the posted field name is mideria_remark, which is the
                // name Update reads.
                str.Append("<input type=\"text\" id=\"remark\" action=\"vip\" name=\"mideria_remark\" value=\"\" placeholder=\"不写可留空\" required>\r\n");
                str.Append("</div>\r\n");
                str.Append("<div class=\"button-group\">\r\n");
                // action "vip" with pid "0" serializes form vip0, and types "update" routes the
                // post to Update.
                str.Append("<button type=\"button\" class=\"right-button\" pid=\"0\" action=\"vip\" types=\"update\" id=\"mideria_svip_prize\">提交</button>\r\n");
                str.Append("</div>\r\n");
                str.Append("</form>\r\n");
                str.Append("</div>\r\n");
                str.Append("</div>\r\n");
                // This block reuses the id content-2. getElementById returns the first match in
                // document order, so tab 2 still opens the purchase section above.
                str.Append("<div class=\"tab-content\" id=\"content-2\">\r\n");
                str.Append("<h2>Section 4 Content</h2>\r\n");
                str.Append("This is the content for section 4.\r\n");
                str.Append("</div>\r\n");
                str.Append("</div>\r\n");
                str.Append("</div>\r\n");
                str.Append("</div>\r\n");
                // When #page is empty, this shows a tip; otherwise it asks for confirmation and
                // then navigates to ?page=value. It binds only to elements matching .well-sm
                // input#get_keep that exist when the script runs.
                str.Append("<script>$('.well-sm input#get_keep').on('click', function() { var page = $('#page').val(); URL = '?page=' + page; if (!page) { " +
                    " layer.tips('页码不能为空', '#page', { tips: [1, '#0FA6D8']}); return; } layer.confirm(\"确定\", { btn: ['确定', '取消']  ,shadeClose: true ,title: false }, function(){ self.location.href = URL;" +
                    "      });    });</script>");
            }
            else
            {
                // Not logged in: the response is redirected to the login page for this site.
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return str.ToString();
        }
       public void ToAdd()
        {
            
            // The purchase is always for userVo, and the rate always comes from site settings; the
            // posted uid and mymoney are read but not used in the arithmetic.
            StringBuilder str = new StringBuilder();
            if (userVo.userid > 0)
            {
          
                string uid = Request.Form["uid"];
                string mideria_pwd = Request.Form["password"];
                string RmbToo = Request.Form["RmbToo"];
                string mymoney = Request.Form["mymoney"];
                // A missing amount or password produces only this message and stops processing.
                if (string.IsNullOrEmpty(RmbToo) || string.IsNullOrEmpty(mideria_pwd))
                {
                    Response.Write("不能为空\r\n");
                }
                else
            {
                var setRMB = userVo.RMB;
                // Convert.ToInt32 rounds the decimal balance to the nearest integer, with ties
                // going to even. A balance of 8.50 becomes 8, and 9.50 becomes 10.
                int valueRMB = Convert.ToInt32(setRMB);
                // RmbToo must be an integer string. Text such as "5.5" or "abc" throws here,
                // before the try block, which covers only the database writes.
                int idRmbtoo = Convert.ToInt32(RmbToo);
                long getmymoney = 0;
                string keysite5 = WapTool.GetSiteDefault(siteVo.Version, 5);
                // If site default 5 is not numeric, the rate stays 0 and a purchase adds no coins.
                if (WapTool.IsNumeric(keysite5)) getmymoney = long.Parse(keysite5);
                // Worked example: RMB 100.00, amount 20 and rate 10 give price 80.00, userprice of
                // the current money plus 200, and addprice 200.
                decimal price = userVo.RMB - idRmbtoo; //去掉多余的钱
                decimal userprice = userVo.money + (idRmbtoo * getmymoney); //找个的钱，计算增加
                decimal addprice = (idRmbtoo * getmymoney); //这次要充值的的数量
                                                            // psd加密
                string psdPassword;
                // The password is hashed as UTF-8 MD5 and written as 32 lowercase hex characters.
                using (MD5 md5 = MD5.Create())
                {
                    byte[] inputBytes = Encoding.UTF8.GetBytes(mideria_pwd);
                    byte[] hashBytes = md5.ComputeHash(inputBytes);
                    StringBuilder sb = new StringBuilder();
                    foreach (byte b in hashBytes)
                    {
                        sb.Append(b.ToString("x2"));
                    }
                    // Keeps the 16 characters that start at index 8, uppercased. This is compared
                    // with the stored password after that is uppercased as well.
                    psdPassword = sb.ToString().Substring(8, 16).ToUpper();
                }
                ////判断密码
                string databasePassword = userVo.password.ToString();
                string hashedPassword = databasePassword.ToUpper(); // 将数据库中的密码转为大写
                string requestPassword = psdPassword.ToUpper(); // 将用户输入的密码转为大写
                // The checks run in a fixed order: password first, then a positive amount, then
                // the rounded balance against the amount. Only the first failure is reported.
                if (hashedPassword != requestPassword)
                {
                    str.Append("密码错误，已取消此次购买！ \r\n");
                }
                else if (idRmbtoo <= 0)
                {
                    str.Append("金额必须大于0，已取消此次购买！ \r\n");
                }
                else if (valueRMB < idRmbtoo)
                {
                    str.Append("你当前RMB:￥只有" + valueRMB.ToString() + "，不足:￥" + idRmbtoo.ToString() + "已取消此次购买！ \r\n");
                }
                else
                {
                    try
                    {
                        long uidValue = userVo.userid;
                        DateTime currentDateTime = DateTime.Now;
                        System.Text.StringBuilder strInfo = new System.Text.StringBuilder();
                        // Builds the value list siteid, uid, jinBi = addprice, RMB = amount and a
                        // quoted createTime in DateTime's default string form.
                        strInfo.Append("(" + siteVo.siteid.ToString() + "," + uidValue.ToString() + "," + addprice.ToString() + ","
                               + idRmbtoo + ",'" + currentDateTime +
                               "')");
                        // The log row is inserted before the balance update. If a later step
                        // throws, the steps that already ran are not undone here.
                        Mydal.Execsql("INSERT INTO [mideria_money_logs] ([siteid], [uid], [jinBi], [RMB], [createTime]) VALUES " + strInfo.ToString());//写日志
                        // Writes the computed totals as absolute values for money and RMB. Both
                        // come from the userVo values read for this request, not from the stored
                        // row.
                        MainBll.UpdateSQL("UPDATE [user] SET [money] = '" + userprice + "', [RMB] = '" + price + "' WHERE [userid] = " + uidValue.ToString());
                        // Records a bank log entry for the buyer with the coins added and the RMB
                        // spent in the note.
                        SaveBankLog(userid, "RMB转币", addprice.ToString(), userid, nickname, "花了￥" + idRmbtoo.ToString() + "购买");
                        str.Append("购买金币成功！ \r\n");
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the writes is reported to the client as its message
                        // text.
                        str.Append("出现异常，提示信息:" + ex.Message);
                    }
                }
                Response.Write(str.ToString());
            }
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
        }


        //----------------Update判断--------------奖励操作-----
        public void Update()
        {
            
            // Handles a gift from the current user to the member whose id is posted in touserid,
            // with an optional remark.
            StringBuilder str = new StringBuilder();
            if (userVo.userid > 0)
            {
          
                string touserid = Request.Form["touserid"];
                string money = Request.Form["sendmoney"];
                string remark = Request.Form["mideria_remark"];
                try
                {
                    // The coin balance is rounded to an integer for the comparison below.
                    int finmoney = Convert.ToInt32(userVo.money);
                    var sendmoney = money;
                    // A non-integer amount or recipient id throws here and is reported by the
                    // catch block as a message.
                    int idmoney = Convert.ToInt32(sendmoney);
                    long touseridValue = long.Parse(touserid);
                    decimal age = finmoney + idmoney;//加上
                    decimal agetoo = finmoney - idmoney;//减法
                    // The amount must be positive, and then the rounded userVo balance must cover
                    // it, before anything is written.
                    if (idmoney <= 0)
                    {
                        str.Append("赠送数量必须大于0，已取消此次赠送！ \r\n");
                    }
                    else if (finmoney < idmoney)
                    {
                        str.Append("你当前金币只有" + finmoney.ToString() + "，不足" + idmoney.ToString() + "已取消此次赠送！ \r\n");
                    }
                    else if (MainBll.UpdateSQL("UPDATE [user] SET [money] =money -  " + idmoney.ToString() + " WHERE [userid] = " + userVo.userid.ToString() + " AND [money] >= " + idmoney.ToString()) < 1)
                    {
                        str.Append("你当前金币不足" + idmoney.ToString() + "，已取消此次赠送！ \r\n");
                    }
                    else
                    {
                        //给对方送币
                        string safeRemark = (remark ?? "").Replace("'", "''");
                        DateTime currentDateTime = DateTime.Now;
                        System.Text.StringBuilder strInfo = new System.Text.StringBuilder();
                        // The remark's single quotes were doubled just above so the text stays
                        // inside its quoted SQL literal; a null remark becomes an empty string.
                        strInfo.Append("(" + siteVo.siteid.ToString() + "," + touseridValue.ToString() + "," + idmoney.ToString() + ","
                               + userVo.userid.ToString() + ",'" +
                               safeRemark + "','" + currentDateTime + "')"); //赠送ID,给谁增加币
                        // In gift rows the userid column holds the recipient and uid holds the
                        // giver. Main reads them back in that order as "ID(uid)，赠送ID(userid)".
                        Mydal.Execsql("INSERT INTO [mideria_money_logs] ([siteid], [userid], [jinBi], [uid], [remark], [createTime]) VALUES " + strInfo.ToString());//写日志
                        // The recipient is credited with an increment on their stored value. The
                        // affected-row count is not checked.
                        MainBll.UpdateSQL("UPDATE [user] SET [money] =money +   " + idmoney.ToString() + " WHERE [userid] = " + touseridValue.ToString());
                        //给当前ID扣币
                        SaveBankLog(touserid, "转币操作", idmoney.ToString(), userid, nickname, "操作人转币给我");
                        // Two bank log entries are written: a positive amount for the recipient
                        // and the same amount with a minus sign for the giver.
                        SaveBankLog(userid, "转币操作", "-" + idmoney.ToString(), userid, nickname, "我奖币给会员ID(" + touserid + ")");
                        str.Append("赠送金币成功\r\n");
                    }

                }
                catch (Exception ex)
                {
                    str.Append("出现异常，提示信息:" + ex.Message);
                }
                // The reply text is written whether the gift succeeded, failed a check or raised
                // an exception.
                Response.Write(str.ToString());
            }
            else
            {
                // Not logged in: the response is redirected to the login page for this site.
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
        }




    }
}
