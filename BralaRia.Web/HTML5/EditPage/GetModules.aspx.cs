/*
 * Returns a JSON array of the page modules stored in wap5_htmlcontent for a posted siteid and
 * classid, in ascending rank order. Page_Load reads both form values and writes an empty array if
 * either fails WapTool.IsNumeric; otherwise it writes the output of GetClassModulesList. That
 * method builds one object per module row and, for each row, calls GetFormList to add an
 * attr_form_options array, which is filled from wap5_form only for modules whose moduleType is
 * "4". Both methods build their JSON by string concatenation and trim the trailing comma after
 * their loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Tool;
using System.Data;
using System.Text;
namespace BralaRia.Web.HTML5.EditPage
{
    public partial class GetModules : System.Web.UI.Page
    {
        //定义站点
        private string InstanceName = BralaRia.ClassManager.PubConstant.GetAppString("InstanceName");
        public string siteid = "0";
        public string classid = "0";
        public Dictionary<string, string> dic = new Dictionary<string, string>();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Values come only from the POST body; Form.Get returns null when a field is missing,
            // and that null goes straight into the check below.
            siteid = Request.Form.Get("siteid");
            classid = Request.Form.Get("classid");
            if (!(WapTool.IsNumeric(siteid) && WapTool.IsNumeric(classid)))
            {
                // Response.End raises a ThreadAbortException that stops the request here, so the
                // query below runs only when both values passed the check.
                Response.Write("[]"); Response.End();
            }
            Response.Write(GetClassModulesList(siteid, classid));
        }
        /// <summary>
        /// 根据ID分类编号获取相应的分类绑定名称
        /// </summary>
        /// <param name="siteid">站点ID</param>
        /// <param name="classid">栏目分类编号</param>
        public string GetClassModulesList(string siteid, string classid)
        {
            // The outer builder holds the brackets while sbText collects the objects, so the
            // trailing comma can be trimmed from the objects alone before they are wrapped.
            StringBuilder sbHtml = new StringBuilder();
            sbHtml.Append("[");

            // Rows come back ordered by rank ascending, and the array keeps that order.
            string sql = "select * from wap5_htmlcontent where siteid=" + siteid + " and classid=" + classid + " order by rank asc";
            DataSet dsModule = DbHelperSQL.ExecuteDataset(WapTool._ConnStr, CommandType.Text, sql);
            StringBuilder sbText = new StringBuilder();
            foreach (DataRow dr in dsModule.Tables[0].Rows)
            {
                // Every value is written as a JSON string, even numeric columns: a row with id 7
                // gives "moduleId":"7". Column text is appended exactly as stored.
                sbText.Append("{");
                sbText.Append("\"moduleId\":\"" + dr["id"].ToString() + "\",");
                sbText.Append("\"moduleType\":\"" + dr["moduleType"].ToString() + "\",");
                sbText.Append("\"attr_layout\":\"" + dr["attr_layout"].ToString() + "\",");
                sbText.Append("\"attr_sourceId\":\"" + dr["attr_sourceId"].ToString() + "\",");
                sbText.Append("\"attr_sortby\":\"" + dr["attr_sortby"].ToString() + "\",");
                sbText.Append("\"attr_title\":\"" + dr["attr_title"].ToString() + "\",");
                sbText.Append("\"attr_module_cont\":\"" + dr["attr_module_cont"].ToString() + "\",");
                sbText.Append("\"attr_record_ren\":\"" + dr["attr_record_ren"].ToString() + "\",");
                sbText.Append("\"attr_record_num\":\"" + dr["attr_record_num"].ToString() + "\",");
                sbText.Append("\"attr_identifier\":\"" + dr["attr_identifier"].ToString() + "\",");
                sbText.Append("\"attr_paging\":\"" + dr["attr_paging"].ToString() + "\",");
                sbText.Append("\"attr_numperpage\":\"" + dr["attr_numperpage"].ToString() + "\",");
                sbText.Append("\"attr_pic_showing\":\"" + dr["attr_pic_showing"].ToString() + "\",");
                sbText.Append("\"attr_title_isShows\":\"" + dr["attr_title_isShows"].ToString() + "\",");
                sbText.Append("\"attr_align\":\"" + dr["attr_align"].ToString() + "\",");
                sbText.Append("\"attr_padding\":\"" + dr["attr_padding"].ToString() + "\",");
                sbText.Append("\"attr_show_method\":\"" + dr["attr_show_method"].ToString() + "\",");
                sbText.Append("\"attr_pic_size\":\"" + dr["attr_pic_size"].ToString() + "\",");
                sbText.Append("\"attr_send_mode\":\"" + dr["attr_send_mode"].ToString() + "\",");
                sbText.Append("\"attr_email\":\"" + dr["attr_email"].ToString() + "\",");
                // GetFormList supplies the last property of the object, "attr_form_options":[...],
                // with no trailing comma, which is why the attr_email line above ends with one.
                sbText.Append(GetFormList(siteid, dr["id"].ToString(), dr["moduleType"].ToString()));
                sbText.Append("},");
            }
            // A comma follows every object, so dropping the last one gives [{...},{...}] for two
            // rows. With no rows sbText stays empty, EndsWith is false, and the result is [].
            if (sbText.ToString().EndsWith(","))
            {
                sbText.Remove(sbText.ToString().Length - 1, 1);
            }
            sbHtml.Append(sbText);
            sbHtml.Append("]");
            return sbHtml.ToString();
        }
        /// <summary>
        /// 表单组件表单选项
        /// </summary>
        public string GetFormList(string siteid, string id, string moduleType)
        {
            // The property name and opening bracket are always written, so a non-form module still
            // gets an empty list: for moduleType "3" the result is "attr_form_options":[].
            StringBuilder sbHtml = new StringBuilder();
            sbHtml.Append("\"attr_form_options\":[");
            // Only type "4" modules have option rows; they are matched by componentaddid against
            // the module's id within the same siteid, in rank order.
            if (moduleType == "4")
            {
                string sql = "select * from wap5_form where siteid=" + siteid + " and componentaddid=" + id + " order by rank asc";
                DataSet dsModule = DbHelperSQL.ExecuteDataset(WapTool._ConnStr, CommandType.Text, sql);
                StringBuilder sbText = new StringBuilder();
                foreach (DataRow dr in dsModule.Tables[0].Rows)
                {
                    sbText.Append("{");
                    sbText.Append("\"id\":\"" + dr["id"].ToString() + "\",");
                    sbText.Append("\"name\":\"" + dr["name"].ToString() + "\",");
                    sbText.Append("\"type\":\"" + dr["type"].ToString() + "\",");
                    sbText.Append("\"form_length\":\"" + dr["form_length"].ToString() + "\",");
                    sbText.Append("\"form_default\":\"" + dr["form_default"].ToString() + "\",");
                    // isMust is the last property of each option, so it takes no trailing comma.
                    sbText.Append("\"isMust\":\"" + dr["isMust"].ToString() + "\"");
                    sbText.Append("},");
                }
                // The same trimming as in GetClassModulesList applies: one option row becomes
                // [{...}], and no rows leave the brackets empty.
                if (sbText.ToString().EndsWith(","))
                {
                    sbText.Remove(sbText.ToString().Length - 1, 1);
                }
                if (sbText.ToString() != "")
                {
                    sbHtml.Append(sbText);
                }
            }
            sbHtml.Append("]");
            return sbHtml.ToString();
        }
    }
}
