using System;
using System.Web.UI;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;

namespace BralaRia.WebSite
{
    /// <summary>
    /// The member login the ToolBox sends to (/WapLogin.aspx?siteid=N&amp;backurl=...): checks a member's
    /// id or username and password against [user] of the site and keeps the member in the session
    /// (Cache:UserId, Cache:SiteId, Cache:ManagerLvl), which PageWap and BasePage read.
    /// </summary>
    public class WapLogin : Page
    {
        public string siteid = "";
        public string backurl = "";
        public string username = "";
        public string ERROR = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            siteid = Request.Form["siteid"] ?? Request.QueryString["siteid"] ?? "";
            backurl = Request.QueryString["backurl"] ?? "";
            if (Request.HttpMethod != "POST")
            {
                return;
            }
            username = (Request.Form["username"] ?? "").Trim();
            string password = Request.Form["password"] ?? "";
            if (!WapTool.IsNumeric(siteid))
            {
                ERROR = "请输入网站ID！";
                return;
            }
            if (username == "" || password == "")
            {
                ERROR = "请输入ID或用户名和密码！";
                return;
            }
            user_BLL bll = new user_BLL(PubConstant.GetAppString("InstanceName"));
            user_Model user = null;
            if (WapTool.IsNumeric(username))
            {
                user = bll.GetPassFormID(long.Parse(siteid), long.Parse(username));
            }
            if (user == null)
            {
                user = bll.GetPassFormUsername(long.Parse(siteid), username);
            }
            if (user == null || !string.Equals(user.password, PubConstant.md5(password), StringComparison.OrdinalIgnoreCase))
            {
                ERROR = "ID或用户名或密码错误！";
                return;
            }
            if (user.LockUser == 1)
            {
                ERROR = "此ID已被锁定！";
                return;
            }
            Session["Cache:UserId"] = user.userid.ToString();
            Session["Cache:SiteId"] = siteid;
            Session["Cache:ManagerLvl"] = user.managerlvl;
            Response.Redirect(NextUrl());
        }

        /// <summary>
        /// Where a member goes once logged in: the backurl when it is a path of this site, else the
        /// ToolBox home of the site.
        /// </summary>
        protected virtual string NextUrl()
        {
            if (backurl.StartsWith("/") && !backurl.StartsWith("//") && !backurl.StartsWith("/\\"))
            {
                return backurl;
            }
            return "/" + PubConstant.GetAppString("KL_ToolBox_Path") + "/Index.aspx?siteid=" + siteid;
        }
    }
}
