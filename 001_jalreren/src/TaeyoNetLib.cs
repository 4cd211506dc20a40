using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TaeyoNetLib
{
    /// <summary>
    /// The page a PagingHelper moved to.
    /// </summary>
    public class PagingEventArgs : EventArgs
    {
        private int pageIndex;

        public PagingEventArgs(int pageIndex)
        {
            this.pageIndex = pageIndex;
        }

        public int PageIndex
        {
            get { return pageIndex; }
        }
    }

    /// <summary>
    /// Pager shown under a grid that is filled one page at a time. It knows the total row count
    /// (VirtualItemCount) and the page size, draws the page numbers ten at a time ("..." reaches
    /// the previous / next ten), and a click on a number posts back, sets CurrentPageIndex and
    /// raises OnPageIndexChanged (markup wiring: OnOnPageIndexChanged="...").
    /// </summary>
    public class PagingHelper : WebControl, IPostBackEventHandler
    {
        public delegate void PagingEventHandler(object sender, PagingEventArgs e);

        public event PagingEventHandler OnPageIndexChanged;

        private const int PageButtonCount = 10;

        public PagingHelper() : base(HtmlTextWriterTag.Div)
        {
        }

        public int CurrentPageIndex
        {
            get { object o = ViewState["CurrentPageIndex"]; return o == null ? 0 : (int)o; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        /// <summary>
        /// Total rows. When the rows shrink (e.g. after a delete) past the current page, the
        /// current page moves back to the last page.
        /// </summary>
        public int VirtualItemCount
        {
            get { object o = ViewState["VirtualItemCount"]; return o == null ? 0 : (int)o; }
            set { ViewState["VirtualItemCount"] = value; KeepCurrentPageInRange(); }
        }

        /// <summary>
        /// Rows per page, 10 unless set (as DataGrid).
        /// </summary>
        public int PageSize
        {
            get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
            set { ViewState["PageSize"] = value; KeepCurrentPageInRange(); }
        }

        public int PageCount
        {
            get { return (VirtualItemCount + PageSize - 1) / PageSize; }
        }

        private void KeepCurrentPageInRange()
        {
            if (CurrentPageIndex > PageCount - 1)
                CurrentPageIndex = Math.Max(0, PageCount - 1);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int index = Math.Max(0, Math.Min(int.Parse(eventArgument), PageCount - 1));
            CurrentPageIndex = index;
            if (OnPageIndexChanged != null)
                OnPageIndexChanged(this, new PagingEventArgs(index));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int count = PageCount;
            if (count == 0)
                return;
            int first = CurrentPageIndex / PageButtonCount * PageButtonCount;
            int last = Math.Min(first + PageButtonCount, count) - 1;

            if (first > 0)
                RenderLink(writer, first - 1, "...");
            for (int i = first; i <= last; i++)
            {
                if (i == CurrentPageIndex)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.B);
                    writer.Write(i + 1);
                    writer.RenderEndTag();
                    writer.Write(" ");
                }
                else
                    RenderLink(writer, i, (i + 1).ToString());
            }
            if (last < count - 1)
                RenderLink(writer, last + 1, "...");
        }

        private void RenderLink(HtmlTextWriter writer, int pageIndex, string text)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, pageIndex.ToString()));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.Write(text);
            writer.RenderEndTag();
            writer.Write(" ");
        }
    }
}
