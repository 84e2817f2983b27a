/*
 * Base class for ToolBox pages. During OnInit, before the page's own events, it resolves the site
 * id and reads classid, lang and ver from the query string. It then loads the site owner and the
 * session member and fills wmlVo for WapTool.ToWML. Derived pages read these public fields and
 * should call CheckFunction to stop on an unknown site or a locked member. GetLang picks the text
 * for the current lang, and SaveBankLog records coin changes against the current site.
 */
using System;
using System.Web;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using UBB_Expand;

namespace BralaRia.WebSite
{
    /// <summary>
    /// 工具箱页面基类：当前网站、登录会员和页面显示信息
    /// 登录页验证密码后写入 Session["Cache:UserId"]、Session["Cache:SiteId"]、Session["Cache:ManagerLvl"]
    /// </summary>
    public class PageWap : System.Web.UI.Page
    {
        /// <summary>
        /// 工具箱目录(网站根目录下)
        /// </summary>
        public static string KL_ToolBox_Path = PubConstant.GetAppString("KL_ToolBox_Path");

        /// <summary>
        /// 修改头像扣的币
        /// </summary>
        public string AvatarUploadCostRegcode = PubConstant.GetAppString("AvatarUploadCostRegcode");

        public string InstanceName = PubConstant.GetAppString("InstanceName");

        public string siteid = "";
        public string userid = "0";
        public string nickname = "";
        public string classid = "0";
        public string http_start = "";
        public string lang = "0";
        public string ver = "";

        /// <summary>
        /// 登录会员，未登录时 userid 为 0
        /// </summary>
        public user_Model userVo = new user_Model();

        /// <summary>
        /// 站长(网站)信息
        /// </summary>
        public user_Model siteVo = new user_Model();

        /// <summary>
        /// WapTool.ToWML reads ver, siteid and classid from here to fill placeholders and to choose
        /// WML escaping.
        /// </summary>
        public wml wmlVo = new wml();

        protected override void OnInit(EventArgs e)
        {
            // LoadWap runs before base.OnInit, so the fields are set before any control or later
            // page event uses them.
            LoadWap();
            base.OnInit(e);
        }

        /// <summary>
        /// 读出网站、会员和显示信息
        /// </summary>
        private void LoadWap()
        {
            string sessionUserId = Convert.ToString(Session["Cache:UserId"]);
            string sessionSiteId = Convert.ToString(Session["Cache:SiteId"]);

            // siteid comes from a numeric query value, then from a numeric session site, then from
            // the KL_Default_SiteID setting. Example: ?siteid=abc with session site 5 gives "5".
            siteid = Request.QueryString["siteid"];
            if (!WapTool.IsNumeric(siteid))
            {
                siteid = WapTool.IsNumeric(sessionSiteId) ? sessionSiteId : PubConstant.GetAppString("KL_Default_SiteID");
            }
            // Non-numeric values fall back to "0", "0" and "" respectively.
            classid = WapTool.IsNumeric(Request.QueryString["classid"]) ? Request.QueryString["classid"] : "0";
            lang = WapTool.IsNumeric(Request.QueryString["lang"]) ? Request.QueryString["lang"] : "0";
            ver = WapTool.IsNumeric(Request.QueryString["ver"]) ? Request.QueryString["ver"] : "";
            http_start = Request.Url.Scheme + "://" + Request.Url.Authority + "/";

            user_BLL bll = new user_BLL(InstanceName);
            // If the default setting is not numeric either, siteVo stays an empty model.
            if (WapTool.IsNumeric(siteid))
            {
                siteVo = bll.getSiteInfo(siteid) ?? new user_Model();
            }
            // The member loads only when both session ids are numeric. The lookup uses the session
            // site, which can differ from the siteid being viewed.
            if (WapTool.IsNumeric(sessionUserId) && WapTool.IsNumeric(sessionSiteId))
            {
                userVo = bll.getUserInfo(sessionUserId, sessionSiteId) ?? new user_Model();
            }
            userid = userVo.userid.ToString();
            nickname = userVo.nickname ?? "";

            wmlVo.ver = ver;
            wmlVo.siteid = siteid;
            wmlVo.classid = classid;
            wmlVo.http_start = http_start;
            wmlVo.strUrl = Request.Url.PathAndQuery;
        }

        /// <summary>
        /// 按语言取文字：text 形如 简体|繁体|english，lang 为 0、1、2
        /// </summary>
        public string GetLang(string text)
        {
            if (text == null)
            {
                return "";
            }
            string[] arr = text.Split('|');
            int i;
            // A non-numeric lang, or one past the available parts, falls back to the first part.
            // Example: the site-missing text below with lang "2" gives the English part.
            if (!int.TryParse(lang, out i) || i >= arr.Length)
            {
                i = 0;
            }
            return arr[i];
        }

        /// <summary>
        /// 访问检查：网站不存在时提示并结束，被锁定的会员转到登录页
        /// </summary>
        public void CheckFunction(string func, int lvl)
        {
            // A siteVo userid of 0 is treated as no such site, and Response.End stops the page
            // there.
            if (siteVo.userid == 0)
            {
                Response.Write(GetLang("网站不存在！|網站不存在！|The site does not exist!"));
                Response.End();
            }
            if (userVo.userid > 0 && userVo.LockUser == 1)
            {
                // Only the user id is removed from the session. Redirect with one argument also
                // ends the response.
                Session.Remove("Cache:UserId");
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
        }

        /// <summary>
        /// 记一条会员币变动(银行日志)，余额为会员变动后的币
        /// </summary>
        public void SaveBankLog(string userid, string actionName, string money, string opera_userid, string opera_nickname, string remark)
        {
            user_BLL userBll = new user_BLL(InstanceName);
            // A non-numeric userid gives an empty model, so leftMoney is read from that model.
            user_Model user = WapTool.IsNumeric(userid) ? userBll.GetModel(long.Parse(userid)) : new user_Model();

            wap_bankLog_Model model = new wap_bankLog_Model();
            // long.Parse of the page siteid, which LoadWap keeps numeric unless the default
            // setting is not.
            model.siteid = long.Parse(siteid);
            model.userid = WapTool.IsNumeric(userid) ? long.Parse(userid) : 0;
            model.actionName = actionName;
            model.money = money;
            model.leftMoney = user.money.ToString();
            model.opera_userid = WapTool.IsNumeric(opera_userid) ? long.Parse(opera_userid) : 0;
            model.opera_nickname = opera_nickname;
            model.remark = remark;
            // The address of the direct client of this request.
            model.ip = Request.UserHostAddress;
            model.addtime = DateTime.Now;
            new wap_bankLog_BLL(InstanceName).Add(model);
        }

        /// <summary>
        /// 栏目的列表排版(含[view])；程序里没有为栏目保存的列表排版，返回空时页面输出自己的内容
        /// </summary>
        public string ShowWEB_list(string classid)
        {
            return "";
        }
    }
}
