/*
 * Code-behind of a page whose load handler does nothing. It derives from System.Web.UI.Page, not
 * BasePage, so no manager level check or site data from BasePage applies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
namespace BralaRia.WebSite.HTML5.Style
{
    public partial class daoRu : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
          
        }
    }
}
