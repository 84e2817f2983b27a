/*
 * Loads, saves and edits a site's own function modules and sets its default WEB style. All work
 * happens only on a request that is not a postback. After the manager level "01" check, it reads
 * the request values and filtered form fields and puts the text of EditTool.aspx into sb. The
 * action then chooses SaveData, a style change through WapTool.setDefault_WEB, or OpenData for an
 * existing record. LoadType always runs last to build the type and style option lists, and
 * loadpagetime holds the elapsed milliseconds.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;

namespace BralaRia.WebSite.HTML5.ModelFunction
{
    public partial class EditMyFunc : BasePage
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string id = "";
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
        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime begintime = System.DateTime.Now;
            // On a postback none of the fields are filled, so only loadpagetime is set.
            if (!Page.IsPostBack)
            {
                this.CheckManagerLvl("01");
                id = GetRequestValue("id");
                typeid = GetRequestValue("typeid");
                action = this.GetRequestValue("action");
                content = ToFilterChar(Request.Form.Get("content"));
                config = ToFilterChar(Request.Form.Get("config"));
                title = ToFilterChar(Request.Form.Get("title"));
                cssid = this.GetRequestValue("cssid");
                // The path is relative to the site root; a read error leaves error text in sb
                // rather than throwing.
                sb = GetContentFromFile("WEB/EditPage/EditTool.aspx");
                if (action == "save")
                {
                    SaveData();
                }
                else if (action == "selcss")
                {
                    // Runs only for a numeric cssid; other values are ignored.
                    if (WapTool.IsNumeric(cssid))
                    {
                        WapTool.setDefault_WEB(long.Parse(cssid), long.Parse(SiteId));
                    }
                }
                else
                {
                    OpenData();
                }
                // LoadType runs after the action so that typeid, whether posted or loaded by
                // OpenData, decides which type option is selected.
                LoadType();
            }
            DateTime endtime = System.DateTime.Now;
            TimeSpan ts = endtime - begintime;
            loadpagetime = ts.TotalMilliseconds.ToString();
        }

        /// <summary>
        /// Builds two option lists. Each ModelFunc type becomes an option, selected when its typeid
        /// equals the string in typeid. Each non-system wap3 style of the site becomes an option;
        /// style_type "1" rows are selected, get a check mark and set css, with the last such row
        /// winning.
        /// </summary>
        protected void LoadType()
        {
            string strWhere = " systype='ModelFunc' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                selecthtml.Append("<option value=" + dr["typeid"].ToString());
                if (typeid == dr["typeid"].ToString()) selecthtml.Append(" selected ");
                selecthtml.Append(">" + dr["typename"].ToString() + "</option>");
            }


            string strWhere2 = " siteid =" + SiteId +" and issystem<>1 order by rank asc";
            wap3_style_BLL wapsyle = new wap3_style_BLL(InstanceName);
            DataSet dswapstyle = wapsyle.GetList(strWhere2);
            foreach (DataRow dr in dswapstyle.Tables[0].Rows)
            {

                selCSS.Append("<option value =\"" + dr["id"].ToString() + "\" ");
                if (dr["style_type"].ToString() == "1")
                {
                    selCSS.Append("selected");

                }
                selCSS.Append(">");
                selCSS.Append(dr["style_name"].ToString());
                if (dr["style_type"].ToString() == "1")
                {
                    selCSS.Append("√");
                    css = dr["style"].ToString();
                }
                selCSS.Append("</option>");
            }
        }
        /// <summary>
        /// Fills title, typeid and content from the stored record when id is given; an empty id
        /// leaves them as read from the request. A missing record returns a not-found message, and
        /// a non-numeric id makes Convert.ToInt64 throw, so the catch returns the exception
        /// message.
        /// </summary>
        private string OpenData()
        {
            string ErrMsg = "";
            try
            {
                if (id != "")
                {
                    wap3_ModelFunc_BLL dal = new wap3_ModelFunc_BLL(InstanceName);
                    wap3_ModelFunc_Model Model = dal.GetModel(Convert.ToInt64(id));

                    if (Model != null)
                    {
                        title = Model.HtmlTitle;
                        typeid = Model.typeid.ToString();
                        content = Model.HtmlContent;
                    }
                    else
                    {
                        ErrMsg = "获取不到行标识为" + id + "的数据!";
                    }
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
            }
            return ErrMsg;
        }
        /// <summary>
        /// Adds a new record when id is empty and updates the existing one otherwise. Errors come
        /// back as the returned string, while INFO gets a JavaScript alert only on success.
        /// </summary>
        private string SaveData()
        {
            string ErrMsg = "";
            try
            {
                wap3_ModelFunc_Model Model = new wap3_ModelFunc_Model();
                wap3_ModelFunc_BLL dal = new wap3_ModelFunc_BLL(InstanceName);
                if (id != "")
                {
                    Model = dal.GetModel(Convert.ToInt64(id));
                    // An existing record is updated only if it belongs to the current site;
                    // otherwise the method returns before any field is changed.
                    if (Model == null || Model.siteid != Convert.ToInt64(SiteId))
                    {
                        return "获取不到行标识为" + id + "的数据!";
                    }
                }
                // A title that is empty after trimming and ToHtm gets a default, and every title
                // is cut by WapTool.left to 50.
                if (ToHtm(title.Trim()) == "") title = "新建我的单独模块";
                title = WapTool.left(title, 50);
                Model.HtmlTitle = title;
                // An empty typeid is stored as 0; a non-numeric one throws and ends in the catch.
                if (typeid != "")
                {
                    Model.typeid = Convert.ToInt64(typeid);
                }
                else
                {
                    Model.typeid = 0;
                }
                Model.HtmlContent = content;
                // addtime, siteid, MakerID and isSystem are overwritten on every save, so an
                // update also stamps the current time and user.
                Model.addtime = System.DateTime.Now;
                Model.siteid = Convert.ToInt64(SiteId);
                Model.MakerID = Convert.ToInt64(UserID);
                Model.isSystem = 0;
                if (id != "")
                {
                    dal.Update(Model);
                    INFO = "alert('修改成功！');";
                }
                else
                {
                    dal.Add(Model);
                    INFO = "alert('添加成功！');";
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
            }
            return ErrMsg;
        }
        /// <summary>
        /// Reads a file under the web root, with the encoding detected from a byte order mark.
        /// Server.MapPath("/") supplies the root and path is appended as given. On any exception it
        /// returns the error text through WapTool.ErrorToString instead.
        /// </summary>
        public string GetContentFromFile(string path)
        {
            String content = "";
            try
            {
                String wwwStr = Server.MapPath("/");
                wwwStr += path;
                StreamReader reader = new StreamReader(wwwStr, true);
                content = reader.ReadToEnd();
                reader.Close();

            }
            catch (Exception error)
            {
                content = WapTool.ErrorToString(error.ToString());
            }
            return content;
        }

    }
}
