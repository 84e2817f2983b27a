/*
 * Lists system ModelFunc records (issystem=1) in a paged, sortable grid, filtered by an optional
 * numeric typeid and a keyword. A first load checks the manager level, fills the category
 * dropdown, binds the grid and preselects the requested category. Every request rebuilds the
 * category tree script and then runs the CommandType action; del, edit and tranfer each check
 * level 00 and act on the comma-separated IDs in hidHangBiaoShis. bindData reloads the grid using
 * the sort column and direction that DataGrid1_SortCommand keeps in ViewState. The pager and the
 * page boxes set CurrentPageIndex and PageSize.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Schema;
using System.Xml.Xsl;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.WebSite.ExUtility;
using Wuqi.Webdiyer;


namespace BralaRia.WebSite.WEB.ModelFunction
{
    public partial class systemindex : BasePage
    {
        string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string typeid = "";
        public string classid = "";
        /// <summary>
        /// Starts empty on each request, so bindData rebuilds the filter unless something earlier
        /// in the same request has set it.
        /// </summary>
        public string strWhere = "";

        /// <summary>
        /// Tree script holding one d.add call per category, rebuilt by LoadTree.
        /// </summary>
        public string strJavascript = "";

        public string strCommandType = "";
        public string strCommandResult = "";

        public string strHangBiaoShi = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime dt1 = DateTime.Now;
            strCommandType = GetRequestValue("CommandType");
            typeid = GetRequestValue("typeid");
            classid = GetRequestValue("classid");

            // A typeid that WapTool.IsNumeric rejects becomes empty, which means no category
            // filter.
            if (!WapTool.IsNumeric(typeid)) typeid = "";

            if (!Page.IsPostBack)
            {
                CheckManagerLvl("01");
                selLoadTree();
                bindData();
                if (typeid != "")
                {
                    try 
                    {
                        // Setting a value that is not in the list throws; the empty catch keeps
                        // the first item selected.
                        DropDownList2.SelectedValue = typeid; 
                    }
                    catch (Exception) 
                    { 
                    }
                }
            }
            // Runs on postbacks too, because strJavascript is not kept between requests.
            LoadTree();
            // Commands run after the first bind, so del and tranfer rebind the grid themselves;
            // myitem is accepted but does nothing.
            switch (strCommandType.ToLower())
            {
                case "del":
                    strCommandResult = DeleteRecords();
                    break;
                case "edit":
                    strCommandResult = EditRecords();
                    break;
                case "tranfer":
                    strCommandResult = TranRecords();
                    break;
                case "myitem":

                    break;
            }
            domain = Domain;

            DateTime dt2 = DateTime.Now;
            TimeSpan ts = dt2.Subtract(dt1);
            loadpagetime = ts.TotalMilliseconds.ToString();

        }

        private void bindData()
        {
            if (strWhere == "")
            {
                strWhere = " issystem=1 ";

                if (typeid != null && typeid != "")
                {
                    strWhere += " and typeid ='" + typeid + "'";
                }

                if (txtKeyword.Text.Trim() != "")
                {
                    // Single quotes in the ToHtm-escaped keyword are doubled before it goes into
                    // the two LIKE patterns, which match on title or content.
                    strWhere += " and (htmltitle like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%' or htmlcontent like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%') ";
                }
            }
            string orderby = "id";
            // Defaults to sorting by id with direction 1. The default direction is stored in
            // ViewState so the sort handler has a value to flip.
            string orderByType = "1";

            if (this.ViewState["OrderColunmName"] != null && this.ViewState["OrderColunmName"].ToString() != "")
            {
                orderby = this.ViewState["OrderColunmName"].ToString();
            }

            if (this.ViewState["OrderType"] != null && this.ViewState["OrderType"].ToString() != "")
            {
                orderByType = this.ViewState["OrderType"].ToString();
            }
            else
            {
                this.ViewState["OrderType"] = orderByType;
            }

            wap3_ModelFunc_BLL bll = new wap3_ModelFunc_BLL(InstanceName);
            // The total is counted with the same filter and passed to both the pager and GetList,
            // so the page count and rows agree.
            int RecordCount = bll.GetListCount(strWhere);
            AspNetPager1.RecordCount = RecordCount;
            // PageSize is a string kept by the base page; bt_go_Click updates it so this line
            // keeps a new size.
            AspNetPager1.PageSize = Convert.ToInt32(PageSize);
            DataGrid1.DataSource = bll.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere, "", orderby, RecordCount, Convert.ToInt32(orderByType));
            DataGrid1.DataBind();
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();

        }
        /// <summary>
        /// 删除 相应模块的html内容数据
        /// </summary>
        private string DeleteRecords()
        {
            // The IDs are deleted in the posted order. The first failure stops the loop, keeps
            // earlier deletions and returns that message. An empty hidHangBiaoShis deletes
            // nothing, and the grid is rebound either way.
            CheckManagerLvl("00");

            string strDelresult = "";

            wap3_ModelFunc_BLL bll = new wap3_ModelFunc_BLL(InstanceName);
            string hidHangBiaoShis = GetRequestValue("hidHangBiaoShis");

            //以逗号为分割符号把所有要删除的项目的标识ID装户在数组之中
            if (hidHangBiaoShis != "")
            {
                String[] aHangBiaoShisItems = hidHangBiaoShis.Split(',');
                if (aHangBiaoShisItems != null && aHangBiaoShisItems.Length > 0)
                {
                    for (int i = 0; i < aHangBiaoShisItems.Length; i++)
                    {
                        try
                        {
                            bll.Delete(Convert.ToInt64(aHangBiaoShisItems[i]));
                        }
                        catch (Exception ex)
                        {
                            strDelresult = ex.Message;
                            break;
                        }
                    }
                }
            }
            bindData();

            return strDelresult;
        }
        /// <summary>
        /// 跳转到编辑界面
        /// </summary>
        private string EditRecords()
        {
            string strDelresult = "";
            CheckManagerLvl("00");
            try
            {
                string hidHangBiaoShis = GetRequestValue("hidHangBiaoShis");
                if (hidHangBiaoShis != "")
                {
                    // The whole hidHangBiaoShis value becomes the id parameter, so with several
                    // checked rows the edit page receives the comma-joined list.
                    Response.Redirect("/web/EditPage/EditSysFunc.aspx?typeid=" + typeid + "&id=" + hidHangBiaoShis);
                }
            }
            catch (Exception ex)
            {
                strDelresult = ex.Message;
            }
            return strDelresult;
        }
        /// <summary>
        /// 转移到新类型(核心模块)
        /// </summary>
        private string TranRecords()
        {
            CheckManagerLvl("00");
            string strDelresult = "";
            int TranCount = 0;
            wap3_ModelFunc_BLL bll = new wap3_ModelFunc_BLL(InstanceName);

            string hidHangBiaoShis = GetRequestValue("hidHangBiaoShis");

            if (hidHangBiaoShis != "")
            {
                String[] aHangBiaoShisItems = hidHangBiaoShis.Split(',');
                if (aHangBiaoShisItems != null && aHangBiaoShisItems.Length > 0)
                {
                    // One connection is opened and closed around each update by the finally block,
                    // so each ID is a separate statement. If the dropdown still shows its blank
                    // first item, Convert.ToInt64 throws on the first ID and the loop stops.
                    SqlConnection sqlConn = new SqlConnection(PubConstant.GetConnectionString(InstanceName));

                    for (int i = 0; i < aHangBiaoShisItems.Length; i++)
                    {
                        try
                        {
                            // 更新记录所属的分类
                            StringBuilder tblStrBldr = new StringBuilder();
                            tblStrBldr.Append("update wap3_ModelFunc set typeid=@typeid where id=@id");

                            SqlCommand db_command = new SqlCommand(tblStrBldr.ToString(), sqlConn);
                            db_command.Parameters.AddWithValue("@typeid", Convert.ToInt64(DropDownList2.SelectedItem.Value));
                            db_command.Parameters.AddWithValue("@id", Convert.ToInt64(aHangBiaoShisItems[i]));
                            sqlConn.Open();
                            db_command.ExecuteNonQuery();

                            TranCount++;
                            // The text is rewritten on each pass: with 5 IDs it reads 1 and 4
                            // after the first update and 5 and 0 after the last.
                            strDelresult = "成功转移 " + TranCount.ToString() + "条记录,已存在" + Convert.ToString(aHangBiaoShisItems.Length - TranCount) + "条！";
                        }
                        catch (Exception ex)
                        {
                            strDelresult = ex.Message;
                            break;
                        }
                        finally
                        {
                            sqlConn.Close();
                        }
                    }
                }
            }
            if (strDelresult != "")
            {
                // Any result, success or failure, is shown in a message box and also returned.
                MessageBox.Show(this, strDelresult);
            }
            bindData();

            return strDelresult;
        }
        /// <summary>
        /// 加载树形分类菜单
        /// </summary>
        private void LoadTree()
        {
            string strWhere = " systype='ModelFunc' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);

            DataSet ds = bll.GetList(strWhere);
            StringBuilder sbTreeUrl = new StringBuilder();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Each category becomes a root node (parent '0') linking back to this page with
                // its typeid. classid is URL-encoded and then JavaScript-escaped because it sits
                // inside a quoted script string.
                sbTreeUrl.Append("d.add('" + dr["typeid"].ToString() + "','0','" + dr["typename"].ToString() + "','systemindex.aspx?typeid=" + dr["typeid"].ToString() + "&classid=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(classid)) + "');\n");
            }
            strJavascript = sbTreeUrl.ToString();


        }
        /// <summary>
        /// 搜索按钮
        /// </summary>
        protected void bt_find_Click(object sender, EventArgs e)
        {
            // An empty keyword only shows a message. Otherwise the search builds its own filter
            // with the default sort (id, direction 1), ignores the ViewState sort, and binds the
            // grid directly, because postbacks do not bind in Page_Load.
            if (txtKeyword.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入需要查询的内容！");
            }
            else
            {
                strWhere = " issystem=1 ";
                string orderby = "id";
                string orderByType = "1";

                if (typeid != null && typeid != "")
                {
                    strWhere += " and typeid ='" + typeid + "'";
                }
                strWhere += " and (htmltitle like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%' or htmlcontent like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%') ";
                wap3_ModelFunc_BLL bll = new wap3_ModelFunc_BLL(InstanceName);
                int RecordCount = bll.GetListCount(strWhere);
                AspNetPager1.RecordCount = RecordCount;
                AspNetPager1.PageSize = Convert.ToInt32(PageSize);
                DataGrid1.DataSource = bll.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere, "", orderby, RecordCount, Convert.ToInt32(orderByType));
                DataGrid1.DataBind();
                tb_pagecount.Text = AspNetPager1.PageSize.ToString();
                tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();
            }


        }
        /// <summary>
        /// 新增按钮
        /// </summary>
        protected void bt_New_Click(object sender, EventArgs e)
        {
            Response.Redirect("/web/EditPage/EditSysFunc.aspx?typeid=" + typeid + "&id=");
        }

        protected void AspNetPager1_PageChanged(object src, PageChangedEventArgs e)
        {
            // Paging goes through bindData, which rebuilds the filter from typeid and txtKeyword,
            // so a search stays applied across pages.
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;

            tb_page.Text = e.NewPageIndex.ToString();
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            bindData();
        }

        protected void bt_go_Click(object sender, EventArgs e)
        {
            int page = 0;
            // Both boxes must parse as int, or a message is shown and nothing changes. A new size
            // is also written to PageSize, because bindData reads it; for example, typing 20 with
            // a size of 10 sets both to 20 before the page index changes.
            if (!int.TryParse(tb_page.Text.Trim(), out page))
            { MessageBox.Show(this, "请在转到处输入数值！"); return; }
            if (!int.TryParse(tb_pagecount.Text.Trim(), out page))
            { MessageBox.Show(this, "请在页数处输入数值！"); return; }

            if (tb_pagecount.Text.Trim() != "")
            {
                if (AspNetPager1.PageSize != Convert.ToInt32(tb_pagecount.Text.Trim()))
                {

                    AspNetPager1.PageSize = Convert.ToInt32(tb_pagecount.Text.Trim());
                    PageSize = AspNetPager1.PageSize.ToString();
                }
            }

            if (tb_page.Text.Trim() != "")
            {
                AspNetPager1.CurrentPageIndex = Convert.ToInt32(tb_page.Text.Trim());
            }
            bindData();
        }

        private void selLoadTree()
        {
            string strWhere = " systype='ModelFunc' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);

            DataSet ds = bll.GetList(strWhere);

            DropDownList2.DataSource = ds.Tables[0];
            DropDownList2.DataValueField = ds.Tables[0].Columns["typeid"].ToString();
            DropDownList2.DataTextField = ds.Tables[0].Columns["typename"].ToString();
            DropDownList2.DataBind();
            // The blank prompt item is inserted after DataBind, which would otherwise replace the
            // list, and it is selected by default.
            DropDownList2.Items.Insert(0, new ListItem("选择模块分类", ""));
            DropDownList2.SelectedIndex = 0;
        }





        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {

            // Clicking the current sort column flips OrderType between 0 and 1, while another
            // column keeps the direction and only changes the column. For example, if the grid is
            // sorted by id with type 1, clicking id sets 0, and then clicking another column keeps
            // 0.
            if (this.ViewState["OrderColunmName"] != null && this.ViewState["OrderColunmName"].ToString() != "")
            {
                if (this.ViewState["OrderColunmName"].ToString() == e.SortExpression)
                {
                    if (this.ViewState["OrderType"].ToString() == "0")
                    {
                        this.ViewState["OrderType"] = "1";
                    }
                    else
                    {
                        this.ViewState["OrderType"] = "0";
                    }
                }
            }
            this.ViewState["OrderColunmName"] = e.SortExpression;
            bindData();
        }
    }
}
