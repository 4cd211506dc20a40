// Stand-in for the AJAX control toolkit's extender base: the target control id every extender of
// the admin pages names, and the startup script through which each one does its job in the browser.
using System;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? ""; }
            set { ViewState["TargetControlID"] = value; }
        }

        public bool Enabled
        {
            get { object o = ViewState["Enabled"]; return o == null ? true : (bool)o; }
            set { ViewState["Enabled"] = value; }
        }

        // The script the extender runs once the page (or the UpdatePanel holding it) is shown.
        protected abstract string GetScript();

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Enabled || !Visible)
                return;
            string script = GetScript();
            if (script != null)
                ScriptManager.RegisterStartupScript(this, GetType(), ClientID, script, true);
        }

        // A control named by id: looked up in this extender's naming container, then in the outer ones.
        protected Control FindControlFromID(string id)
        {
            if (String.IsNullOrEmpty(id))
                return null;
            for (Control container = NamingContainer; container != null; container = container.NamingContainer)
            {
                Control c = container.FindControl(id);
                if (c != null)
                    return c;
            }
            return null;
        }

        // The client id of a control named by id, as a quoted JavaScript string ("null" when absent).
        protected string ClientIDOf(string id)
        {
            Control c = FindControlFromID(id);
            return c == null ? "null" : Quote(c.ClientID);
        }

        protected static string Quote(string s)
        {
            return "'" + HttpUtility.JavaScriptStringEncode(s ?? "") + "'";
        }
    }
}
