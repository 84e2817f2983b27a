/*
 * Returns a 10×10 GIF filled with one color, taken from the sc query value, or white when sc is
 * missing or blank.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BralaRia.ClassManager.Tool;

namespace BralaRia.WebSite.HTML5.Style
{
    public class showColor : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string sc = "#FFFFFF";
            if (Request.QueryString.Get("sc") != null && Request.QueryString.Get("sc").Trim() != "")
            {
                sc = Request.QueryString.Get("sc");
            }
            // Adds the '#' when it is absent, so sc=FF0000 becomes #FF0000 before conversion.
            if (sc.IndexOf('#') < 0) { sc = "#" + sc; }
            CreateImages(sc);
        }

        public void CreateImages(string code)
        {
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(10, 10);
            Graphics g = Graphics.FromImage(image);
            System.Web.UI.WebControls.WebColorConverter cc = new WebColorConverter();
            // A string the converter cannot read throws here, before any image data is written.
            g.Clear((Color)cc.ConvertFromString(code));
            MemoryStream ms = new MemoryStream();

            image.Save(ms, ImageFormat.Gif);
            Response.ClearContent();
            Response.ContentType = "image/Gif";
            Response.BinaryWrite(ms.ToArray());
            g.Dispose();
            image.Dispose();
        }
    }
}
