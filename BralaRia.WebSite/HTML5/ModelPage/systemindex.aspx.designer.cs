namespace BralaRia.WebSite.HTML5.ModelPage
{
    public partial class systemindex
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
