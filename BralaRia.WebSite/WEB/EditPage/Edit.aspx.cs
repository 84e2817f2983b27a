/*
 * Editor page that loads and saves one HTML content and config pair per site column and layout
 * variant, and lists the site's own style sheets. Page_Load checks the manager level and syncs the
 * content table with the site's columns once per session. It then normalises the query values,
 * reads the editor tool markup from disk, and either saves, switches the default style or loads
 * the stored content, and finally builds the style list. The variants 3_2, 3_3, 4_2 and 4_3 map to
 * separate fields on the same record, chosen by vertype. A save can also copy the content to other
 * listed columns through UpdateAllClass.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using BralaRia.ClassManager.Tool;

namespace BralaRia.WebSite.WEB.EditPage
{
    public class Edit : BasePage
    {
        private string InstanceName = BralaRia.ClassManager.PubConstant.GetAppString("InstanceName");

        public string loadpagetime = "";
        public string vertype = "3_2";
        public string classid = "";
        public string content = "";
        public string INFO = "";
        public string action = "";
        public string strJavascript = "";
        public string classname = "";
        public string sb = "";

        public string config = "";

        public string css = "";
        public string cssid = "";
        public StringBuilder selCSS = new StringBuilder();


        public string updateall = "";
        public string needclassid = "";


        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime dtStartTime = System.DateTime.Now;//开始执行时间
            base.CheckManagerLvl("01");
            #region 更新所有栏目编辑记录
            // The session flag limits the table sync to the first request of a session;
            // updateAllClass and UpdateAllClass differ only in letter case and are separate
            // methods.
            if (Session["update_classid"] == null)
            {
                updateAllClass();
                Session["update_classid"] = "UPDATEOK";
            }
            #endregion

            #region URL取值
            action = base.GetRequestValue("action");
            classid = base.GetRequestValue("classid");
            classname = base.GetRequestValue("classname");
            vertype = base.GetRequestValue("vertype");

            // A save writes these posted values; otherwise LoadContent replaces them when a stored
            // record exists.
            content = base.ToFilterChar(Request.Form.Get("content"));
            config = base.ToFilterChar(Request.Form.Get("config"));


            updateall = Request.Form.Get("updateall");
            needclassid = Request.Form.Get("needclassid");

            cssid = base.GetRequestValue("cssid");

            
            #endregion

            #region 赋初始值
            // Any vertype other than 3_2, 3_3 or 4_2 is treated as 4_3 by the branches below, so
            // an unknown value such as 5_1 reads and writes the 4_3 fields.
            if (vertype == "")
            {
                vertype = "3_2";
            }
            // -1 passes through as a column id, any other non-numeric value becomes 0, and column
            // 0 gets the fixed home-page label as its name.
            if (classid != "-1" && !WapTool.IsNumeric(classid))
            {
                classid = "0";
            }
            if (classid == "0") classname = "首页";
            #endregion

            #region 逻辑处理
            // The tool markup is read from disk on every request, whatever the action.
            sb = GetContentFromFile("WEB/EditPage/EditTool.aspx");

            if (action == "save")
            {
                SaveContent();
            }
            else if (action == "selcss")
            {
                // A non-numeric cssid makes selcss do nothing, and on a selcss request the stored
                // content is not loaded.
                if (WapTool.IsNumeric(cssid))
                {
                    WapTool.setDefault_WEB(long.Parse(cssid), long.Parse(base.SiteId));
                }
            }
            else
            {
                LoadContent();
            }
            // Built after the action so the style list is read after any default-style change made
            // above.
            LoadTree();
            #endregion

            DateTime dtEndTime = System.DateTime.Now;//结束执行时间
            TimeSpan tspanTimeSpan = dtEndTime - dtStartTime;
            loadpagetime = tspanTimeSpan.TotalMilliseconds.ToString();
        }

        #region 载入备份内容
        private void LoadContent()
        {
            BralaRia.ClassManager.BLL.wap3_htmlContent_BLL bll = new BralaRia.ClassManager.BLL.wap3_htmlContent_BLL(InstanceName);
            // classid is numeric or -1 by now; with no stored record, content and config keep
            // their posted values.
            BralaRia.ClassManager.Model.wap3_htmlContent_Model model = bll.GetModel(long.Parse(base.SiteId), long.Parse(classid));
            if (model != null)
            {
                if (vertype == "3_2")
                {
                    content = model.html3_2;
                    config = model.config3_2;
                }
                else if (vertype == "3_3")
                {
                    content = model.html3_3;
                    config = model.config3_3;
                }
                else if (vertype == "4_2")
                {
                    content = model.html4_2;
                    config = model.config4_2;
                }
                else
                {
                    content = model.html4_3;
                    config = model.config4_3;
                }
            }
        }
        #endregion

        #region 保存
        private void SaveContent()
        {
            BralaRia.ClassManager.BLL.wap3_htmlContent_BLL bll = new BralaRia.ClassManager.BLL.wap3_htmlContent_BLL(InstanceName);
            BralaRia.ClassManager.Model.wap3_htmlContent_Model model = bll.GetModel(long.Parse(base.SiteId), long.Parse(classid));
            // An existing record has only its vertype slot overwritten; otherwise a new record is
            // created for this site, column and current user, with that one slot filled.
            if (model != null)
            {
                if (vertype == "3_2")
                {
                    model.html3_2 = content;
                    model.config3_2 = config;
                }
                else if (vertype == "3_3")
                {
                    model.html3_3 = content;
                    model.config3_3 = config;
                }
                else if (vertype == "4_2")
                {
                    model.html4_2 = content;
                    model.config4_2 = config;
                }
                else
                {
                    model.html4_3 = content;
                    model.config4_3 = config;
                }
                bll.Update(model);
                INFO = "alert('修改成功！');";
            }
            else
            {
                model = new BralaRia.ClassManager.Model.wap3_htmlContent_Model();
                model.siteid = long.Parse(base.SiteId);
                model.classid = long.Parse(classid);
                model.MakerID = long.Parse(UserID);
                model.addtime = System.DateTime.Now;
                if (vertype == "3_2")
                {
                    model.html3_2 = content;
                    model.config3_2 = config;
                }
                else if (vertype == "3_3")
                {
                    model.html3_3 = content;
                    model.config3_3 = config;
                }
                else if (vertype == "4_2")
                {
                    model.html4_2 = content;
                    model.config4_2 = config;
                }
                else
                {
                    model.html4_3 = content;
                    model.config4_3 = config;
                }
                bll.Add(model);
                INFO = "alert('添加成功！');";
            }
        
            //更新所有栏目
            UpdateAllClass();
        }
        #endregion

        #region 载入样式表
        private void LoadTree()
        {
            string strWhere = " siteid=" + base.SiteId + " and issystem <>1 order by rank asc";
            BralaRia.ClassManager.BLL.wap3_style_BLL bll = new BralaRia.ClassManager.BLL.wap3_style_BLL(InstanceName);
            DataSet ds = bll.GetList(strWhere);
            // Only rows whose style_type is "1" are marked selected and ticked, and css takes that
            // row's style; if several rows qualify, the last one wins.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                selCSS.Append("<option value =\"" + dr["id"].ToString() + "\" ");
                if (dr["style_type"].ToString() == "1")
                {
                    selCSS.Append("selected");
                    css = dr["style"].ToString();
                }
                selCSS.Append(">");
                selCSS.Append(dr["style_name"].ToString());
                if (dr["style_type"].ToString() == "1")
                {
                    selCSS.Append("√");
                }
                selCSS.Append("</option>");
            }
        }
        #endregion

        //------------读取文本内容--------------
        public string GetContentFromFile(string path)
        {
            string con = "";
            try
            {
                // The given path is appended to the physical path of the site root.
                string strFile = base.Server.MapPath("/");
                strFile = strFile + path;
                StreamReader sr = new StreamReader(strFile, System.Text.Encoding.UTF8);
                con = sr.ReadToEnd();
                sr.Close();
            }
            catch (Exception Exp)
            {
                // Any read failure is returned as text from WapTool.ErrorToString instead of an
                // exception, so the caller receives that text as the markup.
                con = WapTool.ErrorToString(Exp.ToString());
            }
            return con;
        }

        #region 更新所有相同栏目
        public void UpdateAllClass()
        {
            // Called at the end of SaveContent, after either the update or the insert; it acts
            // only when the form sends updateall=yes and a non-empty comma list of column ids.
            if (updateall == "yes" && needclassid != "")
            {
                BralaRia.ClassManager.BLL.wap3_htmlContent_BLL bll = new BralaRia.ClassManager.BLL.wap3_htmlContent_BLL(InstanceName);
                string[] arr = needclassid.Split(',');
                for (int i = 0; i < arr.Length; i++)
                {
                    // Skips non-numeric ids, 0, -1 and the column just saved; for needclassid
                    // 5,0,7,abc,3 with classid 3, only 5 and 7 are updated, and ids with no stored
                    // record are skipped rather than created.
                    if (WapTool.IsNumeric(arr[i]) && arr[i] != "0" && arr[i] != "-1" && arr[i] != classid)
                    {
                        BralaRia.ClassManager.Model.wap3_htmlContent_Model model = bll.GetModel(long.Parse(base.SiteId), long.Parse(arr[i]));
                        if (model != null)
                        {
                            if (vertype == "3_2")
                            {
                                model.html3_2 = content;
                                model.config3_2 = config;
                            }
                            else if (vertype == "3_3")
                            {
                                model.html3_3 = content;
                                model.config3_3 = config;
                            }
                            else if (vertype == "4_2")
                            {
                                model.html4_2 = content;
                                model.config4_2 = config;
                            }
                            else
                            {
                                model.html4_3 = content;
                                model.config4_3 = config;
                            }
                            bll.Update(model);
                        }

                    }
                }
            }
          
        }
        #endregion

        #region 2015-10-29 添加
        /// <summary>
        /// 更新所有栏目编辑记录
        /// </summary>
        public void updateAllClass()
        {
            SqlConnection myConnection = new SqlConnection(BralaRia.ClassManager.PubConstant.GetConnectionString(this.InstanceName));
            // Adds an empty content record, stamped with the current user and time, for every
            // column of the site that has none yet.
            string cmd1 = "insert into [wap3_htmlcontent] (siteid,classid,makerid,addtime) select userid,classid,"
                + "@makerid,getdate() from [class] where userid=@siteid and classid not in (select classid from wap3_htmlcontent where siteid=@siteid)";
            // Then removes the records of columns that no longer exist, keeping ids 0 and -1,
            // which have no column row.
            string cmd2 = "delete from  [wap3_htmlcontent] where siteid=@siteid and classid not in(0,-1) and  classid not in (select classid from [class] where userid=@siteid)";
            
            SqlCommand myCommand1 = new SqlCommand(cmd1, myConnection);
            // The ?? "" fallback keeps the parameter value from being null.
            myCommand1.Parameters.AddWithValue("@makerid", UserID ?? "");
            myCommand1.Parameters.AddWithValue("@siteid", base.SiteId);
            // Both statements run on this one connection, the insert first and then the delete.
            myConnection.Open();
            myCommand1.ExecuteNonQuery();
            SqlCommand myCommand2 = new SqlCommand(cmd2, myConnection);
            myCommand2.Parameters.AddWithValue("@siteid", base.SiteId);
            myCommand2.ExecuteNonQuery();
            myConnection.Close();
        }
        #endregion
    }
}
