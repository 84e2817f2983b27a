/*
 * Page class whose load handler does nothing; its public fields only carry values to the page
 * markup.
 */
#region
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using BralaRia.ClassManager.Model;
#endregion

namespace BralaRia.WebSite.WEB
{
    public class PageDown : BasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
        private string InstanceName = BralaRia.ClassManager.PubConstant.GetAppString("InstanceName");
        public string domain              = "";
        public string loadpagetime        =  "";
        public string INFO = "";//提示的信息
        
         /// <summary>
         /// Static, so one value is shared by every request in the application rather than kept per
         /// page.
         /// </summary>
         public static string tositeid = "";
    }
}
