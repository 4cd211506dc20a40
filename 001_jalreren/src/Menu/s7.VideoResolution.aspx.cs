/*
 * Shows and edits a per-client high-quality video flag that is stored in clientprofile. Page_Load
 * checks the session's user class against the class this form requires and redirects when the
 * check fails or throws. On first load it sets the localized texts and fills the grid with an
 * empty filter. Searching and both pagers refill the grid through BindGrid_Search using the search
 * box text. Save reads each row's checkbox and key and updates the rows one at a time, stopping at
 * the first failure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
//
using TaeyoNetLib;
//
//
using Npgsql;

namespace jalreren.Menu
{
	public class s7_VideoResolution : System.Web.UI.Page
	{
		//
		private languageClass lclass = new languageClass();		// create instance of Language Class
		/// <summary>
		/// Read from Session["language"] in Page_Load before any localized text is produced, so
		/// DoLanguage and the info messages depend on that order.
		/// </summary>
		private string language_value;		// current 선택된 언어
		private dbClass dclass = new dbClass();
		/// <summary>
		/// Starts at 2 but is replaced by the value GetClassOfThisForm returns whenever
		/// CheckUserClass runs.
		/// </summary>
		int fclass = 2;
		//
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		//
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label LabelMainTitle;
		protected System.Web.UI.WebControls.Button ButtonRestore;
		protected System.Web.UI.WebControls.Button ButtonSave;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.TextBox TextBoxSearch;
		protected System.Web.UI.WebControls.Button ButtonSearch;
		protected TaeyoNetLib.PagingHelper PagingHelper1;
		protected System.Web.UI.WebControls.Label LabelInfo;

		/// <summary>
		/// Returns 0 when the session's class number is higher than the form's, 1 when access is
		/// allowed, and -1 when the session value is missing or not an integer or the lookup
		/// throws. For example, userclass 3 against a form class of 2 gives 0.
		/// </summary>
		private int CheckUserClass()
		{
			//
			try
			{
				//
				int iUserClass = int.Parse(Session["userclass"].ToString());
				//
				fclass = dclass.GetClassOfThisForm("110");
				//
				if (iUserClass > fclass) return 0;
				else
				{
					switch(iUserClass)
					{
						case 1:
						{
							break;
						}
						case 2:
						{    // operator
							// Class 2 users can still view, search and page, but they lose the
							// Save button.
							ButtonSave.Visible = false;
							break;
						}
						default:
							break;
					}
					return 1;
				}
			}
			catch(Exception ee)
			{
				//
				string strerr = ee.Message + ", StackTrace : " + ee.StackTrace;
				//
				return -1;
			}
			//
		}

		private void DoLanguage()
		{			
			LabelMainTitle.Text = lclass.displayLanguageXML("s7.VideoResolution.aspx.LabelMainTitle", language_value);

			ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
			ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
			//
			DataGrid1.Columns[0].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
			DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
			DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.HIGHRESOLUTION", language_value);
			//
			ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
		}

		/// <summary>
		/// CheckUserClass runs once for each check, so the class lookup can happen twice per
		/// request. The key handler attached at the end makes Enter in the search box post back as
		/// ButtonSearch and returns false, so the browser does not also submit the form.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			//
			if (CheckUserClass() == 0) 
			{
				// Response.Redirect(string) ends the response, so the second check and the rest of
				// the method run only when the first check did not redirect.
				Response.Redirect("FormClassError.aspx");
			}
			if (CheckUserClass() == -1) 
			{
				Response.Redirect("FormSessionClosed.aspx");
			}
			//
			language_value = Session["language"].ToString();
			// The texts and the grid are set only on first load. Postbacks rely on view state to
			// keep them.
			if (!this.IsPostBack)
			{			
				// modify language
				DoLanguage();

				// result 의 전체 갯수를 구한다.
				//
				BindGrid_Search("");
			}
			//
			TextBoxSearch.Attributes["onkeypress"] =
				" if( event.keyCode == 13 ){" +
				this.Page.ClientScript.GetPostBackEventReference(this.ButtonSearch, this.ButtonSearch.Text) +
				"; return false;}";
		}

		/// <summary>
		/// Counts every clientprofile row without joining userinf, binds key and flag, then
		/// overwrites cells 0 and 1 with the name and login looked up per key through dclass.
		/// </summary>
		private void BindGrid()
		{
			//
			NpgsqlConnection myConnection;
			NpgsqlCommand myCommand;
			int iResult;
			//
			try
			{
				//
				myConnection = new NpgsqlConnection(Global.global_DBServerIPAddress);
				//
				myConnection.Open();
				//
				myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM clientprofile", myConnection);
				// The COUNT(*) scalar is parsed through its string form into an int.
				iResult = int.Parse(myCommand.ExecuteScalar().ToString());
				//
				myConnection.Close();
				//
				DataGrid1.VirtualItemCount = iResult;
				// Both pagers receive the same total so that their page counts agree.
				PagingHelper1.VirtualItemCount = iResult;
				//
				string strconnection = Global.global_DBServerIPAddress;
				//
				string strsql = "SELECT client_key, video_high_quality FROM clientprofile ORDER BY client_key";
				//
				NpgsqlDataAdapter myDataAdapter = new NpgsqlDataAdapter(strsql, strconnection);
				//
				DataSet myDataSet = new DataSet();
				//
				myDataAdapter.Fill(myDataSet, "clientprofile");
				// 
				DataGrid1.DataSource = myDataSet;
				DataGrid1.DataBind();
				//
				for (int i = 0; i < DataGrid1.Items.Count; i++)
				{
					//
					string skey = DataGrid1.Items[i].Cells[0].Text;
					//
					if (skey == "1")
					{
						// Key "1" is shown as Admin and skips the dclass lookups.
						DataGrid1.Items[i].Cells[0].Text = "Admin";
						DataGrid1.Items[i].Cells[1].Text = "Admin";
					}
					else 
					{
						DataGrid1.Items[i].Cells[0].Text = dclass.GetUserNameFromKey(skey);
						DataGrid1.Items[i].Cells[1].Text = dclass.GetUserIDFromKey(skey);
					}
					//
				}
				//
			}
			catch (Exception eb)
			{
				//
				string strerr = eb.Message + ", StackTrace : " + eb.StackTrace;
				//
				LabelInfo.Text = lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value);
			}
		}

		/// <summary>
		/// Keeps the current search text so paging stays within the filtered set.
		/// </summary>
		protected void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			//
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			//
			BindGrid_Search(TextBoxSearch.Text);
		}

		protected void PagingHelper1_OnPageIndexChanged(object sender, PagingEventArgs e)
		{
			//
			DataGrid1.CurrentPageIndex = e.PageIndex;
			//
			BindGrid_Search(TextBoxSearch.Text);
		}

		/// <summary>
		/// Returns true only when the UPDATE affects at least one row. An unknown key (0 rows) or
		/// any exception returns false.
		/// </summary>
		public bool UpdateInformation(string client_key, bool cbvalue)
		{
			//
			bool bret = false;
			// Only the literal TRUE or FALSE is placed into the SQL text. The key is bound as a
			// parameter.
			string hqvalue = "FALSE";
			//
			if (cbvalue == true) hqvalue = "TRUE";
			//
			try
			{
				string strConnectString = Global.global_DBServerIPAddress;
				//
				NpgsqlConnection myConnection = new NpgsqlConnection(strConnectString);
				//
				myConnection.Open();
				//
				string strsql = "UPDATE clientprofile SET video_high_quality = '" + hqvalue + "' WHERE client_key = @client_key";
				//
				NpgsqlCommand myCommand = new NpgsqlCommand(strsql, myConnection);
				myCommand.Parameters.AddWithValue("@client_key", client_key);
				//
				int iResult = myCommand.ExecuteNonQuery(); 
				//
				myConnection.Close();
				//
				if (iResult > 0) 
				{
					bret = true;
				}
				//
			}
			catch (Exception e) 
			{
				//
				string strerr = e.Message + ", StackTrace : " + e.StackTrace;
				//
				return false;
				//
			}
			//
			return bret;
			//	
		}

		/// <summary>
		/// Each row is committed on its own. If row index 3 of 10 fails, rows 0–2 stay saved, 4–9
		/// are never attempted, and the failure message is shown.
		/// </summary>
		protected void ButtonSave_Click(object sender, System.EventArgs e)
		{
			//
			if (!Page.IsValid) return;
			//
			for (int i = 0; i < DataGrid1.Items.Count; i++)
			{
				//
				CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("CheckBoxResolution");
				//
				bool cbvalue = cb.Checked;
				//
				string client_key = DataGrid1.Items[i].Cells[3].Text;
				//
				if (UpdateInformation(client_key, cbvalue) == false)
				{
					//
					LabelInfo.Text = lclass.displayLanguageXML("common.FAILTOUPDATE", language_value);
					//
					return;
				}
				//
			}
			//
			LabelInfo.Text = lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value);
		}

		/// <summary>
		/// Reloading the page by redirect drops the postback state, so unsaved checkbox changes are
		/// thrown away and the grid is refilled from the database.
		/// </summary>
		protected void ButtonRestore_Click(object sender, System.EventArgs e)
		{
			//
			Response.Redirect("s7.VideoResolution.aspx");
		}

		/// <summary>
		/// Joins userinf to clientprofile, keeps only rows whose shared_flag is 'True' and skips
		/// user_key '1'. A non-empty search is matched case-insensitively as a substring of
		/// first_name or user_id. The count is run first to set the pagers' totals, then all
		/// matching rows are loaded.
		/// </summary>
		private void BindGrid_Search(string searchstring)
		{
			//
			NpgsqlConnection myConnection;
			NpgsqlCommand myCommand;
			int iResult;
			//
			try
			{
				//
				myConnection = new NpgsqlConnection(Global.global_DBServerIPAddress);
				//
				myConnection.Open();
				//
				if (searchstring.Length > 0)
				{
					//
					myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key"
						+ " WHERE (Upper(userinf.first_name) LIKE '%' || @search || '%' OR Upper(userinf.user_id) LIKE '%' || @search || '%')"
						+ " AND userinf.shared_flag = 'True' AND userinf.user_key <> '1'", myConnection);
					// The search text is uppercased to match the Upper() applied to the columns.
					myCommand.Parameters.AddWithValue("@search", searchstring.ToUpper());
					//
				}
				else myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key"
						 + " WHERE userinf.shared_flag = 'True' AND userinf.user_key <> '1'", myConnection);
				//
				iResult = int.Parse(myCommand.ExecuteScalar().ToString());
				//
				myConnection.Close();
				//
				DataGrid1.VirtualItemCount = iResult;
				// When the grid's page is ahead of the helper's, a search adopts the helper's page
				// and an empty search resets to page 0. For example, grid page 3 against helper
				// page 1 becomes 1 with a search and 0 without one.
				PagingHelper1.VirtualItemCount = iResult;
				//
				if (DataGrid1.CurrentPageIndex > PagingHelper1.CurrentPageIndex)
				{
					//
					if (searchstring.Length != 0) DataGrid1.CurrentPageIndex = PagingHelper1.CurrentPageIndex;
					else DataGrid1.CurrentPageIndex = 0;
				}
				//
				string strconnection = Global.global_DBServerIPAddress;
				//
				string strsql;
				// Rows are ordered by user_key and then first_name, so row positions, and so the
				// save order, stay stable across postbacks.
				if (searchstring.Length > 0)
					strsql = "SELECT clientprofile.client_key, userinf.user_key, userinf.first_name, userinf.user_id, clientprofile.video_high_quality"
						+ " FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key"
						+ " WHERE (Upper(userinf.first_name) LIKE '%' || @search || '%' OR Upper(userinf.user_id) LIKE '%' || @search || '%')"
						+ " AND userinf.shared_flag = 'True' AND userinf.user_key <> '1'"
						+ " ORDER BY userinf.user_key, userinf.first_name";
				else strsql = "SELECT clientprofile.client_key, userinf.user_key, userinf.first_name, userinf.user_id, clientprofile.video_high_quality"
						+ " FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key"
						+ " WHERE userinf.shared_flag = 'True' AND userinf.user_key <> '1'"
						+ " ORDER BY userinf.user_key, userinf.first_name";
				//
				NpgsqlDataAdapter myDataAdapter = new NpgsqlDataAdapter(strsql, strconnection);
				// The adapter's select command is separate from the count command, so the search
				// parameter has to be added again here.
				if (searchstring.Length > 0) myDataAdapter.SelectCommand.Parameters.AddWithValue("@search", searchstring.ToUpper());
				//
				DataSet myDataSet = new DataSet();
				//
				myDataAdapter.Fill(myDataSet, "userinf");
				// 
				DataGrid1.DataSource = myDataSet;
				// Clearing the label on success removes any earlier failure or success message.
				DataGrid1.DataBind();
				//
				LabelInfo.Text = "";
			}
			catch (Exception eb)
			{
				//
				string strerr = eb.Message + ", StackTrace : " + eb.StackTrace;
				//
				LabelInfo.Text = lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value);
			}
		}

		/// <summary>
		/// Resetting both pagers to 0 starts a new filter on its first page and keeps the grid from
		/// being ahead of the helper in BindGrid_Search.
		/// </summary>
		protected void ButtonSearch_Click(object sender, System.EventArgs e)
		{
			//
			DataGrid1.CurrentPageIndex = 0; PagingHelper1.CurrentPageIndex = 0;
			//
			BindGrid_Search(TextBoxSearch.Text);
		}
}
}
