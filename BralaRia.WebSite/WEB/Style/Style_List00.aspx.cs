/*
 * Manages the shared system styles (siteid 0, isSystem 1) and copies them into the current site.
 * Page_Load runs the posted action, then reloads the list and shows the result with ShowTip. Each
 * action method and showList run their own manager level check, so the action's check comes before
 * the list's. Import copies the chosen system styles into the site and then reloads the style list
 * in the window that opened this page.
 */
#region
using System;
using System.Collections.Generic;
using System.Web.UI;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
#endregion

namespace BralaRia.WebSite.WEB.Style
{
    public class Style_List00 : BasePage
    {
        public wap3_style_Model vo     = new wap3_style_Model();
        public List<wap3_style_Model> volist = new List<wap3_style_Model>();
        public string strCommandResult  = "";
        private wap3_style_BLL bll       = new wap3_style_BLL(PubConstant.GetAppString("InstanceName"));

        protected void Page_Load(object sender, EventArgs e)
        {
            // No level check precedes the switch; each action method checks its own.
            string action = GetRequestValue("action");

            switch (action.Trim())
            {
                case "D_el": //删除
                    strCommandResult = delRecords();
                    break;
                case "setDefault": //设置为默认
                    strCommandResult = setDefault();
                    break;
                case "daoRu": //导入 
                    strCommandResult = daoRu();
                    break;
            }
            showList();
            ShowTip(strCommandResult, "", "");
        }

        private void showList()
        {
            CheckManagerLvl("01");  //检查权限

            // siteid 0 with isSystem 1 selects the system styles rather than a site's own.
            vo.siteid   = 0;
            vo.isSystem = 1;
            volist      = bll.GetStyleList(vo);
        }

        private string setDefault()
        {
            CheckManagerLvl("00");  //检查权限

            string[] s      = Request.Form.GetValues("checkbox"); //选择了多个记录
            string strResult = "设为默认成功！";
            try
            {
                // Only the first checked id is used, with site 0.
                bll.setDefault(Int64.Parse(s[0]), 0);
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            return strResult;
        }

        private string delRecords()
        {
            CheckManagerLvl("00");  //检查权限

            string[] s      = Request.Form.GetValues("checkbox"); //选择了多个记录
            string strResult = "删除成功！";
            try
            {
                foreach (string s1 in s)
                {
                    bll.Delete(Int64.Parse(s1), 0);
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            return strResult;
        }


        private string daoRu()
        {
            CheckManagerLvl("01");  //检查权限

            string strResult = "导入成功！";
            // The checked ids of the system styles to copy.
            string[] ids = Request.Form.GetValues("checkbox"); //选择了多个记录


            string returnStr = "";
            try
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    wap3_style_Model style_Model = new wap3_style_Model();
                    style_Model = bll.GetModel(Int64.Parse(ids[i]));
                    // Rows whose isSystem is anything other than 1 are skipped.
                    if (style_Model.isSystem != 1)
                    {
                        continue; //只能导入系统风格
                    }
                    // The copy's isSystem holds the source style's ID, so it records where it came
                    // from; e.g. copying style 7 gives isSystem 7.
                    style_Model.isSystem    = style_Model.ID;// 能够导入的 都 配置系统的IsSystem属性
                    style_Model.siteid      = Int64.Parse(SiteId); //站内数据导入到原点站
                    style_Model.create_user = Int64.Parse(UserID);
                    style_Model.create_time = DateTime.Now;
                    
                    // When the source ID is above 1 and isExistCSS_WEB reports a copy already in
                    // the site, the name is collected instead of adding another. A source with ID
                    // 1 keeps isSystem 1 and is always added.
                    if (style_Model.isSystem>1&&WapTool.isExistCSS_WEB(SiteId, style_Model.isSystem))
                    {
                        returnStr = returnStr + style_Model.style_name+";";
                    }
                    else
                    {
                        bll.Add(style_Model);
                     
                    }
                    style_Model = null;
                }
                if (returnStr != "")
                {
                    // E.g. with skipped styles A and B the result reads 导入成功！已存在:A;B;
                    strResult = strResult+"已存在:"+returnStr;
                }
                //刷新打开本页的风格列表
                Response.Write("<script language=\"javascript\">");
                // The script is written only when the loop finished without an exception; the
                // try/catch in it keeps the browser quiet when there is no opener.
                Response.Write("try{");
                Response.Write("window.opener.location='/WEB/Style/Style_List.aspx'}catch(e){}");
                Response.Write("</script>");
     
                

            }
            catch (Exception ex)
            {
                // A null model from GetModel or a parse error ends the loop here; copies already
                // added remain and no script is written.
                strResult = ex.Message;
            }


            return strResult;
        }
    }
}
