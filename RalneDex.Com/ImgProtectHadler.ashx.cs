/*
 * Decides whether to send a requested file or a placeholder GIF. It takes a site id from the URL
 * path, and the manager level and site id from session. When the KL_FileCheck setting is "1", it
 * asks sys_wap_files_BLL for a state, and a state of "1" sends NoPass.gif. Otherwise the real file
 * is sent, except that when KL_FileCheck_UrlReferrer is "1" a foreign referrer gets NoLeech.gif.
 * Any failure while sending gives NoFound.gif.
 */
using System;
using System.Web;
using System.Web.SessionState;

using BralaRia.ClassManager;
using BralaRia.ClassManager.Tool;
using BralaRia.ClassManager.BLL;

namespace RalneDex.Com
{
    /// <summary>
    /// 用于网站图片保护的的处理程序
    /// </summary>
    class ImgProtectHadler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// One instance may serve many requests; every per-request value is a local, so nothing
        /// carries over between them.
        /// </summary>
        public bool IsReusable { get { return true; } }
        public void ProcessRequest(HttpContext context)
        {
            string mediaPath = context.Request.PhysicalPath;
            // "1" means blocked, and each branch of the check below overwrites it.
            string strState = "1";

            string siteIdPath = "0";

            string historyPath = context.Request.Url.AbsolutePath.ToLower();// 获取图片地址如:/a/p_8de831b2-9999-4f75-8d5f-1711582490f0.jpg

            if (historyPath.StartsWith("/"))
            {
                historyPath = historyPath.Substring(1, historyPath.Length - 1);
            }
            var historyPathArray = historyPath.Split('/');// 如:结果是a --> 然后得出网站模式为XX
            try
            {
                // For example, "uploadfiles/12/x.jpg" gives "12". Other paths take the third
                // segment, and a path with too few segments throws and is caught.
                if (historyPath.IndexOf("uploadfiles") == 0)
                {
                    siteIdPath = historyPathArray[1];
                }
                else
                {
                    siteIdPath = historyPathArray[2];
                }
                //获取网站路径
            }
            catch (Exception ex)
            {
                // An empty id fails the numeric test below, so such files skip the state lookup.
                siteIdPath = "";
            }
            string managerLvl = "";
            string siteIdStr = "";
            if (context.Session["Cache:ManagerLvl"] != null)
            {
                managerLvl = context.Session["Cache:ManagerLvl"].ToString();
            }

            if (context.Session["Cache:SiteId"] != null)
            {
                siteIdStr = context.Session["Cache:SiteId"].ToString();
            }

            var fileCheck = PubConstant.GetAppString("KL_FileCheck");
            var isLeech = PubConstant.GetAppString("KL_FileCheck_UrlReferrer");//(是否盗链0：否，1：是)
            if (fileCheck == null) fileCheck = "";
            if (isLeech == null) isLeech = "";
            if ("1".Equals(fileCheck))
            {
                // 是否审核
                if (historyPath.IndexOf("upload") >= 0 || historyPath.IndexOf("uploadfiles") >= 0)
                {
                    //如果是内容管理员,或路径中没有网站ID,则不进行审核
                    if ("|00|".IndexOf(managerLvl) > 0 || !WapTool.IsNumeric(siteIdPath))
                    {
                        strState = "0";
                    }
                    else if ("|01|".IndexOf(managerLvl) > 0)//编辑员需要判断文件是否属于他的网站
                    {
                        if (siteIdPath == siteIdStr)//编辑员自己的网站图片跳过
                        {
                            strState = "0";
                        }
                        else//不是自己的网站文件,按照相应的流程
                        {
                            sys_wap_files_BLL _FileDal = new sys_wap_files_BLL(WapTool._InstanceName);
                            // Here siteIdPath has already passed the numeric test in the first
                            // condition.
                            strState = _FileDal.GetState(long.Parse(siteIdPath), historyPath);
                        }
                    }
                    else//站长/管理员的需要审核
                    {
                        sys_wap_files_BLL _FileDal = new sys_wap_files_BLL(WapTool._InstanceName);
                        strState = _FileDal.GetState(long.Parse(siteIdPath), historyPath);
                    }

                }
                else
                {
                    strState = "0";
                }

            }
            else
            {
                strState = "0";
            }



            if ("1".Equals(strState))//如果审核不通过则显示NoPass.gif文件
            {
                context.Response.ContentType = "image/gif";
                context.Response.WriteFile(context.Server.MapPath("/NetImages/NoPass.gif"));
            }
            else
            {
                // The suffix is the text after the last dot of the physical path, so "x.JPG" gives
                // "JPG", which is lower-cased before WapTool.GetMine picks the content type.
                string[] str = mediaPath.Split(new char[] { '.' });
                string suffix = str[str.Length - 1];
                try
                {
                    if ("1".Equals(isLeech))
                    {
                        //获取域名地址
                        var address = context.Request.Url.Host;

                        //引路径
                        var urlAddress = context.Request.UrlReferrer;
                        //如果iframe调用的这里为空
                        if (urlAddress == null || urlAddress.Host.ToLower() != address.ToLower())
                        {
                            context.Response.ContentType = "image/gif";
                            context.Response.WriteFile(context.Server.MapPath("/NetImages/NoLeech.gif"));
                            return;
                        }

                    }
                    context.Response.ContentType = WapTool.GetMine(suffix.ToLower());
                    context.Response.WriteFile(mediaPath);
                }
                catch (Exception ex)
                {
                    // Any exception from the referrer check or from writing the file ends here.
                    context.Response.ContentType = "image/gif";
                    context.Response.WriteFile(context.Server.MapPath("/NetImages/NoFound.gif"));
                }


            }
        }
    }
}
