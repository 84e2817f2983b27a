/*
 * Code-behind for the editor of system page templates. On a first request Page_Load reads the id,
 * action and posted fields, then saves the template, does nothing further for a style switch, or
 * loads the stored template, and finally builds the category and style option lists so the loaded
 * typeid and chosen cssid are marked. Saving updates an existing record when an id is present and
 * adds a new one otherwise, always flagging it as a system template, and leaves the outcome in
 * INFO as a JavaScript alert call. Each template also carries a config text that is loaded and
 * saved with its content.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;

namespace BralaRia.WebSite.WEB.ModelPagetion
{
    /// <summary>
    /// Keeps title, typeid, content and config in public fields that OpenData fills from a record
    /// and SaveData writes back.
    /// </summary>
    public class EditSysPage : BasePage
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string id = "";//编辑页号
        public StringBuilder selecthtml = new StringBuilder();
        public string sb = "";
        public string content = "";
        public string title = "";
        public string typeid = "";
        public string action = "";
        public string INFO = "";
        public string config = "";
        public string css = "";
        public string cssid = "";
        public StringBuilder selCSS = new StringBuilder();

        protected void Page_Load(object sender, System.EventArgs e)
        {
            //开始计时
            DateTime TimeId = System.DateTime.Now;
            // Nothing is read, saved or built on a postback; the fields then keep their empty
            // defaults.
            if (!Page.IsPostBack)
            {
                CheckManagerLvl("01");
                id = GetRequestValue("id");

                typeid = GetRequestValue("typeid");
                action = GetRequestValue("action");
                content = ToFilterChar(Request.Form.Get("content"));
                config = ToFilterChar(Request.Form.Get("config"));
                title = ToFilterChar(Request.Form.Get("title"));
                cssid = GetRequestValue("cssid");
                sb = GetContentFromFile("WEB/EditPage/EditTool.aspx");

                // selcss, handled by the empty branch, keeps the posted fields and only changes
                // which style LoadType selects.
                if (action == "save")
                {
                    SaveData();
                }
                else if (action == "selcss")
                {
                }
                else
                {
                    OpenData();
                }

                LoadType();
            }

            //结束计时
            DateTime TimeId1 = System.DateTime.Now;
            TimeSpan ts = TimeId1 - TimeId;
            loadpagetime = ts.TotalMilliseconds.ToString();
        }

        //加载类别
        protected void LoadType()
        {
            // Categories of systype ModelPage, ordered by rank.
            string strWhere = " systype='ModelPage' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet dsType = bll.GetList(strWhere);
            foreach (DataRow dr in dsType.Tables[0].Rows)
            {
                selecthtml.Append("<option value=" + dr["typeid"].ToString());
                if (typeid == dr["typeid"].ToString()) selecthtml.Append(" selected ");
                
                selecthtml.Append(">" + dr["typename"].ToString() + "</option>");
            }


            strWhere = " issystem =1 order by rank asc";

            wap3_style_BLL bll2 = new wap3_style_BLL(InstanceName);
            DataSet dsStyle = bll2.GetList(strWhere);
            foreach (DataRow dr in dsStyle.Tables[0].Rows)
            {
                selCSS.Append("<option value =\"" + dr["id"].ToString() + "\" ");
                if (dr["id"].ToString() == cssid)
                {
                    selCSS.Append("selected");
                }
                selCSS.Append(">");
                selCSS.Append(dr["style_name"].ToString());
                // When no cssid is given (empty or "0"), the style_type 1 row gets a √ and
                // supplies css; a row matching cssid sets css again below.
                if (dr["style_type"].ToString() == "1" && (cssid == "" || cssid == "0"))
                {
                    selCSS.Append("√");
                    css = dr["style"].ToString();
                }
                selCSS.Append("</option>");
                if (cssid == dr["id"].ToString())
                {
                    css = dr["style"].ToString();
                }
            }
        }

        private string OpenData()
        {
            string info = "";
            try
            {
                if (id != "")
                {
                    wap3_ModelPage_BLL bll = new wap3_ModelPage_BLL(InstanceName);
                    wap3_ModelPage_Model model = bll.GetModel(Convert.ToInt64(id));
                    if (model != null)
                    {
                        title = model.HtmlTitle;
                        typeid = model.typeid.ToString();
                        content = model.HtmlContent;
                        // config is loaded from the record here too, replacing any posted config.
                        config = model.config;
                    }
                    else
                    {
                        info = "获取不到行标识为" + id + "的数据!";
                    }
                }
            }
            catch (Exception ex)
            {
                info = ex.Message;
            }
            return info;
        }

        private string SaveData()
        {
            CheckManagerLvl("00");
            string info = "";
            try
            {
                wap3_ModelPage_Model model = new wap3_ModelPage_Model();
                wap3_ModelPage_BLL bll = new wap3_ModelPage_BLL(InstanceName);
                if (id != "")
                {
                    // With an id the stored record is loaded and updated in place; a missing
                    // record leaves model null and the next assignment throws into the catch.
                    model = bll.GetModel(Convert.ToInt64(id));
                }


                // Blank titles (after ToHtm) get a default name; every title is then cut to 50 by
                // WapTool.left.
                if (ToHtm(title.Trim()) == "") title = "新建网页模板";
                title = WapTool.left(title, 50);
                model.HtmlTitle = title;


                if (typeid != "")
                {
                    model.typeid = Convert.ToInt64(typeid);
                }
                else
                {
                    model.typeid = 0;
                }
                model.HtmlContent = content;
                model.config = config;
                model.addtime = System.DateTime.Now;
                model.siteid = Convert.ToInt64(SiteId);
                model.MakerID = Convert.ToInt64(UserID);
                model.isSystem = 1; //标记为系统模板

                if (id != "")
                {
                    bll.Update(model);
                    INFO = "alert('修改成功！');";
                }
                else
                {
                    bll.Add(model);
                    INFO = "alert('添加成功！');";
                }
            }
            catch (Exception ex)
            {
                info = ex.Message;
                // Backslashes are doubled first so the backslashes added before quotes are not
                // doubled again; line breaks become spaces so the alert stays a one-line string
                // literal. Example: a'b\c becomes alert('a\'b\\c');
                INFO = "alert('" + info.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", " ").Replace("\n", " ") + "');";
            }
            return info;
        }

        //读取文本
        /// <summary>
        /// 读取文件内容
        /// </summary>
        /// <param name="path">相对站点根目录的文件路径</param>
        public string GetContentFromFile(string path)
        {
            string content = "";
            try
            {
                // The relative path is appended to the physical site root; read errors return the
                // error text as the content.
                string tagerFile = Server.MapPath("/");

                tagerFile += path;

                StreamReader sr = new StreamReader(tagerFile, true);
                content = sr.ReadToEnd();
                sr.Close();
            }
            catch (Exception ex)
            {
                content = WapTool.ErrorToString(ex.ToString());
            }
            return content;
        }
    }
}
