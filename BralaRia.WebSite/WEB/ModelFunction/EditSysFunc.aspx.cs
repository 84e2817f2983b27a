/*
 * Editor page for system function modules. It loads a module by id, saves a new or existing one
 * with its title, type and HTML content, and lists module types and system style sheets for the
 * editor. All work happens in Page_Load, and only when the request is not a postback. There the
 * action query value chooses between a save, a style switch that only re-renders, or a load.
 * LoadType runs last, so its selected type and previewed style reflect the values set by the load
 * or save. Saving also requires manager level 00.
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
using System.IO;
using BralaRia.ClassManager.Tool;


namespace BralaRia.WebSite.WEB.ModelFunction
{
    public class EditSysFunc : BasePage
    {
        private string InstanceName = BralaRia.ClassManager.PubConstant.GetAppString("InstanceName");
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
            DateTime dtStartTime = System.DateTime.Now;//开始执行时间
            if (!Page.IsPostBack)
            {
                // Level 01 is checked before anything else; SaveData checks level 00 on top of it.
                base.CheckManagerLvl("01");
                id = base.GetRequestValue("id");
                typeid = base.GetRequestValue("typeid");
                action = base.GetRequestValue("action");

                // Posted content, config and title are read for every action; a load replaces
                // title, typeid and content when the record exists.
                content = base.ToFilterChar(Request.Form.Get("content"));
                config = base.ToFilterChar(Request.Form.Get("config"));
                title = base.ToFilterChar(Request.Form.Get("title"));
                cssid = base.GetRequestValue("cssid");

                sb = GetContentFromFile("WEB/EditPage/EditTool.aspx");
                // selcss does no work of its own: LoadType later uses cssid to choose the
                // previewed style.
                if (action == "save")
                {
                    SaveData();
                }
                else if (action == "selcss")
                {
                } 
                else
                {
                    // The message returned by OpenData is not used here.
                    OpenData();
                }

                LoadType();
            }
            DateTime dtEndTime = System.DateTime.Now; //结束执行时间
            TimeSpan tspanTimeSpan = dtEndTime - dtStartTime;
            loadpagetime = tspanTimeSpan.TotalMilliseconds.ToString();
        }

        #region 载入分类
        protected void LoadType()
        {
            string strWhere = " systype='ModelFunc' order by rank asc";
            BralaRia.ClassManager.BLL.sys_wap_all_type_BLL bll = new BralaRia.ClassManager.BLL.sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                selecthtml.Append("<option value=" + dr["typeid"].ToString());
                // The option whose typeid equals the query or loaded typeid is preselected.
                if(typeid==dr["typeid"].ToString())  selecthtml.Append(" selected ");
                selecthtml.Append(">" + dr["typename"].ToString() + "</option>");
            }


            strWhere = " issystem =1 order by rank asc";
            BralaRia.ClassManager.BLL.wap3_style_BLL bll2 = new BralaRia.ClassManager.BLL.wap3_style_BLL(InstanceName);
            DataSet ds2 = bll2.GetList(strWhere);
            foreach (DataRow dr in ds2.Tables[0].Rows)
            {
                selCSS.Append("<option value =\"" + dr["id"].ToString() + "\" ");
                if (dr["id"].ToString() == cssid)
                {
                    selCSS.Append("selected");
                }
                selCSS.Append(">");
                selCSS.Append(dr["style_name"].ToString());

                // With no cssid or cssid 0, the row with style_type 1 is ticked and supplies css;
                // a cssid that matches a row id supplies css instead, so cssid 4 previews style 4.
                if (dr["style_type"].ToString() == "1" && (cssid=="" || cssid=="0"))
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
        #endregion

        #region 打开指定模块数据
        private string OpenData()
        {
            string info = "";
            try
            {
                // An empty id loads nothing. A missing record yields a message, and a non-numeric
                // id makes Convert.ToInt64 throw, whose message is returned.
                if (id != "")
                {
                    BralaRia.ClassManager.BLL.wap3_ModelFunc_BLL bll = new BralaRia.ClassManager.BLL.wap3_ModelFunc_BLL(InstanceName);
                    BralaRia.ClassManager.Model.wap3_ModelFunc_Model model = bll.GetModel(Convert.ToInt64(id));
                    if (model != null)
                    {
                        title = model.HtmlTitle;
                        typeid = model.typeid.ToString();
                        content = model.HtmlContent;
                    }
                    else
                    {
                        info = "获取不到行标识为" + id + "的数据!";
                    }
                }
            }
            catch (Exception exp)
            {
                info = exp.Message;
            }
            return info;
        }
        #endregion


        #region 保存数据
        private string SaveData()
        {
            base.CheckManagerLvl("00");
            string info = "";
            try
            {
                BralaRia.ClassManager.Model.wap3_ModelFunc_Model model = new BralaRia.ClassManager.Model.wap3_ModelFunc_Model();
                BralaRia.ClassManager.BLL.wap3_ModelFunc_BLL bll = new BralaRia.ClassManager.BLL.wap3_ModelFunc_BLL(InstanceName);
                if (id != "")
                {
                    // With an id, the stored record is loaded and overwritten; without one, a new
                    // record is added.
                    model = bll.GetModel(Convert.ToInt64(id));
                }
                // A title that is blank after ToHtm becomes the default name, and the title is
                // then passed to WapTool.left with 50.
                if (ToHtm(title.Trim()) == "") title = "新建系统单独模块";
                title=WapTool.left(title,50);
                model.HtmlTitle = title;
                // An empty typeid stores type 0.
                if (typeid != "")
                {
                    model.typeid = Convert.ToInt64(typeid);
                }
                else
                {
                    model.typeid = 0;
                }


                model.HtmlContent = content;

                model.addtime = System.DateTime.Now;
                model.siteid = Convert.ToInt64(SiteId);
                model.MakerID = Convert.ToInt64(UserID);
                // Every record saved here is stamped with the current site, user and time and
                // marked as system.
                model.isSystem = 1;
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
            catch (Exception exp)
            {
                info = exp.Message;
            }
            return info;
        }
        #endregion

        #region 读取文本内容
        public string GetContentFromFile(string path)
        {
            string con = "";
            try
            {
                // Works like the edit page's reader: the path is appended to the physical site
                // root, and any failure comes back as error text.
                string strFile = base.Server.MapPath("/");
                strFile = strFile + path;
                StreamReader sr = new StreamReader(strFile, System.Text.Encoding.UTF8);

                con = sr.ReadToEnd();
                sr.Close();
            }
            catch (Exception Exp)
            {
                con = WapTool.ErrorToString(Exp.ToString());
            }
            return con;
        }
        #endregion
    }
}
