/*
 * Static data-access helpers for SQL Server. Each method opens its own connection from the shared
 * connection string, runs one or two commands, and closes the connection before returning. The
 * user lookups return counts or display strings; GetNickname runs two queries on one connection to
 * wrap the HTML-encoded nickname in an optional image and font color. The generic helpers run SQL
 * text supplied by the caller. The two paging methods first count every matching row and then
 * fetch one page into a QueryResult, whose TotalRecords can be passed to Pagination to render the
 * pager HTML.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;


using BralaRia.ClassManager.Tool;

namespace ToolBox.Mideria.Dal
{
    public class Mydal
    {
        /// <summary>
        /// Read once, when the class is first used. Every method builds its connection from this
        /// value, so a later change to WapTool._ConnStr is not picked up.
        /// </summary>
        private static readonly string connectionString = WapTool._ConnStr;

        /// <summary>
        /// 获取头像 - 直接调用 获取
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string GetHeadimg(string input)
        {
            // Only a non-empty value that starts with a digit gets the "bbs/head/" prefix, so
            // "12.gif" becomes "bbs/head/12.gif". Any other value, including null or empty, is
            // returned unchanged.
            if (!string.IsNullOrEmpty(input) && char.IsDigit(input[0]))
            {
                return "bbs/head/" + input;
            }
            else
            {
                return input;
            }
        }

        /// <summary>
        /// 获取昵称
        /// </summary>
        public static string GetNickname(string userid)
        {
            // Stays empty when no user row matches, so the caller gets an empty string.
            string nickname = "";
            // Holds the user's SessionTimeout column, which the second query below uses as the id
            // to look up in wap2_smallType.
            int SessionTimeout = 0;
            // True when the user's endTime is null or still in the future. It decides whether the
            // decoration query runs at all.
            bool sessionTimeout = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                string query = "SELECT nickname, SessionTimeout, endTime FROM [user] WHERE userid = @userid";
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("@userid", userid);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Encoding happens before any markup is added, so only the stored
                            // nickname text is escaped and the img and font tags built below stay
                            // as HTML.
                            nickname = System.Web.HttpUtility.HtmlEncode(reader["nickname"].ToString());
                            // A DBNull endTime becomes null through the as-cast, and the next line
                            // treats null as no expiry.
                            DateTime? endTime = reader["endTime"] as DateTime?;
                            // For example, an endTime of yesterday gives false, so the plain
                            // encoded nickname is returned without any decoration.
                            sessionTimeout = (!endTime.HasValue || endTime > DateTime.Now);

                            if (sessionTimeout)
                            {
                                SessionTimeout = Convert.ToInt32(reader["SessionTimeout"]);
                            }
                        }
                    }
                }

                // This runs after the first reader has been disposed, because by default a
                // connection cannot have two open readers at once.
                if (sessionTimeout)
                {
                    string querySub = "SELECT subclassName FROM [wap2_smallType] WHERE id = @id";
                    using (SqlCommand subCommand = new SqlCommand(querySub, connection))
                    {
                        subCommand.Parameters.AddWithValue("@id", SessionTimeout);
                        using (SqlDataReader readerSub = subCommand.ExecuteReader())

                        {
                            if (readerSub.Read())
                            {
                                string subCommandResult = readerSub["subclassName"].ToString();
                                // subclassName is split as text before the first '#' (an image
                                // path) and text after it. The first '_'-separated piece of that
                                // second part is a font color. For example, "/img/v.gif#FF0000_x"
                                // yields an img of /img/v.gif and the color #FF0000.
                                string[] colors = subCommandResult.Split('#');// 一阶分割符
                                // With no '#' in the value, colorsTow is empty and no font tag is
                                // written.
                                string[] colorsTow = colors.Length > 1 ? colors[1].Split('_') : new string[0];
                                string mapPath = System.Web.HttpContext.Current.Server.MapPath("~");
                                StringBuilder Sb = new StringBuilder();
                                // Split always returns at least one element, so colors[0] exists.
                                // The img tag is written only if that path, appended to the site's
                                // physical root, is an existing file.
                                if (colors.Length > 0 && System.IO.File.Exists(mapPath + colors[0]))
                                {
                                    Sb.AppendFormat("<img src=\"{0}\">", colors[0]);
                                }
                                // The opening and closing font tags use the same test, so they
                                // always come in pairs.
                                if (colorsTow.Length > 0)
                                {
                                    Sb.AppendFormat("<font color=\"#{0}\">", colorsTow[0]);
                                }
                                Sb.Append(nickname);
                                if (colorsTow.Length > 0)
                                {
                                    Sb.Append("</font>");
                                }
                                nickname = Sb.ToString();
                            }
                        }
                    }
                }
            }

            return nickname;
        }


        /// <summary>
        /// Returns the number of mideria_admin rows for uid, which is 0 when there is no match. It
        /// also returns 0 when opening or querying throws, because the exception is caught and only
        /// written to the console.
        /// </summary>
        public static int Admin_is_cunzai(string uid)//判断是否为管理员
        {
            int count = 0;
            string strSql = "SELECT COUNT(*) FROM [dbo].[mideria_admin] WHERE [userid] = @UserId";

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // 使用 SqlCommand 而不是 SqlDataAdapter
                SqlCommand command = new SqlCommand(strSql, connection);
                command.Parameters.AddWithValue("@UserId", uid);

                try
                {
                    connection.Open();

                    // ExecuteScalar 返回查询执行后第一行第一列的值
                    count = (int)command.ExecuteScalar();

                    // 如果 count 大于 0，表示有匹配的记录
                }
                catch (Exception ex)
                {
                    // 处理异常
                    Console.WriteLine("Error: " + ex.Message);
                }
                // 连接将在 using 块的末尾自动关闭
            }
            return count;
        }


        /// <summary>
        /// Counts messages addressed to uid with isnew = 1. Unlike Admin_is_cunzai, errors
        /// propagate to the caller.
        /// </summary>
        public static int Admin_is_message(string uid)
        {
            int count = 0;

            string strSql = "select COUNT(*) from [dbo].[wap_message] where [isnew] = 1 and [touserid] = @UserId";


            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand command = new SqlCommand(strSql, connection);
                command.Parameters.AddWithValue("@UserId", uid);

                connection.Open();

                count = (int)command.ExecuteScalar();


            }
            return count;
        }

        /// <summary>
        /// Counts [user] rows with this userid, so 0 means no such user.
        /// </summary>
        public static int Admin_is_user(string uisd)
        {
            int count = 0;
            string strSql = "select COUNT(*) from [dbo].[user] where [userid] = @UserId";


            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand command = new SqlCommand(strSql, connection);
                command.Parameters.AddWithValue("@UserId", uisd);
                connection.Open();
                count = (int)command.ExecuteScalar();
            }
            return count;
        }

        /// <summary>
        /// Counts user_lock rows whose lockuserid matches. Any result above 0 means at least one
        /// lock entry exists.
        /// </summary>
        public static int User_is_lock(string uisd)
        {
            int count = 0;

            string strSql = "select COUNT(*) from [dbo].[user_lock] where [lockuserid] = @UserId";


            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand command = new SqlCommand(strSql, connection);
                command.Parameters.AddWithValue("@UserId", uisd);
                connection.Open();
                count = (int)command.ExecuteScalar();
            }
            return count;
        }


        /// <summary>
        /// 判断sql是否执行成功
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>成功：true / 失败： false</returns>
        public static bool Execsql(string sql)
        {
            // Runs the given SQL text with no parameters and reports whether at least one row was
            // affected. Statements that affect no rows yield false, as do statements for which
            // ExecuteNonQuery returns -1.
            int cont = 0;
            using (SqlConnection connect = new SqlConnection(connectionString))
            {
                using (SqlCommand Command = new SqlCommand(sql, connect))
                {
                    connect.Open();
                    cont = Command.ExecuteNonQuery();
                }
            }
            return cont > 0;
        }

        /// <summary>
        /// Deletes from mideria_admin only the rows where both userid and id match, and returns the
        /// affected count, which is 0 when nothing matched.
        /// </summary>
        public static int Delid(string uids, string id)//管理员删除权限
        {
            int conts = 0;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                string Delid = "delete from [mideria_admin] where userid= @UId and id = @Id";
                using (SqlCommand Command = new SqlCommand(Delid, conn))
                {
                    Command.Parameters.AddWithValue("@UId", uids);
                    Command.Parameters.AddWithValue("@Id", id);
                    conts = Command.ExecuteNonQuery();
                }
            }
            return conts;

        }

        /// <summary>
        /// gg专用 开始查看值 可传递 0
        /// </summary>
        /// <param name="sql">sql</param>
        /// <param name="Parameters">Parameters</param>
        /// <returns>结果</returns>
        public static int ExecuteNonQuery(string sql, params SqlParameter[] Parameters)
        {
            // Returns the affected row count from ExecuteNonQuery, which is -1 for statements
            // other than INSERT, UPDATE and DELETE.
            int cont = 0;
            // 创建 SQL 连接和命令
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    // The caller's SqlParameter objects are attached to this command's parameter
                    // collection as they are.
                    command.Parameters.AddRange(Parameters);
                    // 执行 SQL 命令
                    cont = command.ExecuteNonQuery();
                }

            }

            return cont;
        }

        /// <summary>
        /// 获取某个单列的值
        /// </summary>
        /// <param name="sql">sql</param>
        /// <param name="Parameters">Parameters</param>
        /// <returns></returns>
        public static string GetOneData(string sql, params SqlParameter[] Parameters)
        {
            // Stays empty when the query returns no rows.
            string res = "";
            // 创建 SQL 连接和命令
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {

                    command.Parameters.AddRange(Parameters);
                    // 执行 SQL 命令
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            // Every row is read and each one overwrites res, so with several rows
                            // the first column of the last row wins. A NULL value becomes an empty
                            // string through DBNull.ToString.
                            while (reader.Read())
                            {
                                res = reader[0].ToString();
                            }
                        }
                    }
                }
            }
            return res;
        }


        /// <summary>
        /// 获取列表分页 参数化查询 0
        /// </summary>
        /// <param name="table">表名</param>
        /// <param name="Fields">查询的列名</param>
        /// <param name="sqlwhere">查询条件</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">页码大小</param>
        /// <param name="sortField">排序</param>
        /// <param name="sortOrder">排序方式 0 :升序 1:降序</param>
        /// <returns>分页查询结果</returns>
        public static QueryResult getlistpage(string table, string Fields, string sqlwhere = "1=1", int currentPage = 1, int pageSize = 10, string sortField = "", int sortOrder = 0)
        {
            // 确定排序方式
            string sortOrderString = sortOrder == 0 ? "ASC" : "DESC";
            // An empty sortField becomes the literal 1, meaning the first selected column. The
            // ORDER BY clause that OFFSET/FETCH requires is therefore always present.
            sortField = sortField != "" ? sortField : "1";
            // An empty condition becomes 1=1 so the WHERE clause stays valid.
            sqlwhere = sqlwhere == "" ? "1=1" : sqlwhere;
            // 构建基础查询
            string baseQuery = $"SELECT {Fields} FROM {table} WHERE {sqlwhere}";

            // 添加排序信息
            string sortOrderClause = sortField != "" ? $" order by {sortField} {sortOrderString}" : "";

            // 创建一个列表来存储查询结果
            List<DataRow> dataList = new List<DataRow>();
            int totalCount = 0;

            // 创建 SQL 连接和命令
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                // 计算总数
                string countQuery = $"SELECT COUNT(*) FROM ({baseQuery}) AS TotalCount";
                // The count wraps the unpaged query as a derived table, so TotalRecords covers all
                // matching rows, not just this page.
                using (SqlCommand countCommand = new SqlCommand(countQuery, connection))
                {
                    totalCount = (int)countCommand.ExecuteScalar();
                }

                // 计算偏移量
                int offset = (currentPage - 1) * pageSize;

                // 构建分页查询
                string paginatedQuery = $"{baseQuery} {sortOrderClause} OFFSET @Offset ROWS FETCH NEXT @FetchSize ROWS ONLY";
                // OFFSET is zero-based: page 3 with size 10 skips 20 rows and returns rows 21–30.
                // A page past the end returns an empty list while TotalRecords still holds the
                // full count. Only offset and size are passed as parameters; table, fields,
                // condition and sort text are part of the SQL text.
                using (SqlCommand command = new SqlCommand(paginatedQuery, connection))
                {
                    command.Parameters.AddWithValue("@Offset", offset);
                    command.Parameters.AddWithValue("@FetchSize", pageSize);

                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();
                        adapter.Fill(dataTable);
                        // AsEnumerable yields the DataTable's own rows, so the returned DataRows
                        // remain attached to that table.
                        dataList.AddRange(dataTable.AsEnumerable());
                    }
                }
            }

            // 返回 QueryResult 结构体
            return new QueryResult
            {
                DataList = dataList,
                TotalRecords = totalCount
            };
        }

        /// <summary>
        /// 用于分页查询结果的结构体
        /// </summary>
        public class QueryResult
        {
            /// <summary>
            /// Holds only the rows of the requested page.
            /// </summary>
            public List<DataRow> DataList { get; set; }
            /// <summary>
            /// Count of all rows matching the condition. Pagination uses it to compute the number
            /// of pages.
            /// </summary>
            public int TotalRecords { get; set; }
        }

        /// <summary>
        /// 分快的分页方式
        /// </summary>
        /// <param name="table"></param>
        /// <param name="Fields"></param>
        /// <param name="sqlwhere"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortField"></param>
        /// <param name="sortOrder"></param>
        /// <returns></returns>
        public static QueryResult Getlistpage2(string table, string Fields, string sqlwhere = "1=1", int currentPage = 1, int pageSize = 10, string sortField = "", int sortOrder = 0)
        {

            StringBuilder sql = new StringBuilder();
            StringBuilder pageSql = new StringBuilder();

            // 确定排序方式
            string sortOrderString = sortOrder == 0 ? "DESC" : "ASC";

            // Unlike getlistpage, a sortOrder of 0 means DESC here and the default sort column is
            // id. The same arguments can therefore order rows differently in the two methods.
            sortField = sortField != "" ? sortField : "id";//默认id shotField
            sqlwhere = sqlwhere == "" ? "1=1" : sqlwhere;
            sql.AppendLine("SELECT");
            sql.AppendLine(" " + Fields);
            sql.AppendLine(" FROM");
            sql.AppendLine(" " + table);
            sql.AppendLine(" WHERE");
            // This unpaged query is used only inside the count query below.
            sql.AppendLine(" " + sqlwhere);//"1=1 order by id desc"
            // 创建一个列表来存储查询结果
            List<DataRow> dataList = new List<DataRow>();
            int totalCount = 0;

            // 创建 SQL 连接和命令
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                // 计算总数
                string countQuery = $"SELECT COUNT(*) FROM ({sql}) AS TotalCount";
                using (SqlCommand countCommand = new SqlCommand(countQuery, connection))
                {
                    totalCount = (int)countCommand.ExecuteScalar();
                }

                // 计算偏移量
                int offset = (currentPage - 1) * pageSize + 1;
                // RowNum is 1-based, so page n covers rows (n-1)*size+1 through n*size. For
                // example, page 3 with size 10 gives rows 21–30.
                int Fetch = currentPage * pageSize;
                // When that end row exceeds the total and rows remain, the end is cut to the
                // total: page 3, size 10, total 25 gives 21–25. When no rows remain, the range
                // resets to the first page: page 5, size 10, total 25 gives 1–10. An out-of-range
                // page therefore returns the first page's rows.
                if (currentPage * pageSize > totalCount)//判断是不是最后一夜
                {
                    if ((totalCount - (currentPage - 1) * pageSize) > 0)//是否只要一页
                    {
                        Fetch = totalCount;
                    }
                    else
                    {
                        offset = 1;
                        Fetch = pageSize;
                    }

                }
                // 构建分页查询
                pageSql.AppendLine("WITH OrderedResults AS (");
                pageSql.AppendLine("SELECT");
                // The WHERE condition is applied before numbering, so RowNum counts only matching
                // rows in the requested sort order. Each result row also carries a RowNum column
                // ahead of the requested fields.
                pageSql.AppendLine("ROW_NUMBER() OVER (ORDER BY " + sortField + " " + sortOrderString + ") AS RowNum , " + Fields);
                pageSql.AppendLine(" FROM");
                pageSql.AppendLine(" " + table);
                pageSql.AppendLine(" WHERE");
                pageSql.AppendLine(" " + sqlwhere);//"1=1 order by id desc"
                pageSql.AppendLine(")");
                // BETWEEN is inclusive at both ends, so both the offset row and the fetch row are
                // returned.
                pageSql.AppendLine("SELECT * FROM OrderedResults WHERE RowNum BETWEEN @Offset AND @FetchSize");
                using (SqlCommand command = new SqlCommand(pageSql.ToString(), connection))
                {
                    command.Parameters.AddWithValue("@Offset", offset);
                    command.Parameters.AddWithValue("@FetchSize", Fetch);

                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();
                        adapter.Fill(dataTable);
                        dataList.AddRange(dataTable.AsEnumerable());
                    }
                }
            }
            // 返回 QueryResult 结构体
            return new QueryResult
            {
                DataList = dataList,
                TotalRecords = totalCount
            };
        }


        /// <summary>
        /// 创建分页控件
        /// </summary>
        /// <param name="str">东模式1</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">页面大小</param>
        /// <param name="total">总量</param>
        /// <param name="link">路由地址</param>
        /// <returns>string</returns>
        public static string Pagination(int str, int currentPage, int pageSize, int total, string link)
        {
            // This is ceiling division: a total of 25 with size 10 gives 3 pages. With one page or
            // fewer, an empty string is returned. pageSize must be above 0 because it is a
            // divisor.
            int totalPages = (total + pageSize - 1) / pageSize;
            StringBuilder page = new StringBuilder();
            if (totalPages > 1)
            {
                //参数
                int prev = currentPage > 1 ? currentPage - 1 : 1;
                int next = currentPage < totalPages ? currentPage + 1 : totalPages;

                //分页


                page.Append("<ul class=\"pager list-group-item\">");
                //输入分页跳转
                if (str == 1)
                {
                    // Mode 1 adds a jump form. Every query parameter in link except page is copied
                    // into a hidden input, so submitting keeps the other parameters and the typed
                    // value supplies page.
                    page.Append("<div class=\"well well-sm\">");
                    page.Append("<center>");
                    page.Append(String.Format("{0}/{1}页 每页{2} 共{3}", currentPage, totalPages, pageSize, total));
                    //link
                    string[] hiddenInputs = link.Replace("?", "").Split('&');
                    //遍历数组，生成隐藏输入框
                    foreach (string input in hiddenInputs)
                    {
                        // A pair without '=' gets an empty value. A trailing "page" with no value
                        // is skipped by the name check below.
                        string[] strings = input.Split('=');
                        if (!string.IsNullOrEmpty(strings[0]) && strings[0] != "page")
                        {
                            string name = strings[0];
                            string value = strings.Length > 1 ? strings[1] : "";
                            page.Append("<input name=\"" + name + "\" type=\"hidden\" value=\"" + value + "\">");
                        }
                    }
                    page.Append("<input id=\"page\" name=\"page\" type=\"text\" value=\"\" size=\"2\" style=\"width: 30px; height: 25px;\">");
                    page.Append("<input type=\"submit\" id=\"get_keep\" value=\"确定\">");
                    page.Append("</center>");
                    page.Append("</div>");
                }

                if (currentPage > 1)
                {
                    // Each link appends '=' and a number to link, so link is expected to end with
                    // the page parameter name. For example, "list.aspx?id=5&page" yields
                    // "list.aspx?id=5&page=2".
                    page.Append("<li class=\"previous\"><a href=\"" + link + "=1\"><<</a></li> ");
                    page.Append("<li class=\"\"><a href=\"" + link + "=" + prev + "\"><</a></li>");
                }
                else
                {
                    page.Append("<ul class=\"pager\">");
                    page.Append("<li class=\"previous disabled\"><a><<</a></li>");
                    page.Append("<li class=\"disabled\"><a><</a></li>");
                }
                //显示跳转
                page.Append("<li class=\"disabled\"><a><small><font style=\"font-size:12px;color:red\">(" + currentPage.ToString() + " / " + totalPages.ToString() + " " + total.ToString() + ")</font></small></a></li>");
                //显示上下区域
                if (currentPage >= 1 && currentPage < totalPages)
                {
                    page.Append("<li class=\"\"><a href=\"" + link + "=" + next + "\">></a></li> ");
                    page.Append("<li class=\"next\"><a href=\"" + link + "=" + totalPages + "\">>></a></li>");
                    page.Append("</ul>");
                }
                else
                {
                    page.Append("<li class=\"disabled\"><a>></a></li>");
                    page.Append("<li class=\"next disabled\"><a>>></a></li>");
                }
                page.Append("</ul>");

                return page.ToString();
            }
            return "";
        }

    }
}
