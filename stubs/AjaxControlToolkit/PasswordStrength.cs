// Stand-in for the AJAX control toolkit's PasswordStrength: while a password is typed into the
// target text box, a text at the extender's place rates it against the wanted length, digits,
// symbols and mixed case, picking one of TextStrengthDescriptions (weakest first, ';'-separated).
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class PasswordStrength : ExtenderControlBase
    {
        private int GetInt(string key, int dflt) { object o = ViewState[key]; return o == null ? dflt : (int)o; }

        public int PreferredPasswordLength { get { return GetInt("PreferredPasswordLength", 10); } set { ViewState["PreferredPasswordLength"] = value; } }
        public int MinimumNumericCharacters { get { return GetInt("MinimumNumericCharacters", 0); } set { ViewState["MinimumNumericCharacters"] = value; } }
        public int MinimumSymbolCharacters { get { return GetInt("MinimumSymbolCharacters", 0); } set { ViewState["MinimumSymbolCharacters"] = value; } }

        public bool RequiresUpperAndLowerCaseCharacters
        {
            get { object o = ViewState["RequiresUpperAndLowerCaseCharacters"]; return o == null ? false : (bool)o; }
            set { ViewState["RequiresUpperAndLowerCaseCharacters"] = value; }
        }

        public string TextStrengthDescriptions
        {
            get { return (string)ViewState["TextStrengthDescriptions"] ?? "Very Poor;Weak;Average;Strong;Excellent"; }
            set { ViewState["TextStrengthDescriptions"] = value; }
        }

        public string PrefixText
        {
            get { return (string)ViewState["PrefixText"] ?? "Strength: "; }
            set { ViewState["PrefixText"] = value; }
        }

        public string TextCssClass
        {
            get { return (string)ViewState["TextCssClass"] ?? ""; }
            set { ViewState["TextCssClass"] = value; }
        }

        /// <summary>
        /// The rating text is rendered where the extender sits in the markup, whereas the toolkit
        /// places it beside the target text box (DisplayPosition).
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            if (TextCssClass != "")
                writer.AddAttribute(HtmlTextWriterAttribute.Class, TextCssClass);
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.RenderEndTag();
        }

        /// <summary>
        /// Here each rule that is met counts as much as reaching the full wanted length, whereas
        /// the toolkit weights length, digits, case and symbols by CalculationWeightings.
        /// </summary>
        protected override string GetScript()
        {
            Control target = FindControlFromID(TargetControlID);
            if (target == null)
                return null;
            // Score: share of the wanted length reached plus one point per rule met, scaled onto the
            // descriptions.
            return "(function(){var t=document.getElementById(" + Quote(target.ClientID) + "),o=document.getElementById(" + Quote(ClientID) + ");"
                + "if(!t||!o)return;var d=" + Quote(TextStrengthDescriptions) + ".split(';');"
                + "function r(){var v=t.value;if(v==''){o.innerHTML='';return;}"
                + "var n=(v.match(/[0-9]/g)||[]).length,y=(v.match(/[^A-Za-z0-9]/g)||[]).length;"
                + "var s=Math.min(1," + "v.length/" + Math.Max(1, PreferredPasswordLength) + "),m=1;"
                + (MinimumNumericCharacters > 0 ? "m++;if(n>=" + MinimumNumericCharacters + ")s++;" : "")
                + (MinimumSymbolCharacters > 0 ? "m++;if(y>=" + MinimumSymbolCharacters + ")s++;" : "")
                + (RequiresUpperAndLowerCaseCharacters ? "m++;if(/[a-z]/.test(v)&&/[A-Z]/.test(v))s++;" : "")
                + "o.innerHTML='';o.appendChild(document.createTextNode(" + Quote(PrefixText) + "+d[Math.min(d.length-1,Math.floor(s/m*(d.length-1)+0.0001))]));}"
                + "var k=t.onkeyup;t.onkeyup=function(e){r();return k?k.call(t,e):true;};r();})();";
        }
    }
}
