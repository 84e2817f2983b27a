/*
 * Builds the data for the HTML5 page editor of the current site. Page_Load first checks manager
 * level "01". On the first request of a session it runs updateAllClass to remove stored page
 * modules whose class no longer exists. It then reads the request values, forces a non-numeric
 * classid to "0" and calls LoadTree. LoadTree fills public string and StringBuilder fields with a
 * JavaScript class tree, the site's style options and the model page options. loadpagetime records
 * how many milliseconds the whole load took.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using System.Data.SqlClient;
using System.Data;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Dynamic;
namespace BralaRia.WebSite.HTML5.EditPage
{
    public partial class Edit : BasePage
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string loadpagetime = "";
        public string vertype = "3_2";
        public string action = "";
        public string classid = "";
        public string content = "";
        public string INFO = "";
        public string strJavascript = "";
        public string classname = "";
        public string sb = "";
        public string config = "";
        public string css = "";
        public string cssid = "";
        public StringBuilder selCSS = new StringBuilder();
        public StringBuilder ModelPageStr = new StringBuilder();
        public string updateall = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime begintime = System.DateTime.Now;
            this.CheckManagerLvl("01");         
            // The session flag makes the cleanup run once per session; it is set only after
            // updateAllClass returns, so if the delete throws, the next request tries again.
            if (this.Session["update_html5_classid"] == null)
            {
                updateAllClass();
                this.Session["update_html5_classid"] = "HTMLUPDATEOK";
            }
            action = this.GetRequestValue("action");
            classid = this.GetRequestValue("classid");
            classname = this.GetRequestValue("classname");
            // Read from the posted form only, not through GetRequestValue, so it is null when the
            // field is not posted.
            updateall = this.Request.Form.Get("updateall");
            cssid = this.GetRequestValue("cssid");
            // Any non-numeric or missing classid becomes "0", which Page_Load treats as the site's
            // top-level page and gives a fixed class name.
            if (!WapTool.IsNumeric(classid))
            {
                classid = "0";
            }
            if (classid == "0") classname = "首页";
            if (action == "selcss")
            {
                if (WapTool.IsNumeric(cssid))
                {
                }
            }        
            LoadTree();

            DateTime endtime = System.DateTime.Now;
            TimeSpan ts = endtime - begintime;
            loadpagetime = ts.TotalMilliseconds.ToString();
        }
        /// <summary>
        /// Fills strJavascript, selCSS, css and ModelPageStr from three queries, and may end the
        /// response early when the site has no styles of its own.
        /// </summary>
        private void LoadTree()
        {
           
            string strWhere0 = " userid=" + this.SiteId + " order by rank asc";
            ClassSystypeView_BLL cb = new ClassSystypeView_BLL(InstanceName);
            DataSet ds0 = cb.GetList(strWhere0);
            StringBuilder sb0 = new StringBuilder();
            foreach (DataRow dr0 in ds0.Tables[0].Rows)
            {
                // Each class row becomes one d.add call of id, childid, name and link; the \\'
                // sequences in this C# source emit \' so the quotes of the gourl arguments stay
                // inside the single-quoted link string.
                sb0.Append("d.add('" + dr0["classid"].ToString() + "','" + dr0["childid"].ToString() + "','" + dr0["classname"].ToString() + "','javascript:gourl(\\'" + dr0["classname"].ToString() + "\\',\\'" + dr0["classid"].ToString() + "\\',\\'" + dr0["userid"].ToString() + "\\',\\'" + dr0["typepath"].ToString() + "\\');');\n");
            }
            strJavascript = sb0.ToString();
            string strWhere2 = " siteid=" + SiteId + " and issystem <>1 order by rank asc";
            wap5_style_BLL wapsyle = new wap5_style_BLL(InstanceName);
            DataSet dswapstyle = wapsyle.GetList(strWhere2);
            int styleCount = 0;
            // Only non-system styles of this site are listed. A row with style_type "1" is marked
            // selected, gets a check mark and puts its style text in css; if more than one row has
            // type 1, css keeps the last.
            foreach (DataRow dr in dswapstyle.Tables[0].Rows)
            {

                selCSS.Append("<option value =\"" + dr["id"].ToString() + "\" ");
                if (dr["style_type"].ToString() == "1")
                {
                    selCSS.Append("selected");
                    css = dr["style"].ToString();
                }
                selCSS.Append(">");
                selCSS.Append(dr["style_name"].ToString());
                if (dr["style_type"].ToString() == "1")
                {
                    selCSS.Append("√");
                }
                selCSS.Append("</option>");
                styleCount++;
            }
            // With no styles of its own the page writes an alert that redirects to the style list
            // and calls Response.End, which stops the request, so the model page options below are
            // not built.
            if (styleCount == 0)
            {
                Response.Write("<html><title>提示</title><body><script>alert('欢迎您首次进入，请先【导入系统CSS样式】，才能看到效果。');window.location.href='/HTML5/Style/Style_List.aspx';</script></body></html>");
                Response.End();
            }
            string strWhere = " systype='HTML5ModelPage' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Appending "__" guarantees at least three parts: "Name_3_2" gives value "3_2" and
                // text "Name", "Name" alone gives "0_0", and "A_B_3_2" gives "0_3" because the
                // second part "B" is not numeric.
                string[] types = (dr["typename"].ToString() + "__").Split('_');
                if (!WapTool.IsNumeric(types[1])) types[1] = "0";
                if (!WapTool.IsNumeric(types[2])) types[2] = "0";
                ModelPageStr.Append("<option value =\"" + types[1] + "_" + types[2] + "\" ");
                ModelPageStr.Append(">");
                ModelPageStr.Append(types[0]);
                ModelPageStr.Append("</option>");
            }




        }
        /// <summary>
        /// 手机版里如果系统HTML分类变更了，要更新以前保存的模块。
        /// </summary>
        public void updateAllClass()
        {
            SqlConnection myConnection = new SqlConnection(PubConstant.GetConnectionString(InstanceName));
            myConnection.Open();
           // Keeps class ids 0 and -1 and every class id that still exists for this site in
           // [class]; all other saved content rows of the site are deleted.
           string updatestring = "delete from  [wap5_htmlcontent] where siteid=" + SiteId + " and classid not in(0,-1) and  classid not in (select classid from [class] where userid=" + SiteId + ")";
           SqlCommand updatecmd = new SqlCommand(updatestring, myConnection);
           updatecmd.ExecuteNonQuery();
            myConnection.Close();

        }
        public string needclassid = "";
    }




    class MakeList
    {
        public GetList[] list = null;
    }

    class GetList
    {
        public string moduleId = "";
        public string moduleType = "";
        public GetForm[] attr_form_options = null;
    }

    class GetForm
    {
        public string id = "";
        public string name = "";
        public string type = "";
        public string form_length = "";
        public string form_default = "";
        public string isMust = "";
    }


    class AA
    {
        private string a = "1";
        public string b = "1";
        public string c = "1";
        public string aa
        {
            get { return a; }
            set { a = value; }
        }
        public obj2 obj22 = new obj2();
        public obj2[] list = new obj2[] { new obj2(), new obj2() };
        public Dictionary<string, int> dic = new Dictionary<string, int>();

        public AA()
        {
            dic.Add("aaa", 111);
            dic.Add("bbb", 222);
            dic.Add("ccc", 333);
        }
    }
    class obj2
    {
       public  string b = "2";
       public string c = "2";
    }
}
