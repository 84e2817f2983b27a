/*
 * Admin page for listing, adding, renaming, re-ranking and deleting type records whose systype is
 * HTML5ModelSite. Every handler ends by calling BinData, which counts the matching rows, gives the
 * count to the pager and binds the current page to DataList1, so the list reflects the last
 * change. The order column and direction are kept in ViewState across postbacks. Edit, cancel and
 * update switch the row template through DataList1.EditItemIndex, which BinData picks up on
 * rebind.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using BralaRia.ClassManager;


namespace BralaRia.WebSite.HTML5.ModelSite
{
    public partial class systemmodel : BasePage
    {
        private string InstanceName = BralaRia.ClassManager.PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime dtStartTime = System.DateTime.Now;//开始执行时间
            // Runs on every request, postbacks included, before anything is bound.
            base.CheckManagerLvl("00");
            if (!Page.IsPostBack)
            {
                BinData();
                domain = base.Domain;
            }
            DateTime dtEndTime = System.DateTime.Now; //结束执行时间
            TimeSpan tspanTimeSpan = dtEndTime - dtStartTime;
            // Milliseconds is only the millisecond part of the span, so a load of 1.25 s shows
            // 250, not 1250.
            loadpagetime = tspanTimeSpan.Milliseconds.ToString();
        }

        #region 绑定数据
        protected void BinData()
        {
            string strWhere = " systype='HTML5ModelSite'";
            string orderby = "rank";
            // "0" is the default direction; it is written to ViewState when absent so later
            // postbacks reuse it, and it must parse as an integer for GetList.
            string descasc = "0";

            if (this.ViewState["OrderColunmName"] != null && this.ViewState["OrderColunmName"].ToString() != "")
            {
                orderby = this.ViewState["OrderColunmName"].ToString();
            }
            if (this.ViewState["OrderType"] != null && this.ViewState["OrderType"].ToString() != "")
            {
                descasc = this.ViewState["OrderType"].ToString();
            }
            else
            {
                this.ViewState["OrderType"] = descasc;
            }

            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(this.InstanceName);

            // The total is read first because the pager needs RecordCount, and GetList takes the
            // same total together with page size and page index.
            int TotalCount = bll.GetListCount(strWhere);
            this.AspNetPager1.RecordCount = TotalCount;

            this.DataList1.DataSource = bll.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere
                , "", orderby, TotalCount, Convert.ToInt32(descasc));
            this.DataList1.DataBind();
            foreach (DataListItem item in this.DataList1.Items)
            {
                // Only normal and alternating items get the confirm prompt; header, footer and the
                // item in edit mode are skipped, and cancelling the prompt stops the delete
                // postback.
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    Button btDel = (Button)item.FindControl("bt_Del");
                    btDel.Attributes["onclick"] = "javascript:return confirm('删除该分类不会删除属于该分类的所有内容,您确认要删除吗?');";
                }
            }
        }
        #endregion

        #region 保存数据
        protected void bt_save_Click(object sender, EventArgs e)
        {
            if (tb_typename.Text.Trim() == "")
            {
                ExUtility.MessageBox.Show(this, "请输入分类名称！");
            }
            else if (tb_rank.Text.Trim() == "")
            {
                ExUtility.MessageBox.Show(this,"请输入自定义序号！");
            }
            else
            {
                int num = 0;
                // The rank must parse as int here even though it is stored as a long below, so
                // values beyond int range are rejected at this step.
                if (!int.TryParse(tb_rank.Text.Trim(), out num))
                {
                    ExUtility.MessageBox.Show(this, "请确保自定义序号为数值！");
                }
                else
                {
                    BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
                    BralaRia.ClassManager.Model.sys_wap_all_type_Model model = new BralaRia.ClassManager.Model.sys_wap_all_type_Model();
                    try
                    {
                        model.typename = base.ToHtm(tb_typename.Text.Trim());
                        model.rank = Convert.ToInt64(tb_rank.Text.Trim());
                        // The fixed systype is what makes the new record appear in this page's
                        // list.
                        model.systype = "HTML5ModelSite";
                        model.creater = base.UserName;
                        model.addtime = System.DateTime.Now;
                        bll.Add(model);
                        ExUtility.MessageBox.Show(this, "数据已成功保存！");
                    }
                    catch (Exception exp)
                    {
                        // Any failure from the insert is shown in full in the message box; the
                        // list is rebound either way.
                        ExUtility.MessageBox.Show(this, exp.ToString());
                    }
                    BinData();
                }
            }
        }
        #endregion

        #region DataList表格
        protected void DataList1_EditCommand(object source, DataListCommandEventArgs e)
        {
            // Setting the edit index before rebinding makes the clicked row render with its edit
            // template.
            DataList1.EditItemIndex = e.Item.ItemIndex;
            BinData();
        }

        protected void DataList1_CancelCommand(object source, DataListCommandEventArgs e)
        {
            DataList1.EditItemIndex = -1;
            BinData();
        }

        protected void DataList1_DeleteCommand(object source, DataListCommandEventArgs e)
        {
            // The key comes from DataKeys at the clicked item's index and is the typeid the delete
            // statement targets.
            long id = Convert.ToInt64(DataList1.DataKeys[e.Item.ItemIndex]);

            string commandText = "delete [sys_wap_all_type] where typeid=" +id.ToString() ;
            string connectionString = BralaRia.ClassManager.PubConstant.GetConnectionString(InstanceName);
            SqlConnection myConnection = new SqlConnection(connectionString);
            SqlCommand myCommand = new SqlCommand(commandText, myConnection);
            myConnection.Open();
            try
            {
                myCommand.ExecuteNonQuery();
                // Leaving edit mode and rebinding happen only after the delete succeeds; on
                // failure the error text is written to the response, and the connection is still
                // closed in finally.
                DataList1.EditItemIndex = -1;
                BinData();
            }
            catch (Exception exp)
            {
                Response.Write(exp.ToString());
            }
            finally
            {
                myConnection.Close();
            }
        }

        protected void DataList1_UpdateCommand(object source, DataListCommandEventArgs e)
        {
            long id = Convert.ToInt64(DataList1.DataKeys[e.Item.ItemIndex]);
            TextBox TxtBox1 = (TextBox)e.Item.FindControl("txttypename");
            TextBox TxtBox2 = (TextBox)e.Item.FindControl("txtrank");
            long rank = 0;
            // A non-numeric rank shows a message and returns early, leaving the row in edit mode.
            if (!long.TryParse(TxtBox2.Text.Trim(), out rank))
            {
                ExUtility.MessageBox.Show(this, "请确保自定义序号为数值！");
                return;
            }

            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
            BralaRia.ClassManager.Model.sys_wap_all_type_Model model = bll.GetModel(id);
            // If no record exists for the key, nothing is saved, but the row still leaves edit
            // mode.
            if (model != null)
            {
                model.typename = base.ToHtm(TxtBox1.Text.Trim());
                model.rank = rank;
                model.typeid = id;
                bll.Update(model);
            }

            DataList1.EditItemIndex = -1;
            BinData();
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            // Re-attaches the same confirm prompt to the delete button of the item that raised a
            // command.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Button bt = (Button)e.Item.FindControl("bt_Del");
                bt.Attributes.Add("onclick", "javascript:return confirm('删除该分类不会删除属于该分类的所有内容,您确认要删除吗?');");
            }
        }
        #endregion

        #region 返回
        protected void bt_return_Click(object sender, EventArgs e)
        {
            base.Response.Redirect("systemindex.aspx");
        }
        #endregion

        #region AspNetPager控件事件
        protected void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // The new page index must be set before BinData so GetList fetches the requested page.
            this.AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            this.BinData();
        }
        #endregion
    }
}
