/*
 * Add and edit form for a site's own page models (issystem 0) in its 'PageModel01' categories, the
 * categories the copy page creates. On first load it fills the category list and, for a modelid
 * that belongs to the site, loads that row into the fields. bt_ok_Click validates the form, may
 * read an uploaded .html, .css or .js file into sbTxtFile, and then calls SaveData. SaveData
 * updates or adds the row and redirects back to this form.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.ExUtility;
using BralaRia.WebSite.ExUtility;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using System.Web;

namespace BralaRia.WebSite.PageModel
{
    public partial class addFunction01 : BasePage
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string typeid = "";
        public string modelid = "";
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
        /// 检查是否需要编码,一般是GB2312或UTF-8
        /// </summary>
        public string encodetxt = "GB2312";

        /// <summary>
        /// Reset for each uploaded file, so only the last file's text survives. SaveData prefers it
        /// over the text box.
        /// </summary>
        public StringBuilder sbTxtFile = new StringBuilder();

        public List<systype_Model> listVo = new List<systype_Model>();//一级树

        protected void Page_Load(object sender, System.EventArgs e)
        {
            DateTime d = System.DateTime.Now;
            //检查权限
            CheckManagerLvl("01");

            HttpContext.Current.Application.Remove("PM" + SiteId);

            systype_BLL bll = new systype_BLL(InstanceName);
            listVo = bll.GetListVoALL();

            typeid = GetRequestValue("typeid");
            modelid = GetRequestValue("modelid");

            // Loading only on first request keeps the user's edits on postback.
            if (!this.Page.IsPostBack)
            {
                LoadType();
                OpenData();
            }

            DateTime t = System.DateTime.Now;
            TimeSpan ts = t - d;
            loadpagetime = ts.TotalMilliseconds.ToString();
        }

        protected void bt_ok_Click(object sender, EventArgs e)
        {
            //检查数据的合法性

            if (tb_typename.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入页面名称！");
                return;
            }
            else if (ddl_type.SelectedValue == "")
            {
                MessageBox.Show(this, "请选择分类！");
                return;
            }


            // Replacing a non-numeric rank with "0" lets Convert.ToInt32 in SaveData succeed.
            if (!WapTool.IsNumeric(tb_rank.Text))
            {
                tb_rank.Text = "0";
            }

            //读取上传文件的内容
            try
            {
                // An unknown encoding name makes Encoding.GetEncoding throw. The empty catch below
                // swallows that, and saving continues with the text box content.
                encodetxt = GetRequestValue("encodetxt");//文件的编码

                HttpFileCollection files = HttpContext.Current.Request.Files;

                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFile uploadFile = files[i];
                    FileInfo f = new FileInfo(uploadFile.FileName.ToLower());

                    string getExName = WapTool.filePathFilter(f.Extension);//得到扩展名
                    // An extension passes when it occurs anywhere in this string, e.g. ".htm" is
                    // found at index 9. A rejected file aborts the whole save.
                    if (".css.html.js.htm".IndexOf(getExName) < 0)
                    {
                        MessageBox.Show(this, "上传文件格式只能是.html或.css或.js！");
                        return;
                    }

                    sbTxtFile = new StringBuilder();
                    Encoding encoding = Encoding.GetEncoding(encodetxt);//文本编码
                    using (StreamReader sr = new StreamReader(uploadFile.InputStream, encoding))
                    {
                        string readLine = "";
                        while ((readLine = sr.ReadLine()) != null)
                        {
                            // Lines are rejoined with CRLF, so every line, including the last,
                            // ends with "\r\n".
                            sbTxtFile = sbTxtFile.Append(readLine + "\r\n");
                        }
                        sr.Close();
                    }
                }
            }
            catch (Exception) { }


            //保存页面数据
            string INFO = "";
            try
            {
                // SaveData redirects on success, so this message box is reached only when SaveData
                // returns, such as after an ownership failure.
                INFO = SaveData();
                MessageBox.Show(this, INFO);
            }
            catch (Exception e2)
            {
              INFO =e2.Message;
            }
        }

        protected void LoadType()
        {
            // Only this site's 'PageModel01' categories (creater = SiteId) are offered.
            string iwhere = " systype='PageModel01'  and creater='" + SiteId + "' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(iwhere);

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
        /// Runs only for a non-empty modelid. A row from another site, or a missing row, yields a
        /// message instead of filling the form.
        /// </summary>
        private string OpenData()
        {
            string Info = "";

            try
            {
                wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
                if (modelid != "")
                {
                    wap_PageModel_Model model = bll.GetModel(Convert.ToInt64(modelid));
                    if (model != null && model.siteid == Convert.ToInt64(SiteId))
                    {
                        typeid = model.typeid.ToString();
                        pagename = model.pageName;
                        htmlcode = model.HTMLCode;
                        keys = model.keyfunction;
                        tb_keys.Text = model.keyfunction;
                        ver = model.ver;
                        part = model.part;
                        rank = model.rank.ToString();
                        ishidden = model.ishidden.ToString();
                        images = model.images;
                        toclassid = model.keyclassid;


                        //调用填写数据
                        tb_typename.Text = pagename;
                        ddl_type.ClearSelection();
                        // ClearSelection is needed because LoadType may already have selected an
                        // item, and a DropDownList refuses two selected items.
                        ddl_type.Items.FindByValue(typeid).Selected = true;
                        tb_remark.Text = htmlcode;
                        tb_rank.Text = rank;
                        tb_imagespath.Text = model.images;

                        // Models whose name starts with "/" are edited on addpath01 instead.
                        if (pagename.StartsWith("/"))
                        {
                            Response.Redirect("addpath01.aspx?modelid=" + modelid);
                        }
                    }
                    else
                    {
                        Info = "获取不到行标识ID为" + modelid + "的数据!";
                    }
                }
            }
            catch (Exception err)//捕获出现的错误
            {
                Info = err.Message;
            }

            return Info;

        }

        private string SaveData()
        {
            string Info = "";

            try
            {
                wap_PageModel_Model model = new wap_PageModel_Model();
                wap_PageModel_BLL bll = new wap_PageModel_BLL(InstanceName);
                // Editing reloads the stored row and rechecks site ownership. Adding starts from a
                // fresh model.
                if (modelid != "")
                {
                    model = bll.GetModel(Convert.ToInt64(modelid));
                    if (model == null || model.siteid != Convert.ToInt64(SiteId))
                    {
                        return "获取不到行标识ID为" + modelid + "的数据!";
                    }
                }

                //网站id系统自己获取

                model.siteid = Convert.ToInt64(SiteId);
                model.typeid = Convert.ToInt64(ddl_type.SelectedValue);
                model.pageName = WapTool.left(ToHtm(tb_typename.Text.Trim()), 20);
                //HTML文本
                if (sbTxtFile.ToString() != "")
                {
                    model.HTMLCode = sbTxtFile.ToString();
                }
                else
                {
                    model.HTMLCode = tb_remark.Text;
                }

                model.images = ToHtm(tb_imagespath.Text);

                //接受表单数据
                string part = Request.Form.Get("part");
                string ver = Request.Form.Get("ver");
                string toclassid = Request.Form.Get("toclassid");

                // Part "2", the ordinary column middle, never keeps key functions.
                if (part == "2")
                {
                    model.keyfunction = "";
                }
                else
                {
                    model.keyfunction = ToHtm(tb_keys.Text);
                }
                model.ver = ver;
                model.part = part;
                model.keyclassid = toclassid;
                model.rank = Convert.ToInt32(tb_rank.Text);
                model.makeid = Convert.ToInt64(UserID);
                model.addtime = DateTime.Now;
                model.issystem = 0;//固定为0

                // The hidden state follows the category: if any row of this site and category has
                // ishidden=1, the saved row is hidden too. For example, a category with four rows,
                // one of them hidden, makes the saved row hidden. When editing, the count includes
                // the row itself.
                long isHiddenCount = bll.GetListCount(" ishidden =1 and  siteid= '" + SiteId + "' and  typeid= " + Convert.ToInt64(ddl_type.SelectedValue)+"");
                if (isHiddenCount > 0)
                {
                    model.ishidden = 1;
                }
                else
                {
                    model.ishidden = 0;
                }

                // Both paths redirect with the message in the query string. The add path keeps the
                // typeid from the query rather than the dropdown.
                if (modelid != "")
                {
                    bll.Update(model);
                    Info = "更新成功！";
                    Response.Redirect("addfunction01.aspx?typeid=" + typeid + "&modelid=" + modelid + "&info=" + Info);
                }
                else
                {
                    bll.Add(model);
                    Info = "保存成功！";
                    Response.Redirect("addfunction01.aspx?typeid=" + typeid + "&info=" + Info + "");
                }
            }
            catch (Exception err)//捕获出现的错误
            {
                Info = err.Message;
                Response.Write(err.ToString());
            }

            return Info;
        }

        protected void bt_return_Click(object sender, EventArgs e)
        {
            // For a DropDownList, Text returns the selected value, so the list opens on the chosen
            // category.
            Response.Redirect("systemindex01_list.aspx?typeid=" + ddl_type.Text);
        }

    }
}
