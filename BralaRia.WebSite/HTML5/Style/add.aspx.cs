/*
 * Adds a style row for the current site to the wap5 style table, the table whose non-system rows
 * Edit's LoadTree offers as CSS options. Page_Load checks manager level "01" and runs addGo only
 * for action "add". It always passes the result, which is empty when nothing ran, to ShowTip with
 * a link back to the style list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
namespace BralaRia.WebSite.HTML5.Style
{
    public partial class add : BasePage
    {
        public string strCommandResult = "";
        public string csspath = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CheckManagerLvl("01");
            string action = this.GetRequestValue("action");
            switch (action.Trim())
            {
                case "add":
                    strCommandResult = addGo();
                    break;
                default:
                    break;
            }
            this.ShowTip(strCommandResult, "是否跳转到列表？", "Style_list.aspx");
        }

        /// <summary>
        /// Returns the success text unless a step throws; a missing or non-numeric rank, for
        /// example, makes long.Parse fail and the exception message is returned instead. Color and
        /// name pass through ToHtm, while the style text is stored as posted. With style_type 0,
        /// Edit does not mark the new style selected.
        /// </summary>
        private string addGo()
        {
            string err = "新增成功！";
            string rank = this.Request.Form.Get("rank");
            string style_color = this.Request.Form.Get("style_color");
            string style_name = this.Request.Form.Get("style_name");
            string style = this.Request.Form.Get("style");
            try
            {
                wap5_style_BLL dal = new wap5_style_BLL(PubConstant.GetAppString("InstanceName"));
                wap5_style_Model model = new wap5_style_Model();
                model.rank = long.Parse(rank);
                model.style_color = this.ToHtm(style_color);
                model.style_name = this.ToHtm(style_name);
                model.style = style;
                model.siteid = long.Parse(this.SiteId);
                model.create_user = long.Parse(this.UserID);
                model.create_time = System.DateTime.Now;
                model.style_type = 0;
                dal.Add(model);
                model = null;
                
            }
            catch (Exception errmsg)
            {
                err = errmsg.Message;
            }
            return err;
        }
           
    }
}
