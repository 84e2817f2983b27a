/*
 * Base class for admin pages. It reads the logged-in manager's ids and level from the session,
 * loads the site owner's and the manager's user rows on first use, and keeps both for the rest of
 * the request. On top of that it exposes upload limits, paging size and request and output
 * helpers. The WEB and HTML5 subclasses add nothing; they give page classes in those namespaces a
 * base of the same name. The properties fall back to defaults such as "0" or empty when no one is
 * logged in, so pages must call CheckManagerLvl to refuse access.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;

namespace BralaRia.WebSite
{
    /// <summary>
    /// 后台页面基类：登录的管理员、网站设置和请求的公用方法
    /// 登录页验证密码后写入 Session["Cache:UserId"]、Session["Cache:SiteId"]、Session["Cache:ManagerLvl"]
    /// </summary>
    public class BasePage : Page
    {
        /// <summary>
        /// Filled lazily by SiteVo and UserVo, then reused for the life of this page instance.
        /// </summary>
        private user_Model _siteVo;
        private user_Model _userVo;
        /// <summary>
        /// When set, overrides the myspace value read from the site row.
        /// </summary>
        private string _mySpace;

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string _ConnStr
        {
            get { return WapTool._ConnStr; }
        }

        /// <summary>
        /// 登录管理员的网站ID
        /// </summary>
        public string SiteId
        {
            // "0" when the session has no site, which is also the value CheckManagerLvl looks at
            // through UserID.
            get { return SessionValue("Cache:SiteId", "0"); }
        }

        /// <summary>
        /// 登录管理员的会员ID
        /// </summary>
        public string UserID
        {
            get { return SessionValue("Cache:UserId", "0"); }
        }

        /// <summary>
        /// 管理级别：00 超级管理员，01 站长
        /// </summary>
        public string ManagerLvl
        {
            get { return SessionValue("Cache:ManagerLvl", ""); }
        }

        /// <summary>
        /// 登录管理员的用户名
        /// </summary>
        public string UserName
        {
            // The first read loads UserVo from the database.
            get { return UserVo.username ?? ""; }
        }

        /// <summary>
        /// 网站名称
        /// </summary>
        public string strTitle
        {
            get { return SiteVo.sitename ?? ""; }
        }

        /// <summary>
        /// 访问的域名(含端口)
        /// </summary>
        public string Domain
        {
            get { return GetDomainName(); }
        }

        /// <summary>
        /// 网站地址，以/结尾
        /// </summary>
        public string http_start
        {
            get { return Request.Url.Scheme + "://" + Request.Url.Authority + "/"; }
        }

        /// <summary>
        /// 列表每页条数，记在会话里
        /// </summary>
        public string PageSize
        {
            get
            {
                string size = Convert.ToString(Session["PageSize"]);
                // A missing, non-numeric or zero session value falls back to the site's
                // MaxPerPage_Default, and then to 10. Example: an empty session and a site default
                // of 0 give "10".
                if (WapTool.IsNumeric(size) && long.Parse(size) > 0)
                {
                    return size;
                }
                return (SiteVo.MaxPerPage_Default > 0) ? SiteVo.MaxPerPage_Default.ToString() : "10";
            }
            // Stored without checks; the getter validates the value when it is read.
            set { Session["PageSize"] = value; }
        }

        /// <summary>
        /// 允许上传的文件类型
        /// </summary>
        public string UpFileType
        {
            get { return SiteVo.UpFileType ?? ""; }
        }

        /// <summary>
        /// 网站空间(MB)
        /// </summary>
        public string SiteSpace
        {
            get { return SiteVo.sitespace.ToString(); }
        }

        /// <summary>
        /// 已用空间
        /// </summary>
        public string MySpace
        {
            get { return _mySpace ?? SiteVo.myspace.ToString(); }
            set { _mySpace = value; }
        }

        /// <summary>
        /// 单个文件最大(KB)
        /// </summary>
        public string MaxFileSize
        {
            get { return SiteVo.MaxFileSize.ToString(); }
        }

        /// <summary>
        /// 上传内容是否需审核
        /// </summary>
        public long IsCheck
        {
            get { return SiteVo.isCheck; }
        }

        /// <summary>
        /// 站长信息
        /// </summary>
        private user_Model SiteVo
        {
            get
            {
                if (_siteVo == null)
                {
                    // Gets SiteId, which is "0" without a login. A null result becomes an empty
                    // user_Model, so the properties built on SiteVo read defaults instead of
                    // throwing.
                    _siteVo = new user_BLL(PubConstant.GetAppString("InstanceName")).getSiteInfo(SiteId) ?? new user_Model();
                }
                return _siteVo;
            }
        }

        /// <summary>
        /// 登录管理员信息
        /// </summary>
        private user_Model UserVo
        {
            get
            {
                if (_userVo == null)
                {
                    // UserID is "0" without a login. When no row is found, the empty model is
                    // used.
                    _userVo = new user_BLL(PubConstant.GetAppString("InstanceName")).GetModel(long.Parse(UserID)) ?? new user_Model();
                }
                return _userVo;
            }
        }

        private string SessionValue(string key, string defaultValue)
        {
            // Context.Session is null where session state is off, and the default is used then. An
            // empty stored value also gives the default.
            string value = (Context.Session == null) ? null : Convert.ToString(Context.Session[key]);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// 检查管理级别："00" 只许超级管理员，"01" 许站长和超级管理员；否则转到登录页
        /// </summary>
        public void CheckManagerLvl(string lvl)
        {
            string mylvl = ManagerLvl;
            // "00" passes every check, while "01" passes only when lvl "01" is asked for. Example:
            // mylvl "01" with lvl "00" is refused. A UserID of "0" is refused whatever the level.
            bool allowed = (mylvl == "00") || (lvl == "01" && mylvl == "01");
            if (!allowed || UserID == "0")
            {
                // Passing true ends the response, so nothing after this call runs for a refused
                // request.
                Response.Redirect("/admin/login.aspx", true);
            }
        }

        /// <summary>
        /// 取请求参数(先地址栏后表单)，没有时为空
        /// </summary>
        public string GetRequestValue(string name)
        {
            // The query string wins when a name appears in both. An empty query value is returned
            // as "" and does not fall through to the form.
            string value = Request.QueryString[name];
            if (value == null)
            {
                value = Request.Form[name];
            }
            return value ?? "";
        }

        /// <summary>
        /// 转成HTML文字(单引号也转掉)
        /// </summary>
        public string ToHtm(string str)
        {
            if (str == null)
            {
                return "";
            }
            return HttpUtility.HtmlEncode(str).Replace("'", "&#39;");
        }

        /// <summary>
        /// 去掉提交内容里的控制字符(保留制表、回车、换行)
        /// </summary>
        public string ToFilterChar(string str)
        {
            if (str == null)
            {
                return "";
            }
            // Keeps tab, line feed and carriage return, and removes the other C0 control
            // characters.
            return Regex.Replace(str, @"[\x00-\x08\x0b\x0c\x0e-\x1f]", "");
        }

        /// <summary>
        /// 提示：有确认文字和地址时确认后转到地址
        /// </summary>
        public void ShowTip(string msg, string confirm = "", string url = "")
        {
            // An empty message writes nothing, even when a url is given.
            if (string.IsNullOrEmpty(msg))
            {
                return;
            }
            string script = "alert(\"" + HttpUtility.JavaScriptStringEncode(msg) + "\");";
            if (!string.IsNullOrEmpty(url))
            {
                string go = "location.href=\"" + HttpUtility.JavaScriptStringEncode(url) + "\";";
                // Without confirm text, the alert is followed by navigation. With confirm text, a
                // confirm dialog replaces the alert, showing the message and the confirm text on
                // two lines, and the page navigates only on OK.
                script = string.IsNullOrEmpty(confirm)
                    ? script + go
                    : "if(confirm(\"" + HttpUtility.JavaScriptStringEncode(msg + "\n" + confirm) + "\")){" + go + "}";
            }
            Response.Write("<script type=\"text/javascript\">" + script + "</script>");
        }

        /// <summary>
        /// 访问的域名(含端口)
        /// </summary>
        public string GetDomainName()
        {
            // Authority includes the port only when it is not the default port for the scheme.
            return Request.Url.Authority;
        }
    }
}

namespace BralaRia.WebSite.WEB
{
    /// <summary>
    /// WEB 编辑页面基类
    /// </summary>
    public class BasePage : BralaRia.WebSite.BasePage
    {
    }
}

namespace BralaRia.WebSite.HTML5
{
    /// <summary>
    /// HTML5 编辑页面基类
    /// </summary>
    public class BasePage : BralaRia.WebSite.BasePage
    {
    }
}
