/*
 * Builds the category tree script for the HTML5 site-template admin page from sys_wap_all_type
 * rows of systype HTML5ModelSite. Before that, Page_Load reads CommandType, typeid, classid and
 * seq from the request and checks manager level 01 on the first load. It then records the domain
 * and how long the load took. MakeModel seeds a default system template from html.txt when none
 * exists. EditRecords sends the selected ids to the system page editor.
 */
using System;
using System.Data;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;

namespace BralaRia.WebSite.HTML5.ModelSite
{
    /// <summary>
    /// 站点模板
    /// </summary>
    public class systemindex01 : BasePage
    {
        #region 控件定义
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string typeid = ""; // 业务表，对应栏目id
        public string classid = "";
        public string strWhere = "";
        public string strJavascript = "";


        public string strCommandType = "";
        public string strCommandResult = "";

        public string strHangBiaoShi = "";

        public string seq = "";

        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        #endregion

        #region 事件绑定       
        protected void Page_Load(object sender, System.EventArgs e)
        {
            DateTime d1 = DateTime.Now;
            strCommandType = base.GetRequestValue("CommandType");
            typeid = base.GetRequestValue("typeid");
            // A non-numeric typeid is cleared, so later code sees either a number or "".
            if (!WapTool.IsNumeric(typeid)) typeid = "";
            classid = base.GetRequestValue("classid");
            seq = base.GetRequestValue("seq");
            if (!this.Page.IsPostBack)
            {
                // The level check runs only on the initial GET, not on postbacks.
                base.CheckManagerLvl("01");
            }
            // 前台JS树控件绑定
            LoadTree();
            domain = this.Domain;
            DateTime d2 = DateTime.Now;
            TimeSpan ts = d2 - d1;
            // loadpagetime is the time, in milliseconds, between the start and end of Page_Load.
            loadpagetime = ts.TotalMilliseconds.ToString();
        }

        private void MakeModel()
        {
            //建立默认HTML模板
            BralaRia.ClassManager.Model.wap3_ModelPage_Model wap3_ModelPage_Model = new BralaRia.ClassManager.Model.wap3_ModelPage_Model();
            BralaRia.ClassManager.BLL.wap3_ModelPage_BLL wap3_ModelPage_BLL = new BralaRia.ClassManager.BLL.wap3_ModelPage_BLL(InstanceName);
            // Seeding happens only when no system template (issystem=1) exists yet, so it adds at
            // most one row per empty table.
            long sNumber = wap3_ModelPage_BLL.GetListCount(" issystem=1 ");
            if (sNumber < 1)
            {
                // Any failure inside is swallowed and nothing is added. Examples are a missing
                // html.txt, or a file without the separator, which leaves SplitStr[1] out of
                // range.
                try
                {
                    string strPath = null;
                    string strText = null;
                    string[] SplitStr;
                    strPath = Server.MapPath("html.txt");
                    strText = "";
                    System.IO.StreamReader streamReader = new System.IO.StreamReader(strPath, true);
                    strText = streamReader.ReadToEnd();
                    streamReader.Close();
                    // The dashed line in html.txt separates the config text (first part) from the
                    // HTML content (second part). It is turned into ◎ so that a single-character
                    // Split can cut on it.
                    strText = strText.Replace("-------------------------------------", "◎");
                    SplitStr = strText.Split('◎');
                    wap3_ModelPage_Model.config = SplitStr[0];
                    wap3_ModelPage_Model.HtmlContent = SplitStr[1];
                    wap3_ModelPage_Model.siteid = long.Parse(SiteId);
                    wap3_ModelPage_Model.typeid = 0;
                    wap3_ModelPage_Model.systemID = 0;
                    wap3_ModelPage_Model.isSystem = 1;
                    wap3_ModelPage_Model.HtmlTitle = "系统默认模板";
                    wap3_ModelPage_Model.MakerID = 1000;
                    wap3_ModelPage_Model.addtime = System.DateTime.Now;
                    wap3_ModelPage_BLL.Add(wap3_ModelPage_Model);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 编辑模板
        /// </summary>
        /// <returns>错误原因 空为正确</returns>
        private string EditRecords()
        {
            string strResult = "";
            // This action needs level "00", which is stricter than the "01" checked on page load.
            base.CheckManagerLvl("00");
            try
            {
                string strHangBiaoShi = base.GetRequestValue("hidHangBiaoShis");
                // hidHangBiaoShis holds the selected row ids and is passed on unchanged as id; if
                // it is empty, nothing happens and "" is returned.
                if (strHangBiaoShi != "")
                {
                    base.Response.Redirect("/WEB/EditPage/EditSyspage.aspx?typeid=" + typeid + "&id=" + strHangBiaoShi);
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;

            }

            return strResult;
        }


        /// <summary>
        /// 建立树JS
        /// </summary>
        private void LoadTree()
        {
            string strWhere = " systype='HTML5ModelSite' order by rank asc";
            sys_wap_all_type_BLL sys_wap_all_type_BLL = new sys_wap_all_type_BLL(InstanceName);
            DataSet M_dataSet = sys_wap_all_type_BLL.GetList(strWhere);
            System.Text.StringBuilder strTmp = new System.Text.StringBuilder();
            string[] typename;
            foreach (DataRow dr in M_dataSet.Tables[0].Rows)
            {
                // Appending "__" guarantees at least three parts after the split. Example:
                // "News_12_3" gives News, 12, 3, while "Home" gives Home, "", "", and both empty
                // numbers fall back to "0".
                typename = (dr["typename"].ToString() + "__").Split('_');
                if (!WapTool.IsNumeric(typename[1]))
                    typename[1] = "0";
                if (!WapTool.IsNumeric(typename[2]))
                    typename[2] = "0";
                // Each category becomes one d.add call whose link runs gourl with the typeid and
                // the two numbers. The doubled backslashes emit \' so the quotes survive inside
                // the JavaScript string.
                strTmp.Append(
                    "d.add('" + dr["typeid"].ToString() + "','0','" + typename[0] + "'"
                    + ",'javascript:gourl(\\'" + dr["typeid"].ToString() + "\\',\\'" + typename[1] + "\\',\\'" + typename[2] + "\\')');" + "\n"
                    );
            }
            strJavascript = strTmp.ToString();
        }
        #endregion
    }
}
