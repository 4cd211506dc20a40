// Stand-in for the AJAX control toolkit's Accordion and AccordionPane: panes written in markup with
// a Header and a Content template; every pane shows its header and its content, and a click on a
// header folds or unfolds that pane's content in the browser. Controls in the templates are built at
// Init, so page fields, FindControl on ContentContainer, view state and posted values all work.
using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class Accordion : WebControl
    {
        private AccordionPaneCollection panes;

        public Accordion() : base(HtmlTextWriterTag.Div)
        {
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public AccordionPaneCollection Panes
        {
            get
            {
                if (panes == null)
                    panes = new AccordionPaneCollection(this);
                return panes;
            }
        }

        // The pane shown as selected (HeaderSelectedCssClass).
        public int SelectedIndex
        {
            // Here SelectedIndex only chooses which header gets HeaderSelectedCssClass. It never
            // changes on a click and does not decide which content is open, unlike the toolkit,
            // where it names the one open pane.
            get { object o = ViewState["SelectedIndex"]; return o == null ? 0 : (int)o; }
            set { ViewState["SelectedIndex"] = value; }
        }

        public string HeaderCssClass
        {
            get { return (string)ViewState["HeaderCssClass"] ?? ""; }
            set { ViewState["HeaderCssClass"] = value; }
        }

        public string HeaderSelectedCssClass
        {
            get { return (string)ViewState["HeaderSelectedCssClass"] ?? ""; }
            set { ViewState["HeaderSelectedCssClass"] = value; }
        }

        public string ContentCssClass
        {
            get { return (string)ViewState["ContentCssClass"] ?? ""; }
            set { ViewState["ContentCssClass"] = value; }
        }
    }

    // The panes of an Accordion; they are its child controls.
    public class AccordionPaneCollection : IList
    {
        private readonly Accordion owner;

        internal AccordionPaneCollection(Accordion owner)
        {
            this.owner = owner;
        }

        private ArrayList Panes
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (Control c in owner.Controls)
                    if (c is AccordionPane)
                        list.Add(c);
                return list;
            }
        }

        public AccordionPane this[int index]
        {
            get { return (AccordionPane)Panes[index]; }
        }

        public void Add(AccordionPane pane)
        {
            owner.Controls.Add(pane);
        }

        public int Count { get { return Panes.Count; } }

        public int IndexOf(object value) { return Panes.IndexOf(value); }
        public bool Contains(object value) { return Panes.Contains(value); }
        public void Remove(object value) { owner.Controls.Remove((Control)value); }
        public void RemoveAt(int index) { owner.Controls.Remove(this[index]); }
        public void Insert(int index, object value) { owner.Controls.AddAt(index < Count ? owner.Controls.IndexOf(this[index]) : owner.Controls.Count, (AccordionPane)value); }
        public void Clear() { foreach (Control c in Panes) owner.Controls.Remove(c); }
        public IEnumerator GetEnumerator() { return Panes.GetEnumerator(); }
        public void CopyTo(Array array, int index) { Panes.CopyTo(array, index); }
        int IList.Add(object value) { Add((AccordionPane)value); return Count - 1; }
        object IList.this[int index] { get { return this[index]; } set { throw new NotSupportedException(); } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class AccordionPane : WebControl
    {
        private AccordionContentPanel headerContainer;
        private AccordionContentPanel contentContainer;

        public AccordionPane() : base(HtmlTextWriterTag.Div)
        {
        }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(AccordionContentPanel))]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate Header { get; set; }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(AccordionContentPanel))]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate Content { get; set; }

        public AccordionContentPanel HeaderContainer
        {
            get { EnsureChildControls(); return headerContainer; }
        }

        public AccordionContentPanel ContentContainer
        {
            get { EnsureChildControls(); return contentContainer; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            headerContainer = new AccordionContentPanel();
            if (ID != null)
                headerContainer.ID = ID + "_header";
            if (Header != null)
                Header.InstantiateIn(headerContainer);
            Controls.Add(headerContainer);

            contentContainer = new AccordionContentPanel();
            if (ID != null)
                contentContainer.ID = ID + "_content";
            if (Content != null)
                Content.InstantiateIn(contentContainer);
            Controls.Add(contentContainer);
        }

        /// <summary>
        /// Every pane here renders its content visible, and a header click folds or unfolds only
        /// that pane. In the AJAX Control Toolkit only the selected pane is open, and clicking a
        /// header opens that pane, closes the others and changes SelectedIndex.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            EnsureChildControls();
            Accordion accordion = Parent as Accordion;
            if (accordion != null)
            {
                bool selected = accordion.Panes.IndexOf(this) == accordion.SelectedIndex;
                string headerClass = selected && accordion.HeaderSelectedCssClass != "" ? accordion.HeaderSelectedCssClass : accordion.HeaderCssClass;
                if (headerClass != "")
                    headerContainer.CssClass = headerClass;
                if (accordion.ContentCssClass != "")
                    contentContainer.CssClass = accordion.ContentCssClass;
            }
            if (ID != null)
                headerContainer.Attributes["onclick"] = "var c=document.getElementById('" + contentContainer.ClientID
                + "');c.style.display=c.style.display=='none'?'':'none';";
            headerContainer.Style["cursor"] = "pointer";
            headerContainer.RenderControl(writer);
            contentContainer.RenderControl(writer);
        }
    }

    // Holds the controls of a pane's Header or Content template.
    public class AccordionContentPanel : WebControl
    {
        public AccordionContentPanel() : base(HtmlTextWriterTag.Div)
        {
        }
    }
}
