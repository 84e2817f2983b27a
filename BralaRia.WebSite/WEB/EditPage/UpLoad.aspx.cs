/*
 * Accepts one uploaded file for the WEB back end and reports the result to the calling window
 * through a script. Page_Load checks manager level "01", merges the configured and system lists of
 * blocked extensions and reads the request values. For action "save" it gives the file a unique
 * name and checks type, quota and size in that order. It then saves the file under a per-site
 * dated folder, logs it and adds its size to the site's used space. Finally it writes a script
 * that calls back into the parent or opener window, or shows the error.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using System.Data.SqlClient;
using System.Data;

namespace BralaRia.WebSite.WEB.EditPage
{
    public partial class UpLoad : BasePage
    {
        public string KL_NotDownAndUpload = PubConstant.GetAppString("KL_NotDownAndUpload");
        public string info = "";
        public string ext = "";
        public string SavePath = "";
        public string msg = "";
        public string book_file = "";
        public string PhotoUrlID = "";
        public string edit = "";
        public string delpath = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CheckManagerLvl("01");
            KL_NotDownAndUpload += WapTool.KL_NotDownAndUpload_SYS;

            PhotoUrlID = this.GetRequestValue("PhotoUrlID");
            info = this.GetRequestValue("info");
            edit = this.GetRequestValue("edit");
            delpath = this.GetRequestValue("delpath");
            // For a delpath longer than four characters, ext becomes the text after the last dot:
            // "a/b/pic.jpg" gives "jpg", and a path with no dot gives the whole string.
            if (delpath != "" && delpath.Length > 4)
            {
                string[] arrtemp = delpath.Split('.');
                this.ext = arrtemp[arrtemp.Length - 1];
            }
            if (info == "") info = "WEB后台上传";

            if (this.GetRequestValue("action") == "save")
            {
                // Allows 1800 seconds for large uploads; only the first posted file is handled.
                Server.ScriptTimeout = 1800;
                System.Web.HttpFileCollection uploadFiles = System.Web.HttpContext.Current.Request.Files;

                if (uploadFiles.Count > 0)
                {
                    System.Web.HttpPostedFile file = uploadFiles[0];

                    // User id, time of day and a 32-digit GUID keep names unique even for uploads
                    // in the same second.
                    string fileName = UserID + "_" + DateTime.Now.ToString("HHmmss") + "_" + Guid.NewGuid().ToString("N"); ;
                    ext = System.IO.Path.GetExtension(file.FileName).ToLower();
                    ext = WapTool.filePathFilter(ext);
                    long fl = uploadFiles[0].InputStream.Length;
                    // Used space in KB after this upload; the size is added with integer division,
                    // so a 1500-byte file adds 1 and a 900-byte file adds 0.
                    long myspace = Convert.ToInt64(MySpace) + fl / 1024;
                    string savePath = "UploadFiles/" + SiteId + "/" + WapTool.GetDatePathString();
                    string absolutePath = Server.MapPath("/" + savePath);

                    if (!System.IO.Directory.Exists(absolutePath))
                    {
                        System.IO.Directory.CreateDirectory(absolutePath);
                    }
                    bool pan = true;
                    if (!IsListedType(UpFileType, ext.Replace(".", "")))
                    {
                        pan = false;
                    }
                    if (!WapTool.isNotChinese(ext.Replace(".", "")))
                    {
                        pan = false;
                    }
                    // A substring test on the blocked list: an extension is rejected if it appears
                    // anywhere in that text, e.g. "asp" inside "aspx".
                    if (KL_NotDownAndUpload.IndexOf(ext.Replace(".", "")) >= 0)
                    {
                        pan = false;
                    }
                    if (!pan)
                    {
                        msg = "只能上传文件类型：" + UpFileType;
                    }
                    else if (myspace > (Convert.ToInt64(SiteSpace) * 1024))
                    {
                        msg = "您使用总空间已经大于系统分配给您的最大空间了，您的网站空间：" + string.Format("{0}", (Convert.ToInt64(SiteSpace) * 1024)) + "KB；你现在已使用：" + string.Format("{0}", Convert.ToInt32(MySpace)) + "KB";
                    }
                    else if (fl > Convert.ToInt64(MaxFileSize) * 1024)
                    {
                        msg = "你上传的单个文件总大小超出了最大限制" + MaxFileSize + "KB";
                    }
                    else
                    {

                        file.SaveAs(absolutePath + fileName + ext);
                        book_file = savePath + fileName + ext;
                        ext = ext.Replace(".", "");
                        WapTool.SaveUploadFileToLog(SiteId, UserID, "1", "WEB后台上传", ext, (fl / 1024).ToString(), book_file, IsCheck);

                        // Stores the new total on the [user] row whose userid is SiteId, so used
                        // space is tracked per site.
                        string sqlStr5 = "update [user] set myspace=" + string.Format("{0}", myspace) + " where userid=" + SiteId;
                        BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, sqlStr5);
                        MySpace = string.Format("{0}", myspace / 1024);
                    }
                    string returnstr = "<SCRIPT language=javascript>";
                    if (msg == "")
                    {
                        // "img" gets the full URL with http_start; any other PhotoUrlID gets the
                        // relative path, and its own id, JavaScript-encoded, is passed to the
                        // opener.
                        if (PhotoUrlID == "img")
                        {
                            returnstr += "parent.UploadSaved('" + http_start + book_file + "');";
                        }
                        else
                        {
                            returnstr += "window.parent.opener.addImgOrFile('" + book_file + "','" + HttpUtility.JavaScriptStringEncode(PhotoUrlID) + "');";
                        }
                        returnstr += " history.back();";
                    }
                    else
                    {
                        returnstr += "alert('" + msg + "');";
                    }
                    returnstr += "</script>";
                    Response.Write(returnstr);

                }
            }
        }

        /// <summary>
        /// Splits the lowercased list on runs of non-alphanumeric characters and looks for an exact
        /// match: "jpg|gif, PNG" accepts "png" but not "pn". Null or empty arguments give false.
        /// </summary>
        private static bool IsListedType(string typeList, string extName)
        {
            if (string.IsNullOrEmpty(typeList) || string.IsNullOrEmpty(extName)) return false;
            foreach (string item in System.Text.RegularExpressions.Regex.Split(typeList.ToLower(), "[^a-z0-9]+"))
            {
                if (item == extName) return true;
            }
            return false;
        }

    }
}
