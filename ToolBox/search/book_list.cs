/*
 * Serves a member list for site managers and a JSON delete endpoint from one page. Page_Load reads
 * the action query value. When it is empty, Main is rendered between WapTool's header and footer;
 * deleteItem runs DeleteItem and returns, so only its JSON is written; any other value writes the
 * header and footer with nothing between. Main and DeleteItem both require a logged-in user who
 * passes IsManager. Main picks one filter from the query string, loads one page of [user] rows
 * through Mydal, renders each row with a delete link, and emits script that calls this page back
 * with action=deleteItem.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Net.Mail;
using System.Text;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ToolBox.Mideria.Dal;
using ToolBox.Mideria.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.WebSite;
/// <summary>
/// WML 超管开始
/// </summary>
namespace ToolBox.search
{
    /// <summary>
    /// Relies on members inherited from PageWap, such as userVo, siteVo, wmlVo, siteid, classid,
    /// http_start, Mydal and MainBll; none of them are declared here.
    /// </summary>
    public class Book_List : BralaRia.WebSite.PageWap
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sTemp = new StringBuilder();
            sTemp.Append(WapTool.showTop(GetLang("会员查询|会员查询|user list"), wmlVo));
            // Read straight from the query string, so the page's own script selects the delete
            // branch by sending action=deleteItem.
            string action = base.Request.QueryString["action"];
            if (string.IsNullOrEmpty(action))
            {
                sTemp.Append(Main());
            }
            else if (action == "deleteItem")
            {
                // Returns before Response.Write, so the header already placed in sTemp is dropped
                // and the response carries only DeleteItem's JSON.
                DeleteItem();
                return;
            }
            // On the list path the footer follows Main's output; it never appears when Main has
            // already ended the response.
            sTemp.Append(WapTool.showDown(wmlVo));
            Response.Write(sTemp.ToString());
        }

        /// <summary>
        /// 主页
        /// </summary>
        /// <returns></returns>
        public string Main()
        {
            StringBuilder sTemp = new StringBuilder();
            // Both checks must pass; a logged-in member below level 01 gets the same not-logged-in
            // text as a guest.
            if (userVo.userid > 0 && IsManager())
            {
                sTemp.Append("<script type=\"text/javascript\" src=\"/Template/default/js/layer-v3.5.1/layer.js\"></script>");
                sTemp.Append(@"<style> 
 /* 整体图标列表容器样式 */
.goto-icon-list {
    height: 50px;
    margin: 10px 0;
    max-width: 720px;
    display: flex;
    justify-content: space-around;
    align-items: center;
}
/* 图标列表中的每个列表项样式 */
.goto-icon-list li {
    flex: 1;
    text-align: center;
    height: 50px;
    line-height: 50px;
    box-sizing: border-box;
}
/* 图标列表中每个按钮的通用样式 */
.goto-icon-list li button {
    height: 40px;
    padding: 0 20px;
    border-radius: 5px;
    background-color: #ff5722;
    color: #FFF;
    font-size: 14px;
    line-height: 40px;
    display: inline-block;
    vertical-align: middle;
    box-sizing: content-box;
}
/* 针对第二个列表项按钮的特定背景色样式 */
.goto-icon-list li:nth-of-type(2) button {
    background-color: #16baaa;
}
/* 针对第三个列表项按钮的特定背景色样式 */
.goto-icon-list li:nth-of-type(3) button {
    background-color: #16b777;
}
/* 针对第四个列表项按钮的特定背景色样式 */
.goto-icon-list li:nth-of-type(4) button {
    background-color: #2f363c;
}
/* 针对第五个列表项按钮的特定背景色样式 */
.goto-icon-list li:nth-of-type(5) button {
    background-color: #ffb800;
}
/* 容器样式，设置为弹性布局，方便子元素排列 */
.input-container { display: flex; justify-content: space-between; align-items: center; }
/* 左边说明文字样式，占宽度的20% */
.input-container .left-text { height: 40px; line-height: 40px; width: 20%;text-align: center; padding: 10px 20px; font-size: 16px; cursor: pointer;border: 1px solid #F3F3F3;background-color: #F0F0F0; border-radius: 4px; }
/* 中间输入框样式，占宽度的60% */
.input-container .input-box {
    width: 60%;height: 40px; line-height: 40px; 
} 
           
input { outline: none; /* 去掉点击输入框时默认出现的轮廓线 */ border: none; /* 先去掉所有边框 */
    border-bottom: 1px solid #507bbf;  padding: 5px; border-radius: 5px; }
input:focus {   border: 1px solid #ff5722; border-style:none;   box-shadow: 2px 2px 15px #FF5722;  }
/* 右边提交按钮样式，占宽度的20% */
.input-container .submit-button {  height: 40px; line-height: 40px; width: 20%;text-align: center; padding: 10px 20px; font-size: 16px; cursor: pointer; border-radius: 4px;background-color: #FF0000;border: none; color: #ffffff; }
.input-container .submit-button:hover { text-decoration: none;  height: 40px; line-height: 40px; width: 20%;text-align: center; padding: 10px 20px; font-size: 16px; cursor: pointer; border-radius: 4px;background-color: #16baaa;border: none; color: #ffffff; }
/* 媒体查询，针对手机等小屏幕设备（这里以最大宽度768px为例，可按需调整） */
@media screen and (max-width: 768px) {
  .input-container {
        flex-direction: column;
    }
   .left-text,
   .input-box,
   .submit-button {
        width: 100%;
        margin:5px 10px;
    }
}
button {
    padding: 10px 20px;
    font-size: 16px;
    color: white;
    background-color: none;
    border: 1px solid #ccc;
    border-radius: 5px;
    cursor: pointer;
}
.clear-button {
    border: none;
    background-color: transparent;
}
.clear-button:hover {
    border: none;
    background-color: transparent;
}
.clear-button:active {
    border: none;
    background-color: transparent;
}
  
.groupitem {
  position: relative;
  display: block;
  padding: 10px 15px;
  margin-bottom: -1px;
  background-color: #f1f1f1;
  border: 1px solid #ddd;margin:0 auto; 
   max-width:720px; 
   box-shadow: 0 0 15px #ccc; 
}
.groupitem .pager {
  padding-left: 0;
  margin: 20px 0;
  text-align: center;
  list-style: none;
}
.groupitem .pager li {
  display: inline;
}
.groupitem .pager li > a,
.groupitem .pager li > span {
  display: inline-block;
  padding: 5px 14px;
  background-color: #fff;
  border: 1px solid #ddd;
  border-radius: 15px;
}
.groupitem .pager li > a:hover,
.groupitem .pager li > a:focus {
  text-decoration: none;
  background-color: #eeeeee;
}
.groupitem .pager .next > a,
.groupitem .pager .next > span {
  float: right;
}
.groupitem .pager .previous > a,
.groupitem .pager .previous > span {
  float: left;
}
.groupitem .pager .disabled > a,
.groupitem .pager .disabled > a:hover,
.groupitem .pager .disabled > a:focus,
.groupitem .pager .disabled > span {
  color: #777777;
  cursor: not-allowed;
  background-color: #fff;
}  
.well {
  min-height: 20px;
  padding: 19px;
  margin-bottom: 20px;
  background-color: #f5f5f5;
  border: 1px solid #e3e3e3;
  border-radius: 4px;
  -webkit-box-shadow: inset 0 1px 1px rgba(0, 0, 0, 0.05);
  box-shadow: inset 0 1px 1px rgba(0, 0, 0, 0.05);
}
.well blockquote {
  border-color: #ddd;
  border-color: rgba(0, 0, 0, 0.15);
}
.well-lg {
  padding: 24px;
  border-radius: 6px;
}
.well-sm {
  padding: 9px;
  border-radius: 3px;
}  .alert-danger {
  color: #a94442;
  background-color: #f2dede;
  border-color: #ebccd1;
}
.alert-danger hr {
  border-top-color: #e4b9c0;
}
.alert-danger .alert-link {
  color: #843534;
} .alert {
  padding: 15px;
  margin-bottom: 20px;
  border: 1px solid transparent;
  border-radius: 4px;
}</style>");
                sTemp.Append("<div class=\"tip\"><strong><b>网站会员管理注意事项</b></strong><br/>首先，要确保会员信息安全。严格保护登录凭证、个人资料等数据，采用加密技术防止信息泄露。<br/>注册环节需严谨，验证邮箱、手机号等联系方式的有效性，避免虚假注册。对于会员的登录异常，如频繁异地登录，要及时预警和处理。<br/>会员等级与权限管理要清晰。明确不同等级会员的权益，避免权限混乱导致的不公平。同时，在修改会员等级和权限时，做好记录。<br/>定期清理不活跃会员数据，但要注意遵循相关法律法规，妥善保存必要的历史数据。<br/>还要设置便捷的会员反馈渠道，及时处理会员问题和投诉，提升会员满意度。</div>\r\n");
                sTemp.Append("<div class=\"\">\r\n");
                // Each of the four forms sends a GET to this page with siteid and a fixed
                // managerlvl of 00, 01, 03 or 04. Main then lists only that level, as long as no
                // higher-priority filter is also in the query.
                sTemp.Append("<ul class=\"goto-icon-list\">\r\n");
                    sTemp.Append("<li>\r\n");
                        sTemp.Append("<form method=\"get\" action=\"?\" role=\"form\">\r\n");
                            sTemp.Append("<input name=\"siteid\" type=\"hidden\" value=\"" + userVo.siteid.ToString() + "\">\r\n");
                            sTemp.Append("<input class=\"form-control\" name=\"managerlvl\" id=\"managerlvl\" type=\"hidden\" value=\"00\" placeholder=\"\">\r\n");
                            sTemp.Append("<button type=\"submit\" id=\"style-button\">超管</button>\r\n");
                        sTemp.Append("</form>\r\n");
                    sTemp.Append("</li>\r\n");
                    sTemp.Append("<li>\r\n");
                        sTemp.Append("<form method=\"get\" action=\"?\" role=\"form\">\r\n");
                            sTemp.Append("<input name=\"siteid\" type=\"hidden\" value=\"" + userVo.siteid.ToString() + "\">\r\n");
                            sTemp.Append("<input class=\"form-control\" name=\"managerlvl\" id=\"managerlvl\" type=\"hidden\" value=\"01\" placeholder=\"\">\r\n");
                            sTemp.Append("<button type=\"submit\" id=\"style-button\">站长</button> \r\n");
                        sTemp.Append("</form>\r\n");
                    sTemp.Append("</li>\r\n");
                    sTemp.Append("<li>\r\n");
                        sTemp.Append("<form method=\"get\" action=\"?\" role=\"form\">\r\n");
                            sTemp.Append("<input name=\"siteid\" type=\"hidden\" value=\"" + userVo.siteid.ToString() + "\">\r\n");
                            sTemp.Append("<input class=\"form-control\" name=\"managerlvl\" id=\"managerlvl\" type=\"hidden\" value=\"03\" placeholder=\"\">\r\n");
                            sTemp.Append("<button type=\"submit\" id=\"style-button\">编辑</button>\r\n");
                        sTemp.Append("</form>\r\n");
                    sTemp.Append("</li>\r\n");
                    sTemp.Append("<li>\r\n");
                        sTemp.Append("<form method=\"get\" action=\"?\" role=\"form\">\r\n");
                            sTemp.Append("<input name=\"siteid\" type=\"hidden\" value=\"" + userVo.siteid.ToString() + "\">\r\n");
                            sTemp.Append("<input class=\"form-control\" name=\"managerlvl\" id=\"managerlvl\" type=\"hidden\" value=\"04\" placeholder=\"\">\r\n");
                            sTemp.Append("<button type=\"submit\" id=\"style-button\">版主</button>\r\n");
                        sTemp.Append("</form>\r\n");
                    sTemp.Append("</li>\r\n");
                sTemp.Append("</ui>\r\n");
            sTemp.Append("</div>\r\n");
            
                
            // Submits only touserid, so the next URL carries no managerlvl and any level chosen
            // with the buttons above no longer applies.
            sTemp.Append("<form method=\"get\" action=\"?\" role=\"form\">\r\n");
                sTemp.Append("<div class=\"input-container\">\r\n");
                    sTemp.Append("<span><span class=\"left-text\">执行ID</span></span>\r\n");
                    sTemp.Append("<input type=\"text\" class=\"input-box\" id=\"touserid\" name=\"touserid\" placeholder=\"ID,用户名,妮称\" value=\"\" required />\r\n");
                    sTemp.Append("<button class=\"clear-button\"><span class=\"submit-button\">执行ID</span></button>\r\n");
                sTemp.Append("</div>\r\n");
            sTemp.Append("</form>\r\n");


            // Only one filter is applied, in this priority: touserid, tonickname, sex, city,
            // isonline, managerlvl, and siteid when none of these is given. For example,
            // ?touserid=5&managerlvl=00 lists only user 5. Every filter except the last matches
            // across sites, not only the current one.
            string userId = Request.QueryString["touserid"];
            string managerLvl = Request.QueryString["managerlvl"];
            string nickname = Request.QueryString["tonickname"];
            string sexValue = Request.QueryString["sex"];
            string cityValue = Request.QueryString["city"];
            string isOnline = Request.QueryString["isonline"];
            string Sqlwhere = string.Empty;
            if (!string.IsNullOrEmpty(userId))
            {
                // A numeric value matches userid exactly; anything else, such as abc, must match
                // nickname or username exactly, never partially.
                if (int.TryParse(userId, out int parsedUserId))
                {
                    Sqlwhere = "[userid] = '" + parsedUserId + "'";
                }
                else
                {
                    // Doubling each single quote keeps the value inside the quoted SQL literal;
                    // for example, O'Neil becomes O''Neil.
                    string safeUserId = userId.Replace("'", "''");
                    string nicknameOrUsernameCondition = $"([nickname] = '{safeUserId}' OR [username] = '{safeUserId}')";
                    Sqlwhere = nicknameOrUsernameCondition;
                }
            }
            else if (!string.IsNullOrEmpty(nickname))
            {
                Sqlwhere = "[nickname] = '" + nickname.Replace("'", "''") + "'";
            }
            else if (!string.IsNullOrEmpty(sexValue))
            {
                Sqlwhere = "[sex] = '" + sexValue.Replace("'", "''") + "'";
            }
            else if (!string.IsNullOrEmpty(cityValue))
            {
                Sqlwhere = "[city] = '" + cityValue.Replace("'", "''") + "'";
            }
            else if (!string.IsNullOrEmpty(isOnline))
            {
                // The isonline query value is compared with the isCheck column.
                Sqlwhere = "[isCheck] = '" + isOnline.Replace("'", "''") + "'";
            }
            else if (!string.IsNullOrEmpty(managerLvl))
            {
                Sqlwhere = "[managerlvl] = '" + managerLvl.Replace("'", "''") + "'";
            }
            else
            {
                // siteid comes from userVo as a number, so no quote doubling is applied to it.
                Sqlwhere = "[siteid] = '" + userVo.siteid.ToString() + "'";
            }
            string Numbers = base.Request.QueryString["page"];
            int parsedNumber;
            // A missing or non-numeric page falls back to 1; values like 0 or -3 parse and are
            // used as given.
            int Numbering = int.TryParse(Numbers, out parsedNumber) ? parsedNumber : 1;
            int PageSizes;
            // Page size comes from the site's MaxPerPage_Default, or 10 when its text isn't an
            // integer.
            int AllPageSize = int.TryParse(siteVo.MaxPerPage_Default.ToString(), out PageSizes) ? PageSizes : 10;
            // Returns the current page's rows in DataList and the count of all matching rows in
            // TotalRecords; that count drives both pager strings and the row numbering.
            var queryResult = Mydal.Getlistpage2("[user]", "*", Sqlwhere ?? "", Numbering,AllPageSize, "[userid]");
            List<DataRow> drcSub = queryResult.DataList;
            int AllRecord = queryResult.TotalRecords;
            // The two calls pass 0 and 1 respectively. Each string is written only when it is
            // non-empty, the first above the rows and the second below them.
            string classPagePrev = Mydal.Pagination(0, Numbering, AllPageSize, AllRecord, "?page");
            string classPageNext = Mydal.Pagination(1, Numbering, AllPageSize, AllRecord, "?page");


            if (!string.IsNullOrEmpty(classPagePrev))
            {
                sTemp.Append("<div class=\"groupitem\">" + classPagePrev + "</div>\r\n");
            }


            bool hasData = false; // 用于标记是否有数据输出
   
           
            // Rows are numbered downward from the total. With 25 records, page 2 and size 10: 25 -
            // 1*10 = 15, so the rows show 15 through 6.
            int startNumber = AllRecord - (Numbering - 1) * AllPageSize; // 计算起始编号
            int currentNumber = startNumber;


            foreach (DataRow drcSubRow in drcSub)
            {
                // The returned path is prefixed with http_start and used as the CSS background of
                // a 50px round avatar.
                string user_pic = Mydal.GetHeadimg(drcSubRow["headimg"].ToString());
                string globalUserId = drcSubRow["userid"].ToString();
                sTemp.Append("<div id=\"bbsrelist\"><div class=\"line4\"><table><tbody><tr><td valign=\"top\" align=\"center\" style=\"width:50px;\">\r\n");
                sTemp.Append("<a href=\"/bbs/userinfo.aspx?siteid=" + userVo.siteid.ToString() + "&touserid=" + drcSubRow["userid"].ToString() + "&amp;backurl=bbs%2fview.aspx%3fsiteid%3d" + userVo.siteid.ToString() + "%26amp%3bclassid%3d31%26amp%3bid%3d438\"><div style=\"width:50px;height:50px;border-width: 0px;-moz-border-radius: 25px;-khtml-border-radius: 25px;-webkit-border-radius: 25px;border-radius: 25px;padding:0px; margin-top:5px; background:url(" + http_start + user_pic + "); background-size:100% 100%\"></div></a>\r\n");
                sTemp.Append("<p align=\"center\" style=\"font-size:14px\">\r\n");
                string regTimeBefore = drcSubRow["regTime"].ToString();
                // DateTime.Parse throws on text it can't read, including the empty string a NULL
                // regTime gives, and that stops the whole listing.
                DateTime parsedDate = DateTime.Parse(regTimeBefore); // 解析 datetime
                string dateString = parsedDate.ToString("yyyy-MM-dd"); // 转换为 "年-月-日"格式
                sTemp.Append("</p></td><td style=\"width:100%;padding-left:5px\">\r\n");
                // The shown number is not the userid; it only reflects the row's position in the
                // result.
                sTemp.Append(currentNumber.ToString() + "、");
                currentNumber--;
                // Links to search/toManager.aspx for this row's userid, using siteid rather than
                // userVo.siteid as the other links do.
                sTemp.Append("[<a href=\"" + http_start + "search/toManager.aspx?siteid=" + siteid + "&amp;touserid=" + drcSubRow["userid"] + "\">管理</a>]\r\n\r\n");


                // The nickname is HTML-encoded before output; userid and the date are written as
                // they are.
                sTemp.Append("<a href=\"/bbs/userinfo.aspx?siteid=" + userVo.siteid.ToString() + "&touserid=" + drcSubRow["userid"] + "&amp;backurl=bbs%2fview.aspx%3fsiteid%3d" + userVo.siteid.ToString() + "%26amp%3bclassid%3d31%26amp%3bid%3d438\">" + HttpUtility.HtmlEncode(drcSubRow["nickname"].ToString()) + "(" + drcSubRow["userid"].ToString() + ")</a><span class=\"right\">" + dateString + "</span><br>\r\n");
                string sex = drcSubRow["sex"].ToString();
                // Only the exact text 0 means female; every other value, including an empty one,
                // shows as male.
                if (sex == "0")
                {
                    sTemp.Append("<span class=\"small-text\">(女)&#160;</span>\r\n");
                }
                else
                {
                    sTemp.Append("<span class=\"small-text\">(男)&#160;</span>\r\n");
                }
                
                // A database NULL arrives as DBNull, not null, and its ToString is empty, so it
                // shows the VIP label like any non-zero value.
                object levelObj = drcSubRow["SessionTimeout"];
                if (levelObj != null && levelObj.ToString() == "0")
                {
                    sTemp.Append("<span>普通会员&#160;</span>\r\n");
                }
                else
                {
                    sTemp.Append("<span>VIP会员&#160;</span>\r\n");
                }
                // Levels 00 to 03 each get their own label; every other value, including 04 from
                // the filter buttons and NULL, gets the fallback label.
                object statusObj = drcSubRow["managerlvl"];
                if (statusObj != null && statusObj.ToString() == "00")
                {
                    sTemp.Append("<span>超管&#160;</span>\r\n");
                }
                else if (statusObj != null && statusObj.ToString() == "01")
                {
                    sTemp.Append("<span>副管&#160;</span>\r\n");
                }
                else if (statusObj != null && statusObj.ToString() == "02")
                {
                    sTemp.Append("<span>普通&#160;</span>\r\n");
                }
                else if (statusObj != null && statusObj.ToString() == "03")
                {
                    sTemp.Append("<span>总编辑&#160;</span>\r\n");
                }
                else
                {
                    sTemp.Append("<span>总版主&#160;</span>\r\n");
                }
                // Only 0 shows as normal; any other value or NULL shows as locked.
                object lockObj = drcSubRow["LockUser"];
                if (lockObj != null && lockObj.ToString() == "0")
                {
                    sTemp.Append("<span>正常&#160;</span>\r\n");
                }
                else
                {
                    sTemp.Append("<span>锁定&#160;</span>\r\n");
                }
                 // The user id becomes the link's element id; the script below reads it back and
                 // sends it as the id parameter that DeleteItem parses.
                 string encodedUserId = HttpUtility.UrlEncode(globalUserId);
                sTemp.Append("<p align=\"right\"><a class=\"urlbtn\" id=\"" + encodedUserId + "\">删除</a></p></td></tr></tbody></table></div></div>\r\n");
                hasData = true;
            }
            // hasData stays false only when DataList is empty, for example when there are no
            // matching rows or the page number is past the last page.
            if (!hasData)
            {
                sTemp.Append("<div class=\"alert alert-danger\">提醒！暂时没有数据</div>\r\n");
            }
            

            if (!string.IsNullOrEmpty(classPageNext))
            {
                sTemp.Append("<div class=\"groupitem\">" + classPageNext + "</div>\r\n");
            }
            
            // Clicking a delete link sends a GET to this page with action=deleteItem and the id,
            // then shows the returned message with layer.msg; the row stays on screen until the
            // page is reloaded. The second handler reads #page and goes to ?page= after a confirm
            // dialog.
            sTemp.Append(@"<script>
$(function() {
    function sendAjaxRequest(action, data) {
        $.ajax({
     url: '/search/book_list.aspx',  
        type: ""GET"",
            data: $.extend({action: action}, data),
            async: true,
            dataType: ""json"",
            success: function(response) {
                layer.msg(response.message, {time: 1500, anim: 6});
            },
            error: function(xhr, status, error) {
                layer.msg('未知错误！请检查...... ', {time: 3000, anim: 6});
            }
        });
    }
   $(""a.urlbtn"").click(function() {
var id = $(this).attr('id'); sendAjaxRequest('deleteItem', {id: id}); });" +
@"$('.well-sm input#get_keep').on('click', function() { var page = $('#page').val(); URL = '?page=' + page; if (!page) {  layer.tips('页码不能为空', '#page', { tips: [1, '#0FA6D8']}); return; } layer.confirm(""确定"", { btn: ['确定', '取消']  ,shadeClose: true ,title: false }, function(){ self.location.href = URL;      });    }); });</script>");
            // When ShowWEB_list returns text, its [view] marker is replaced by everything built so
            // far, converted by WapTool.ToWML and written after the response is cleared.
            // Response.End then ends the request, so on that path the back links below and
            // Page_Load's footer are never written.
            string strUbbUrl = ShowWEB_list(classid);
            if (strUbbUrl != "") //避免手机出现空白
            {
                string temp = sTemp.ToString();
                Response.Clear();
                Response.Write(WapTool.ToWML(strUbbUrl.Replace("[view]", temp), wmlVo));
                Response.End();

            }
            // AppSettings returns null for a missing key, so KL_Admin_Path must be configured or
            // ToString throws here.
            string adminPath = ConfigurationManager.AppSettings["KL_Admin_Path"].ToString();
            string backPage = adminPath + "/basesitemodifywml.aspx?siteid=" + siteid;
            sTemp.Append("<div class=\"btBox\"><div class=\"bt1\"><a href=\"" + http_start + backPage + "\">返回源来页</a></div></div>\r\n");
            sTemp.Append("<div class=\"btBox\"><div class=\"bt2\">\r\n");
            sTemp.Append("<a href=\"" + http_start + "search/book_search.aspx?siteid=" + siteid + "&amp;classid=" + classid + "&amp;backurl=" + backPage + "\">返回搜索</a> \r\n");
            sTemp.Append("<a href=\"" + http_start + "wapindex.aspx?siteid=" + siteid + "&amp;classid=0\">返回首页</a>\r\n");
            sTemp.Append("</div></div>\r\n");

                
            }
            else
            {
                sTemp.Append("尚未登陆\r\n");
            }
            return sTemp.ToString();
        }

         /// <summary>
        /// 删除会员方法
        /// </summary>
        /// <returns></returns>
        public void DeleteItem()
        {
            // Collects one JSON object; exactly one of the branches below appends to it.
            StringBuilder sTemp = new StringBuilder();
            // Read through HttpContext.Current; the value is the element id sent by the list's
            // delete script.
            string idString = System.Web.HttpContext.Current.Request.QueryString["id"];

            if (userVo.userid > 0 && IsManager())
            {
                try
                {
                    int intValue;
                    // Rejects anything int.TryParse refuses, so a non-numeric id never reaches the
                    // SQL statement.
                    if (!int.TryParse(idString, out intValue))
                    {
                        sTemp.Append("{\"status\":\"error\",\"message\":\"操作失败: 无效ID\"}");
                    }
                    else if (intValue == userVo.siteid)
                    {
                        sTemp.Append("{\"status\":\"error\",\"message\":\"保护ID,无法删除，删除失败\"}");
                    }
                    else
                    {
                        // intValue is already an int, so the statement contains only its digits;
                        // the query deletes every row with that userid.
                        MainBll.UpdateSQL("delete from [USER] where userid = " + intValue);
                        sTemp.Append("{\"status\":\"success\",\"message\":\"删除ID" + idString + "成功\"}");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the delete becomes an error reply carrying ex.Message, so
                    // the client still gets a message to show.
                    sTemp.Append("{\"status\":\"error\",\"message\":\"操作失败: 内部错误" + ex.Message + "\"}");
                }
            }
            else
            {
                // This branch reports status success; the list's script only displays message, so
                // the user still sees the not-logged-in text.
                sTemp.Append("{\"status\":\"success\",\"message\":\"尚未登陆\"}");
            }

            // The script expects JSON and shows message on success; a body that fails to parse
            // triggers its generic error message instead.
            System.Web.HttpContext.Current.Response.ContentType = "application/json";
            System.Web.HttpContext.Current.Response.Write(sTemp.ToString());
        }

        /// <summary>
        /// Only levels 00 and 01 pass; 03 and 04, which the filter buttons list, can't use this
        /// page.
        /// </summary>
        private bool IsManager()
        {
            return userVo.managerlvl == "00" || userVo.managerlvl == "01";
        }
        // 类结束
    }
}

/// <summary>
/// WML 超管结束
/// </summary>
