/*
 * Edits one ModelFunc record of the current site, or starts a new one, but only on a non-postback
 * request. Page_Load reads id, typeid, action and cssid from the request and content, config and
 * title from the posted form, and loads the EditTool.aspx template text into sb. Depending on the
 * action, it then saves the posted values, makes a wap3 style the site default, or loads the
 * record for display. LoadType runs last in all three cases, so the category and style options
 * reflect any save or default change. It also sets css to the style text of the row whose
 * style_type is 1.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Schema;
using System.Xml.Xsl;


using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Tool;

namespace BralaRia.WebSite.WEB.ModelFunction
{
    public partial class EditMyFunc : BasePage
    {
        /// <summary>
        /// Instance name passed to every BLL this page creates.
        /// </summary>
        string InstanceName = PubConstant.GetAppString("InstanceName");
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
        /// <summary>
        /// Option tags for the style selector, built by LoadType.
        /// </summary>
        public StringBuilder selCSS = new StringBuilder();

        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime dt1 = DateTime.Now;

            // On a postback none of the loading or saving runs; only loadpagetime is set.
            if (!this.Page.IsPostBack)
            {
                CheckManagerLvl("01");
                id = GetRequestValue("id");
                typeid = GetRequestValue("typeid");

                action = GetRequestValue("action");
                 
                content = ToFilterChar(Request.Form.Get("content"));
                config = ToFilterChar(Request.Form.Get("config"));

                title = ToFilterChar(Request.Form.Get("title"));

                cssid = GetRequestValue("cssid");

                // Holds the template text, or the error text from GetContentFromFile if reading
                // fails.
                sb = GetContentFromFile("WEB/EditPage/EditTool.aspx");

                // After a save, the fields keep the posted values, with title possibly replaced by
                // SaveData's default or shortened.
                if (action == "save")
                {
                    SaveData();
                }
                else if (action == "selcss")
                {
                    if (WapTool.IsNumeric(cssid))
                    {
                        // A non-numeric cssid changes nothing. In this branch OpenData is skipped,
                        // so title and content keep only what was posted.
                        WapTool.setDefault_WEB(long.Parse(cssid), long.Parse(SiteId));
                    }
                }
                else
                {
                    OpenData();
                }

                LoadType();
            }
            DateTime dt2 = DateTime.Now;
            TimeSpan ts = dt2.Subtract(dt1);
            loadpagetime = ts.TotalMilliseconds.ToString();
        }
        /// <summary>
        /// 加载分类
        /// </summary>
        protected void LoadType()
        {
            // The order by clause travels inside the filter string, so categories come back by
            // rank.
            string strWhere = " systype='ModelFunc' order by rank asc";
            sys_wap_all_type_BLL class_bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet ds1 = class_bll.GetList(strWhere);

            foreach (DataRow dr in ds1.Tables[0].Rows)
            {
                selecthtml.Append("<option value=" + dr["typeid"].ToString());
                // Selects the category matching typeid, which by now comes from the request or
                // from the loaded record.
                if (typeid == dr["typeid"].ToString())
                    selecthtml.Append(" selected ");
                selecthtml.Append(">" + dr["typename"].ToString() + "</option>");
            }


            // Lists only this site's wap3 styles whose issystem is not 1.
            strWhere = " siteid =" + SiteId + " and issystem<>1 order by rank asc";
            BralaRia.ClassManager.BLL.wap3_style_BLL bll = new BralaRia.ClassManager.BLL.wap3_style_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                selCSS.Append("<option value =\"" + dr["id"].ToString() + "\" ");
                // A row with style_type 1 is preselected, gets a check mark after its name and
                // supplies css. If several rows have type 1, each is marked and css ends up with
                // the last one's style.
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
        /// 显示数据
        /// </summary>
        private string OpenData()
        {
            // An empty id means a new record, so the fields stay as posted and the result is
            // empty. A missing record or a non-numeric id gives a message instead of an exception.
            string strOpenResult = "";
            try
            {
                if (id != "")
                {
                    BralaRia.ClassManager.BLL.wap3_ModelFunc_BLL bll = new BralaRia.ClassManager.BLL.wap3_ModelFunc_BLL(InstanceName);
                    wap3_ModelFunc_Model model = bll.GetModel(Convert.ToInt64(id));

                    if (model != null)
                    {
                        title = model.HtmlTitle;
                        typeid = model.typeid.ToString();
                        content = model.HtmlContent;
                    }
                    else
                    {
                        strOpenResult = "获取不到行标识为" + id + "的数据!";
                    }
                }
            }
            catch (Exception ex)
            {
                strOpenResult = ex.Message;
            }
            return strOpenResult;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private string SaveData()
        {
            string strSaveResult = "";

            try
            {
                wap3_ModelFunc_Model model = new BralaRia.ClassManager.Model.wap3_ModelFunc_Model();
                wap3_ModelFunc_BLL bll = new BralaRia.ClassManager.BLL.wap3_ModelFunc_BLL(InstanceName);

                // When editing, the stored record is loaded and must belong to this site;
                // otherwise the method returns before changing anything. A new record starts from
                // the empty model created above.
                if (id != "")
                {
                    model = bll.GetModel(Convert.ToInt64(id));
                    if (model == null || model.siteid != Convert.ToInt64(SiteId))
                    {
                        return "获取不到行标识为" + id + "的数据!";
                    }
                }

                // A title that is empty after trimming and ToHtm gets a default title.
                if (ToHtm(title.Trim()) == "")
                    title = "新建我的单独模块";

                title = WapTool.left(title, 50);

                model.HtmlTitle = title;

                // An empty typeid stores 0; a non-numeric one throws into the catch.
                if (typeid != "")
                {
                    model.typeid = Convert.ToInt64(typeid);
                }
                else
                {
                    model.typeid = 0;
                }



                model.HtmlContent = content;
                // Set on both add and update, so an edit also records the current time and user.
                model.addtime = DateTime.Now;
                model.siteid = Convert.ToInt64(SiteId);
                model.MakerID = Convert.ToInt64(UserID);

                // 0 keeps the record out of systemindex, which lists only issystem=1 rows.
                model.isSystem = 0;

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
                strSaveResult = ex.Message;
            }
            return strSaveResult;
        }


        /// <summary>
        /// Appends path directly to the site root mapped by Server.MapPath, so path is given
        /// without a leading slash. The reader detects the encoding from a byte order mark, and any
        /// failure returns the error text from WapTool.ErrorToString instead of throwing.
        /// </summary>
        public String GetContentFromFile(String path)
        {
            string result = "";
            try
            {
                //获取模板中的文件内容(HTML)
                string strTempletPath = Server.MapPath("/");
                strTempletPath += path;

                StreamReader sr = new StreamReader(strTempletPath, true);
                result = sr.ReadToEnd();
                sr.Close();
            }
            catch (Exception ex)
            {
                result = WapTool.ErrorToString(ex.ToString());
            }
            return result;
        }
    }
}
