namespace BralaRia.WebSite.PageModel
{
    public partial class addPath01
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox tb_typename;
        protected global::System.Web.UI.WebControls.DropDownList ddl_type;
        protected global::System.Web.UI.WebControls.TextBox tb_remark;
        protected global::System.Web.UI.WebControls.TextBox tb_rank;
        protected global::System.Web.UI.WebControls.Button bt_ok;
        protected global::System.Web.UI.WebControls.Button bt_return;
    }
}
