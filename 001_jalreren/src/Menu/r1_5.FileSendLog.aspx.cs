/*
 * Shows file-send history from recent_filesend_history in a paged grid. Rows are filtered by an
 * inclusive date range and, optionally, by a name substring. Page_Load gates access through
 * CheckUserClass and, on the first request, fills captions, sets both dates to today and binds
 * with no name filter. Every button, radio and paging event ends in BindGrid_Search, which
 * validates the dates, counts matching rows to size the grid and pager, then fills the grid and
 * reformats each row's controls. The grid and the paging helper each keep a page index, so
 * handlers set CurrentPageIndex before rebinding.
 */
using System;
using System.Configuration.Assemblies;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Diagnostics;
using Npgsql;

namespace jalreren.Menu
{
	/// <summary>
	/// Summary description for r1_5_FileSendLog.
	/// </summary>
	public class r1_5_FileSendLog : Page
	{
		/// <summary>
		/// Starts at 2, but each access check replaces it with the value read for form 305.
		/// </summary>
		int fclass = 2;
		languageClass lclass = new languageClass(); 
		dbClass dclass = new dbClass();
		globalClass gclass = new globalClass();

		private string language_value;

		protected HtmlHead Head1;
		protected HtmlForm form1;
		protected Image Image1;
		protected Label LabelMainTitle;
		protected Label LabelInputDate;
		protected TextBox TextBoxInputDate;
		protected Label LabelEndDate;
		protected TextBox TextBoxEndDate;
		protected Button ButtonQuery;
		protected RadioButton RadioButtonAllUser;
		protected RadioButton RadioButtonSelectUser;
		protected TextBox TextBoxUser;
		protected Button ButtonSearch;
		protected DataGrid DataGrid1;
		protected TaeyoNetLib.PagingHelper PagingHelper1;
		protected Label LabelInfo;

		/// <summary>
		/// Messages go to gclass.Alert, not to LabelInfo, which BindGrid_Search only clears.
		/// </summary>
		private void displayLabelInfo(string msg)
		{
			gclass.Alert(this, msg);
		}

		/// <summary>
		/// Returns 1 when the session's class may open form 305 and 0 when it may not. Returns -1
		/// when reading either class throws, for example when the session has no userclass.
		/// Example: a form class of 2 admits user classes 0, 1 and 2, and class 3 gets 0. The
		/// switch cases do nothing, so every admitted class gets 1.
		/// </summary>
		private int CheckUserClass()
		{      
			try
			{
				int userclass = int.Parse(Session["userclass"].ToString());//로그인시 설정된 클라스를 가져옴.
				fclass = dclass.GetClassOfThisForm("305"); //몇 클라스이하에서 접근 가능한지를 가져옴.

				//사용자의 class가 form class보다 같거나 낮아도 접근가능함.
				//숫자가 낮을수록 높은 class임.
				//최상위 class값은 0, 최하위 class값은 4임.
				if(fclass >= userclass)
				{
					switch(userclass)
					{
						case 0: //고객사 최상위 관리자, 일반사용자
							break;
						case 1: //대표 관리자
							break;
						case 2: //상위체계 관리자
							break;

					}
					return 1;
				}
				else
					return 0;
			}
			catch(Exception ex)
			{
				string estr;
				estr = ex.Message + ", StackTrace : " + ex.StackTrace;
				return -1;//유저정보가 세션값에 없음, 세션이 닫혔음을 의미함.
			} 
		}

		private void DoLanguage()
		{
			LabelMainTitle.Text = lclass.displayLanguageXML("r1_5.FileSendLog.aspx.LabelMainTitle", language_value);
			RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
			RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
			ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
			LabelInputDate.Text = lclass.displayLanguageXML("common.START_DATE", language_value);
			ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
			// Column indexes must match the grid's declared column order; column 0 keeps whatever
			// header it already has.
			DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.SENDER", language_value);
			DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.RECEIVER", language_value);
			DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.FILENAME", language_value);
			DataGrid1.Columns[4].HeaderText = lclass.displayLanguageXML("header.FILESIZE", language_value);
			DataGrid1.Columns[5].HeaderText = lclass.displayLanguageXML("header.FILESIZE", language_value);
			DataGrid1.Columns[6].HeaderText = lclass.displayLanguageXML("header.DATENTIME", language_value);
			DataGrid1.Columns[7].HeaderText = lclass.displayLanguageXML("header.RESULT", language_value);
			LabelEndDate.Text = lclass.displayLanguageXML("common.END_DATE", language_value);
		}
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			//클라이언트의 class확인하여 접근가능한 class인지 확인
			if(CheckUserClass()==0)
			{
				Response.Redirect("FormClassError.aspx");
			}
			else if(CheckUserClass()==-1)
			{
				Response.Redirect("FormSessionClosed.aspx");
			}
			else
			{
				// Reached only when the access check returns 1.
				language_value = Session["language"].ToString();

				// Captions, default dates and the first bind happen only on the first request;
				// postbacks keep view state and rebind through the event handlers.
				if(!Page.IsPostBack)
				{
					DoLanguage();
					//display today datetime
					TextBoxInputDate.Text = DateTime.Today.ToString("yyyy-MM-dd");
					TextBoxEndDate.Text = DateTime.Today.ToString("yyyy-MM-dd");
					// An empty string means no name filter, so the first view lists every sender
					// and receiver for today.
					BindGrid_Search("");
								
				}	
				// Set on every load. Pressing Enter (key code 13) in the user box posts back as a
				// ButtonSearch click, and returning false stops the browser from submitting the
				// form on its own.
				this.TextBoxUser.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + Page.ClientScript.GetPostBackEventReference(this.ButtonSearch, ButtonSearch.Text) + "; return false;}";

			}
		}
		
		//검색기능 searchstring을 우선 체크함.
		private void BindGrid_Search(string searchstring)
		{
			// Each failed check hides the grid and pager and returns before any database call. The
			// order is: both dates present, start date parses, end date parses, then the range
			// check in gclass.
			LabelInfo.Text = "";
			DataGrid1.Visible = true;
			PagingHelper1.Visible = true;

			if (TextBoxInputDate.Text == "" || TextBoxEndDate.Text == "")
			{
				displayLabelInfo(lclass.displayLanguageXML("error.DATEMISSING", language_value));
				DataGrid1.Visible = false;
				PagingHelper1.Visible = false;

				return;
			}

			LabelInfo.Text = "";
			DataGrid1.Visible = true;
			PagingHelper1.Visible = true;

			try
			{
				// Used only to test parsing; the query later receives the typed text, not the
				// parsed value.
				Convert.ToDateTime(TextBoxInputDate.Text);
			}
			catch
			{
				displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
				DataGrid1.Visible = false;
				PagingHelper1.Visible = false;
				return;
			}

			try
			{
				Convert.ToDateTime(TextBoxEndDate.Text);
			}
			catch
			{
				displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
				DataGrid1.Visible = false;
				PagingHelper1.Visible = false;
				return;
			}

			// When gclass rejects the pair of dates, the message keyed DATE_OUTOFRANGE_30DAYS is
			// shown and nothing is queried.
			if (gclass.returnValidofDifferenceTwoDate(TextBoxInputDate.Text, TextBoxEndDate.Text) == false)
			{
				displayLabelInfo(lclass.displayLanguageXML("error.DATE_OUTOFRANGE_30DAYS", language_value));
				DataGrid1.Visible = false;
				PagingHelper1.Visible = false;
				return;
			}

			try
			{
				NpgsqlConnection conn = new NpgsqlConnection(Global.global_DBServerIPAddress);
				conn.Open();
			
				NpgsqlCommand count = null;
				// With a search string, the count and the select both keep rows whose uppercased
				// user_name or peer_name contains it. For example, "kim" becomes "%KIM%" and
				// matches regardless of case.
				if(searchstring.Length > 0)
				{
					count = new NpgsqlCommand("SELECT COUNT(*) FROM recent_filesend_history"
						+ " WHERE (dateinf::date >= @startdate::date"
						+ " AND dateinf::date <= @enddate::date)"
						+ " AND (Upper(user_name) LIKE @search"
						+ " OR Upper(peer_name) LIKE @search)", conn);
					count.Parameters.AddWithValue("search", "%" + searchstring.ToUpper() + "%");
				}
				else
				{
					count = new NpgsqlCommand("SELECT COUNT(*) FROM recent_filesend_history"
						+ " WHERE (dateinf::date >= @startdate::date"
						+ " AND dateinf::date <= @enddate::date) ", conn);
				}
				// Both bounds are cast to date in SQL and compared inclusively, so equal start and
				// end dates select exactly one day.
				count.Parameters.AddWithValue("startdate", TextBoxInputDate.Text);
				count.Parameters.AddWithValue("enddate", TextBoxEndDate.Text);
				int count2 = int.Parse(count.ExecuteScalar().ToString());
				conn.Close();
				// The count sizes both the grid and the paging helper before any rows are bound. A
				// count of zero shows the no-data message and hides both controls.
				DataGrid1.VirtualItemCount = count2;
				PagingHelper1.VirtualItemCount = count2;

				if (count2 == 0)
				{
					displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
					DataGrid1.Visible = false;
					PagingHelper1.Visible = false;
				}
				else
				{
					DataGrid1.Visible = true;
					PagingHelper1.Visible = true;
				}

				// Pulls the grid back when its index is ahead of the pager's. With a search string
				// it takes the pager's index; otherwise it restarts at 0. Example: grid on 3 and
				// pager on 1 gives 1 when searching and 0 when not.
				if (DataGrid1.CurrentPageIndex > PagingHelper1.CurrentPageIndex )
				{
					if (searchstring.Length != 0)
					{
						DataGrid1.CurrentPageIndex = PagingHelper1.CurrentPageIndex;
					}
					else
					{
						DataGrid1.CurrentPageIndex = 0;
					}
				}

				// The adapter opens its own connection from the same connection string, separate
				// from the one used for the count.
				string selectstr = Global.global_DBServerIPAddress;
				string queryString;
			
				// DESC applies only to timeinf, so days run oldest first while times within a day
				// run newest first.
				if (searchstring.Length > 0)
				{
					queryString = "SELECT * FROM recent_filesend_history"//가장 많은 수량을 가진 테이블을 조회 주체로 함.
						+ " WHERE (dateinf::date >= @startdate::date"
						+ " AND dateinf::date <= @enddate::date)"
						+ " AND (Upper(user_name) LIKE @search"
						+ " OR Upper(peer_name) LIKE @search)"
						+ "ORDER BY dateinf, timeinf DESC";
				}
				else
				{
					queryString = "SELECT * FROM recent_filesend_history"//가장 많은 수량을 가진 테이블을 조회 주체로 함.
						+ " WHERE (dateinf::date >= @startdate::date"
						+ " AND dateinf::date <= @enddate::date) "
						+ " ORDER BY dateinf, timeinf DESC";
				}
				

				NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(queryString,selectstr);
				adapter.SelectCommand.Parameters.AddWithValue("startdate", TextBoxInputDate.Text);
				adapter.SelectCommand.Parameters.AddWithValue("enddate", TextBoxEndDate.Text);
				// The search parameter is added only when the query text contains @search,
				// matching the branch chosen above.
				if (searchstring.Length > 0)
				{
					adapter.SelectCommand.Parameters.AddWithValue("search", "%" + searchstring.ToUpper() + "%");
				}
				DataSet ds = new DataSet();
				adapter.Fill(ds,"recent_filesend_history");
				//부모 클라의 항목을 바운드함.
				DataGrid1.DataSource = ds;
				DataGrid1.DataBind();
				// Runs after DataBind, over the items now in the grid, to adjust controls created
				// by the item template.
				for(int i=0; i<DataGrid1.Items.Count; i++)
				{
					DropDownList result = (DropDownList) DataGrid1.Items[i].FindControl("DropDownListResult");
					// Writes the bound index into onChange, so any change in the browser snaps
					// back and the list works as a read-only display.
					result.Attributes.Add("onChange", "javascript:this.selectedIndex='" + result.SelectedIndex.ToString() + "';");

					Label size = (Label) DataGrid1.Items[i].FindControl("Label_FileSize");
					// The label must hold a whole number within int range; any other text throws
					// here and ends the loop in the catch below.
					int byte_count = int.Parse(size.Text);

					// Counts above 1 take the plural unit text, and 0 or 1 the singular. The #,###
					// pattern groups thousands, so 1234567 becomes "1,234,567", and 0 formats as
					// an empty number.
					if( byte_count > 1 )
						size.Text = string.Format("{0:#,###}",Convert.ToInt64(size.Text)) + " " + lclass.displayLanguageXML("common.BYTES", language_value);
					else
						size.Text = string.Format("{0:#,###}",Convert.ToInt64(size.Text)) + " " + lclass.displayLanguageXML("common.BYTE", language_value);

				}

			}
			catch(Exception ex)
			{
				string estr;
				estr = ex.Message + ", StackTrace : " + ex.StackTrace;
			}
		}

		/// <summary>
		/// Only enables the name box and search button; the grid is not rebound until a search
		/// runs.
		/// </summary>
		protected void RadioButtonSelectUser_CheckedChanged(object sender, System.EventArgs e)
		{
			TextBoxUser.Enabled = true;
			ButtonSearch.Enabled = true;

		}

		/// <summary>
		/// Clearing the box before binding removes the name filter, so the grid shows every user
		/// for the chosen dates.
		/// </summary>
		protected void RadioButtonAllUser_CheckedChanged(object sender, System.EventArgs e)
		{
			TextBoxUser.Text = "";
			TextBoxUser.Enabled = false;
			ButtonSearch.Enabled = false;
			BindGrid_Search(TextBoxUser.Text);

		}

		/// <summary>
		/// Both paging sources store the new index in the grid and rebind with the current box
		/// text, so the name filter persists across pages.
		/// </summary>
		protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindGrid_Search(TextBoxUser.Text);
		}

		protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.PageIndex;
			BindGrid_Search(TextBoxUser.Text);
		}

		/// <summary>
		/// Reloads the page without a postback, so the dates return to today and the filter is
		/// dropped.
		/// </summary>
		protected void ButtonRefresh_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("r1_5.FileSendLog.aspx");
		}

		/// <summary>
		/// Query and Search both restart at page 0 and use whatever is in the user box, so Query
		/// also applies a name filter when text is present.
		/// </summary>
		protected void ButtonQuery_Click(object sender, System.EventArgs e)
		{
			DataGrid1.CurrentPageIndex = 0;
			PagingHelper1.CurrentPageIndex = 0;
			BindGrid_Search(TextBoxUser.Text);
		}

		protected void ButtonSearch_Click(object sender, System.EventArgs e)
		{
			DataGrid1.CurrentPageIndex = 0;
			PagingHelper1.CurrentPageIndex = 0;
			BindGrid_Search(TextBoxUser.Text);
		}

		protected void RadioButtonAll_CheckedChanged(object sender, System.EventArgs e)
		{
			BindGrid_Search(TextBoxUser.Text);
		}
	}
}
