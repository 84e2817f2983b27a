/*
 * Code-behind logic for several management pages: a checkbox list of sibling classes, editors that
 * update style records and write a style's CSS to disk, a one-time seeding of system styles from
 * css.txt, a category tree for HTML5 site templates, and an editor for system function modules.
 * Most Page_Load methods read request values and call CheckManagerLvl, then work through BLL
 * objects built from the configured InstanceName and leave their output in public string or
 * StringBuilder fields. Where a page both writes and displays, the write runs first and the record
 * or option list is built afterwards, so what is shown reflects the change.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace BralaRia.WebSite.WEB.EditPage
{
    /// <summary>
    /// Lists every other class that shares the requested class's type on the current site, as
    /// checkbox entries for a client-side script; the requested class itself is left out.
    /// </summary>
    public class ShowClass : BasePage
    {
        /// <summary>
        /// Kept as the raw request string; rows are compared to it as strings, while the query
        /// parses it as a number.
        /// </summary>
        public string classid = "";
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string strJavascript = "";
        /// <summary>
        /// Comma-terminated list of the listed class ids, e.g. "5,7,9," for three siblings; the
        /// trailing comma is kept.
        /// </summary>
        public StringBuilder allclass = new StringBuilder();


        protected void Page_Load(object sender, System.EventArgs e)
        {
            CheckManagerLvl("01");
            classid = GetRequestValue("classid");

            // Selects the classes of this site whose typeid equals the typeid of the requested
            // class (first match from the subquery), sorted by rank; long.Parse throws if classid
            // is empty or not a number, so the request fails before any query runs.
            string strWhere = " userid=" + SiteId + " and  typeid=(select top 1 typeid from [class] where  classid=" + long.Parse(classid) + " and userid=" + SiteId + ")  order by rank asc";
            ClassSystypeView_BLL bll = new ClassSystypeView_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);

            StringBuilder sb = new StringBuilder();
            // An empty result leaves strJavascript and allclass empty.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["classid"].ToString() != classid)
                {
                    allclass.Append(dr["classid"].ToString() + ",");

                    // Emits one line per class: d.add(id, '0', html, '#'), where html is a
                    // checkbox named chkSelect whose value is the class id and whose click calls
                    // addclassname with that id, followed by "ID:" and the class name. For class 7
                    // named News: d.add('7','0','<input ... value="7"
                    // onclick="addclassname(7);"/>ID:7  News','#');
                    sb.Append("d.add('" + dr["classid"].ToString() + "','0','<input type=\"CheckBox\" name=\"chkSelect\" value=\"" + dr["classid"].ToString() + "\" onclick=\"addclassname(" + dr["classid"].ToString() + ");\"/>ID:" + dr["classid"].ToString() + "  " + dr["classname"].ToString() + "','#');\n");

                }
            }
            strJavascript = sb.ToString();

        }
    }
}

namespace BralaRia.WebSite.HTML5.Style
{
    /// <summary>
    /// Updates one style record from a posted form, then reloads and shows the record for the
    /// requested id; records saved here are flagged as system styles and the tip offers a return to
    /// Style_list00.aspx.
    /// </summary>
    public class Style_List00_modify : BasePage
    {
        public string strCommandResult = "";
        /// <summary>
        /// Shared by modifyGO and the later GetModel call in Page_Load.
        /// </summary>
        public wap5_style_BLL bll = new wap5_style_BLL(PubConstant.GetAppString("InstanceName"));
        public wap5_style_Model strVo = new wap5_style_Model();

        protected void Page_Load(object sender, System.EventArgs e)
        {
            CheckManagerLvl("00");
            string strID = GetRequestValue("id");
            string strAction = GetRequestValue("action");

            // Only the action "modify" writes; any other value just loads the record, leaving
            // strCommandResult empty.
            switch (strAction.Trim())
            {
                case "modify":
                    strCommandResult = modifyGO();
                    break;
            }

            // A non-numeric id becomes 0, so GetModel is asked for id 0 instead of long.Parse
            // throwing.
            if (!WapTool.IsNumeric(strID)) strID = "0";
            strVo = bll.GetModel(long.Parse(strID));
            // When no record exists, a tip is shown and Response.End stops the request, so the
            // final ShowTip is not reached.
            if (strVo == null)
            {
                ShowTip("抱歉，找不到！", "", "");
                Response.End();
            }

            // Shows the update result (empty when no action ran) with an offer to go back to the
            // list.
            ShowTip(strCommandResult, "是否跳转到列表？", "Style_list00.aspx");
        }

        /// <summary>
        /// Builds a full model from the posted fields and passes it to bll.Update; returns the
        /// success text, or the exception message if parsing or the update fails.
        /// </summary>
        private string modifyGO()
        {
            string strMessage = "修改成功！";

            //**********根据html的FORM取值************
            string id = Request.Form.Get("id");
            string rank = Request.Form.Get("rank");
            string style_color = Request.Form.Get("style_color");
            string style_name = Request.Form.Get("style_name");
            string style = Request.Form.Get("style");
            string style_type = Request.Form.Get("style_type");


            //***********提交到数据库**************
            try
            {
                wap5_style_Model mvcmodel = new wap5_style_Model();


                // Any missing or non-numeric id, rank or style_type makes long.Parse throw, so
                // nothing is updated and the catch returns the parse error text.
                mvcmodel.ID = long.Parse(id);
                mvcmodel.rank = long.Parse(rank);
                // Colour and name go through ToHtm; the style body is stored as posted.
                mvcmodel.style_color = ToHtm(style_color);
                mvcmodel.style_name = ToHtm(style_name);
                mvcmodel.style = style;
                mvcmodel.siteid = long.Parse(SiteId);
                // The creator and time are filled with the current user and the current time on
                // each save.
                mvcmodel.create_user = long.Parse(UserID);
                mvcmodel.create_time = DateTime.Now;
                mvcmodel.style_type = long.Parse(style_type);
                // Records saved from this page are always given isSystem = 1.
                mvcmodel.isSystem = 1;
                bll.Update(mvcmodel);
                mvcmodel = null;
            }
            catch (Exception ex)
            {
                strMessage = ex.Message;
            }

            return strMessage;
        }

    }

    /// <summary>
    /// Same update flow as Style_List00_modify but without setting isSystem; after a successful
    /// update it also writes the style's CSS to a per-site file, and the tip offers a return to
    /// Style_list.aspx.
    /// </summary>
    public class modify : BasePage
    {
        public string strCommandResult = "";
        /// <summary>
        /// Holds the full exception text from SaveCSS; a file failure does not change
        /// strCommandResult.
        /// </summary>
        public string ERROR = "";
        public wap5_style_BLL bll = new wap5_style_BLL(PubConstant.GetAppString("InstanceName"));
        public wap5_style_Model strVo = new wap5_style_Model();

        protected void Page_Load(object sender, System.EventArgs e)
        {
            CheckManagerLvl("01");
            string strID = GetRequestValue("id");
            string strAction = GetRequestValue("action");

            switch (strAction.Trim())
            {
                case "modify":
                    strCommandResult = modifyGO();
                    break;
            }

            if (!WapTool.IsNumeric(strID)) strID = "0";
            strVo = bll.GetModel(long.Parse(strID));
            if (strVo == null)
            {
                ShowTip("抱歉，找不到！", "", "");
                Response.End();
            }

            ShowTip(strCommandResult, "是否跳转到列表？", "Style_list.aspx");
        }

        private string modifyGO()
        {
            string strMessage = "修改成功！";

            //**********根据html的FORM取值************
            string id = Request.Form.Get("id");
            string rank = Request.Form.Get("rank");
            string style_color = Request.Form.Get("style_color");
            string style_name = Request.Form.Get("style_name");
            string style = Request.Form.Get("style");
            string style_type = Request.Form.Get("style_type");


            //***********提交到数据库**************
            try
            {
                wap5_style_Model mvcmodel = new wap5_style_Model();


                mvcmodel.ID = long.Parse(id);
                mvcmodel.rank = long.Parse(rank);
                mvcmodel.style_color = ToHtm(style_color);
                mvcmodel.style_name = ToHtm(style_name);
                mvcmodel.style = style;
                mvcmodel.siteid = long.Parse(SiteId);
                mvcmodel.create_user = long.Parse(UserID);
                mvcmodel.create_time = DateTime.Now;
                mvcmodel.style_type = long.Parse(style_type);

                //修改
                bll.Update(mvcmodel);
                mvcmodel = null;



                // Runs only after bll.Update returns, since an exception in any earlier step jumps
                // to the catch; the CSS text comes from Tool.GetCssString applied to the raw
                // posted style, and the record id names the file.
                SaveCSS(BralaRia.Web.HTML5.Tool.GetCssString(style), id);

            }
            catch (Exception ex)
            {
                strMessage = ex.Message;
            }

            return strMessage;
        }
        

        /// <summary>
        /// Replaces /HTML5/UserCSS/{SiteId}/{id}.css with the given content, creating the site
        /// folder when needed. Errors are stored in ERROR rather than thrown, and the returned INFO
        /// is always empty.
        /// </summary>
        public string SaveCSS(string content,string id)
        {
            string INFO = "";
            string Path = "";
            string userPath = "";
            string FileName = "";

            
            try
            {
                // Example: SiteId 1000 and id 12 give the folder /HTML5/UserCSS/1000/ and the file
                // /HTML5/UserCSS/1000/12.css, both mapped to physical paths.
                Path = Server.MapPath("/HTML5/UserCSS/" + SiteId + "/");



                FileName = Server.MapPath("/HTML5/UserCSS/" + SiteId + "/" + id + ".css");

                // The old file is deleted first, so the FileMode.Append below starts from an empty
                // file and the result holds only the new content.
                if (File.Exists(FileName))//如果文件存在，则删除它
                {
                    File.Delete(FileName);
                }
                // Checked after the delete; if the folder is missing, File.Exists is simply false.
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }

                FileStream fs = new FileStream(FileName, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(content);                    //写信息
                sw.Flush();
                sw.Close();
                fs.Close();


            }
            catch (Exception ex)
            {

                ERROR = ex.ToString();
            }


            return INFO;
        }

        
        
    }


    /// <summary>
    /// Seeds the style table with system styles read from css.txt, but only when no row with
    /// issystem=1 exists yet, so loading the page again after a successful run adds nothing. It
    /// derives from Page directly and uses the fixed owner id 1000 instead of the current site or
    /// user.
    /// </summary>
    public class MakeCSS : System.Web.UI.Page
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");

        public string ERROR = "";

        protected void Page_Load(object sender, System.EventArgs e)
        {
            wap5_style_Model model = new wap5_style_Model();
            wap5_style_BLL bll = new wap5_style_BLL(InstanceName);
            long count = bll.GetListCount(" issystem=1 ");
            if (count < 1)
            {
                try
                {
                    // MapPath with a relative name resolves css.txt next to the requested page.
                    string tagerFile = Server.MapPath("css.txt");


                    string content = "";

                    //第2个参数是判断是否有BOM信息
                    StreamReader sr = new StreamReader(tagerFile, true);
                    content = sr.ReadToEnd();
                    sr.Close();


                    // Each dash separator line marks a record boundary; it is swapped for ◎ so a
                    // single-character Split can cut the text into record chunks.
                    content = content.Replace("-------------------------------------", "◎");
                    string[] allStr = content.Split('◎');

                    // 0:"1|默认|#FF0000|#555925|#F4F4F4|",
                    //1:"-------------------------------------简洁模板",//简洁模板
                    //2:"2|简洁|#FF6600|#55FF25|#BDE18E|"

                    for (int aa = 0; aa < allStr.Length; aa++)
                    {
                        string rs = allStr[aa].Trim();

                        // Blank chunks, such as one left by a separator at the very start or end
                        // of the file, are skipped.
                        if (rs != "")
                        {
                            // Fields are split on |: 0 is the rank (parsed as a number), 1 the
                            // name, 2 the colour and 3 the style text; a chunk with fewer than
                            // four fields or a non-numeric rank throws and ends the whole loop.
                            string[] nodeArray = rs.Split('|');

                            model = new wap5_style_Model();

                            model.rank = long.Parse(nodeArray[0]);
                            model.style_color = nodeArray[2];
                            model.style_name = nodeArray[1];
                            model.style = nodeArray[3];
                            model.siteid = 1000; //标记为系统用户
                            model.create_user = 1000;  //标记为系统用户
                            model.create_time = DateTime.Now;
                            // Only chunk index 0 becomes the style_type 1 style and all later ones
                            // get 0; because this tests the index, a blank first chunk means no
                            // style receives type 1.
                            if (aa == 0)
                            {
                                model.style_type = 1; //标记为系统使用的风格
                            }
                            else
                            {
                                model.style_type = 0; //标记为用户风格
                            }
                            model.isSystem = 1;


                            bll.Add(model);
                        }
                    }


                }
                catch (System.Exception ex)
                {
                    // An exception stops the seeding; rows added before it remain, and the error
                    // text is kept in ERROR.
                    ERROR = WapTool.ErrorToString(ex.ToString());
                }
            }
        }
    }
}


namespace BralaRia.WebSite.HTML5.ModelSite
{
    /// <summary>
    /// Outputs the HTML5 site template categories as script calls and records how long its own load
    /// took.
    /// </summary>
    public class systemindex : BasePage
    {
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        public string domain = "";
        public string loadpagetime = "";
        public string typeid = "";//查询栏目分类
        public string classid = "";//查询栏目
        public string strWhere = "";
        public string strJavascript = "";
        public string strCommandType = "";
        public string strCommandResult = "";
        public string strHangBiaoShi = "";
        public string seq = "";


        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            //开始计时
            DateTime TimeId = System.DateTime.Now;

            //操作类型
            strCommandType = GetRequestValue("CommandType");
            //取得classID
            typeid = GetRequestValue("typeid");
            // A non-numeric typeid is cleared to empty, so only a number or an empty string is
            // carried into the redirect in EditRecords.
            if (!WapTool.IsNumeric(typeid)) typeid = "";

            classid = GetRequestValue("classid");
            seq = GetRequestValue("seq");



            // The level check runs only on the first request, not on postbacks; the tree is
            // rebuilt on every request.
            if (!Page.IsPostBack)
            {
                CheckManagerLvl("01");
            }
            LoadTree();
            domain = Domain;
            //结束计时
            DateTime TimeId1 = System.DateTime.Now;
            TimeSpan ts = TimeId1 - TimeId;
            // Elapsed milliseconds between the start and end of Page_Load, stored as text.
            loadpagetime = ts.TotalMilliseconds.ToString();
        }

        //没有系统模板时，从html.txt生成默认模板
        private void MakeModel()
        {
            // Creates one system page template from html.txt when no record with issystem=1 exists
            // yet.
            wap3_ModelPage_Model model = new wap3_ModelPage_Model();
            wap3_ModelPage_BLL bll = new wap3_ModelPage_BLL(InstanceName);
            long count = bll.GetListCount(" issystem=1 ");
            if (count < 1)
            {
                try
                {
                    string tagerFile = Server.MapPath("html.txt");
                    string content = "";
                    StreamReader sr = new StreamReader(tagerFile, true);
                    content = sr.ReadToEnd();
                    sr.Close();

                    content = content.Replace("-------------------------------------", "◎");
                    string[] allStr = content.Split('◎');

                    // Text before the first separator becomes config and text between the first
                    // and second becomes HtmlContent; with no separator allStr[1] throws, and the
                    // empty catch discards that and any other error, so nothing is added.
                    model.config = allStr[0];
                    model.HtmlContent = allStr[1];
                    // The owning site is the current one, while MakerID is the fixed value 1000
                    // also used by MakeCSS.
                    model.siteid = long.Parse(SiteId);
                    model.typeid = 0;
                    model.systemID = 0;
                    model.isSystem = 1;
                    model.HtmlTitle = "系统默认模板";
                    model.MakerID = 1000;
                    model.addtime = DateTime.Now;
                    bll.Add(model);
                }
                catch (System.Exception)
                {
                }
            }
        }

        //跳转到编辑页
        private string EditRecords()
        {
            string strMessage = "";
            CheckManagerLvl("00");
            try
            {
                // A second level check with "00" runs first; the selected row ids from
                // hidHangBiaoShis are passed unchanged as id, and with none selected nothing
                // happens and an empty message returns.
                string ids = GetRequestValue("hidHangBiaoShis");
                if (ids != "")
                {
                    Response.Redirect("/WEB/EditPage/EditSyspage.aspx?typeid=" + typeid + "&id=" + ids);
                }
            }
            catch (Exception ex)
            {
                strMessage = ex.Message;
            }
            return strMessage;
        }

        //加载分类树
        private void LoadTree()
        {
            // Categories whose systype is HTML5ModelSite, ordered by rank.
            string strTypeWhere = " systype='HTML5ModelSite' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(strTypeWhere);
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Appending "__" before splitting on _ guarantees at least three parts even when
                // typename holds no underscore: "Shop_2_3" gives Shop, 2, 3; "Shop" gives Shop
                // plus two empty parts, which become "0" when IsNumeric rejects them.
                string[] nameArray = (dr["typename"].ToString() + "__").Split('_');
                if (!WapTool.IsNumeric(nameArray[1])) nameArray[1] = "0";
                if (!WapTool.IsNumeric(nameArray[2])) nameArray[2] = "0";

                // For typeid 7 and typename "Shop_2_3" this emits
                // d.add('7','0','Shop','javascript:gourl(\'7\',\'2\',\'3\')'); the doubled
                // backslashes in C# become \' so the quotes survive inside the quoted link string.
                sb.Append("d.add('" + dr["typeid"].ToString() + "','0','" + nameArray[0] + "','javascript:gourl(\\'" + dr["typeid"].ToString() + "\\',\\'" + nameArray[1] + "\\',\\'" + nameArray[2] + "\\')');\n");
            }
            strJavascript = sb.ToString();
        }

    }
}

namespace BralaRia.WebSite.HTML5.ModelFunction
{
    /// <summary>
    /// Editor for system function modules: on a first request it saves the posted module, only
    /// rebuilds the lists (action selcss), or loads an existing module by id, then builds the
    /// category and style option lists.
    /// </summary>
    public class EditSysFunc : BasePage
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
            // All loading, saving and list building happen only when the request is not a
            // postback; on a postback the fields keep their empty defaults.
            if (!Page.IsPostBack)
            {
                CheckManagerLvl("01");
                id = GetRequestValue("id");

                typeid = GetRequestValue("typeid");
                action = GetRequestValue("action");
                // Posted values are read up front and filtered with ToFilterChar; OpenData later
                // overwrites title, typeid and content when a record is loaded.
                content = ToFilterChar(Request.Form.Get("content"));
                config = ToFilterChar(Request.Form.Get("config"));
                title = ToFilterChar(Request.Form.Get("title"));
                cssid = GetRequestValue("cssid");
                // The raw text of EditTool.aspx is read from disk into sb, or the error text if
                // the read fails.
                sb = GetContentFromFile("WEB/EditPage/EditTool.aspx");

                // selcss skips both loading and saving, so the posted title and content stay in
                // the fields while LoadType picks the style for the new cssid.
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

                // Runs last so that a typeid taken from a loaded record marks the right option.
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
            string strWhere = " systype='ModelFunc' order by rank asc";
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet dsType = bll.GetList(strWhere);
            foreach (DataRow dr in dsType.Tables[0].Rows)
            {
                // One option per ModelFunc category; the one equal to typeid is marked selected.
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
                // With no cssid (empty or "0"), the style_type 1 row is marked with √ and its
                // style text becomes css; if several rows have type 1, the last one wins.
                if (dr["style_type"].ToString() == "1" && (cssid == "" || cssid == "0"))
                {
                    selCSS.Append("√");
                    css = dr["style"].ToString();
                }
                selCSS.Append("</option>");
                // A row matching cssid sets css as well; this check follows the default one, so
                // for that row the explicit choice is what remains.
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
                // With no id nothing is loaded; a non-numeric id makes Convert.ToInt64 throw and
                // the message goes to info.
                if (id != "")
                {
                    wap3_ModelFunc_BLL bll = new wap3_ModelFunc_BLL(InstanceName);
                    wap3_ModelFunc_Model model = bll.GetModel(Convert.ToInt64(id));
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
                wap3_ModelFunc_Model model = new wap3_ModelFunc_Model();
                wap3_ModelFunc_BLL bll = new wap3_ModelFunc_BLL(InstanceName);
                if (id != "")
                {
                    // When an id is given the stored record is loaded and overwritten, so fields
                    // not set below keep their stored values; if no record is found the next
                    // assignment throws and the catch reports it.
                    model = bll.GetModel(Convert.ToInt64(id));
                }


                // A title that is blank after ToHtm gets a default name, and any title is then cut
                // by WapTool.left to 50.
                if (ToHtm(title.Trim()) == "") title = "新建系统单独模块";
                title = WapTool.left(title, 50);
                model.HtmlTitle = title;


                // An empty typeid stores category 0.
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
                model.isSystem = 1; //标记为系统模板

                // The same id test chooses Update for an existing record and Add for a new one;
                // INFO receives a JavaScript alert call with the outcome.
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
                // On failure only info is set; INFO keeps its empty default.
                info = ex.Message;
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
                // MapPath("/") yields the physical site root, and the relative path is appended to
                // it directly.
                string tagerFile = Server.MapPath("/");

                tagerFile += path;

                StreamReader sr = new StreamReader(tagerFile, true);
                content = sr.ReadToEnd();
                sr.Close();
            }
            catch (Exception ex)
            {
                // On failure the error text itself is returned as the content, so callers receive
                // it in place of the file.
                content = WapTool.ErrorToString(ex.ToString());
            }
            return content;
        }
    }
}
