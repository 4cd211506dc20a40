// Stand-in for the AJAX control toolkit's ModalPopupExtender: the PopupControlID panel is hidden
// until the target control is clicked, then shown centred over a page-wide background
// (BackgroundCssClass); OkControlID / CancelControlID hide it again (running OnOkScript /
// OnCancelScript) without posting back.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : ExtenderControlBase
    {
        private string Get(string key) { return (string)ViewState[key] ?? ""; }

        public string PopupControlID { get { return Get("PopupControlID"); } set { ViewState["PopupControlID"] = value; } }
        public string OkControlID { get { return Get("OkControlID"); } set { ViewState["OkControlID"] = value; } }
        public string CancelControlID { get { return Get("CancelControlID"); } set { ViewState["CancelControlID"] = value; } }
        public string BackgroundCssClass { get { return Get("BackgroundCssClass"); } set { ViewState["BackgroundCssClass"] = value; } }
        public string OnOkScript { get { return Get("OnOkScript"); } set { ViewState["OnOkScript"] = value; } }
        public string OnCancelScript { get { return Get("OnCancelScript"); } set { ViewState["OnCancelScript"] = value; } }

        protected override string GetScript()
        {
            Control target = FindControlFromID(TargetControlID);
            Control popup = FindControlFromID(PopupControlID);
            if (target == null || popup == null)
                return null;
            // The popup is centred only at the moment it is shown and is not moved when the window
            // is resized or scrolled. The toolkit's extender repositions it in those cases.
            return "(function(){var p=document.getElementById(" + Quote(popup.ClientID) + ");if(!p)return;"
                + "var g=document.createElement('div');g.className=" + Quote(BackgroundCssClass) + ";"
                + "g.style.cssText='position:fixed;left:0;top:0;width:100%;height:100%;display:none;z-index:10000';"
                + "document.body.appendChild(g);p.style.display='none';"
                + "function show(){g.style.display='';p.style.display='';p.style.position='fixed';p.style.zIndex=10001;"
                + "p.style.left=Math.max(0,(window.innerWidth-p.offsetWidth)/2)+'px';p.style.top=Math.max(0,(window.innerHeight-p.offsetHeight)/2)+'px';}"
                + "function hide(){p.style.display='none';g.style.display='none';}"
                + "function w(id,f){var b=document.getElementById(id);if(b)b.onclick=function(){f();return false;};}"
                + "w(" + Quote(target.ClientID) + ",show);"
                + "w(" + ClientIDOf(OkControlID) + ",function(){hide();" + OnOkScript + "});"
                + "w(" + ClientIDOf(CancelControlID) + ",function(){hide();" + OnCancelScript + "});"
                + "})();";
        }
    }
}
