/*
 * Declares a page whose load handler is empty, so it runs no code of its own.
 */
using System;
using System.Web;
using System.Web.UI;

namespace BralaRia.Web.HTML5.EditPage
{
    /// <summary>
    /// Waiting 的摘要说明
    /// </summary>
    public class Waiting : Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
