/*
 * Strips statement separators, comment markers and a fixed list of keywords from text that goes
 * into a SQL condition.
 */
using System.Text.RegularExpressions;

namespace BralaRia.ClassManager.ExUtility
{
    /// <summary>
    /// 拼接SQL条件的过滤
    /// </summary>
    public static class dbwebHelper
    {
        /// <summary>
        /// 去掉条件中的语句分隔、注释和危险语句
        /// </summary>
        public static string sqlSafe(string str)
        {
            if (str == null)
            {
                return "";
            }
            str = str.Replace(";", "").Replace("--", "").Replace("/*", "").Replace("*/", "");
            // Null becomes "". The characters go first, so "id=1; drop x" becomes "id=1 drop x",
            // and the whole-word, case-insensitive keyword pass then leaves "id=1  x".
            return Regex.Replace(str, @"\b(exec|execute|xp_\w*|sp_\w*|drop|truncate|alter|create|declare|shutdown)\b", "", RegexOptions.IgnoreCase);
        }
    }
}
