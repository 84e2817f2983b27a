/*
 * Lists the site's PageModel01 categories in a paged, sortable grid. It also carries out list
 * actions chosen by the CommandType query value: deleting modules, opening one for editing,
 * setting ishidden per module or per category, and exporting a category's modules as a .pgm
 * download. bindData is the one place that queries and binds the grid. Sorting, paging, the go box
 * and each data-changing command end by calling it, so the grid reflects the change. Sort column
 * and direction live in ViewState. GetShowMywap_PageModel, GetShowhidden and GetPartInfo turn row
 * values into markup or labels.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Wuqi.Webdiyer;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.ExUtility;
using PubConstant = BralaRia.ClassManager.PubConstant;
using MessageBox = BralaRia.WebSite.ExUtility.MessageBox;

namespace BralaRia.WebSite.PageModel
{
	public partial class systemindex01 : BasePage
	{
        string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = ""; 
        public string strJavascript = "";
        private string strWhere = "";
        public string strCommandType = "";
        public string strCommandResult = "";
        public string strHangBiaoShi = "";
        public string mywap_PageModels = "";
        /// <summary>
        /// Static, so the value is shared by every request of the application; DoOK and DoNO store
        /// the last typeid here, and bt_New_Click passes it on.
        /// </summary>
        public static string typeid = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime timeStart = DateTime.Now;
            CheckManagerLvl("01");
            // The application-wide entry keyed "PM" plus the site id is dropped on every request,
            // before any command runs.
            HttpContext.Current.Application.Remove("PM" + SiteId);
            if (!Page.IsPostBack)
            {
                // Bound only on first load; on postbacks the grid comes back from view state
                // unless a handler rebinds it.
                bindData();
            }
            
            // Commands are read from the query string on every request, postbacks included; a
            // value matching no case does nothing.
            strCommandType = GetRequestValue("CommandType");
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
                case "dook":
                    strCommandResult = DoOK();
                    break;
                case "dono":
                    strCommandResult = DoNO();
                    break;
                case "toexcel":
                    bt_excel_Click();
                    break;
            }
            domain = Domain;
              // 识记程序执行时间
            DateTime timeStop = DateTime.Now;
            //资源结束时间
            TimeSpan timeInterval = timeStop - timeStart;
            //取资源毫秒数
            loadpagetime = timeInterval.TotalMilliseconds.ToString();  
        }

        /// <summary>
        /// 绑定数据往页面输出列表
        /// </summary>
        private void bindData()
        {
            // Only categories of this site (creater equal to SiteId) with systype PageModel01.
            strWhere = " systype='PageModel01' and creater='" + SiteId + "' ";
            string orderColunmName = "rank";
            string orderType = "0";//0代表升序1代表降序
            // Sort column and direction persist in ViewState between postbacks; the first call
            // stores "0", so DataGrid1_SortCommand always finds an OrderType to flip.
            if (ViewState["OrderColunmName"] != null && ViewState["OrderColunmName"].ToString() != "")
            {
                orderColunmName = ViewState["OrderColunmName"].ToString();
            }
            if (ViewState["OrderType"] != null && ViewState["OrderType"].ToString() != "")
            {
                orderType = ViewState["OrderType"].ToString();
            }
            else
            {
                ViewState["OrderType"] = orderType;
            }
            sys_wap_all_type_BLL pmpBLL = new sys_wap_all_type_BLL(InstanceName);
            // The total count is set on the pager before fetching the page, so the pager knows how
            // many pages exist when CurrentPageIndex is used.
            int recordCount = pmpBLL.GetListCount(strWhere);
            AspNetPager1.RecordCount = recordCount;
            DataGrid1.DataSource = pmpBLL.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere, "", orderColunmName, recordCount, Convert.ToInt32(orderType));
            DataGrid1.DataBind();
            // The go-to boxes are refreshed to show the page size and index actually used.
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <returns></returns>
        private string DeleteRecords()
        {
            CheckManagerLvl("01");
            string deleteResult = "";
            wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
            // hidHangBiaoShis holds comma-separated ids, for example "3,7".
            string records = GetRequestValue("hidHangBiaoShis");
            if (records != "")
            {
                string[] recordss = records.Split(',');
                int i;
                if (recordss != null && recordss.Length > 0)
                {
                    // Ids are deleted one by one: for "3,7,x" rows 3 and 7 are removed, then
                    // Convert.ToInt64 throws on "x", its message is returned and the loop stops,
                    // leaving the earlier deletions in place.
                    for (i = 0; i < recordss.Length; i++)
                    {
                        try
                        {
                            bll.Delete(Convert.ToInt64(recordss[i]),Convert.ToInt64(SiteId));
                        }
                        catch (Exception ex)
                        {
                            deleteResult = ex.Message;
                            break;
                        }
                    }
                }
                //刷新列表
                bindData();
            }
            return deleteResult;
        }

        private string DoOK()
        {
            CheckManagerLvl("01");
            string deleteResult = "";
            wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
            typeid = GetRequestValue("typeid");
            // The update runs only when typeid is numeric; otherwise nothing changes and no rebind
            // happens.
            if (WapTool.IsNumeric(typeid))
            {
                // Sets ishidden to 1 for every module of this site in the category, which
                // GetShowMywap_PageModel then reports as YES.
                bll.updateSQL("update wap_pagemodel set ishidden=1 where siteid=" + SiteId + " and typeid=" + typeid);
                //刷新列表
                bindData();
            }
            return deleteResult;
        }

        private string DoNO()
        {
            CheckManagerLvl("01");
            string deleteResult = "";
            wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
            typeid = GetRequestValue("typeid");
            if (WapTool.IsNumeric(typeid))
            {
                // Counterpart of DoOK: sets ishidden to 0 for every module of the category on this
                // site.
                bll.updateSQL("update wap_pagemodel set ishidden=0 where siteid=" + SiteId + " and typeid=" + typeid);
                //刷新列表
                bindData();
            }
            return deleteResult;
        }

        private string EditYes()
        {
            CheckManagerLvl("01");
            string deleteResult = "";
            wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
            string id = GetRequestValue("id");
            // Only a numeric id reaches the SQL; GetShowhidden builds the links that send
            // CommandType=yes with a row id here.
            if (WapTool.IsNumeric(id))
            {
                bll.updateSQL("update wap_pagemodel set ishidden=1 where siteid=" + SiteId + " and id=" + id);
                //刷新列表
                bindData();
            }
            return deleteResult;
        }

        private string EditNo()
        {
            CheckManagerLvl("01");
            string deleteResult = "";
            wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
            string id = GetRequestValue("id");
            if (WapTool.IsNumeric(id))
            {
                // Reached from the link GetShowhidden renders when ishidden is "1", so the two
                // links toggle a module between 1 and 0.
                bll.updateSQL("update wap_pagemodel set ishidden=0 where siteid=" + SiteId + " and id=" + id);
                //刷新列表
                bindData();
            }
            return deleteResult;
        }

        private string EditRecords()
        {
            CheckManagerLvl("01");
            string deleteResult = "";
            try
            {
                string records = GetRequestValue("hidHangBiaoShis");
                if (records != "")
                {
                    // The whole hidHangBiaoShis value is passed as modelid, so when several ids
                    // are selected the edit page receives the comma-separated string.
                    Response.Redirect("AddFunction01.aspx?modelid=" + records);
                }
            }
            catch (Exception ex)
            {
                deleteResult = ex.Message;
            }
            return deleteResult;
        }

        /// <summary>
        ///  页面索引更改触发
        /// </summary>
        protected void AspNetPager1_PageChanged(object src, PageChangedEventArgs e)
        {
            // The new index must be set before bindData, which reads CurrentPageIndex to choose
            // the rows.
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            tb_page.Text = e.NewPageIndex.ToString();
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            bindData();
        }

        /// <summary>
        /// 检索信息
        /// </summary>
        protected void bt_find_Click(object sender, EventArgs e)
        {
            // Same filter as bindData, but always sorted by rank ascending, ignoring the sort kept
            // in ViewState.
            string searchWhere = " systype='PageModel01' and creater='" + SiteId + "'  ";
            string orderColunmName = "rank";
            string orderType = "0";//0代表升序1代表降序
            sys_wap_all_type_BLL pmpBLL = new sys_wap_all_type_BLL(InstanceName);
            int recordCount = pmpBLL.GetListCount(searchWhere);
            AspNetPager1.RecordCount = recordCount;
            DataGrid1.DataSource = pmpBLL.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, searchWhere, "", orderColunmName, recordCount, Convert.ToInt32(orderType));
            DataGrid1.DataBind();
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();
        }

        /// <summary>
        /// 新建一条记录
        /// </summary>
        protected void bt_New_Click(object sender, EventArgs e)
        {
            // typeid is the static field, so this carries the category last used by DoOK or DoNO,
            // or an empty value if neither has run.
            Response.Redirect("addFunction01.aspx?typeid=" + typeid);
        }

        /// <summary>
        /// 此函数用于宣告一个事件处理常式，当发生排序命令时执行此排序命令
        /// </summary>
        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            //当触发排序命令时,记录当前的排序列,及相应的排序顺序.
            if (ViewState["OrderColunmName"] != null && ViewState["OrderColunmName"].ToString() != "")
            {
                // Clicking the column that is already sorted flips the direction; for example,
                // rank with "0" becomes "1".
                if (ViewState["OrderColunmName"].ToString() == e.SortExpression)
                {
                    if (ViewState["OrderType"].ToString() == "0")
                    {
                        ViewState["OrderType"] = "1";
                    }
                    else
                    {
                        ViewState["OrderType"] = "0";
                    }
                }
            }
            // A different column keeps the current direction: after the flip above, clicking
            // another column sorts it with "1".
            ViewState["OrderColunmName"] = e.SortExpression;
            bindData();
        }

        /// <summary>
        /// 页面控件点击转向页面
        /// </summary>
        protected void bt_go_Click(object sender, System.EventArgs e)
        {
            int result = 0;
            // Both boxes must parse as integers before anything changes; result is only the
            // TryParse target and is not used afterwards.
            if (!int.TryParse(tb_page.Text.Trim(), out result))
            {
                MessageBox.Show(this, "请在转到处输入数值！");
            }
            else if (!int.TryParse(tb_pagecount.Text.Trim(), out result))
            {
                MessageBox.Show(this, "请在页数处输入数值！");
            }
            else
            {
                if (tb_pagecount.Text.Trim() != "")
                {
                    if (AspNetPager1.PageSize != Convert.ToInt32(tb_pagecount.Text.Trim()))
                    {
                        // The page size changes only when it differs; then the index from tb_page
                        // is applied and bindData reloads.
                        AspNetPager1.PageSize = Convert.ToInt32(tb_pagecount.Text.Trim());
                    }
                }
                if (tb_page.Text.Trim() != "")
                {
                    AspNetPager1.CurrentPageIndex = Convert.ToInt32(tb_page.Text.Trim());
                }
                bindData();
            }
        }

        /// <summary>
        /// 显示指定typeid分类下是否有启用的模块
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public string GetShowMywap_PageModel(string typeid)
        {
            wap_PageModel_BLL pmpBLL = new wap_PageModel_BLL(InstanceName);
            // Counts modules with ishidden 1 in the category for this site; long.Parse throws on a
            // non-numeric typeid.
            long listCount = pmpBLL.GetListCount(" ishidden =1 and  siteid= '" + SiteId + "' and  typeid= " + long.Parse(typeid));
            if (listCount > 0)
            {
                return "<img src='/NetImages/yes.gif' alt='YES'/>";
            }
            else
            {
                return "<img src='/NetImages/nono.gif' alt='NO'/>";
            }
        }
        /// <summary>
        /// 设置一个函数-此函数用于设置显示启用或禁用
        /// </summary>
        /// <param name="toid"></param>
        /// <param name="toishidden"></param>
        /// <returns></returns>
        public string GetShowhidden(string toid, string toishidden)
        {
            // An ishidden of "1" gives the link sending CommandType=no (EditNo); any other value
            // gives CommandType=yes (EditYes).
            if (toishidden == "1")
            {
                return "<a href=\"systemindex01.aspx?CommandType=no&id=" + toid + "\">停用</a>";
            }
            else
            {
                return "<a href=\"systemindex01.aspx?CommandType=yes&id=" + toid + "\">启用</a>";
            }
        }

        public string GetPartInfo(string part)
        {
            // 1 maps to top, 3 to bottom, and every other value, "2" and empty included, to
            // middle.
            if (part == "1")
            {
                return "顶部";
            }
            else if (part == "3")
            {
                return "底部";
            }
            else
            {
                return "中间";
            }
        }

        public void bt_excel_Click()
        {
            string typeid = GetRequestValue("typeid");
            // Without a numeric typeid a message is shown and the page renders normally with no
            // download.
            if (!WapTool.IsNumeric(typeid))
            {
                MessageBox.Show(this, "请先选择一个页面模块，然后再点击此发布！");
                return;
            }
            try
            {
                #region 下载文件
                //获取该模块下所有数据
                sys_wap_all_type_BLL bll1 = new sys_wap_all_type_BLL(InstanceName);
                sys_wap_all_type_Model model1 = new sys_wap_all_type_Model();
                model1 = bll1.GetModel(long.Parse(typeid));

                // Clear drops anything buffered so far and Buffer=false sends each Write straight
                // out, so the attachment holds only what is written below.
                Response.Clear();
                Response.Buffer = false;
                Response.ContentType = "application/octet-stream";
                // The category's typename from model1 becomes the download name with a .pgm
                // extension.
                Response.AppendHeader("content-disposition", "attachment;filename=" + model1.typename + ".pgm;");
                // Columns are selected in the order in which they are written, with rows ascending
                // by rank.
                string strSql = "select pagename,htmlcode,part,ver,keyclassid,keyfunction,rank,images from [wap_pagemodel] where siteid=" + SiteId + " and typeid=" + typeid + " order by rank asc";
                DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row is written as eight fields separated by {PGM:col} and closed by
                    // {PGM:end}; a row A, <b>, 2, v3, empty, empty, 1, empty comes out as
                    // A{PGM:col}<b>{PGM:col}2{PGM:col}v3{PGM:col}{PGM:col}{PGM:col}1{PGM:col}{PGM:end}.
                    Response.Write(dr["pagename"].ToString() + "{PGM:col}");
                    Response.Write(dr["htmlcode"].ToString() + "{PGM:col}");
                    Response.Write(dr["part"].ToString() + "{PGM:col}");
                    Response.Write(dr["ver"].ToString() + "{PGM:col}");
                    Response.Write(dr["keyclassid"].ToString() + "{PGM:col}");
                    Response.Write(dr["keyfunction"].ToString() + "{PGM:col}");
                    Response.Write(dr["rank"].ToString() + "{PGM:col}");
                    Response.Write(dr["images"].ToString());
                    Response.Write("{PGM:end}");
                }
                #endregion
            }
            catch (Exception)
            {
                // On any failure the body gets the text NULL instead of further rows.
                Response.Write("NULL");
            }
            Response.Flush();
            // Ending the response stops the page here, so nothing else from Page_Load or the page
            // markup is added to the download.
            Response.End();
        }
	}
}
