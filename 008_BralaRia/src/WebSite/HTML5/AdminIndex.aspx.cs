using System;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using BralaRia.ClassManager.DataType;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.BLL.WAPIBLL;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Exception;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Log;
using BralaRia.ClassManager.Helper;
using BralaRia.ClassManager.DbCache;
using BralaRia.ClassManager.SysConfigCache;
using BralaRia.ClassManager.Skin;

using BralaRia.WebSite.ExUtility;
using BralaRia.WebSite.ExUtility.CssUtility;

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
            if (!IsPostBack)
            {
                if (ManagerLvl != "00" && ManagerLvl != "01")
                {
                    Response.Redirect("/admin/login.aspx");
                }
            }
            strIndexTitle = strTitle;
        }
        #endregion
    }
}
