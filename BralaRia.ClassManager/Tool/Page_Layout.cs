/*
 * Turns lists of Page_Layout_Model items into markup strings for page modules, and also builds a
 * map snippet and a form or vote block. GetListLayout takes the part of LayoutType before the
 * first '*' to pick a layout and reads the later '*'-separated numbers as sizes or flags. It then
 * appends markup for each item to one StringBuilder, and wmlVo.ver equal to "1" switches most
 * layouts to a plain variant with no script. Layout "100" hands a user template to GetForList,
 * which fills {placeholders} per item and calls GetMatchMod, GetMatchContent2, GetMatchContent and
 * GetMatch for the tokens that take parameters. Several layouts write cleaned values back into the
 * items, so rendering changes the caller's list. GetFormEdit loads a form through the BLL classes
 * and uses GetSub for vote percentages.
 */
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UBB_Expand;

namespace BralaRia.ClassManager.Tool
{
    /// <summary>
    /// Holds no fields. Each method works only on its arguments and locals, except that
    /// GetListLayout and GetForList write back into the list items they receive.
    /// </summary>
    public static class Page_Layout
    {
        /// <summary>
        /// Builds the markup for one module from its items. LayoutType is "code" or
        /// "code*width*height[*flag]", and only the code chooses the case: "6*120*90" runs case "6"
        /// with 120 by 90 images. wmlVo supplies ver, parameter2, width, sid and siteid. function
        /// "shop" adds price output in layouts 6, 12 and 13. A null list produces no item markup.
        /// An unknown code produces a tip that quotes the full LayoutType.
        /// </summary>
        public static string GetListLayout(List<Page_Layout_Model> layListVo, string LayoutType, wml wmlVo, string function)
        {
            StringBuilder PhtmlStr = new StringBuilder();

            // LayoutType must not be null. Split always returns at least one element, so index 0
            // exists even without a '*'. Cases compare the exact string, so "06" or " 6" fall
            // through to default.
            switch (LayoutType.Split('*')[0])
            {
                case "0":
                    #region 无超链(标题)
                    if (layListVo != null)
                    {
                        for (int j = 0; j < layListVo.Count; j++)
                        {
                            // Rows alternate classes by index parity: items 0, 2 and 4 get line1,
                            // and items 1 and 3 get line2. Cases 1 to 4 and 1000 use the same
                            // rule.
                            if (j % 2 == 0)
                            {
                                PhtmlStr.Append("<div class=\"line1\">");
                            }
                            else
                            {
                                PhtmlStr.Append("<div class=\"line2\">");
                            }
                            // Title and link are written exactly as stored, with no length limit.
                            // Cases 2 to 4 instead pass the title through WapTool.left with 16.
                            PhtmlStr.Append("<a href=\"" + layListVo[j].linkURL + "\">" + layListVo[j].title + "</a> ");
                            PhtmlStr.Append("</div>");
                        }
                    }
                    #endregion
                    break;
                case "1":
                    #region 有超链(标题)
                    if (layListVo != null && layListVo.Count > 0)
                    {
                        for (int j = 0; j < layListVo.Count; j++)
                        {
                            if (j % 2 == 0)
                            {
                                PhtmlStr.Append("<div class=\"line1\">");
                            }
                            else
                            {
                                PhtmlStr.Append("<div class=\"line2\">");
                            }
                            // The bracketed category link comes before the title only when
                            // classname has non-blank text. classname must not be null, because
                            // Trim is called on it directly.
                            if (layListVo[j].classname.Trim() != "")
                            {
                                PhtmlStr.Append("[<a href=\"" + layListVo[j].classname_url + "\">" + layListVo[j].classname + "</a>]");
                            }
                            PhtmlStr.Append("<a href=\"" + layListVo[j].linkURL + "\">" + layListVo[j].title + "</a> ");
                            PhtmlStr.Append("</div>");
                        }
                    }
                    #endregion
                    break;
                case "2":
                    #region 日期-标题
                    if (layListVo != null)
                    {
                        for (int j = 0; j < layListVo.Count; j++)
                        {
                            if (j % 2 == 0)
                            {
                                PhtmlStr.Append("<div class=\"line1\">");
                            }
                            else
                            {
                                PhtmlStr.Append("<div class=\"line2\">");
                            }
                            // time must be text that DateTime.Parse accepts, because it is shown
                            // as month-day (MM-dd) in a right span after the link. A value that
                            // cannot be parsed throws out of GetListLayout.
                            PhtmlStr.Append("<a href=\"" + layListVo[j].linkURL + "\">" + WapTool.left(layListVo[j].title, 16) + "</a> <span class=\"right\">" + string.Format("{0:MM-dd}", DateTime.Parse(layListVo[j].time)) + "</span>");
                            PhtmlStr.Append("</div>");
                        }
                    }
                    #endregion
                    break;
                case "3":
                    #region 标题-日期
                    if (layListVo != null)
                    {
                        for (int j = 0; j < layListVo.Count; j++)
                        {
                            if (j % 2 == 0)
                            {
                                PhtmlStr.Append("<div class=\"line1\">");
                            }
                            else
                            {
                                PhtmlStr.Append("<div class=\"line2\">");
                            }
                            // Uses the same fields as case 2, but the MM-dd date is moved in front
                            // of the link inside a left_time span.
                            PhtmlStr.Append("<span class=\"left_time\">" + string.Format("{0:MM-dd}", DateTime.Parse(layListVo[j].time)) + "</span> <a href=\"" + layListVo[j].linkURL + "\">" + WapTool.left(layListVo[j].title, 16) + "</a> ");
                            PhtmlStr.Append("</div>");
                        }
                    }
                    #endregion
                    break;
                case "4":
                    #region 数字-标题
                    if (layListVo != null)
                    {
                        for (int j = 0; j < layListVo.Count; j++)
                        {
                            if (j % 2 == 0)
                            {
                                PhtmlStr.Append("<div class=\"line1\">");
                            }
                            else
                            {
                                PhtmlStr.Append("<div class=\"line2\">");
                            }
                            // num is written unchanged into a left_num span before the link. No
                            // counter is computed here, so the caller supplies the number.
                            PhtmlStr.Append("<span class=\"left_num\">" + layListVo[j].num + "</span><a href=\"" + layListVo[j].linkURL + "\">" + WapTool.left(layListVo[j].title, 16) + "</a> ");
                            PhtmlStr.Append("</div>");
                        }
                    }
                    #endregion
                    break;
                case "6":
                    #region 图文列表
                    // The defaults of 111 wide by 140 high apply unless LayoutType has at least
                    // three '*' parts. Each part is used only if WapTool.IsNumeric accepts it, so
                    // "6*abc*90" keeps width 111 and takes height 90.
                    int imgHeight = 140;
                    int imgWidth = 111;
                    string[] paraList = LayoutType.Split('*');
                    if (paraList.Length >= 3)
                    {
                        if (WapTool.IsNumeric(paraList[1]))
                        {
                            imgWidth = int.Parse(paraList[1]);
                        }
                        if (WapTool.IsNumeric(paraList[2]))
                        {
                            imgHeight = int.Parse(paraList[2]);
                        }
                    }
                    // A width of 0 becomes 130, but a height of 0 is kept and later means no
                    // height attribute. So "6*0*0" renders images 130 wide at their own height.
                    if (imgWidth == 0)
                    {
                        imgWidth = 130;
                    }

                    // ver "1" takes the plain path: an image link and a title link per item,
                    // separated by a dashed line. This path ignores the size parameters, the
                    // getwml rewrite and the placeholder image.
                    if (wmlVo.ver == "1")
                    {
                        if (layListVo != null)
                        {
                            for (int j = 0; j < layListVo.Count; j++)
                            {
                                PhtmlStr.Append("<a href=\"" + layListVo[j].linkURL + "\"><img src=\"" + layListVo[j].imageURL + "\" alt=\"" + layListVo[j].title + "\"/></a><br/>");
                                PhtmlStr.Append("<a href=\"" + layListVo[j].linkURL + "\">" + layListVo[j].title + "</a><br/>--------<br/>");
                            }
                        }
                    }
                    else
                    {
                        #region 图片
                        PhtmlStr.Append("<div class=\"list6\"><ul>");
                        for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                        {
                            // An image value with a [getwml=...] marker at any index above 0 is
                            // rewritten. The text between "getwml=" (7 characters) and the first
                            // "]" goes to WapTool.GetWMLContent, and the whole bracketed marker is
                            // replaced by the result. For "x[getwml=abc]": start is 2, the text
                            // taken is "abc", and "[getwml=abc]" is replaced. The first "]" in the
                            // value must come after the marker.
                            if (layListVo[i].imageURL.IndexOf("getwml=") > 0)//host而非图片
                            {
                                //去掉host
                                int start = layListVo[i].imageURL.IndexOf("getwml=");
                                int end = layListVo[i].imageURL.IndexOf("]");
                                string url = layListVo[i].imageURL.Substring(start + 7, end - start - 7);
                                string picUrl = WapTool.GetWMLContent(wmlVo.ver, url, wmlVo.sid, wmlVo.siteid);
                                layListVo[i].imageURL = layListVo[i].imageURL.Replace("[getwml=" + url + "]", picUrl);
                            }

                            // strH stays empty when the height parameter was 0, so the img tag
                            // then carries only a width.
                            string strH = "";                            
                            if (imgHeight != 0)
                            {
                                strH = "height=\"" + imgHeight + "\"";
                            }
                            // Empty or dotless image values become /NetImages/null.gif, and this
                            // is stored on the item. The check runs after the getwml rewrite, so a
                            // rewritten value is checked as well.
                            if (layListVo[i].imageURL.Trim() == "" || layListVo[i].imageURL.IndexOf(".") < 0)
                            {
                                layListVo[i].imageURL = "/NetImages/null.gif";
                            }

                            // The title appears twice: as alt text, and in a paragraph whose
                            // inline width equals the image width, so the caption spans the
                            // picture's width.
                            PhtmlStr.Append("<li><a href=\"" + layListVo[i].linkURL + "\"><img src=\"" + layListVo[i].imageURL + "\" width=\"" + imgWidth + "\" " + strH + " alt=\"" + layListVo[i].title + "\"/><p style=\"width:" + imgWidth + "px\">" + layListVo[i].title + "</p></a>");
                            if (function == "shop")
                            {
                                // Shop items add the current price (shop_price) in an em and the
                                // old price (shop_price2) struck through. Both are written as
                                // stored, with no parsing.
                                PhtmlStr.Append("<p class=\"d-price\"><em class=\"h\">￥" + layListVo[i].shop_price + "</em><del> ￥" + layListVo[i].shop_price2 + "</del> </p>");
                            }
                            PhtmlStr.Append("</li>");
                        }
                        // The list is closed and followed by a clearing div, the same closing
                        // sequence used by cases 7, 12 and 13.
                        PhtmlStr.Append("</ul></div><div style=\"clear:both; margin:0; padding:0; border:none; \"></div>");
                        #endregion
                    }
                    #endregion
                    break;
                case "7":
                    #region 图文-带小图
                    // Case 7 defaults to 320 by 200 and can also read a fourth part, imgDiv, which
                    // controls the dot and date label.
                    int imgHeight7 = 200;
                    int imgWidth7 = 320;
                    int imgDiv = 0;
                    string[] paraList7 = LayoutType.Split('*');
                    if (paraList7.Length >= 3)
                    {
                        if (WapTool.IsNumeric(paraList7[1]))
                        {
                            imgWidth7 = int.Parse(paraList7[1]);
                        }
                        if (WapTool.IsNumeric(paraList7[2]))
                        {
                            imgHeight7 = int.Parse(paraList7[2]);
                        }
                        // When LayoutType has exactly three parts, reading index 3 throws. The
                        // empty catch then leaves imgDiv at 0, so "7*320*200" and "7*320*200*0"
                        // render alike.
                        try
                        {
                            if (WapTool.IsNumeric(paraList7[3]))
                            {
                                imgDiv = int.Parse(paraList7[3]);
                            }
                        }
                        catch (Exception e) { }
                    }
                    // Unlike case 6, both dimensions fall back to 100 when given as 0, so the cont
                    // div and the img always get a nonzero height.
                    if (imgWidth7 == 0)
                    {
                        imgWidth7 = 100;
                    }
                    if (imgHeight7 == 0)
                    {
                        imgHeight7 = 100;
                    }
                    // In plain mode there is no wrapping list, so entries are only separated by
                    // the dashed lines written per item.
                    if (wmlVo.ver != "1")
                    {
                        PhtmlStr.Append("<div class=\"list7\"> <ul>");
                    }
                    for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                    {
                        // The pattern removes [img]...[/img] blocks whose inner text has no '['
                        // after its first character. It runs on the output of WapTool.NoHTML, and
                        // line breaks and literal <br/> are removed afterwards. The cleaned text
                        // replaces item.content in the caller's list.
                        Regex r = new Regex(@"(\[img\])(.[^\[]*)(\[\/img\])");// 定义正则表达式    
                        layListVo[i].content = r.Replace(WapTool.NoHTML(layListVo[i].content), "").Replace("\r\n", "").Replace("<br/>", "");
                        // A non-numeric contentLen becomes "0", and "0" then becomes "45". So the
                        // excerpt limit is 45 unless a positive number was supplied, and the value
                        // written back is never "0".
                        if (!WapTool.IsNumeric(layListVo[i].contentLen))
                        {
                            layListVo[i].contentLen = "0";
                        }
                        if (layListVo[i].contentLen == "0")
                        {
                            layListVo[i].contentLen = "45";
                        }
                        if (layListVo[i].contentLen != "0")
                        {
                            // The ellipsis is added only when the content is at least as long as
                            // the limit. With limit 45, text of 50 characters gives
                            // WapTool.left(content, 45) plus "...", while 30 characters get no
                            // suffix. The result is stored on the item, so rendering the same list
                            // again starts from the already shortened text.
                            layListVo[i].content = layListVo[i].content.Length >= int.Parse(layListVo[i].contentLen) ? WapTool.left(layListVo[i].content, int.Parse(layListVo[i].contentLen)) + "..." : WapTool.left(layListVo[i].content, int.Parse(layListVo[i].contentLen));

                        }
                        // In the ver "1" path the whole entry sits inside one link: title, image,
                        // optional date and excerpt, then the title again and a dashed separator.
                        // Ideographic spaces are removed from the excerpt.
                        if (wmlVo.ver == "1")
                        {
                            PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\">");
                            PhtmlStr.Append(layListVo[i].title + "<br/>");
                            PhtmlStr.Append("<img src=\"" + layListVo[i].imageURL + "\" alt=\"" + layListVo[i].title + "\"/><br/>");
                            if (layListVo[i].time != "")
                            {
                                // Only the part before the first space is kept, so a date with a
                                // time shows just the date. The shortened value is written back to
                                // the item.
                                layListVo[i].time = layListVo[i].time.Split(' ')[0];
                                PhtmlStr.Append("发布时间:" + layListVo[i].time + "<br/>");
                                PhtmlStr.Append(layListVo[i].content.Replace("　", ""));
                            }
                            else
                            {
                                PhtmlStr.Append(layListVo[i].content.Replace("　", ""));
                            }
                            PhtmlStr.Append(layListVo[i].title + "</a><br/>--------<br/>");
                        }
                        else
                        {
                            // This is the same getwml rewrite as case 6, but it is applied only
                            // outside plain mode, so plain entries keep the marker in their img
                            // src.
                            if (layListVo[i].imageURL.IndexOf("getwml=") > 0)//host而非图片
                            {
                                //去掉host
                                int start = layListVo[i].imageURL.IndexOf("getwml=");
                                int end = layListVo[i].imageURL.IndexOf("]");
                                string url = layListVo[i].imageURL.Substring(start + 7, end - start - 7);
                                string picUrl = WapTool.GetWMLContent(wmlVo.ver, url, wmlVo.sid, wmlVo.siteid);
                                layListVo[i].imageURL = layListVo[i].imageURL.Replace("[getwml=" + url + "]", picUrl);
                            }
                            // The placeholder substitution runs before the imageURL != "" test
                            // below, so that test always passes here and every entry gets an img
                            // tag. Cases 12 and 13 put the substitution inside the test instead.
                            if (layListVo[i].imageURL.Trim() == "" || layListVo[i].imageURL.IndexOf(".") < 0)
                            {
                                layListVo[i].imageURL = "/NetImages/null.gif";
                            }
                            PhtmlStr.Append("<li>");
                            PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\">");
                            PhtmlStr.Append("<p class=\"con7_tit\">");
                            // imgDiv equal to 0 shows the dot span before the title and the date
                            // label before the excerpt. Any other number hides both.
                            if (imgDiv == 0)
                            {
                                PhtmlStr.Append("<span class=\"KL_list7_dot\">&nbsp;</span>");
                            }
                            PhtmlStr.Append(layListVo[i].title + "</p>");
                            // The text block's inline height equals the image height in pixels, so
                            // image and excerpt share one box of fixed height.
                            PhtmlStr.Append("<div class=\"cont\" style=\"height:" + imgHeight7 + "px\">");
                            if (layListVo[i].imageURL != "")
                            {
                                PhtmlStr.Append("<img src=\"" + layListVo[i].imageURL + "\" width=\"" + imgWidth7 + "\" height=\"" + imgHeight7 + "\" alt=\"" +
                                    layListVo[i].title + "\"/>");
                            }
                            PhtmlStr.Append("<span>");
                            if (layListVo[i].time != "")
                            {
                                layListVo[i].time = layListVo[i].time.Split(' ')[0];
                                if (imgDiv == 0)
                                {
                                    PhtmlStr.Append("<label class=\"thistime\">发布时间:" + layListVo[i].time + "</label>");
                                }
                                PhtmlStr.Append(layListVo[i].content);
                            }
                            else
                            {
                                PhtmlStr.Append(layListVo[i].content);
                            }
                            PhtmlStr.Append("</span>");
                            PhtmlStr.Append("</div>");
                            PhtmlStr.Append("</a>");
                            PhtmlStr.Append("</li>");
                        }
                    }
                    if (wmlVo.ver != "1")
                    {
                        PhtmlStr.Append("</ul></div><div style=\"clear:both; margin:0; padding:0; border:none; \"></div>");
                    }
                    #endregion
                    break;
                case "8":
                    #region 图片轮换公用
                    // Case 8 parses sizes like case 7, with defaults of 320 by 200, but has no
                    // fourth part and no fallback for zero values.
                    int imgHeight8 = 200;
                    int imgWidth8 = 320;
                    string[] paraList8 = LayoutType.Split('*');
                    if (paraList8.Length >= 3)
                    {
                        if (WapTool.IsNumeric(paraList8[1]))
                        {
                            imgWidth8 = int.Parse(paraList8[1]);
                        }
                        if (WapTool.IsNumeric(paraList8[2]))
                        {
                            imgHeight8 = int.Parse(paraList8[2]);
                        }
                    }
                    if (wmlVo.ver != "1")
                    {
                        #region 手机
                        int count = 0;
                        PhtmlStr.Append("<style type=\"text/css\"> ");
                        // Rules tied to one slider carry the wmlVo.parameter2 suffix, as do the
                        // container, slider and number list ids, so two sliders on one page get
                        // distinct selectors. The .slider, .slider li, .slider img and .num rules
                        // carry no suffix and are shared.
                        PhtmlStr.Append(".container8" + wmlVo.parameter2 + ", .container8" + wmlVo.parameter2 + " *{margin:0; padding:0;}");
                        PhtmlStr.Append(".container8" + wmlVo.parameter2 + "{width:" + imgWidth8 + "px; height:" + imgHeight8 + "px; overflow:hidden;position:relative;}");
                        PhtmlStr.Append(".slider{position:absolute;}");
                        PhtmlStr.Append(".slider li{ list-style:none;display:inline;}");
                        PhtmlStr.Append(".slider img{ width:" + imgWidth8 + "px; height:" + imgHeight8 + "px; display:block;}");
                        if (layListVo != null)
                        {
                            // The strip is as wide as all slides placed side by side: 4 items at
                            // width 320 give 1280px. A null list keeps count at 0 and uses a fixed
                            // 320px.
                            PhtmlStr.Append(".slider" + wmlVo.parameter2 + "{width:" + (imgWidth8 * layListVo.Count) + "px;}");
                            count = layListVo.Count;
                        }
                        else
                        {
                            PhtmlStr.Append(".slider" + wmlVo.parameter2 + "{width:320px;}");
                        }
                        PhtmlStr.Append(".slider" + wmlVo.parameter2 + " li{float:left;}");
                        PhtmlStr.Append(".num{ position:absolute; right:5px; bottom:5px;}");
                        PhtmlStr.Append(".num li{float: left; color: #FF7300; text-align: center; line-height: 16px; width: 16px; height: 16px; font-family: Arial; font-size: 12px; cursor: pointer; overflow: hidden; margin: 3px 1px; border: 1px solid #FF7300; background-color: #fff;}");
                        PhtmlStr.Append(".num li.on{ color: #fff; line-height: 21px; width: 21px; height: 21px; font-size: 16px; margin: 0 1px; border: 0;background-color: #FF7300;font-weight: bold;}");
                        PhtmlStr.Append("</style>");
                        PhtmlStr.Append("<div class=\"container8" + wmlVo.parameter2 + "\" id=\"idTransformView" + wmlVo.parameter2 + "\">");
                        PhtmlStr.Append(" <ul class=\"slider slider" + wmlVo.parameter2 + "\" id=\"idSlider" + wmlVo.parameter2 + "\">");
                        // Slides and numbered buttons come from two passes over the same list.
                        // Slide n lines up with button n+1, so the first slide has button "1".
                        for (int j = 0; layListVo != null && j < layListVo.Count; j++)
                        {
                            if (layListVo[j].imageURL.Trim() == "" || layListVo[j].imageURL.IndexOf(".") < 0)
                            {
                                layListVo[j].imageURL = "/NetImages/null.gif";
                            }
                            PhtmlStr.Append("<li><a href=\"" + layListVo[j].linkURL + "\"><img src=\"" + layListVo[j].imageURL + "\" alt=\"" + layListVo[j].title + "\"/></a></li>");
                        }
                        PhtmlStr.Append("</ul>");
                        PhtmlStr.Append("<ul class=\"num\" id=\"idNum" + wmlVo.parameter2 + "\">");
                        for (int j = 0; layListVo != null && j < layListVo.Count; j++)
                        {
                            PhtmlStr.Append("<li>" + (j + 1) + "</li>");
                        }
                        PhtmlStr.Append("</ul>");
                        PhtmlStr.Append("</div>");
                        // Two hidden inputs carry the slide count and the slide width, with the
                        // same parameter2 suffix on their ids. They come right before the
                        // PicAndNum2.js include.
                        PhtmlStr.Append("<input type='hidden' id='KL_COUNT" + wmlVo.parameter2 + "' value='" + count + "'/><input type='hidden' id='KL_COUNT_WITH" + wmlVo.parameter2 + "' value='" + imgWidth8 + "'/>");
                        PhtmlStr.Append("<script type=\"text/javascript\" src=\"/NetCSS/PicAndNum2.js\"></script>");
                        #endregion
                    }
                    else
                    {
                        #region 首页无js
                        // Without script the slides become a stacked list: a leading line break,
                        // then an image link, the title and a dashed separator for each item. The
                        // placeholder image is not substituted in this path.
                        for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                        {
                            if (i == 0)
                            {
                                PhtmlStr.Append("<br/>");
                            }
                            PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\"><img src=\"" + layListVo[i].imageURL + "\" alt=\"" + layListVo[i].title + "\"/></a><br/>");
                            PhtmlStr.Append(layListVo[i].title + "<br/>--------<br/>");
                        }
                        #endregion
                    }
                    #endregion
                    break;
                case "9":
                    #region 单列滚动
                    // Case 9 reads the width and height parts like case 8, but only the height is
                    // used in the output. The frame width comes from wmlVo.width.
                    int imgHeight9 = 200;
                    int imgWidth9 = 320;
                    string[] paraList9 = LayoutType.Split('*');
                    if (paraList9.Length >= 3)
                    {
                        if (WapTool.IsNumeric(paraList9[1]))
                        {
                            imgWidth9 = int.Parse(paraList9[1]);
                        }
                        if (WapTool.IsNumeric(paraList9[2]))
                        {
                            imgHeight9 = int.Parse(paraList9[2]);
                        }
                    }
                    if (wmlVo.ver != "1")
                    {
                        #region 手机
                        // A width of "0" is replaced with "100%" on wmlVo itself, so later code
                        // that reads the same wmlVo sees the changed value.
                        if (wmlVo.width == "0")
                        {
                            wmlVo.width = "100%";
                        }
                        // The frame uses the fixed ids demo, demo1 and demo2, and the inline
                        // script refers to them as global names. The images are cells of one table
                        // row inside demo1.
                        PhtmlStr.Append("<div id=\"demo\" style=\"overflow:hidden;height:" + imgHeight9 + ";width:" + wmlVo.width + ";color:#ffffff\"> ");
                        PhtmlStr.Append("<table align=\"left\" cellpadding=\"0\" cellspace=\"0\" border=\"0\">");
                        PhtmlStr.Append("<tr><td id=\"demo1\" valign=\"top\"><table border=\"0\" cellpadding=\"0\" cellspacing=\"0\"> <tr> <td> <TABLE cellSpacing=\"0\" cellPadding=\"2\" border=\"0\"> <TBODY><TR align=\"middle\"> ");
                        for (int j = 0; layListVo != null && j < layListVo.Count; j++)
                        {
                            PhtmlStr.Append("<td><a href=\"" + layListVo[j].linkURL + "\"><img src=\"" + layListVo[j].imageURL + "\" alt=\"" + layListVo[j].title + "\"/></a></td>");
                        }
                        PhtmlStr.Append("</TR></TBODY></TABLE></td></tr> </table> </td><td id=\"demo2\" valign=\"top\"></td> </tr> </table> </div> ");
                        // demo2 gets a copy of demo1. Every 30 ms Marquee moves demo one pixel to
                        // the left. Once demo2.offsetWidth - scrollLeft drops to 0 or below, it
                        // subtracts demo1's width, jumping back one full set so the strip keeps
                        // looping.
                        PhtmlStr.Append("<script type=\"text/javascript\"> var speed=30 \r\n");//速度   
                        PhtmlStr.Append("demo2.innerHTML=demo1.innerHTML  \r\n");
                        PhtmlStr.Append("function Marquee(){   \r\n");
                        PhtmlStr.Append("if(demo2.offsetWidth-demo.scrollLeft<=0)    \r\n");
                        PhtmlStr.Append("demo.scrollLeft-=demo1.offsetWidth    \r\n");
                        PhtmlStr.Append("else{    \r\n");
                        PhtmlStr.Append("demo.scrollLeft++    \r\n");
                        PhtmlStr.Append("} \r\n");
                        PhtmlStr.Append("}   \r\n");
                        PhtmlStr.Append("var MyMar=setInterval(Marquee,speed)    \r\n");
                        PhtmlStr.Append("</script>   \r\n");
                        #endregion
                    }
                    else
                    {
                        #region 首页无滚动
                        for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                        {
                            if (i == 0)
                            {
                                PhtmlStr.Append("<br/>");
                            }
                            PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\"><img src=\"" + layListVo[i].imageURL + "\" alt=\"" + layListVo[i].title + "\"/></a><br/>");
                            PhtmlStr.Append(layListVo[i].title + "<br/>--------<br/>");
                        }
                        #endregion
                    }
                    #endregion
                    break;
                case "10":
                    #region 图片轮换公用（单列）
                    // Case 10 has the same structure as case 8, using the container10 class prefix
                    // and the numline indicator.
                    int imgHeight10 = 200;
                    int imgWidth10 = 320;
                    string[] paraList10 = LayoutType.Split('*');
                    if (paraList10.Length >= 3)
                    {
                        if (WapTool.IsNumeric(paraList10[1]))
                        {
                            imgWidth10 = int.Parse(paraList10[1]);
                        }
                        if (WapTool.IsNumeric(paraList10[2]))
                        {
                            imgHeight10 = int.Parse(paraList10[2]);
                        }
                    }
                    if (wmlVo.ver != "1")
                    {
                        #region 手机
                        int count = 0;
                        PhtmlStr.Append("<style type=\"text/css\"> ");
                        PhtmlStr.Append(".container10" + wmlVo.parameter2 + ", .container10" + wmlVo.parameter2 + " *{margin:0; padding:0;}");
                        PhtmlStr.Append(".container10" + wmlVo.parameter2 + "{width:" + imgWidth10 + "px; height:" + imgHeight10 + "px; overflow:hidden;position:relative;}");
                        PhtmlStr.Append(".slider{position:absolute;}");
                        PhtmlStr.Append(".slider li{ list-style:none;display:inline;}");
                        PhtmlStr.Append(".slider img{ width:" + imgWidth10 + "px; height:" + imgHeight10 + "px; display:block;}");
                        if (layListVo != null)
                        {
                            PhtmlStr.Append(".slider" + wmlVo.parameter2 + "{width:" + (imgWidth10 * layListVo.Count) + "px;}");
                            count = layListVo.Count;
                        }
                        else
                        {
                            PhtmlStr.Append(".slider" + wmlVo.parameter2 + "{width:320px;}");
                        }
                        PhtmlStr.Append(".slider" + wmlVo.parameter2 + " li{float:left;}");
                        // The indicator row is placed using its right offset: half the frame width
                        // minus half of 10px per dot. Width 320 with 5 items gives 160 - 25 =
                        // 135px. count*10/2 is integer arithmetic, evaluated from left to right.
                        PhtmlStr.Append(".numline{ position:absolute; right:" + (imgWidth10 / 2 - count * 10 / 2) + "px; bottom:13px;}");
                        PhtmlStr.Append(".numline li{float: left; color: #FF7300; text-align: center; line-height: 16px; width: 10px; height: 16px; font-family: Arial; font-size: 12px; cursor: pointer; overflow: hidden; margin: 3px 1px; border: 0px solid #FF7300; }");
                        PhtmlStr.Append(".numline li.on{ color: #1CA7E1; line-height: 21px; width: 10px; height: 21px; font-size: 16px; margin: 0 1px; border: 0;font-weight: bold;}");
                        PhtmlStr.Append("</style>");
                        PhtmlStr.Append("<div class=\"container10" + wmlVo.parameter2 + "\" id=\"idTransformView" + wmlVo.parameter2 + "\">");
                        PhtmlStr.Append(" <ul class=\"slider slider" + wmlVo.parameter2 + "\" id=\"idSlider" + wmlVo.parameter2 + "\">");
                        for (int j = 0; layListVo != null && j < layListVo.Count; j++)
                        {
                            if (layListVo[j].imageURL.Trim() == "" || layListVo[j].imageURL.IndexOf(".") < 0)
                            {
                                layListVo[j].imageURL = "/NetImages/null.gif";
                            }
                            // Unlike case 8, each image gets an inline width of 100%, and each
                            // indicator is a bullet character instead of a number.
                            PhtmlStr.Append("<li><a href=\"" + layListVo[j].linkURL + "\"><img src=\"" + layListVo[j].imageURL + "\" alt=\"" + layListVo[j].title + "\" style=\"width:100%\"/></a></li>");
                        }
                        PhtmlStr.Append("</ul>");
                        PhtmlStr.Append("<ul class=\"numline\" id=\"idNum" + wmlVo.parameter2 + "\">");
                        for (int j = 0; layListVo != null && j < layListVo.Count; j++)
                        {
                            PhtmlStr.Append("<li>●</li>");
                        }
                        PhtmlStr.Append("</ul>");
                        PhtmlStr.Append("</div>");
                        PhtmlStr.Append("<input type='hidden' id='KL_COUNT" + wmlVo.parameter2 + "' value='" + count + "'/><input type='hidden' id='KL_COUNT_WITH" + wmlVo.parameter2 + "' value='" + imgWidth10 + "'/>");
                        PhtmlStr.Append("<script type=\"text/javascript\" src=\"/NetCSS/PicAndNum2.js\"></script>");
                        #endregion
                    }
                    else
                    {
                        #region 首页无js
                        for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                        {
                            if (i == 0)
                            {
                                PhtmlStr.Append("<br/>");
                            }
                            PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\"><img src=\"" + layListVo[i].imageURL + "\" alt=\"" + layListVo[i].title + "\"/></a><br/>");
                            PhtmlStr.Append(layListVo[i].title + "<br/>--------<br/>");
                        }
                        #endregion
                    }
                    #endregion
                    break;
                case "11":
                    #region 图片轮换公用（单列）
                    int imgHeight11 = 200;
                    int imgWidth11 = 320;
                    string[] paraList11 = LayoutType.Split('*');
                    if (paraList11.Length >= 3)
                    {
                        if (WapTool.IsNumeric(paraList11[1]))
                        {
                            imgWidth11 = int.Parse(paraList11[1]);
                        }
                        if (WapTool.IsNumeric(paraList11[2]))
                        {
                            imgHeight11 = int.Parse(paraList11[2]);
                        }
                    }
                    if (wmlVo.ver != "1")
                    {
                        #region 手机
                        // The TouchSlide script is included before the markup and called after it,
                        // with slideCell #slideBox, mainCell .bd ul, titCell .hd ul, the leftLoop
                        // effect, and autoPage and autoPlay on. The .hd list is written empty.
                        PhtmlStr.Append("<script type=\"text/javascript\" src=\"/NetCSS/TouchSlide.1.1.js\"></script>");
                        PhtmlStr.Append("<style type=\"text/css\"> ");

                        // These style rules have no scope, so the reset of margins and list style
                        // for body, ul, li and img applies to the whole page.
                        PhtmlStr.Append("body,  ul, li { margin: 0; padding: 0; list-style: none; vertical-align: middle; font-weight:normal; }");
                        PhtmlStr.Append("img { border:0; margin: 0; padding: 0;   }");
                        PhtmlStr.Append(".slideBox{ position:relative; overflow:hidden; margin:10px auto;  max-width:560px; }");
                        PhtmlStr.Append(".slideBox .hd{ position:absolute; height:28px; line-height:28px; bottom:0; right:0; z-index:1; }");
                        PhtmlStr.Append(".slideBox .hd li{ display:inline-block; width:5px; height:5px; -webkit-border-radius:5px; -moz-border-radius:5px; border-radius:5px; background:#333; text-indent:-9999px; overflow:hidden; margin:0 6px;   }");
                        PhtmlStr.Append(".slideBox .hd li.on{ background:#fff;  }");
                        PhtmlStr.Append(".slideBox .bd{ position:relative; z-index:0; }");
                        PhtmlStr.Append(".slideBox .bd li{ position:relative; text-align:center;  }");
                        PhtmlStr.Append(".slideBox .bd li img{ background:url(/NetImages/loading.gif) center center no-repeat;  vertical-align:top; width:100%;}");
                        PhtmlStr.Append(".slideBox .bd li a{ -webkit-tap-highlight-color:rgba(0,0,0,0);  } ");
                        PhtmlStr.Append(".slideBox .bd li .tit{ display:block; width:100%;  position:absolute; bottom:0; text-indent:10px; height:28px; line-height:28px;background:url(/NetImages/focusBg.png) repeat-x; color:#fff;  text-align:left;  }");

                        PhtmlStr.Append("</style>");
                        // The container id slideBox is fixed and has no suffix, unlike the
                        // parameter2-suffixed ids of cases 8 and 10, and TouchSlide is given that
                        // id.
                        PhtmlStr.Append("<div id=\"slideBox\" class=\"slideBox\"><div class=\"bd\"><ul>");
                        for (int j = 0; layListVo != null && j < layListVo.Count; j++)
                        {
                            if (layListVo[j].imageURL.Trim() == "" || layListVo[j].imageURL.IndexOf(".") < 0)
                            {
                                layListVo[j].imageURL = "/NetImages/null.gif";
                            }
                            // The title link points to "#" and the image alt is the literal text
                            // load. Only the image link uses linkURL.
                            PhtmlStr.Append("<li><a class=\"pic\" href=\"" + layListVo[j].linkURL + "\"><img src=\"" + layListVo[j].imageURL + "\" alt=\"load\" /></a><a class=\"tit\" href=\"#\">" + layListVo[j].title + "</a></li>");
                        }
                        PhtmlStr.Append("</ul>");
                        PhtmlStr.Append("</ul></div><div class=\"hd\"><ul></ul></div></div>");
                        PhtmlStr.Append("<script type=\"text/javascript\">");
                        PhtmlStr.Append("TouchSlide({slideCell:\"#slideBox\",titCell:\".hd ul\",mainCell:\".bd ul\",effect:\"leftLoop\", autoPage:true,autoPlay:true});");
                        PhtmlStr.Append("</script>");
                        #endregion
                    }
                    else
                    {
                        #region 首页无js
                        for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                        {
                            if (i == 0)
                            {
                                PhtmlStr.Append("<br/>");
                            }
                            PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\"><img src=\"" + layListVo[i].imageURL + "\" alt=\"" + layListVo[i].title + "\"/></a><br/>");
                            PhtmlStr.Append(layListVo[i].title + "<br/>--------<br/>");
                        }
                        #endregion
                    }
                    #endregion
                    break;
                case "12":
                    #region 图文-不带小图
                    // Case 12 parses sizes and the optional imgDiv flag exactly as case 7 does,
                    // including the empty catch for a missing fourth part.
                    int imgHeight12 = 200;
                    int imgWidth12 = 320;
                    int imgDiv12 = 0;
                    string[] paraList12 = LayoutType.Split('*');
                    if (paraList12.Length >= 3)
                    {
                        if (WapTool.IsNumeric(paraList12[1]))
                        {
                            imgWidth12 = int.Parse(paraList12[1]);
                        }
                        if (WapTool.IsNumeric(paraList12[2]))
                        {
                            imgHeight12 = int.Parse(paraList12[2]);
                        }
                        try
                        {
                            if (WapTool.IsNumeric(paraList12[3]))
                            {
                                imgDiv12 = int.Parse(paraList12[3]);
                            }
                        }
                        catch (Exception e) { }
                    }
                    if (imgWidth12 == 0)
                    {
                        imgWidth12 = 100;
                    }
                    if (imgHeight12 == 0)
                    {
                        imgHeight12 = 100;
                    }
                    // With function "shop", product cards are rendered and returned at once. This
                    // skips the list12 wrapper and the ver check, so every ver gets the same card
                    // markup.
                    if (function == "shop")
                    {
                        #region 单品-图文-不带小图
                        for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                        {
                            PhtmlStr.Append("<div class=\"shop-list\">");
                            PhtmlStr.Append("<div class=\"shop-list-view\">");
                            PhtmlStr.Append("<div class=\"ico\"><a href=\"" + layListVo[i].linkURL + "\" title=\"\"><img class=\"p-pic\" src=\"" + layListVo[i].imageURL + "\" style=\"visibility: visible;\"></a></div>");
                            PhtmlStr.Append("<div class=\"d\">");
                            PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\" title=\"\"><h3 class=\"d-title\">" + layListVo[i].title + "</h3></a>");
                            PhtmlStr.Append("<p class=\"d-price\"><em class=\"h\">￥" + layListVo[i].shop_price + "</em><del>￥" + layListVo[i].shop_price2 + "</del></p>");
                            PhtmlStr.Append("<div class=\"d-main\">");
                            // Both prices go through Decimal.Parse, so they must be decimal text.
                            // shop_price2 is the first argument to WapTool.OnSale and shop_price
                            // the second, and a fixed suffix follows the result.
                            PhtmlStr.Append("<p class=\"d-freight\">" + WapTool.OnSale(Decimal.Parse(layListVo[i].shop_price2), Decimal.Parse(layListVo[i].shop_price)) + "折</p>");
                            PhtmlStr.Append("<p class=\"d-num\">已售" + layListVo[i].shop_saleCount + "件</p>");//销量
                            PhtmlStr.Append("<p class=\"d-area\">");
                            // The free-shipping text appears only when shop_book_charge is exactly
                            // "0.00". Values such as "0" or "0.0" show nothing.
                            if (layListVo[i].shop_book_charge == "0.00")
                            {
                                PhtmlStr.Append("免运费");
                            }
                            PhtmlStr.Append("</p>");
                            PhtmlStr.Append("</div>");
                            PhtmlStr.Append("</div>");
                            PhtmlStr.Append("</div>");
                            // book_top "1" takes precedence over book_good "1", so an item flagged
                            // both ways gets only the first badge.
                            if (layListVo[i].book_top == "1")
                            {
                                PhtmlStr.Append("<div class=\"icons-group\"><div class=\"zhiding\">推荐</div></div>");
                            }
                            else if (layListVo[i].book_good == "1")
                            {
                                PhtmlStr.Append("<div class=\"icons-group\"><div class=\"jingpin\">精品</div></div>");
                            }
                            PhtmlStr.Append("</div>");
                        }
                        return PhtmlStr.ToString();
                        #endregion
                    }
                    else
                    {
                        if (wmlVo.ver != "1")
                        {
                            PhtmlStr.Append("<div class=\"list12\"> <ul>");
                        }
                        for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                        {
                            // Content is cleaned as in case 7, except that literal <br/> tags are
                            // kept in the excerpt.
                            Regex r = new Regex(@"(\[img\])(.[^\[]*)(\[\/img\])");// 定义正则表达式    
                            layListVo[i].content = r.Replace(WapTool.NoHTML(layListVo[i].content), "").Replace("\r\n", "");
                            if (!WapTool.IsNumeric(layListVo[i].contentLen))
                            {
                                layListVo[i].contentLen = "0";
                            }
                            if (layListVo[i].contentLen == "0")
                            {
                                layListVo[i].contentLen = "45";
                            }
                            if (layListVo[i].contentLen != "0")
                            {
                                layListVo[i].content = layListVo[i].content.Length >= int.Parse(layListVo[i].contentLen) ? WapTool.left(layListVo[i].content, int.Parse(layListVo[i].contentLen)) + "..." : WapTool.left(layListVo[i].content, int.Parse(layListVo[i].contentLen));

                            }
                            if (wmlVo.ver == "1")
                            {
                                PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\">");
                                PhtmlStr.Append(layListVo[i].title + "<br/>");
                                PhtmlStr.Append("<img src=\"" + layListVo[i].imageURL + "\" alt=\"" + layListVo[i].title + "\"/><br/>");
                                if (layListVo[i].time != "")
                                {
                                    layListVo[i].time = layListVo[i].time.Split(' ')[0];
                                    PhtmlStr.Append("发布时间:" + layListVo[i].time + "<br/>");
                                    PhtmlStr.Append(layListVo[i].content.Replace("　", ""));
                                }
                                else
                                {
                                    PhtmlStr.Append(layListVo[i].content.Replace("　", ""));
                                }
                                PhtmlStr.Append(layListVo[i].title + "</a><br/>--------<br/>");
                            }
                            else
                            {
                                // The getwml rewrite happens only outside plain mode and before
                                // the image test, so a rewritten value can still fall back to the
                                // placeholder below.
                                if (layListVo[i].imageURL.IndexOf("getwml=") > 0)//host而非图片
                                {
                                    //去掉host
                                    int start = layListVo[i].imageURL.IndexOf("getwml=");
                                    int end = layListVo[i].imageURL.IndexOf("]");
                                    string url = layListVo[i].imageURL.Substring(start + 7, end - start - 7);
                                    string picUrl = WapTool.GetWMLContent(wmlVo.ver, url, wmlVo.sid, wmlVo.siteid);
                                    layListVo[i].imageURL = layListVo[i].imageURL.Replace("[getwml=" + url + "]", picUrl);
                                }
                                PhtmlStr.Append("<li>");
                                PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\">");
                                PhtmlStr.Append("<p class=\"con12_tit\">");
                                if (imgDiv12 == 0)
                                {
                                    PhtmlStr.Append("<span class=\"KL_list12_dot\">&nbsp;</span>");
                                }
                                PhtmlStr.Append(layListVo[i].title);
                                if (function == "shop")
                                {
                                    PhtmlStr.Append("<br/><font size=\"4\" color=\"#FF0000\">￥" + layListVo[i].shop_price + "</font> <font size=\"1\" color=\"#808080\"><del>￥" + layListVo[i].shop_price2 + "</font></del>");
                                }
                                PhtmlStr.Append("</p>");
                                PhtmlStr.Append("<div class=\"cont\" style=\"height:" + imgHeight12 + "px\">");
                                // The placeholder is assigned only inside this non-empty test. An
                                // empty image field therefore emits no img tag, while a
                                // whitespace-only or dotless value shows null.gif.
                                if (layListVo[i].imageURL != "")
                                {
                                    if (layListVo[i].imageURL.Trim() == "" || layListVo[i].imageURL.IndexOf(".") < 0)
                                    {
                                        layListVo[i].imageURL = "/NetImages/null.gif";
                                    }
                                    PhtmlStr.Append("<img src=\"" + layListVo[i].imageURL + "\" width=\"" + imgWidth12 + "\" height=\"" + imgHeight12 + "\" alt=\"" +
                                        layListVo[i].title + "\"/>");
                                }
                                PhtmlStr.Append("<span>");
                                if (layListVo[i].time != "")
                                {
                                    layListVo[i].time = layListVo[i].time.Split(' ')[0];
                                    if (imgDiv12 == 0)
                                    {
                                        PhtmlStr.Append("<label class=\"KL_list12_thistime\">发布时间:" + layListVo[i].time + "</label>");
                                    }
                                    PhtmlStr.Append(layListVo[i].content);
                                }
                                else
                                {
                                    PhtmlStr.Append(layListVo[i].content);
                                }
                                PhtmlStr.Append("</span>");
                                PhtmlStr.Append("</div>");
                                PhtmlStr.Append("</a>");
                                PhtmlStr.Append("</li>");
                            }
                        }
                        if (wmlVo.ver != "1")
                        {
                            PhtmlStr.Append("</ul></div><div style=\"clear:both; margin:0; padding:0; border:none; \"></div>");
                        }
                        #endregion
                    }
                    break;
                case "13":
                    #region 图文-带小图
                    int imgHeight13 = 200;
                    int imgWidth13 = 320;
                    int imgDiv13 = 0;
                    string[] paraList13 = LayoutType.Split('*');
                    if (paraList13.Length >= 3)
                    {
                        if (WapTool.IsNumeric(paraList13[1]))
                        {
                            imgWidth13 = int.Parse(paraList13[1]);
                        }
                        if (WapTool.IsNumeric(paraList13[2]))
                        {
                            imgHeight13 = int.Parse(paraList13[2]);
                        }
                        try
                        {
                            if (WapTool.IsNumeric(paraList13[3]))
                            {
                                imgDiv13 = int.Parse(paraList13[3]);
                            }
                        }
                        catch (Exception e) { }
                    }
                    if (imgWidth13 == 0)
                    {
                        imgWidth13 = 100;
                    }
                    if (imgHeight13 == 0)
                    {
                        imgHeight13 = 100;
                    }
                    // Outside plain mode the wrapper class is list13_shop for shop output and
                    // list13 otherwise. Plain mode writes neither.
                    if (wmlVo.ver != "1")
                    {
                        if (function == "shop")
                        {
                            PhtmlStr.Append("<div class=\"list13_shop\"> <ul>");
                        }
                        else
                        {
                            PhtmlStr.Append("<div class=\"list13\"> <ul>");
                        }
                    }
                    for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                    {
                        Regex r = new Regex(@"(\[img\])(.[^\[]*)(\[\/img\])");// 定义正则表达式    
                        // Case 13 cleans content the same way as case 12, and <br/> stays in the
                        // excerpt.
                        layListVo[i].content = r.Replace(WapTool.NoHTML(layListVo[i].content), "").Replace("\r\n", "");
                        if (!WapTool.IsNumeric(layListVo[i].contentLen))
                        {
                            layListVo[i].contentLen = "0";
                        }
                        if (layListVo[i].contentLen == "0")
                        {
                            layListVo[i].contentLen = "45";
                        }
                        if (layListVo[i].contentLen != "0")
                        {
                            layListVo[i].content = layListVo[i].content.Length >= int.Parse(layListVo[i].contentLen) ? WapTool.left(layListVo[i].content, int.Parse(layListVo[i].contentLen)) + "..." : WapTool.left(layListVo[i].content, int.Parse(layListVo[i].contentLen));

                        }
                        if (wmlVo.ver == "1")
                        {
                            PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\">");
                            PhtmlStr.Append(layListVo[i].title + "<br/>");
                            PhtmlStr.Append("<img src=\"" + layListVo[i].imageURL + "\" alt=\"" + layListVo[i].title + "\"/><br/>");
                            if (layListVo[i].time != "")
                            {
                                layListVo[i].time = layListVo[i].time.Split(' ')[0];
                                PhtmlStr.Append("发布时间:" + layListVo[i].time + "<br/>");
                                // Unlike cases 7 and 12, the plain path here writes the excerpt
                                // without removing ideographic spaces.
                                PhtmlStr.Append(layListVo[i].content);
                            }
                            else
                            {
                                PhtmlStr.Append(layListVo[i].content);
                            }
                            PhtmlStr.Append(layListVo[i].title + "</a><br/>--------<br/>");
                        }
                        else
                        {
                            // The same getwml rewrite as case 12. The placeholder check later sits
                            // inside the non-empty test, so empty image fields produce no img.
                            if (layListVo[i].imageURL.IndexOf("getwml=") > 0)//host而非图片
                            {
                                //去掉host
                                int start = layListVo[i].imageURL.IndexOf("getwml=");
                                int end = layListVo[i].imageURL.IndexOf("]");
                                string url = layListVo[i].imageURL.Substring(start + 7, end - start - 7);
                                string picUrl = WapTool.GetWMLContent(wmlVo.ver, url, wmlVo.sid, wmlVo.siteid);
                                layListVo[i].imageURL = layListVo[i].imageURL.Replace("[getwml=" + url + "]", picUrl);
                            }
                            PhtmlStr.Append("<li>");
                            PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\">");
                            PhtmlStr.Append("<p class=\"con13_tit\">");
                            if (imgDiv13 == 0)
                            {
                                PhtmlStr.Append("<span class=\"KL_list13_dot\">&nbsp;</span>");
                            }
                            PhtmlStr.Append(layListVo[i].title + "</p>");
                            PhtmlStr.Append("<div class=\"cont\" style=\"height:" + imgHeight13 + "px\">");
                            if (layListVo[i].imageURL != "")
                            {
                                if (layListVo[i].imageURL.Trim() == "" || layListVo[i].imageURL.IndexOf(".") < 0)
                                {
                                    layListVo[i].imageURL = "/NetImages/null.gif";
                                }
                                PhtmlStr.Append("<img src=\"" + layListVo[i].imageURL + "\" width=\"" + imgWidth13 + "\" height=\"" + imgHeight13 + "\" alt=\"" +
                                    layListVo[i].title + "\"/>");
                            }
                            PhtmlStr.Append("<span>");
                            // A shop entry shows the excerpt inside the label, then the
                            // WapTool.OnSale result, the current and old prices, the sales count,
                            // and the free-shipping note when the charge is "0.00". The date label
                            // is skipped even when imgDiv13 is 0.
                            if (function == "shop")
                            {
                                PhtmlStr.Append("<label class=\"KL_list13_thistime\">" + layListVo[i].content + "</label>");
                                PhtmlStr.Append("<p class=\"d-price\"><em class=\"h\">" + WapTool.OnSale(Decimal.Parse(layListVo[i].shop_price2), Decimal.Parse(layListVo[i].shop_price)) + "折，￥" + layListVo[i].shop_price + "</em><del> ￥" + layListVo[i].shop_price2 + "</del> ");
                                PhtmlStr.Append("已售" + layListVo[i].shop_saleCount + "件 ");
                                if (layListVo[i].shop_book_charge == "0.00")
                                {
                                    PhtmlStr.Append("免运费");
                                }
                                PhtmlStr.Append("</p>");
                            }
                            else if (layListVo[i].time != "")
                            {
                                // Non-shop entries keep only the date part of time, store it back
                                // on the item, and show the label only when imgDiv13 is 0.
                                layListVo[i].time = layListVo[i].time.Split(' ')[0];
                                if (imgDiv13 == 0)
                                {
                                    PhtmlStr.Append("<label class=\"KL_list13_thistime\">发布时间:" + layListVo[i].time + "</label>");
                                }
                                PhtmlStr.Append(layListVo[i].content);
                            }
                            else
                            {
                                PhtmlStr.Append(layListVo[i].content);
                            }
                            PhtmlStr.Append("</span>");
                            PhtmlStr.Append("</div>");
                            PhtmlStr.Append("</a>");
                            PhtmlStr.Append("</li>");
                        }
                    }
                    if (wmlVo.ver != "1")
                    {
                        PhtmlStr.Append("</ul></div><div style=\"clear:both; margin:0; padding:0; border:none; \"></div>");
                    }
                    #endregion
                    break;
                case "14":
                    #region 刺激啊一下
                    // Each title is followed by book_re in a layout_bbsre span. Case 15 is
                    // identical except that it shows book_click in a layout_bbsht span.
                    for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                    {
                        PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\">");
                        PhtmlStr.Append(layListVo[i].title + "<span class=\"layout_bbsre\">" + layListVo[i].book_re + "</span></a><br/>");
                    }
                    #endregion
                    break;
                case "15":
                    #region 刺激玩玩一下
                    for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                    {
                        PhtmlStr.Append("<a href=\"" + layListVo[i].linkURL + "\">");
                        PhtmlStr.Append(layListVo[i].title + "<span class=\"layout_bbsht\">" + layListVo[i].book_click + "</span></a><br/>");
                    }
                    #endregion
                    break;
                case "16":
                    #region 消息列表
                    for (int i = 0; layListVo != null && i < layListVo.Count; i++)
                    {
                        // WapTool.left with 80 is applied to content as stored, with no HTML
                        // removal first, unlike cases 7, 12 and 13.
                        PhtmlStr.Append("<div class=\"news-list \"><h3><a href=\"" + layListVo[i].linkURL + "\">" + layListVo[i].title + "</a></h3><p>" + WapTool.left(layListVo[i].content, 80) + "</p></div>");
                    }
                    #endregion
                    break;
                case "100":
                    #region 解析模版
                    // An exact "100*json" returns the list as JSON through Json.NET, with no
                    // markup around it. A null list serializes as the text null.
                    if (LayoutType == "100*json")
                    {
                        PhtmlStr.Append(JsonConvert.SerializeObject(layListVo));
                    }
                    else
                    {
                        // The rest of the string expects "100*" followed by the template, because
                        // the first four characters are cut off before parsing.
                        string LayoutType100Div = LayoutType.Substring(4);
                        // The pattern finds [forlist]...[/forlist] blocks. Group 1 captures
                        // "forlist]" and \1 makes the closing tag repeat it, while group 2 lazily
                        // takes the body up to the nearest closing tag.
                        Regex regex100 = new Regex(@"\[(forlist\])([\s\S]*?)\[\/\1");
                        Match match100 = regex100.Match(LayoutType100Div);
                        if (match100.Success)
                        {
                            //多个循环匹配
                            while (match100.Success)
                            {
                                // NextMatch walks the matches of the original string, so the loop
                                // runs once for each block found at the start. Each Replace with
                                // count 1 rewrites the leftmost block still present in the updated
                                // string. Text outside the blocks passes through unchanged.
                                StringBuilder forListHtml = GetForList(layListVo, match100.Groups[2].Value);
                                LayoutType100Div = regex100.Replace(LayoutType100Div, forListHtml.ToString(), 1); //查找替换，替换第一个
                                match100 = match100.NextMatch(); //开始下一个匹配
                            }
                        }
                        else
                        {
                            //单个循环匹配
                            LayoutType100Div = GetForList(layListVo, LayoutType100Div).ToString();
                        }
                        PhtmlStr.Append(LayoutType100Div);
                    }
                    break;
                #endregion
                case "1000":
                    #region Web文章
                    for (int j = 0; layListVo != null && j < layListVo.Count; j++)
                    {
                        if (j % 2 == 0)
                        {
                            PhtmlStr.Append("<div class=\"line1\">");
                        }
                        else
                        {
                            PhtmlStr.Append("<div class=\"line2\">");
                        }
                        // Each item gets an image with id show_ plus the id, whose click calls
                        // getgood with the key art plus the id and the ajax URL. Next come a span
                        // with id art plus the id holding book_good, and an sms link whose body is
                        // the title.
                        PhtmlStr.Append(layListVo[j].title + "<br/>&nbsp;<p class=\"right\"><img id=\"show_" + layListVo[j].id + "\" src=\"/NetImages/good.png\" alt=\"good\" onclick=\"getgood('art" + layListVo[j].id + "','/article/ajax.aspx?type=good&id=" + layListVo[j].id + "')\" style=\"width:22px;height:22px\"/> <span class=\"xi\" id=\"art" + layListVo[j].id + "\">" + layListVo[j].book_good + "</span> &nbsp;&nbsp;&nbsp;&nbsp;<a href=\"sms:?body=" + layListVo[j].title + "\"><span class=\"urlbtn2\">发送</span></a></p></div>");
                    }
                    // getgood stops with a message when cookie 'KL_'+messageid exists, and
                    // otherwise requests the URL through myajax. On a non-empty response, fnTrue
                    // sets that cookie to 'wxcs' with the argument 's3600', writes the returned
                    // count into the span and shows a +1 box. getCookie, setCookie2, myajax and
                    // showBox are called but not defined in this script.
                    PhtmlStr.Append("<script type=\"text/javascript\" src=\"/Template/default/js/cookies.js\"></script>");
                    PhtmlStr.Append("<script type=\"text/javascript\">\n");
                    PhtmlStr.Append("function getgood(messageid,gourl){\n");
                    PhtmlStr.Append("var ck='KL_'+messageid;\n");
                    PhtmlStr.Append("var s=getCookie(ck);\n");
                    PhtmlStr.Append("if(s!=null){showBox('已赞');return;}\n");
                    PhtmlStr.Append("myajax('GET',gourl,messageid);\n");
                    PhtmlStr.Append("}\n");
                    PhtmlStr.Append("function fnTrue(num,messageid){\n");
                    PhtmlStr.Append("if(num.length > 0){\n");
                    PhtmlStr.Append("  setCookie2('KL_'+messageid, 'wxcs', 's3600');  document.getElementById(messageid).innerHTML = num;  showBox('  +1  ');}else{\n");
                    PhtmlStr.Append("showBox('网络问题，提交失败！');}\n");
                    PhtmlStr.Append("}\n");
                    PhtmlStr.Append("function fnFalse(messageid){showBox('网络问题，提交失败！');}\n");
                    PhtmlStr.Append("</script>\n");
                    #endregion
                    break;
                default:
                    // The tip quotes the whole LayoutType, including any '*' parameters, not just
                    // the code that failed to match.
                    PhtmlStr.Append("<div class=\"tip\">此模块不存在布局 " + LayoutType + " 的效果，请重新设置此参数！</div>");
                    break;
            }
            return PhtmlStr.ToString();
        }

        /// <summary>
        /// Renders the template html once for each item and joins the results. A null or empty list
        /// gives an empty builder. {mod=N} is handled first, then simple fields, then the content
        /// forms, then remaining fields and times, and {span=...} last. {i} is one-based but
        /// GetMatchMod gets the zero-based index, so in the first item {i} is 1 and {mod=2} is 0.
        /// </summary>
        public static StringBuilder GetForList(List<Page_Layout_Model> layListVo, string html)
        {
            StringBuilder PhtmlStr = new StringBuilder();
            for (int i = 0; layListVo != null && i < layListVo.Count; i++)
            {
                // The class_top, class_down, class_insert and classadmin values, the one-based
                // counter, the id and the raw title go in first. "{title2}" does not contain
                // "{title}" as a substring, so it survives this step for the next check.
                string content = GetMatchMod(html, i).Replace("{classtop}", layListVo[i].class_top).Replace("{classdown}", layListVo[i].class_down).Replace("{classinsert}", layListVo[i].class_insert).Replace("{classadmin}", layListVo[i].classadmin).Replace("{i}", (i + 1).ToString()).Replace("{id}", layListVo[i].id.ToString()).Replace("{title}", layListVo[i].title);
                if (content.IndexOf("{title2}") > -1)
                {
                    // {title2} is the title trimmed, with ideographic spaces, [br], CRLF, <br/>
                    // and /// removed, then passed through WapTool.StripHTML.
                    content = content.Replace("{title2}", WapTool.StripHTML(layListVo[i].title.Trim().Replace("　", "").Replace("[br]", "").Replace("\r\n", "").Replace("<br/>", "").Replace("///", "")));
                }
                if (content.IndexOf("{content2}") > -1)
                {
                    // {content2} inserts the raw content unchanged. {content2=N} also works on the
                    // raw content, through GetMatchContent2.
                    content = content.Replace("{content2}", layListVo[i].content);
                }
                if (content.IndexOf("{content2=") > -1)
                {
                    content = GetMatchContent2(content, layListVo[i].content);
                }
                if (content.IndexOf("{content}") > -1)
                {

                    // {content} uses the same cleaning chain as {title2}, applied to the item's
                    // content.
                    content = content.Replace("{content}", WapTool.StripHTML(layListVo[i].content.Trim().Replace("　", "").Replace("[br]", "").Replace("\r\n", "").Replace("<br/>", "").Replace("///", "")));
                }
                if (content.IndexOf("{content=") > -1)
                {
                    // {content=N} receives the cleaned text, and GetMatchContent strips HTML from
                    // it again before shortening.
                    content = GetMatchContent(content, layListVo[i].content.Trim().Replace("　", "").Replace("[br]", "").Replace("\r\n", "").Replace("<br/>", "").Replace("///", ""));
                }
                string content2 = content.Replace("{linkurl}", layListVo[i].linkURL);
                // The placeholder and the trailing '|' removal are both written back to the item.
                // The fallback runs first: "a.jpg|" keeps its dot and becomes "a.jpg", while "|"
                // alone has no dot and becomes null.gif.
                if (layListVo[i].imageURL.Trim() == "" || layListVo[i].imageURL.IndexOf(".") < 0)
                {
                    layListVo[i].imageURL = "/NetImages/null.gif";
                }
                //去除图片加零件的|
                if (layListVo[i].imageURL.EndsWith("|"))
                {
                    layListVo[i].imageURL = WapTool.left(layListVo[i].imageURL, layListVo[i].imageURL.Length - 1);
                }
                // time is parsed only when some "{time" token appears, so an unparseable time
                // throws only for templates that show it. Otherwise itemTime stays
                // DateTime.MinValue and the time Replace calls find nothing to replace.
                DateTime itemTime = content2.IndexOf("{time") > -1 ? DateTime.Parse(layListVo[i].time) : DateTime.MinValue;
                // {time} is yyyy-MM-dd HH:mm:ss, {time1} MM-dd, {time2} yyyy-MM-dd and {time3}
                // MM-dd HH:mm. {time4} calls WapTool.ShowTime only when that token is present.
                // {stock} and {salcount} both receive shop_saleCount.
                string content3 = content2.Replace("{imageurl}", layListVo[i].imageURL)
                      .Replace("{time}", itemTime.ToString("yyyy-MM-dd HH:mm:ss"))
                      .Replace("{time1}", itemTime.ToString("MM-dd"))
                      .Replace("{time2}", itemTime.ToString("yyyy-MM-dd"))
                      .Replace("{time3}", itemTime.ToString("MM-dd HH:mm"))
                      .Replace("{time4}", content2.IndexOf("{time4}") > -1 ? WapTool.ShowTime(itemTime) : "")
                      .Replace("{function}", layListVo[i].function)
                      .Replace("{bookgood}", layListVo[i].book_good)
                      .Replace("{booktop}", layListVo[i].book_top)
                      .Replace("{bookre}", layListVo[i].book_re)
                      .Replace("{bookclick}", layListVo[i].book_click)
                      .Replace("{classname}", layListVo[i].classname)
                      .Replace("{classid}", layListVo[i].classid)
                      .Replace("{siteid}", layListVo[i].siteid)
                      .Replace("{author}", layListVo[i].author)
                      .Replace("{makerid}", layListVo[i].makerid)
                      .Replace("{booktop}", layListVo[i].book_top)
                      .Replace("{salcount}", layListVo[i].shop_saleCount)
                      .Replace("{stock}", layListVo[i].shop_saleCount)
                      .Replace("{price}", layListVo[i].shop_price)
                      .Replace("{pricemk}", layListVo[i].shop_price2)
                      .Replace("{cost}", layListVo[i].shop_book_charge)
                      .Replace("{downrecommend}", layListVo[i].bookrecommend)
                      .Replace("{downscore}", layListVo[i].bookscore)
                      .Replace("{downurl}", layListVo[i].downlink)
                      .Replace("{downscore}", layListVo[i].bookscore)
                      .Replace("{downext}", layListVo[i].bookext)
                      .Replace("{downsize}", layListVo[i].booksize)
                      .Replace("{downtag}", layListVo[i].booklable)
                      .Replace("{attachementid}", layListVo[i].attachementID)
                      .Replace("{state}", layListVo[i].state)
                      .Replace("{bookpub}", layListVo[i].bookpub);
                // Null keywords and descriptions are set to empty strings on the item before
                // substitution, so their tokens disappear from the output.
                if (layListVo[i].keywords == null)
                {
                    layListVo[i].keywords = "";
                }
                if (layListVo[i].descriptions == null)
                {
                    layListVo[i].descriptions = "";
                }
                content3 = content3.Replace("{keywords}", layListVo[i].keywords)
                      .Replace("{descriptions}", layListVo[i].descriptions);
                // The span pass runs when "span=" occurs above index 0, which holds for every
                // "{span=" token because the brace comes first. It reads blocks from the raw,
                // uncleaned content.
                if (content3.IndexOf("span=") > 0)
                {
                    content3 = GetMatch(content3, layListVo[i].content);
                }

                PhtmlStr.Append(content3);
            }
            return PhtmlStr;
        }

        /// <summary>
        /// 取mod整数
        /// </summary>
        /// <param name="WapHtmlStr"></param>
        /// <returns></returns>
        public static string GetMatchMod(string WapHtmlStr, int i)
        {
            // Replaces each {mod=N} with i % N, one token per pass from the left: with i = 4,
            // "{mod=3}" becomes "1" and "{mod=2}" becomes "0". N of 0 throws
            // DivideByZeroException, and digits beyond int range fail int.Parse. In either case
            // the catch replaces every token still present with an error marker and writes the
            // exception to the console.
            Regex r = new Regex(@"\{mod=([\d]+)\}");
            try
            {
                // The matches come from the string as it was first matched, so the number of
                // passes equals the original token count, while each Replace edits the current
                // text.
                for (Match m = r.Match(WapHtmlStr); m.Success; m = m.NextMatch())////多个循环匹配
                {
                    string divisor = m.Groups[1].Value;
                    int remainder = i % int.Parse(divisor);
                    WapHtmlStr = r.Replace(WapHtmlStr, remainder.ToString(), 1);
                }
            }
            catch (Exception ee)
            {
                WapHtmlStr = r.Replace(WapHtmlStr, "{mod格式错误}");
                Console.WriteLine("发生异常: " + ee.Message);
                Console.WriteLine("堆栈跟踪: " + ee.StackTrace);
            }
            return WapHtmlStr;
        }

        /// <summary>
        /// 取指定内容
        /// </summary>
        /// <param name="WapHtmlStr"></param>
        /// <returns></returns>
        public static string GetMatchContent2(string WapHtmlStr, string content)
        {
            // Each {content2=N} becomes WapTool.left(content, N) plus "...", or the full content
            // when N is not numeric or not above 0. content is reassigned, so
            // "{content2=20}{content2=10}" gives the first 20 characters plus "...", then the
            // first 10 characters of that plus "...".
            Regex r = new Regex(@"\{content2\=([^\}]+)\}");
            try
            {
                for (Match m = r.Match(WapHtmlStr); m.Success; m = m.NextMatch())////多个循环匹配
                {
                    string maxLength = m.Groups[1].Value;
                    if (!WapTool.IsNumeric(maxLength))
                    {
                        maxLength = "0";
                    }
                    if (int.Parse(maxLength) > 0)
                    {
                        content = WapTool.left(content, int.Parse(maxLength)) + "...";
                    }
                    WapHtmlStr = r.Replace(WapHtmlStr, content, 1);
                }
            }
            catch (Exception ee)
            {
                WapHtmlStr = r.Replace(WapHtmlStr, "{content2=格式错误}");
                Console.WriteLine("发生异常: " + ee.Message);
                Console.WriteLine("堆栈跟踪: " + ee.StackTrace);
            }
            return WapHtmlStr;
        }

        /// <summary>
        /// 取指定内容
        /// </summary>
        /// <param name="WapHtmlStr"></param>
        /// <returns></returns>
        public static string GetMatchContent(string WapHtmlStr, string content)
        {
            // Works like GetMatchContent2, except that content goes through WapTool.StripHTML once
            // first. The shortened text likewise carries over from one token to the next.
            content = WapTool.StripHTML(content);
            Regex r = new Regex(@"\{content\=([^\}]+)\}");
            try
            {
                for (Match m = r.Match(WapHtmlStr); m.Success; m = m.NextMatch())////多个循环匹配
                {
                    string maxLength = m.Groups[1].Value;
                    if (!WapTool.IsNumeric(maxLength))
                    {
                        maxLength = "0";
                    }
                    if (int.Parse(maxLength) > 0)
                    {
                        content = WapTool.left(content, int.Parse(maxLength)) + "...";
                    }
                    WapHtmlStr = r.Replace(WapHtmlStr, content, 1);
                }
            }
            catch (Exception ee)
            {
                WapHtmlStr = r.Replace(WapHtmlStr, "{content=格式错误}");
                Console.WriteLine("发生异常: " + ee.Message);
                Console.WriteLine("堆栈跟踪: " + ee.StackTrace);
            }
            return WapHtmlStr;
        }

        /// <summary>
        /// 取指定内容
        /// </summary>
        /// <param name="WapHtmlStr"></param>
        /// <returns></returns>
        public static string GetMatch(string WapHtmlStr, string content)
        {
            // For each {span=name}, this searches content for the first [span=name]...[/span]
            // block and inserts its inner text, or an empty string when there is none. With
            // content "x[span=a]hello[/span]", {span=a} becomes "hello". name goes into the
            // pattern unescaped, so regex metacharacters act as pattern syntax. A pattern that
            // fails to build goes to the catch, which writes an error marker plus the message.
            Regex r = new Regex(@"\{span\=([^\}]+)\}");
            try
            {
                for (Match m = r.Match(WapHtmlStr); m.Success; m = m.NextMatch())////多个循环匹配
                {
                    string spanName = m.Groups[1].Value;
                    string content2 = "";
                    Match match = new Regex(@"\[span=" + spanName + @"\]([\s\S]*?)\[\/span\]").Match(content);
                    if (match.Success)
                    {
                        content2 = match.Groups[1].Value;
                    }
                    WapHtmlStr = r.Replace(WapHtmlStr, content2, 1);
                }
            }
            catch (Exception ee)
            {
                WapHtmlStr = r.Replace(WapHtmlStr, "{span=格式错误}" + ee.Message);
            }
            return WapHtmlStr;
        }

        /// <summary>
        /// 获取MAP
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <returns></returns>
        public static string GetMap(string width, string height, string longitude, string latitude)
        {
            // Width or height that is not numeric falls back to 320 or 240 pixels. The div always
            // has the id mymap, which the script later passes to BMap.Map.
            if (!WapTool.IsNumeric(width))
            {                
                width = "320";
            }
            if (!WapTool.IsNumeric(height))
            {
                height = "240";
            }
            StringBuilder PhtmlStr = new StringBuilder();
            PhtmlStr.Append("<div style=\"width:" + width + "px;height:" + height + "px;border:0px solid gray;margin:0px auto\" id=\"mymap\">需支持HTML5的浏览器。</div>");
            PhtmlStr.Append("<script type=\"text/javascript\" src=\"http://api.map.baidu.com/api?v=1.2\"></script>");
            PhtmlStr.Append("<script type=\"text/javascript\">");
            PhtmlStr.Append("window.onload = function() {");
            // When both coordinates are given, onload calls updateLocation with a dummy argument
            // and the values are written into the script as literals. Otherwise it asks
            // navigator.geolocation and reads position.coords. The literals are inserted without
            // quotes, so they must be valid script numbers.
            if (longitude != "" && latitude != "")
            {
                PhtmlStr.Append("updateLocation('null');");
            }
            else
            {
                PhtmlStr.Append("if(navigator.geolocation) { navigator.geolocation.getCurrentPosition(updateLocation); }");
            }
            PhtmlStr.Append("};");
            PhtmlStr.Append("function updateLocation(position) {");
            if (longitude != "" && latitude != "")
            {
                PhtmlStr.Append(" var latitude = " + latitude + ";");
                PhtmlStr.Append(" var longitude = " + longitude + ";");
            }
            else
            {
                PhtmlStr.Append(" var latitude = position.coords.latitude;");
                PhtmlStr.Append(" var longitude = position.coords.longitude;");
            }
            // A missing or zero coordinate returns before the map is created, leaving the div's
            // initial text in place.
            PhtmlStr.Append("if(!latitude || !longitude) { return;} ");


            PhtmlStr.Append("var map = new BMap.Map(\"mymap\");     ");
            PhtmlStr.Append("var point = new BMap.Point(longitude, latitude);  ");
            // The map is centred on the point at zoom level 15, and a single marker is placed
            // there.
            PhtmlStr.Append("map.centerAndZoom(point, 15); ");
            PhtmlStr.Append("var marker = new BMap.Marker(point); ");  // 创建标注    
            PhtmlStr.Append("map.addOverlay(marker);    ");
            PhtmlStr.Append("};");
            PhtmlStr.Append("</script>");
            return PhtmlStr.ToString();
        }

        /// <summary>
        /// 获取表单
        /// </summary>
        /// <param name="wmlVo"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetFormEdit(wml wmlVo, string id)
        {
            // Returns "" for a non-numeric or blank id. A missing form and a form owned by another
            // site give the same message naming the id, and ischeck 1 gives a message that the
            // form is under review. Fields are loaded only after these checks, and wmlVo.siteid
            // must parse as a long.
            if (!WapTool.IsNumeric(id) || id.Trim() == "")
            {
                return "";
            }
            StringBuilder PhtmlStr = new StringBuilder();
            Form_List_Model formVo2 = new Form_List_BLL(WapTool._InstanceName).GetModel(long.Parse(id));
            if (formVo2 == null)
            {
                return "{此表单ID:" + id + "不存在}";
            }
            if (formVo2.siteid.ToString() != wmlVo.siteid)
            {
                return "{此表单ID:" + id + "不存在}";
            }
            if (formVo2.ischeck == 1)
            {
                return "{此表单ID:" + id + "正在审核中}";
            }
            // Fields are named KL0, KL1 and so on by their position in this list, so the field
            // order decides the posted keys.
            List<Form_List_Detail_Model> form_ = new Form_List_Detail_BLL(WapTool._InstanceName).GetListVo_ALL(long.Parse(wmlVo.siteid), long.Parse(id));
            // ver "1" builds a go element that posts to FormEdit/book_view.aspx, with postfield
            // values written as $(KLn) variable references to the inputs. Other versions build an
            // ordinary HTML form with hidden inputs carrying the same keys.
            if (wmlVo.ver == "1")
            {
                PhtmlStr.Append("<b>");
                PhtmlStr.Append(formVo2.book_title);
                PhtmlStr.Append("</b>");
                if (formVo2.book_content != "")
                {
                    PhtmlStr.Append("<br/>");
                    PhtmlStr.Append(formVo2.book_content);
                }
                PhtmlStr.Append("<br/>");
                // book_type "0" or "2" renders input fields. Any other value renders a vote list
                // of radio options.
                if (formVo2.book_type == "0" || formVo2.book_type == "2")
                {
                    for (int i = 0; form_ != null && i < form_.Count; i++)
                    {
                        PhtmlStr.Append(form_[i].formName);
                        // In this path formType 0 and 1 both become a single-line text input sized
                        // by formLenth. Type 2 becomes a select and type 3 a checkbox group, both
                        // with options from formText split on ';', so "A;B;C" gives three options.
                        // Any other type emits only the label.
                        if (form_[i].formType == 0)
                        {
                            PhtmlStr.Append("<input type=\"text\" name=\"KL" + i + "\" value=\"" + form_[i].formText + "\" size=\"" + form_[i].formLenth + "\"/>");
                        }
                        else if (form_[i].formType == 1)
                        {
                            PhtmlStr.Append("<input type=\"text\" name=\"KL" + i + "\" value=\"" + form_[i].formText + "\" size=\"" + form_[i].formLenth + "\"/>");
                        }
                        else if (form_[i].formType == 2)
                        {
                            string[] ss = form_[i].formText.Split(new char[] { ';' });
                            PhtmlStr.Append("<select name=\"KL" + i + "\">");
                            for (int j = 0; j < ss.Length; j++)
                            {
                                PhtmlStr.Append("<option value=\"" + ss[j] + "\">" + ss[j] + "</option>");
                            }
                            PhtmlStr.Append("</select>");
                        }
                        else if (form_[i].formType == 3)
                        {
                            string[] ss = form_[i].formText.Split(new char[] { ';' });
                            for (int j = 0; j < ss.Length; j++)
                            {
                                PhtmlStr.Append("<input type=\"checkbox\" name=\"KL" + i + "\" value=\"" + ss[j] + "\"/>");
                                PhtmlStr.Append(ss[j]);
                                PhtmlStr.Append(" ");
                            }
                        }
                        PhtmlStr.Append("<br/>");
                    }
                    PhtmlStr.Append("<anchor><go href=\"" + wmlVo.http_start + "FormEdit/book_view.aspx\" method=\"post\" accept-charset=\"utf-8\">");
                    PhtmlStr.Append("<postfield name=\"action\" value=\"gosubmit\"/>");
                    PhtmlStr.Append("<postfield name=\"id\" value=\"" + id + "\"/>");
                    PhtmlStr.Append("<postfield name=\"classid\" value=\"" + wmlVo.classid + "\"/>");
                    PhtmlStr.Append("<postfield name=\"siteid\" value=\"" + wmlVo.siteid + "\"/>");
                    PhtmlStr.Append("<postfield name=\"backurl\" value=\"" + wmlVo.strUrl + "\"/>");
                    for (int i = 0; i < form_.Count; i++)
                    {
                        PhtmlStr.Append("<postfield name=\"KL" + i + "\" value=\"$(KL" + i + ")\"/>");
                    }
                    PhtmlStr.Append("<postfield name=\"sid\" value=\"" + wmlVo.sid + "\"/>");
                    PhtmlStr.Append("</go>" + formVo2.submitName + "</anchor>");
                }
                else
                {
                    //投票
                    for (int i = 0; form_ != null && i < form_.Count; i++)
                    {
                        // Each option is a radio named KL whose value is the field id. With
                        // parameter2 "hasvote", its count and share of book_submit are shown: 3 of
                        // 8 gives 37.50%.
                        PhtmlStr.Append("<input type=\"radio\" value=\"" + form_[i].id + "\" name=\"KL\"/> ");
                        PhtmlStr.Append(form_[i].formName);
                        if (wmlVo.parameter2 == "hasvote")
                        {
                            PhtmlStr.Append(" " + form_[i].VoteCount + "票(" + GetSub(formVo2.book_submit.ToString(), form_[i].VoteCount.ToString()) + "%)");
                        }
                        PhtmlStr.Append("<br/>");
                    }
                    if (wmlVo.parameter2 == "hasvote")
                    {
                        PhtmlStr.Append("总票数：" + formVo2.book_submit + "<br/>");
                    }
                    PhtmlStr.Append("<anchor><go href=\"" + wmlVo.http_start + "FormEdit/book_view.aspx\" method=\"post\" accept-charset=\"utf-8\">");
                    PhtmlStr.Append("<postfield name=\"action\" value=\"govote\"/>");
                    PhtmlStr.Append("<postfield name=\"id\" value=\"" + id + "\"/>");
                    PhtmlStr.Append("<postfield name=\"classid\" value=\"" + wmlVo.classid + "\"/>");
                    PhtmlStr.Append("<postfield name=\"siteid\" value=\"" + wmlVo.siteid + "\"/>");
                    PhtmlStr.Append("<postfield name=\"backurl\" value=\"" + wmlVo.strUrl + "\"/>");
                    PhtmlStr.Append("<postfield name=\"KL\" value=\"$(KL)\"/>");
                    PhtmlStr.Append("<postfield name=\"sid\" value=\"" + wmlVo.sid + "\"/>");
                    PhtmlStr.Append("</go>" + formVo2.submitName + "</anchor>");
                }
            }
            else
            {

                PhtmlStr.Append("<b>");
                PhtmlStr.Append(formVo2.book_title);
                PhtmlStr.Append("</b>");
                if (formVo2.book_content != "")
                {
                    PhtmlStr.Append("<br/>");
                    PhtmlStr.Append(formVo2.book_content);
                }
                PhtmlStr.Append("<br/>");
                if (formVo2.book_type == "0" || formVo2.book_type == "2")
                {
                    StringBuilder js = new StringBuilder();
                    // checkSubmit is built alongside the form and appended after it. formNeed 0
                    // marks a required field, and the field whose "[index]" equals toMobile must
                    // be exactly 11 characters long. Single quotes in names become ’ so they
                    // cannot end the alert string.
                    js.Append("<script language=\"JavaScript\"> ");
                    js.Append("function checkSubmit() {  ");
                    PhtmlStr.Append("<form name=\"formedit\" action=\"" + wmlVo.http_start + "FormEdit/book_view.aspx\" method=\"post\" onsubmit=\"return checkSubmit();\">");
                    for (int i = 0; form_ != null && i < form_.Count; i++)
                    {
                        if (form_[i].formNeed == 0)
                        {
                            js.Append("if (document.formedit.KL" + i + ".value.trim() == \"\"){ ");
                            js.Append("alert('" + form_[i].formName.Replace("'", "’") + " 不能为空！'); return false;} ");
                        }
                        if ("[" + i.ToString() + "]" == formVo2.toMobile)
                        {
                            js.Append("if (document.formedit.KL" + i + ".value.length !=11){ ");
                            js.Append("alert('" + form_[i].formName.Replace("'", "’") + "(手机号码)不是有效手机号码！'); return false;} ");
                        }
                        PhtmlStr.Append(form_[i].formName);
                        if (form_[i].formType == 0)
                        {
                            PhtmlStr.Append("<input type=\"text\" name=\"KL" + i + "\" value=\"" + form_[i].formText + "\" size=\"" + form_[i].formLenth + "\"/>");
                        }
                        else if (form_[i].formType == 1)
                        {
                            // Unlike the plain path, formType 1 here is a full-width textarea with
                            // formLenth rows, and formText becomes its initial text.
                            PhtmlStr.Append("<br/><textarea name=\"KL" + i + "\" rows=\"" + form_[i].formLenth + "\" style=\"width:100%\">" + form_[i].formText + "</textarea>");
                        }
                        else if (form_[i].formType == 2)
                        {
                            string[] ss = form_[i].formText.Split(new char[] { ';' });
                            PhtmlStr.Append("<select name=\"KL" + i + "\">");
                            for (int j = 0; j < ss.Length; j++)
                            {
                                PhtmlStr.Append("<option value=\"" + ss[j] + "\">" + ss[j] + "</option>");
                            }
                            PhtmlStr.Append("</select>");
                        }
                        else if (form_[i].formType == 3)
                        {
                            string[] ss = form_[i].formText.Split(new char[] { ';' });
                            for (int j = 0; j < ss.Length; j++)
                            {
                                PhtmlStr.Append("<input type=\"checkbox\" name=\"KL" + i + "\" value=\"" + ss[j] + "\"/>");
                                PhtmlStr.Append(ss[j]);
                                PhtmlStr.Append(" ");
                            }
                        }
                        PhtmlStr.Append("<br/>");
                    }
                    PhtmlStr.Append("<input type=\"hidden\" name=\"action\" value=\"gosubmit\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"id\" value=\"" + id + "\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"classid\" value=\"" + wmlVo.classid + "\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"siteid\" value=\"" + wmlVo.siteid + "\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"backurl\" value=\"" + wmlVo.strUrl + "\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"sid\" value=\"" + wmlVo.sid + "\"/>");
                    PhtmlStr.Append("<input type=\"submit\" name=\"bt\" class=\"btn\" value=\"" + formVo2.submitName + "\" />");
                    PhtmlStr.Append("</form>");
                    js.Append(" return true;} </script>");
                    PhtmlStr.Append(js);
                }
                else
                {
                    //投票
                    PhtmlStr.Append("<form name=\"formedit\" action=\"" + wmlVo.http_start + "FormEdit/book_view.aspx\" method=\"post\">");
                    for (int i = 0; form_ != null && i < form_.Count; i++)
                    {
                        PhtmlStr.Append("<input type=\"radio\" value=\"" + form_[i].id + "\" name=\"KL\"/> ");
                        PhtmlStr.Append(form_[i].formName);
                        if (wmlVo.parameter2 == "hasvote")
                        {
                            PhtmlStr.Append(" " + form_[i].VoteCount + "票(" + GetSub(formVo2.book_submit.ToString(), form_[i].VoteCount.ToString()) + "%)");
                        }
                        PhtmlStr.Append("<br/>");
                    }
                    if (wmlVo.parameter2 == "hasvote")
                    {
                        PhtmlStr.Append("总票数：" + formVo2.book_submit + "<br/>");
                    }
                    PhtmlStr.Append("<input type=\"hidden\" name=\"action\" value=\"govote\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"id\" value=\"" + id + "\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"classid\" value=\"" + wmlVo.classid + "\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"siteid\" value=\"" + wmlVo.siteid + "\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"backurl\" value=\"" + wmlVo.strUrl + "\"/>");
                    PhtmlStr.Append("<input type=\"hidden\" name=\"sid\" value=\"" + wmlVo.sid + "\"/>");
                    PhtmlStr.Append("<input type=\"submit\"  name=\"bt\" value=\"" + formVo2.submitName + "\"/>");
                    PhtmlStr.Append("</form>");
                }
            }
            // Both paths end in WapTool.ToWML with wmlVo, so the final shape of the markup depends
            // on that conversion.
            return WapTool.ToWML(PhtmlStr.ToString(), wmlVo);
        }

        /// <summary>
        /// 投票百分比
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public static string GetSub(string num1, string num2)
        {
            // num1 is the total and num2 the option's count, and a total of "0" returns "0" before
            // any division. Otherwise the result is count / total * 100 with two decimals, so "8"
            // and "3" give 37.50. Both values must parse as decimal.
            return num1 == "0" ? "0" : (decimal.Parse(num2) / decimal.Parse(num1) * 100).ToString("f2");
        }
    }
}
