/*
 * Adds a user style: when action is add it builds a style record from the posted rank, colour,
 * name and style text, stores it with style_type 0 for the current site and user, and then shows
 * the result with a link back to Style_list.aspx.
 */
using System;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace BralaRia.WebSite.WEB.Style
{
    /// <summary>
    /// The @ prefix lets add serve as the class name.
    /// </summary>
    public class @add : BasePage
    {
        public string strCommandResult = "";

        protected void Page_Load(object sender, System.EventArgs e)
        {
            CheckManagerLvl("01");


            string strAction = GetRequestValue("action");

            // Any action other than add only shows the tip, with an empty result message.
            switch (strAction.Trim())
            {
                case "add":
                    strCommandResult = addGo();
                    break;
            }


            ShowTip(strCommandResult, "是否跳转到列表？", "Style_list.aspx");
        }


        private string addGo()
        {
            string strMessage = "新增成功！";

            //**********根据html的FORM取值************
            string rank = Request.Form.Get("rank");
            string style_color = Request.Form.Get("style_color");
            string style_name = Request.Form.Get("style_name");
            string style = Request.Form.Get("style");

            //***********提交到数据库**************
            try
            {
                wap3_style_BLL bll = new wap3_style_BLL(PubConstant.GetAppString("InstanceName"));
                wap3_style_Model mvcmodel = new wap3_style_Model();

                // A missing or non-numeric rank makes long.Parse throw, so nothing is added and
                // the exception message is returned instead of the success text.
                mvcmodel.rank = long.Parse(rank);
                mvcmodel.style_color = ToHtm(style_color);
                mvcmodel.style_name = ToHtm(style_name);
                mvcmodel.style = style;
                mvcmodel.siteid = long.Parse(SiteId);
                mvcmodel.create_user = long.Parse(UserID);
                mvcmodel.create_time = DateTime.Now;
                // Styles added here always get style_type 0; isSystem is not set.
                mvcmodel.style_type = 0;

                bll.Add(mvcmodel);
                mvcmodel = null;
            }
            catch (Exception ex)
            {
                strMessage = ex.Message;
            }

            return strMessage;

        }

    }
}
