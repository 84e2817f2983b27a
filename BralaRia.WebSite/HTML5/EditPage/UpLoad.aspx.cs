/*
 * Handles a file upload posted from an editor page and reports the result to the parent or opener
 * window as a script. Page_Load first requires manager level "01" and reads the request values. It
 * acts only when action is "save" and at least one file is posted. The first file's extension is
 * checked against the site's allowed types and the blocked list, then the space total and the
 * single-file limit are checked, and the first failing check sets msg. On success the file is
 * saved under a date folder and logged, and the user's space total is written to the database. A
 * script then either passes the stored path on or alerts msg.
 */
using System;
using System.Web;
using System.Data;
using System.IO;


using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using Newtonsoft.Json;


namespace BralaRia.WebSite.HTML5.EditPage
{
    public partial class UpLoad : BralaRia.WebSite.HTML5.BasePage
    {        
        /// <summary>
        /// Blocked extensions from app settings; Page_Load appends the system-wide list before any
        /// check reads it.
        /// </summary>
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

            CheckManagerLvl("01");
            KL_NotDownAndUpload += WapTool.KL_NotDownAndUpload_SYS;

            PhotoUrlID = GetRequestValue("PhotoUrlID");
            info = GetRequestValue("info");
            edit = GetRequestValue("edit");
            delpath = GetRequestValue("delpath");


            // The extension is the text after the last dot, e.g. "x/a.jpg" gives "jpg"; a save
            // request later replaces it with the uploaded file's extension.
            if(delpath!="" && delpath.Length>4)
            {
                string[] t = delpath.Split('.');
                ext = t[t.Length-1];
            }
            
            if (info == "") info = "WEB后台上传";     

            if (GetRequestValue("action") == "save")
            {
                //以下为处理文件上传代码：
                Server.ScriptTimeout = 1800;
                HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
                if (uploadFiles.Count > 0)
                {
                    HttpPostedFile upfile = uploadFiles[0];

                        // The stored file name is built from the user id, the time as HHmmss and a
                        // 32-digit GUID without dashes.
                        string time = UserID + "_" + DateTime.Now.ToString("HHmmss") + "_" + Guid.NewGuid().ToString("N");

                        ext = Path.GetExtension(upfile.FileName).ToLower();

                        ext = WapTool.filePathFilter(ext);

                        long fileLen = uploadFiles[0].InputStream.Length;


                        // Running total in KB: e.g. MySpace "2000" plus a 512000-byte file (500
                        // KB) gives 2500.
                        long totalLen = Convert.ToInt64(MySpace) + fileLen / 1024;

                        string p = "UploadFiles/" + SiteId + "/" + WapTool.GetDatePathString();
                        string path1 = Server.MapPath("/" + p);
                        if (!Directory.Exists(path1))
                        {
                            Directory.CreateDirectory(path1);
                        }
                        //检测是否有工具类型限制：
                        bool isok = true;                        
                        // IndexOf is a substring search over the lower-cased allowed list, using
                        // ext without its dot.
                        if (UpFileType.ToLower().IndexOf(ext.Replace(".", "")) < 0)
                        {
                            isok = false;
                        }
                        if (!WapTool.isNotChinese(ext.Replace(".", ""))) 
                        {
                            isok = false;
                        }
                        if (KL_NotDownAndUpload.IndexOf(ext.Replace(".", "")) >= 0)
                        {
                            isok = false;
                        }

                        if (!isok)
                        {
                            msg = "只能上传文件类型：" + UpFileType;
                        }
                        else if (totalLen > Convert.ToInt64(SiteSpace) * 1024)
                        {
                            // SiteSpace is scaled by 1024 and compared in KB, so SiteSpace 10
                            // allows a total up to 10240 KB.
                            this.msg = "您使用总空间已经大于系统分配给您的最大空间了，您的网站空间：" + string.Format("{0}", Convert.ToInt64(SiteSpace) * 1024) + "KB；你现在已使用：" + string.Format("{0}", Convert.ToInt32(MySpace)) + "KB";
                        }
                        else if (fileLen > Convert.ToInt64(MaxFileSize) * 1024)
                        {
                            msg = "你上传的单个文件总大小超出了最大限制" + MaxFileSize + "KB";
                        }
                        else
                        {

                           
                            // The file is stored in the date folder under the generated name, and
                            // book_file keeps the same path relative to the site root for the
                            // returned script.
                            upfile.SaveAs(path1 + time + ext);
                            book_file = p + time + ext;                            
                            // The dot is removed only after the path is built, so the log records
                            // "jpg" rather than ".jpg".
                            ext = ext.Replace(".", "");

                            //记录上传日志：
                            WapTool.SaveUploadFileToLog(SiteId, UserID, "1", "WEB后台上传", ext, (fileLen / 1024).ToString(), book_file, IsCheck);


                            //记录大小：
                            string sqlstr = "update [user] set myspace=" + String.Format("{0}", totalLen) + " where userid=" + SiteId;
                            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, sqlstr);
                            // After the database row is updated, MySpace is set to the new total
                            // divided by 1024.
                            MySpace = string.Format("{0}", (totalLen / 1024));
                        }

                    //以下输出给UE编辑器返回无错提示信息：
                    string tojs = "<SCRIPT language=javascript>";
                    // An empty msg means every check passed and the file was saved.
                    if (msg == "")
                    {
                        if (PhotoUrlID == "img")
                        {
                            // JavaScriptStringEncode escapes quotes and backslashes, so each value
                            // stays inside its single-quoted literal.
                            tojs += "parent.UploadSaved('" + HttpUtility.JavaScriptStringEncode(http_start + book_file) + "');";
                        }
                        else {
                            // Any other PhotoUrlID is passed with the path to the opener of the
                            // parent window.
                            tojs += "window.parent.opener.addImgOrFile('" + HttpUtility.JavaScriptStringEncode(book_file) + "','" + HttpUtility.JavaScriptStringEncode(PhotoUrlID) + "');";
                        }
                        tojs += " history.back();";
                    }
                    else
                    {
                        tojs += "alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');";
                    }
                    tojs += "</script>";
                    Response.Write(tojs);
                } 
            }

        }
    }
}
