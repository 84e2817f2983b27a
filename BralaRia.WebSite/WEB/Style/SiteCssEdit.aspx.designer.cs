namespace BralaRia.WebSite.WEB.Style
{
    public partial class SiteCssEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
