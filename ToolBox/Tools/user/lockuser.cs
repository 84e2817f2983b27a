/*
 * Renders and serves a member-lock page for the current site. A plain load builds a header, an
 * explanatory tip, and a lock form whose forum list comes from class rows with typeid 16. It also
 * adds a search box and a paged list of user_lock rows, each showing its computed end date and
 * expiry status. The page's inline script posts back with action "add" or "delete", which
 * Page_Load routes to YourMethod or Delete. Those methods write only a short text message, which
 * the script shows in a popup, and they return before any footer is written.
 */
using System;
using System.Text;
using BralaRia.ClassManager.Tool;
using ToolBox.Mideria.Dal;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;

namespace ToolBox.Tools.user
{
    /// <summary>
    /// userVo and siteid are not declared in this class and come from the base class chain; every
    /// path below reads userVo.userid to decide whether the caller is logged in.
    /// </summary>
    public class LockUser : _Common.Has_Permission
    {
        /// <summary>
        /// The computed end date is written with this pattern and parsed back with it in Main, so
        /// both sides must keep the same layout or every TryParseExact below fails.
        /// </summary>
        private const string Format = "yyyy-MM-dd HH:mm:ss";
        protected void Page_Load(object sender, EventArgs e)
        {

            StringBuilder sb = new StringBuilder();
            // The header reaches the response only on paths that fall through to the final
            // Response.Write; the add and delete branches return first, so their AJAX reply is
            // just the message text.
            sb.Append(_Common.AuthName.Header((userVo.userid).ToString(), "会员锁定"));
            // Auth("10") is computed on every request but is added as a Literal control only on
            // the first, non-postback request.
            var auth = ToolBox.Tools._Common.AuthName.Auth("10");
            if (!IsPostBack)
            {
                Literal header = new Literal();
                header.Text = auth;
                this.Controls.Add(header);
            }
            // The action comes from the posted form only, so a GET carrying touserid or page still
            // has no action and renders Main.
            string action = Request.Form["action"];
            if (string.IsNullOrEmpty(action))
            {
                sb.Append(Main());
            }
            else
            {
                // An action other than these three falls out of the switch and produces only the
                // header and footer, with no body.
                switch (action)
                {
                    case "add":
                        YourMethod();
                        return;
                    case "delete":
                        Delete();
                        return;
                    case "select":
                        sb.Append(Main());
                        break;
                }
            }
            sb.Append(_Common.AuthName.Footer());
            Response.Write(sb.ToString());
        }
        /// <summary>
        /// Builds the whole page body for a logged-in user; otherwise it redirects to the login
        /// page for this site, and the one-argument Response.Redirect ends the request.
        /// </summary>
        public string Main()
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                sb.Append(
"<div class=\"tip\"><b>《网站会员被锁定的后果，你得知道！》</b><br/><br/>\r\n" +
    "嘿，要是咱网站的会员不幸被锁定了，那可会面临一系列不太美妙的情况哦。<br/><br/>\r\n" +
    "首先呢，登录受限那是肯定的啦。甭管你之前多熟练地输入账号密码，这会儿都会被无情拒绝，只能干瞪眼瞅着登录页面，就是进不去自己的会员专属区域，那些平时爱逛的会员专享内容呀，这会儿都成了看得见摸不着的“海市蜃楼”。<br/><br/>\r\n" +
    "互动功能也基本和你绝缘咯。没法在论坛里畅所欲言发表高见，不能给喜欢的文章点赞评论，就像被捂住了嘴巴、绑住了双手，在网站的社交圈子里瞬间变成了“小透明”，只能眼巴巴看着别人热热闹闹地互动。<br/><br/>\r\n" +
    "而且呀，之前享受的一些会员特权也统统拜拜啦。比如可能有的专属折扣、优先客服服务啥的，这会儿都没了踪影，原本能省不少钱的购物优惠没了，遇到问题也得和普通用户一样排队等客服处理，心里那叫一个郁闷呀。<br/><br/>\r\n" +
    "总之呢，网站会员被锁定可真不是啥好事儿，所以大家可得遵守网站规则，好好维护自己的会员权益哟！</div>\r\n"
);
                sb.Append(
"<div class=\"select-container\">\r\n" +
"<form name=\"f\" action=\"\" method=\"post\">\r\n" +
"<div class=\"form-group-info\" style=\"width:80%;\">\r\n" +
"<label for=\"memberId\">会员ID:</label>\r\n" +
"<input type=\"text\" id=\"memberId\" name=\"memberId\" placeholder=\"请输入会员ID\">\r\n" +
"</div>\r\n" +
"<div class=\"form-group-info\">\r\n" +
"<label for=\"forumSelect\">选择一个论坛:</label>\r\n" +
"<select id=\"book_classid\" name=\"book_classid\">\r\n" +
"<option value=\"\">--请选择--</option>\r\n"
);
                // The value of each option is the classid, and its label shows the name followed
                // by the id. The empty "--请选择--" option posts "", which YourMethod turns into
                // classid "0", a whole-forum lock.
                string sup_sql = "SELECT * FROM dbo.[class] where [typeid]=16";
                using (SqlConnection sup_cn = new SqlConnection(WapTool._ConnStr))
                {
                    sup_cn.Open();
                    using (SqlCommand sup_cmd = new SqlCommand(sup_sql, sup_cn))
                    {
                        using (SqlDataReader sup_rd = sup_cmd.ExecuteReader())
                        {
                            while (sup_rd.Read())
                            {
                                sb.Append("<option value=\"" + sup_rd["classid"]?.ToString() + "\" >" + sup_rd["classname"]?.ToString() + "(" + sup_rd["classid"]?.ToString() + ")</option>\r\n");
                            }
                        }
                    }
                }
                // blockDays defaults to 0, which the list below shows as a permanent lock.
                sb.Append(
"</select>\r\n" +
"</div>\r\n" +
"<div class=\"form-group-info\" style=\"width:80%;\">\r\n" +
"<label for=\"blockDays\">拉黑天数:</label>\r\n" +
"<input type=\"number\" id=\"blockDays\" name=\"blockDays\"value=\"0\" placeholder=\"请输入拉黑天数\">\r\n" +
"<button type=\"button\" id=\"block-button\" class=\"block-button\">执行</button>\r\n" +
"</div>\r\n" +
"</form>\r\n" +
"</div>\r\n"
);
                sb.Append(
"<form method=\"get\" action=\"\" role=\"form\">\r\n" +
"<div class=\"form-group-info\" style=\"width:80%;\">\r\n" +
"<label for=\"search\">搜索:</label>\r\n" +
"<input type=\"text\" id=\"touserid\" name=\"touserid\" placeholder=\"请输入搜索ID\" required />\r\n" +
"<button type=\"submit\" id=\"search-button\" class=\"block-button\">搜索</button>\r\n" +
                             "</div>\r\n" +
                             "</form>\r\n"
                             );
                // A numeric touserid narrows the list by substring, e.g. "12" becomes LIKE '%12%'
                // and matches 12, 112 and 1203. Non-numeric input adds no filter, so the whole
                // site's list is shown.
                string touserid = Request.QueryString["touserid"];
                string condition = "A.[siteid] = '" + userVo.siteid.ToString() + "'";
                if (!string.IsNullOrEmpty(touserid))
                {
                    int result;
                    if (int.TryParse(touserid, out result))
                    {
                        condition += " AND A.[lockuserid] LIKE '%" + result + "%'";
                    }
                }
                else
                {
                    condition = "A.[siteid] = '" + userVo.siteid.ToString() + "'";
                }
                string pageParam = Request.QueryString["page"];
                int pageNumber;
                // A missing or non-numeric page falls back to 1; the value is passed on unclamped.
                int pageNum = int.TryParse(pageParam, out pageNumber) ? pageNumber : 1;
                int pageSize = 10;
                // Left joins keep a lock row even when its locked user, forum or operator row is
                // missing; the operator's nickname is aliased to nick so it does not clash with
                // B.nickName.
                var result2 = Mydal.Getlistpage2("[user_lock] A left join [user] B on A.lockuserid = B.userid left join [class] C on A.classid=C.classid left join [user] D on D.userid= A.operuserid", "A.*,B.nickName,C.classname,D.nickname as nick", condition ?? "", pageNum, pageSize, "A.[siteid]", 0);
                var result1 = result2.DataList;
                var totalRecords = result2.TotalRecords;
                // Both pagers are built from the same page number, size and total and differ only
                // in their first argument.
                var topPager = Mydal.Pagination(0, pageNum, pageSize, totalRecords, "?page");
                var bottomPager = Mydal.Pagination(1, pageNum, pageSize, totalRecords, "?page");
                if (!string.IsNullOrEmpty(topPager))
                {
                    sb.Append(topPager);
                }
                bool hasData = false;
                foreach (var row in result1)
                {
                    string endDateString = "";
                    // The end date is operdate plus lockdate days; e.g. a lockdate of 7 gives a
                    // moment seven days after operdate, formatted with Format. If either column is
                    // absent, endDateString stays empty, and the parse below falls to its fallback
                    // message.
                    if (row.Table.Columns.Contains("lockdate") && row.Table.Columns.Contains("operdate"))
                    {
                        var blockDays = Convert.ToInt32(row["lockdate"]);
                        var operdate = Convert.ToDateTime(row["operdate"]);
                        var days = TimeSpan.FromDays(blockDays);
                        endDateString = operdate.Add(days).ToString(Format);
                    }
                    sb.Append(
"<div class=\"item-container\">\r\n" +
"<div class=\"item\">\r\n"
);

                    string id = row["id"].ToString();
                    string ids = HttpUtility.UrlEncode(id);
                    // The unlock span carries the lock row's id, not the user id, in its uid
                    // attribute; the script posts it as uid, and Delete removes that row.
                    var resultuserid = Mydal.GetNickname(row["lockuserid"].ToString()) + "(" + row["lockuserid"].ToString() + ")<span uid=\"" + ids + "\" id=\"blockbutton\"><strong>解除</strong></span>";

                    sb.Append($" <strong>{id}.</strong>{resultuserid}");

                    sb.Append(
"</div>\r\n" +
" <div class=\"item\">\r\n" +
"<strong>拉黑天数:</strong> <span>\r\n"
);
                    // Only a lockdate whose text is exactly "0" counts as permanent; any other
                    // value is shown as a day count.
                    if (row["lockdate"].ToString() == "0")
                    {
                        sb.Append(
"永久加黑\r\n");
                    }
                    else
                    {
                        sb.Append(row["lockdate"].ToString() +
"天\r\n");

                        DateTime dateTime;
                        // The status compares the end date with the server's local now, and an end
                        // date equal to now counts as expired.
                        if (DateTime.TryParseExact(endDateString, Format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateTime))
                        {
                            DateTime now = DateTime.Now;
                            if (dateTime <= now)
                            {

                                sb.Append("（已到期）\r\n");
                            }
                            else
                            {
                                sb.Append("（未到期）\r\n");
                            }
                        }
                        else
                        {
                            sb.Append("无法将 resultuserid 转换为有效的 DateTime 对象。\r\n");
                        }
                    }
                    sb.Append(
"</span>\r\n" +
"</div>\r\n" +
"<div class=\"item\">\r\n" +
"<strong>开始时间:</strong> <span>" + row["operdate"]?.ToString() + "</span>\r\n" +
"</div>\r\n" +
"<div class=\"item\">\r\n" +
"<strong>过期时间:</strong> <span>\r\n"
);
                    // This repeats the permanent and expiry logic for the expiry column, showing
                    // the end date itself in parentheses.
                    if (row["lockdate"].ToString() == "0")
                    {
                        sb.Append(
"永久加黑\r\n");
                    }
                    else
                    {
                        sb.Append("(" + endDateString + ")");

                        DateTime dateTime;
                        if (DateTime.TryParseExact(endDateString, Format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateTime))
                        {
                            DateTime now = DateTime.Now;
                            if (dateTime <= now)
                            {

                                sb.Append("（已到期）\r\n");
                            }
                            else
                            {
                                sb.Append("（未到期）\r\n");
                            }
                        }
                        else
                        {
                            sb.Append("无法将 resultuserid 转换为有效的 DateTime 对象。\r\n");
                        }
                    }
                    sb.Append(
"</span>\r\n" +
"</div>\r\n" +
"<div class=\"item\">\r\n");
                    // A classid of 0 means a lock over the whole forum; a classid that does not
                    // parse as an int leaves this item empty.
                    var resultclassid = row["classid"].ToString();
                    if (int.TryParse(resultclassid, out int resultint))
                    {
                        if (resultint == 0)
                        {
                            sb.Append(
"<strong>限制栏目ID:</strong> <span>全论坛加黑</span>\r\n");
                        }
                        else
                        {
                            sb.Append(
"<strong>限制栏目ID:</strong> <span>" + row["classname"]?.ToString() + "(" + row["classid"]?.ToString() + ")</span>\r\n");
                        }
                    }
                    sb.Append(
"</div>\r\n" +
"<div class=\"item\">\r\n" +
            "<strong>操作人ID:</strong> <span>" + Mydal.GetNickname(row["operuserid"].ToString()) + "(" + row["operuserid"]?.ToString() + ")</span>\r\n" +
"</div>\r\n" +
"</div>\r\n" +
"");
                    hasData = true;
                }
                // hasData stays false only when the current page returned no rows.
                if (!hasData)
                {
                    sb.Append("<div class=\"alert alert-danger\">Section 3 Content暂时没有数据</div>\r\n");
                }
                if (!string.IsNullOrEmpty(bottomPager))
                {
                    sb.Append(bottomPager);
                }
                // The execute button requires memberId and then posts add with the member, days
                // and forum. Each unlock span posts delete with its uid. Either reply is shown by
                // layer.msg as plain text, and a failed request shows a fixed error message.
                sb.Append(
@"<script>
 $(function() {
 function sendAjaxRequest(action, data) {
 $.ajax({
url: 'LockUser.aspx',
            type: ""POST"",
            data: $.extend({action: action}, data),
            async: true,
            dataType: ""text"",
            success: function(data) {
                layer.msg(data, {time: 1500, anim: 6});
            },
            error: function(xhr, status, error) {
                layer.msg('未知错误！请检查...... ', {time: 3000, anim: 6});
            }
        });
    }
    $(""button#block-button"").click(function() {
        var memberId = $('#memberId').val();
        var blockDays = $('#blockDays').val();
        var book_classid = $('#book_classid').val();
    if (!memberId){
        layer.tips('请输入一个用户ID', '#memberId', {tips: [1, '#0FA6D8']}); 
        return;
    }
        sendAjaxRequest('add', {memberId: memberId, blockDays: blockDays, book_classid: book_classid});
    });
    $("".item span#blockbutton"").click(function() {
        var uid = $(this).attr('uid');
        sendAjaxRequest('delete', {uid: uid});
    });   $(""button#search-button"").click(function(){
        var touserid = $('#touserid').val();
        if (!touserid){
            layer.tips('请输入一个用户ID', '#touserid', {tips: [1, '#0FA6D8']}); 
            return;
        }
        $.ajax({url: '?',
            type: ""get"",
            data: {touserid:touserid},
            async: true,
            dataType: ""json"",
        });
    });
$('.well-sm input#get_keep').on('click', function() { var page = $('#page').val(); URL = '?page=' + page; if (!page) {  layer.tips('页码不能为空', '#page', { tips: [1, '#0FA6D8']}); return; } layer.confirm(""确定"", { btn: ['确定', '取消']  ,shadeClose: true ,title: false }, function(){ self.location.href = URL;      });    });});
</script>");
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Deletes one user_lock row by its id, restricted to the current site. The affected-row
        /// count is not checked, so an id with no matching row still replies with the success text.
        /// </summary>
        public void Delete()
        {
            StringBuilder sb = new StringBuilder();
            if (!(userVo.userid > 0))
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            else
            {
                try
                {
                    string uid = Request.Form["uid"];
                    // A uid that does not parse as an int gets "Invalid user ID." without touching
                    // the database.
                    if (int.TryParse(uid, out int id))
                    {
                        string sqlCommand = "DELETE FROM [user_lock] WHERE id = @id AND siteid = @siteid";
                        using (SqlConnection cn = new SqlConnection(WapTool._ConnStr))
                        {
                            SqlCommand cmd = new SqlCommand(sqlCommand, cn);
                            cmd.Parameters.AddWithValue("@id", id);
                            cmd.Parameters.AddWithValue("@siteid", userVo.siteid.ToString());
                            cn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        sb.Append("删除执行成功！\r\n");
                    }
                    else
                    {
                        sb.Append("Invalid user ID.\r\n");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a connection failure, becomes the reply text
                    // instead of propagating, so the script always receives a message.
                    sb.Append("执行错误" + "An error occurred: " + ex.Message);
                }
            }
            Response.Write(sb.ToString());
        }
        /// <summary>
        /// Adds one lock row after a chain of checks and writes a plain-text result that the page
        /// script shows in a popup.
        /// </summary>
        public void YourMethod()
        {
            StringBuilder sb = new StringBuilder();
            if (!(userVo.userid > 0))
            {
                sb.Append("尚未登陆\r\n");
            }
            else
            {
                // A missing forum falls back to "0" (whole forum) and missing days to "0"
                // (permanent), the same meanings Main uses when listing.
                string classid = string.IsNullOrEmpty(Request.Form["book_classid"]) ? "0" : Request.Form["book_classid"];
                string lockdate = string.IsNullOrEmpty(Request.Form["blockDays"]) ? "0" : Request.Form["blockDays"];
                string lockuserid = Request.Form["memberId"];
                // operdate is the server's local time formatted with the current culture and sent
                // as a string parameter; Main later reads it back through Convert.ToDateTime.
                string operdate = DateTime.Now.ToString();
                string managerlvl = Mydal.GetOneData("select managerlvl from [user] where userid = @userid", new SqlParameter[] { new SqlParameter("@userid", (object)lockuserid ?? DBNull.Value) });
                // The lookup checks for an existing lock on the same site, forum and user, so the
                // same user can hold separate locks per forum and a whole-forum lock alongside
                // them.
                string isExists = Mydal.GetOneData("SELECT lockuserid FROM [dbo].[user_lock] WHERE  siteid = @siteid AND [classid] = @classid AND [lockuserid] = @lockuserid", new SqlParameter[] { new SqlParameter("@siteid", userVo.siteid.ToString()), new SqlParameter("@classid", classid), new SqlParameter("@lockuserid", (object)lockuserid ?? DBNull.Value) });
                int val;
                string msg = string.Empty;
                bool flag = false;
                // The checks run in order, and the first one that fails sets the message. A
                // managerlvl that parses to anything other than 2 is refused. An empty or
                // unparsable managerlvl passes this check and reaches the later ones.
                if (int.TryParse(managerlvl, out val) && val != 2)
                {
                    msg = "无法拉黑管理员，请先解除他的权限！！";
                    flag = true;
                }
                else if (lockuserid == userVo.siteid.ToString())
                {
                    msg = "你没有权限对此用户操作！！";
                    flag = true;
                }
                else if (Mydal.Admin_is_user(lockuserid) <= 0)
                {
                    msg = "会员不存在！";
                    flag = true;
                }
                else if (!string.IsNullOrEmpty(isExists))
                {
                    msg = lockuserid + "已存在，无需重复添加";
                    flag = true;
                }
                if (flag)
                {
                    sb.Append(msg);
                }
                else
                {
                    try
                    {
                        // The insert stores the current user as operator and the current site. Its
                        // values are sent as strings, so any conversion to column types happens on
                        // the server, and a failure lands in the catch below.
                        using (SqlConnection cn = new SqlConnection(WapTool._ConnStr))
                        {
                            SqlCommand cmd = new SqlCommand("INSERT INTO [USER_LOCK] ([siteid], [lockuserid], [lockdate], [operdate], [operuserid], [classid]) VALUES (@siteid, @lockuserid, @lockdate, @operdate, @operuserid, @classid)", cn);
                            cmd.Parameters.AddWithValue("@siteid", userVo.siteid.ToString());
                            cmd.Parameters.AddWithValue("@lockuserid", (object)lockuserid ?? DBNull.Value);
                            cmd.Parameters.AddWithValue("@lockdate", lockdate);
                            cmd.Parameters.AddWithValue("@operdate", operdate);
                            cmd.Parameters.AddWithValue("@operuserid", userVo.userid.ToString());
                            cmd.Parameters.AddWithValue("@classid", classid);
                            cn.Open();
                            cmd.ExecuteNonQuery();
                        }
                        sb.Append("加黑执行成功！\r\n");
                    }
                    catch (Exception ex)
                    {
                        sb.Append("执行错误" + "An error occurred: " + ex.Message);
                    }
                }
            }
            Response.Write(sb.ToString());
        }
    }
}
