/*
 * Adds, updates or loads a site's custom stylesheet in wap5_style after a level 01 check.
 * action=add inserts a new row, and action=edit rewrites the row with the given id in the current
 * site; both set strCommandResult to "1". Any other request only prepares the form. It loads the
 * existing style when an id is given, or prefills the system default style for a new one.
 * strAction tells the form which action to post next.
 */
using System;
using System.Web.UI;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager;
using BralaRia.WebSite.ExUtility;

namespace BralaRia.WebSite.HTML5.Style
{
    /// <summary>
    /// SiteCssEdit 的摘要说明
    /// </summary>
    public class SiteCssEdit : BasePage
    {
        public string strSiteCss = "";
        public string strStyle_Type = "";
        public string strStyle_TypeHtml = "";

        public string strStyle_Name = "";

        public string strAction = "";
        /// <summary>
        /// "0" means nothing was written on this request; "1" means the insert or update ran.
        /// </summary>
        public string strCommandResult = "0";
        public string strName = "";

        public string strUserID = "";
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        #region Event
        protected void Page_Load(object sender, EventArgs e)
        {
            base.CheckManagerLvl("01");
            strUserID = base.UserID;

            // A non-empty id means editing; here it only picks the heading text.
            string id = base.GetRequestValue("id");
            if (id != "")
            {
                strName = "修改站点样式";
            }
            else
            {
                strName = "新增站点样式";
            }

            string siteid = base.SiteId;
            string strCommand = base.GetRequestValue("action");
            if (strCommand == "add")
            {
                //创建站点样式
                strStyle_Type = "1";
                strStyle_Name = base.GetRequestValue("style_name");
                strSiteCss = base.GetRequestValue("SiteCss");
                // New styles get style_type 1. The CSS, name and user id have their single quotes
                // doubled so they stay inside their SQL string literals, while siteid comes from
                // the base page.
                string strSql = "insert into wap5_style (siteid,style,style_type,style_name,create_user) values(" + siteid + ",'" + strSiteCss.Replace("'", "''") + "'," + strStyle_Type + ",'" + strStyle_Name.Replace("'", "''") + "','" + base.UserID.Replace("'", "''") + "')";
                //插入记录  

                BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, System.Data.CommandType.Text, strSql);
                strCommandResult = "1";
            }
            else if (strCommand == "edit")
            {
                //修改信息       

                strStyle_Name = base.GetRequestValue("style_name");
                strSiteCss = base.GetRequestValue("SiteCss");
                // The siteid condition limits the update to a style that belongs to the current
                // site; an id from another site matches no row.
                string strSql = "update wap5_style set siteid = " + siteid + ",style = '" + strSiteCss.Replace("'", "''") + "',style_name ='" + strStyle_Name.Replace("'", "''") + "' where id = '" + id.Replace("'", "''") + "' and siteid = " + siteid;

                BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, System.Data.CommandType.Text, strSql);

                strCommandResult = "1";
            }
            else
            {
                //修改
                if (!string.IsNullOrEmpty(id))
                {
                    //修改                    
                    strAction = "edit";
                    //调取 当前站点信息                    
                    string strSql = "select top 1 style,siteid,style_type,style_name from wap5_style where id = '" + id.Replace("'", "''") + "'";

                    DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, System.Data.CommandType.Text, strSql);
                    // When no row matches, the name and CSS stay empty and the form opens blank
                    // but still in edit mode.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        strStyle_Name = ds.Tables[0].Rows[0]["style_name"].ToString();
                        strSiteCss = ds.Tables[0].Rows[0]["style"].ToString();
                    }
                }
                else
                {
                    //系统默认新增                   
                    strAction = "add";
                    // The style_type -1 row holds the system default CSS; if it is absent, the new
                    // style starts with only the two marker comments.
                    string strSql = "select top 1 style from wap5_style where style_type = -1";

                    DataSet ds = BralaRia.ClassManager.ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, System.Data.CommandType.Text, strSql);
                    StringBuilder strSiteCssHtml = new StringBuilder();
                    // The two marker comments wrap the default CSS so that users can tell it apart
                    // from their own rules.
                    strSiteCssHtml.Append("/**********以下CSS是系统默认样式，删除可能导致系统样式丢失，不建议删除，可以在此基础上修改************/\n");
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        strSiteCssHtml.Append(ds.Tables[0].Rows[0]["style"].ToString());
                    }
                    strSiteCssHtml.Append("/***********以上CSS是系统默认样式，删除可能导致系统样式丢失，不建议删除，可以在此基础上修改***********/");
                    strSiteCss = strSiteCssHtml.ToString();
                }
            }
        }
        #endregion
    }
}
