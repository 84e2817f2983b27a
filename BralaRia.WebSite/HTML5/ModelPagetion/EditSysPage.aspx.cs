/*
 * Admin page for editing one system page template: its title, type, HTML content and config. On
 * the first request Page_Load checks the manager level, reads id, typeid, action, cssid and the
 * filtered form fields, and loads the EditTool.aspx text into sb. It then saves when action is
 * "save", and otherwise loads the stored record into the fields unless action is "selcss".
 * LoadType then builds the type and CSS option lists from typeid and cssid, and loadpagetime
 * records the load time in milliseconds. Public fields carry the results to the page markup.
 */
#region
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
#endregion

namespace BralaRia.WebSite.HTML5.ModelPagetion
{
    public class EditSysPage : BasePage
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string id = "";

        /// <summary>
        /// HTML option list of template types, filled by LoadType.
        /// </summary>
        public StringBuilder selecthtml = new StringBuilder();
        public string sb         = "";
        public string content    = "";
        public string title      = "";
        public string typeid     = "";
        public string action     = "";
        public string INFO       = "";
        public string config     = "";
        public string css        = ""; //选中的模板
        public string cssid      = "";
        public StringBuilder selCSS = new StringBuilder();  //select的HTML

        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            // All work, the permission check included, runs only on the first request, not on
            // postbacks.
            if (Page.IsPostBack == false)
            {
                CheckManagerLvl("01"); //检查权限
                id      = GetRequestValue("id");
                typeid  = GetRequestValue("typeid");
                action  = GetRequestValue("action");
                content = ToFilterChar(Request.Form.Get("content"));
                config  = ToFilterChar(Request.Form.Get("config"));
                title   = ToFilterChar(Request.Form.Get("title"));
                cssid   = GetRequestValue("cssid");

                // Read before the save or open step, so the editor text is available whichever
                // action runs.
                sb = GetContentFromFile("WEB/EditPage/EditTool.aspx");

                // "selcss" only reloads the page with a new cssid; it neither saves nor reopens
                // the record, so title and content keep the posted values.
                if (action == "save")
                    SaveData();
                else if (action == "selcss")
                {
                }
                else
                    OpenData();

                LoadType();
            }
            DateTime Nowdt = DateTime.Now;
            TimeSpan span  = Nowdt - dt;
            loadpagetime = span.TotalMilliseconds.ToString();
        }


        //绑制类型
        protected void LoadType()
        {
            // Only types with systype ModelPage, in rank order.
            string strWhere = " systype='ModelPage' order by rank asc";
            //绑定树形菜单--类别
            sys_wap_all_type_BLL BLL1 = new sys_wap_all_type_BLL(InstanceName);
            DataSet ds1 = BLL1.GetList(strWhere);
            foreach (DataRow dr in ds1.Tables[0].Rows)
            {
                selecthtml.Append("<option value=" + dr["typeid"]);
                // Marked selected when the row's typeid matches the requested value or the one
                // OpenData loaded.
                if (typeid == dr["typeid"].ToString()) selecthtml.Append(" selected ");
                selecthtml.Append(">" + dr["typename"] + "</option>");
            }



            strWhere = " issystem =1 order by rank asc";
            wap3_style_BLL styleBll = new wap3_style_BLL(InstanceName);
            DataSet ds = styleBll.GetList(strWhere);
            //绑定CSS
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                selCSS.Append("<option value =\"" + dr["id"] + "\" ");
                if (dr["id"].ToString() == cssid)
                {
                    selCSS.Append("selected");
                }
                selCSS.Append(">");
                selCSS.Append(dr["style_name"]);
                // With no cssid chosen (empty or "0"), rows with style_type "1" get a check mark
                // and supply css; if several rows match, the last one's style wins.
                if (dr["style_type"].ToString() == "1" && (cssid == "" || cssid == "0"))
                {
                    selCSS.Append("√");
                    css =dr["style"].ToString();
                }
                
                selCSS.Append("</option>");
                // A row matching cssid sets css after the default step above, so an explicit
                // choice overrides the default.
                if (cssid == dr["id"].ToString())
                {
                    css = dr["style"].ToString();

                }
            }
        }


        /// <summary>
        /// Fills title, typeid, content and config from the record with the given id, replacing the
        /// posted values; an empty id leaves them as posted. A missing record or an error comes
        /// back as a message rather than an exception.
        /// </summary>
        private string OpenData()
        {
            string returnStr = "";
            try
            {
                if (id != "")
                {
                    wap3_ModelPage_BLL BLL1 = new wap3_ModelPage_BLL(InstanceName);
                    wap3_ModelPage_Model model1;
                    model1 = BLL1.GetModel(Convert.ToInt64(id));
                    if (model1 != null)
                    {
                        title   = model1.HtmlTitle;
                        typeid  = model1.typeid.ToString();
                        content = model1.HtmlContent;
                        config  = model1.config;
                    }
                    else
                    {
                        returnStr = "获取不到行标识为" + id + "的数据!";
                    }
                }
            }
            catch (Exception Err)
            {
                returnStr = Err.Message;
            }
            return returnStr;
        }

        /// <summary>
        /// Adds a new record when id is empty, otherwise loads and updates the existing one; INFO
        /// receives a JavaScript alert for the page to show.
        /// </summary>
        private string SaveData()
        {
            CheckManagerLvl("00"); //检查权限
            string returnStr = "";
            try
            {
                wap3_ModelPage_Model model1 = new wap3_ModelPage_Model();
                wap3_ModelPage_BLL BLL1 = new wap3_ModelPage_BLL(InstanceName);
                if (id != "")//修改
                    model1 = BLL1.GetModel(Convert.ToInt64(id));



                // Falls back to a default title when the title is blank after ToHtm, then cuts it
                // to 50 characters.
                if (ToHtm(title.Trim()) == "") title         = "新建网页模板";
                title               = WapTool.left(title, 50); //标题，控制长度
                model1.HtmlTitle    = title;

                // An empty typeid stores 0.
                if (typeid != "")
                    model1.typeid = Convert.ToInt64(typeid);
                else
                {
                    model1.typeid = 0;
                }

                model1.HtmlContent  = content;
                model1.config       = config;
                model1.addtime      = DateTime.Now;
                model1.siteid       = Convert.ToInt64(SiteId);
                model1.MakerID      = Convert.ToInt64(UserID);
                // Records saved here are always marked as system templates.
                model1.isSystem     = 1;
                

                if (id != "")
                {
                    BLL1.Update(model1);
                    INFO = "alert('修改成功！');";
                }
                else
                {
                    BLL1.Add(model1);
                    INFO = "alert('添加成功！');";
                }
            }
            catch (Exception Err)
            {
                returnStr = Err.Message;
                // Backslashes are doubled before quotes are escaped, so the backslash put in front
                // of a quote is not doubled again; line breaks become spaces. Example: it's\ok
                // becomes it\'s\\ok, a valid single-quoted JavaScript string.
                INFO = "alert('" + returnStr.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", " ").Replace("\n", " ") + "');";
            }
            return returnStr;
        }


        /// <summary>
        /// Reads a file given by a path relative to the site root. On any error the error text is
        /// returned as the content instead of an exception.
        /// </summary>
        public string GetContentFromFile(string path)
        {
            string strContent = "";
            try
            {
                string file_path = Server.MapPath("/");
                file_path += path;
                // The true argument lets StreamReader detect the encoding from a byte order mark.
                StreamReader strReader = new StreamReader(file_path, true);
                strContent = strReader.ReadToEnd();
                strReader.Close();
            }
            catch (Exception e)
            {
                strContent = WapTool.ErrorToString(e.ToString());
            }
            return strContent;
        }
    }
}
