/*
 * Three pages work on wap3_style records. Style_List00_modify and modify each check a manager
 * level, run modifyGO when action is "modify", and then load the record named by the id request
 * value and show the result with a link to a list page. The two differ in the level they check and
 * the list they link to, and only Style_List00_modify marks updated rows as system styles. MakeCSS
 * seeds system styles from css.txt when no issystem=1 row exists.
 */
using System;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager;
using System.Web.Management;
namespace BralaRia.WebSite.WEB.Style
{
    // STYLE 模块 修改
    public class Style_List00_modify : BasePage
    {

        public string strCommandResult = "";


        /// <summary>
        /// Each page instance builds its own BLL; strVo starts as an empty model and is replaced by
        /// the GetModel result.
        /// </summary>
        public wap3_style_BLL bll = new wap3_style_BLL(PubConstant.GetAppString("InstanceName"));
        public wap3_style_Model strVo = new wap3_style_Model();


        protected void Page_Load(object sender, System.EventArgs e)
        {
            //取得类页面权限及将权限信息传入当前页
            this.CheckManagerLvl("00");

            string strId = this.GetRequestValue("id");
            string strCommandType = this.GetRequestValue("action");

            // The update runs before the record is loaded, so strVo reflects any values just
            // saved.
            switch (strCommandType.Trim())
            {
                case "modify":
                    this.strCommandResult = this.modifyGO();
                    break;
            }

            // A non-numeric id becomes 0 before parsing, so long.Parse does not throw here; a null
            // model shows the not-found tip and ends the response.
            if (!WapTool.IsNumeric(strId))
                strId = "0";
            this.strVo = bll.GetModel(long.Parse(strId));
            if (this.strVo == null)
            {
                this.ShowTip("抱歉，找不到！", "", "");
                Response.End();
            }
            // Runs on every load that finds the record, with strCommandResult empty when no modify
            // ran.
            this.ShowTip(this.strCommandResult, "是否跳转到列表？", "Style_list00.aspx");
        }


        // 修改方法
        private string modifyGO()
        {
            // Starts from the success message and replaces it with the exception text if any parse
            // or the update fails; a posted rank of "abc" returns the FormatException message. The
            // values come from the posted form.
            string strResult = "修改成功！";

            string id = this.Request.Form.Get("id");
            string rank = this.Request.Form.Get("rank");
            string style_color = this.Request.Form.Get("style_color");
            string style_name = this.Request.Form.Get("style_name");
            string style = this.Request.Form.Get("style");
            string style_type = this.Request.Form.Get("style_type");

            try
            {
                wap3_style_Model Model = new wap3_style_Model();
                Model.ID = long.Parse(id);
                Model.rank = long.Parse(rank);
                // Colour and name pass through ToHtm, while the style text is stored as posted.
                Model.style_color = this.ToHtm(style_color);
                Model.style_name = this.ToHtm(style_name);
                Model.style = style;
                Model.siteid = long.Parse(this.SiteId);
                Model.create_user = long.Parse(this.UserID);
                // create_user and create_time are overwritten with the current user and time on
                // every update.
                Model.create_time = DateTime.Now;
                Model.style_type = long.Parse(style_type);
                // Only this class sets isSystem; modify.modifyGO leaves it unset.
                Model.isSystem = 1;
                bll.Update(Model);
                Model = null;
            }
            catch (Exception mye)
            {
                strResult = mye.Message;
            }
            return strResult;
        }
    }





    // STYLE 模块 修改
    public class modify : BasePage
    {

        public string strCommandResult = "";


        public wap3_style_BLL bll = new wap3_style_BLL(PubConstant.GetAppString("InstanceName"));
        public wap3_style_Model strVo = new wap3_style_Model();


        /// <summary>
        /// Follows the same flow as Style_List00_modify.Page_Load, but checks level "01" and links
        /// to Style_list.aspx.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            //取得类页面权限及将权限信息传入当前页
            this.CheckManagerLvl("01");

            string strId = this.GetRequestValue("id");
            string strCommandType = this.GetRequestValue("action");

            switch (strCommandType.Trim())
            {
                case "modify":
                    this.strCommandResult = this.modifyGO();
                    break;
            }


            if (!WapTool.IsNumeric(strId))
                strId = "0";
            this.strVo = bll.GetModel(long.Parse(strId));
            if (this.strVo == null)
            {
                this.ShowTip("抱歉，找不到！", "", "");
                Response.End();
            }
            this.ShowTip(this.strCommandResult, "是否跳转到列表？", "Style_list.aspx");
        }


        // 修改方法
        private string modifyGO()
        {
            string strResult = "修改成功！";

            string id = this.Request.Form.Get("id");
            string rank = this.Request.Form.Get("rank");
            string style_color = this.Request.Form.Get("style_color");
            string style_name = this.Request.Form.Get("style_name");
            string style = this.Request.Form.Get("style");
            string style_type = this.Request.Form.Get("style_type");

            try
            {
                wap3_style_Model Model = new wap3_style_Model();
                Model.ID = long.Parse(id);
                Model.rank = long.Parse(rank);
                Model.style_color = this.ToHtm(style_color);
                Model.style_name = this.ToHtm(style_name);
                Model.style = style;
                Model.siteid = long.Parse(this.SiteId);
                Model.create_user = long.Parse(this.UserID);
                Model.create_time = DateTime.Now;
                Model.style_type = long.Parse(style_type);
                bll.Update(Model);
                Model = null;
            }
            catch (Exception mye)
            {
                strResult = mye.Message;
            }
            return strResult;
        }
    }





    // DATA 模块 生成 css
    public class MakeCSS : System.Web.UI.Page
    {

        string InstanceName = PubConstant.GetAppString("InstanceName");

        public string ERROR = "";

        /// <summary>
        /// Runs only while no issystem=1 style exists. The text of css.txt is split at the dash
        /// line into blocks, and each nonblank block is split on '|' into rank, name, colour and
        /// style. The block at split index 0 gets style_type 1 and all others 0, so a blank first
        /// block leaves no row with 1. A block with fewer than four fields, or any other failure,
        /// stops the seeding, keeps the rows already added, and stores the formatted error in
        /// ERROR.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {

            wap3_style_Model Model = new wap3_style_Model();
            wap3_style_BLL DALL = new wap3_style_BLL(InstanceName);



            long lnLength = DALL.GetListCount(" issystem=1 ");

            if (lnLength < 1)
            {
                try
                {

                    string css_PATH = Server.MapPath("css.txt");
                    string strImg = "";
                    System.IO.StreamReader objReader = new System.IO.StreamReader(css_PATH, true);
                    strImg = objReader.ReadToEnd();
                    objReader.Close();
                    strImg = strImg.Replace("-------------------------------------", "◎");
                    string[] strImgArray;
                    strImgArray = strImg.Split('◎');

                    for (int i = 0; i < strImgArray.Length; i++)
                    {
                        string CssStr = strImgArray[i].Trim();
                        if (CssStr != "")
                        {

                            string[] strtext = CssStr.Split('|');

                            Model = new wap3_style_Model();
                            Model.rank = long.Parse(strtext[0]);
                            Model.style_color = strtext[2];
                            Model.style_name = strtext[1];
                            Model.style = strtext[3];
                            Model.siteid = 1000;
                            Model.create_user = 1000;
                            Model.create_time = DateTime.Now;
                            if (i == 0)
                            {
                                Model.style_type = 1;
                            }
                            else
                            {
                                Model.style_type = 0;
                            }
                            Model.isSystem = 1;
                            DALL.Add(Model);

                        }
                    }




                }
                catch (Exception mye)
                {
                    ERROR = WapTool.ErrorToString(mye.ToString());

                }
            }







        }
    }
}
