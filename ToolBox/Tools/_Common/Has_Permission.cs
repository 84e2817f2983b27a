/*
 * Page that gates a tool behind administrator rights. Its constructor attaches Page_Load to Load,
 * which runs CheckFunction("tool", 3) and then redirects: users who are not logged in go to the
 * login page, and logged-in non-admins go to the AuthName denial page. Admins get no output from
 * this class.
 */
using System;
using BralaRia.ClassManager.Tool;
using BralaRia.WebSite;
using ToolBox.Mideria.Dal;
using System.Web;

namespace ToolBox.Tools._Common
{
    public class Has_Permission : PageWap //查询当前用户是否是管理员
    {
        public Has_Permission()
        {
            this.Load += new EventHandler(Page_Load);
        }
        private void Page_Load(object sender, EventArgs e)
        {
            CheckFunction("tool", 3); //用户权限验证及跳转

            bool denied = false;
            //允许管理员权限s
            if (!(userVo.userid > 0)) //验证是否登录
            {
                denied = true;
            }
            // This check also runs when the user is not logged in, so a userid of 0 is passed to
            // Admin_is_cunzai.
            if (!(Mydal.Admin_is_cunzai(userVo.userid.ToString()) > 0))  //验证管理员权限
            {
                denied = true;
            }
            if (denied)
            {

                // A userid of 0 or less goes to login. A logged-in non-admin, for example userid
                // 1000 with Admin_is_cunzai returning 0, goes to the denial page below.
                if ((userVo.userid <= 0) || (userVo.userid.ToString() == null)) // 未登录跳转登录界面
                {
                    Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
                }
                else //已登录，但没权限
                {
                    Response.Redirect("/" + KL_ToolBox_Path + "/_Common/AuthName.aspx?siteid=" + siteid);
                }
            }
        }

    }

}
