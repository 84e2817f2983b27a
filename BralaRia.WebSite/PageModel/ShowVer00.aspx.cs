/*
 * Handles action=go after the "00" level check. It writes ver to each wap_pagemodel row whose id
 * appears in the comma-separated toid value. Pieces that WapTool.IsNumeric rejects are skipped.
 * The UPDATE has no siteid condition, so a row is matched by id alone. INFO becomes "OK" whenever
 * the go branch runs, even if ver is empty and nothing is written.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BralaRia.WebSite;
using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using Wuqi.Webdiyer;
using System.Text;

namespace BralaRia.WebSite.PageModel
{
    public partial class ShowVer00 : BasePage
    {
        string InstanceName = PubConstant.GetAppString("InstanceName");
        public StringBuilder sb = new StringBuilder();
        public string INFO = "";
        public string toid = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            //判断登录权限（操作权限）是否正确
            CheckManagerLvl("00");

            toid = base.GetRequestValue("toid");

            if (base.GetRequestValue("action") == "go")
            {
                string ver = base.GetRequestValue("ver");
                string[] theSid = toid.Split(',');

                if (ver != "")
                {
                    for (int i = 0; i < theSid.Length; i++)
                    {
                        if (WapTool.IsNumeric(theSid[i]))
                        {
                            // Single quotes in ver are doubled after WapTool.left(ver, 2), so the
                            // value stays inside its SQL string literal.
                            string sql = "update wap_pagemodel set ver ='" + WapTool.left(ver, 2).Replace("'", "''") + "' where    id=" + theSid[i];
                            DbHelperSQL.ExecuteNonQuery(WapTool._ConnStr, CommandType.Text, sql);
                        }
                    }
                }
                INFO = "OK";
            }
        }
    }
}
