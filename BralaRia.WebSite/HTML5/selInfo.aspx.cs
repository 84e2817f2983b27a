/*
 * Declares the form control for its markup and leaves the load handler empty, so the page does no
 * server-side work of its own.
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
    /// selInfo 的摘要说明
    /// </summary>
    public class selInfo : BasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        #region Event

        /// <summary>
        /// 页面Load
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
        #endregion
    }
}
