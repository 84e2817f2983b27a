/*
 * Code-behind for a page whose load handler does nothing, so the page renders only its markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BralaRia.Web.HTML5.EditPage
{
    public class SaveModulesTest :System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
