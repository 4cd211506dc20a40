// Stand-in for the AJAX control toolkit's ConfirmButtonExtender: asks the browser's confirm box with
// ConfirmText before the target button posts back, and drops the click when the user cancels.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ConfirmButtonExtender : ExtenderControlBase
    {
        public string ConfirmText
        {
            get { return (string)ViewState["ConfirmText"] ?? ""; }
            set { ViewState["ConfirmText"] = value; }
        }

        protected override string GetScript()
        {
            Control target = FindControlFromID(TargetControlID);
            if (target == null)
                return null;
            // The button's own onclick (client click, validation, __doPostBack) runs only after "OK".
            return "(function(){var b=document.getElementById(" + Quote(target.ClientID) + ");if(!b)return;"
                + "var f=b.onclick;b.onclick=function(e){if(!confirm(" + Quote(ConfirmText) + "))return false;"
                + "return f?f.call(b,e):true;};})();";
        }
    }
}
