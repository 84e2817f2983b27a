// Stands in for the third-party paging control Wuqi.Webdiyer.AspNetPager (and its
// PageChangedEventArgs), which can't be had here. It carries only what the pages use:
// RecordCount, PageSize, CurrentPageIndex (1-based) and the PageChanged event. It renders
// the page links; each link posts back, and the postback raises PageChanged with the new index.
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    /// <summary>
    /// Keeps RecordCount, PageSize, CurrentPageIndex and NumericButtonCount in ViewState so they
    /// survive postbacks, and replaces negative or zero values with defaults when they are set. On
    /// postback it ignores a non-numeric argument, clamps a numeric one to 1..PageCount, and raises
    /// PageChanged with it. An empty RecordCount still counts as one page.
    /// </summary>
    public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

    public class PageChangedEventArgs : EventArgs
    {
        private readonly int _newpageindex;

        public PageChangedEventArgs(int newPageIndex)
        {
            _newpageindex = newPageIndex;
        }

        public int NewPageIndex
        {
            get { return _newpageindex; }
        }
    }

    [DefaultEvent("PageChanged")]
    [ToolboxData("<{0}:AspNetPager runat=server></{0}:AspNetPager>")]
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        private static readonly object EventPageChanged = new object();

        public AspNetPager() : base(HtmlTextWriterTag.Div)
        {
        }

        public event PageChangedEventHandler PageChanged
        {
            add { Events.AddHandler(EventPageChanged, value); }
            remove { Events.RemoveHandler(EventPageChanged, value); }
        }

        public int RecordCount
        {
            get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
            set { ViewState["RecordCount"] = value < 0 ? 0 : value; }
        }

        public int PageSize
        {
            get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
            set { ViewState["PageSize"] = value < 1 ? 10 : value; }
        }

        public int CurrentPageIndex
        {
            get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
            set { ViewState["CurrentPageIndex"] = value < 1 ? 1 : value; }
        }

        /// <summary>
        /// How many numbered page links show at once (around the current page).
        /// </summary>
        public int NumericButtonCount
        {
            get { object o = ViewState["NumericButtonCount"]; return o == null ? 10 : (int)o; }
            set { ViewState["NumericButtonCount"] = value < 1 ? 10 : value; }
        }

        public int PageCount
        {
            get { return RecordCount == 0 ? 1 : (RecordCount + PageSize - 1) / PageSize; }
        }

        protected virtual void OnPageChanged(PageChangedEventArgs e)
        {
            PageChangedEventHandler handler = (PageChangedEventHandler)Events[EventPageChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int newPageIndex;
            if (!int.TryParse(eventArgument, out newPageIndex))
            {
                return;
            }
            if (newPageIndex < 1)
            {
                newPageIndex = 1;
            }
            if (newPageIndex > PageCount)
            {
                newPageIndex = PageCount;
            }
            OnPageChanged(new PageChangedEventArgs(newPageIndex));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int pageCount = PageCount;
            int current = Math.Min(CurrentPageIndex, pageCount);
            RenderLink(writer, "首页", 1, current > 1);
            RenderLink(writer, "上一页", current - 1, current > 1);
            int first = Math.Max(1, current - NumericButtonCount / 2);
            int last = Math.Min(pageCount, first + NumericButtonCount - 1);
            first = Math.Max(1, last - NumericButtonCount + 1);
            for (int i = first; i <= last; i++)
            {
                RenderLink(writer, i.ToString(), i, i != current);
            }
            RenderLink(writer, "下一页", current + 1, current < pageCount);
            RenderLink(writer, "尾页", pageCount, current < pageCount);
        }

        private void RenderLink(HtmlTextWriter writer, string text, int pageIndex, bool enabled)
        {
            if (enabled)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, pageIndex.ToString()));
                writer.RenderBeginTag(HtmlTextWriterTag.A);
            }
            else
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
            }
            writer.WriteEncodedText(text);
            writer.RenderEndTag();
            writer.Write(" ");
        }
    }
}
