/*
 * Adds or edits a site's CSS style row in wap3_style and prepares the values shown in the editor.
 * Page_Load requires manager level "01". Action "add" inserts a row with style_type 1, action
 * "edit" updates the row with the given id in the current site, and both set strCommandResult to
 * "1". With no action, an id loads that row's name and CSS for editing, while no id prefills the
 * editor with the system default CSS between two marker comments. The helpers pass the text values
 * as NVarChar parameters and open a connection for each statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BralaRia.WebSite.WEB;

using BralaRia.ClassManager;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.ExUtility;
using System.Text;

namespace BralaRia.WebSite.WEB.Style
{
    public partial class SiteCssEdit : BralaRia.WebSite.WEB.BasePage
    {
        public string strSiteCss = "";
        public string strStyle_Type = "";
        public string strStyle_TypeHtml = "";
        public string strStyle_Name = "";
        public string strAction = "";
        /// <summary>
        /// Becomes "1" after an insert or update in this request and otherwise stays "0".
        /// </summary>
        public string strCommandResult = "0";
        public string strName = "";
        public string strUserID = "";        

        protected void Page_Load(object sender, EventArgs e)
        {
            CheckManagerLvl("01");
            strUserID = UserID;
            string id = GetRequestValue("id");
            // The heading depends only on whether an id was passed, not on the action.
            if (id != "")
            {
                strName = "修改站点样式";
            }
            else
            {
                strName = "新增站点样式";
            }
            string siteId = SiteId;
            string action = GetRequestValue("action");
            if (action == "add")
            {
                strStyle_Type = "1";
                strStyle_Name = GetRequestValue("style_name");
                strSiteCss = GetRequestValue("SiteCss");

                // The site id and style type are written into the SQL text, while the CSS, name
                // and creator go as parameters.
                string sql = "insert into wap3_style (siteid,style,style_type,style_name,create_user) values(" + siteId + ",@style," + strStyle_Type + ",@style_name,@create_user)";
                ExecuteSql(sql, TextParam("@style", strSiteCss), TextParam("@style_name", strStyle_Name), TextParam("@create_user", UserID));
                strCommandResult = "1";                
            }
            else if (action == "edit")
            {
                strStyle_Name = GetRequestValue("style_name");                
                strSiteCss = GetRequestValue("SiteCss");                               

                // The siteid condition limits the update to a row of the current site; an id
                // belonging to another site changes nothing.
                string sql = "update wap3_style set siteid = " + siteId + ",style = @style,style_name = @style_name where id = @id and siteid = " + siteId;

                ExecuteSql(sql, TextParam("@style", strSiteCss), TextParam("@style_name", strStyle_Name), TextParam("@id", id));
                strCommandResult = "1";
            }
            else
            {                
                if (!string.IsNullOrEmpty(id))
                {
                    // strAction tells the form which action to post back.
                    strAction = "edit";
                    string sql = "select top 1 style,siteid,style_type,style_name from wap3_style where id = @id";
                    DataSet ds = QuerySql(sql, TextParam("@id", id));
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        strStyle_Name = ds.Tables[0].Rows[0]["style_name"].ToString();
                        strSiteCss = ds.Tables[0].Rows[0]["style"].ToString();                        
                    }
                }
                else
                {
                    strAction = "add";
                    // style_type -1 marks the system default CSS; if no such row exists, the
                    // editor gets only the two marker comments.
                    string sql = "select top 1 style from wap3_style where style_type = -1";
                    DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, sql);

                    StringBuilder SB = new StringBuilder();
                    SB.Append("/**********以下CSS是系统默认样式，删除可能导致系统样式丢失，不建议删除，可以在此基础上修改************/\n");

                    if (ds != null && ds.Tables[0].Rows.Count > 0) 
                    {
                        SB.Append(ds.Tables[0].Rows[0]["style"].ToString());
                    }

                    SB.Append("/***********以上CSS是系统默认样式，删除可能导致系统样式丢失，不建议删除，可以在此基础上修改***********/");
                    strSiteCss = SB.ToString();
                }
            }
        }

        private static SqlParameter TextParam(string name, string value)
        {
            SqlParameter param = new SqlParameter(name, SqlDbType.NVarChar);
            // A null value is stored as an empty string.
            param.Value = value ?? "";
            return param;
        }

        private void ExecuteSql(string sql, params SqlParameter[] parameters)
        {
            // The using blocks close the connection and dispose the command even when the
            // statement throws.
            using (SqlConnection conn = new SqlConnection(_ConnStr))
            using (SqlCommand command = new SqlCommand(sql, conn))
            {
                command.Parameters.AddRange(parameters);
                conn.Open();
                command.ExecuteNonQuery();
            }
        }

        private DataSet QuerySql(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(_ConnStr))
            using (SqlCommand command = new SqlCommand(sql, conn))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                command.Parameters.AddRange(parameters);
                DataSet ds = new DataSet();
                // Fill opens and closes the connection itself, so it is not opened here.
                adapter.Fill(ds);
                return ds;
            }
        }
    }
}
