/*
 * Serves site styles stored in wap5_style to the page editor. A numeric id in the query string
 * returns that style's CSS text as text/css. Otherwise a numeric siteid posted in the form returns
 * a JSON array of the site's non-system styles, and a non-numeric siteid returns "[]".
 * Response.End ends the request after each early write, so only one of the three outputs is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Data;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Tool;

namespace BralaRia.Web.HTML5.EditPage
{
    /// <summary>
    /// GetCSS 的摘要说明
    /// </summary>
    public class GetCSS : Page
    {
        public string siteid = "0";
        public string classid = "0";
        public string id = "0";
        private string InstanceName = PubConstant.GetAppString("InstanceName");

        protected void Page_Load(object sender, EventArgs e)
        {
            siteid = Request.Form.Get("siteid");
            classid = Request.Form.Get("classid");
            id = Request.QueryString.Get("id");

            // id comes from the query string while siteid and classid come from the posted form;
            // the IsNumeric check is what lets long.Parse in GetCSSFromID succeed.
            if (id != null && WapTool.IsNumeric(id))
            {
                Response.ContentType = "text/css";
                Response.Write(GetCSSFromID(siteid, id));
                Response.End();
            }

            // Without a numeric siteid the list query is skipped, because siteid is concatenated
            // straight into its SQL.
            if (!WapTool.IsNumeric(siteid))
            {
                Response.Write("[]");
                Response.End();
            }
            Response.Write(GetCSSModulesList(siteid, classid));
        }

        /// <summary>
        /// 取得站点样式列表[JSON][
        /// 返回类似{CSSID:1,CSSPath:test.css,CSSName:功能样式1}[
        /// 返回NULL为没有数据
        /// </summary>
        /// <param name="siteid"></param>
        /// <param name="classid"></param>
        /// <returns></returns>
        public string GetCSSModulesList(string siteid, string classid)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("[");
            string strSql = "select id,siteid,style_name from wap5_style where siteid=" + siteid + " and issystem<>1 order by rank asc";
            DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(BralaRia.ClassManager.Tool.WapTool._ConnStr, CommandType.Text, strSql);
            System.Text.StringBuilder sbTmp = new System.Text.StringBuilder();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                sbTmp.Append("{");
                sbTmp.Append("\"cssId\":\"" + dr["id"].ToString() + "\",");
                sbTmp.Append("\"cssPath\":\"/HTML5/UserCSS/" + dr["siteid"].ToString() + "/" + dr["id"].ToString() + ".css\",");
                sbTmp.Append("\"cssName\":\"" + dr["style_name"].ToString() + "\"");
                sbTmp.Append("},");
            }
            // Each row object ends with a comma, so the last comma is dropped; with no rows sbTmp
            // stays empty and the result is "[]". Example: a row with id 5, siteid 3 and
            // style_name Blue gives
            // [{"cssId":"5","cssPath":"/HTML5/UserCSS/3/5.css","cssName":"Blue"}].
            if (sbTmp.ToString().EndsWith(","))
            {
                sbTmp.Remove(sbTmp.ToString().Length - 1, 1);
            }
            sb.Append(sbTmp);
            sb.Append("]");
            return sb.ToString();
        }


        /// <summary>
        /// 根据模块ID取得CSS[
        /// 返回NULL为没有数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetCSSFromID(string siteid, string id)
        {
            long styleId = long.Parse(id);
            string strSql = "select style from wap5_style where id=" + styleId + " and issystem<>1";
            DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(BralaRia.ClassManager.Tool.WapTool._ConnStr, CommandType.Text, strSql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Only the first matching row is used, with the style element's opening and
                // closing tags stripped so the text can be served as a plain stylesheet; no row,
                // or a row with issystem=1, yields "".
                return dr["style"].ToString().Replace("<style type=\"text/css\">", "").Replace("</style>", "");
            }
            return "";
        }
    }
}
