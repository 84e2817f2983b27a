/*
 * Page-facing part of WapTool. It reads items from |-separated config strings, cleans text for
 * display and file paths, builds member badge and nickname HTML, emits page head and foot markup,
 * and reads or writes style and upload rows. The database methods use _ConnStr and _InstanceName
 * from the other part of the class and pass every value as a SqlParameter rather than inside the
 * SQL text. Most text helpers turn null into an empty string instead of throwing. showTop opens
 * html, head and body, and showDown closes body and html, so a page's content goes between the two
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.ExUtility;
using UBB_Expand;

namespace BralaRia.ClassManager.Tool
{
    /// <summary>
    /// 网站公用方法(网站页面用到的部分)
    /// </summary>
    public static partial class WapTool
    {
        #region 配置
        /// <summary>
        /// 系统禁止上传的文件类型(加在 KL_NotDownAndUpload 之后)
        /// </summary>
        public static string KL_NotDownAndUpload_SYS = "|asp|aspx|asa|asax|ascx|ashx|asmx|axd|cer|cdx|config|cs|vb|php|jsp|exe|bat|cmd|com|dll|htaccess|";

        /// <summary>
        /// 程序隐藏的网站配置串(加密)。这里不带任何值。
        /// </summary>
        public static string GetFunction()
        {
            return "";
        }

        /// <summary>
        /// 解密程序隐藏的网站配置串。这里不带密钥，不解密任何串：返回 null，调用方走自己的 null 分支。
        /// </summary>
        public static string DesDecrypt(string str)
        {
            return null;
        }

        /// <summary>
        /// 网站配置串(以|分隔)的第 index 项，没有时为空
        /// </summary>
        public static string GetSiteDefault(string cfg, int index)
        {
            // A null config, a negative index and an index past the last item all give "" instead
            // of throwing. Example: cfg "a|b|c" gives "b" for index 1 and "" for index 3.
            if (cfg == null || index < 0)
            {
                return "";
            }
            string[] arr = cfg.Split('|');
            return (index < arr.Length) ? arr[index] : "";
        }
        #endregion

        #region 字符串
        /// <summary>
        /// 把异常信息转成页面上显示的文字
        /// </summary>
        public static string ErrorToString(string str)
        {
            if (str == null)
            {
                return "";
            }
            // Encoding comes first so any markup in the message shows as text, and the <br/> tags
            // added afterward are not encoded. \r\n is replaced before \n so a Windows line break
            // becomes one <br/>, not two.
            return HttpUtility.HtmlEncode(str).Replace("\r\n", "<br/>").Replace("\n", "<br/>");
        }

        /// <summary>
        /// 去掉文件名(扩展名)中不能出现在路径里的字符
        /// </summary>
        public static string filePathFilter(string str)
        {
            if (str == null)
            {
                return "";
            }
            // Removes slashes, colon, wildcards, quote, angle brackets, pipe, all whitespace and
            // control characters.
            str = Regex.Replace(str, @"[\\/:*?""<>|\s\x00-\x1f]", "");
            // Loops because a single Replace pass can leave new pairs. Example: "a....b" becomes
            // "a..b" after one pass and "a.b" after the next.
            while (str.IndexOf("..") >= 0)
            {
                str = str.Replace("..", ".");
            }
            return str;
        }

        /// <summary>
        /// 是否不含中文
        /// </summary>
        public static bool isNotChinese(string str)
        {
            if (str == null)
            {
                return true;
            }
            // Checks the common CJK Unified Ideographs range only. A null string counts as
            // containing none.
            return !Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }

        /// <summary>
        /// 按日期分的上传目录，如 2024/05/01/
        /// </summary>
        public static string GetDatePathString()
        {
            DateTime now = DateTime.Now;
            // Uses server local time, zero-pads month and day to two digits, and ends with a slash
            // so a file name can be appended directly.
            return now.Year.ToString() + "/" + now.Month.ToString("00") + "/" + now.Day.ToString("00") + "/";
        }

        /// <summary>
        /// 扩展名(不带点)对应的 MIME 类型
        /// </summary>
        public static string GetMine(string ext)
        {
            // Builds a dummy file name because MimeMapping looks up by file name. Pass ext without
            // its dot. Unknown extensions get application/octet-stream.
            return MimeMapping.GetMimeMapping("file." + ext);
        }
        #endregion

        #region 会员
        /// <summary>
        /// 身份(VIP)标识：身份名形如 名称#颜色_发帖经验_回帖经验，名称是图片地址时显示图片，否则显示名称
        /// </summary>
        public static string showImg(string subclassName)
        {
            if (string.IsNullOrEmpty(subclassName))
            {
                return "";
            }
            // Only the text before the first underscore is the name, and anything from # on is a
            // colour and is cut off. Example: "vip.gif#ff0000_10_5" gives "vip.gif", which matches
            // the image pattern and renders as an img tag.
            string name = subclassName.Split('_')[0];
            int pos = name.IndexOf('#');
            if (pos >= 0)
            {
                name = name.Substring(0, pos);
            }
            if (Regex.IsMatch(name, @"\.(gif|jpg|jpeg|png|bmp|webp)$", RegexOptions.IgnoreCase))
            {
                // Attribute encoding keeps any quote in the path inside the src value.
                return "<img src=\"" + HttpUtility.HtmlAttributeEncode(name) + "\" alt=\".\"/>";
            }
            return HttpUtility.HtmlEncode(name);
        }

        /// <summary>
        /// 带身份标识和身份颜色的昵称
        /// </summary>
        public static string GetColorNickName(string idname, string nickname, string lang, string ver)
        {
            string color = "";
            if (!string.IsNullOrEmpty(idname))
            {
                // Reads the colour from the same segment that showImg uses: a # and 3 to 6 hex
                // digits at its end. Example: "Gold#f00_1_1" gives "#f00". With no match the
                // nickname is not wrapped in a font tag.
                Match m = Regex.Match(idname.Split('_')[0], @"#[0-9a-fA-F]{3,6}$");
                if (m.Success)
                {
                    color = m.Value;
                }
            }
            string name = HttpUtility.HtmlEncode(nickname ?? "");
            if (color != "")
            {
                name = "<font color=\"" + color + "\">" + name + "</font>";
            }
            // The badge, either an image or the encoded name, comes before the nickname.
            return showImg(idname) + name;
        }

        /// <summary>
        /// 身份过期时间
        /// </summary>
        public static string showIDEndTime(long siteid, long userid, DateTime endTime, string lang)
        {
            // Years before 1900, such as DateTime.MinValue, are shown as no time limit rather than
            // as a date.
            if (endTime.Year < 1900)
            {
                return "无期限";
            }
            // Compared with server local time, so endTime should be local as well.
            if (endTime < DateTime.Now)
            {
                return "已过期";
            }
            return endTime.ToString("yyyy-MM-dd HH:mm");
        }
        #endregion

        #region 页面
        /// <summary>
        /// 页面头部
        /// </summary>
        public static string showTop(string title, wml wmlVo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n");
            sb.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/>\r\n");
            sb.Append("<meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\"/>\r\n");
            sb.Append("<title>" + HttpUtility.HtmlEncode(title ?? "") + "</title>\r\n");
            // The jQuery path is built from the KL_ToolBox_Path app setting, which places the
            // script under that directory at the site root.
            sb.Append("<script type=\"text/javascript\" src=\"/" + PubConstant.GetAppString("KL_ToolBox_Path") + "/Template/js/jQuery-3.7.1.js\"></script>\r\n");
            sb.Append("</head>\r\n<body>\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// 页面底部
        /// </summary>
        public static string showDown(wml wmlVo)
        {
            return "</body>\r\n</html>\r\n";
        }
        #endregion

        #region 网站编辑
        /// <summary>
        /// 把 WEB 风格 cssid 设为网站 siteid 的默认风格
        /// </summary>
        public static void setDefault_WEB(long cssid, long siteid)
        {
            // Delegates to wap3_style_BLL using the class-wide instance name.
            new wap3_style_BLL(_InstanceName).setDefault(cssid, siteid);
        }

        /// <summary>
        /// 网站是否已导入了系统 WEB 风格 isSystem
        /// </summary>
        public static bool isExistCSS_WEB(string siteid, long isSystem)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@siteid", SqlDbType.BigInt),
                    new SqlParameter("@isSystem", SqlDbType.BigInt)};
            // long.Parse throws on an empty or non-numeric siteid, so callers must pass digits.
            parameters[0].Value = long.Parse(siteid);
            parameters[1].Value = isSystem;
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, "select count(*) from wap3_style where siteid=@siteid and isSystem=@isSystem", parameters);
            // Checks for null and DBNull before converting. The result is true only when at least
            // one matching style row exists.
            return obj != null && obj != DBNull.Value && Convert.ToInt64(obj) > 0;
        }

        /// <summary>
        /// 上传文件记录到 sys_wap_files(userid 列存网站ID，审核状态 isCheck 供图片保护读取)
        /// </summary>
        public static void SaveUploadFileToLog(string siteid, string userid, string classid, string title, string ext, string size, string path, long isCheck)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into sys_wap_files(");
            strSql.Append("userid,username,book_classid,book_title,book_ext,book_size,book_file,book_date,ischeck,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@userid,@username,@book_classid,@book_title,@book_ext,@book_size,@book_file,@book_date,@ischeck,@HangBiaoShi)");
            SqlParameter[] parameters = {
                    new SqlParameter("@userid", SqlDbType.BigInt),
                    new SqlParameter("@username", SqlDbType.NVarChar),
                    new SqlParameter("@book_classid", SqlDbType.BigInt),
                    new SqlParameter("@book_title", SqlDbType.NVarChar),
                    new SqlParameter("@book_ext", SqlDbType.NVarChar),
                    new SqlParameter("@book_size", SqlDbType.NVarChar),
                    new SqlParameter("@book_file", SqlDbType.NVarChar),
                    new SqlParameter("@book_date", SqlDbType.DateTime),
                    new SqlParameter("@ischeck", SqlDbType.SmallInt),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
            // siteid must be numeric or long.Parse throws. The userid argument goes into the
            // username column.
            parameters[0].Value = long.Parse(siteid);
            parameters[1].Value = userid;
            // An empty or non-numeric classid, or one longer than 18 characters, is stored as 0
            // instead of failing.
            parameters[2].Value = IsNumeric(classid) ? long.Parse(classid) : 0;
            parameters[3].Value = title;
            parameters[4].Value = ext;
            parameters[5].Value = size;
            parameters[6].Value = path;
            parameters[7].Value = DateTime.Now;
            parameters[8].Value = isCheck;
            // This method always writes 0 to HangBiaoShi.
            parameters[9].Value = 0;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        #endregion
    }
}
