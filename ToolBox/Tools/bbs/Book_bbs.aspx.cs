/*
 * Renders a forum-post management page and handles the batch actions that page posts back. A plain
 * request runs Main, which builds a search form, a paged list of posts from wap_bbs joined to
 * class, an action toolbar and the jQuery/layer script that drives it. When the query string
 * carries an action, Page_Load clears the response and runs Updatebbs instead. The script sends
 * the chosen operation code, the comma-joined post ids, a number and a target category as form
 * fields. Updatebbs turns the code into one UPDATE or DELETE over those ids and writes a
 * plain-text result back. Both paths read userVo, siteVo and siteid from the base page and send
 * users without a positive userid to the login page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ToolBox.Tools._Common;
using BralaRia.ClassManager.Tool;
using ToolBox.Mideria.Dal;

namespace ToolBox.Tools.bbs
{

    /// <summary>
    /// Page class; userVo, siteVo, siteid and classid are not declared here and come from the
    /// inherited Has_Permission members.
    /// </summary>
    public class Book_bbs : Has_Permission
    {
        /// <summary>
        /// Chooses between rendering the full page and answering an AJAX action. The choice depends
        /// only on whether the action query value is present.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            var stringBuilder = new StringBuilder();
            // Header takes the user id and the page title; its markup opens the page that the
            // Footer call below closes.
            stringBuilder.Append(AuthName.Header(userVo.userid.ToString(), "帖子管理"));

            string PermissionID = "4";
            string auth = AuthName.Auth(PermissionID);
            // The permission markup from AuthName.Auth is added as a control only on the first
            // load, not on postbacks.
            if (!IsPostBack)
            {
                LiteralControl col = new LiteralControl(auth);
                this.Controls.Add(col);
            }

            // The action value itself is never compared, so any non-empty value routes the request
            // to Updatebbs.
            string action = Request.QueryString["action"];
            if (string.IsNullOrEmpty(action))
            {
                stringBuilder.Append(Main());
            }
            else
            {
                // Clear drops anything already buffered, so the AJAX caller receives only the text
                // Updatebbs writes. Response.End then stops the request, so the header and footer
                // built around it are not sent for action requests.
                Response.Clear();
                Updatebbs();
                Response.End();
            }
            stringBuilder.Append(AuthName.Footer());
            Response.Write(stringBuilder.ToString());
        }


        /// <summary>
        /// Builds and returns the whole page body as one HTML string, or redirects to login when
        /// userid is not positive. It runs the category query twice and the paged post query once.
        /// </summary>
        public string Main()
        {
            var output1 = new StringBuilder();
            // Only a positive userid gets the page; the else branch redirects and the method
            // returns an empty string.
            if (userVo.userid > 0)
            {
                output1.Append($"<div class=\"tip\"><b>《好帖子：论坛的灵魂之光》</b><br/>在论坛中，好帖子堪称灵魂所在。<br/>好帖子是知识的宝库。它像一位渊博的学者，将专业知识深入浅出地剖析，无论是技术讲解还是学术探讨，都能让读者受益匪浅。例如编程论坛中关于代码优化的详细帖子，开启无数人的新思路。<br/>好帖子是情感的纽带。它承载着作者的喜怒哀乐，能引发共鸣。当有人分享生活挫折与克服历程时，众多网友会在回帖中相互鼓励，温暖彼此心灵。<br/>好帖子是思想碰撞的火花。不同观点在这里交织，从对热门事件的看法到对文化现象的解读，促使大家思考，让论坛成为充满活力的智慧殿堂。</div>" + Environment.NewLine);
                output1.Append($"<form method=\"get\" action=\"?\" role=\"form\">" + Environment.NewLine);
                output1.Append($"<div class=\"input-container\">" + Environment.NewLine);
                output1.Append($"<span><span class=\"left-text\">贴子ID</span></span>" + Environment.NewLine);
                output1.Append($"<input type=\"text\" class=\"input-box\" id=\"keyword\" name=\"keyword\" placeholder=\"\" value=\"\" style=\"width:40%; border-radius: 5px;\" />" + Environment.NewLine);
                output1.Append($"<select name=\"book_classid\" id=\"book_classid\">" + Environment.NewLine);
                output1.Append($"<option value=\"\">--请选择--</option>" + Environment.NewLine);
                //分类
                string classSql = "SELECT * FROM dbo.[class] where [typeid]=16";
                // Fills the search form's category drop-down with every class of typeid 16. The
                // same query runs again further down for the move-to-category selector, so both
                // lists show the same categories.
                using (SqlConnection con = new SqlConnection(WapTool._ConnStr))
                {
                    con.Open();

                    using (SqlCommand cmd = new SqlCommand(classSql, con))
                    {
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // Each option's value is the classid, and its label shows the name
                                // followed by the id in brackets.
                                output1.Append($"<option value=\"{dr["classid"]?.ToString()}\" >{dr["classname"]?.ToString()}({dr["classid"]?.ToString()})</option>" + Environment.NewLine);
                            }

                        }
                    }
                }
                output1.Append($"</select>" + Environment.NewLine);
                output1.Append($"<button class=\"clear-button\"><span class=\"submit-button\">搜索</span></button>" + Environment.NewLine);
                output1.Append($"</div>" + Environment.NewLine);
                output1.Append($"</form>" + Environment.NewLine);

                string keyword = Request.QueryString["keyword"];
                string book_classid = Request.QueryString["book_classid"];
                // Apostrophes are doubled because both values are placed inside quoted SQL
                // literals in where0. A null query value stays null here and is caught by the
                // IsNullOrEmpty checks below.
                string keywordSql = keyword?.Replace("'", "''");
                string classidSql = book_classid?.Replace("'", "''");
                // where0 gets one of four filters: keyword and category, category only, keyword
                // only, or none. Every branch also limits A.[userid] to userVo.siteid, so that
                // condition is always part of the filter.
                string where0 = string.Empty;
                //搜索
                if (!string.IsNullOrEmpty(keyword) && !string.IsNullOrEmpty(book_classid))
                {
                    // The keyword is matched anywhere in the title through LIKE '%…%', and the
                    // category must match exactly.
                    where0 = $"(A.[book_title] LIKE '%{keywordSql}%' AND A.[userid] = '{userVo.siteid.ToString()}') and A.[book_classid] = '{classidSql}'";
                }
                else if (!string.IsNullOrEmpty(book_classid))
                {
                    where0 = $"A.[book_classid] = '{classidSql}' AND A.[userid] = '{userVo.siteid.ToString()}'";
                }
                else if (!string.IsNullOrEmpty(keyword))
                {
                    where0 = $"(A.[book_title] LIKE '%{keywordSql}%' AND A.[userid] = '{userVo.siteid.ToString()}')";
                }
                else
                {
                    // With no search input, the list shows every post whose userid column equals
                    // the current siteid.
                    where0=$"A.[userid] = '{userVo.siteid.ToString()}'";
                }

                //分页--------------开始
                string querystring = $"keyword={HttpUtility.UrlEncode(keyword)}&book_classid={HttpUtility.UrlEncode(book_classid)}";
                string str = string.Empty;
                int currpage;
                str = Request.QueryString["page"];
                // A missing or non-numeric page value falls back to page 1.
                currpage = int.TryParse(str, out currpage) ? currpage : 1;
                // MaxPerPage_Default is converted to text and parsed again, so any value that does
                // not parse gives 10 rows per page.
                int pageSize = int.TryParse(siteVo.MaxPerPage_Default.ToString(), out int result) ? result : 10;
                // Iid is the running number of the first row on this page. For example, page 3
                // with 10 rows per page starts at (3-1)*10+1 = 21.
                int Iid = (currpage - 1) * pageSize + 1;
                // The join adds B.classname to each post row, which the info line below shows next
                // to book_classid.
                var pageResult = ToolBox.Mideria.Dal.Mydal.Getlistpage2("[wap_bbs] A left join [class] B on A.book_classid = B.classid", "A.*,B.classname", where0, currpage, pageSize, "A.[userid]",0);

                var boolist = pageResult.DataList;
                var m_TotalRecords = pageResult.TotalRecords;
                // Pagination is called with 0 and then 1 to get the navigation placed above and
                // below the list. Both calls get the same querystring base, so keyword and
                // category are kept when moving between pages.
                var shangyiye = ToolBox.Mideria.Dal.Mydal.Pagination(0, currpage, pageSize, m_TotalRecords, $"?{querystring}&page");
                var xiayiye = ToolBox.Mideria.Dal.Mydal.Pagination(1, currpage, pageSize, m_TotalRecords, $"?{querystring}&page");
                if (!string.IsNullOrEmpty(shangyiye))
                {
                    output1.Append(shangyiye);
                }
                // isdataok becomes true once any row is rendered; when the page has no rows, the
                // no-data alert is shown instead.
                bool isdataok = false;
                int num = Iid;
                foreach (var row in boolist)
                {

                    // isCheck 2 is the value Updatebbs writes for operation 1, so soft-deleted
                    // posts appear struck through and bold.
                    var lineThrough = row["isCheck"].ToString() == "2" ? "text-decoration: line-through;font-weight: bold;" : ""; // 需要区分删除的数据
                    // islock 1 is the value Updatebbs writes for operation 3, and such posts get a
                    // lock icon before the title.
                    var lockIcon = row["islock"].ToString() == "1" ? "<span class=\"glyphicon glyphicon glyphicon-lock sticky-suoding \"></span>" : ""; // 是否锁定

                    output1.Append($"<div class=\"post-container\" style=\"{lineThrough}\">" + Environment.NewLine);
                    output1.Append($"<div class=\"post\">" + Environment.NewLine);

                    // num keeps counting from Iid, so the numbering continues across pages.
                    output1.Append($"{num++}、" + Environment.NewLine);
                    // The checkbox value is the post id, which the toolbar script collects into
                    // the comma-separated uid form field.
                    output1.Append($"<input type = \"checkbox\" class=\"uid\" id=\"uid\" value=\"{row["id"].ToString()}\"> (ID：{row["id"].ToString()})" + Environment.NewLine);

                    // The title is decoded and then encoded, so a title stored with entities such
                    // as &amp; is encoded only once, not twice.
                    output1.Append($"<div class=\"post-title\">{lockIcon}<span class=\"sticky-hot\">热门</span><a href=\"/bbs/book_view.aspx?id={row["id"].ToString()}\">{HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(row["book_title"].ToString()))}</a></div>" + Environment.NewLine);
                    output1.Append($"<div class=\"post-info\">{row["classname"].ToString()}({row["book_classid"].ToString()})-{row["book_date"].ToString()}</div>" + Environment.NewLine);
                    output1.Append($"<div class=\"post-content\">这是关于宝塔云WAF的相关介绍和推广内容。</div>" + Environment.NewLine);
                    output1.Append($"<div class=\"post-stats\">" + Environment.NewLine);
                    // Links the author name to their profile, with a back link to the site index
                    // for the current siteid and classid.
                    output1.Append($"<span><a href=\"/bbs/userinfo.aspx?siteid={userVo.siteid.ToString()}&touserid={row["book_pub"]?.ToString()}&backurl=wapindex.aspx%3fsiteid%3d{userVo.siteid.ToString()}%26classid%3d{classid}\">{row["book_author"]?.ToString()}({row["book_pub"]?.ToString()})</a></span>" + Environment.NewLine);
                    output1.Append($"<span>{row["book_re"].ToString()}回复</span>" + Environment.NewLine);
                    output1.Append($"<span>{row["suport"].ToString()}赞</span>" + Environment.NewLine);
                    output1.Append($"<span>{row["book_click"].ToString()}浏览</span>" + Environment.NewLine);
                    output1.Append($"</div>" + Environment.NewLine);
                    output1.Append($"</div>" + Environment.NewLine);
                    output1.Append($"</div>" + Environment.NewLine);
                    isdataok = true;
                }
                // Reached with isdataok still false only when the current page returned no rows.
                if (!isdataok)
                {
                    output1.Append($"<div class=\"alert alert-danger\">Section 1 Content<BR/>暂时没有数据</div>" + Environment.NewLine);
                }

                if (!string.IsNullOrEmpty(xiayiye))
                {
                    output1.Append(xiayiye);
                }
                //分页--------------结束

                output1.Append($"<div class=\"inputgroup\">" + Environment.NewLine);
                output1.Append($"<button id=\"chose\" class=\"confirmButton\">全选</button> " + Environment.NewLine);
                // Option values are the operation codes that Updatebbs switches on. Codes 7 and 9
                // are not offered here, but the server still handles them.
                output1.Append($"<select id=\"bbsdoselect\">" + Environment.NewLine);
                output1.Append($"<option value=\"0\">选择操作</option>" + Environment.NewLine);
                output1.Append($"<option value=\"1\">删除</option>" + Environment.NewLine);
                output1.Append($"<option value=\"2\">恢复</option>" + Environment.NewLine);
                output1.Append($"<option value=\"3\">锁定</option>" + Environment.NewLine);
                output1.Append($"<option value=\"4\">解锁</option>" + Environment.NewLine);
                output1.Append($"<option value=\"5\">彻底删除</option>" + Environment.NewLine);
                output1.Append($"<option value=\"6\">增减阅读</option>" + Environment.NewLine);
                output1.Append($"<option value=\"8\">增加回复</option>" + Environment.NewLine);
                output1.Append($"<option value=\"10\">增减点赞</option>" + Environment.NewLine);
                output1.Append($"<option value=\"11\">转移栏目</option>" + Environment.NewLine);

                output1.Append($"</select>" + Environment.NewLine);
                // mynum stays hidden until an operation that needs a count is chosen.
                output1.Append($"<input name=\"mynum\" id=\"mynum\" type=\"text\" value=\"\" placeholder=\"\" style=\"display:none;width:20%; border-radius: 5px;\">" + Environment.NewLine);
                output1.Append($"<span id=\"class_select\" style=\"display:none;\">" + Environment.NewLine);
                output1.Append($"<select name=\"mideria_class\" id=\"mideria_class\">" + Environment.NewLine);
                output1.Append($"<option value=\"\">--请选择--</option>" + Environment.NewLine);
                //分类
                string classSql0 = "SELECT * FROM dbo.[class] where [typeid]=16";
                using (SqlConnection con = new SqlConnection(WapTool._ConnStr))
                {
                    con.Open();

                    using (SqlCommand cmd = new SqlCommand(classSql0, con))
                    {
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                output1.Append($"<option value=\"{dr["classid"]?.ToString()}\" >{dr["classname"]?.ToString()}({dr["classid"]?.ToString()})</option>" + Environment.NewLine);
                            }

                        }
                    }
                }

                output1.Append($"</select>" + Environment.NewLine);
                output1.Append($"</span>" + Environment.NewLine);

                output1.Append($"<button id=\"bbsdo\" class=\"confirmButton\">确定</button>" + Environment.NewLine);
                output1.Append($"</div>" + Environment.NewLine);


                output1.Append($"<script>" + Environment.NewLine);
                output1.Append($"$(document).ready(function() {{" + Environment.NewLine);
                output1.Append($"$('#bbsdoselect').change(function() {{" + Environment.NewLine);
                output1.Append($" var selectedValue = $(this).val();" + Environment.NewLine);
                // The selected value is a string that JavaScript compares as a number. For
                // example, "8" shows mynum, while "11" hides mynum and shows the category picker.
                output1.Append($"$('#mynum').toggle(selectedValue >= 6 && selectedValue <= 10);" + Environment.NewLine);
                output1.Append($" $('#class_select').toggle(selectedValue > 10);" + Environment.NewLine);
                output1.Append($" if (selectedValue > 10) {{" + Environment.NewLine);
                output1.Append($"$('#mynum').hide();" + Environment.NewLine);
                output1.Append($"$('#class_select').show();" + Environment.NewLine);
                output1.Append($"}}" + Environment.NewLine);
                output1.Append($"}});" + Environment.NewLine);

                // The 全选 button flips each checkbox to its opposite state rather than checking all
                // of them, so pressing it twice restores the original selection.
                output1.Append($"$('#chose').click(function() {{" + Environment.NewLine);
                output1.Append($"$('input.uid').each(function() {{" + Environment.NewLine);
                output1.Append($"$(this).prop('checked', !$(this).prop('checked')); " + Environment.NewLine);
                output1.Append($"}}); " + Environment.NewLine);
                output1.Append($"}}); " + Environment.NewLine);
                output1.Append($"}});" + Environment.NewLine);

                // Checks the inputs needed by the chosen operation, collects the checked post ids,
                // asks for confirmation, and then posts everything to Updatebbs.
                output1.Append("$(\"button#bbsdo\").click(function(){" + Environment.NewLine);
                output1.Append("mideria_words=$('#bbsdoselect option:selected').val();" + Environment.NewLine);
                // Code 0 is the placeholder option, so nothing is sent until a real operation is
                // picked.
                output1.Append("if (mideria_words==0){layer.tips('请选择操作', '#bbsdoselect', {tips: [1, '#0FA6D8']}); return;}" + Environment.NewLine);
                output1.Append("var mynum,class_select;" + Environment.NewLine);
                output1.Append("switch(mideria_words){" + Environment.NewLine);
                output1.Append("case '1': case '2': case '3': case '4': case '5':" + Environment.NewLine);
                output1.Append("$('input#mynum').hide();" + Environment.NewLine);
                output1.Append("$('#class_select').hide();" + Environment.NewLine);
                output1.Append("break;" + Environment.NewLine);
                // Codes 6 to 10 need a count, so the request stops here with a tip when mynum is
                // empty. mynum and class_select stay undefined for operations that do not use
                // them.
                output1.Append("case '6': case '7': case '8': case '9': case '10':" + Environment.NewLine);
                output1.Append("$('input#mynum').show();" + Environment.NewLine);
                output1.Append("$('#class_select').hide();" + Environment.NewLine);
                output1.Append("mynum=$('input#mynum').val();" + Environment.NewLine);
                output1.Append("if (!mynum){layer.tips('输入数量', 'input#mynum', {tips: [1, '#0FA6D8']}); return;}" + Environment.NewLine);
                output1.Append("break;" + Environment.NewLine);
                output1.Append("case '11':" + Environment.NewLine);
                output1.Append("$('input#mynum').hide();" + Environment.NewLine);
                output1.Append("$('#class_select').show();" + Environment.NewLine);
                output1.Append("class_select=$('#class_select option:selected').val();" + Environment.NewLine);
                output1.Append("if (!class_select){layer.tips('没有选择栏目', '#class_select', {tips: [1, '#0FA6D8']}); return;}" + Environment.NewLine);
                output1.Append("break;" + Environment.NewLine);
                output1.Append("}" + Environment.NewLine);
                // At least one post must be checked; its value becomes part of the uid list joined
                // with commas.
                output1.Append("if ($('input#uid:checked').length<1){layer.alert('请至少选择一条',{shadeClose:true,title:false}); return;}" + Environment.NewLine);
                output1.Append("var uid=[];" + Environment.NewLine);
                output1.Append("$('input#uid:checked').each(function(){" + Environment.NewLine);
                output1.Append("uid.push($(this).val());" + Environment.NewLine);
                output1.Append("})," + Environment.NewLine);
                output1.Append("layer.confirm(\"确定?\", {" + Environment.NewLine);
                output1.Append("btn: ['确定','取消']" + Environment.NewLine);
                output1.Append(",shadeClose:true" + Environment.NewLine);
                output1.Append(",title:false" + Environment.NewLine);
                output1.Append("}, function(){" + Environment.NewLine);
                output1.Append("layer.msg('操作执行中,请等待', {" + Environment.NewLine);
                output1.Append("icon: 16" + Environment.NewLine);
                output1.Append(",shade: 0.1" + Environment.NewLine);
                output1.Append(",time:3000" + Environment.NewLine);
                output1.Append("});" + Environment.NewLine);
                output1.Append("$.ajax({" + Environment.NewLine);
                // action=updatebbs makes Page_Load call Updatebbs instead of Main, and siteid is
                // added to the query string of that request.
                output1.Append("url:'Book_bbs.aspx?action=updatebbs&siteid="+userVo.siteid.ToString()+"',"+ Environment.NewLine);
                output1.Append("type:'post'," + Environment.NewLine);
                output1.Append("data:{" + Environment.NewLine);
                output1.Append("mideria_words:mideria_words," + Environment.NewLine);
                output1.Append("uid:uid.join(',')," + Environment.NewLine);
                output1.Append("mynum:mynum," + Environment.NewLine);
                output1.Append("class_select:class_select" + Environment.NewLine);
                output1.Append("}," + Environment.NewLine);
                output1.Append("async:true," + Environment.NewLine);
                output1.Append("dataType: \"text\"," + Environment.NewLine);

                // The text written by Updatebbs, such as the affected-row count or an error block,
                // is shown to the user as a message.
                output1.Append("success: (data) => {" + Environment.NewLine);
                output1.Append("layer.msg(data || '操作成功', {time:1500,anim:6});" + Environment.NewLine);
                output1.Append("},"+ Environment.NewLine);
                output1.Append("error: (xhr, status, error) => {" + Environment.NewLine);
                output1.Append("layer.msg('操作成功执行成功！ ', {time:3000,anim:6});" + Environment.NewLine);
                output1.Append("}"+ Environment.NewLine);

                output1.Append("});" + Environment.NewLine);

                output1.Append("});" + Environment.NewLine);
                output1.Append("});" + Environment.NewLine);
                output1.Append("</script>" + Environment.NewLine);

                // Handles a page-number jump box: an empty box gets a tip, otherwise after
                // confirmation the browser goes to '?page=' plus the entered number.
                output1.Append("<script>$('.well-sm input#get_keep').on('click', function() { var page = $('#page').val(); URL = '?page=' + page; if (!page) {  layer.tips('页码不能为空', '#page', { tips: [1, '#0FA6D8']}); return; } layer.confirm(\"确定\", { btn: ['确定', '取消']  ,shadeClose: true ,title: false }, function(){ self.location.href = URL;      });    });</script>");

            }
            else
            {
                // Users who are not logged in are sent to the login page for this siteid.
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }

            return output1.ToString();
        }

        /// <summary>
        /// Runs one batch operation on the posted ids and writes a short text result. sb holds that
        /// result text, and for operation 8 it also serves as a buffer for the SQL VALUES list.
        /// </summary>
        public void Updatebbs()
        {
            var sb = new StringBuilder();
            if (userVo.userid <= 0)
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            else
            {
                string mideria_words = Request.Form["mideria_words"];   // 操作选择的值
                string ids = Request.Form["uid"];   // 获取从前端传来的数据，假设是一个以逗号分隔的字符串
                // uid arrives as comma-joined post ids from the page script, for example "12,15".
                string[] idStrArray = ids.Split(',');
                string mideria_class = Request.Form["class_select"];   // 栏目
                //增减点赞数量 增加回复数量 增减阅读数量
                string mideriaNumber = Request.Form["mynum"];   // 阅读数
                try
                {
                    // 检查 mideriaNumber 是否为数字
                    if (!string.IsNullOrEmpty(mideriaNumber) && !int.TryParse(mideriaNumber, out int kNum))
                    {
                        // The early return already writes the message itself. An empty mynum
                        // passes this check, and negative values such as "-3" also parse, which
                        // lets the increase/decrease operations subtract.
                        sb.Append("数量必须是数字" + Environment.NewLine);
                        Response.Write(sb.ToString());
                        return;
                    }
                    // A non-numeric operation code skips all database work and only reports an
                    // invalid value.
                    if (int.TryParse(mideria_words, out int mideriaType))
                    {
                        string sql = "";
                        List<SqlParameter> parameters = new List<SqlParameter>();
                        List<string> paramNames = new List<string>();   // 用于存储参数名称

                        // 构建IN查询中的参数占位符和参数数组
                        for (int i = 0; i < idStrArray.Length; i++)
                        {
                            // Each numeric id becomes a parameter named by its position, so
                            // "12,15" gives @id0=12 and @id1=15; entries that do not parse get no
                            // parameter.
                            if (int.TryParse(idStrArray[i], out int idValue))
                            {
                                string paramName = "@id" + i;
                                parameters.Add(new SqlParameter(paramName, idValue));
                                paramNames.Add(paramName);
                            }
                        }

                        // 其他参数
                        switch (mideriaType)
                        {
                            // Operations 1 and 2 only change isCheck: 1 sets it to 2, which the
                            // list shows as struck through, and 2 sets it back to 0.
                            case 1:
                            case 2:
                                sql = "UPDATE [wap_bbs] SET isCheck = @isCheck WHERE id IN (";
                                parameters.Add(new SqlParameter("@isCheck", mideriaType == 1 ? 2 : 0));
                                break;
                            case 3:
                            case 4:
                                // The NewLine inside the format string is copied into the output
                                // as-is, so each time stamp ends with a line break.
                                string currentTime = DateTime.Now.ToString("yy-MM-dd HH:mm" + Environment.NewLine);
                                // The new note is placed before the existing whylock text, and the
                                // values are cast through nvarchar(max) because ntext cannot be
                                // joined with + directly. When whylock is NULL the joined value is
                                // NULL, so COALESCE stores just the new note.
                                sql = "UPDATE [wap_bbs] SET islock = @islock, whylock = COALESCE( CAST((CAST(@whylock AS nvarchar(max)) + CAST(whylock AS nvarchar(max))) AS ntext), CAST(@whylock AS ntext) ) WHERE id IN (";
                                string whylock = userVo.nickname + "(ID" + userVo.userid.ToString() + ")锁定原因:此贴违反论坛有关规定" + currentTime + "<br/>";
                                string whylock1 = userVo.nickname + "(ID" + userVo.userid.ToString() + ")解锁帖子" + currentTime + "<br/>";
                                // Operation 3 locks the post and adds the lock note; operation 4
                                // unlocks it and adds the unlock note.
                                parameters.Add(new SqlParameter("@islock", mideriaType == 3 ? 1 : 0));
                                parameters.Add(new SqlParameter("@whylock", mideriaType == 3 ? whylock : whylock1));

                                break;
                            case 5:
                                // Operation 5 removes the rows, unlike operation 1, which only
                                // marks them with isCheck.
                                sql = "DELETE FROM [wap_bbs] WHERE id IN (";
                                break;
                            case 6:
                            case 7:
                            case 9:
                            case 10:
                                // Codes 6 and 9 adjust book_click (views), and codes 7 and 10
                                // adjust suport (likes).
                                string column = (mideriaType == 6 || mideriaType == 9) ? "book_click" : "suport";
                                sql = $"UPDATE [wap_bbs] SET {column} = {column} + @value WHERE id IN (";
                                // The count is passed as the raw string and SQL Server converts it
                                // when adding it to the column, so "-5" lowers the value by 5.
                                parameters.Add(new SqlParameter("@value", mideriaNumber));
                                break;
                            case 8:
                                // A missing count gives 0 rounds, so no replies are inserted, and
                                // the book_re update below still runs with the raw mynum.
                                int nums = int.TryParse(mideriaNumber, out nums) ? nums : 0;
                                List<string> insertSql = new List<string>();
                                insertSql.Add("SET IDENTITY_INSERT [wap_bbsre] ON;");
                                // Each round adds one reply to every posted id. For example, mynum
                                // 3 with ids "12,15" runs three INSERTs of two rows each, six
                                // replies in all, and then book_re rises by 3 on both posts.
                                for (int i2 = 0; i2 < nums; i2++)
                                {
                                    //用于分割字符串的字符数组
                                    string[] idStrArray1 = ids.Split(',');
                                    foreach (var id in idStrArray1)
                                    {
                                        string randomId = "";
                                        string randomUsername = "";
                                        using (SqlConnection con = new SqlConnection(WapTool._ConnStr))
                                        {
                                            con.Open();
                                            // Picks one random user of this site as the reply's
                                            // author, because NEWID() gives a fresh random sort
                                            // order each time.
                                            string sqlSelect = "SELECT TOP 1 userid, nickname FROM [user] WHERE siteid = @Siteid ORDER BY NEWID()";
                                            using (SqlCommand cmd = new SqlCommand(sqlSelect, con))
                                            {
                                                cmd.Parameters.AddWithValue("@Siteid", userVo.siteid);

                                                using (SqlDataReader dr = cmd.ExecuteReader())
                                                {
                                                    if (dr.Read())
                                                    {
                                                        randomId = dr["userid"].ToString();
                                                        randomUsername = dr["nickname"].ToString();
                                                    }
                                                }
                                            }
                                        }
                                        string contentValue = "";
                                        using (SqlConnection con = new SqlConnection(WapTool._ConnStr))
                                        {
                                            con.Open();
                                            // Picks one random reply text; if the table is empty,
                                            // a fixed placeholder text is used.
                                            string sqlSelect = "SELECT TOP 1 replyValue FROM [mideria_reply_words] ORDER BY NEWID()";
                                            using (SqlCommand cmd = new SqlCommand(sqlSelect, con))
                                            {
                                                using (SqlDataReader dr = cmd.ExecuteReader())
                                                {
                                                    if (dr.Read())
                                                    {
                                                        contentValue = dr["replyValue"].ToString();
                                                    }
                                                    else
                                                    {
                                                        //处理没有找到数据的情况
                                                        contentValue = "暂无回复内容";
                                                    }
                                                }
                                            }
                                        }
                                        string classidValue = "";
                                        using (SqlConnection con = new SqlConnection(WapTool._ConnStr))
                                        {
                                            con.Open();
                                            // Copies the post's category so the new reply carries
                                            // the same classid as the post it belongs to.
                                            string sqlSelect = "SELECT TOP 1 book_classid FROM [wap_bbs] where id = @id";
                                            using (SqlCommand cmd = new SqlCommand(sqlSelect, con))
                                            {
                                                cmd.Parameters.AddWithValue("@id", id);
                                                using (SqlDataReader dr = cmd.ExecuteReader())
                                                {
                                                    if (dr.Read())
                                                    {
                                                        classidValue = dr["book_classid"].ToString();
                                                    }
                                                }
                                            }
                                        }
                                        // The tuple follows the column order of the INSERT below:
                                        // devid, userid, nickname, classid, content and bookid,
                                        // followed by six columns set to '0'.
                                        string sqlValues = "({0},{1},'{2}','{3}','{4}','{5}','0','0','0','0','0','0')";
                                        // Text values are placed into quoted literals, so
                                        // apostrophes are doubled before formatting.
                                        string sql1 = string.Format(sqlValues, userVo.siteid, randomId, randomUsername.Replace("'", "''"), classidValue.Replace("'", "''"), contentValue.Replace("'", "''"), id.Replace("'", "''"));
                                        sb.Append(sql1);

                                        //防止出现额外的逗号
                                        sb.Append(",");
                                    }

                                    // Removes the comma left after the last tuple so the VALUES
                                    // list ends cleanly.
                                    if (sb.Length > 0)
                                    {
                                        sb.Length--; // 移除末尾的逗号
                                    }
                                    string wholeSql = "INSERT INTO [wap_bbsre] ([devid], [userid], [nickname], [classid], [content], [bookid], [myGetMoney], [book_top], [isCheck], [HangBiaoShi], [isdown], [reply]) VALUES " + sb.ToString();
                                    // Runs one multi-row INSERT per round, with one row for each
                                    // id.
                                    Mydal.Execsql(wholeSql);

                                    // Empties sb so the next round starts a new VALUES list and
                                    // the final result message starts clean.
                                    sb.Length = 0;//重置为空
                                }
                                insertSql.Add("SET IDENTITY_INSERT [wap_bbsre] OFF;");

                                // book_re is raised by the same count as the number of rounds,
                                // matching the replies just added to each post.
                                sql = "UPDATE [wap_bbs] SET book_re = book_re + @mideriaNum WHERE id IN (";
                                parameters.Add(new SqlParameter("@mideriaNum", mideriaNumber));

                                break;
                            // Code 11 moves the posts to class_select; this branch also catches
                            // any other unlisted code.
                            default:
                                sql = "UPDATE [wap_bbs] SET book_classid = @book_classid WHERE id IN (";
                                parameters.Add(new SqlParameter("@book_classid", mideria_class));
                                sb.Append("转移栏目" + Environment.NewLine);
                                break;
                        }
                        // 构建IN查询部分
                        string[] parameterPlaceholders = parameters.Take(idStrArray.Length).Select(p => "@" + p.ParameterName.TrimStart('@')).ToArray();
                        sql += string.Join(", ", parameterPlaceholders);
                        sql += ")";

                       
                        string connectionString = WapTool._ConnStr;


                        // One command runs the chosen statement with the id parameters and the
                        // operation parameters together.
                        using (SqlConnection cn = new SqlConnection(connectionString))
                        {
                            cn.Open();
                            using (SqlCommand cmd = new SqlCommand(sql, cn))
                            {
                                cmd.Parameters.AddRange(parameters.ToArray());
                                int rowsAffected = cmd.ExecuteNonQuery();
                                // The count is the number of rows changed in wap_bbs by this
                                // statement only. For operation 8, the inserted reply rows are not
                                // included in it.
                                sb.Append("操作成功，影响了" + rowsAffected + "行数据。" + Environment.NewLine);
                            }
                        };

                    }
                    else
                    {
                        // Reached when mideria_words is missing or not an integer.
                        sb.Append("无效的kltool_words值" + Environment.NewLine);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the database work is returned as an HTML block holding
                    // its message, which the page script shows to the user.
                    sb.Append($"<div class=\"error\"><strong>操作失败: 内部错误{ex.Message}</strong></div>" + Environment.NewLine);
                }
                // This single write sends whatever sb holds: the result count, the error block, or
                // the invalid-code message.
                Response.Write(sb.ToString());
            }
        }
    }
}
