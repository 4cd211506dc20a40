/*
 * Builds a settings page that reads the rows of multiweblink_list from a PostgreSQL database and
 * shows each row as a checkbox inside Panel_hyperlinklists. It then stores one checkbox's state in
 * a browser cookie, or reads that state back. The connection string is put together from two
 * appSettings fragments placed around the first line of a file whose path is also in appSettings.
 * makeLists runs on every Page_Load, postbacks included, so the generated checkboxes exist again
 * before the click handlers look them up by ID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace jalreren.Menu
{
    public class FormMultiWebLink_Setting : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.Label titleLabel;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ht_top;
		protected System.Web.UI.WebControls.Panel Panel_hyperlinklists;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ht_bottom;
		protected System.Web.UI.WebControls.Button ButtonSave;
		protected System.Web.UI.WebControls.Button ButtonCancel;
		protected System.Web.UI.WebControls.Label Label1;

		// UCBP1100 확장폼에서 이용하는 Default monitor 혹은 HyperLink 모니터 설정 화면

		/// <summary>
		/// GetDBServerIPFromRegistry
		/// Registry에 저장된 DB Server IP 를 읽어서 반환한다.
		/// </summary>
		/// <returns>DB Server IP</returns>
		public string GetDBServerIPFromRegistry()
		{
			string RegistryValue;

			try
			{
				// DB Server IP read from Registry via HKEY_CURRENT_USER
				RegistryValue = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\RenriRen\UCChatServer\Settings\", "DBIPAddr", "127.0.0.1");

				Console.WriteLine("DB Server IP : {0}", RegistryValue);

				return RegistryValue;
			}
			catch (Exception ep)
			{
				string errStr = ep.Message + ", StackTrace : " + ep.StackTrace;

				// Any exception, for example a failed cast of a non-string value, falls back to
				// the loopback address.
				RegistryValue = "127.0.0.1";

				return RegistryValue;
			}
		}

        private string return_connectionString()
        {
            string file_path, line, constring;

            file_path = System.Configuration.ConfigurationManager.AppSettings["DBFilePath"];

            System.IO.StreamReader file = System.IO.File.OpenText(file_path);

            // Only the first line of the file is read. It becomes the middle of the connection
            // string, as PostgreDNS1 + line + PostgreDNS2.
            line = file.ReadLine();

            file.Close();

            constring = System.Configuration.ConfigurationManager.AppSettings["PostgreDNS1"] + line + System.Configuration.ConfigurationManager.AppSettings["PostgreDNS2"];

            return constring;
        }

        private void makeLists()
		{
			//var
			string number = "";
			// These are declared outside the loop, so a NULL column keeps the value read from the
			// previous row. Only column 0 is read unconditionally.
			string hyperlinkName = "";
			string hyperlinkURL = "";
			bool hyperlinkMain = false;
			string listKey = "";
			int checkNumber = 0;
			
			try
			{
				//DB Query
				string constring = return_connectionString();
				Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(constring);
				conn.Open();

				//var
				string querystatement = "SELECT * FROM multiweblink_list ORDER BY list_key";
				Npgsql.NpgsqlCommand myCommand = new Npgsql.NpgsqlCommand(querystatement, conn);
				Npgsql.NpgsqlDataReader myReader = myCommand.ExecuteReader();

				//build textbox
				if(myReader.HasRows)
				{
					while(myReader.Read())
					{
						//var
						number = myReader.GetInt32(0).ToString();

						if(!myReader.IsDBNull(1))
						{
							hyperlinkName = myReader.GetString(1);
						}

						if(!myReader.IsDBNull(2))
						{
							hyperlinkURL = myReader.GetString(2);
						}

						if(!myReader.IsDBNull(3))
						{
							hyperlinkMain = myReader.GetBoolean(3);
						}

						if(!myReader.IsDBNull(4))
						{
							listKey = myReader.GetString(4);
						}

						//Add Checkbox
						System.Web.UI.WebControls.CheckBox checkBox = new CheckBox();
						// IDs run cbx1, cbx2, … in list_key order. Both button handlers look only
						// for cbx1, the first row.
						checkBox.ID = "cbx" + (checkNumber+1);
						checkBox.Text = hyperlinkName + " (" + hyperlinkURL + ")";
						checkBox.Font.Name = "맑은 고딕";
						checkBox.Font.Size = 8;

						this.Panel_hyperlinklists.Controls.Add(checkBox);

						//Line Change
						System.Web.UI.WebControls.Label label = new Label();
						// A separate Label holding a <br> puts each checkbox on its own line.
						label.Text = "<br>";
						this.Panel_hyperlinklists.Controls.Add(label);

						//Check Number
						checkNumber++;

					}
				}

				//close DB
				myReader.Close();
				conn.Close();


			}
			catch (Exception ep)
			{
				// Any failure (missing file, connection error or query error) is swallowed. The
				// panel keeps whatever checkboxes were added before the failure.
				string errStr = ep.Message + ", StackTrace : " + ep.StackTrace;
			}
		}

		/// <summary>
		/// page load
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			makeLists();
		}

		protected void ButtonSave_Click(object sender, System.EventArgs e)
		{
			CheckBox cbx = (CheckBox)this.Panel_hyperlinklists.FindControl("cbx1");
			if (cbx == null)
			{
				return;
			}

			// The cookie is named after the checkbox text, which is the name plus the URL in
			// parentheses. Its value is "True" or "False", and it is kept for 365 days.
			Response.Cookies[cbx.Text].Value = cbx.Checked.ToString();
			
			Response.Cookies[cbx.Text].Expires = DateTime.Now.AddDays(365);
		

		}

		protected void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			CheckBox cbx = (CheckBox)this.Panel_hyperlinklists.FindControl("cbx1");
			if (cbx == null)
			{
				return;
			}


			// Reads the cookie of the same name written by ButtonSave_Click and shows its value
			// HTML-encoded in Label1. Nothing is shown when the browser did not send that cookie.
			if (Request.Cookies[cbx.Text] != null)
			{
				string sss = Request.Cookies[cbx.Text].Value;

				this.Label1.Text = HttpUtility.HtmlEncode(sss);
			}

		}
	}
}
