/*
 * Lists the system styles and lets an administrator delete them, set one as default, or import
 * them into the current site. Page_Load runs the action named in the request, then showList
 * reloads the system styles into volist and ShowTip shows the action's result message. Every
 * action reads its ids from the posted "checkbox" values and returns any exception's message as
 * its result. Importing copies each system style into the site, skips styles the site already
 * holds, and writes a script that reloads the opener.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BralaRia.WebSite.ExUtility;
using System.Collections.Generic;

using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;

namespace BralaRia.WebSite.HTML5.Style
{
    public partial class Style_List00 : BralaRia.WebSite.HTML5.BasePage
    {
        /// <summary>
        /// Query template for showList: siteid 0 and isSystem 1 select the system styles.
        /// </summary>
        public BralaRia.ClassManager.Model.wap5_style_Model vo = new BralaRia.ClassManager.Model.wap5_style_Model();        
        public List<wap5_style_Model> volist = new List<wap5_style_Model>();
        public string strCommandResult = "";
        
        BralaRia.ClassManager.BLL.wap5_style_BLL bll = new BralaRia.ClassManager.BLL.wap5_style_BLL(PubConstant.GetAppString("InstanceName"));


        protected void Page_Load(object sender, EventArgs e)
        {

            string action = GetRequestValue("action");
            // An unknown or empty action runs nothing and leaves strCommandResult empty before the
            // list is shown.
            switch (action.Trim())
            {
                case "D_el":
                    strCommandResult = delRecords();
                    break;
                case "setDefault":
                    strCommandResult = setDefault();
                    break;
                case "daoRu":
                    strCommandResult = daoRu();
                    break;
            }
            // The list is loaded after the action, so it reflects deletions made in this request.
            showList();

            ShowTip(strCommandResult);

        }

        private void showList()
        {
            //检查权限是否足够：
            CheckManagerLvl("01");
            
            vo.siteid = 0;
            vo.isSystem = 1;
            volist = bll.GetStyleList(vo);
        }


        private string setDefault()
        {
            //检查权限是否足够：
            CheckManagerLvl("00");
            string[] hangbiaoshi = Request.Form.GetValues("checkbox");
            string tishifu = "设为默认成功！";
            try
            {
                // Only the first checked id is used; with no box checked, GetValues returns null
                // and the exception message becomes the result.
                bll.setDefault(long.Parse(hangbiaoshi[0]), 0); 
                
            }
            catch (Exception ex)
            {
                tishifu = ex.Message;
            }
            return tishifu;
        }

        private string delRecords()
        {
            //检查权限是否足够：
            CheckManagerLvl("00");
            string[] hangbiaoshi = Request.Form.GetValues("checkbox");
            string tishifu = "删除成功！";
            try
            {
                foreach (string id in hangbiaoshi)
                {
                    // A failing id stops the loop, and styles deleted before it stay deleted.
                    bll.Delete(long.Parse(id),0);                    
                }
            }
            catch (Exception ex)
            {
                tishifu = ex.Message;
            }
            return tishifu;
        }

        private string daoRu()
        {
            //检查权限是否足够：
            CheckManagerLvl("01");
            string tishifu = "导入成功！";
            string[] hangbiaoshi = Request.Form.GetValues("checkbox");
            string existName = "";
            try
            {
                for (int i = 0; i < hangbiaoshi.Length; i++)
                {
                    BralaRia.ClassManager.Model.wap5_style_Model vo = new BralaRia.ClassManager.Model.wap5_style_Model();
                    vo = bll.GetModel(long.Parse(hangbiaoshi[i]));                                        
                    if (vo.isSystem != 1)
                    {
                        continue; //只能导入系统样式
                    }
                    // The copy's isSystem holds the source style's ID, which links it to the
                    // system style it came from and is what isExistCSS_HTML5 looks up.
                    vo.isSystem = vo.ID;
                    vo.siteid = long.Parse(SiteId);
                    vo.create_user = long.Parse(UserID);
                    vo.create_time = System.DateTime.Now;
                    // The existence check runs only when the source ID is above 1. If a matching
                    // copy exists, its name is added to existName and nothing is inserted.
                    if (vo.isSystem>1 && isExistCSS_HTML5(SiteId, vo.isSystem)) 
                    {
                        existName += vo.style_name+";";
                    }
                    else
                    {
                        bll.Add(vo);
                    }
                    vo = null;                    
                }

                if (existName != "") 
                {
                    tishifu += "已存在:" + existName;
                }

                //刷新父窗口:
                Response.Write("<script language=\"javascript\">");
                Response.Write("try{");
                // The try/catch in the script ignores a missing or closed opener.
                Response.Write("window.opener.location='/HTML5/Style/Style_List.aspx'}catch(e){}");
                Response.Write("</script>");
                   
            }
            catch (Exception ex)
            {
                tishifu = ex.Message;
            }
            return tishifu;
        }

        public static bool isExistCSS_HTML5(string siteid, long systemid) 
        {
            string conn = WapTool._ConnStr;
            // True when the site has any row whose issystem equals the given system style id.
            DataSet ds = DbHelperSQL.ExecuteDataset(conn, CommandType.Text, "select top 1 id from wap5_style where siteid=" + siteid + " and issystem=" + systemid + "");
            if (ds != null && ds.Tables[0].Rows.Count>0) 
            {
                return true;
            }
            return false;
        }

    }
}
