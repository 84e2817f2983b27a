/*
 * Answers a posted siteid and classid with a JSON array of edit-page module sources, built by hand
 * with StringBuilder. Page_Load checks that both values are numeric. GetModelList then wraps the
 * output of GetClassList twice, for module types 1 and 3, and adds an empty type-5 entry.
 * GetClassList reads the site's columns in rank order and calls GetSourceList for each one, which
 * adds up to five latest article rows, but only for columns whose page path is the article index.
 * Text values pass through Tool.FilterChar so quotes inside them do not close the JSON strings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using BralaRia.ClassManager.Tool;

namespace BralaRia.Web.HTML5.EditPage
{
    public class GetSource : System.Web.UI.Page
    {
        /// <summary>
        /// Filled from the posted form in Page_Load; GetClassList reads siteid from this field, not
        /// from its own parameter, when it calls GetSourceList.
        /// </summary>
        public string siteid = "0";
        public string classid = "0";




        public Dictionary<string, string> dic = new Dictionary<string, string>();

        private string InstanceName = BralaRia.ClassManager.PubConstant.GetAppString("InstanceName");

        protected void Page_Load(object sender, EventArgs e)
        {
            siteid = Request.Form.Get("siteid");
            classid = Request.Form.Get("classid");
            if (!(WapTool.IsNumeric(siteid) && WapTool.IsNumeric(classid)))
            {
                // A missing or non-numeric value gets an empty JSON array, and Response.End stops
                // the request here so no module list follows.
                Response.Write("[]");
                Response.End();
            }
            Response.Write(GetModelList(siteid, classid));
        }

        #region 获取数据列表
        public string GetModelList(string siteid, string classid)
        {
            StringBuilder classhtml = new StringBuilder();
            // The column list is built once and its text is reused in both module entries below,
            // so types 1 and 3 always carry identical source arrays.
            classhtml.Append(GetClassList(siteid, classid));

            StringBuilder sbSource = new StringBuilder();
            sbSource.Append("[");

            StringBuilder sbTemp = new StringBuilder();
            sbTemp.Append("{");
            sbTemp.Append("\"moduleType\":\"1\",");
            sbTemp.Append(classhtml);
            sbTemp.Append("},");

            sbTemp.Append("{");
            sbTemp.Append("\"moduleType\":\"3\",");
            sbTemp.Append(classhtml);
            sbTemp.Append("},");

            sbTemp.Append("{");
            sbTemp.Append("\"moduleType\":\"5\",");
            // Type 5 always has an empty source array and needs no database lookup.
            sbTemp.Append("\"source\": []");
            sbTemp.Append("}");

            sbSource.Append(sbTemp);
            sbSource.Append("]");
            return sbSource.ToString();
        }
        #endregion


        #region 获取栏目列表
        public string GetClassList(string siteid, string classid)
        {
            StringBuilder classhtml = new StringBuilder();
            classhtml.Append("\"source\":[");
            //取数据库资料
            BralaRia.ClassManager.BLL.ClassSystypeView_BLL bll = new BralaRia.ClassManager.BLL.ClassSystypeView_BLL(InstanceName);
            // Columns are selected by owner site and sorted by rank ascending; the where clause is
            // built by concatenating siteid, which Page_Load has checked as numeric.
            DataSet ds = bll.GetList(" userid=" + siteid + " order by rank asc");
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                sb.Append("{");
                sb.Append("\"sourceId\":\"" + dr["classid"].ToString() + "\",");
                sb.Append("\"sourceName\":\"" + Tool.FilterChar(dr["classname"].ToString()) + "\",");
                sb.Append(GetSourceList(this.siteid, dr["classid"].ToString(), dr["typepath"].ToString()));
                sb.Append("},");
            }
            // Each object is written with a trailing comma, and the last one is removed so the
            // array stays valid JSON; with no rows sb stays empty and the result is "source":[].
            if (sb.ToString().EndsWith(","))
            {
                sb.Remove(sb.ToString().Length - 1, 1);
            }

            classhtml.Append(sb);
            classhtml.Append("]");
            return classhtml.ToString();
        }
        #endregion

        #region 获取栏目内数组
        public string GetSourceList(string siteid, string classid, string typepath)
        {
            StringBuilder classhtml = new StringBuilder();
            classhtml.Append("\"sourceList\":[");
            // Only a page path equal to article/index.aspx, compared in lower case, yields items;
            // any other path gives an empty sourceList.
            switch (typepath.ToLower())
            {
                case "article/index.aspx":
                    // Takes the five highest ids of the site's articles in this column, highest id
                    // first.
                    string sql = "select top 5 id,book_title,book_content,book_file,book_fileInfo from wap_book where userid=" + siteid + " and book_classid=" + classid + " order by id desc";
                    DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(WapTool._ConnStr, CommandType.Text, sql);
                    StringBuilder sb = new StringBuilder();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        sb.Append("{");
                        sb.Append("\"id\":\"" + dr["id"].ToString() + "\",");
                        sb.Append("\"title\":\"" + Tool.FilterChar(dr["book_title"].ToString()) + "\",");
                        // book_file may hold several names separated by '|'; only the first is
                        // used, prefixed with /article/, and an empty first part gives an empty
                        // img.
                        if (dr["book_file"].ToString().Split('|')[0] != "")
                        {
                            sb.Append("\"img\":\"/article/" + dr["book_file"].ToString().Split('|')[0] + "\",");
                        }
                        else
                        {
                            sb.Append("\"img\":\"\",");
                        }
                        // Content longer than 150 characters is passed to WapTool.left with 120
                        // and gets "..." appended; content of 150 characters or fewer is sent
                        // whole, so 200 characters take the shortened path and exactly 150 do not.
                        if (dr["book_content"].ToString().Length > 150)
                        {
                            sb.Append("\"details\":\"" + Tool.FilterChar(WapTool.left(dr["book_content"].ToString(), 120)) + "...\",");
                        }
                        else
                        {
                            sb.Append("\"details\":\"" + Tool.FilterChar(dr["book_content"].ToString()) + "\",");
                        }

                        // subjoin1 is the first '|'-separated part of book_fileInfo; subjoin2 is
                        // always empty.
                        sb.Append("\"subjoin1\":\"" + Tool.FilterChar(dr["book_fileInfo"].ToString().Split('|')[0]) + "\",");
                        sb.Append("\"subjoin2\":\"\"");
                        sb.Append("},");
                    }
                    if (sb.ToString().EndsWith(","))
                    {
                        sb.Remove(sb.ToString().Length - 1, 1);
                    }
                    if (sb.ToString() != "")
                    {
                        classhtml.Append(sb);
                    }
                    break;
            }
            classhtml.Append("]");
            return classhtml.ToString();
        }
        #endregion
    }
}
