/*
 * Edits or creates one page-module record for a site. On first load it fills the category list
 * from sys_wap_all_type rows with systype PageModel00 and, when a modelid is given, loads that
 * record into the form. On postback the save button can first read an uploaded .html/.htm/.css/.js
 * file and then writes the record. typeid and modelid are read on every request, so SaveData knows
 * whether to update or insert. sbTxtFile carries the uploaded text from bt_ok_Click into SaveData,
 * where it takes precedence over the text box. A record whose page name starts with "/" is handed
 * to addpath00.aspx instead.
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
using System.Collections.Generic;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using PubConstant = BralaRia.ClassManager.PubConstant;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Tool;
using MessageBox = BralaRia.WebSite.ExUtility.MessageBox;

namespace BralaRia.WebSite.PageModel
{
    public partial class addFunction00 : BasePage
    {
        /// <summary>
        /// Application setting passed to every BLL constructed on this page.
        /// </summary>
        string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        /// <summary>
        /// Taken from the query string in Page_Load; OpenData replaces typeid with the loaded
        /// record's category.
        /// </summary>
        public string typeid = "", modelid = "";
        public string pagename = "";
        public string htmlcode = "";
        public string keys = "";
        public string ver = "v3";
        public string part = "2";
        public string images = "";
        public string toclassid = "";
        public string rank = "";
        public string ishidden = "";
        /// <summary>
        /// Default encoding name; bt_ok_Click replaces it with the posted encodetxt value before
        /// decoding an upload.
        /// </summary>
        public string encodetxt = "GB2312";
        /// <summary>
        /// Holds the text of the uploaded file; when it is non-empty, SaveData stores it instead of
        /// tb_remark.
        /// </summary>
        public StringBuilder sbTxtFile = new StringBuilder();
        public List<systype_Model> listVo = new List<systype_Model>();

        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime timeStart = DateTime.Now;
            CheckManagerLvl("00");
            systype_BLL clsTypeBll = new systype_BLL(InstanceName);
            listVo = clsTypeBll.GetListVoALL();
            // Read on every request, postbacks included, because SaveData relies on modelid to
            // choose between update and insert.
            typeid = GetRequestValue("typeid");
            modelid = GetRequestValue("modelid");
            // Form values are loaded only on first load; doing it on postback would overwrite what
            // the user just typed before the click handler reads it.
            if (!Page.IsPostBack)
            {                
                LoadType();
                OpenData();
            }
            DateTime timeStop = DateTime.Now;
            TimeSpan timeInterval = timeStop - timeStart; 
            // Elapsed milliseconds for the whole load, kept as text in a public field.
            loadpagetime = timeInterval.TotalMilliseconds.ToString();  
        }

        protected void bt_ok_Click(object sender, EventArgs e)
        {
            if (tb_typename.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入页面名称！");
            }
            else if (ddl_type.SelectedValue == "")
            {
                MessageBox.Show(this, "请选择分类！");
            }
            else
            {
                //验证数字
                if (!WapTool.IsNumeric(tb_rank.Text))
                {
                    // A non-numeric rank such as "abc" becomes "0" here, so Convert.ToInt32 in
                    // SaveData does not throw.
                    tb_rank.Text = "0";
                }
                #region 配置文件上传
                try
                {
                    encodetxt = GetRequestValue("encodetxt");
                    HttpFileCollection Files = HttpContext.Current.Request.Files;
                    // Each posted file replaces sbTxtFile, so when several files arrive only the
                    // last one's text reaches SaveData; with no files the loop does nothing and
                    // tb_remark supplies the HTML.
                    for (int iFile = 0; iFile < Files.Count; iFile++)
                    {
                        HttpPostedFile aFile = Files[iFile];
                        System.IO.FileInfo tFileInfo = new System.IO.FileInfo(aFile.FileName.ToLower());
                        string aFileExtension = WapTool.filePathFilter(tFileInfo.Extension);
                        // The extension must occur as a substring of this list: ".js" is found at
                        // index 9 and passes, while ".txt" gives -1 and the whole save stops with
                        // a message.
                        if (".css.html.js.htm".IndexOf(aFileExtension) < 0)
                        {
                            MessageBox.Show(this, "上传文件格式只能是.html或.css或.js！");
                            return;
                        }
                        sbTxtFile = new StringBuilder();
                        // An encoding name that GetEncoding does not recognise throws; the empty
                        // catch below swallows it and saving goes on with whatever sbTxtFile
                        // holds.
                        System.Text.Encoding aEncoding = System.Text.Encoding.GetEncoding(encodetxt);
                        using (StreamReader read = new StreamReader(aFile.InputStream, aEncoding))
                        {
                            string text = "";
                            while ((text = read.ReadLine()) != null)
                            {
                                // Lines are rejoined with CRLF, so "a\nb" is stored as
                                // "a\r\nb\r\n", including a trailing line break.
                                sbTxtFile = sbTxtFile.Append(text + "\r\n");
                            }
                            read.Close();
                        }                        
                    }
                }
                catch (Exception)
                {
                }
                #endregion
                string Result = "";
                try
                {
                    // On success SaveData redirects away, so this line normally shows only the
                    // error text that SaveData returns from its catch.
                    Result = SaveData();
                    MessageBox.Show(this, Result);
                }
                catch (Exception ex)
                {
                    Result = ex.Message;
                }
            }
        }

        /// <summary>
        /// 下拉菜单加载数据
        /// </summary>
        protected void LoadType()
        {            
            // Only categories whose systype is PageModel00, in ascending rank.
            string strwhere = " systype='PageModel00' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(strwhere);
            ddl_type.DataSource = ds.Tables[0];
            ddl_type.DataTextField = ds.Tables[0].Columns["typename"].ToString();
            ddl_type.DataValueField = ds.Tables[0].Columns["typeid"].ToString();
            ddl_type.DataBind();
            if (typeid != "")
            {
                ddl_type.Items.FindByValue(typeid).Selected = true;
            }
        }

        /// <summary>
        /// 打开该行数据
        /// </summary>
        private string OpenData()
        {
            string deleteResult = "";
            try
            {
                wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
                // An empty modelid means a new record, and the form keeps its blank defaults.
                if (modelid != "")
                {
                    wap_PageModel_Model model = bll.GetModel(System.Convert.ToInt64(modelid));
                    if (model != null)
                    {
                        typeid = model.typeid.ToString();
                        pagename = model.pageName;
                        htmlcode = model.HTMLCode;
                        tb_keys.Text = model.keyfunction;
                        keys = model.keyfunction;
                        ver = model.ver;
                        part = model.part;
                        rank = model.rank.ToString();
                        ishidden = model.ishidden.ToString();
                        images = model.images;
                        toclassid = model.keyclassid;
                        tb_typename.Text = pagename;
                        // LoadType may already have selected the query-string category; clearing
                        // first avoids the DropDownList error raised when two items are marked
                        // selected.
                        ddl_type.ClearSelection();
                        ddl_type.Items.FindByValue(typeid).Selected = true;
                        tb_remark.Text = htmlcode;
                        tb_rank.Text = rank;
                        tb_imagespath.Text = model.images;
                        // Records whose page name starts with "/" are edited on addpath00.aspx
                        // instead, and the browser is sent there with the same modelid.
                        if (pagename.StartsWith("/"))
                        {
                            Response.Redirect("addpath00.aspx?modelid=" + modelid);
                        }
                    }
                    else
                    {
                        deleteResult = "获取不到行标识ID为" + modelid + "的数据!";
                    }
                }
            }
            catch (Exception ex)
            {
                deleteResult = ex.Message;
            }
            return deleteResult;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        private string SaveData()
        {
            string deleteResult = "";
            try
            {
                wap_PageModel_Model model = new wap_PageModel_Model();
                wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
                // With a modelid the stored record is loaded and changed in place, so fields not
                // set below keep their database values; otherwise a fresh model is inserted.
                if (modelid != "")
                {
                    model = bll.GetModel(System.Convert.ToInt64(modelid));
                }
                model.siteid = Convert.ToInt64(SiteId);
                model.typeid = Convert.ToInt64(ddl_type.SelectedValue);
                // The page name is passed through ToHtm and then through WapTool.left with 20 as
                // the length.
                model.pageName = WapTool.left(ToHtm(tb_typename.Text.Trim()), 20);
                if (sbTxtFile.ToString() != "")
                {
                    model.HTMLCode = sbTxtFile.ToString();
                }
                else
                {
                    model.HTMLCode = tb_remark.Text;
                }
                 // part, ver and toclassid come from raw posted form fields rather than server
                 // controls, so the input names in the markup must match these strings.
                 string partControl = Request.Form.Get("part");
                 string verControl = Request.Form.Get("ver");
                 string toclassidControl = Request.Form.Get("toclassid");
                // A part of "2" (the middle label in GetPartInfo on systemindex01) stores no key
                // function; any other value stores tb_keys passed through ToHtm.
                if (partControl == "2")
                {
                    model.keyfunction = "";
                }
                else
                {
                    model.keyfunction = ToHtm(tb_keys.Text);
                }
                model.ver = verControl;
                model.part = partControl;
                model.keyclassid = toclassidControl;
                model.rank = Convert.ToInt32(tb_rank.Text);
                // Every save, edits included, sets ishidden to 0 and stamps the current user and
                // time, so an edited record loses an ishidden of 1 set from the list page.
                model.ishidden = 0;
                model.makeid = Convert.ToInt64(UserID);
                model.addtime = System.DateTime.Now;
                model.issystem = 1;
                model.images = ToHtm(tb_imagespath.Text);
                if (modelid != "")
                {
                    bll.Update(model);
                    deleteResult = "更新成功！";
                    // Redirecting back with the result in info means a browser refresh reloads the
                    // page instead of posting the form again.
                    Response.Redirect("addfunction00.aspx?typeid=" + typeid + "&modelid=" + modelid + "&info=" + deleteResult);
                }
                else
                {
                    bll.Add(model);
                    deleteResult = "保存成功！";
                    Response.Redirect("addfunction00.aspx?typeid=" + typeid + "&info=" + deleteResult);
                }
            }
            catch (Exception ex)
            {
                deleteResult = ex.Message;
                Response.Write(ex.ToString());
            }
            return deleteResult;
        }

        protected void bt_return_Click(object sender, EventArgs e)
        {
            // DropDownList.Text returns the selected value, so the list page opens on the chosen
            // category's typeid.
            Response.Redirect("systemindex00.aspx?typeid=" + ddl_type.Text);
        }
    }
}
