/*
 * Builds the admin tree of HTML5 model page types and exposes it as script text for the page
 * markup. Page_Load reads the request values and clears typeid unless it is numeric. It requires
 * manager level "01" on the first request, then LoadTree fills strJavascript and the elapsed load
 * time is stored in milliseconds. MakeModel seeds a system template from a text file when none
 * exists. EditRecords redirects to the system page editor for a chosen row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;


namespace BralaRia.WebSite.HTML5.ModelPage
{
    public partial class systemindex : BralaRia.WebSite.HTML5.BasePage
    {
        //当前数据库实例名称：
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string typeid = "";
        public string classid = "";
        public string strWhere = "";
        public string strJavascript = "";
        public string strCommandType = "";
        public string strCommandResult = "";
        public string strHangBiaoShi = "";
        public string seq = "";
        protected void Page_Load(object sender, EventArgs e)
        {            
            DateTime startime = System.DateTime.Now;

            strCommandType = GetRequestValue("CommandType");            
            typeid = GetRequestValue("typeid");
            if (!WapTool.IsNumeric(typeid)) typeid = "";
            classid = GetRequestValue("classid");            
            seq = GetRequestValue("seq");


            if (!Page.IsPostBack)
            {
                //检查权限是否足够：
                CheckManagerLvl("01");
            }

            //加载树：            
            LoadTree();
            domain = Domain;

            DateTime endtime = System.DateTime.Now;
            TimeSpan outtime = endtime - startime;
            loadpagetime = outtime.TotalMilliseconds.ToString();
        }

        private void MakeModel()
        {
            wap3_ModelPage_Model anew = new wap3_ModelPage_Model();
            BralaRia.ClassManager.BLL.wap3_ModelPage_BLL bll = new BralaRia.ClassManager.BLL.wap3_ModelPage_BLL(InstanceName);
            // Seeding runs only while no row with issystem=1 exists; once a system template
            // exists, nothing is added.
            long count = bll.GetListCount(" issystem=1 ");
            if (count < 1)
            {
                try
                {
                    //读取文件内容:
                    string path = MapPath("html.txt");
                    string t = "";
                    System.IO.StreamReader read = new System.IO.StreamReader(path, true);
                    t = read.ReadToEnd();
                    read.Close();                    

                    // The dashed line in html.txt separates the two parts: the text before it
                    // becomes config and the text after it the HTML content. If the file has no
                    // separator, S[1] throws and the empty catch leaves the table unchanged.
                    t = t.Replace("-------------------------------------", "◎");
                    string[] S = t.Split('◎');
                    anew.config=S[0];
                    anew.HtmlContent=S[1];
                    anew.siteid = Int64.Parse(SiteId);
                    anew.typeid = 0;
                    anew.systemID = 0;
                    anew.isSystem = 1;
                    anew.HtmlTitle = "系统默认模板";
                    anew.MakerID = 1000;
                    anew.addtime = System.DateTime.Now;
                    bll.Add(anew);
                }
                catch (Exception)
                {
                }
            }
            
        }

        /// <summary>
        /// 编辑页面(弹窗方法)
        /// </summary>
        private string EditRecords()
        {
            string Msg = "";
            // Requires the higher manager level "00" before any redirect.
            CheckManagerLvl("00");
            try
            {
                // This local hides the strHangBiaoShi field, which keeps its empty value.
                string strHangBiaoShi = GetRequestValue("hidHangBiaoShis");
                if (strHangBiaoShi != "")
                {
                    Response.Redirect("/WEB/EditPage/EditSyspage.aspx?typeid=" + typeid + "&id=" + strHangBiaoShi);
                }
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
            }
            return Msg;
        }

        //为所有的树返回值：
        private void LoadTree()
        {
            string strWhere = " systype='HTML5ModelPage' order by rank asc";
            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);
            System.Text.StringBuilder template = new System.Text.StringBuilder();
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                // Appending "__" guarantees at least three parts. "News_3_5" yields the name
                // "News" with 3 and 5, while "News" yields "News" with both numbers set to "0"
                // below.
                string[] t = (row["typename"].ToString()+"__").Split('_');
                if (!WapTool.IsNumeric(t[1])) t[1] = "0";
                if (!WapTool.IsNumeric(t[2])) t[2] = "0";
                // Every node gets parent '0', so all types sit at the top level. The gourl
                // argument quotes are escaped because the call itself sits inside a quoted script
                // string.
                template.Append("d.add('" + row["typeid"].ToString() + "','0','" + t[0] + "','javascript:gourl(\\'" + row["typeid"].ToString() + "\\',\\'" + t[1] + "\\',\\'" + t[2] + "\\')');\n");
            }
            strJavascript = template.ToString();
        }

    }
}
