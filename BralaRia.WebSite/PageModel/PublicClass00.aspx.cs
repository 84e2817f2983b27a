/*
 * Lists every category of system type 'PageModel00' as checkboxes in sb, in rank order. When the
 * request carries action=go, it copies each checked category into a new 'PageModel01' category
 * owned by the current site, then clones that category's system page models into it. The
 * permission check runs before anything is read or written.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BralaRia.ClassManager;
using BralaRia.WebSite.ExUtility;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;
using System.Data.SqlClient;

namespace BralaRia.WebSite.PageModel
{
    public class ShowClass : BasePage
    {
        /// <summary>
        /// Read once per page instance from application settings and passed to every BLL
        /// constructor on this page.
        /// </summary>
        private string InstanceName = PubConstant.GetAppString("InstanceName");
        /// <summary>
        /// Holds one checkbox per category row, each followed by two line breaks, rebuilt on every
        /// request.
        /// </summary>
        public StringBuilder sb = new StringBuilder();
        public string INFO = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            CheckManagerLvl("01");

            // The ORDER BY rides inside the condition text, so categories come back sorted by
            // rank.
            string iwhere = " systype='PageModel00' order by rank asc";//显示默认类型的类别
            sys_wap_all_type_BLL bll = new sys_wap_all_type_BLL(InstanceName);
            DataSet ds = bll.GetList(iwhere);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The category's typeid becomes the checkbox value, which is what Request.Form
                // returns under "pagemodel" on the copy request.
                sb.Append("<input type=\"checkbox\"  name=\"pagemodel\" value=\"" + dr["typeid"].ToString() + "\"/> " + dr["typename"].ToString());
                sb.Append("<br/><br/>");
            }

            // The checkbox list above is built on every request, so it renders again after a copy.
            if (GetRequestValue("action") == "go")//允许取出表单数据
            {
                // GetValues returns null when no box was checked, which is why the null test
                // follows.
                string[] pagemodel = Request.Form.GetValues("pagemodel");

                if (pagemodel != null)
                {
                    for (int i = 0; i < pagemodel.Length; i++)
                    {
                        sys_wap_all_type_Model model = new sys_wap_all_type_Model();
                        // A non-numeric posted value makes Convert.ToInt32 throw, which ends the
                        // loop after earlier categories have already been copied.
                        model = bll.GetModel(Convert.ToInt32(pagemodel[i]));

                        // Creates the site's own category with the source name and rank, creater
                        // set to SiteId, and returns the new identity through ExecuteScalar.
                        string inserttype = "insert into sys_wap_all_type (typename,addtime,creater,rank,systype) values(@typename,getdate(),@creater,@rank,'PageModel01');select @@IDENTITY";
                        SqlParameter[] typeParameters = {
                            new SqlParameter("@typename", model.typename ?? ""),
                            new SqlParameter("@creater", SiteId),
                            new SqlParameter("@rank", model.rank.ToString())
                        };
                        object objTypeId = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, inserttype, typeParameters);
                        //插入分类
                        Int32 iTypeId = Convert.ToInt32(objTypeId);

                        // INSERT…SELECT copies every issystem=1 row of the source category under
                        // the new type id, with ishidden and issystem set to 0 and makeid set to
                        // the user. For example, checking two categories holding 3 and 5 system
                        // rows creates two categories and 8 rows.
                        string insert = "insert into wap_pagemodel (siteid,typeid,pagename,htmlcode,part,ver,keyclassid,keyfunction,rank,ishidden,images,makeid,addtime,issystem) select '" + SiteId + "','" + iTypeId + "',pagename,htmlcode,part,ver,keyclassid,keyfunction,rank,'0',images,'" + UserID + "',getdate(),'0' from wap_pagemodel where issystem=1 and typeid=" + model.typeid.ToString() + "";
                        DbHelperSQL.ExecuteNonQuery(WapTool._ConnStr, CommandType.Text, insert);
                    }
                }
                // Set whenever action=go, even when nothing was checked.
                INFO = "OK";
            }

        }
    }
}
