/*
 * On the first request, calls GetDomainName and discards the result, using the call only to detect
 * failure. If it throws, a generic message is written and Response.End stops the rest of the page.
 * Postbacks skip the check.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;

namespace BralaRia.WebSite.HTML5
{
    public partial class Top : BralaRia.WebSite.HTML5.BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    string str=GetDomainName();
                }
                catch (Exception)
                {
                    Response.Write("An error occurred while loading the page.");
                    Response.End();
                }
            }
        }
    }
}
