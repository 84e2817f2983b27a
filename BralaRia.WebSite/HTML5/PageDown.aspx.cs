/*
 * Page class whose load handler does nothing; its public fields keep their empty initial values
 * here, and tositeid is static, so one value is shared by every request and every instance of the
 * page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using BralaRia.ClassManager;

namespace BralaRia.WebSite.HTML5
{
    public class PageDown : BasePage
    {
        protected HtmlForm form1;

        private string InstanceName = BralaRia.ClassManager.PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string INFO = "";
        /// <summary>
        /// 需要下行的SiteId
        /// </summary>
        public static string tositeid="";

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
