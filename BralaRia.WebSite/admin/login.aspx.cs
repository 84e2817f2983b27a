using System;

namespace BralaRia.WebSite.admin
{
    /// <summary>
    /// The admin login the WEB and HTML5 frames send to (/admin/login.aspx): the member login of
    /// WapLogin, going on to the admin frame /WEB/AdminIndex.aspx.
    /// </summary>
    public class login : WapLogin
    {
        protected override string NextUrl()
        {
            return "/WEB/AdminIndex.aspx";
        }
    }
}
