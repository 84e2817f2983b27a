/*
 * Adds one system style record from a single posted form row when the action request value is add.
 * addGo reads the four fields with Request.Form.Get, parses rank, escapes color and name with
 * ToHtm, and fills in the site, user and time before calling Add. Any parse or save exception
 * replaces the success text with its message, which ShowTip then shows with a prompt and
 * Style_list00.aspx as the target page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
 


namespace BralaRia.WebSite.HTML5.Style
{
    public partial class Style_List00_add : BasePage
    {
        public string strCommandResult = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Uses level code 00, where the style list page uses 01.
            CheckManagerLvl("00"); ;

            var action = GetRequestValue("action");

            switch (action.Trim())
            {
                case "add":
                    strCommandResult = addGo();
                    break;
            }
            // Runs on every load, even when no action was given and the message is still empty.
            ShowTip(strCommandResult, "是否跳转到列表？", "Style_list00.aspx");
        }





        private string addGo()
        {
            var result = "新增成功！";

            var rank = Request.Form.Get("rank");
            var style_color = Request.Form.Get("style_color");
            var style_name = Request.Form.Get("style_name");
            var style = Request.Form.Get("style");
            try
            {
                var bll = new wap5_style_BLL(PubConstant.GetAppString("InstanceName"));
                var Vo = new BralaRia.ClassManager.Model.wap5_style_Model();

                // A missing or non-numeric rank throws here and lands in the catch before anything
                // is saved.
                Vo.rank = Int64.Parse(rank);
                Vo.style_color = ToHtm(style_color);
                Vo.style_name = ToHtm(style_name);
                Vo.style = style;
                Vo.siteid = Int64.Parse(SiteId);
                Vo.create_user = Int64.Parse(UserID);
                Vo.create_time = DateTime.Now;
                Vo.style_type = 0;
                // Sets isSystem to 1, which Style_List's daoRu does not set.
                Vo.isSystem = 1;
                bll.Add(Vo);
                Vo = null;
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }

            return result;
        }




    }
}
