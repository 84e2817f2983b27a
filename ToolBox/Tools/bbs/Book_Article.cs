/*
 * Renders an article-management page for the signed-in user and handles bulk actions posted back
 * to it. Page_Load writes the shared header and then takes one of two paths. With no action query
 * value, Main builds a search form, a paged list of wap_book rows with a checkbox on each, and
 * script that posts the checked ids and the chosen operation back with action=updatebbs. With an
 * action value, Updatebbs deletes those rows or adds to their book_click counts, and replies with
 * a JSON message instead of the page.
 */
using BralaRia.ClassManager.Tool;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace ToolBox.Tools.bbs
{
    ///<summary>
    /// 博文内容管理
    ///</summary>
    public class Book_Article : Tools._Common.Has_Permission
    {
        /// <summary>
        /// Any non-empty action value goes to Updatebbs, not only the updatebbs value the page's
        /// script sends. The listing is built only when the value is absent.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder stringBuilder = new StringBuilder();
            Header(stringBuilder);
            string actionType = Request.QueryString["action"];
            if (string.IsNullOrEmpty(actionType))
            {
                stringBuilder.Append(Main());
            }
            else
            {
                // Updatebbs clears the response, writes JSON and ends the request. So for that
                // request the header already in the builder and the footer below are never sent.
                Updatebbs(stringBuilder);
            }

            stringBuilder.Append(Tools._Common.AuthName.Footer());

            Response.Write(stringBuilder.ToString());
        }
        #region 交易资源
        /// <summary>
        /// 交易资源
        /// </summary>
        public string Main()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (userVo.userid > 0)
            {
                stringBuilder.Append("<div class=\"tip\"><strong><center>论网站文章的重要性</strong><br/>网站文章具有诸多显著好处。首先，它是信息传播的有力载体，能将知识、观点、新闻等内容快速传达给广大受众，突破地域与时间限制，让全球各地的读者随时获取。其次，对于企业而言，优质的网站文章可有效提升品牌知名度与形象，通过专业且富有吸引力的文字，吸引潜在客户，促进产品或服务的销售。再者，网站文章有助于建立网站的权威性，持续输出高质量、深度的内容能让网站在所属领域树立专家地位，增强用户的信任感与忠诚度，为网站的长期发展奠定坚实基础。</div>\r\n");
                //搜索
                stringBuilder.Append("<form method=\"get\" action=\"?\" role=\"form\">\r\n");
                stringBuilder.Append("<div class=\"input-container\">\r\n");
                stringBuilder.Append("<span><span class=\"left-text\">文章</span></span>\r\n");
                stringBuilder.Append("<input type=\"text\" class=\"input-box\" id=\"book_title\" name=\"book_title\" placeholder=\"\" value=\"\" style=\"width:40%; border-radius: 5px;\" />\r\n");
                //栏目
                stringBuilder.Append("<select name=\"book_classid\" id=\"book_classid\">\r\n");
                stringBuilder.Append("<option value=\"\">--请选择--</option>\r\n");
                // Fills the class dropdown from class rows with typeid 4. Each option shows
                // name(id) and submits the class id as book_classid.
                string query = "SELECT * FROM dbo.[class] where [typeid]=4";

                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    conn.Open();
                    using (SqlCommand command = new SqlCommand(query, conn))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {

                                stringBuilder.Append("<option value=\"" + reader["classid"] + "\" >" + reader["classname"] + "(" + reader["classid"] + ")</option>\r\n");
                            }
                        }
                    }
                    stringBuilder.Append("</select>\r\n");

                }
                stringBuilder.Append("<button class=\"clear-button\"><span class=\"submit-button\">搜索</span></button>\r\n");
                stringBuilder.Append("</div>\r\n");
                stringBuilder.Append("</form>\r\n");
                //获取内容
                string book_title = base.Request.QueryString["book_title"];
                string book_classid = base.Request.QueryString["book_classid"];
                // Single quotes are doubled because these values are concatenated into the WHERE
                // text below; for example O'Neil becomes O''Neil.
                string safe_title = book_title?.Replace("'", "''");
                string safe_classid = book_classid?.Replace("'", "''");
                string bbstop = string.Empty;
                // Picks one of four filters from which of title and class were given, and every
                // branch also requires A.[userid] to equal the site id. For example, a title of
                // news alone gives A.[book_title] LIKE '%news%' AND A.[userid] = '<site id>'.
                if (!string.IsNullOrEmpty(book_classid) && !string.IsNullOrEmpty(book_title))
                {
                    bbstop = "(A.[book_title] LIKE '%" + safe_title + "%' AND A.[userid] = '" + userVo.siteid.ToString() + "') and A.[book_classid] = '" + safe_classid + "'";
                }
                else if (!string.IsNullOrEmpty(book_classid))
                {
                    bbstop = "A.[book_classid] = '" + safe_classid + "' AND A.[userid] = '" + userVo.siteid.ToString() + "'";
                }
                else if (!string.IsNullOrEmpty(book_title))
                {
                    bbstop = "A.[book_title] LIKE '%" + safe_title + "%' AND A.[userid] = '" + userVo.siteid.ToString() + "'";
                }
                else
                {
                    bbstop ="A.[userid] = '" + userVo.siteid.ToString() + "'";
                }

                // The raw search values are URL-encoded into the pager link base, so moving
                // between pages keeps the same filter.
                string querystring = "book_title=" + System.Web.HttpUtility.UrlEncode(book_title) + "&book_classid=" + System.Web.HttpUtility.UrlEncode(book_classid);
                string PageIndex = base.Request.QueryString["page"];
                // Falls back to 10 rows when the site's default page size doesn't parse. Likewise,
                // a missing or non-numeric page value falls back to page 1.
                int PageSize = int.TryParse(siteVo.MaxPerPage_Default.ToString(), out PageSize) ? PageSize : 10;
                int PageIndex1 = int.TryParse(PageIndex, out PageIndex1) ? PageIndex1 : 1;
                // Number shown beside the first row of this page, incremented once per row below.
                // For example, page 3 with 10 per page starts at (3-1)*10+1 = 21.
                int rowNumber = ((PageIndex1 - 1) * PageSize + 1);
                // Left-joins each article to its class so classname can be shown even for articles
                // whose class row is missing. The filter built above, the page number and the page
                // size are passed along.
                Mideria.Dal.Mydal.QueryResult queryResult = Mideria.Dal.Mydal.Getlistpage2("[wap_book] A left join [class] B on A.book_classid = B.classid", "A.*,B.classname", bbstop, PageIndex1, PageSize, "A.[userid]", 0);
                List<System.Data.DataRow> list = queryResult.DataList;
                int TotalRecords = queryResult.TotalRecords;
                // The two pager calls differ only in their first argument. One result goes above
                // the list and the other below, and each is skipped when it comes back empty.
                string topPager = Mideria.Dal.Mydal.Pagination(0, PageIndex1, PageSize, TotalRecords, ("?" + querystring + "&page"));
                string bottomPager = Mideria.Dal.Mydal.Pagination(1, PageIndex1, PageSize, TotalRecords, ("?" + querystring + "&page"));
                if (!string.IsNullOrEmpty(topPager))
                {
                    stringBuilder.Append(topPager);
                }
                // Records whether any row was written, so an empty page shows the no-data notice
                // instead.
                bool rows = false;
                foreach (var data in list)
                {
                    stringBuilder.Append("<div class=\"post-container\">\r\n");
                    stringBuilder.Append("<div class=\"post\">\r\n");
                    stringBuilder.Append((rowNumber++) + "、\r\n");
                    // Every checkbox carries the id uid as well as the class uid. The script below
                    // collects checked boxes by that id and sends each value, the article id, to
                    // Updatebbs.
                    stringBuilder.Append("<input type = \"checkbox\" class=\"uid\" id=\"uid\" value=\"" + data["id"].ToString() + "\"> (ID：" + data["id"].ToString() + ")\r\n");
                    // The title is decoded and then encoded so text stored with entities is not
                    // shown double-encoded. For example, a stored &amp; decodes to & and is
                    // encoded back to &amp;, which the browser displays as &.
                    stringBuilder.Append("<div class=\"post-title\"><span class=\"sticky-hot\">热门</span><a href=\"/article/view.aspx?id=" + data["id"].ToString() + "\">" + System.Web.HttpUtility.HtmlEncode(System.Web.HttpUtility.HtmlDecode(data["book_title"].ToString())) + "</a></div>\r\n");
                    stringBuilder.Append("<div class=\"post-info\">" + data["classname"].ToString() + "(" + data["book_classid"].ToString() + ")-" + data["book_date"].ToString() + "</div>\r\n");
                    stringBuilder.Append("<div class=\"post-content\">欢迎光临示例网，订制本网站ID和工具箱，欢迎惠顾！这就是广告位招租！</div>\r\n");
                    stringBuilder.Append("<div class=\"post-stats\">\r\n");
                    // The ?. only guards against a null reference. A database NULL arrives as
                    // DBNull, whose ToString gives an empty string.
                    stringBuilder.Append("<span>" + data["book_author"]?.ToString() + "(" + data["book_pub"]?.ToString() + ")</span>\r\n");
                    stringBuilder.Append("<span>" + data["book_click"].ToString() + "浏览</span>\r\n");
                    stringBuilder.Append("</div>\r\n");

                    stringBuilder.Append("</div>\r\n");
                    stringBuilder.Append("</div>\r\n");
                    rows = true;
                }
                if (!rows)
                {
                    stringBuilder.Append("<div class=\"alert alert-danger\">Section 1 Content<BR/>暂时没有数据</div>\r\n");
                }
                if (!string.IsNullOrEmpty(bottomPager))
                {
                    stringBuilder.Append(bottomPager);
                }   
                #region 底部样式[全选、选择操作、确定]
                // Option values are posted as mideria_words. Updatebbs treats 1 as delete and any
                // other integer as an amount added to book_click.
                stringBuilder.Append("<div class=\"inputgroup\">\r\n");
                stringBuilder.Append("<button id=\"chose\" class=\"confirmButton\">全选</button> \r\n");
                stringBuilder.Append("<select id=\"bbsdoselect\">\r\n");
                stringBuilder.Append("<option value=\"0\">选择操作</option>\r\n");
                stringBuilder.Append("<option value=\"1\">彻底删除</option>\r\n");
                stringBuilder.Append("<option value=\"6\">增减阅读</option>\r\n");
                stringBuilder.Append("</select>\r\n");
                // Count input, hidden until an operation from 6 to 10 is chosen. Its value becomes
                // @mideriaNum in the update.
                stringBuilder.Append("<input name=\"myInputId\" id=\"myInputId\" type=\"text\" value=\"\" placeholder=\"\" style=\"display:none;width:20%; border-radius: 5px;\">\r\n");
                stringBuilder.Append("<span id=\"class_select\" style=\"display:none;\">\r\n");
                stringBuilder.Append("<select name=\"mideria_class\" id=\"mideria_class\">\r\n");
                stringBuilder.Append("<option value=\"\">--请选择--</option>\r\n");
                // Second class list, built from class rows with typeid 16. It is shown only for
                // operation values above 10, and its choice is posted as class_select.
                string query1 = "SELECT * FROM dbo.[class] where [typeid]=16";
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    conn.Open();
                    using (SqlCommand command = new SqlCommand(query1, conn))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {

                                stringBuilder.Append("<option value=\"" + reader["classid"] + "\" >" + reader["classname"] + "(" + reader["classid"] + ")</option>\r\n");
                            }
                        }
                    }
                    stringBuilder.Append("</select>\r\n");
                    stringBuilder.Append("</span>\r\n");
                }
                stringBuilder.Append("<button id=\"bbsdo\" class=\"confirmButton\">确定</button>\r\n");
                stringBuilder.Append("</div>\r\n");
                #endregion
                stringBuilder.Append("<script>\r\n");
                stringBuilder.Append("$(document).ready(function() {\r\n");
                stringBuilder.Append("$('#bbsdoselect').change(function() {\r\n");
                stringBuilder.Append(" var selectedValue = $(this).val();\r\n");
                // The select's value is a string, and these comparisons coerce it to a number. So
                // 6 through 10 show the count input, and anything above 10 shows the class list
                // instead.
                stringBuilder.Append("$('#myInputId').toggle(selectedValue >= 6 && selectedValue <= 10);\r\n");
                stringBuilder.Append(" $('#class_select').toggle(selectedValue > 10);\r\n");
                stringBuilder.Append(" if (selectedValue > 10) {\r\n");
                stringBuilder.Append("$('#myInputId').hide();\r\n");
                stringBuilder.Append("$('#class_select').show();\r\n");
                stringBuilder.Append("}\r\n");
                stringBuilder.Append("});\r\n");
                // Inverts each checkbox rather than checking all, so rows that were already
                // checked end up unchecked.
                stringBuilder.Append("$('#chose').click(function() {\r\n");
                stringBuilder.Append("$('input.uid').each(function() {\r\n");
                stringBuilder.Append("$(this).prop('checked', !$(this).prop('checked')); \r\n");
                stringBuilder.Append("}); \r\n");
                stringBuilder.Append("}); \r\n");
                stringBuilder.Append("});\r\n");
                // This handler is bound outside the ready callback. It still finds the button
                // because the button is emitted in the markup above this script.
                stringBuilder.Append("$(\"button#bbsdo\").click(function(){\r\n");
                stringBuilder.Append("mideria_words=$('#bbsdoselect option:selected').val();\r\n");
                // Before posting, the handler checks in order that an operation is chosen, that a
                // count is given for 6–10, that a class is picked for 11, and that at least one
                // row is checked.
                stringBuilder.Append("if (mideria_words==0){layer.tips('请选择操作', '#bbsdoselect', {tips: [1, '#0FA6D8']}); return;}\r\n");
                stringBuilder.Append("var myInputId,class_select;\r\n");
                stringBuilder.Append("switch(mideria_words){\r\n");
                stringBuilder.Append("case '1': case '2': case '3': case '4': case '5':\r\n");
                stringBuilder.Append("$('input#myInputId').hide();\r\n");
                stringBuilder.Append("$('#class_select').hide();\r\n");
                stringBuilder.Append("break;\r\n");

                stringBuilder.Append("case '6': case '7': case '8': case '9': case '10':\r\n");
                stringBuilder.Append("$('input#myInputId').show();\r\n");
                stringBuilder.Append("$('#class_select').hide();\r\n");
                stringBuilder.Append("myInputId=$('input#myInputId').val();\r\n");
                stringBuilder.Append("if (!myInputId){layer.tips('输入数量', 'input#myInputId', {tips: [1, '#0FA6D8']}); return;}\r\n");
                stringBuilder.Append("break;\r\n");
                stringBuilder.Append("case '11':\r\n");
                stringBuilder.Append("$('input#myInputId').hide();\r\n");
                stringBuilder.Append("$('#class_select').show();\r\n");
                stringBuilder.Append("class_select=$('#class_select option:selected').val();\r\n");
                stringBuilder.Append("if (!class_select){layer.tips('没有选择栏目', '#class_select', {tips: [1, '#0FA6D8']}); return;}\r\n");
                stringBuilder.Append("break;\r\n");
                stringBuilder.Append("}\r\n");
                stringBuilder.Append("if ($('input#uid:checked').length<1){layer.alert('请至少选择一条',{shadeClose:true,title:false}); return;}\r\n");
                stringBuilder.Append("var uid=[];\r\n");
                // Checked ids are collected and sent as one comma-separated string, such as 5,9,
                // which Updatebbs splits again.
                stringBuilder.Append("$('input#uid:checked').each(function(){\r\n");
                stringBuilder.Append("uid.push($(this).val());\r\n");
                stringBuilder.Append("}),\r\n");
                stringBuilder.Append("layer.confirm(\"确定?\", {\r\n");
                stringBuilder.Append("btn: ['确定','取消']\r\n");
                stringBuilder.Append(",shadeClose:true\r\n");
                stringBuilder.Append(",title:false\r\n");
                stringBuilder.Append("}, function(){\r\n");
                stringBuilder.Append("layer.msg('操作执行中,请等待', {\r\n");
                stringBuilder.Append("icon: 16\r\n");
                stringBuilder.Append(",shade: 0.1\r\n");
                stringBuilder.Append(",time:3000\r\n");
                stringBuilder.Append("});\r\n");
                stringBuilder.Append("$.ajax({\r\n");
                // Posts back to this same page, where the non-empty action sends Page_Load into
                // Updatebbs.
                stringBuilder.Append("url:'Book_Article.aspx?action=updatebbs&siteid=" + userVo.siteid.ToString() + "',\r\n");
                stringBuilder.Append("type:'post',\r\n");
                stringBuilder.Append("data:{\r\n");
                stringBuilder.Append("mideria_words:mideria_words,\r\n");
                stringBuilder.Append("uid:uid.join(','),\r\n");
                stringBuilder.Append("myInputId:myInputId,\r\n");
                stringBuilder.Append("class_select:class_select\r\n");
                stringBuilder.Append("},\r\n");
                stringBuilder.Append("async:true,\r\n");
                stringBuilder.Append("dataType: \"json\",\r\n");
                // On success it shows the server's Message, which holds either the affected-row
                // count or an error text. The error callback shows a fixed message whatever the
                // cause.
                stringBuilder.Append("success: (data) => {\r\n");
                stringBuilder.Append("layer.msg(data.Message || '操作成功', {time:1500,anim:6});\r\n");
                stringBuilder.Append("},\r\n");
                stringBuilder.Append("error: (xhr, status, error) => {\r\n");
                stringBuilder.Append("layer.msg('操作成功执行成功！ ', {time:3000,anim:6});\r\n");
                stringBuilder.Append("}\r\n");
                stringBuilder.Append("});\r\n");
                stringBuilder.Append("});\r\n");
                stringBuilder.Append("});\r\n");
                stringBuilder.Append("</script>\r\n");

                // Separate handler for a #get_keep input inside a .well-sm element that reads a
                // #page value. An empty value shows a tip; otherwise, after confirmation, it
                // navigates to a URL holding only the page number.
                stringBuilder.Append("<script>$('.well-sm input#get_keep').on('click', function() { var page = $('#page').val(); URL = '?page=' + page; if (!page) {  layer.tips('页码不能为空', '#page', { tips: [1, '#0FA6D8']}); return; } layer.confirm(\"确定\", { btn: ['确定', '取消']  ,shadeClose: true ,title: false }, function(){ self.location.href = URL;      });    });</script>");
            }
            else
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 处理表单
        /// <summary>
        /// Reads the operation, the comma-separated ids and the count from the posted form and runs
        /// one SQL statement over all the ids. The whole response is then {"Message": text}.
        /// </summary>
        public void Updatebbs(StringBuilder stringBuilder)
        {
            if (userVo.userid <= 0)
            {
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
                return;
            }
            // Remembers where this method's output starts, so only its own text becomes the JSON
            // message and not the header Page_Load already appended.
            int start = stringBuilder.Length;
            string value = Request.Form["mideria_words"];
            string uid = Request.Form["uid"];
            string[] uidArray = uid.Split(',');
            string class_select = Request.Form["class_select"];
            string myInputId = Request.Form["myInputId"];
            try
            {
                // A non-empty count must be an integer. An empty count passes this check, which
                // operation 1 allows because deletion never reads it.
                if (!string.IsNullOrEmpty(myInputId) && !int.TryParse(myInputId, out int number))
                {
                    stringBuilder.Append("数量必须是数字\r\n");
                }
                else if (int.TryParse(value, out int numericValue))
                {
                    string sql = "";
                    List<SqlParameter> parameters = new List<SqlParameter>();

                    // Adds one parameter per id that parses, named by its position; for example,
                    // 5,9 gives @id0=5 and @id1=9. Entries that are not numbers get no parameter.
                    for (int i = 0; i < uidArray.Length; i++)
                    {
                        if (int.TryParse(uidArray[i], out int id))
                        {
                            parameters.Add(new SqlParameter($"@id{i}", id));
                        }
                    }

                    // 1 deletes, and every other integer adds the count to book_click. int.Parse
                    // accepts a leading minus sign, so a negative count lowers the read counts.
                    switch (numericValue)
                    {
                        case 1:
                            sql = "DELETE FROM [wap_book] WHERE id IN (";
                            break;
                        default:
                            // book_click is cast to int before the addition. If any matched row
                            // holds a value that can't convert, the statement fails and the catch
                            // below reports the error.
                            sql = "UPDATE [wap_book] SET book_click = CAST(book_click AS int) + @mideriaNum WHERE id IN (";
                            parameters.Add(new SqlParameter("@mideriaNum", int.Parse(myInputId)));
                            break;
                    }
                    // Turns the parameter names into the IN list. For ids 5,9 the final text is
                    // ... WHERE id IN (@id0, @id1) AND [userid] = @siteid.
                    var idParameters = parameters.Take(uidArray.Length).Select(p => $"@{p.ParameterName.TrimStart('@')}").ToArray();
                    sql += string.Join(", ", idParameters);
                    sql += ") AND [userid] = @siteid";
                    // Rows change only when their userid column equals the current site id, so the
                    // affected count can be lower than the number of ids sent.
                    parameters.Add(new SqlParameter("@siteid", userVo.siteid.ToString()));

                    string connectionString = WapTool._ConnStr;
                    using (SqlConnection conn = new SqlConnection(connectionString))
                    {
                        conn.Open();
                        using (SqlCommand command = new SqlCommand(sql, conn))
                        {
                            command.Parameters.AddRange(parameters.ToArray());
                            int rowsAffected = command.ExecuteNonQuery();
                            stringBuilder.Append("操作成功，影响了" + rowsAffected + "行数据。\r\n");
                        }
                    }
                }
                else
                {
                    stringBuilder.Append("无效的kltool_words值\r\n");
                }
            }
            catch (Exception ex)
            {
                // Any failure, database errors included, becomes the message text rather than an
                // HTTP error, so the client's success callback is what displays it.
                stringBuilder.Append("<div class=\"error\"><strong>操作失败: 内部错误" + ex.Message + "</strong></div>\r\n");
            }
            // Takes only the text appended since start. For example, a builder of header length
            // 500 plus a 20-character result yields those last 20 characters.
            string result = stringBuilder.ToString(start, stringBuilder.Length - start);
            Response.Clear();
            Response.ContentType = "application/json";
            // JavaScriptStringEncode escapes quotes, backslashes and line breaks so the text fits
            // inside the JSON string literal.
            Response.Write("{\"Message\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(result) + "\"}");
            // Response.End stops the page here, so Page_Load's footer append and its
            // Response.Write never run for a bulk action.
            Response.End();
        }
        #endregion
        #region Header
        /// <summary>
        /// Appends the shared header with the current user id and the page title, and returns the
        /// same builder.
        /// </summary>
        private StringBuilder Header(StringBuilder stringBuilder)
        {
            stringBuilder.Append(Tools._Common.AuthName.Header(userVo.userid.ToString(), "文章管理"));
            return stringBuilder;
        }
        #endregion

    }
}
