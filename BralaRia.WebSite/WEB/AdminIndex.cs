/*
 * Admin start page that lets only manager levels 00 and 01 stay, sends anyone else to the login
 * page, and copies the base page title into strIndexTitle for the markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace BralaRia.WebSite.WEB
{
    public class AdminIndex : BasePage
    {
        public string strIndexTitle = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            

            if (ManagerLvl != "00" && ManagerLvl != "01")
            {
                // Response.Redirect ends the response here, so the title is only set for the
                // allowed levels.
                Response.Redirect("/admin/login.aspx");
            }
            strIndexTitle = strTitle;
        }
    }
}
