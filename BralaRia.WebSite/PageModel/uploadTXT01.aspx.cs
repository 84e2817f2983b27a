/*
 * Imports a .pgm file, as written by the list page's export, behind the "01" level check. It
 * creates one sys_wap_all_type row with systype PageModel01, the kind the list page's tree shows,
 * plus one wap_PageModel row per record with issystem = 0, so the rows appear in that list.
 * Page_Load only checks and times itself; bt_ok_Click does the import. The file name minus
 * extension becomes the type name. Rows get the new type id, current site and user, ishidden 0 and
 * the current time, and INFO reports the outcome.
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
    public partial class uploadTXT01 : BasePage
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
            CheckManagerLvl("01");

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
                

                // sbTxtFile and filename are replaced for every posted file, so with several files
                // only the last one is imported. A wrong extension on any of them ends the
                // handler.
                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFile theFile = files[i];
                    
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(theFile.FileName.ToLower());
                    string theExtension = WapTool.filePathFilter(fileInfo.Extension);
                    
                    filename = fileInfo.Name.Replace(".pgm", "").Replace(".PGM", "");
                    // The file name was lowercased, so ".PGM" passes as ".pgm". An extension such
                    // as ".txt" gives -1 and shows the format message.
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
                            // Lines are rejoined with CRLF whatever endings the upload used. The
                            // trailing CRLF after the last record becomes a piece with no column
                            // marker, which the loop below ignores.
                            sbTxtFile = sbTxtFile.Append(Line + "\r\n");
                        }
                        sr.Close();
                    }
                }
                // Without both markers nothing is inserted and INFO reports bad or empty content;
                // an empty upload lands there too.
                if (sbTxtFile.ToString().IndexOf("{PGM:col}") >= 0 && sbTxtFile.ToString().IndexOf("{PGM:end}") >= 0)
                {
                    // The type row comes first so its identity, returned by select @@IDENTITY, can
                    // be stored on every imported row.
                    string insertSQL = "insert into sys_wap_all_type (typename,addtime,creater,rank,systype) values(@typename,getdate(),@creater,'0','PageModel01');select @@IDENTITY";
                    SqlParameter[] parameters = { new SqlParameter("@typename", filename), new SqlParameter("@creater", base.SiteId) };
                    object objResult = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, insertSQL, parameters);
                    Int64 val = Convert.ToInt32(objResult);


                    wap_PageModel_BLL outdal = new wap_PageModel_BLL(InstanceName);
                    // Turning each multi-character marker into one character lets
                    // string.Split(char) separate records and columns.
                    string text = sbTxtFile.ToString().Replace("{PGM:col}", "┴").Replace("{PGM:end}", "┒");
                    string[] records = text.Split('┒');
                    for (int i = 0; i < records.Length; i++)
                    {
                        if (records[i].IndexOf("┴") >= 0)
                        {
                            // Indexes 0 to 7 follow the export's column order. A short record or a
                            // rank that Convert.ToInt32 rejects throws into the catch, which shows
                            // the exception text, while the new type row and earlier rows stay.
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
                            // issystem 0 matches the list page's filter, so these rows show up
                            // there.
                            model.issystem = 0;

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
