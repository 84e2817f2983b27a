/*
 * Two admin pages share one request pattern built on Has_Permission. Page_Load writes an AuthName
 * header and dispatches on the posted "action" field. With no action it appends Main's HTML and
 * the footer. A named action writes a JSON reply and returns before the footer. Main's inline
 * jQuery script posts back to the same page with that action and shows the returned "message"
 * through layer.msg. ExecuteSQL hands posted statements to MainBll.UpdateSQL or reseeds the [user]
 * identity. DomainForwarding lists, adds, updates and deletes rows of the DomainName table through
 * direct SqlClient calls on WapTool._ConnStr.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using BralaRia.ClassManager.Tool;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using ToolBox.Tools._Common;
using ToolBox.Mideria.Dal;
namespace ToolBox.Tools.ExecuteSQL
{
    /// <summary>
    /// Page that takes a statement from a form and runs it against the database through
    /// MainBll.UpdateSQL, replying with a JSON status message.
    /// </summary>
    public class ExecuteSQL : Has_Permission
    {

        /// <summary>
        /// The header goes into sb first, so every response path starts with it. Only the no-action
        /// path reaches the footer and Response.Write; the addExecSql path returns and drops sb. An
        /// unrecognised action falls through and writes header plus footer with no body.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(AuthName.Header(userVo.userid.ToString(), "Sql语句执行"));
            // The Auth markup is kept apart from sb. It is added to the page's control tree, not
            // to the string written below.
            string Authname = AuthName.Auth("8");
            if (!IsPostBack)
            {
                LiteralControl AuthNameStr = new LiteralControl(Authname);
                this.Controls.Add(AuthNameStr);
            }
            string action = Request.Form["action"];
            // An empty or missing action means a plain page request, so the form is rendered; AJAX
            // calls from the script always send an action.
            if (String.IsNullOrEmpty(action))
            {
                sb.Append(Main());
            }
            else if (action == "addExecSql")
            {
                AddExecSql();
                return;
            }
            sb.Append(AuthName.Footer());
            Response.Write(sb.ToString());
        }

        /// <summary>
        /// Builds the form, usage hints and client script for logged-in users (userid &gt; 0).
        /// Other users are redirected to the login page with the current siteid.
        /// Response.Redirect(url) ends the response, so the final return is not reached in that
        /// case.
        /// </summary>
        public string Main()
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                sb.Append("<div class=\"tip\"><B>《网站执行SQL的注意事项》</B><br/><br/>网站执行SQL时，需注意以下几点。<br/>首先，要对用户输入进行严格校验，防止SQL注入攻击，比如检查输入是否符合预期格式与长度。<br/><br/>其次，确保数据库连接的正确配置，包括连接字符串里的服务器地址、用户名、密码等信息准确无误，且连接能及时关闭释放资源。<br/><br/>再者，编写SQL语句要遵循语法规范，尽量采用参数化查询，提高性能与安全性。对于复杂查询，可先在本地测试确保逻辑正确。<br/><br/>最后，做好数据备份，以防执行错误操作导致数据丢失或损坏，保障网站数据的完整性与稳定性。<br/></div>\r\n");
                sb.Append("<form name=\"f\" action=\"\" method=\"post\">\r\n");
                sb.Append("<div class=\"klcontent\">\r\n");
                sb.Append("<label><h4>选择数据库</h4></label>\r\n");
                sb.Append("<div class=\"checkbox\">\r\n");
                sb.Append("<label><input type=\"radio\" name=\"Edata\" id=\"Edata\" value=\"1\" checked> 柯林</label>\r\n");
                sb.Append("<label><input type=\"radio\" name=\"Edata\" id=\"Edata\" value=\"2\"> 工具箱</label>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("<div class=\"input-container\">\r\n");
                sb.Append("<span><span class=\"left-text\">执行SQL</span></span>\r\n");
                // The box is pre-filled with "1". That text matches none of the
                // DELETE/UPDATE/INSERT patterns in AddExecSql, so submitting it unchanged takes
                // the identity-reseed branch described by the hint below.
                sb.Append("<input type=\"text\" class=\"input-box\" id=\"Esql\" name=\"Esql\" value=\"1\" required />\r\n");
                sb.Append("<button type=\"button\" id=\"ExecSql\" class=\"clear-button\"><span class=\"submit-button\">执行SQL</span></button>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</form>\r\n");
                sb.Append("<div class=\"line1\"><div class=\"line\">执行增删改查，只返回成功与否，不返回查询结果</div>\r\n");
                sb.Append("<div class=\"line1\"><b>重置ID：</b> 重置USER表的ID直接点击执行SQL即可</div>\r\n");
                sb.Append("<div class=\"line1\">提示关键字\"user\" 附近有语法错误。请加[]，例:[user]</div>\r\n");
                sb.Append("<div class=\"line1\"><label for=\"name\">插入语句：</label> insert into 表名(字段1,字段2)values(\"内容1\",\"内容2\")</div>\r\n");
                sb.Append("<div class=\"line1\"><label for=\"name\">删除语句:</label>delete from 表名 where 字段=\"内容\"</div>\r\n");
                sb.Append("<div class=\"line1\"><label for=\"name\">更新语句：</label>update 表名 set 字段1=\"内容1\",字段2=\"内容2\" where 字段3=\"内容3\"</div>\r\n");
                sb.Append("<div class=\"line1\"><label for=\"name\">aspx关键字替换语句：</label>update [表名] set 字段 = replace(cast(字段 as varchar(max)),\"查询关键字\",\"替换后的关键字\") where 字段 like \"%查询关键字%\";</div>\r\n");
                sb.Append("<div class=\"line1\"><label for=\"name\">PHP关键字替换语句：</label>\r\n");
                sb.Append(" PHP文本关键词替换，\"有\"替换为\"无\"<br />update `cms_article` set content=replace(content,\"有关\",\"无关\") where id>2<br/>php文本关键词替换另一写法</br>UPDATE `cms_article` SET content = REPLACE( content, \"不好\", \"好\" ) WHERE  `content` like \"%不好%\";</div>\r\n");
                sb.Append("<div class=\"line1\"><label for=\"name\">查询提示</label>例：select 字段 from [表名] where 条件=\"条件\" and 条件2=\"条件2\"<br/>\r\n");
                sb.Append("本插件无法显示查询内容，不可做查询操作，柯林api文件会阻截，安全狗也会拦截，如果会使用的站长请提前设置好</div>\r\n");
                sb.Append("<div class=\"line1\">示例：用户ID1000的金币+1000<br/>update [user] set money=money+1000 where userid=1000</div>\r\n");
                // The script only checks that Esql is non-empty before posting action=addExecSql
                // with Esql. The success handler expects a JSON object with a "message" field. Any
                // non-JSON reply lands in the error handler with a generic message.
                sb.Append("<script>\r\n $(function() {\r\n function sendAjaxRequest(action, data) {\r\n $.ajax({\r\n url: 'ExecuteSQL.aspx',\r\n            type: \"POST\",\r\n            data: $.extend({action: action}, data),\r\n            async: true,\r\n            dataType: \"json\",\r\n            success: function(data) {\r\n                layer.msg(data.message, {time: 1500, anim: 6});\r\n            },\r\n            error: function(xhr, status, error) {\r\n                layer.msg('未知错误！请检查...... ', {time: 3000, anim: 6});\r\n            }\r\n        });\r\n    }\r\n    $(\".input-container button#ExecSql\").click(function() {\r\n        var Esql = $('#Esql').val();\r\n        var useridTwo = $('#useridTwo').val();\r\n        var book_classid = $('#book_classid').val();\r\n    if (!Esql){\r\n        layer.tips('ID不能为空', '#Esql', {tips: [1, '#0FA6D8']}); \r\n        return;\r\n    }\r\n        sendAjaxRequest('addExecSql', {Esql: Esql});\r\n    });\r\n    });\r\n</script>");
            }
            else
            {
                Response.Redirect ("/WapLogin.aspx?siteid=" + siteid);

            }

            return sb.ToString();
        }
        /// <summary>
        /// Handles the addExecSql POST. It first reads MAX(userid) from [user] on every call, then
        /// classifies the posted text by its leading keyword. DELETE, UPDATE and INSERT text is run
        /// as given; anything else is replaced by a reseed command built from that maximum.
        /// </summary>
        public void AddExecSql()
        {
            StringBuilder sb = new StringBuilder();
            string Esql = Request.Form["Esql"];
            // Callers that are not logged in get a JSON message and nothing is executed.
            if (!(userVo.userid > 0))
            {
                sb.Append("{\"status\":\"success\",\"message\":\"尚未登陆\"}");
            }
            else
            {
                string sql = "SELECT MAX(userid) FROM [user]";
                string maxUserId = "";
                string connectionString = WapTool._ConnStr;
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    SqlCommand command = new SqlCommand(sql, connection);
                    connection.Open();
                    // MAX over an empty table yields NULL, which ExecuteScalar returns as
                    // DBNull.Value. In that case maxUserId stays an empty string and a "No records
                    // found" object is appended before the later success object.
                    var result = command.ExecuteScalar();
                    if (result != DBNull.Value)
                    {
                        maxUserId = result.ToString();
                    }
                    else
                    {
                        sb.Append("{\"status\":\"success\",\"message\":\"No records found\"}");
                    }
                }
                // 检查是否是DELETE语句
                if (Regex.IsMatch(Esql, @"^\s*DELETE\s", RegexOptions.IgnoreCase))
                {
                    MainBll.UpdateSQL(Esql);
                }
                // 检查是否是UPDATE语句
                else if (Regex.IsMatch(Esql, @"^\s*UPDATE\s", RegexOptions.IgnoreCase))
                {
                    MainBll.UpdateSQL(Esql);
                }
                // 检查是否是INSERT语句
                else if (Regex.IsMatch(Esql, @"^\s*INSERT\s", RegexOptions.IgnoreCase))
                {
                    MainBll.UpdateSQL(Esql);
                }
                else
                {
                    // Every other input, SELECT included, is discarded. With MAX(userid) = 1050
                    // this runs "DBCC CHECKIDENT ([user], RESEED, 1050)". For a table with rows
                    // and an identity increment of 1, the next inserted userid is then 1051.
                    Esql = "DBCC CHECKIDENT ([user], RESEED, " + maxUserId + ")";
                    MainBll.UpdateSQL(Esql);
                }
                // Esql holds the statement actually run, so in the reseed case the message shows
                // the DBCC text, not what the user typed.
                sb.Append("{\"status\":\"success\",\"message\":\"执行" + Esql + "成功\"}");
            }
            // The JSON goes straight to the current response; Page_Load returns right after this
            // call without adding header or footer.
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(sb.ToString());
        }
    }
}

namespace ToolBox.Tools.DomainForwarding
{
    /// <summary>
    /// Page that manages the DomainName table, which maps a domain to a target address and records
    /// who set it, when and for which site.
    /// </summary>
    public class DomainForwarding : Has_Permission
    {

        /// <summary>
        /// Same dispatch as ExecuteSQL. Here an unknown action appends a JSON error object inside
        /// the HTML between header and footer instead of ending early.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(AuthName.Header(userVo.userid.ToString(), "域名转发"));
            string Authname = AuthName.Auth("9");
            if (!IsPostBack)
            {
                LiteralControl AuthNameStr = new LiteralControl(Authname);
                this.Controls.Add(AuthNameStr);
            }
            string action = Request.Form["action"];
            if (String.IsNullOrEmpty(action))
            {
                sb.Append(Main());
            }
            else if (action == "addDomainConten")
            {
                AddDomainConten();
                return;
            }
            else if (action == "deleteDomainContent")
            {
                DeleteDomainContent();
                return;
            }
            else
            {
                sb.Append("{\"status\":\"success\",\"message\":\"发生错误\"}");
            }
            
            sb.Append(AuthName.Footer());
            Response.Write(sb.ToString());
            }

        /// <summary>
        /// Renders the add form and one block per DomainName row. Unlike ExecuteSQL.Main, a user
        /// who is not logged in gets a JSON message in the page body, not a redirect.
        /// </summary>
        public string Main()
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                sb.Append("<div class=\"tip\"><strong>《网站域名的重要性》</strong><br/>网站域名至关重要。它就像是网站在互联网世界的“门牌号”，是用户找到你的关键入口。一个简洁易记的域名，能让用户轻松记住并快速回访，如百度的“baidu.com”，极大提升了品牌辨识度。<br/><br/>域名也关乎网站的可信度，专业规范的域名会给访客留下靠谱的印象，利于吸引流量与开展业务。而且在搜索引擎优化中，优质域名也有一定优势，有助于提升网站排名。总之，选好域名是网站成功运营的重要基础。</div>\r\n");
                sb.Append("<form name=\"f\" action=\"\" method=\"post\">\r\n");
                sb.Append("<div class=\"klcontent\">\r\n");
                sb.Append("<div class=\"form-group-info\">\r\n");
                sb.Append("<label for=\"input3\">域名:</label>\r\n");
                sb.Append("<input type=\"text\" id=\"domain\" name=\"domain\" vale=\"\" placeholder=\"mysite.example\" required style='width:30%'>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("<div class=\"form-group-info\">\r\n");
                sb.Append("<label for=\"input3\">网址:</label>\r\n");
                sb.Append("<input type=\"text\" id=\"realpath\" name=\"realpath\" vale=\"\" placeholder=\"wapindex.aspx?siteid=1000\" required style='width:30%'>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("<div class=\"button-group\">\r\n");
                sb.Append("<button type=\"button\" id=\"gdomain\" value=\"\" class=\"right-button\">立刻执行</button>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</form>\r\n");
                sb.Append("<div class=\"tip\"> <b>域名至关重要，它是网站在互联网的专属标识与入口，关乎品牌形象、用户访问便捷性及网站可信度，对吸引流量、开展业务和提升搜索引擎排名等都有着关键影响。</b></div>\r\n");
                string sql = "SELECT * FROM dbo.[DomainName]";

                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    conn.Open();
                    using (SqlCommand command = new SqlCommand(sql, conn))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The row id travels in the uid attribute; the script's
                                // span#blockbutton handler reads it and posts it as uid to
                                // DeleteDomainContent.
                                string blockButton = "<span uid =\"" + reader["id"].ToString() + "\" id=\"blockbutton\"><strong>解除</strong></span>";
                                // Convert.ToInt32 throws if an id is not numeric, which aborts the
                                // whole listing.
                                int domainId = Convert.ToInt32(reader["id"].ToString());
                                // Row id 1 gets no delete button. This matches the id>1 guard on
                                // the UPDATE in AddDomainConten, which also leaves that row
                                // untouched.
                                string deleteButton = domainId == 1 ? "" : blockButton;
                                sb.Append("\r\n<div class=\"item-container\">\r\n");
                                sb.Append("<div class=\"item\">\r\n");
                                sb.Append("<strong>" + domainId.ToString() + "</strong> <span>网站ID(" + reader["siteid"].ToString() + ")</span>"+ deleteButton);
                                sb.Append("</div>\r\n");
                                sb.Append("<div class=\"item\">\r\n");
                                // domain and realpath are HTML-encoded. siteimg is written
                                // unencoded; AddDomainConten stores DateTime.Now.ToString() there.
                                sb.Append("<strong>主域名:</strong> <span>" + HttpUtility.HtmlEncode(reader["domain"].ToString()) + "</span>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("<div class=\"item\">\r\n");
                                sb.Append("<strong>指向地址:</strong> <span>" + HttpUtility.HtmlEncode(reader["realpath"].ToString()) + "</span>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("<div class=\"item\">\r\n");
                                sb.Append("<strong>加入时间:</strong> <span>" + reader["siteimg"].ToString() + "</span>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("<div class=\"item\">\r\n");
                                string contentId;
                                int Id;
                                // title stores the userid of whoever last wrote the row. If it
                                // does not parse as an int, the current viewer's siteid is shown
                                // instead.
                                if (int.TryParse(reader["title"].ToString(), out Id)) {
                                  contentId = Id.ToString(); 
                                }
                                else {
                                contentId = userVo.siteid.ToString(); 
                                }
                                // The label is the value Mydal.GetNickname returns for contentId,
                                // followed by the id in parentheses.
                                sb.Append("<strong>操作人ID:</strong> <span>" + ToolBox.Mideria.Dal.Mydal.GetNickname(contentId) + "(" + contentId + ")</span>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("</div>\r\n");
                            }
                        }
                    }
                }

                // The add button checks both fields client-side and posts them as addDomainConten.
                // The delete button posts uid as deleteDomainContent. Only a message is shown and
                // the list is not re-rendered, so changes appear after a reload.
                sb.Append("<script>\r\n$(function() {\r\n    function sendAjaxRequest(action, data) {\r\n        $.ajax({\r\n     url: 'DomainForwarding.aspx',  \r\n        type: \"POST\",\r\n            data: $.extend({action: action}, data),\r\n            async: true,\r\n            dataType: \"json\",\r\n            success: function(response) {\r\n                layer.msg(response.message, {time: 1500, anim: 6});\r\n            },\r\n            error: function(xhr, status, error) {\r\n                layer.msg('未知错误！请检查...... ', {time: 3000, anim: 6});\r\n            }\r\n        });\r\n    }\r\n   $(\".button-group button#gdomain\").click(function() {\r\n        var domain = $('#domain').val();\r\n     var realpath = $('#realpath').val();\r\n    if (!domain){\r\n        layer.tips('域名不能为空', '#domain', {tips: [1, '#0FA6D8']}); \r\n        return;\r\n    }\r\n        if (!realpath){\r\n        layer.tips('网址不能为空', '#realpath', {tips: [1, '#0FA6D8']}); \r\n        return;\r\n    }\r\n        sendAjaxRequest('addDomainConten', {domain: domain, realpath: realpath});\r\n    });\r\n $(\"span#blockbutton\").click(function() {\r\nvar uid = $(this).attr('uid'); sendAjaxRequest('deleteDomainContent', {uid: uid}); });\r\n});\r\n</script>");
            }
            else
            {
                sb.Append("{\"status\":\"success\",\"message\":\"尚未登陆\"}");
            }
            return sb.
                ToString();
        }
        public void DeleteDomainContent()
        {
            StringBuilder sb = new StringBuilder();
            string Uid = Request.Form["uid"];
            // A caller that is not logged in gets a JSON message and no delete runs.
            if (!(userVo.userid > 0))
            {
                sb.Append("{\"status\":\"success\",\"message\":\"尚未登陆\"}");
            }
            else
            {
                SqlParameter[] Delete = {new SqlParameter("@id",Uid)};
                if (Mydal.ExecuteNonQuery("delete from [dbo].[DomainName] where id = @id", Delete) > 0)
                {
                sb.Append ("{\"status\":\"success\",\"message\":\"成功删除\"}");
                }
            }
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(sb.ToString());
        }
        /// <summary>
        /// Inserts a DomainName row for a new domain or rewrites the existing one. The row records
        /// the target address, the current time, the caller's userid and the caller's siteid.
        /// </summary>
        public void AddDomainConten()
        {
            StringBuilder sb = new StringBuilder();
            string Domain = Request.Form["domain"];
            string Realpath = Request.Form["realpath"];
            if (!(userVo.userid > 0))
            {
                // Response.Redirect(url) ends the response here, so the JSON write at the end is
                // not reached for callers that are not logged in.
                Response.Redirect ("/WapLogin.aspx?siteid=" + siteid);
            }
            else {
                string realpathValue;
                int Realpath_int;
                if (int.TryParse(Realpath, out Realpath_int)) {
                    realpathValue = "http://"+Domain+"/wapindex.aspx?siteid="+Realpath_int.ToString(); 
                }
                else {
                    realpathValue = Realpath; 
                }
                // A numeric address always yields a non-empty value, so realpathValue can only be
                // empty when Realpath itself was empty or missing.
                if (String.IsNullOrEmpty(Domain) || String.IsNullOrEmpty(realpathValue))
                {
                    sb.Append("{\"status\":\"success\",\"message\":\"所有选项不能为空\"}");
                }
                else
                {
                    // The lookup is parameterised on @domain, so the posted text is compared as a
                    // value, not spliced into SQL.
                    string existingDomainQuery = "SELECT * FROM [DomainName] WHERE domain = @domain";
                    using (SqlConnection connection = new SqlConnection(WapTool._ConnStr))
                    {
                        SqlCommand existingDomainCommand = new SqlCommand(existingDomainQuery, connection);
                        existingDomainCommand.Parameters.AddWithValue("@domain", Domain);
                        try
                        {
                            connection.Open();
                            SqlDataReader reader = existingDomainCommand.ExecuteReader();
                            // Only the first matching row is inspected. Every column of that row
                            // is compared as text with Domain, and each match runs the update and
                            // appends a message once.
                            if (reader.Read())
                            {
                                for (int j = 0; j < reader.FieldCount; j++)
                                {
                                    if (Domain == reader[j].ToString())
                                    {
                                        // A second connection is opened because the first is still
                                        // busy with the open reader; one connection cannot run
                                        // another command while a reader is open on it unless MARS
                                        // is enabled.
                                        using (SqlConnection connectionToUpdate = new SqlConnection(WapTool._ConnStr))
                                        {
                                            connectionToUpdate.Open();
                                            // The id>1 condition means row 1 keeps its values even
                                            // though the success message is still appended.
                                            using (SqlCommand updateReferrerCommand = new SqlCommand("UPDATE DomainName SET siteid = @Siteid,  title = @Title,  siteimg = @Siteimg, realpath = @realpath WHERE domain = @domain and id>1", connectionToUpdate))
                                            {
                                                // The timestamp uses the server's current culture
                                                // format and is stored as text in siteimg, which the
                                                // listing prints as the join time.
                                                string currentTime = DateTime.Now.ToString();
                                                updateReferrerCommand.Parameters.AddWithValue("@Domain", Domain);
                                                updateReferrerCommand.Parameters.AddWithValue("@Realpath", realpathValue);
                                                updateReferrerCommand.Parameters.AddWithValue("@Siteimg", currentTime);
                                                updateReferrerCommand.Parameters.AddWithValue("@Title", userVo.userid);
                                                updateReferrerCommand.Parameters.AddWithValue("@Siteid", userVo.siteid);
                                                updateReferrerCommand.ExecuteNonQuery();
                                            }
                                        }
                                        sb.Append("{\"status\":\"success\",\"message\":\"UPDATE" + Domain + "成功\"}");
                                    }
                                }
                            }
                            else
                            {
                                // A new domain is inserted on its own connection for the same
                                // reason as the update: the reader is still open on the first one.
                                using (SqlConnection insertConnection = new SqlConnection(WapTool._ConnStr))
                                {
                                    insertConnection.Open();
                                    string insertQuery = "INSERT INTO [dbo].[DomainName] ([domain], [realpath], [siteimg], [title], [siteid]) VALUES (@Domain, @Realpath, @Siteimg, @Title, @Siteid)";
                                    using (SqlCommand insertCommand = new SqlCommand(insertQuery, insertConnection))
                                    {
                                        insertCommand.Parameters.AddWithValue("@Domain", Domain);
                                        insertCommand.Parameters.AddWithValue("@Realpath", realpathValue);
                                        string currentTime = DateTime.Now.ToString();
                                        insertCommand.Parameters.AddWithValue("@Siteimg", currentTime);
                                        insertCommand.Parameters.AddWithValue("@Title", userVo.userid);
                                        insertCommand.Parameters.AddWithValue("@Siteid", userVo.siteid);
                                        insertCommand.ExecuteNonQuery();
                                    }
                                }
                                sb.Append("{\"status\":\"success\",\"message\":\"新增" + Domain + "成功\"}");
                            }
                            // The reader is closed only on the normal path. After an exception,
                            // disposing the outer connection releases it.
                            reader.Close();
                        }
                        catch (Exception ex)
                        {
                            // Any exception from opening, reading or writing is turned into a
                            // status "error" reply carrying the HTML-encoded exception message.
                            sb.Append("{\"status\":\"error\",\"message\":\"发生错误：" + HttpUtility.HtmlEncode(ex.Message) + "\"}");
                        }
                    }
                }
            }
            // If Domain matched no column of the found row, sb stays empty and an empty body is
            // written, which the client treats as an error.
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(sb.ToString());
        }


    }
}
