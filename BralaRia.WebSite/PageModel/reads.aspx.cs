/*
 * Returns the raw text of one file under the site's Template folder, named by the "paths" request
 * value, after a level "01" check. The file is read as UTF-8 and written straight to the response.
 * A path outside Template or any read error gives an empty body.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.WebSite;
using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager.Tool;
using System.IO;
using System.Text;
namespace BralaRia.WebSite.PageModel
{
    public partial class reads : BasePage
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        //分页start
        public string strJavascript = "";
        private string strWhere = "";
        public string content = "";
        public string strCommandType = "";
        public string strCommandResult = "";
        public string strHangBiaoShi = "";
        public string mywap_PageModels = "";
        public static string typeid = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            //计算时间
            DateTime MyBegin = DateTime.Now;
            CheckManagerLvl("01");
            // "..", "./" and ".\" are stripped in that order, so "skin/../a.htm" becomes
            // "skin//a.htm".
            string paths = GetRequestValue("paths");
            paths = paths.Replace("..", "");
            paths = paths.Replace("./", "");
            paths = paths.Replace(".\\", "");
            try
            {
                // Both paths are made absolute with GetFullPath, so the prefix test compares
                // resolved paths; forward slashes in paths become backslashes first.
                string basedir = Path.GetFullPath(Server.MapPath("/") + @"\Template\");
                string filename = Path.GetFullPath(Server.MapPath("/") + @"\Template\" + paths.Replace("/", @"\"));
                // The file is opened only when its full path begins with the Template directory,
                // compared without regard to case.
                if (filename.StartsWith(basedir, StringComparison.OrdinalIgnoreCase))
                {
                    StreamReader sr = new StreamReader(filename, System.Text.Encoding.GetEncoding("utf-8"));
                    content = sr.ReadToEnd();
                    sr.Close();
                }
                else
                {
                    content = "";
                }
            }
            catch (Exception)
            {
                content = "";
            }

            Response.Write(content);
        }
    }
}
