/*
 * Answers a check-in status request: for a logged-in user and no action, it counts that user's
 * wap_qiandao rows for the current site dated today. The count is written back as a small JSON
 * object.
 */
using System;
using System.Data.SqlClient; // 添加该命名空间以调用 SqlParameter
using System.Dynamic;
using System.Text;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Tool;
using BralaRia.WebSite;
using ToolBox.Mideria.Dal;
using System.Web;



namespace ToolBox.Tools.user
{
    public class QianDao : PageWap
    {
        // 定义数据库连接字符串，从配置文件中获取数据库连接信息
        private static readonly string connectionString = WapTool._ConnStr;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a request without action is handled. Any other value gets an empty response.
            string action = Request.QueryString["action"];
            if (string.IsNullOrEmpty(action))
            {
                Main();
            }
        }
        public void Main()
        {
            if (userVo.userid > 0)
            {
                StringBuilder sb = new StringBuilder();
                int recordCount = 0;
                // Casting both sides to DATE counts only today's rows by the database server's
                // clock, whatever their time of day.
                string queryString = @"SELECT COUNT(*) AS RecordCount FROM wap_qiandao WHERE userid = @UserId AND siteid = @SiteId AND CAST(date AS DATE) = CAST(GETDATE() AS DATE)";
                // The query is parameterised with the user id and the site id.
                string countStr = Mydal.GetOneData(queryString,
                    new SqlParameter("@UserId", userVo.userid),
                    new SqlParameter("@SiteId", userVo.siteid)
                );
                recordCount = int.Parse(countStr);
                if (int.TryParse(countStr, out recordCount))
                {
                    // For example, one check-in today gives {"status":"success","message":"1"}.
                    sb.Append("{\"status\":\"success\",\"message\":\"" + recordCount.ToString() + "\"}");
                }
                else
                {
                    sb.Append("{\"status\":\"success\",\"message\":\"Failed to parse record count.\"}");
                    Console.WriteLine("");
                }
                // Users who are not logged in get neither this content type nor a body.
                HttpContext.Current.Response.ContentType = "application/json";
                HttpContext.Current.Response.Write(sb.ToString());
            }
        }
    }
}
