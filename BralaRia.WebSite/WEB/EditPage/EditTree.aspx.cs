/*
 * Builds the site's class tree as script text for the edit page. Page_Load requires manager level
 * "01", copies the request values into public fields read by the markup, calls LoadTree and stores
 * the elapsed load time in milliseconds. LoadTree reads the current site's class rows ordered by
 * rank and emits one d.add call per row into strJavascript.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using BralaRia.WebSite.WEB;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;

namespace BralaRia.WebSite.WEB.EditPage
{
    public partial class EditTree : BralaRia.WebSite.WEB.BasePage
    {
        //当前数据库实例名称：
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string classid = "";
        public string content = "";
        /// <summary>
        /// The "3_2" initializer is replaced by the request value on every load.
        /// </summary>
        public string vertype = "3_2";
        public string INFO = "";        
        public string action = "";
        public string strJavascript = "";
        public string classname = "";
        public string sb = "";
        public string config = "";
        public string css = "";
        public string cssid = "";
        public StringBuilder selCSS = new StringBuilder();
        public string updateall = "";
        public string needclassid = "";
        public string loadpagetime = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            
            DateTime startime = System.DateTime.Now;
            //检查权限是否符合条件：
            CheckManagerLvl("01");
            action = GetRequestValue("action");            
            classid = GetRequestValue("classid");
            classname = GetRequestValue("classname");
            vertype = GetRequestValue("vertype");
            // Read only from the posted form, so it is null when the field was not posted.
            needclassid = Request.Form.Get("needclassid");
            cssid = GetRequestValue("cssid");
            LoadTree();    
            DateTime endtime = System.DateTime.Now;
            TimeSpan outtime = endtime - startime;
            loadpagetime = outtime.TotalMilliseconds.ToString();            
        }

        
        //为所有的树返回值：
        private void LoadTree()
        {
            string strWhere = " userid=" + SiteId + " order by rank asc";
            BralaRia.ClassManager.BLL.ClassSystypeView_BLL bll = new BralaRia.ClassManager.BLL.ClassSystypeView_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);
            System.Text.StringBuilder template = new System.Text.StringBuilder();
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                // The arguments are classid, childid, classname and a gourl link carrying
                // classname, classid and userid. The gourl argument quotes are escaped because
                // they sit inside a quoted script string.
                template.Append("d.add('" + row["classid"].ToString() + "','" + row["childid"].ToString() + "','" + row["classname"].ToString() + "','javascript:gourl(\\'" + row["classname"].ToString() + "\\',\\'" + row["classid"].ToString() + "\\',\\'" + row["userid"].ToString() + "\\');');\n");
            }

            strJavascript = template.ToString();
        }

    }
}
