/*
 * Admin start page: only manager levels "00" and "01" may stay, anyone else is sent to the admin
 * login, and the base page title is copied out for the markup.
 */
using System;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;

using BralaRia.WebSite.ExUtility;

namespace BralaRia.WebSite.HTML5
{
    /// <summary>
    /// AdminIndex 的摘要说明
    /// </summary>
    public class AdminIndex : BasePage
    {
        public string strIndexTitle = "";
        #region Event Set
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (ManagerLvl != "00" && ManagerLvl != "01")
            {
                Response.Redirect("/admin/login.aspx");
            }
            strIndexTitle = strTitle;
        }
        #endregion
    }
}
