namespace BralaRia.WebSite.WEB.ModelFunction
{
    public partial class systemindex
    {
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button bt_New;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton Button1;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton Button2;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList2;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton Button3;

        protected global::System.Web.UI.WebControls.TextBox txtKeyword;

        protected global::System.Web.UI.WebControls.Button bt_find;

        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;

        protected global::System.Web.UI.WebControls.TextBox tb_page;

        protected global::System.Web.UI.WebControls.TextBox tb_pagecount;

        protected global::System.Web.UI.WebControls.Button bt_go;
    }
}
