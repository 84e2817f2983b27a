/*
 * Admin list of a site's system page models (issystem=1), grouped by categories of type
 * 'PageModel00'. Page_Load emits a JavaScript tree of those categories, takes typeid from the
 * query, binds the grid on first load, and dispatches CommandType (del, edit, yes, no) to handlers
 * that change rows and rebind. bindData builds a WHERE string from the text boxes, reads the sort
 * column and direction from ViewState, and pages through AspNetPager1. The sort, page-change, go
 * and search events all feed that grid. bt_excel_Click streams one category's rows as a .pgm
 * download.
 */
using System;
using System.Text;
using System.Data;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.ExUtility;
using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using Wuqi.Webdiyer;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace BralaRia.WebSite.PageModel
{
    public partial class systemindex00 : BasePage
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string strJavascript = "";
        public string KL_Open_Web = PubConstant.GetAppString("KL_Open_Web");
        /// <summary>
        /// Starts empty on each request. bindData composes its own filter only while this is empty,
        /// and uses any earlier value as it stands.
        /// </summary>
        private string strWhere = "";
        public string strCommandType = "";
        public string strCommandResult = "";
        public string strHangBiaoShi = "";
        public string mywap_PageModels = "";
        public string pagename = "";
        /// <summary>
        /// Being static, this value is shared by every instance of the page class. Page_Load
        /// overwrites it from the query string on each request, and bt_New_Click reads it.
        /// </summary>
        public static string typeid = "";

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // d and t bracket the whole load, and their difference in milliseconds becomes
            // loadpagetime.
            DateTime d = System.DateTime.Now;
            CheckManagerLvl("00");
            // The tree is rebuilt on postbacks too, because strJavascript is not kept across
            // requests.
            LoadTree();
            typeid = GetRequestValue("typeid");
            // Copying the query typeid into the box lets bindData and bt_find_Click filter on the
            // category chosen in the tree, even on postback.
            txt_typeid.Text = typeid;

            // Only the first request binds here. Postbacks rebind inside whichever event or
            // command handler runs.
            if (!Page.IsPostBack)
            {
                bindData();
            }

            // The IsNumeric guard keeps Convert.ToInt64 from throwing. pagename stays empty when
            // the category is missing.
            if (WapTool.IsNumeric(typeid))
            {
                sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
                sys_wap_all_type_Model model = bll.GetModel(Convert.ToInt64(typeid));

                if (model != null)
                {
                    pagename = model.typename;
                }
            }
            strCommandType = GetRequestValue("CommandType");

            // Matching is case-insensitive. An empty or unknown command does nothing. The handlers
            // run after the first-load bind and rebind the grid themselves.
            switch (strCommandType.ToLower())
            {
                case "del":
                    strCommandResult = DeleteRecords();
                    break;
                case "edit":
                    strCommandResult = EditRecords();
                    break;
                case "yes":
                    strCommandResult = EditYes();
                    break;
                case "no":
                    strCommandResult = EditNo();
                    break;
                default:
                    break;
            }

            domain = Domain;
            DateTime t = System.DateTime.Now;
            TimeSpan ts = t - d;
            loadpagetime = ts.TotalMilliseconds.ToString();
        }

        /// <summary>
        /// Example: with SiteId 5, typeid 12 and name text "top", the filter becomes " siteid=5 and
        /// issystem =1  and typeid ='12' and pagename  like '%top%'".
        /// </summary>
        private void bindData()//绑定表格
        {
            if (strWhere.Trim() == "")
            {
                strWhere = " siteid=" + SiteId + " and issystem =1 ";

                //获取类别
                if (WapTool.IsNumeric(txt_typeid.Text.Trim()))
                {
                    strWhere += " and typeid ='" + ToHtm(txt_typeid.Text.Trim()) + "'";//你选择的类别
                }
                else
                {
                    // 1=2 matches no row, so the grid stays empty until a numeric category is
                    // chosen.
                    strWhere += " and 1=2 ";//失去意义的条件
                }

                #region 获取查询条件

                if (txt_typename.Text.Trim() != "")
                {
                    strWhere += " and pagename  like '%" + ToHtm(txt_typename.Text.Trim()) + "%'";//名称
                }

                #endregion
            }

            string orderColunmName = "rank";//排序列名称
            string ordertype = "0";

            // The sort column defaults to rank. OrderType is "0" or "1", is converted to int for
            // GetList, and is written back so DataGrid1_SortCommand always finds a value to
            // toggle.
            if (this.ViewState["OrderColunmName"] != null && this.ViewState["OrderColunmName"].ToString() != "")
            {
                orderColunmName = this.ViewState["OrderColunmName"].ToString();
            }

            if (this.ViewState["OrderType"] != null && this.ViewState["OrderType"].ToString() != "")
            {
                ordertype = this.ViewState["OrderType"].ToString();
            }
            else
            {
                this.ViewState["OrderType"] = ordertype;
            }


            //查询获取数据库数据
            wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
            // The total is fetched first so the pager knows how many records exist, and it is also
            // passed to GetList.
            int count = bll.GetListCount(strWhere);
            //重新设置页数
            AspNetPager1.RecordCount = count;
            DataGrid1.DataSource = bll.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere, "", orderColunmName, count, Convert.ToInt32(ordertype));
            DataGrid1.DataBind();
            //显示没页行数
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            //显示当前页数
            tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();
        }

        /// <summary>
        /// Deletes each id in the comma-separated hidHangBiaoShis value, e.g. "3,7,9". Conversion
        /// sits inside the try, so a bad id is reported like a failed delete. The first failure
        /// stops the loop, earlier deletions stay, and the grid is rebound anyway.
        /// </summary>
        private string DeleteRecords()
        {
            CheckManagerLvl("00");
            string INFO = "";//保存要输出的信息
            wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
            string temp = GetRequestValue("hidHangBiaoShis");//得到要删除的记录行标识
            if (temp != "")
            {
                string[] strShu = temp.Split(',');
                if (strShu != null && strShu.Length > 0)
                {
                    for (int i = 0; i < strShu.Length; i++)
                    {
                        try
                        {
                            bll.Delete(Convert.ToInt64(strShu[i]));
                        }
                        catch (Exception e)//捕获删除出现的错误
                        {
                            INFO = e.Message;
                            break;
                        }
                    }
                }
                bindData();
            }

            return INFO;
        }

        /// <summary>
        /// Sets ishidden=1 for a numeric id and rebinds. A non-numeric id changes nothing. The
        /// returned message is always empty.
        /// </summary>
        private string EditYes()
        {
            CheckManagerLvl("00");
            string INFO = "";//保存要输出的信息

            string id = GetRequestValue("id");
            if (WapTool.IsNumeric(id))
            {
                string sql = "update wap_pagemodel set ishidden=1 where  id=" + id + "";
                wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
                bll.updateSQL(sql);

                bindData();
            }
            return INFO;
        }

        /// <summary>
        /// Mirror of EditYes that sets ishidden back to 0.
        /// </summary>
        private string EditNo()
        {
            CheckManagerLvl("00");
            string INFO = "";//保存要输出的信息

            string id = GetRequestValue("id");
            if (WapTool.IsNumeric(id))
            {
                string sql = "update wap_pagemodel set ishidden=0 where  id=" + id + "";
                wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
                bll.updateSQL(sql);

                bindData();
            }
            return INFO;
        }

        /// <summary>
        /// Sends the raw hidHangBiaoShis value to the edit page as modelid. An empty value returns
        /// "" and stays on this page.
        /// </summary>
        private string EditRecords()
        {
            CheckManagerLvl("00");
            string temp = "";//保存要输出的信息
            try
            {
                temp = GetRequestValue("hidHangBiaoShis");//得到要修改的行
                if (temp != "")
                {
                    Response.Redirect("AddFunction00.aspx?modelid=" + temp + "");
                }
            }
            catch (Exception e)//捕获修改出现的错误
            {
                temp = e.Message;
            }

            return temp;
        }

        /// <summary>
        /// Emits one d.add(id, '0', name, url) call per category. Every node gets parent '0', and
        /// each node links back to this page with its typeid.
        /// </summary>
        private void LoadTree()
        {
            string iwhere = " systype='PageModel00' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(iwhere);

            StringBuilder codes = new StringBuilder();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                //二级标题
                string ourl = "systemindex00.aspx?typeid=" + dr["typeid"].ToString();
                codes.Append("d.add('" + dr["typeid"].ToString() + "','0','" + dr["typename"].ToString() + "','" + ourl + "');\n");
            }
            strJavascript = codes.ToString();
        }

        private void AddChildNote(System.Web.UI.WebControls.TreeNode pNote, long pID)
        {

        }

        /// <summary>
        /// The new index must be set before bindData, because bindData reads CurrentPageIndex for
        /// the query.
        /// </summary>
        protected void AspNetPager1_PageChanged(object src, PageChangedEventArgs e)
        {
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            //显示当前页数
            tb_page.Text = e.NewPageIndex.ToString();
            //显示没页行数
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();

            //绑定数据
            bindData();
        }

        /// <summary>
        /// Binds directly, always ordering by rank ascending without reading ViewState. Unlike
        /// bindData, it adds no typeid clause when the box is empty or non-numeric, so all of the
        /// site's system models match.
        /// </summary>
        protected void bt_find_Click(object sender, EventArgs e)
        {
            strWhere = " siteid=" + SiteId + " and issystem=1 ";

            if (txt_typename.Text.Trim() != "")
            {
                strWhere += " and pageName like '%" + ToHtm(txt_typename.Text.Trim()) + "%' ";//页标题
            }

            if (txt_typeid.Text.Trim() != "")
            {
                if (WapTool.IsNumeric(txt_typeid.Text.Trim()))//你选择的类别
                {
                    strWhere += " and typeid =" + ToHtm(txt_typeid.Text.Trim()) + " ";
                }
            }

            string orderColunmName = "rank";//排序列名称
            string ordertype = "0";

            //查询获取数据库数据
            wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
            int count = bll.GetListCount(strWhere);

            AspNetPager1.RecordCount = count;

            DataGrid1.DataSource = bll.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere, "", orderColunmName, count, Convert.ToInt32(ordertype));
            DataGrid1.DataBind();

            tb_pagecount.Text = AspNetPager1.PageSize.ToString();

            tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();
        }

        /// <summary>
        /// Uses the static typeid last written by Page_Load.
        /// </summary>
        protected void bt_New_Click(object sender, EventArgs e)
        {
            Response.Redirect("addFunction00.aspx?typeid=" + typeid);
        }

        /// <summary>
        /// Clicking the sorted column again flips OrderType between "0" and "1". Clicking another
        /// column keeps the current direction. For example, rank ascending then rank gives
        /// descending, and then pagename stays descending.
        /// </summary>
        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            //记录当前是那个列，升序asc 降序desc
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

            //改变排序列
            this.ViewState["OrderColunmName"] = e.SortExpression;

            bindData();
        }

        /// <summary>
        /// Both boxes must parse as integers. The page size is applied before the page index, and
        /// then the grid rebinds.
        /// </summary>
        protected void bt_go_Click(object sender, EventArgs e)
        {
            int temp = 0;

            if (!int.TryParse(tb_page.Text.Trim(), out temp))
            {
                MessageBox.Show(this, "请在转到处输入数值！");
            }
            else if (!int.TryParse(tb_pagecount.Text.Trim(), out temp))
            {
                MessageBox.Show(this, "请在页数处输入数值！");
            }
            else
            {
                //检查输入的查询页数与当前页是否相等
                if (tb_pagecount.Text.Trim() != "")
                {
                    if (AspNetPager1.PageSize != Convert.ToInt32(tb_pagecount.Text.Trim()))
                    {
                        AspNetPager1.PageSize = Convert.ToInt32(tb_pagecount.Text.Trim());
                    }
                }

                //检查是否已经输入当前页
                if (tb_page.Text.Trim() != "")
                {
                    AspNetPager1.CurrentPageIndex = Convert.ToInt32(tb_page.Text.Trim());
                }

                bindData();
            }
        }

        /// <summary>
        /// Only the string "1" shows the yes image, and any other value shows the no image.
        /// </summary>
        public string GetShowMywap_PageModel(string ishidden)
        {
            if (ishidden == "1")
            {
                return "<img src='/NetImages/yes.gif' alt='YES'/>";
            }
            else
            {
                return "<img src='/NetImages/nono.gif' alt='NO'/>";
            }
        }

        /// <summary>
        /// The link offers the opposite state: a row with ishidden "1" links to CommandType=no,
        /// which runs EditNo, and any other value links to yes.
        /// </summary>
        public string GetShowhidden(string toid, string toishidden)
        {
            if (toishidden == "1")
            {
                return "<a href=\"systemindex00.aspx?CommandType=no&id=" + toid + "\">停用</a>";
            }
            else
            {
                return "<a href=\"systemindex00.aspx?CommandType=yes&id=" + toid + "\">启用</a>";
            }
        }

        /// <summary>
        /// Maps part codes "1" to "6" to position labels: global top, ordinary column middle,
        /// global bottom, and specified column top, middle and bottom. Any other code gives an
        /// empty string.
        /// </summary>
        public string GetPartInfo(string part)
        {
            if (part == "1")
            {
                return "全局顶部";
            }
            else if (part == "2")
            {
                return "普通栏目中部";
            }
            else if (part == "3")
            {
                return "全局底部";
            }
            else if (part == "4")
            {
                return "指定栏目顶部";
            }
            else if (part == "5")
            {
                return "指定栏目中部";
            }
            else if (part == "6")
            {
                return "指定栏目底部";
            }
            else return "";
        }

        /// <summary>
        /// Requires a numeric category in txt_typeid, otherwise it shows a message and returns
        /// before writing anything.
        /// </summary>
        protected void bt_excel_Click(object sender, EventArgs e)
        {
            //先检查数据
            if (!WapTool.IsNumeric(txt_typeid.Text.Trim()))
            {
                MessageBox.Show(this, "请先在左边选择一个页面模块，然后再点击此发布！");
                return;
            }

            //导出PGM数据
            try
            {

                sys_wap_all_type_BLL systypebll = new sys_wap_all_type_BLL(InstanceName);
                sys_wap_all_type_Model systypemodel = new sys_wap_all_type_Model();
                // If the category is missing, the later typename access throws and the catch
                // writes "NULL" into the response.
                systypemodel = systypebll.GetModel(long.Parse(txt_typeid.Text.Trim()));

                this.Response.Clear();
                // With buffering off, each Write is sent as it happens rather than held until the
                // end.
                this.Response.Buffer = false;
                this.Response.ContentType = "application/octet-stream";
                // The download is named after the category, e.g. a category named Top gives
                // "Top.pgm".
                this.Response.AppendHeader("content-disposition", "attachment;filename=" + systypemodel.typename + ".pgm;");

                SqlConnection conn = new SqlConnection(_ConnStr);

                // Rows are selected by category id alone, in rank order.
                string strSql = "select pagename,htmlcode,part,ver,keyclassid,keyfunction,rank,images from [wap_pagemodel]  where  typeid=" + systypemodel.typeid + " order by rank asc";

                DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row becomes eight fields joined by {PGM:col} and closed by {PGM:end},
                    // e.g.
                    // "name{PGM:col}html{PGM:col}2{PGM:col}v3{PGM:col}…{PGM:col}0{PGM:col}img{PGM:end}".
                    this.Response.Write(dr["pagename"].ToString() + "{PGM:col}");
                    this.Response.Write(dr["htmlcode"].ToString() + "{PGM:col}");
                    this.Response.Write(dr["part"].ToString() + "{PGM:col}");
                    this.Response.Write(dr["ver"].ToString() + "{PGM:col}");
                    this.Response.Write(dr["keyclassid"].ToString() + "{PGM:col}");
                    this.Response.Write(dr["keyfunction"].ToString() + "{PGM:col}");
                    this.Response.Write(dr["rank"].ToString() + "{PGM:col}");
                    this.Response.Write(dr["images"].ToString());
                    this.Response.Write("{PGM:end}");
                }
            }
            catch (Exception)
            {
                this.Response.Write("NULL");
            }


            // End stops the page after the flush, so no page markup follows the exported data.
            this.Response.Flush();
            this.Response.End();

        }

    }
}
