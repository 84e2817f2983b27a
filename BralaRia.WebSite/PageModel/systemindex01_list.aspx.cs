/*
 * Admin list of the current site's wap_pagemodel rows with issystem = 0. It also builds a script
 * tree of the site's PageModel01 types and handles paging, sorting, search, show/hide toggles,
 * delete, an edit redirect and .pgm export. Page_Load runs the level check, drops the cached "PM"
 * + SiteId entry, builds the tree script and binds the grid on first load. It then dispatches the
 * CommandType query value to one action method, and the actions that change rows rebind the grid.
 * bindData and bt_find_Click share strWhere. Sort column and direction stay in view state.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;


using BralaRia.ClassManager;
using BralaRia.WebSite;
using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.BLL;
using Wuqi.Webdiyer;

using System.Collections.Generic;
using BralaRia.ClassManager.ExUtility;
using System.Text;
using System.Data.SqlClient;


namespace BralaRia.WebSite.PageModel
{
    public partial class systemindex01_list : BasePage
    {
        string InstanceName = PubConstant.GetAppString("InstanceName");
        /// <summary>
        /// Filled from base.Domain at the end of Page_Load.
        /// </summary>
        public string domain = "";
        /// <summary>
        /// Milliseconds Page_Load took, as text. Command handling is included, but button and pager
        /// event handlers run after Page_Load and are not.
        /// </summary>
        public string loadpagetime = "";
        /// <summary>
        /// Script text built by LoadTree, with one d.add(...) call per type row, separated by
        /// newlines.
        /// </summary>
        public string strJavascript = "";
        /// <summary>
        /// SQL filter shared by bindData and bt_find_Click. It is not kept across requests, so each
        /// request starts empty and bindData rebuilds it from the text boxes.
        /// </summary>
        string strWhere = "";
        public string strCommandType = "";
        /// <summary>
        /// Message from the dispatched action: empty on success, otherwise the exception text from
        /// the first failing id.
        /// </summary>
        public string strCommandResult = "";
        /// <summary>
        /// This field is kept per page instance; postbacks restore it from view state.
        /// </summary>
        public string typeid="";
        public string strHangBiaoShi = "";
        public string mywap_PageModels = "";
        /// <summary>
        /// Heading text. It stays "所有" unless typeid is numeric and names an existing type.
        /// </summary>
        public string pagename = "所有";
        /// <summary>
        /// 页面初始化时执行本方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime dtStart = System.DateTime.Now;
            //判断登录权限（操作权限）是否正确
            CheckManagerLvl("01");

            //刷新清除页面缓存
            System.Web.HttpContext.Current.Application.Remove("PM" + this.SiteId);
            
            //加载导航树
            LoadTree();

            if (!this.IsPostBack)
            {
                // typeid is taken from the query string only on the first load; postbacks reuse
                // the value kept in view state.
                typeid = GetRequestValue("typeid");
                ViewState["typeid"] = typeid;
                // bindData filters by type through this text box, not through the typeid field, so
                // this copy is what applies the query-string type to the grid.
                txt_typeid.Text = typeid;
                bindData();
            }
            else
            {
                typeid = Convert.ToString(ViewState["typeid"]);
            }
            // The lookup comes after the branch, so pagename is also set on postbacks. A
            // non-numeric or unknown typeid leaves the default.
            if (WapTool.IsNumeric(typeid))
            {
                sys_wap_all_type_BLL typeBll = new sys_wap_all_type_BLL(InstanceName);
                sys_wap_all_type_Model typeModel = typeBll.GetModel(long.Parse(typeid));
                if (typeModel != null)
                {
                    pagename = typeModel.typename;
                }
            }

            //根据命令类型调用相关方法
            strCommandType = GetRequestValue("CommandType");
            // ToLower makes the match case-insensitive, and an empty or unknown value runs
            // nothing. On a first load the grid is already bound above, and the row-changing
            // actions bind it again after their writes.
            switch (strCommandType.ToLower())
            {
                case "del":
                    //删除记录
                    strCommandResult = DeleteRecords();
                    break;
                case "edit":
                    //编辑记录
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
            }

            domain = base.Domain;

            DateTime dtEnd = System.DateTime.Now;
            TimeSpan TS = dtEnd - dtStart;
            loadpagetime = TS.TotalMilliseconds.ToString();
        }
        //自定义绑定表格函数
        private void bindData()
        {
            // If bt_find_Click or an earlier call in the same request already filled strWhere, it
            // is reused as is. Otherwise the filter is built from the site, issystem = 0 and the
            // two text boxes.
            if (strWhere.Trim() == "")
            {
                //所有信息
                strWhere = " siteid=" + base.SiteId + " and issystem =0 ";
                if (WapTool.IsNumeric(txt_typeid.Text.Trim()))
                {
                    // The type id is written here as a quoted string literal after ToHtm; only
                    // values that WapTool.IsNumeric accepts reach this line.
                    strWhere += " and typeid ='" + base.ToHtm(txt_typeid.Text.Trim()) + "'";
                }
                if (txt_typename.Text.Trim() != "")
                {
                    // The name search is a substring LIKE match. ToHtm runs first, then single
                    // quotes are doubled.
                    strWhere += " and pagename  like '%" + base.ToHtm(txt_typename.Text.Trim()).Replace("'", "''") + "%'";
                }
            }



            //排序字段
            string orderColunmName = "rank";
            // Order type is "0" or "1". DataGrid1_SortCommand flips it, and it is passed to
            // GetList as an int.
            string orderType = "0";

            if (this.ViewState["OrderColunmName"] != null && this.ViewState["OrderColunmName"].ToString() != "")
            {
                orderColunmName = this.ViewState["OrderColunmName"].ToString();
            }
            if (this.ViewState["OrderType"] != null && this.ViewState["OrderType"].ToString() != "")
            {
                orderType = this.ViewState["OrderType"].ToString();
            }
            else
            {
                // Saving the default here means DataGrid1_SortCommand finds OrderType in view
                // state when it compares it.
                this.ViewState["OrderType"] = orderType;
            }
            wap_PageModel_BLL outdal = new wap_PageModel_BLL(InstanceName);
            // The total is fetched first because the pager needs RecordCount, and GetList takes
            // the same count as an argument.
            int int_num = outdal.GetListCount(strWhere);
            AspNetPager1.RecordCount = int_num;
            // GetList takes page size, current page index, the filter, an empty string, the sort
            // column, the total count and the order type, in that order.
            DataGrid1.DataSource = outdal.GetList(AspNetPager1.PageSize,AspNetPager1.CurrentPageIndex,strWhere, "", orderColunmName, int_num, Convert.ToInt32(orderType));
            
            DataGrid1.DataBind();

            // The text boxes are refreshed from the pager, so bt_go_Click starts from the values
            // actually in use.
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();

        }
        //自定义删除记录函数
        private string DeleteRecords()
        {
            CheckManagerLvl("01");

            wap_PageModel_BLL outdal = new wap_PageModel_BLL(InstanceName);
            string return_info = "";

            //删除操作
            string hidHangBiaoShis = this.GetRequestValue("hidHangBiaoShis");
            if (hidHangBiaoShis != "")
            {
                // hidHangBiaoShis is a comma-separated id list, such as "3,8,12".
                string[] strArray = hidHangBiaoShis.Split(',');
                if ((strArray != null) && (strArray.Length > 0))
                {
                    // The index advances only after a successful Delete. The first exception
                    // stores its message and breaks out. With "3,x,12", row 3 is deleted,
                    // Convert.ToInt64 fails on "x", and 12 is never tried.
                    for (int i = 0; i < strArray.Length; )
                    {
                        try
                        {
                            outdal.Delete(Convert.ToInt64(strArray[i]), Convert.ToInt64(base.SiteId));
                            i++;
                            continue;
                        }
                        catch (Exception err)
                        {
                            return_info = err.Message;
                        }
                        break;
                    }
                }
                // The grid is rebound even after a failure, so it shows which rows were actually
                // removed.
                this.bindData();
            }
            return return_info;
        }
        //自定义执行OK函数
        private string DoOK()
        {
            CheckManagerLvl("01");

            string return_info = "";
            wap_PageModel_BLL outdal = new wap_PageModel_BLL(InstanceName);
            //操作
            string hidHangBiaoShis = this.GetRequestValue("hidHangBiaoShis");
            if (hidHangBiaoShis != "")
            {
                string[] strArray = hidHangBiaoShis.Split(',');
                if ((strArray != null) && (strArray.Length > 0))
                {
                    for (int i = 0; i < strArray.Length; )
                    {
                        try
                        {
                            // Unlike DeleteRecords, non-numeric ids are skipped silently and the
                            // loop goes on; only an exception from updateSQL stops it.
                            if (WapTool.IsNumeric(strArray[i]))
                            {
                                // Sets ishidden to 1, only for rows of the current site.
                                outdal.updateSQL("update wap_pagemodel set ishidden=1 where siteid=" + base.SiteId + " and id=" + strArray[i]);
                            }
                            i++;
                            continue;
                        }
                        catch (Exception err)
                        {
                            return_info = err.Message;
                        }
                        break;
                    }
                }
                this.bindData();
            }
            return return_info;
        }
        //自定义执行NO函数
        private string DoNO()
        {
            CheckManagerLvl("01");

            string return_info = "";
            wap_PageModel_BLL outdal = new wap_PageModel_BLL(InstanceName);
            //操作
            string hidHangBiaoShis = this.GetRequestValue("hidHangBiaoShis");
            if (hidHangBiaoShis != "")
            {
                string[] strArray = hidHangBiaoShis.Split(',');
                if ((strArray != null) && (strArray.Length > 0))
                {
                    for (int i = 0; i < strArray.Length; )
                    {
                        try
                        {
                            if (WapTool.IsNumeric(strArray[i]))
                            {
                                // Same loop as DoOK, writing ishidden=0.
                                outdal.updateSQL("update wap_pagemodel set ishidden=0 where siteid=" + base.SiteId + " and id=" + strArray[i]);
                            }
                            i++;
                            continue;
                        }
                        catch (Exception err)
                        {
                            return_info = err.Message;
                        }
                        break;
                    }
                }
                this.bindData();
            }
            return return_info;
        }
        //自定义执行OK函数
        private string EditYes()
        {
            CheckManagerLvl("01");

            string return_info = "";
            wap_PageModel_BLL outdal = new wap_PageModel_BLL(InstanceName);
            //操作
            string isstop_id = base.GetRequestValue("id");
            if (WapTool.IsNumeric(isstop_id))
            {
                outdal.updateSQL("update wap_pagemodel set ishidden=1 where siteid=" + base.SiteId + " and id=" + isstop_id);
                this.bindData();
            }
            return return_info;
        }
        //自定义执行NO函数
        private string EditNo()
        {
            CheckManagerLvl("01");

            string return_info = "";
            wap_PageModel_BLL outdal = new wap_PageModel_BLL(InstanceName);
            //操作
            string isstop_id = base.GetRequestValue("id");
            if (WapTool.IsNumeric(isstop_id))
            {
                // Mirror of EditYes, writing ishidden=0.
                outdal.updateSQL("update wap_pagemodel set ishidden=0 where siteid=" + base.SiteId + " and id=" + isstop_id);
                this.bindData();
            }
            return return_info;
        }
        /// <summary>
        /// Sends the browser to AddFunction01.aspx with the raw hidHangBiaoShis value as modelid.
        /// An empty value leaves the page as it is and returns an empty message.
        /// </summary>
        private string EditRecords()
        {
            CheckManagerLvl("01");

            string return_info = "";
            try
            {
                //编辑操作
                string hidHangBiaoShis = this.GetRequestValue("hidHangBiaoShis");
                if (hidHangBiaoShis != "")
                {
                    // Response.Redirect ends the request by raising ThreadAbortException. The
                    // catch below sees it, but the runtime raises it again when the catch block
                    // ends, so the redirect still happens.
                    Response.Redirect("AddFunction01.aspx?modelid=" + hidHangBiaoShis);
                }
            }
            catch (Exception err)
            {
                return_info = err.Message;
            }

            return return_info;
        }



        //自定义加载导航树函数
        private void LoadTree()
        {
            //设置显示类型
            string where = " systype='PageModel01' and creater='" + base.SiteId + "' order by rank asc";
            sys_wap_all_type_BLL outdal = new sys_wap_all_type_BLL(InstanceName);
            // Reads the site's PageModel01 types in rank order, where creater holds the site id.
            // uploadTXT01 creates type rows of exactly this kind.
            DataSet ds = outdal.GetList(where);

            StringBuilder strJs = new StringBuilder();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Each node links to systemindex01.aspx with its typeid.
                string ffile = "systemindex01.aspx?typeid=" + row["typeid"].ToString();
                // Each value goes through HttpUtility.JavaScriptStringEncode, so quotes or
                // backslashes in a type name cannot end the single-quoted script string. The
                // second argument is '0' for every row.
                strJs.Append("d.add('" + HttpUtility.JavaScriptStringEncode(row["typeid"].ToString()) + "','0','" + HttpUtility.JavaScriptStringEncode(row["typename"].ToString()) + "','" + HttpUtility.JavaScriptStringEncode(ffile) + "');\n");
            }
            strJavascript = strJs.ToString();
        }
        private void AddChildNote(System.Web.UI.WebControls.TreeNode pNote, long pID)
        {
        }



        /// <summary>
        /// Moves to the page the pager reports, mirrors it into the text boxes and rebinds. The
        /// filter comes from the text boxes again because strWhere is empty on a new request.
        /// </summary>
        protected void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            tb_page.Text = e.NewPageIndex.ToString();
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            bindData();
        }
        /// <summary>
        /// Builds its own filter and binds directly instead of through bindData. It sorts by rank
        /// with order type "0" regardless of the view-state sort, and writes typeid unquoted. Later
        /// paging or sorting goes back through bindData.
        /// </summary>
        protected void bt_find_Click(object sender, EventArgs e)
        {
            //查询
            strWhere = " siteid=" + base.SiteId + " and issystem=0 ";

            if (txt_typename.Text.Trim() != "")
            {
                strWhere += " and pageName like '%" + base.ToHtm(txt_typename.Text.Trim()).Replace("'", "''") + "%' ";
            }
            if (txt_typeid.Text.Trim() != "")
            {             
                if (WapTool.IsNumeric(txt_typeid.Text.Trim()))
                {
                    strWhere += " and typeid =" + base.ToHtm(txt_typeid.Text.Trim()) + " ";
                }
            }



            string orderColunmName = "rank";
            string orderType = "0";

            wap_PageModel_BLL outdal = new wap_PageModel_BLL(InstanceName);
            int int_num = outdal.GetListCount(strWhere);
            AspNetPager1.RecordCount = int_num;
            DataGrid1.DataSource =  outdal.GetList(AspNetPager1.PageSize,AspNetPager1.CurrentPageIndex, strWhere,"", orderColunmName, int_num, Convert.ToInt32(orderType));
           
            
            DataGrid1.DataBind();
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();

        }
        protected void bt_New_Click(object sender, EventArgs e)
        {
            // Passes the typeid that Page_Load read from the query string or view state.
            Response.Redirect("addFunction01.aspx?typeid=" + typeid);
        }
        /// <summary>
        /// Clicking the column already sorted flips OrderType between "0" and "1"; clicking another
        /// column keeps OrderType and switches only the column. With rank stored and "0", a click
        /// on rank stores "1", and a click on another column keeps "1". The first sort click finds
        /// no stored column and sets the column only.
        /// </summary>
        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            //按照某列排序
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
        protected void bt_go_Click(object sender, EventArgs e)
        {
            int check_int;
            // Both text boxes must parse as int before anything changes. Either failure shows a
            // message and leaves paging untouched.
            if (!int.TryParse(tb_page.Text.Trim(), out check_int))
            {
                MessageBox.Show(this, "请在转到处输入数值！");
                return;
            }
            if (!int.TryParse(tb_pagecount.Text.Trim(), out check_int))
            {
                MessageBox.Show(this, "请在页数处输入数值！");
                return;
            }
            if (tb_pagecount.Text.Trim() != "")
            {              
                // For example, tb_pagecount "20" and tb_page "3" set PageSize to 20 and
                // CurrentPageIndex to 3 before rebinding.
                if (AspNetPager1.PageSize != Convert.ToInt32(tb_pagecount.Text.Trim()))
                {
                    AspNetPager1.PageSize = Convert.ToInt32(tb_pagecount.Text.Trim());
                }
            }
            if (tb_page.Text.Trim() != "")
            {
                AspNetPager1.CurrentPageIndex = Convert.ToInt32(tb_page.Text.Trim());
            }

            bindData();
        }
        
        /// <summary>
        /// Only "1" gives the yes image; every other value, empty included, gives the nono image.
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
        /// When ishidden is "1", the link carries CommandType=no, which Page_Load's switch sends to
        /// EditNo, writing 0. Otherwise it carries CommandType=yes, which goes to EditYes, writing
        /// 1.
        /// </summary>
        public string GetShowhidden(string toid, string toishidden)
        {
            if(toishidden=="1")
            {
                return "<a href=\"systemindex01.aspx?CommandType=no&id=" + toid + "\">停用</a>";
            }
            else
            {
                return "<a href=\"systemindex01.aspx?CommandType=yes&id=" + toid + "\">启用</a>";
            }
        }
        /// <summary>
        /// Maps part codes "1" to "6" to position labels: global top and bottom, ordinary column
        /// middle, and top, middle or bottom of a specified column. Any other value gives an empty
        /// string.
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
            return "";
        }
        /// <summary>
        /// Exports the selected type's rows for this site as a .pgm attachment, the format
        /// uploadTXT00 and uploadTXT01 read back. A non-numeric txt_typeid stops with a message
        /// before any header is written.
        /// </summary>
        protected void bt_excel_Click(object sender, EventArgs e)
        {
            if (!WapTool.IsNumeric(txt_typeid.Text.Trim()))
            {
                MessageBox.Show(this, "请先在左边选择一个页面模块，然后再点击此发布！");
                return;
            }

            try
            {
                sys_wap_all_type_BLL outdal = new sys_wap_all_type_BLL(InstanceName);
                sys_wap_all_type_Model modelClass = new sys_wap_all_type_Model();
                // The download file name is taken from this type's typename.
                modelClass = outdal.GetModel(Int64.Parse(txt_typeid.Text.Trim()));


                Response.Clear();
                // With buffering off, each Write is sent as it is made.
                Response.Buffer = false;
                Response.ContentType = "application/octet-stream";
                Response.AppendHeader("content-disposition", "attachment;filename=" + modelClass.typename + ".pgm;");

                SqlConnection conn = new SqlConnection(_ConnStr);
                
                // This column order is the order the importers read by index: 0 pagename, 1
                // htmlcode, 2 part, 3 ver, 4 keyclassid, 5 keyfunction, 6 rank, 7 images.
                string sql = "select " +
                "pagename,htmlcode,part,ver,keyclassid,keyfunction,rank,images" +
                " from [wap_pagemodel] where siteid='" + base.SiteId +
                "' and typeid=" + txt_typeid.Text.Trim() +
                " order by rank asc";
                
                DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, sql);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Each field except the last is followed by {PGM:col}, and each record ends
                    // with {PGM:end}; no line break goes between records. A row A, x, 1, 2, k, f,
                    // 5, i.gif becomes
                    // A{PGM:col}x{PGM:col}1{PGM:col}2{PGM:col}k{PGM:col}f{PGM:col}5{PGM:col}i.gif{PGM:end}.
                    Response.Write(row["pagename"].ToString() + "{PGM:col}");
                    Response.Write(row["htmlcode"].ToString() + "{PGM:col}");
                    Response.Write(row["part"].ToString() + "{PGM:col}");
                    Response.Write(row["ver"].ToString() + "{PGM:col}");
                    Response.Write(row["keyclassid"].ToString() + "{PGM:col}");
                    Response.Write(row["keyfunction"].ToString() + "{PGM:col}");
                    Response.Write(row["rank"].ToString() + "{PGM:col}");
                    Response.Write(row["images"].ToString());
                    Response.Write("{PGM:end}");
                }
            }
            catch (Exception)
            {
                // Any failure writes ERROR into the body, after whatever was already sent.
                Response.Write("ERROR");
            }

            Response.Flush();
            // Response.End stops the page, so no page markup follows the exported text.
            Response.End();
        }
    }
}
