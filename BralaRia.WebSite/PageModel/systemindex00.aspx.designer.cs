namespace BralaRia.WebSite.PageModel
{
    public partial class systemindex00
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txt_typeid;

        protected global::System.Web.UI.WebControls.TextBox txt_typename;

        protected global::System.Web.UI.WebControls.Button bt_find;

        protected global::System.Web.UI.WebControls.Button Button6;

        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;

        protected global::System.Web.UI.WebControls.TextBox tb_page;

        protected global::System.Web.UI.WebControls.TextBox tb_pagecount;

        protected global::System.Web.UI.WebControls.Button bt_go;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
