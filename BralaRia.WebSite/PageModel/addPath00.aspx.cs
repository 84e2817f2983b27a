/*
 * Lets a manager at level "00" add or edit one wap_PageModel record that pairs an original path
 * (tb_typename, saved as pageName) with a new path (tb_remark, saved as HTMLCode) under a
 * PageModel00 category. On the first request, Page_Load reads typeid and modelid from the request,
 * LoadType binds the category list, and OpenData copies an existing record into the form when
 * modelid is given. On submit, bt_ok_Click validates the form, reads any uploaded text files, and
 * hands off to SaveData. SaveData updates the record named by modelid or adds a new one, then
 * redirects back to this page. The typeid and modelid fields carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using BralaRia.WebSite;
using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using System.Data;
using System.IO;
using System.Text;
using System.Web.UI.WebControls;

namespace BralaRia.WebSite.PageModel
{
    public partial class addPath00 : BasePage
    {
        /// <summary>
        /// Data instance name passed to every BLL constructor on this page, read from app settings
        /// once per page object.
        /// </summary>
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string typeid = "";
        public string modelid = "";
        public string pagename = "";
        public string htmlcode = "";
        public string keys = "";
        /// <summary>
        /// ver and part keep these defaults unless OpenData loads a record; SaveData does not read
        /// these fields and takes ver and part from the posted form instead.
        /// </summary>
        public string ver = "v3";
        public string part = "2";
        public string images = "";
        public string toclassid = "";
        public string rank = "";
        public string ishidden = "";
        //编码
        public string encodetxt = "GB2312";
        /// <summary>
        /// Holds the text of an uploaded file, filled line by line in bt_ok_Click.
        /// </summary>
        public StringBuilder sbTxtFile = new StringBuilder();
        public List<BralaRia.ClassManager.Model.systype_Model> listVo = new List<BralaRia.ClassManager.Model.systype_Model>();

        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime MyEnd;
            DateTime MyBegin = DateTime.Now;
            // Called with "00" before any data is read.
            CheckManagerLvl("00");

            systype_BLL mysystype_BLL = new systype_BLL(InstanceName);
            // Loads every systype row into listVo on every request, postbacks included.
            listVo = mysystype_BLL.GetListVoALL();

            // Read on every request, postbacks too, so SaveData and the redirects see the current
            // URL's values even though OpenData runs only on the first request.
            typeid = GetRequestValue("typeid");
            modelid = GetRequestValue("modelid");


            if (!Page.IsPostBack)
            {
                // LoadType must run before OpenData, because OpenData selects the record's
                // category in ddl_type and needs the list already bound.
                LoadType();

                OpenData();

            }

            MyEnd = DateTime.Now;
            System.TimeSpan Value = MyEnd - MyBegin;
            // Elapsed handler time in milliseconds, so a 125 ms load gives "125".
            loadpagetime = Value.TotalMilliseconds.ToString();
        }


        protected void bt_ok_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure with a message box: original
            // path empty, new path empty, both equal after trimming, or no category selected.
            if (tb_typename.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入原路径！");
                return;
            }
            if (tb_remark.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入新路径！");
                return;
            }
            if (tb_remark.Text.Trim() == tb_typename.Text.Trim())
            {
                MessageBox.Show(this, "新路径和原路径不能一样！");
                return;
            }
            if (ddl_type.SelectedValue == "")
            {
                MessageBox.Show(this, "请选择分类！");
                return;
            }


            // A rank that WapTool.IsNumeric rejects becomes "0" here, which SaveData relies on
            // when it calls Convert.ToInt32 on it.
            if (!WapTool.IsNumeric(tb_rank.Text))
            {
                tb_rank.Text = "0";
            }

            // Uploads are decoded with the encoding named by the "encodetxt" request value, which
            // replaces the GB2312 default. An unknown name makes GetEncoding throw; that and any
            // read error are caught below without a message, and saving still runs.
            try
            {
                //取得编码
                encodetxt = GetRequestValue("encodetxt");

                // Every file in the request is checked and read; a request with no files skips the
                // loop and goes straight to saving.
                HttpFileCollection files = HttpContext.Current.Request.Files;
                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFile postedFile = files[i];
                    //得到原始文件名
                    System.IO.FileInfo fi = new System.IO.FileInfo(postedFile.FileName.ToLower());
                    string fileExt =WapTool.filePathFilter(fi.Extension) ;
                    // The filtered extension must occur inside this string: ".css" is found at
                    // index 0 and ".js" at 9, while ".txt" gives -1 and stops the whole submit
                    // before anything is saved.
                    if (".css.html.js.htm".IndexOf(fileExt) < 0)
                    {
                        MessageBox.Show(this, "上传文件格式只能是.html或.css或.js！");
                        return;
                    }


                    // Recreated for each file, so after several uploads only the last file's text
                    // remains.
                    sbTxtFile = new StringBuilder();


                    //Encoding 
                    Encoding mycode = System.Text.Encoding.GetEncoding(encodetxt);

                    //读取css文件
                    using (StreamReader sr = new StreamReader(postedFile.InputStream, mycode))
                    {
                        String line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Each line is rejoined with CRLF, so a file without a final newline
                            // still gets one after its last line.
                            sbTxtFile = sbTxtFile.Append(line + "\r\n");
                        }
                        sr.Close();

                    }
                }

            }
            catch (Exception ex)
            {
            }

            string tip = "";
            try
            {
                // SaveData normally ends in a redirect; the message box only shows when SaveData
                // returns.
                tip = SaveData();
                MessageBox.Show(this, tip);
            }
            catch (Exception ex)
            {
                //异常信息
                tip = ex.Message;
            }
        }
        //填充数据
        protected void LoadType()
        {
            // Selects categories whose systype is PageModel00; the order by clause travels inside
            // the condition string.
            string StrWhere = " systype='PageModel00'"  + " order by rank asc";
            sys_wap_all_type_BLL basysys_wap_all_type_Bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet myds = basysys_wap_all_type_Bll.GetList(StrWhere);
            ddl_type.DataSource = myds.Tables[0];
            ddl_type.DataTextField = myds.Tables[0].Columns["typename"].ToString();
            ddl_type.DataValueField = myds.Tables[0].Columns["typeid"].ToString();
            ddl_type.DataBind();
            //赋值
            if (typeid != "")
            {
                // Preselects the category named by the typeid request value.
                ddl_type.Items.FindByValue(typeid).Selected = true;
            }

        }

        private string OpenData()
        {
            string strinfo = "";
            try
            {
                //对数据库操作类的变量进行初始化
                //获取相关模型

                wap_PageModel_BLL WapModelPath_BLL = new wap_PageModel_BLL(InstanceName);


                if (modelid != "")
                {
                    //调用方式
                    wap_PageModel_Model wappath_Model = WapModelPath_BLL.GetModel(Convert.ToInt64(modelid));
                    if (wappath_Model != null)
                    {
                        // The record's own typeid replaces the URL value, so the dropdown shows
                        // the record's category.
                        typeid = wappath_Model.typeid.ToString();
                        pagename = wappath_Model.pageName;
                        htmlcode = wappath_Model.HTMLCode;
                        keys = wappath_Model.keyfunction;
                        ver = wappath_Model.ver;
                        part = wappath_Model.part;
                        rank = wappath_Model.rank.ToString();
                        ishidden = wappath_Model.ishidden.ToString();
                        images = wappath_Model.images;
                        toclassid = wappath_Model.keyclassid;
                        //文件名
                        tb_typename.Text = pagename;
                        ddl_type.ClearSelection();
                        ddl_type.Items.FindByValue(typeid).Selected = true;
                        tb_remark.Text = htmlcode;
                        tb_rank.Text = rank;

                    }
                    else
                    {
                        // Returned when no record has this id; Page_Load discards OpenData's
                        // return value.
                        strinfo = "获取不到行标识ID为" + modelid + "的数据!";
                    }
                }

            }
            catch (Exception ex)
            {
                strinfo = ex.Message;
            }
            return strinfo;
        }

        /// <summary>
        /// Builds the model from the form and posted fields, then calls Update when modelid is set
        /// or Add otherwise. Both branches redirect back with an info message, and a caught
        /// exception's message is returned.
        /// </summary>
        private string SaveData()
        {
            string str = "";
            try
            {

                //调用方式
                wap_PageModel_Model sys_path_Model = new wap_PageModel_Model();
                wap_PageModel_BLL WapModelPath_BLL = new wap_PageModel_BLL(InstanceName);



                if (modelid != "")
                {
                    // When editing, the stored record is loaded, so fields not assigned below keep
                    // their stored values.
                    sys_path_Model = WapModelPath_BLL.GetModel(Convert.ToInt64(modelid));
                }
                sys_path_Model.siteid = Convert.ToInt64(SiteId);
                sys_path_Model.typeid = Convert.ToInt64(ddl_type.SelectedValue);
                // The name is trimmed, passed through ToHtm, then through WapTool.left with 50.
                sys_path_Model.pageName = WapTool.left(ToHtm(tb_typename.Text.Trim()), 50);
                sys_path_Model.HTMLCode = tb_remark.Text;

                string[] aValues;
                // Read from Request.Form rather than controls: "fun" may repeat, and part, ver and
                // toclassid are null when not posted. These locals hide the page fields of the
                // same names.
                aValues = Request.Form.GetValues("fun");
                string part = Request.Form.Get("part");
                string ver = Request.Form.Get("ver");
                string toclassid = Request.Form.Get("toclassid");

                StringBuilder sbfun = new StringBuilder();
                if (aValues != null)
                {
                    // Each value is followed by a semicolon, so ["a","b"] gives "a;b;" and no
                    // values give "".
                    for (int i = 0; i < aValues.Length; i++)
                    {
                        sbfun.Append(aValues[i]);
                        sbfun.Append(";");
                    }
                }



                //功能
                sys_path_Model.keyfunction = sbfun.ToString();
                sys_path_Model.ver = ver;
                sys_path_Model.part = part;
                sys_path_Model.keyclassid = toclassid;
                sys_path_Model.rank = Convert.ToInt32(tb_rank.Text);
                // Records saved here are always ishidden 0 and issystem 1.
                sys_path_Model.ishidden = 0;
                // makeid and addtime are overwritten on update too, so they hold the last editor
                // and save time.
                sys_path_Model.makeid = Convert.ToInt64(UserID);
                sys_path_Model.addtime = DateTime.Now;
                //系统页面
                sys_path_Model.issystem = 1;


                if (modelid != "")
                {
                    //更新数据
                    WapModelPath_BLL.Update(sys_path_Model);
                    str = "更新成功！";
                    // typeid here is the request value, not the category just chosen in ddl_type.
                    Response.Redirect("addPath00.aspx?typeid=" + typeid + "&modelid=" + modelid + "&info=" + str);
                }
                else
                {
                    //添加数据
                    WapModelPath_BLL.Add(sys_path_Model);
                    str = "保存成功！";
                    Response.Redirect("addPath00.aspx?typeid=" + typeid + "&info=" + str);
                }
            }
            catch (Exception ex)
            {
                str = ex.Message;
                Response.Write(ex.ToString());
            }

            return str;
        }
        protected void bt_return_Click(object sender, EventArgs e)
        {
            // Returns to the list with the typeid taken from the request.
            Response.Redirect("systemindex00.aspx?typeid="+typeid);
        }
    }
}
