/*
 * Manages a site's own function modules, the wap3_ModelFunc rows with issystem=0, in a paged and
 * sortable DataGrid filtered by category and keyword. On the first load, Page_Load checks manager
 * level 01, fills the category drop-down and binds the grid. On every request it rebuilds the
 * category tree script and runs the CommandType action: delete, open the editor, or move rows to
 * another category. bindData and the search, paging and sort handlers share strWhere, the
 * ViewState sort keys and the pager's size and index. Another handler imports system modules.
 */
using System;
using System.Data;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;


namespace BralaRia.WebSite.WEB.ModelFunction
{
	/// <summary>
	/// 系统功能管理
	/// </summary>
	public class systemindex01 :BasePage
	{
        #region 控件定义
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Button Button4;
        protected System.Web.UI.WebControls.Button bt_New;
        protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
        protected System.Web.UI.HtmlControls.HtmlInputButton Button2;
        protected System.Web.UI.WebControls.TextBox txtKeyword;
        protected System.Web.UI.WebControls.Button bt_find;
        protected System.Web.UI.WebControls.DropDownList DropDownList2;
        protected System.Web.UI.HtmlControls.HtmlInputButton Button3;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.TextBox tb_page;
        protected System.Web.UI.WebControls.TextBox tb_pagecount;
        protected System.Web.UI.WebControls.Button bt_go;

        #endregion
        #region 成员变量
        public string domain = "";
        public string loadpagetime = "";
        public string typeid = ""; // 业务表，对应栏目id
        public string classid = "";
        /// <summary>
        /// strWhere starts empty on every request, so bindData rebuilds the filter unless
        /// bt_find_Click has already set it.
        /// </summary>
        public string strWhere = "";
        public string strJavascript = "";
        public string strCommandType = "";
        /// <summary>
        /// Holds the message returned by the command action; empty means it succeeded or did
        /// nothing.
        /// </summary>
        public string strCommandResult = "";
        public string strHangBiaoShi = "";
        public string seq = "";
        #endregion

        #region ini new webhtml
        protected void Page_Load(object sender, System.EventArgs e)
        {
            DateTime d1 = DateTime.Now;
            strCommandType = base.GetRequestValue("CommandType");
            typeid = base.GetRequestValue("typeid");
            // A non-numeric typeid is cleared, which drops the category filter; typeid is later
            // quoted straight into SQL.
            if (!WapTool.IsNumeric(typeid)) typeid = "";
            classid = base.GetRequestValue("classid");
            seq = base.GetRequestValue("seq");

            // The level check, drop-down fill and first bind happen only on the initial GET;
            // postbacks rebind through their own handlers.
            if (!this.Page.IsPostBack)
            {
                base.CheckManagerLvl("01");
                // 前台JS树控件绑定
                selLoadTree();
                bindData();
                if (typeid != "")
                {
                    // Setting SelectedValue to a value that is not in the list throws, so an
                    // unknown typeid leaves the placeholder selected.
                    try
                    {
                        this.DropDownList2.SelectedValue = typeid;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // seq=1 hides the category drop-down, which is also the target list that
                // TranRecords reads.
                if (seq == "1")
                {
                    this.DropDownList2.Visible = false;
                }
            }
            // strJavascript is a plain field that is not kept in ViewState, so the tree script is
            // rebuilt on every request, postbacks included.
            LoadTree();
            // The command is matched case-insensitively; "myitem" and unknown values do nothing
            // and leave strCommandResult empty.
            switch (strCommandType.ToLower())
            {
                case "del":
                    strCommandResult = this.DeleteRecords();
                    break;
                case "edit":   /*修改页面*/
                    strCommandResult = this.EditRecords();
                    break;
                case "tranfer":
                    strCommandResult = this.TranRecords();
                    break;
                case "myitem":
                    break;
                default:
                    break;
            }
            domain = this.Domain;
            DateTime d2 = DateTime.Now;
            TimeSpan ts = d2 - d1;
            // loadpagetime is the elapsed milliseconds for the whole load, including any command
            // action.
            loadpagetime = ts.TotalMilliseconds.ToString();
        }
        #endregion

        private void bindData()
        {
            // The filter is built here only if nothing has set it yet. Example: with SiteId 7,
            // typeid 3 and an empty keyword box it becomes " issystem=0  and siteid=7 and typeid
            // ='3'".
            if (strWhere == "")
            {
                strWhere = " issystem=0 ";
                strWhere += " and siteid=" + SiteId;
                if (typeid != null && typeid != "")
                {
                    strWhere += " and typeid ='" + typeid + "'";
                }
                if (txtKeyword.Text.Trim() != "")
                {
                    // The keyword goes through ToHtm and then has its single quotes doubled, so
                    // each LIKE pattern stays inside its string literal.
                    strWhere += " and (htmltitle like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%' or htmlcontent like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%') ";
                }
            }
            //排序字段
            string OrderColumnName = "id";
            // The default order is id with OrderType "1" (descending); DataGrid1_SortCommand
            // toggles it between "1" and "0".
            string OrderType = "1";	//1:desc 
            // The ViewState key is spelled "OrderColunmName" and must match the sort handler
            // exactly, or the chosen column is lost.
            if (this.ViewState["OrderColunmName"] != null
                && this.ViewState["OrderColunmName"].ToString() != "")
            {
                OrderColumnName = this.ViewState["OrderColunmName"].ToString();
            }
            if (this.ViewState["OrderType"] != null
                && this.ViewState["OrderType"].ToString() != "")
            {
                OrderType = this.ViewState["OrderType"].ToString();
            }
            else
            {
                // The default OrderType is stored so that the sort handler can read and toggle it
                // on later postbacks.
                this.ViewState["OrderType"] = OrderType;
            }

            wap3_ModelFunc_BLL wap3_ModelFunc_BLL = new wap3_ModelFunc_BLL(InstanceName);
            // The total count sets the pager's RecordCount and is also passed to GetList with the
            // page size and current index, so the grid receives only the current page.
            int count = wap3_ModelFunc_BLL.GetListCount(strWhere);
            AspNetPager1.RecordCount = count;
            AspNetPager1.PageSize = Convert.ToInt32(PageSize);
            this.DataGrid1.DataSource = wap3_ModelFunc_BLL.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere, "", OrderColumnName, count, Convert.ToInt32(OrderType));
            this.DataGrid1.DataBind();
            // The text boxes mirror the pager state so that bt_go_Click starts from the current
            // values.
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();
        }

        /// <summary>
        /// 删除数据行
        /// </summary>
        /// <returns></returns>
        private string DeleteRecords()
        {
            base.CheckManagerLvl("01");
            string strResult = "";
            wap3_ModelFunc_BLL wap3_ModelFunc_BLL = new wap3_ModelFunc_BLL(InstanceName);
            string strHangBiaoShi = base.GetRequestValue("hidHangBiaoShis");
            if (strHangBiaoShi != "")
            {
                // hidHangBiaoShis is a comma-separated id list; for example, "12,15" deletes 12
                // and then 15, each limited to the current site.
                string[] SplitStr = strHangBiaoShi.Split(',');
                if (SplitStr != null && SplitStr.Length > 0)
                {
                    for (int i = 0; i < SplitStr.Length; i++)
                    {
                        try
                        {
                            wap3_ModelFunc_BLL.Delete(Convert.ToInt64(base.SiteId), Convert.ToInt64(SplitStr[i]));
                        }
                        catch (Exception ex)
                        {
                            // The first failure stops the loop; a non-numeric id, for example,
                            // makes Convert.ToInt64 throw. Rows deleted before it stay deleted,
                            // and the message is returned.
                            strResult = ex.Message;
                            break;
                        }
                    }

                }
            }
            // The grid is rebound after the deletes so that removed rows disappear from the
            // current page.
            this.bindData();
            return strResult;
        }

        /// <summary>
        /// 编辑网页
        /// </summary>
        /// <returns>错误原因 空为正确</returns>
        private string EditRecords()
        {
            string strResult = "";
            base.CheckManagerLvl("01");
            try
            {
                string strHangBiaoShi = base.GetRequestValue("hidHangBiaoShis");
                if (strHangBiaoShi != "")
                {
                    // The whole id list, for example "12,15", goes to the editor unchanged; an
                    // empty list returns "" and the page stays as it is.
                    base.Response.Redirect("/web/EditPage/EditMyFunc.aspx?typeid=" + typeid + "&id=" + strHangBiaoShi);
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;

            }

            return strResult;
        }

        /// <summary>
        /// 转移数据行
        /// </summary>
        /// <returns></returns>
        private string TranRecords()
        {
            base.CheckManagerLvl("01");
            string strResult = "";
            int ns = 0;
            wap3_ModelFunc_BLL wap3_ModelFunc_BLL = new wap3_ModelFunc_BLL(InstanceName);
            string strHangBiaoShi = base.GetRequestValue("hidHangBiaoShis");
            if (strHangBiaoShi != "")
            {
                string[] SplitStr = strHangBiaoShi.Split(',');
                if (SplitStr != null && SplitStr.Length > 0)
                {
                    // One connection is reused and is opened and then closed in finally for each
                    // id, so a failure on one id does not leave it open for the next.
                    System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(PubConstant.GetConnectionString(InstanceName));
                    for (int i = 0; i < SplitStr.Length; i++)
                    {
                        try
                        {

                            System.Text.StringBuilder strsql = new System.Text.StringBuilder();
                            // Each selected id moves to the category chosen in DropDownList2,
                            // limited to rows of the current site.
                            strsql.Append("update wap3_ModelFunc set typeid=" + Convert.ToInt64(base.ToHtm(this.DropDownList2.SelectedItem.Value)) + " where id=" + Convert.ToInt64(base.ToHtm(SplitStr[i])) + " and siteid=" + this.SiteId);
                            System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strsql.ToString(), sqlConnection);

                            sqlConnection.Open();
                            sqlCmd.ExecuteNonQuery();
                            ns++;
                            // ns counts successes, and the message is rebuilt after each one from
                            // ns and the list length. Example: three ids that all succeed end with
                            // "成功转移 3条记录,已存在0条！".
                            strResult = "成功转移 " + ns.ToString() + "条记录,已存在" + System.Convert.ToString(SplitStr.Length - ns) + "条！";
                        }

                        catch (Exception ex)
                        {
                            // A failure replaces the message, but unlike DeleteRecords the loop
                            // goes on, and a later success replaces it again with the count.
                            strResult = ex.Message;
                        }
                        finally
                        {
                            sqlConnection.Close();
                        }
                    }
                }
            }
            // Any message, success or error, is shown in a message box before the grid is rebound.
            if (strResult != "")
            {
                BralaRia.WebSite.ExUtility.MessageBox.Show(this, strResult);
            }
            this.bindData();
            return strResult;
        }

        /// <summary>
        /// 建立树JS
        /// </summary>
        private void LoadTree()
        {
            string strWhere = " systype='ModelFunc' order by rank asc";
            sys_wap_all_type_BLL sys_wap_all_type_BLL = new sys_wap_all_type_BLL(InstanceName);
            DataSet M_dataSet = sys_wap_all_type_BLL.GetList(strWhere);
            System.Text.StringBuilder strTmp = new System.Text.StringBuilder();
            foreach (DataRow dr in M_dataSet.Tables[0].Rows)
            {
                // Each category becomes one d.add call linking back to this page with its typeid.
                // classid and seq are JavaScript-encoded because they sit inside a single-quoted
                // JS string, and passing seq on keeps seq=1 hiding the drop-down.
                strTmp.Append(
                    "d.add('" + dr["typeid"].ToString() + "','0','" + dr["typename"].ToString() + "'"
                    + ",'systemindex01.aspx?typeid=" + dr["typeid"].ToString()
                    + "&classid=" + System.Web.HttpUtility.JavaScriptStringEncode(classid) + "&seq=" + System.Web.HttpUtility.JavaScriptStringEncode(seq) + "');\n"
                    );
            }
            strJavascript = strTmp.ToString();
        }

        #region 业务逻辑
        protected void bt_find_Click(object sender, System.EventArgs e)
        {
            // An empty keyword only shows a prompt and leaves the grid as it was.
            if (this.txtKeyword.Text.Trim() == "")
            {
                BralaRia.WebSite.ExUtility.MessageBox.Show(this, "请输入需要查询的内容！");
                return;
            }
            // strWhere is set and the grid is bound directly here, and the sort is always id
            // descending whatever ViewState holds. The page index is whatever the pager currently
            // has.
            strWhere = " issystem=0 and siteid=" + SiteId;
            string OrderColumnName = "id";
            string OrderType = "1";	//1:desc 
            if (typeid != null && typeid != "")
            {
                strWhere += " and typeid ='" + typeid + "'";
            }

            strWhere += " and (htmltitle like '%" + ToHtm(this.txtKeyword.Text.Trim()).Replace("'", "''") + "%' or htmlcontent like '%" + ToHtm(this.txtKeyword.Text.Trim()).Replace("'", "''") + "%') ";

            wap3_ModelFunc_BLL wap3_ModelFunc_BLL = new wap3_ModelFunc_BLL(InstanceName);
            int count = wap3_ModelFunc_BLL.GetListCount(strWhere);
            AspNetPager1.RecordCount = count;
            AspNetPager1.PageSize = Convert.ToInt32(PageSize);
            this.DataGrid1.DataSource = wap3_ModelFunc_BLL.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere, "", OrderColumnName, count, Convert.ToInt32(OrderType));
            this.DataGrid1.DataBind();
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            tb_page.Text = AspNetPager1.CurrentPageIndex.ToString();
        }

        protected void bt_New_Click(object sender, System.EventArgs e)
        {
            // Sends the current typeid and an empty id to the same editor that EditRecords uses.
            base.Response.Redirect("/web/EditPage/EditMyFunc.aspx?typeid=" + typeid + "&id=");
        }

        protected void bt_Daoru_Click(object sender, System.EventArgs e)
        {
            // Copies each system module (issystem=1) whose id does not already appear as a nonzero
            // systemid among this site's rows. Values are inserted by position, so the select list
            // must follow the table's column order.
            string strsql = "insert into wap3_ModelFunc SELECT '" + SiteId + "',typeid,id,'0',htmltitle,htmlcontent,config,'" + base.UserID + "',addtime,'0' FROM wap3_ModelFunc where issystem=1 and id not in( select systemid from wap3_ModelFunc where siteid=" + SiteId + " and systemid<>0)";
            string strConn = BralaRia.ClassManager.PubConstant.GetConnectionString(InstanceName);
            System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(strConn);
            System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(strsql, sqlConnection);
            sqlConnection.Open();
            try
            {
                int re = sqlCmd.ExecuteNonQuery();
                // re is the number of inserted rows; it is reported before the user returns to the
                // list for the same category.
                ShowTip("从系统模块中导入了" + re + "条记录！", "", "systemindex01.aspx?typeid=" + typeid);
            }
            catch (System.Exception e1)
            {
                Response.Write(e1.ToString());
            }
            finally
            {
                sqlConnection.Close();
            }
            // Response.End runs after both success and error output, so nothing else of the page
            // is rendered.
            base.Response.End();
        }

        //分页
        protected void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // The new index must be stored before bindData, which reads CurrentPageIndex. Because
            // strWhere is empty on this postback, the filter is rebuilt from typeid and the
            // keyword box.
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            tb_page.Text = e.NewPageIndex.ToString();
            tb_pagecount.Text = AspNetPager1.PageSize.ToString();
            this.bindData();
        }
        //跳转
        protected void bt_go_Click(object sender, System.EventArgs e)
        {
            int myInt = 0;
            // Both boxes must hold integers; myInt is used only for this validation.
            if (!int.TryParse(tb_page.Text.Trim(), out myInt))
            {
                BralaRia.WebSite.ExUtility.MessageBox.Show(this, "请在转到处输入数值！");
                return;
            }
            if (!int.TryParse(tb_pagecount.Text.Trim(), out myInt))
            {
                BralaRia.WebSite.ExUtility.MessageBox.Show(this, "请在页数处输入数值！");
                return;
            }

            if (tb_pagecount.Text.Trim() != "")
            {
                // A changed page size is written back to base.PageSize, which bindData reads when
                // it sets the pager.
                if (AspNetPager1.PageSize != Convert.ToInt32(tb_pagecount.Text.Trim()))
                {
                    AspNetPager1.PageSize = Convert.ToInt32(tb_pagecount.Text.Trim());
                    base.PageSize = AspNetPager1.PageSize.ToString();
                }
            }
            if (tb_page.Text.Trim() != "")
            {

                // The index is set after the size so that bindData fetches that page at the new
                // size.
                AspNetPager1.CurrentPageIndex = Convert.ToInt32(tb_page.Text.Trim());
            }
            this.bindData();
        }

        private void selLoadTree()
        {
            string strWhere = " systype='ModelFunc' order by rank asc";
            sys_wap_all_type_BLL sys_wap_all_type_BLL = new sys_wap_all_type_BLL(InstanceName);
            DataSet M_dataSet = sys_wap_all_type_BLL.GetList(strWhere);
            DropDownList2.DataSource = M_dataSet.Tables[0];
            DropDownList2.DataValueField = M_dataSet.Tables[0].Columns["typeid"].ToString();
            DropDownList2.DataTextField = M_dataSet.Tables[0].Columns["typename"].ToString();
            DropDownList2.DataBind();
            // The placeholder item has an empty value and is selected by default; Page_Load then
            // selects typeid if it exists in the list.
            DropDownList2.Items.Insert(0, new System.Web.UI.WebControls.ListItem("选择模块分类", ""));
            DropDownList2.SelectedIndex = 0;
        }

        protected void DataGrid1_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            // Clicking the current sort column flips OrderType between "0" and "1", while clicking
            // another column keeps the direction. Example: sorted by id with "1", clicking id
            // gives "0", and then clicking htmltitle sorts htmltitle with "0". On the first sort
            // no column is stored yet, so only the column is set and bindData's default "1"
            // applies.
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
            this.bindData();
        }
        #endregion
	} 
}
