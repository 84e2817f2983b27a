/*
 * Two string helpers for the HTML5 pages: FilterChar swaps straight double and single quotes for
 * typographic ones, and GetCssString cuts out the text between the first text/css style tag and
 * the first closing style tag.
 */
using System;

namespace BralaRia.Web.HTML5
{
    public static class Tool
    {
        public static string FilterChar(string str)
        {
            str = str.Replace("\"", "“");
            str = str.Replace("'", "”");
            return str;
        }

        public static string GetCssString(string css)
        {
            string result = "";
            try
            {
                int begin = css.IndexOf("<style type=\"text/css\">");
                int end = css.IndexOf("</style>");
                // 23 is the length of the opening tag, so the result starts just after it; if
                // Substring throws, the method returns an empty string.
                result = css.Substring(begin + 23, end - begin - 23);
                
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }
    }
}
