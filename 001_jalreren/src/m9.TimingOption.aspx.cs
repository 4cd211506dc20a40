/*
 * Serves a settings page for two timing values stored in the serveroamoption table in PostgreSQL,
 * shown in TextBox3 and TextBox4. Page_Load first checks the session's user class against the
 * class stored for form "109" and redirects when access is denied or the session cannot be read.
 * On the first request it fills every label through the language lookup and loads the stored
 * values. Save checks the validators and then writes both values to the row whose option_key is
 * '1'. Restore issues a fresh request, so the page rereads the database and drops unsaved edits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Npgsql;

using System.Security.Cryptography;
using ucslib;

using System.Net.Sockets;


namespace jalreren
{
	public class m9_TimingOption : System.Web.UI.Page
	{
		protected HtmlForm Form1;
		protected System.Web.UI.WebControls.Image Image1;
		protected Label LabelMainTitle;
		protected Button ButtonRestore;
		protected Button ButtonSave;
		protected Label LabelTitle3;
		protected TextBox TextBox3;
		protected RequiredFieldValidator RequiredFieldValidator3;
		protected Label Labelmsec3;
		protected Label LabelDefault3;
		protected Label Labelmsec9;
		protected RangeValidator RangeValidator3;
		protected Label LabelTitle4;
		protected TextBox TextBox4;
		protected RequiredFieldValidator RequiredFieldValidator4;
		protected Label Labelmsec4;
		protected Label LabelDefault4;
		protected Label Labelmsec10;
		protected RangeValidator RangeValidator4;
		protected Label LabelInfo;
		protected ValidationSummary ValidationSummary1;
		protected RangeValidator RangeValidator6;
		protected RangeValidator RangeValidator5;
		protected RangeValidator RangeValidator2;
		protected RequiredFieldValidator RequiredFieldValidator6;
		protected RequiredFieldValidator RequiredFieldValidator5;
		protected RequiredFieldValidator RequiredFieldValidator2;
		protected RequiredFieldValidator RequiredFieldValidator1;
		protected RangeValidator RangeValidator1;
		protected Label Labelmsec12;
		protected Label Labelmsec11;
		protected Label Labelmsec8;
		protected Label Labelmsec7;
		protected Label LabelDefault1;
		protected Label LabelDefault2;
		protected Label LabelDefault5;
		protected Label LabelDefault6;
		protected Label Labelmsec2;
		protected Label Labelmsec6;
		protected Label Labelmsec5;
		protected Label Labelmsec1;
		protected Label LabelTitle6;
		protected TextBox TextBox6;
		protected TextBox TextBox5;
		protected TextBox TextBox2;
		protected Label LabelTitle5;
		protected Label LabelTitle2;
		protected Label LabelTitle1;
		protected TextBox TextBox1;

		private globalClass gclass = new globalClass();
		private languageClass lclass = new languageClass();
		private dbClass dclass = new dbClass();

		//"CheckUserClass" variables
		private int fclass = 2;

		// Information from session variables
		private string language_value;

		/// <summary>
		/// Members count up from 0, so NO_FIELD_TYPE has the value 6, one past the last named
		/// field.
		/// </summary>
		public enum serveroamoptionDB
		{
			FIELD_NAME_soms_client_status_update_interval = 0,
			FIELD_NAME_phone_presence_update_interval,
			FIELD_NAME_client_check_interval,
			FIELD_NAME_process_check_interval,
			FIELD_NAME_system_check_interval,
			FIELD_NAME_webadmin_timeout,

			NO_FIELD_TYPE
		};


		/// <summary>
		/// Shows the message through gclass.Alert on this page; LabelInfo is not set here.
		/// </summary>
		private void displayLabelInfo(string msg)
		{
			gclass.Alert(this, msg);
		}

		/// <summary>
		/// Blanks all six boxes, so boxes that DisplayInformation does not fill come up empty.
		/// </summary>
		private void ClearInformation()
		{
			TextBox1.Text = "";
			TextBox2.Text = "";
			TextBox3.Text = "";
			TextBox4.Text = "";
			TextBox5.Text = "";
			TextBox6.Text = "";
		}

		public bool RestoreInformation()
		{
			bool ret = false;

			return ret;
		}

		/// <summary>
		/// Only v3 and v4 reach the database; int.Parse throws on empty, non-numeric or
		/// out-of-range text, and the catch below turns that into false. Example: v3 "5000", v4
		/// "3000" sets both intervals on row '1', and one affected row gives true.
		/// </summary>
		public bool SaveInformation(string v1, string v2, string v3, string v4, string v5, string v6)
		{
			bool ret = false;
			string sConnString = Global.global_DBServerIPAddress;
			NpgsqlConnection PgConn;
			string sCmdString;
			NpgsqlCommand PgCmd;
			int rows;
			string msg;

			try
			{
				PgConn = new NpgsqlConnection(sConnString);
				PgConn.Open();

				// Values go in as parameters, so box text is never spliced into the SQL text.
				sCmdString = "" +
					"UPDATE serveroamoption SET " +
					" client_check_interval = @client_check_interval, " +
					" process_check_interval = @process_check_interval" +
					" WHERE option_key = '1'" +
					"";
				PgCmd = new NpgsqlCommand(sCmdString, PgConn);
				PgCmd.Parameters.AddWithValue("@client_check_interval", int.Parse(v3));
				PgCmd.Parameters.AddWithValue("@process_check_interval", int.Parse(v4));
				rows = PgCmd.ExecuteNonQuery();
				PgConn.Close();

				// If no row has option_key '1', the update touches zero rows and the method
				// returns false even though no exception occurred.
				if (rows > 0)
				{
					ret = true;
				}
			}
			catch (Exception ex)
			{
				// Any failure (connecting, parsing or executing) ends here with false, and the
				// caller then shows its generic update-failure text.
				msg = ex.Message + ", StackTrace : " + ex.StackTrace;
				return false;
			}

			return ret;
		}

		public bool DisplayInformation()
		{
			bool ret = false;
			string sConnString = Global.global_DBServerIPAddress;
			NpgsqlConnection PgConn;
			string sCmdString;
			NpgsqlCommand PgCmd;
			NpgsqlDataReader PgReader;
			string msg;

			try
			{
				PgConn = new NpgsqlConnection(sConnString);
				PgConn.Open();

				// Without a WHERE clause every row is read, and the loop overwrites the boxes each
				// time, so the last row returned decides what is shown.
				sCmdString = "SELECT " +
					"client_check_interval, " +
					"process_check_interval" +
					" FROM serveroamoption";
				PgCmd = new NpgsqlCommand(sCmdString, PgConn);
				PgReader = PgCmd.ExecuteReader();
				// An empty table returns false, and Page_Load then shows the
				// failed-to-get-information alert instead of the values.
				if (PgReader.HasRows)
				{
					ClearInformation();
					while (PgReader.Read())
					{
						// GetInt32 throws on a NULL or non-integer column; the catch then returns
						// false with the boxes already cleared.
						TextBox3.Text = PgReader.GetInt32(0).ToString();
						TextBox4.Text = PgReader.GetInt32(1).ToString();
					}
					PgReader.Close();
					PgConn.Close();
					ret = true;
				}
				else
				{
					PgReader.Close();
					PgConn.Close();

					return false;
				}
			}
			catch (Exception ex)
			{
				msg = ex.Message + ", StackTrace : " + ex.StackTrace;
				return false;
			}

			return ret;
		}

		/// <summary>
		/// Returns 1 when access is allowed, 0 when the user's class number is above the form's
		/// class, and -1 on any exception. Example: form class 2 with user class 1 or 2 passes,
		/// while user class 3 gives 0. User class 2 passes but loses the Save button.
		/// </summary>
		private int CheckUserClass()
		{
			try
			{
				// A missing "userclass" session entry throws here, so an expired session yields
				// -1.
				int userclass = int.Parse(Session["userclass"].ToString());

				fclass = dclass.GetClassOfThisForm("109");

				if (fclass >= userclass)
				{
					switch (userclass)
					{
						case 1:
							break;
						case 2:
							ButtonSave.Visible = false;
							break;
						default:
							break;
					} // switch
					return 1;
				}
				else
				{
					return 0;
				}

			}
			catch (Exception ex)
			{
				string msg = ex.Message + ", StackTrace : " + ex.StackTrace;
				return -1;
			}
		} // CheckUserClass()


		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect ends the response, so the branches after a redirect do not run.
			if (CheckUserClass() == 0)
			{
				Response.Redirect("FormClassError.aspx");
			}
			else if (CheckUserClass() == (-1))
			{
				Response.Redirect("FormSessionClosed.aspx");
			}
			else
			{
				language_value = Session["language"].ToString();

				// Labels and database values are set only on the first request; on postbacks, view
				// state keeps the edited box text for ButtonSave_Click to read.
				if (!this.IsPostBack)
				{
					// Display with Language
					LabelMainTitle.Text = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelMainTitle", language_value);
					LabelTitle1.Text = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle1", language_value);
					LabelTitle2.Text = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle2", language_value);
					LabelTitle3.Text = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle3", language_value);
					LabelTitle4.Text = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle4", language_value);
					LabelTitle5.Text = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle5", language_value);
					LabelTitle6.Text = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle6", language_value);
					ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
					ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);

					// display information
					if (DisplayInformation())
					{
						// Error texts for all six range validators are built only when loading
						// succeeded; each text is the field title followed by the out-of-range
						// message.
						RangeValidator1.ErrorMessage = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle1", language_value) + " " + lclass.displayLanguageXML("error.OUTOFRANGE", language_value);
						RangeValidator2.ErrorMessage = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle2", language_value) + " " + lclass.displayLanguageXML("error.OUTOFRANGE", language_value);
						RangeValidator3.ErrorMessage = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle3", language_value) + " " + lclass.displayLanguageXML("error.OUTOFRANGE", language_value);
						RangeValidator4.ErrorMessage = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle4", language_value) + " " + lclass.displayLanguageXML("error.OUTOFRANGE", language_value);
						RangeValidator5.ErrorMessage = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle5", language_value) + " " + lclass.displayLanguageXML("error.OUTOFRANGE", language_value);
						RangeValidator6.ErrorMessage = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelTitle6", language_value) + " " + lclass.displayLanguageXML("error.OUTOFRANGE", language_value);
					}
					else
					{
						displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
					}
				} // IsPostBack
			}
		} // Page_Load

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so that handlers wired there exist
			// before the page's Init event fires.
			base.OnInit(e);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion

		// RESTORE button
		protected void ButtonRestore_Click(object sender, EventArgs e)
		{
			// A redirect instead of a postback makes IsPostBack false, so Page_Load reloads the
			// stored values and discards unsaved edits.
			Response.Redirect("m9.TimingOption.aspx");
		}

		// SAVE button
		protected void ButtonSave_Click(object sender, EventArgs e)
		{
			// Page.IsValid repeats the required and range checks on the server, so out-of-range
			// input never reaches SaveInformation, even if script checks were skipped.
			if (!Page.IsValid)
			{
				return;
			}

			// All six boxes are passed, but SaveInformation stores only the third and fourth.
			if (SaveInformation(TextBox1.Text, TextBox2.Text, TextBox3.Text, TextBox4.Text, TextBox5.Text, TextBox6.Text))
			{
				displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
			}
			else
			{
				displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
			}
		} // ButtonSave_Click
	} // m9_TimingOption
} // namespace jalreren
