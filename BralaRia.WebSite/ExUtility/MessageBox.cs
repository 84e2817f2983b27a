/*
 * Writes a script tag into the page's response that alerts the message, encoded as a JavaScript
 * string literal.
 */
using System.Web;
using System.Web.UI;

namespace BralaRia.WebSite.ExUtility
{
    /// <summary>
    /// 页面弹出提示
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// 弹出提示框
        /// </summary>
        public static void Show(Page page, string msg)
        {
            page.Response.Write("<script type=\"text/javascript\">alert(\"" + HttpUtility.JavaScriptStringEncode(msg) + "\");</script>");
        }
    }
}
