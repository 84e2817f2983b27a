/*
 * Lists the system page templates (rows with issystem=1) in a paged, sortable grid, and runs
 * delete, edit-redirect or type-transfer commands chosen by the CommandType request value.
 * Page_Load reads typeid, classid and seq from the request. On the first load it seeds a default
 * template when none exist, fills the type drop-down, binds the grid and preselects the requested
 * type. On every request it rebuilds the tree script and dispatches the command. bindData is the
 * shared binding path: it builds the filter in strWhere, reads the sort column and direction from
 * ViewState, and updates AspNetPager1 and the page boxes.
 */
using System;
using System.Text;
using BralaRia.ClassManager.BLL;
using System.Data;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using BralaRia.WebSite.ExUtility;
using System.Web.UI.HtmlControls;
using System.Web.UI;
namespace BralaRia.WebSite.WEB.ModelPagetion
{
    // DATA 模块 列表
    public class systemindex : BasePage
    {
        protected HtmlForm form1;
        protected Button bt_New;
        protected HtmlInputButton Button1;
        protected HtmlInputButton Button2;
        protected DropDownList DropDownList2;
        protected HtmlInputButton Button3;
        protected TextBox txtKeyword;
        protected Button bt_find;
        protected DataGrid DataGrid1;

        /// <summary>
        /// Selects the configured instance that every BLL object on this page and the transfer
        /// connection string are built for.
        /// </summary>
        string InstanceName = PubConstant.GetAppString("InstanceName");

        /// <summary>
        /// Filled from this.Domain at the end of Page_Load.
        /// </summary>
        public string domain = "";

        /// <summary>
        /// Milliseconds spent in Page_Load, stored as text.
        /// </summary>
        public string loadpagetime = "";

        /// <summary>
        /// Left empty unless the typeid request value is numeric; a nonempty value narrows the grid
        /// filter and preselects DropDownList2.
        /// </summary>
        public string typeid = "";
        public string classid = "";

        /// <summary>
        /// Shared by bindData and bt_find_Click; bindData builds it only while it is empty, so a
        /// second bind in the same request reuses the first filter.
        /// </summary>
        public string strWhere = "";

        /// <summary>
        /// Built by LoadTree, with one d.add call for each type row.
        /// </summary>
        public string strJavascript = "";
        /// <summary>
        /// Holds the message returned by the command that Page_Load ran; it stays empty when no
        /// command ran.
        /// </summary>
        public string strCommandType = "";
        public string strCommandResult = "";
        public string strHangBiaoShi = "";
        /// <summary>
        /// Passed through to the tree links without change.
        /// </summary>
        public string seq = "";


        /// <summary>
        /// tb_page holds the current page index and tb_pagecount holds the page size; bt_go_Click
        /// reads both back.
        /// </summary>
        protected TextBox tb_page;
        protected TextBox tb_pagecount;
        protected Button bt_go;


        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;


        protected void Page_Load(object sender, System.EventArgs e)
        {
            DateTime dt1 = System.DateTime.Now;
            if (true)
            {
                strCommandType = this.GetRequestValue("CommandType");

                typeid = this.GetRequestValue("typeid");
                // A non-numeric typeid is cleared, so it is neither quoted into the filter nor
                // used to select an item.
                if (!WapTool.IsNumeric(typeid))
                    typeid = "";

                classid = this.GetRequestValue("classid");
                seq = this.GetRequestValue("seq");

                if (!IsPostBack)
                {
                    //取得类页面权限及将权限信息传入当前页
                    this.CheckManagerLvl("01");


                    // Runs before bindData so that a freshly seeded default template appears in
                    // the first listing.
                    MakeModel();
                    //导入树
                    this.selLoadTree();

                    // 绑定 数据
                    bindData();

                    if (typeid != "")
                    {
                        // Runs after selLoadTree has filled the list; a typeid with no matching
                        // item makes the setter throw, the exception is swallowed, and the
                        // placeholder stays selected.
                        try { DropDownList2.SelectedValue = typeid; }
                        catch (Exception) { }
                    }




                }
                // 绑定 树 js
                this.LoadTree();

                // 命令处理
                switch (strCommandType.ToLower())
                {
                    // The command is compared in lower case, so "DEL" and "del" both delete; an
                    // empty or unknown value runs no command.
                    case "del":
                        this.strCommandResult = this.DeleteRecords();
                        break;
                    case "edit":
                        this.strCommandResult = this.EditRecords();
                        break;
                    // Requests must use this exact spelling to reach TranRecords.
                    case "tranfer":
                        this.strCommandResult = this.TranRecords();
                        break;
                    case "myitem":

                        break;
                }
                domain = this.Domain;
            }
            // 运行时间
            DateTime dt2 = System.DateTime.Now;

            // A 250 ms gap between dt1 and dt2 gives loadpagetime "250".
            TimeSpan diff = dt2 - dt1;
            loadpagetime = diff.TotalMilliseconds.ToString();
        }

        // 绑定 数据
        private void bindData()
        {
            // Only system templates are listed; typeid and the trimmed keyword narrow the filter.
            if (strWhere == "")
            {
                strWhere = " issystem=1 ";

                if (typeid != null && typeid != "")
                {
                    strWhere = strWhere + " and typeid ='" + typeid + "'";
                }

                if (txtKeyword.Text.Trim() != "")
                {
                    // Any single quote left after ToHtm is doubled before the keyword is placed
                    // inside the quoted LIKE patterns, which match title or content.
                    strWhere = strWhere + " and (htmltitle like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%'"
                        + " or htmlcontent like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%') ";
                }
            }

            // By default rows are sorted by id with OrderType 1; the direction is converted to int
            // when it is passed to GetList.
            string OrderColunmName = "id";
            String OrderType = "1";
            if (((ViewState["OrderColunmName"] != null)) && (ViewState["OrderColunmName"].ToString() != ""))
            {
                OrderColunmName = ViewState["OrderColunmName"].ToString();
            }
            if (((ViewState["OrderType"] != null)) && (ViewState["OrderType"].ToString() != ""))
            {
                OrderType = ViewState["OrderType"].ToString();
            }
            else
            {
                // Storing the default lets DataGrid1_SortCommand read OrderType later without
                // finding it missing.
                ViewState["OrderType"] = OrderType;
            }


            BralaRia.ClassManager.BLL.wap3_ModelPage_BLL bll = new BralaRia.ClassManager.BLL.wap3_ModelPage_BLL(InstanceName);

            // The total is fetched first, because the pager needs it and GetList takes it as an
            // argument.
            int recordCount = bll.GetListCount(strWhere);
            this.AspNetPager1.RecordCount = recordCount;
            // The base-page PageSize text is converted here, and a non-numeric value throws.
            this.AspNetPager1.PageSize = Convert.ToInt32(this.PageSize);


            // 绑定数据
            this.DataGrid1.DataSource = bll.GetList(this.AspNetPager1.PageSize,
                                                    this.AspNetPager1.CurrentPageIndex, strWhere, "", OrderColunmName, recordCount, Convert.ToInt32(OrderType));


            this.DataGrid1.DataBind();

            // Writes the size and the current index back into the go boxes, so bt_go_Click starts
            // from the current values.
            tb_pagecount.Text = this.AspNetPager1.PageSize.ToString();
            tb_page.Text = this.AspNetPager1.CurrentPageIndex.ToString();
        }



        /// <summary>
        /// Seeds one default system template when no issystem=1 row exists. The text of html.txt is
        /// split at the long dash line: the first part becomes config and the second becomes
        /// HtmlContent. A ◎ already in the file also splits the text. A missing file, a file with
        /// no separator (index 1 out of range), a bad SiteId or a failed insert is swallowed.
        /// </summary>
        private void MakeModel()
        {
            #region MODEL_INIT

            wap3_ModelPage_Model Model = new wap3_ModelPage_Model();





            wap3_ModelPage_BLL DALL = new wap3_ModelPage_BLL(InstanceName);



            long lnLength = DALL.GetListCount(" issystem=1 ");

            if (lnLength < 1)
            {
                try
                {

                    string html_PATH = Server.MapPath("html.txt");
                    string strImg = "";
                    // true lets the reader choose the encoding from a byte order mark.
                    System.IO.StreamReader objReader = new System.IO.StreamReader(html_PATH, true);
                    strImg = objReader.ReadToEnd();
                    objReader.Close();
                    strImg = strImg.Replace("-------------------------------------", "◎");
                    string[] strImgArray;
                    strImgArray = strImg.Split('◎');

                    Model.config = strImgArray[0];
                    Model.HtmlContent = strImgArray[1];
                    Model.siteid = long.Parse(this.SiteId);
                    Model.typeid = 0;
                    Model.systemID = 0;
                    Model.isSystem = 1;
                    Model.HtmlTitle = "系统默认模板";
                    Model.MakerID = 1000;
                    Model.addtime = DateTime.Now;

                    DALL.Add(Model);



                }
                catch (Exception)
                {

                }
            }
            #endregion
        }




        // 删除记录
        private string DeleteRecords()
        {


            // Delete, edit and transfer each check level "00" before acting, while the list itself
            // checks "01".
            this.CheckManagerLvl("00");

            string strResult = "";
            BralaRia.ClassManager.BLL.wap3_ModelPage_BLL bll = new BralaRia.ClassManager.BLL.wap3_ModelPage_BLL(InstanceName);
            // Holds a comma-separated id list; "3,7,12" deletes ids 3, 7 and 12 in that order.
            String hiChkValue = GetRequestValue("hidHangBiaoShis");
            String[] hiChkValueArray;

            if (hiChkValue != "")
            {
                hiChkValueArray = hiChkValue.Split(',');
                if ((hiChkValueArray != null) && (hiChkValueArray.Length > 0))
                {
                    for (int i = 0; i < hiChkValueArray.Length; i++)
                    {
                        // The loop stops at the first id that fails to convert or delete, and the
                        // exception message becomes the result; ids already deleted stay deleted.
                        // An empty entry, as in "3,,7", fails Convert.ToInt64 and stops the loop.
                        try
                        {
                            bll.Delete(Convert.ToInt64(hiChkValueArray[i]));
                        }
                        catch (Exception mye)
                        {
                            strResult = mye.Message;
                            break;
                        }
                    }
                }
            }
            // Rebinds so that the grid no longer shows the removed rows.
            bindData();
            return strResult;
        }
        // 编辑记录
        private string EditRecords()
        {
            string strResult = "";
            this.CheckManagerLvl("00");
            try
            {
                String hiChkValue = GetRequestValue("hidHangBiaoShis");
                if (hiChkValue != "")
                {
                    // Forwards the raw list, so with several ids selected the editor receives the
                    // whole string, for example "3,7", as its id.
                    Response.Redirect("/WEB/EditPage/EditSyspage.aspx?typeid=" + typeid + "&id=" + hiChkValue);
                }
            }
            catch (Exception mye)
            {
                strResult = mye.Message;
            }
            return strResult;
        }





        // 转移记录
        private string TranRecords()
        {
            this.CheckManagerLvl("00");
            string strResult = "";
            int Result = 0;
            BralaRia.ClassManager.BLL.wap3_ModelPage_BLL bll = new BralaRia.ClassManager.BLL.wap3_ModelPage_BLL(InstanceName);
            String hiChkValue = GetRequestValue("hidHangBiaoShis");
            String[] hiChkValueArray;

            if (hiChkValue != "")
            {
                hiChkValueArray = hiChkValue.Split(',');
                if ((hiChkValueArray != null) && (hiChkValueArray.Length > 0))
                {
                    // One connection serves all ids: it is opened before each update and closed in
                    // the finally block after it.
                    SqlConnection Conn = new SqlConnection(PubConstant.GetConnectionString(InstanceName));

                    for (int i = 0; i < hiChkValueArray.Length; i++)
                    {
                        try
                        {
                            StringBuilder strSql = new StringBuilder();
                            strSql.Append("update wap3_ModelPage set typeid=@typeid where id=@id");


                            SqlCommand cmd = new SqlCommand(strSql.ToString(), Conn);
                            // Every selected id gets the type currently chosen in DropDownList2.
                            cmd.Parameters.AddWithValue("@typeid", ToHtm(DropDownList2.SelectedItem.Value));
                            cmd.Parameters.AddWithValue("@id", ToHtm(hiChkValueArray[i]));
                            Conn.Open();
                            cmd.ExecuteNonQuery();
                            // The message is rebuilt after each successful update, so after n of n
                            // updates it reports n and 0. A failure replaces the message with the
                            // exception text and stops the loop.
                            Result++;
                            strResult = "成功转移 " + Result.ToString() +
                                        "条记录,已存在" + System.Convert.ToString((hiChkValueArray.Length - Result)) + "条！";
                        }
                        catch (Exception mye)
                        {
                            strResult = mye.Message;
                            break;
                        }
                        finally
                        {
                            Conn.Close();
                        }
                    }
                }
            }
            if (strResult != "") { MessageBox.Show(this, strResult); }
            bindData();
            return strResult;
        }
        // 生成树
        private void LoadTree()
        {
            // Each ModelPage type becomes a root node (parent '0') linking back to this page with
            // its typeid. classid and seq are URL-encoded and then JavaScript-string-encoded,
            // while typeid and typename are inserted as stored.
            string strWhere = " systype='ModelPage' order by rank asc";
            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);
            StringBuilder str = new StringBuilder();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                str.Append("d.add('" + dr["typeid"].ToString() + "','0','" + dr["typename"].ToString() + "','systemindex.aspx?typeid=" + dr["typeid"].ToString() + "&classid=" + System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.UrlEncode(classid)) + "&seq=" + System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.UrlEncode(seq)) + "');\n");
            }
            strJavascript = str.ToString();
        }

        /// <summary>
        /// An empty keyword shows a prompt and leaves the grid as it is. Otherwise the handler
        /// builds the same filter as bindData but sorts by id with OrderType 1, ignoring the
        /// ViewState sort, and binds at the pager's current index.
        /// </summary>
        protected void bt_find_Click(object sender, System.EventArgs e)
        {
            if (txtKeyword.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入需要查询的内容！");
                return;
            }
            else
            {
                strWhere = " issystem=1 ";
                string OrderColunmName = "id";
                String OrderType = "1";

                if (typeid != null && typeid != "")
                {
                    strWhere = strWhere + " and typeid ='" + typeid + "'";
                }

                strWhere = strWhere + " and (htmltitle like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%'"
                    + " or htmlcontent like '%" + ToHtm(txtKeyword.Text.Trim()).Replace("'", "''") + "%') ";



                BralaRia.ClassManager.BLL.wap3_ModelPage_BLL bll = new BralaRia.ClassManager.BLL.wap3_ModelPage_BLL(InstanceName);

                int recordCount = bll.GetListCount(strWhere);
                this.AspNetPager1.RecordCount = recordCount;
                this.AspNetPager1.PageSize = Convert.ToInt32(this.PageSize);


                // 绑定数据
                this.DataGrid1.DataSource = bll.GetList(this.AspNetPager1.PageSize,
                                                        this.AspNetPager1.CurrentPageIndex, strWhere, "", OrderColunmName, recordCount, Convert.ToInt32(OrderType));


                this.DataGrid1.DataBind();

                tb_pagecount.Text = this.AspNetPager1.PageSize.ToString();
                tb_page.Text = this.AspNetPager1.CurrentPageIndex.ToString();



                return;

            }
        }

        /// <summary>
        /// An empty id opens the editor for a new record under the current typeid.
        /// </summary>
        protected void bt_New_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("/WEB/EditPage/EditSyspage.aspx?typeid=" + typeid + "&id=");
        }




        /// <summary>
        /// The new index is set before bindData so that GetList fetches that page.
        /// </summary>
        protected void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            tb_page.Text = e.NewPageIndex.ToString();

            tb_pagecount.Text = this.AspNetPager1.PageSize.ToString();

            // 绑定数据
            this.bindData();
        }

        /// <summary>
        /// Both boxes must parse as integers, and the page box is checked first. A changed size is
        /// written back to this.PageSize so later binds use it; entering 20 over 10 switches to 20
        /// rows per page. The index is assigned before the rebind.
        /// </summary>
        protected void bt_go_Click(object sender, System.EventArgs e)
        {
            int iCheck = 0;
            if (!int.TryParse(tb_page.Text.Trim(), out iCheck))
            {
                MessageBox.Show(this, "请在转到处输入数值！");
                return;
            }
            if (!int.TryParse(tb_pagecount.Text.Trim(), out iCheck))
            {
                MessageBox.Show(this, "请在页数处输入数值！");
                return;
            }

            if (tb_pagecount.Text.Trim() != "")
            {
                if (this.AspNetPager1.PageSize != Convert.ToInt32(tb_pagecount.Text.Trim()))
                {
                    this.AspNetPager1.PageSize = Convert.ToInt32(tb_pagecount.Text.Trim());
                    this.PageSize = this.AspNetPager1.PageSize.ToString();
                }
            }

            if (tb_page.Text.Trim() != "")
            {
                this.AspNetPager1.CurrentPageIndex = Convert.ToInt32(tb_page.Text.Trim());
            }
            // 绑定数据
            this.bindData();


        }



        #region  下拉列表树的导入
        /// <summary>
        /// Fills DropDownList2 with the ModelPage types in rank order, using typeid as the value
        /// and typename as the text. A placeholder with an empty value is then inserted at position
        /// 0 and selected.
        /// </summary>
        private void selLoadTree()
        {
            string strWhere = " systype='ModelPage' order by rank asc";
            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);
            DropDownList2.DataSource = ds.Tables[0];
            DropDownList2.DataValueField = ds.Tables[0].Columns["typeid"].ToString();
            DropDownList2.DataTextField = ds.Tables[0].Columns["typename"].ToString();
            DropDownList2.DataBind();
            DropDownList2.Items.Insert(0, new ListItem("选择模块分类", ""));
            DropDownList2.SelectedIndex = 0;
        }
        #endregion





        /// <summary>
        /// Clicking the stored sort column flips OrderType between "0" and "1", while any other
        /// column is stored with the current direction kept. The first sort click flips nothing,
        /// even on id, because no column is stored yet.
        /// </summary>
        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {


            if (((ViewState["OrderColunmName"] != null)) && (ViewState["OrderColunmName"].ToString() != ""))
            {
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
            ViewState["OrderColunmName"] = e.SortExpression;
            this.bindData();
        }







    }
}
