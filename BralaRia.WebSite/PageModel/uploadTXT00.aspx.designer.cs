namespace BralaRia.WebSite.PageModel
{
    public partial class uploadTXT00
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button bt_ok;
        protected global::System.Web.UI.WebControls.Button bt_return;
    }
}
