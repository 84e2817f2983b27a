/*
 * Lists, adds, edits and deletes the PageModel00 categories in sys_wap_all_type for level "00"
 * managers, through DataList1 and the tb_typename/tb_rank form. Every change ends in BinData,
 * which rebinds the list by rank and re-attaches the delete confirmation to each row's bt_Del
 * button. Edit mode is driven by DataList1.EditItemIndex: Edit sets it to the clicked row, while
 * Cancel, Update and Delete reset it to -1. Deleting a category also deletes every wap_pagemodel
 * row with that typeid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using BralaRia.WebSite;
using BralaRia.WebSite.ExUtility;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Tool;
namespace BralaRia.WebSite.PageModel
{
    public partial class systemmodel00 : BasePage
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";

        protected void Page_Load(object sender, EventArgs e)
        {


            DateTime MyEnd;
            DateTime MyBegin = DateTime.Now;
            CheckManagerLvl("00");
            if (!Page.IsPostBack)
            {

                BinData();
                // domain is set only on the first request; on postbacks it keeps its "" default.
                domain = Domain;
            }

            MyEnd = DateTime.Now;
            System.TimeSpan Value = MyEnd - MyBegin;
            loadpagetime = Value.TotalMilliseconds.ToString();

        }

        /// <summary>
        /// The confirmation is attached after every DataBind, because binding recreates the item
        /// controls; only normal and alternating items get it.
        /// </summary>
        protected void BinData()
        {
            string strWhere = " systype='PageModel00' order by rank asc";
            sys_wap_all_type_BLL Bll = new sys_wap_all_type_BLL(InstanceName);
            DataList1.DataSource = Bll.GetList(strWhere);
            DataList1.DataBind();
            foreach (DataListItem item in DataList1.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    System.Web.UI.WebControls.Button del = (System.Web.UI.WebControls.Button)item.FindControl("bt_Del");
                    del.Attributes.Add("onclick", "javascript:return confirm('删除该分类则会删除属于该分类的所有内容,您确认要删除吗?');");
                }
            }
        }

        protected void bt_save_Click(object sender, EventArgs e)
        {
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
            int myid = 0;
            // Rank must be non-empty and parse as Int32, so "12345678901" is rejected here even
            // though it is stored as a long below.
            if (!Int32.TryParse(tb_rank.Text.Trim(), out myid))
            {
                MessageBox.Show(this, "请确保自定义序号为数值！");
                return;
            }

            //对数据库操作类的变量进行初始化
            sys_wap_all_type_BLL sys_wap_all_type_BLL = new sys_wap_all_type_BLL(InstanceName);

            //实例化sys_wap_all_typeModel;
            sys_wap_all_type_Model sys_wap_all_type_Model = new sys_wap_all_type_Model();
            try
            {
                //注意转义字符
                sys_wap_all_type_Model.typename = ToHtm(tb_typename.Text.Trim());
                sys_wap_all_type_Model.rank = Convert.ToInt64(tb_rank.Text.Trim());
                sys_wap_all_type_Model.systype = "PageModel00";
                // creater receives UserName for these categories.
                sys_wap_all_type_Model.creater = UserName;
                sys_wap_all_type_Model.addtime = DateTime.Now;
                //更新数据
                sys_wap_all_type_BLL.Add(sys_wap_all_type_Model);
                // Success is reported only if Add returns without throwing; otherwise the full
                // exception text is shown.
                MessageBox.Show(this, "数据已成功保存！");
            }
            catch (Exception ex)
            {
                //异常信息
                MessageBox.Show(this, ex.ToString());
            }

            // The list is rebound after both success and failure.
            BinData();
        }

        protected void bt_return_Click(object sender, EventArgs e)
        {
            Response.Redirect("systemindex00.aspx");
        }

        protected void DataList1_EditCommand(object source, DataListCommandEventArgs e)
        {
            // Rebinding after setting EditItemIndex renders that row with its edit template.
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
            // The row's DataKeys entry gives the category id; id 42 is refused with a message and
            // nothing is deleted.
            long mytypeid = Convert.ToInt64(DataList1.DataKeys[e.Item.ItemIndex]);
            if (mytypeid == 42)
            {
                MessageBox.Show(this, "我的手写链接不能删除！");
                return;
            }



            try
            {
                string strSql1 = "delete [sys_wap_all_type] where typeid=@typeid";
                SqlParameter[] mycmdparms ={
                                        new SqlParameter("typeid", mytypeid.ToString()),
                };

                // The category row is removed first, then its page models. If the second delete
                // throws, the category is already gone and the exception text is written to the
                // response.
                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql1, mycmdparms);

                //删除模版 
                string mysql;
                mysql = "delete from wap_pagemodel  where  typeid=" + mytypeid.ToString();
                DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, mysql);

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

            long mytypeid = Convert.ToInt64(DataList1.DataKeys[e.Item.ItemIndex]); //取得分类ID
            // txttypename and txtrank come from the edit template of the row being saved.
            TextBox TextBox1 = (TextBox)e.Item.FindControl("txttypename");
            TextBox tbrank = (TextBox)e.Item.FindControl("txtrank");
            //对数据库操作类的变量进行初始化
            try
            {
                sys_wap_all_type_BLL mySys_wap_all_type_BLL = new sys_wap_all_type_BLL(InstanceName);
                sys_wap_all_type_Model mySys_wap_all_type_Model = mySys_wap_all_type_BLL.GetModel(mytypeid);
                // A missing category is skipped but edit mode is still left; a non-numeric rank
                // makes Convert.ToInt64 throw, and the row stays in edit mode with the error
                // shown.
                if (mySys_wap_all_type_Model != null)
                {
                    //跟新Models
                    mySys_wap_all_type_Model.typename = ToHtm(TextBox1.Text.Trim());
                    mySys_wap_all_type_Model.rank = Convert.ToInt64(tbrank.Text.Trim());
                    mySys_wap_all_type_Model.typeid = mytypeid;
                    //更新数据
                    mySys_wap_all_type_BLL.Update(mySys_wap_all_type_Model);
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
            // Re-adds the delete confirmation to the row that raised a command.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                System.Web.UI.WebControls.Button del = (System.Web.UI.WebControls.Button)e.Item.FindControl("bt_Del");
                del.Attributes.Add("onclick", "javascript:return confirm('删除该分类则会删除属于该分类的所有内容,您确认要删除吗?');");

            }
        }
        protected void DataList1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
