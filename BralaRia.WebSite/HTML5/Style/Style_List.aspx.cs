/*
 * Lists the current site's style records after handling one optional action named by the action
 * request value. D_el deletes the checked records and their CSS files, setDefault passes the first
 * checked record and the site to the BLL's setDefault, and daoRu adds one record per posted row.
 * Page_Load runs the action before showList, so the list and the CSS files it writes already
 * include the change, and then passes the action's message to ShowTip. showList, delRecords and
 * SaveCSS share the folder /HTML5/UserCSS/{SiteId}/, where each record has a file named by its ID.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using System.Collections.Generic;
 


namespace BralaRia.WebSite.HTML5.Style
{
    public partial class Style_List : BasePage
    {
        /// <summary>
        /// Filter passed to GetStyleList; showList sets only its siteid.
        /// </summary>
        public BralaRia.ClassManager.Model.wap5_style_Model vo = new BralaRia.ClassManager.Model.wap5_style_Model();
        /// <summary>
        /// Filled by showList; the loop there checks for null in case GetStyleList returns no list.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap5_style_Model> volist = new List<BralaRia.ClassManager.Model.wap5_style_Model>();
        public string strCommandResult = "";
        /// <summary>
        /// Holds the full exception text when SaveCSS fails to write a file; nothing here resets
        /// it.
        /// </summary>
        public string ERROR = "";

        /// <summary>
        /// One BLL per page instance, bound to the instance name from the app settings.
        /// </summary>
        BralaRia.ClassManager.BLL.wap5_style_BLL bll = new BralaRia.ClassManager.BLL.wap5_style_BLL(PubConstant.GetAppString("InstanceName"));

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before any action is handled, with level code 01.
            CheckManagerLvl("01");

            var action = GetRequestValue("action");

            // An empty or unknown action matches no case, so the page only lists the records.
            switch (action.Trim())
            {
                case "D_el":
                    strCommandResult = delRecords();
                    break;

                case "setDefault":

                    strCommandResult = setDefault();
                    break;
                case "daoRu":
                    strCommandResult = daoRu();
                    break;
            }


            // Called after the action so deleted records drop out and imported ones get their CSS
            // files on this same request.
            showList();
            ShowTip(strCommandResult, "", "");
        }







        private void showList()
        {

            // Int64.Parse throws on a non-numeric SiteId, and nothing in this method catches it.
            vo.siteid = Int64.Parse(SiteId);
            volist = bll.GetStyleList(vo);

            string csspath = Server.MapPath("/HTML5/UserCSS/" + SiteId + "/");

            for (int i = 0; volist != null && i < volist.Count; i++)
            {
                //生成CSS文件
                if (!File.Exists(csspath + "/" + volist[i].ID + ".css"))
                {
                    // Only records with no file yet are written, so an existing file is left as it
                    // is; the stored style value is turned into CSS text by Tool.GetCssString
                    // first.
                    SaveCSS(BralaRia.Web.HTML5.Tool.GetCssString(volist[i].style), volist[i].ID.ToString());
                }
            }
        }




        /// <summary>
        /// 设置为企业默认CSS
        /// </summary>
        private string setDefault()
        {
            // Only the first checked value is used. With no box checked the array is null,
            // indexing it throws, and the catch returns that exception's message.
            var delId = Request.Form.GetValues("checkbox");
            string result = "设为默认成功！";
            try
            {
                bll.setDefault(long.Parse(delId[0]), long.Parse(SiteId));
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            return result;
        }





        /// <summary>
        /// 删除主体
        /// </summary>
        private string delRecords()
        {
            // Records are deleted one at a time, together with their CSS files. The first
            // exception ends the loop, so earlier deletions stay and the message replaces the
            // success text.
            var delId = Request.Form.GetValues("checkbox");
            string result = "删除成功！";
            try
            {

                foreach (var item in delId)
                {
                    bll.Delete(long.Parse(item), long.Parse(SiteId));

                    // Builds the path from the raw posted value, matching the ID.css name used by
                    // showList and SaveCSS.
                    var str = Server.MapPath("/HTML5/UserCSS/" + SiteId + "/" + item + ".css");
                    if (File.Exists(str))
                    {
                        File.Delete(str);
                    }
                }

            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            return result;
        }


        private string daoRu()
        {
            var result = "导入成功！";

            // The four arrays are read in parallel by index, and rank's length drives the loop. A
            // missing field or a shorter array throws, which ends the import and leaves the rows
            // already added.
            var rank = Request.Form.GetValues("rank");
            var style_color = Request.Form.GetValues("style_color");
            var style_name = Request.Form.GetValues("style_name");
            var style = Request.Form.GetValues("style");

            try
            {
                for (int i = 0; i < rank.Length; i++)
                {
                    var Vo = new BralaRia.ClassManager.Model.wap5_style_Model();
                    Vo.rank = Int64.Parse(rank[i]);
                    // Color and name go through ToHtm, while the style value is stored as posted.
                    Vo.style_color = ToHtm(style_color[i]);
                    Vo.style_name = ToHtm(style_name[i]);
                    Vo.style = style[i];
                    Vo.siteid = Int64.Parse(SiteId);
                    Vo.create_user = Int64.Parse(UserID);
                    Vo.create_time = DateTime.Now;
                    Vo.style_type = 0;

                    bll.Add(Vo);
                    Vo = null;
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }

            return result;
        }



        #region 生成样式文件

        /// <summary>
        /// Replaces the file by deleting any old copy, creates the site folder if needed, then
        /// writes the content. The return value is always empty; failures only set ERROR.
        /// </summary>
        public String SaveCSS(String content, String id)
        {
            string strResult = "";

            string strMkDir = "";
            string strPath = "";

            try
            {
                strMkDir = Server.MapPath("/HTML5/UserCSS/" + SiteId + "/");

                strPath = Server.MapPath("/HTML5/UserCSS/" + SiteId + "/" + id + ".css");

                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }


                if (!System.IO.Directory.Exists(strMkDir))
                {
                    System.IO.Directory.CreateDirectory(strMkDir);
                }

                // The old file was just deleted, so Append starts a new file; WriteLine adds a
                // line break after the content.
                FileStream aFile = new FileStream(strPath, FileMode.Append, FileAccess.Write);

                StreamWriter sw = new StreamWriter(aFile);
                sw.WriteLine(content);
                sw.Flush();

                //关闭文件
                sw.Close();
                aFile.Close();

            }
            catch (Exception ee)
            {
                ERROR = ee.ToString();
            }
            return strResult;
        }
        #endregion

    }
}
