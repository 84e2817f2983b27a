/*
 * Core WapTool helpers shared by the site. They cover settings read from app config, digit checks
 * and string trimming, HTML stripping, discount and relative-time text, the review flag taken from
 * a site config string, fetching remote text, and converting UBB placeholders for pages. The
 * static settings are read once, when the class is first used. _ConnStr is built from
 * _InstanceName, so _InstanceName must stay declared above it; static initializers run in text
 * order within a file.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using UBB_Expand;

namespace BralaRia.ClassManager.Tool
{
    /// <summary>
    /// 网站公用方法
    /// </summary>
    public static partial class WapTool
    {
        #region 配置
        /// <summary>
        /// 数据库实例名
        /// </summary>
        public static string _InstanceName = PubConstant.GetAppString("InstanceName");

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string _ConnStr = PubConstant.GetConnectionString(_InstanceName);

        /// <summary>
        /// 是否开启伪静态(1开启)
        /// </summary>
        public static string ISAPI_Rewrite3_Open = PubConstant.GetAppString("ISAPI_Rewrite3_Open");
        #endregion

        #region 字符串
        /// <summary>
        /// 是否是数字
        /// </summary>
        public static bool IsNumeric(string str)
        {
            // The 18-character limit keeps every accepted string inside the range of long, whose
            // maximum has 19 digits, so long.Parse on it cannot overflow. Only ASCII digits pass:
            // signs, spaces and decimal points fail.
            if (str == null || str == "" || str.Length > 18)
            {
                return false;
            }
            return Regex.IsMatch(str, @"^[0-9]+$");
        }

        /// <summary>
        /// 取左边len个字符
        /// </summary>
        public static string left(string str, int len)
        {
            if (str == null)
            {
                return "";
            }
            // len must not be negative, because Substring throws on a negative length for a
            // non-empty string.
            return (str.Length > len) ? str.Substring(0, len) : str;
        }

        /// <summary>
        /// 去掉HTML标签
        /// </summary>
        public static string StripHTML(string str)
        {
            if (str == null)
            {
                return "";
            }
            // Removes everything from < to the next >. A lone < with no closing > is left in
            // place.
            return Regex.Replace(str, @"<[^>]*>", "");
        }

        /// <summary>
        /// 去掉HTML标签和HTML字符
        /// </summary>
        public static string NoHTML(string str)
        {
            // Tags are stripped before entities are decoded, so an encoded "&lt;b&gt;" becomes
            // "<b>". The final Replace then drops the bare brackets, leaving "b".
            str = StripHTML(str);
            str = Regex.Replace(str, @"&(nbsp|#160);", " ", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, @"&(quot|#34);", "\"", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, @"&(lt|#60);", "<", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, @"&(gt|#62);", ">", RegexOptions.IgnoreCase);
            // &amp; is decoded last, so "&amp;lt;" becomes "&lt;" and is not decoded a second
            // time.
            str = Regex.Replace(str, @"&(amp|#38);", "&", RegexOptions.IgnoreCase);
            return str.Replace("<", "").Replace(">", "");
        }

        /// <summary>
        /// 折扣：现价/原价，几折
        /// </summary>
        public static string OnSale(decimal price2, decimal price)
        {
            // A zero or negative original price gives "10", meaning no discount, instead of
            // dividing by zero.
            if (price2 <= 0)
            {
                return "10";
            }
            // Example: price 80 and price2 100 give "8". Price 75 gives "7.5". Price 100 gives
            // "10".
            return Math.Round(price / price2 * 10, 1).ToString("0.#");
        }

        /// <summary>
        /// 显示多久以前
        /// </summary>
        public static string ShowTime(DateTime time)
        {
            // Measured against server local time. A time in the future gives a negative span,
            // which is under one minute and shows as just now.
            TimeSpan ts = DateTime.Now - time;
            if (ts.TotalMinutes < 1)
            {
                return "刚刚";
            }
            if (ts.TotalHours < 1)
            {
                // The casts truncate, so 90 seconds shows as 1 minute and 23.9 hours as 23 hours.
                return (int)ts.TotalMinutes + "分钟前";
            }
            if (ts.TotalDays < 1)
            {
                return (int)ts.TotalHours + "小时前";
            }
            if (ts.TotalDays < 30)
            {
                return (int)ts.TotalDays + "天前";
            }
            // From 30 days on, the plain date is shown instead of an age.
            return time.ToString("yyyy-MM-dd");
        }
        #endregion

        #region 会员
        /// <summary>
        /// 根据会员特权信息计算出isCheck属性：网站配置第1项为1时会员内容需审核
        /// </summary>
        public static long GetIsCheck(long isCheck, string Version)
        {
            // Only the first |-separated item is checked. Example: "1|0" gives 1 whatever isCheck
            // is, while "0|1" returns isCheck unchanged.
            if (Version != null && Version.Split('|')[0] == "1")
            {
                return 1;
            }
            return isCheck;
        }
        #endregion

        #region WML
        /// <summary>
        /// 取得远程地址的内容(如图片地址)
        /// </summary>
        public static string GetWMLContent(string ver, string url, string sid, string siteid)
        {
            try
            {
                // Appends siteid, sid and ver as query parameters, starting with & when the url
                // already has a query. A null url throws here and is caught below.
                url = url + (url.IndexOf('?') >= 0 ? "&" : "?") + "siteid=" + siteid + "&sid=" + sid + "&ver=" + ver;
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    return client.DownloadString(url).Trim();
                }
            }
            catch (Exception)
            {
                // Any failure yields an empty string, so callers cannot tell a failure from an
                // empty response.
                return "";
            }
        }

        /// <summary>
        /// UBB转成页面代码，WML1.0版本转义
        /// </summary>
        public static string ToWML(string WapHtmlStr, wml wmlVo)
        {
            if (WapHtmlStr == null)
            {
                return "";
            }
            // Matches [br] in any letter case.
            WapHtmlStr = Regex.Replace(WapHtmlStr, @"\[br\]", "<br/>", RegexOptions.IgnoreCase);
            // These placeholders are replaced literally and case-sensitively. A null value in
            // wmlVo removes the placeholder.
            WapHtmlStr = WapHtmlStr.Replace("[sid]", wmlVo.sid).Replace("[siteid]", wmlVo.siteid).Replace("[classid]", wmlVo.classid);
            if (wmlVo.ver == "1")
            {
                // For ver "1", an & that does not already start an entity is escaped, and $ is
                // doubled because WML reads $ as a variable reference. Example: "a&b &lt;" becomes
                // "a&amp;b &lt;".
                WapHtmlStr = Regex.Replace(WapHtmlStr, @"&(?![a-zA-Z]+;|#[0-9]+;)", "&amp;").Replace("$", "$$");
            }
            return WapHtmlStr;
        }
        #endregion
    }
}
