// Stand-in for the AJAX control toolkit's CollapsiblePanelExtender: the target panel starts folded
// (Collapsed) or unfolded; a click on ExpandControlID / CollapseControlID (the same control toggles)
// unfolds / folds it in the browser, and the text label and image follow the state.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class CollapsiblePanelExtender : ExtenderControlBase
    {
        private string Get(string key) { return (string)ViewState[key] ?? ""; }

        public string ExpandControlID { get { return Get("ExpandControlID"); } set { ViewState["ExpandControlID"] = value; } }
        public string CollapseControlID { get { return Get("CollapseControlID"); } set { ViewState["CollapseControlID"] = value; } }
        public string TextLabelID { get { return Get("TextLabelID"); } set { ViewState["TextLabelID"] = value; } }
        public string ExpandedText { get { return Get("ExpandedText"); } set { ViewState["ExpandedText"] = value; } }
        public string CollapsedText { get { return Get("CollapsedText"); } set { ViewState["CollapsedText"] = value; } }
        public string ImageControlID { get { return Get("ImageControlID"); } set { ViewState["ImageControlID"] = value; } }
        public string ExpandedImage { get { return Get("ExpandedImage"); } set { ViewState["ExpandedImage"] = value; } }
        public string CollapsedImage { get { return Get("CollapsedImage"); } set { ViewState["CollapsedImage"] = value; } }

        public bool Collapsed
        {
            get { object o = ViewState["Collapsed"]; return o == null ? false : (bool)o; }
            set { ViewState["Collapsed"] = value; }
        }

        // True: a click on the expand/collapse control only folds/unfolds and does not post back.
        public bool SuppressPostBack
        {
            get { object o = ViewState["SuppressPostBack"]; return o == null ? false : (bool)o; }
            set { ViewState["SuppressPostBack"] = value; }
        }

        private string Url(string url)
        {
            return url == "" ? "" : ResolveClientUrl(url);
        }

        protected override string GetScript()
        {
            Control target = FindControlFromID(TargetControlID);
            if (target == null)
                return null;
            string toggle = ExpandControlID == CollapseControlID ? "s(p.style.display!='none')" : null;
            // Folding and unfolding here are instant display changes. The start state is taken
            // from Collapsed on every page load, so a state the user chose is lost after a
            // postback. The toolkit animates the size change and keeps the state across postbacks
            // in its client state.
            return "(function(){var p=document.getElementById(" + Quote(target.ClientID) + ");if(!p)return;"
                + "var l=document.getElementById(" + ClientIDOf(TextLabelID) + "),i=document.getElementById(" + ClientIDOf(ImageControlID) + ");"
                + "function s(c){p.style.display=c?'none':'';"
                + "if(l)l.innerHTML=c?" + Quote(CollapsedText) + ":" + Quote(ExpandedText) + ";"
                + "var u=c?" + Quote(Url(CollapsedImage)) + ":" + Quote(Url(ExpandedImage)) + ";if(i&&u)i.src=u;}"
                + "s(" + (Collapsed ? "true" : "false") + ");"
                + "function w(id,f){var b=document.getElementById(id);if(!b)return;var o=b.onclick;"
                + "b.onclick=function(e){f();return " + (SuppressPostBack ? "false" : "o?o.call(b,e):true") + ";};}"
                + "w(" + ClientIDOf(ExpandControlID) + ",function(){" + (toggle ?? "s(false)") + ";});"
                + (toggle == null ? "w(" + ClientIDOf(CollapseControlID) + ",function(){s(true);});" : "")
                + "})();";
        }
    }
}
