namespace BralaRia.WebSite.WEB.ModelFunction
{
    public partial class systemmodel
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tb_typename;

        protected global::System.Web.UI.WebControls.TextBox tb_rank;

        protected global::System.Web.UI.WebControls.Button bt_save;

        protected global::System.Web.UI.WebControls.Button bt_return;

        protected global::System.Web.UI.WebControls.DataList DataList1;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
