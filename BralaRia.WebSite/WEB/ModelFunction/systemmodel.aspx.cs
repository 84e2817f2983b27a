/*
 * Administers the "ModelFunc" categories in sys_wap_all_type through a paged DataList with add,
 * inline edit, update and delete. Page_Load requires manager level "00" and binds only on the
 * first request. Every handler that changes data or the edit row calls BinData again, so the list
 * shows the new state. BinData takes the sort column and direction from ViewState, gives the pager
 * the record count, fetches the current page and attaches a confirm prompt to each delete button.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BralaRia.WebSite.ExUtility;

using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using System.Data.SqlClient;

namespace BralaRia.WebSite.WEB.ModelFunction
{
    public partial class systemmodel : BralaRia.WebSite.WEB.BasePage
    {
        //当前数据库实例名称：
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            
            DateTime startime = System.DateTime.Now;
            CheckManagerLvl("00");
            if (!this.Page.IsPostBack)
            {
                BinData();
                domain = Domain;
            }
            DateTime endtime = System.DateTime.Now;
            TimeSpan outtime = endtime - startime;
            // Milliseconds is only the millisecond part of the span, so a 1.25 s load shows 250.
            loadpagetime = outtime.Milliseconds.ToString();
        }

        protected void BinData()
        {           
            string strWhere = " systype='ModelFunc'";
            string order = "rank";
            string OrderType = "0";
            // Without a stored sort column the list is sorted by rank. OrderType "0" is the
            // default direction and is written back to ViewState so later postbacks find it.
            if (this.ViewState["OrderColunmName"] != null && this.ViewState["OrderColunmName"].ToString() != "")
            {
                order = this.ViewState["OrderColunmName"].ToString();
            }
            if (this.ViewState["OrderType"] != null && this.ViewState["OrderType"].ToString() != "")
            {
                OrderType = this.ViewState["OrderType"].ToString();
            }
            else
            {
                this.ViewState["OrderType"] = OrderType;
            }
            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
            int RecordCount = bll.GetListCount(strWhere);
            // The total goes to the pager and to GetList along with the page size and index, so
            // only the current page's rows are bound.
            AspNetPager1.RecordCount = RecordCount;
            this.DataList1.DataSource = bll.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere, "", order, RecordCount, Convert.ToInt32(OrderType));
            this.DataList1.DataBind();
            foreach (DataListItem item in this.DataList1.Items)
            {
                Button bt = item.FindControl("bt_Del") as Button;
                // Only normal and alternating rows get the delete prompt; header, footer and edit
                // items are skipped.
                if (bt != null && (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem))
                {
                    bt.Attributes["onclick"] = "javascript:return confirm('删除该分类不会删除属于该分类的所有内容,您确认要删除吗?');";
                }
            }
        }

        //新增记录方法：
        protected void bt_save_Click(object sender, EventArgs e)
        {          
            //检测分类名称是否为空:
            if (tb_typename.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入分类名称！");
                return;
            }
            //检测序号是否为空
            if (tb_rank.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入自定义序号！");
                return;
            }
            //检测序号是否为数值
            int t = 0;
            // Rank is checked with Int32.TryParse but stored as Int64 below, so it must fit a
            // 32-bit integer to pass.
            if (!Int32.TryParse(tb_rank.Text.Trim(), out t))
            {
                MessageBox.Show(this, "请确保自定义序号为数值！");
                return;
            }

            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
            BralaRia.ClassManager.Model.sys_wap_all_type_Model m = new BralaRia.ClassManager.Model.sys_wap_all_type_Model();
            try
            {
                // The category name goes through ToHtm before it is stored.
                m.typename = ToHtm(tb_typename.Text.Trim());
                m.rank = Convert.ToInt64(tb_rank.Text.Trim());
                m.systype = "ModelFunc";
                m.creater = UserName;
                m.addtime = System.DateTime.Now;
                bll.Add(m);
                MessageBox.Show(this, "数据已成功保存！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString());
            }
            // Rebinding happens whether the save succeeded or failed.
            BinData();

        }

        protected void DataList1_EditCommand(object source, DataListCommandEventArgs e)
        {
            // Setting EditItemIndex and rebinding renders that row with its edit template. The
            // value -1 in the cancel and update handlers returns all rows to display mode.
            this.DataList1.EditItemIndex = e.Item.ItemIndex;
            BinData();
        }
        protected void DataList1_CancelCommand(object source, DataListCommandEventArgs e)
        {
            this.DataList1.EditItemIndex = -1;
            BinData();
        }
        protected void DataList1_DeleteCommand(object source, DataListCommandEventArgs e)
        {
            // DataKeys holds the key stored for each bound row and is read with the clicked item's
            // index.
            long typeid = Convert.ToInt64(this.DataList1.DataKeys[e.Item.ItemIndex]);
            string sql = "delete [sys_wap_all_type] where typeid=" + typeid.ToString();
            string constr = PubConstant.GetConnectionString(InstanceName);
            SqlConnection conn = new SqlConnection(constr);
            SqlCommand command = new SqlCommand(sql, conn);
            conn.Open();
            try
            {
                command.ExecuteNonQuery();
                this.DataList1.EditItemIndex = -1;
                BinData();
            }
            catch (System.Exception ex)
            {
                // On failure the exception text is written to the response and the edit row is not
                // reset; finally closes the connection either way.
                this.Response.Write(ex.ToString());
            }
            finally
            {
                conn.Close();
            }
        }
        protected void DataList1_UpdateCommand(object source, DataListCommandEventArgs e)
        {

            long typeid = Convert.ToInt64(this.DataList1.DataKeys[e.Item.ItemIndex]);
            TextBox tb1 = (TextBox)e.Item.FindControl("txttypename");
            TextBox tb2 = (TextBox)e.Item.FindControl("txtrank");
            long rank = 0;
            // A non-numeric rank returns without updating and leaves the row in edit mode.
            if (!Int64.TryParse(tb2.Text.Trim(), out rank))
            {
                MessageBox.Show(this, "请确保自定义序号为数值！");
                return;
            }
            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);

            BralaRia.ClassManager.Model.sys_wap_all_type_Model m = bll.GetModel(typeid); 
            // If the row no longer exists, nothing is updated, but edit mode is still cleared
            // below.
            if (m != null)
            {
                m.typename = ToHtm(tb1.Text.Trim());
                m.rank = rank;
                m.typeid = typeid;
                bll.Update(m);
            }

            this.DataList1.EditItemIndex = -1;
            BinData();

        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            // Adds the same delete confirm prompt whenever a normal or alternating row raises a
            // command.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ((Button)e.Item.FindControl("bt_Del")).Attributes.Add("onclick", "javascript:return confirm('删除该分类不会删除属于该分类的所有内容,您确认要删除吗?');");
            }
        }

        protected void bt_return_Click(object sender, EventArgs e)
        {
            Response.Redirect("systemindex.aspx");
        }
        
        protected void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // The new page index is stored before rebinding, so BinData fetches that page.
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            BinData();
        }
    }
}
