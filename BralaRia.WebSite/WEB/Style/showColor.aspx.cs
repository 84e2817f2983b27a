/*
 * Returns a 10 by 10 GIF filled with the color given in the sc query value. Page_Load defaults to
 * white and adds "#" when the value has none, so "ff0000" becomes "#ff0000". CreateImages then
 * writes the image as the whole response.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using BralaRia.ClassManager.Tool;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;

namespace BralaRia.WebSite.WEB.Style
{
    public partial class showColor : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string inputcolor = "#FFFFFF";
            if (Request.QueryString.Get("sc") != null && Request.QueryString.Get("sc").Trim() != "")
            {
                inputcolor = Request.QueryString.Get("sc");
            }
            if (inputcolor.IndexOf('#') < 0)
            {
                inputcolor = "#" + inputcolor;
            }
            CreateImages(inputcolor);
        }
        public void CreateImages(string code)
        {
            Bitmap image = new Bitmap(10, 10);
         
            Graphics g = Graphics.FromImage(image);

            WebColorConverter webColorConverter = new WebColorConverter();
            // A value that WebColorConverter cannot parse throws here and is not caught in this
            // page.
            g.Clear((System.Drawing.Color)webColorConverter.ConvertFromString(code));

            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageFormat.Gif);
            // ClearContent drops anything already buffered, so the response holds only the GIF
            // bytes.
            Response.ClearContent();
            Response.ContentType = "image/Gif";
            Response.BinaryWrite(ms.ToArray());
            g.Dispose();
            image.Dispose();
        }
    }
}
