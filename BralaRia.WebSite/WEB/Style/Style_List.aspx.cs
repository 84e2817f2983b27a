/*
 * Lists the current site's styles and handles three posted actions on them: delete, set default
 * and import. Page_Load checks the manager level, runs the action named by the action parameter,
 * then always reloads the list and shows the action's result message with ShowTip. Each action
 * returns either its success text or the exception message.
 */
#region
using System;
using System.Collections.Generic;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
#endregion

namespace BralaRia.WebSite.WEB.Style
{
    public class Style_List : BasePage
    {
        public wap3_style_Model vo    = new wap3_style_Model();
        public List<wap3_style_Model> volist = new List<wap3_style_Model>();
        public string strCommandResult = "";
        wap3_style_BLL bll = new wap3_style_BLL(PubConstant.GetAppString("InstanceName"));


        protected void Page_Load(object sender, EventArgs e)
        {
            CheckManagerLvl("01");
            string action = GetRequestValue("action");

            // An unknown or empty action runs no command and leaves strCommandResult empty.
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
            // Runs after the action so the list shows its effect.
            showList();
            ShowTip(strCommandResult, "", "");
        }

        private void showList()
        {
            // GetStyleList filters by the siteid set on vo.
            vo.siteid = Int64.Parse(SiteId);
            volist    = bll.GetStyleList(vo);
        }

        private string setDefault()
        {
            // Only the first checked id is used. With no box checked, GetValues returns null,
            // indexing throws and the catch returns the exception message.
            string[] s      = Request.Form.GetValues("checkbox"); //选择了多个记录
            string strResult = "设为默认成功！";
            try
            {
                bll.setDefault(Int64.Parse(s[0]), Int64.Parse(SiteId));
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            return strResult;
        }

        private string delRecords()
        {
            string[] s      = Request.Form.GetValues("checkbox"); //选择了多个记录
            string strResult = "删除成功！";
            try
            {
                // Deletes in order. On the first failure the loop stops, earlier deletions stay,
                // and the message replaces the success text.
                foreach (string s1 in s)
                {
                    bll.Delete(Int64.Parse(s1), Int64.Parse(SiteId));
                }
            }
            catch (Exception ex)
            {
                strResult = ex.Message;
            }
            return strResult;
        }


        /// <summary>
        /// Imports styles from parallel form arrays: entry i of rank, style_color, style_name and
        /// style make one row, and rank sets the count.
        /// </summary>
        private string daoRu()
        {
            string strResult = "导入成功！";
            string[] rank           = Request.Form.GetValues("rank");
            string[] style_color    = Request.Form.GetValues("style_color");
            string[] style_name     = Request.Form.GetValues("style_name");
            string[] style          = Request.Form.GetValues("style");

            try
            {
                // If another array is shorter than rank, indexing throws and the rows added before
                // that remain.
                for (int i = 0; i < rank.Length; i++)
                {
                    wap3_style_Model style_Model = new wap3_style_Model();
                    style_Model.rank         = Int64.Parse(rank[i]);
                    // Color and name go through ToHtm; the style text is stored as posted.
                    style_Model.style_color  = ToHtm(style_color[i]);
                    style_Model.style_name   = ToHtm(style_name[i]);
                    style_Model.style        = style[i];

                    style_Model.siteid       = Int64.Parse(SiteId);
                    style_Model.create_user  = Int64.Parse(UserID);
                    style_Model.create_time  = DateTime.Now;
                    // Imported styles are stored with style_type 0.
                    style_Model.style_type   = 0;
                    bll.Add(style_Model);
                    style_Model = null;
                }
            }
            catch (Exception Err)
            {
                strResult = Err.Message;
            }
            return strResult;
        }
    }
}
