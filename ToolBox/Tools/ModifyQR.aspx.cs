/*
 * Shows a page where a signed-in user can turn the site's own address, or any typed text, into a
 * QR code and download it as a PNG. Page_Load wraps Main's output between WapTool.showTop and
 * WapTool.showDown. Main only emits HTML and a script. The QR image is drawn in the browser by
 * qrcode.min.js, so producing the code sends no further request to the server.
 */
using BralaRia.ClassManager.Tool;
using BralaRia.WebSite;
using System;
using System.Text;

namespace ToolBox.Tools
{
    public class ModifyQR : PageWap
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(WapTool.showTop(GetLang("生成二维码|生成二维码|close"), wmlVo));

            // A non-empty action leaves only the top and bottom parts, with no body between them.
            string action = Request.QueryString["action"];
            if (string.IsNullOrEmpty(action))
            {
                sb.Append(Main(GetHtmlText()));
            }
            sb.Append(WapTool.showDown(wmlVo));
            Response.Write(sb.ToString());
        }

        public string GetHtmlText()
        {
            return "<div class=\"content\"><h3>以下为本网站二维码图，通过手机二维码识别软件拍图后能自动打开您的网站，免去录入网站域名。主要用于印刷宣传用。" +
                "<br/></h3>";
        }
        /// <summary>
        /// Returns the QR form for a signed-in user, or a short text when userVo.userid is not
        /// positive.
        /// </summary>
        public string Main(string Text)
        {
            StringBuilder sb = new StringBuilder();
            if (userVo.userid > 0)
            {
                string domain_name = "";
                string scheme = Request.Url.Scheme;
                if (scheme == "https")
                {
                    domain_name = "https://" + Request.Url.Host;
                }
                else
                {
                    domain_name = "http://" + Request.Url.Host;
                }
                sb.Append(Text);
                // The library is served from the folder named by KL_ToolBox_Path. It has to load
                // before the inline script below, which calls new QRCode.
                sb.Append("<script type=\"text/javascript\" src=\"/" + KL_ToolBox_Path + "/Template/js/qrcode.min.js\"></script>\r\n");
                // The makeCode script reads the input and draws the code, then copies the canvas's
                // PNG data URL into the download link and reveals it. It runs on blur, on Enter
                // (keyCode 13) and once at load, so the prefilled address is encoded as soon as
                // the page opens; an empty input raises an alert instead.
                sb.Append(" <style>\r\n        #downloadLink {\r\n            display: none; /* 初始隐藏 */\r\n            margin-top: 15px;\r\n        }\r\n .left-text { height: 25px; line-height: 25px; width: 20%;text-align: center; padding: 10px 20px; font-size: 16px; cursor: pointer;border: 1px solid #F3F3F3;background-color: #F0F0F0; border-radius: 4px; }.input-box {\r\n    width: 60%;height: 25px; line-height: 25px; \r\n" +
                    "}" +
                    " \r\n           \r\ninput { outline: none; /* 去掉点击输入框时默认出现的轮廓线 */ border: none; /* 先去掉所有边框 */\r\n    border-bottom: 1px solid #507bbf;  padding: 5px; border-radius: 5px; }\r\ninput:focus {   border: 1px solid #ff5722; border-style:none;   box-shadow: 2px 2px 15px #FF5722;  }\r\n.block-button {\r\n    padding: 5px 15px;\r\n    margin-left: 10px;\r\n    background-color: #ff5722;\r\n    color: #fff;\r\n    border: none;\r\n    border-radius: 4px;\r\n    cursor: pointer;\r\n    transition: background-color 0.3s ease;\r\n}\r\n\r\n/* 按钮悬停效果 */\r\n\r\n.block-button:hover {\r\n    background-color: #0056b3;\r\n}</style>\r\n" +
                "<label class=\"left-text\">网址:</label>\r\n" +
                "<input id=\"text\" type=\"text\" value=\"" + domain_name + "\" class=\"input-box\" style=\"width:40%\" />\r\n" +
                "<button id=\"text\" class=\"block-button\">Generate QR Code</button> <br />\r\n" +
                "<div id=\"qrcode\" style=\"width:100px; height:100px; margin-top:15px;\"></div>\r\n" +
                "<a id=\"downloadLink\" href=\"\" download=\"qrcode.png\">Download QR Code</a>\r\n" +
                "<script type=\"text/javascript\">\r\n" +
                "var qrcodeElement = document.getElementById(\"qrcode\");\r\n" +
                        "        var qrcode = new QRCode(qrcodeElement, {\r\n" +
                "            text: \"\",\r\n" +
                "            width: 100,\r\n" +
                "            height: 100\r\n" +
                "        });\r\n" +
               "       function makeCode() {\r\n" +
                "            var elText = document.getElementById(\"text\");\r\n" +
                "            var qrValue = elText.value;\r\n" +
                "           if (!qrValue) {\r\n" +
                "                alert(\"Input a text\");\r\n" +
                "                elText.focus();\r\n" +
                "                return;\r\n" +
                "            }\r\n\r\n" +
                "            qrcode.makeCode(qrValue);\r\n\r\n" +
                "            // 更新下载链接的href属性为二维码图片的Data URI\r\n" +
                "            var qrImageSrc = qrcodeElement.getElementsByTagName('canvas')[0].toDataURL('image/png');\r\n" +
                "            document.getElementById(\"downloadLink\").href = qrImageSrc;\r\n" +
                "            document.getElementById(\"downloadLink\").style.display = 'block'; // 显示下载链接\r\n" +
                "        }\r\n\r\n" +
                "        document.getElementById(\"text\").addEventListener(\"blur\", makeCode);\r\n" +
                "        document.getElementById(\"text\").addEventListener(\"keydown\", function(e) {\r\n" +
                "            if (e.keyCode == 13) {\r\n" +
                "                makeCode();\r\n" +
                "            }\r\n" +
                "        });\r\n\r\n" +
                "        // 初始化时也可以调用一次makeCode来生成默认的二维码（如果有的话）\r\n" +
                "        makeCode(); // 可选，根据需要决定是否要在页面加载时生成二维码\r\n" +
                "    </script>");
                sb.Append("<br/>说明：如果有不对，请重新生成，生成后需要可能不需要清理缓存就可以更新哦。或点击图片另存！或点击Download QR Code下载！<br/></div>");

                sb.Append("<div class=\"btBox\"><div class=\"bt1\">");
                // The back link returns to the site settings page for the same siteid.
                sb.Append("<a href=\"basesitemodifywml.aspx?siteid=" + siteid + "\">" + GetLang("返回上级|返回上级|Back to set") + "</a> ");
                sb.Append("</div></div>");


            }
            else
            {
                // Unlike the other tool pages, a signed-out user gets a short text here rather
                // than a redirect.
                sb.Append("尚未登录");
            }
            return sb.ToString();
        }

    }
}
