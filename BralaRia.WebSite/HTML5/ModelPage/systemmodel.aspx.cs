/*
 * Manages the sys_wap_all_type records whose systype is 'HTML5ModelPage'. It lists them a page at
 * a time, adds new ones and edits or deletes existing ones. Page_Load calls CheckManagerLvl("00")
 * on every request but binds the list only on the first one. Each handler that changes data, the
 * edit row or the page calls BinData afterwards to rebind. BinData reads the sort column and
 * direction from ViewState, takes the page size and index from AspNetPager1, and adds a confirm
 * prompt to each delete button it finds. Adds and updates go through sys_wap_all_type_BLL, while
 * deletes run a direct SQL command.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager.Tool;

namespace BralaRia.WebSite.HTML5.ModelPage
{
    public partial class systemmodel : BasePage
    {
        //定义站点
        private string InstanceName = BralaRia.ClassManager.PubConstant.GetAppString("InstanceName");

        /// <summary>
        /// Domain is copied here only on the first request, so on postbacks domain keeps its empty
        /// default.
        /// </summary>
        public string domain = "";
        public string loadpagetime = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // The timed span covers CheckManagerLvl and, on the first request, BinData.
            DateTime tmpStart = DateTime.Now;
            CheckManagerLvl("00");

            // On postbacks nothing is bound here; the handlers below call BinData themselves once
            // they have made their changes.
            if (!Page.IsPostBack)
            {
                BinData();
                domain = Domain;
            }
            //计算加载时间
            DateTime tmpEnd = DateTime.Now;
            TimeSpan ts = tmpEnd - tmpStart;
            loadpagetime = ts.Milliseconds.ToString();
        }

        protected void BinData()
        {
            //设置回发条件
            string filter = " systype='HTML5ModelPage'";
            //设置排序列
            string orderby = "rank";
            // ordertype is handed to GetList as an integer; "0" is used whenever view state holds
            // no direction.
            string ordertype = "0";

            if (ViewState["OrderColunmName"] != null && ViewState["OrderColunmName"].ToString() != "")
            {
                orderby = ViewState["OrderColunmName"].ToString();
            }

            if (ViewState["OrderType"] != null && ViewState["OrderType"].ToString() != "")
            {
                ordertype = ViewState["OrderType"].ToString();
            }
            else
            {
                // Writing the default back means ViewState["OrderType"] is set after the first
                // bind.
                ViewState["OrderType"] = ordertype;
            }

            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);

            // The count uses the same filter and is given to the pager before GetList, so the page
            // count and the index passed in agree. For example, 25 rows with a PageSize of 10 give
            // three pages.
            int RecordCount = bll.GetListCount(filter);

            AspNetPager1.RecordCount = RecordCount;
            DataList1.DataSource = bll.GetList(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, filter, "", orderby, RecordCount, Convert.ToInt32(ordertype));
            DataList1.DataBind();
            // DataBind recreates the items, so the confirm prompt must be attached again after
            // every bind.
            foreach (DataListItem item in DataList1.Items)
            {
                if ((item.ItemType == ListItemType.Item) || (item.ItemType == ListItemType.AlternatingItem))
                {
                    Button bt_Del = (Button)item.FindControl("bt_Del");
                    // FindControl returns null when an item's template has no bt_Del, and such
                    // items are skipped.
                    if (bt_Del != null)
                    {
                        bt_Del.Attributes.Add("onclick", "javascript:return confirm('删除该分类不会删除属于该分类的所有内容,您确认要删除吗?');");
                    }
                }
            }
        }

        protected void bt_save_Click(object sender, EventArgs e)
        {
            // The checks run in order (empty name, empty rank, non-integer rank), and each shows a
            // message and returns before anything is saved or rebound.
            if (tb_typename.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入分类名称！");
                return;
            }
            if (tb_rank.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入自定义序号！");
                return;
            }
            int rank = 0;
            if (!int.TryParse(tb_rank.Text.Trim(), out rank))
            {
                MessageBox.Show(this, "请确保自定义序号为数值！");
                return;
            }
            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
            BralaRia.ClassManager.Model.sys_wap_all_type_Model model = new BralaRia.ClassManager.Model.sys_wap_all_type_Model();

            try
            {
                model.typename = ToHtm(tb_typename.Text.Trim());

                // The same text already parsed as an int above, so this conversion to Int64
                // succeeds.
                model.rank = Convert.ToInt64(tb_rank.Text.Trim());

                // This systype matches the filter in BinData, so the new row shows up in the list
                // after the rebind below.
                model.systype = "HTML5ModelPage";
                model.creater = UserName;
                model.addtime = DateTime.Now;

                bll.Add(model);

                MessageBox.Show(this, "数据已成功保存！");
            }
            catch (Exception tmpe)
            {
                // Any failure from the BLL is shown as the full exception text. The list is
                // rebound below whether or not the add succeeded.
                MessageBox.Show(this, tmpe.ToString());
            }

            BinData();
        }

        protected void DataList1_EditCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
        {
            // The DataList renders the edit template only for the EditItemIndex it holds at bind
            // time, so the index is set before BinData.
            DataList1.EditItemIndex = e.Item.ItemIndex;
            BinData();
        }

        protected void DataList1_CancelCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
        {
            // -1 means no item is in edit mode.
            DataList1.EditItemIndex = -1;
            BinData();
        }

        protected void DataList1_DeleteCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
        {
            // DataKeys is indexed by the item's position on the current page and yields that row's
            // typeid.
            long typeid = Convert.ToInt64(DataList1.DataKeys[e.Item.ItemIndex]);
            // Only the category row is removed; as the button's prompt says, content filed under
            // it is not deleted.
            string strpc_exp = "delete [sys_wap_all_type] where typeid=" + typeid.ToString();

            string strConn = BralaRia.ClassManager.PubConstant.GetConnectionString(InstanceName);

            SqlConnection SqlConn = new SqlConnection(strConn);

            SqlCommand SqlComm = new SqlCommand(strpc_exp, SqlConn);

            SqlConn.Open();

            try
            {
                SqlComm.ExecuteNonQuery();
                DataList1.EditItemIndex = -1;
                BinData();
            }
            catch (Exception tmpe)
            {
                // On failure the exception text is written to the response and the list is not
                // rebound, because BinData sits inside the try.
                Response.Write(tmpe.ToString());
            }
            finally
            {
                // The connection is closed whether or not the command succeeded.
                SqlConn.Close();
            }
        }

        protected void DataList1_UpdateCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
        {
            long typeid = Convert.ToInt64(DataList1.DataKeys[e.Item.ItemIndex]);

            TextBox txttypename = (TextBox)e.Item.FindControl("txttypename");
            TextBox txtrank = (TextBox)e.Item.FindControl("txtrank");
            long rank = 0;
            // A non-numeric rank returns before EditItemIndex is reset or the list rebound.
            if (!long.TryParse(txtrank.Text.Trim(), out rank))
            {
                MessageBox.Show(this, "请确保自定义序号为数值！");
                return;
            }

            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
            // The stored record is loaded first, so fields other than name and rank keep their
            // loaded values when Update writes it back.
            BralaRia.ClassManager.Model.sys_wap_all_type_Model model = bll.GetModel(typeid);

            // If no record matches typeid nothing is written, but the edit row is still closed
            // below.
            if (model != null)
            {
                model.typename = ToHtm(txttypename.Text.Trim());

                model.rank = rank;

                model.typeid = typeid;
                bll.Update(model);
            }

            DataList1.EditItemIndex = -1;
            BinData();
        }

        protected void DataList1_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
        {
            // The confirm prompt is added again to the item that raised the command; header,
            // footer and edit items are left alone.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                Button bt_Del = (Button)e.Item.FindControl("bt_Del");
                bt_Del.Attributes.Add("onclick", "javascript:return confirm('删除该分类不会删除属于该分类的所有内容,您确认要删除吗?');");
            }
        }

        protected void bt_return_Click(object sender, EventArgs e)
        {
            // The relative URL resolves against this page's folder.
            Response.Redirect("systemindex.aspx");
        }

        protected void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // The new index is stored before BinData so that GetList fetches the page that was
            // chosen.
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            BinData();
        }
    }
}
