/*
 * Maintains the site's PageModel01 categories in sys_wap_all_type: a form adds a new one, and a
 * DataList shows them with inline edit, update, cancel and delete. Each handler changes
 * EditItemIndex or the data and then calls BinData. BinData rebinds the list and attaches a
 * confirmation prompt to each listed item's delete button. Deleting a category also deletes this
 * site's wap_pagemodel rows that share its typeid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
using PubConstant = BralaRia.ClassManager.PubConstant;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Tool;
using BralaRia.WebSite;
using MessageBox = BralaRia.WebSite.ExUtility.MessageBox;

namespace BralaRia.WebSite.PageModel
{
    public partial class systemmodel01 : BasePage
    {
        string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime timeStart = DateTime.Now;
            CheckManagerLvl("01");
            if (!Page.IsPostBack)
            {
                BinData();
                domain = Domain;
            }
            // 识记程序执行时间
            DateTime timeStop = DateTime.Now;
            //资源结束时间
            TimeSpan timeInterval = timeStop - timeStart;
            //取资源毫秒数
            loadpagetime = timeInterval.Milliseconds.ToString();  
        }

        protected void BinData()
        {
            // Same filter as the category grid on systemindex01: systype PageModel01, creater
            // equal to SiteId, ascending rank.
            string strwhere = " systype='PageModel01' and creater='" + SiteId + "' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataList1.DataSource = bll.GetList(strwhere);
            DataList1.DataBind();
            // Items exist only after DataBind, so the confirm prompt is attached here on every
            // bind; the edit item is not an Item or AlternatingItem and is skipped.
            foreach (DataListItem item in DataList1.Items)
            {
                if ((item.ItemType == ListItemType.Item) || (item.ItemType == ListItemType.AlternatingItem))
                {
                    ((Button)item.FindControl("bt_Del")).Attributes.Add("onclick", "javascript:return confirm('删除该分类则会删除属于该分类的所有内容,您确认要删除吗?');");
                }
            }
        }

        protected void bt_save_Click(object sender, EventArgs e)
        {
            if (tb_typename.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入分类名称！");
            }
            else if (tb_rank.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入自定义序号！");
            }
            else
            {
                int intResult = 0;
                // rank must parse as an int here, even though it is stored with Convert.ToInt64
                // below.
                if (!int.TryParse(tb_rank.Text.Trim(), out intResult))
                {
                    MessageBox.Show(this, "请确保自定义序号为数值！");
                }
                else
                {
                    sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
                    sys_wap_all_type_Model model = new sys_wap_all_type_Model();
                    try
                    {
                        model.typename = ToHtm(tb_typename.Text.Trim());
                        model.rank = Convert.ToInt64(tb_rank.Text.Trim());
                        // New categories are tied to this site and to systype PageModel01, so
                        // BinData here and bindData on systemindex01 find them.
                        model.systype = "PageModel01";
                        model.creater = SiteId;
                        model.addtime = System.DateTime.Now;
                        bll.Add(model);
                        MessageBox.Show(this, "数据已成功保存！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.ToString());
                    }
                    // The list is rebound whether the save succeeded or not, so it shows what is
                    // stored.
                    BinData();
                }
            }

        }

        protected void bt_return_Click(object sender, EventArgs e)
        {
            Response.Redirect("systemindex01.aspx");
        }

        protected void DataList1_EditCommand(object source, DataListCommandEventArgs e)
        {
            // Setting the index and rebinding renders that row with the edit template.
            DataList1.EditItemIndex = e.Item.ItemIndex;
            BinData();
        }

        protected void DataList1_CancelCommand(object source, DataListCommandEventArgs e)
        {
            // -1 means no row is in edit mode.
            DataList1.EditItemIndex = -1;
            BinData();
        }

        protected void DataList1_DeleteCommand(object source, DataListCommandEventArgs e)
        {
            // DataKeys holds each row's typeid by item index.
            Int64 toid = Convert.ToInt64(DataList1.DataKeys[e.Item.ItemIndex]);
            // typeid 42 is refused with a message, and nothing is deleted.
            if (toid == 42)
            {
                MessageBox.Show(this, "我的手写链接不能删除！");
                return;
            }
            try
            {
                // The category row is deleted first and its modules second, as two separate
                // statements; if the second throws, the category is already gone and the error
                // text is written to the response.
                string strSql = "delete [sys_wap_all_type] where typeid=@typeid";
                SqlParameter p1 = new SqlParameter("typeid", toid.ToString());
                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql, p1);
                //删除该栏目下的模块
                string strSql2 = "delete from wap_pagemodel  where siteid=@siteid and typeid=@typeid";
                SqlParameter p2 = new SqlParameter("siteid", SiteId);
                SqlParameter p3 = new SqlParameter("typeid", toid.ToString());
                // Only this site's modules in the category are removed.
                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql2, new SqlParameter[] { p2, p3 });
                DataList1.EditItemIndex = -1;
                BinData();
            }
            catch (Exception ex)
            {
                Response.Write(ex.ToString());
            }
        }

        protected void DataList1_UpdateCommand(object source, DataListCommandEventArgs e)
        {
            Int64 toid = Convert.ToInt64(DataList1.DataKeys[e.Item.ItemIndex]);
            TextBox txttypename = (TextBox)e.Item.FindControl("txttypename");
            TextBox txtrank = (TextBox)e.Item.FindControl("txtrank");
            try
            {
                sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
                // If the record no longer exists nothing is written, but edit mode still closes.
                sys_wap_all_type_Model model = bll.GetModel(toid);
                if (model != null)
                {
                    model.typename = ToHtm(txttypename.Text.Trim());
                    // A non-numeric rank throws here; the catch shows the error and the row stays
                    // in edit mode because the reset below is skipped.
                    model.rank = Convert.ToInt64(txtrank.Text.Trim());
                    model.typeid = toid;
                    bll.Update(model);
                }
                DataList1.EditItemIndex = -1;
                BinData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString());
            }
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            // Attaches the same delete confirmation as BinData to the item that raised a command.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                Button btn = ((Button)e.Item.FindControl("bt_Del"));
                btn.Attributes.Add("onclick", "javascript:return confirm('删除该分类则会删除属于该分类的所有内容,您确认要删除吗?');");
            }
        }

        protected void DataList1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }       

    }
}
