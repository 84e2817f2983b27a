/*
 * Imports a .pgm file in the format the list page's export writes. It creates one sys_wap_all_type
 * row with systype PageModel00, plus one wap_PageModel row per record with issystem = 1. Page_Load
 * only runs the "00" level check and times itself; bt_ok_Click does the import. The file name
 * without its extension becomes the type name. Imported rows get the new type id, the current site
 * and user, ishidden 0 and the current time. Results and errors are reported through INFO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Text;

using BralaRia.WebSite;
using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using Wuqi.Webdiyer;

namespace BralaRia.WebSite.PageModel
{
    public partial class uploadTXT00 : BasePage
    {
        string InstanceName = PubConstant.GetAppString("InstanceName");
        public string INFO = "";
        public string loadpagetime = "";
        public string filename = "";
        public StringBuilder sbTxtFile = new StringBuilder();
        public List<systype_Model> listVo = new List<systype_Model>();
        protected void Page_Load(object sender, EventArgs e)
        {
            DateTime dtStart = System.DateTime.Now;
            //判断登录权限（操作权限）是否正确
            CheckManagerLvl("00");

            if (!this.IsPostBack)
            {

            }

            DateTime dtEnd = System.DateTime.Now;
            TimeSpan TS = dtEnd - dtStart;
            loadpagetime = TS.TotalMilliseconds.ToString();
        }
        protected void bt_ok_Click(object sender, EventArgs e)
        {
            try
            {
                
                HttpFileCollection files = HttpContext.Current.Request.Files;
                

                // Each posted file resets sbTxtFile and filename, so only the last file's text and
                // name reach the import. A bad extension on any file stops everything.
                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFile theFile = files[i];
                    
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(theFile.FileName.ToLower());
                    string theExtension = WapTool.filePathFilter(fileInfo.Extension);
                    
                    filename = fileInfo.Name.Replace(".pgm", "").Replace(".PGM", "");
                    // ".pgm".IndexOf(".pgm") is 0 and passes, while ".pgm".IndexOf(".txt") is -1
                    // and is rejected. The name was lowercased above, so ".PGM" arrives as ".pgm".
                    if (".pgm".IndexOf(theExtension) < 0)
                    {
                        MessageBox.Show(this, "上传文件格式只能是.pgm！");
                        return;
                    }

                    sbTxtFile = new StringBuilder();
                    Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                    using (StreamReader sr = new StreamReader(theFile.InputStream, encode))
                    {
                        string Line = "";
                        while ((Line = sr.ReadLine()) != null)
                        {
                            // ReadLine drops each line break and "\r\n" is appended, so line
                            // endings become CRLF. The text ends with one, leaving a final piece
                            // without column markers that the record loop skips.
                            sbTxtFile = sbTxtFile.Append(Line + "\r\n");
                        }
                        sr.Close();
                    }
                }
                // Both markers must appear somewhere, or nothing is written and INFO reports bad
                // or empty content. With no file posted, sbTxtFile is empty and the else branch
                // runs.
                if (sbTxtFile.ToString().IndexOf("{PGM:col}") >= 0 && sbTxtFile.ToString().IndexOf("{PGM:end}") >= 0)
                {
                    // The type row is inserted first, with parameters, and select @@IDENTITY
                    // returns its new id for the page rows.
                    string insertSQL = "insert into sys_wap_all_type (typename,addtime,creater,rank,systype) values(@typename,getdate(),@creater,'0','PageModel00');select @@IDENTITY";
                    SqlParameter[] parameters = { new SqlParameter("@typename", filename), new SqlParameter("@creater", base.SiteId) };
                    object objResult = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, insertSQL, parameters);
                    Int64 val = Convert.ToInt32(objResult);


                    wap_PageModel_BLL outdal = new wap_PageModel_BLL(InstanceName);
                    // Each marker becomes a single character, so string.Split(char) can cut the
                    // text into records and columns.
                    string text = sbTxtFile.ToString().Replace("{PGM:col}", "┴").Replace("{PGM:end}", "┒");
                    string[] records = text.Split('┒');
                    for (int i = 0; i < records.Length; i++)
                    {
                        if (records[i].IndexOf("┴") >= 0)
                        {
                            // Columns are read by index 0 to 7 in export order. Fewer than eight
                            // parts or a non-integer rank throws; the catch puts the exception
                            // text in INFO, and the type row and rows already added remain.
                            string[] columns = records[i].Split('┴');
                            wap_PageModel_Model model = new wap_PageModel_Model();
                            model.siteid = Convert.ToInt32(base.SiteId);
                            model.typeid = val;
                            model.pageName = columns[0];
                            model.HTMLCode = columns[1];
                            model.part = columns[2];
                            model.ver = columns[3];
                            model.keyclassid = columns[4];
                            model.keyfunction = columns[5];
                            model.rank = Convert.ToInt32(columns[6]);
                            model.ishidden = 0;
                            model.images = columns[7];
                            model.makeid = Convert.ToInt32(base.UserID);
                            model.addtime = System.DateTime.Now;
                            // issystem 1 keeps these rows out of the list page, which filters on
                            // issystem = 0.
                            model.issystem = 1;

                            outdal.Add(model);
                        }
                    }
                    INFO = "导入模板成功！";
                }
                else
                {
                    INFO = "文件内容错误或无数据。";
                }
            }
            catch (Exception err)
            {
                INFO = err.ToString();
            }
        }
    }


}
