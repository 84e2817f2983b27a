namespace BralaRia.WebSite.PageModel
{
    public partial class reads
    {
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
