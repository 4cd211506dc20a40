/*
 * Reads the session's language value into a field on each load. It sets no controls and handles no
 * other events.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Npgsql;

namespace jalreren
{
	/// <summary>
	/// Summary description for FormSelectUser.
	/// </summary>
	public class FormSelectUser : Page
	{
		protected HtmlForm form1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label LabelMainTitle;

		private globalClass gclass = new globalClass();
		private languageClass lclass = new languageClass();

		private string language_value;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Session["language"] must be set before this page loads, because calling ToString on
			// a missing session entry throws.
			language_value = Session["language"].ToString();
			
		}

		
	}
}
