/*
 * Lists, as checkbox tree nodes, the other classes of the current site that share the type of the
 * given class. Page_Load checks manager level "01", looks up the typeid of classid in [class] and
 * loads all site classes with that typeid in rank order. It writes one d.add line per class into
 * strJavascript and the class id into allclass.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using System.Data.SqlClient;
using System.Data;

namespace BralaRia.WebSite.HTML5.EditPage
{
    public partial class ShowClass : BasePage
    {
        public string classid = "";
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string strJavascript = "";
        public System.Text.StringBuilder allclass = new System.Text.StringBuilder();
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CheckManagerLvl("01");
            classid = this.GetRequestValue("classid");
            // long.Parse throws on a missing or non-numeric classid, so the page fails instead of
            // listing anything.
            string strWhere1 = " userid=" + this.SiteId + " and  typeid=(select top 1 typeid from [class] where  classid=" + long.Parse(classid) + " and userid=" + this.SiteId + ")  order by rank asc";
            ClassSystypeView_BLL classBLL = new ClassSystypeView_BLL(InstanceName);
            DataSet ds = classBLL.GetList(strWhere1);
            System.Text.StringBuilder ALLs = new System.Text.StringBuilder();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The class itself is skipped; for classes 5, 7 and 9 with classid "7", allclass
                // ends as "5,9," with a trailing comma, and every node gets parent '0' and link
                // '#'.
                if (dr["classid"].ToString() != classid)
                {
                    allclass.Append(dr["classid"].ToString()+",");
                    ALLs.Append("d.add('"
                    + dr["classid"].ToString() + "',"
                    + "'0'," +
                  "'<input type=\"CheckBox\" name=\"chkSelect\" value=\"" + dr["classid"].ToString() + "\" onclick=\"addclassname(" + dr["classid"].ToString() + ");\"/>ID:" + dr["classid"].ToString() + "  " + dr["classname"].ToString() + "'" + ",'#');\n");
                }
            }
            strJavascript = ALLs.ToString();
        }
    }
}
