/*
 * Lets an operator edit the web link settings stored in serverinf (title, URL and view type) and
 * manage the weblink_parameter rows shown in DataGrid1. Page_Load first compares the session user
 * class with the class dclass returns for this form and redirects on failure. On the first request
 * it localizes the captions, loads the settings and binds the grid. Save writes the text boxes
 * back to serverinf, Delete removes checked grid rows and reloads, and Edit and Add hand off to
 * m22_1.WebLink.aspx, Add only while fewer than ten parameters exist. Every query opens its own
 * connection from Global.global_DBServerIPAddress.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Npgsql;

namespace jalreren.Menu
{
	/// <summary>
	/// m22_WebLink에 대한 요약 설명입니다.
	/// </summary>
	public class m22_WebLink : System.Web.UI.Page
	{
		protected HtmlForm Form1;
		protected System.Web.UI.WebControls.Image Image1;
		protected Label LabelMainTitle;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected Button ButtonRestore;
		protected Button ButtonSave;
		protected Label LabelName;
		protected TextBox TextBoxName;
		protected Label LabelURL;
		protected TextBox TextBoxURL;
		protected Label LabelViewType;
		protected DropDownList DropDownListViewType;
		protected Button ButtonAdd;
		protected Button ButtonEdit;
		protected Button ButtonDelete;
		protected DataGrid DataGrid1;
		protected AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;

		/// <summary>
		/// Set from Session["language"] in Page_Load and passed to every displayLanguageXML call,
		/// so captions and messages follow the user's language.
		/// </summary>
		String language_value;
		globalClass gclass = new globalClass();
		languageClass lclass = new languageClass();
		dbClass dclass = new dbClass();
		/// <summary>
		/// Default required class; CheckUserClass replaces it with the value dclass returns for
		/// form "122" before comparing.
		/// </summary>
		int fclass = 5;		// Form-Level 지정

		// CheckUserClass
        //		Return-Value : 1 => OK
        //		Return-Value : 0 => Error!
        //		Return-Value : -1 => Session-Field is null ==> Closed FORM
        private int CheckUserClass()
		{
			// A missing Session["userclass"] makes ToString throw, and a non-numeric value makes
			// Int32.Parse throw; both reach the catch and give -1.
			try
			{
				// Session으로 부터 사용자 Class정보 획득
				int userclass = Int32.Parse(Session["userclass"].ToString());
				this.fclass = dclass.GetClassOfThisForm("122");
				// Lower numbers are allowed more: a user of class 3 against a form class of 4 gets
				// 1, while class 5 against 4 gets 0.
				if (userclass <= this.fclass)
				{
					// Switch statement
					switch(userclass)
					{
						case 1:   // 대표 운영자
							break;
						case 2:   // PBX 운영자
							break;
						case 3:   // 부서 운영자
							break;
						case 4:   // 일반사용자
							break;
						case 5:
							break;
						default:
							break;
					}					
				}
				else
				{
					return 0;
				}
			}
			catch (Exception ex)
			{
				string debug = ex.Message + ", StackTrace : " + ex.StackTrace;
				// Error(Session 정보 없음)
				return -1;
			}
			// Session OK!
			return 1;
		}

		
		private void displayLabelInfo(String msg)
		{
			this.gclass.Alert(this, msg);
		}

		/// <summary>
		/// It indexes DataGrid1.Columns[1] and [3] and DropDownListViewType.Items[0] and [1], so
		/// the markup must declare at least that many of each or this throws.
		/// </summary>
		private void DoLanguage()
		{
		    this.LabelMainTitle.Text = this.lclass.displayLanguageXML("m22.WebLink.aspx.LabelMainTitle", this.language_value);
            this.ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", this.language_value);
            this.ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", this.language_value);
			this.ButtonAdd.Text = lclass.displayLanguageXML("common.ADD", this.language_value);
			this.ButtonEdit.Text = lclass.displayLanguageXML("common.EDIT", this.language_value);
			this.ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE", this.language_value);
		    this.LabelName.Text = this.lclass.displayLanguageXML("m22.WebLink.aspx.Subject", this.language_value);
			this.LabelURL.Text = this.lclass.displayLanguageXML("m22.WebLink.aspx.URL", this.language_value);
			this.DataGrid1.Columns[1].HeaderText = this.lclass.displayLanguageXML("header.PARAMNAME", this.language_value);
			this.DataGrid1.Columns[3].HeaderText = this.lclass.displayLanguageXML("header.PARAMTYPE", this.language_value);
			this.LabelViewType.Text = this.lclass.displayLanguageXML("m22.WebLink.aspx.ViewType", this.language_value);
			this.DropDownListViewType.Items[0].Text = this.lclass.displayLanguageXML("m22.WebLink.aspx.Toolbar", this.language_value);
			this.DropDownListViewType.Items[1].Text = this.lclass.displayLanguageXML("m22.WebLink.aspx.Tab", this.language_value);
			// The delete confirmation reuses the text key of the shared phonebook page.
			this.ConfirmButtonExtenderDelete.ConfirmText = this.lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", this.language_value);
		}
        
        private void ClearInformation()
        {
			this.TextBoxName.Text = "";
			this.TextBoxURL.Text = "";
        }

        /// <summary>
        /// Loads the stored title, URL and view type into the form and returns true only when at
        /// least one row was read. Every failure, including a view type that is not a valid item
        /// index, is caught and returns false.
        /// </summary>
        public Boolean DisplayInformation()
        {
			Boolean retBool = false;
			NpgsqlConnection Conn = null;

			try
			{
				string connString = Global.global_DBServerIPAddress;		// xml에 기록된 DB IP 주소값
				Conn = new NpgsqlConnection(connString);
				Conn.Open();
				
				string selectCommandText = "SELECT weblink_title,weblink_url,weblink_view_type FROM serverinf";
                NpgsqlCommand selectComm = new NpgsqlCommand(selectCommandText, Conn);

				NpgsqlDataReader nameReader = selectComm.ExecuteReader();
				if (nameReader.HasRows == true)
				{
                    this.ClearInformation();
					// If serverinf holds several rows, each one overwrites the fields, so the last
					// row read is what the form shows.
					while (nameReader.Read())
					{

						this.TextBoxName.Text = nameReader.GetString(0);
						this.TextBoxURL.Text = nameReader.GetString(1);
						// The stored integer is used directly as the item position, so 0 selects
						// the first item and 1 the second.
						this.DropDownListViewType.SelectedIndex = nameReader.GetInt32(2);
					}
					nameReader.Close();
					Conn.Close();

					retBool = true;
				}
				else
				{
					nameReader.Close();
					Conn.Close();

					return false;
				}
			}
			catch(Exception ex)
			{
				string debug = ex.Message + ", StackTrace : " + ex.StackTrace;
				return false;
			}
			finally
			{
				// Runs on every path, including the early return and the catch, so the connection
				// is closed even when reading fails.
				if (Conn != null)
					Conn.Close();
			}

            return retBool;
        }


		/// <summary>
		/// Sets a row's category label from its type value: 1 through 9 each pick a language key,
		/// any other number leaves the label as bound, and a non-numeric value throws
		/// FormatException, which BindGrid catches.
		/// </summary>
		private void ChangeDropDownListLanguage_(DropDownList ddl, Label lbl)
		{
			switch(Int32.Parse(ddl.SelectedValue))
			{
                case 1:
					lbl.Text = this.lclass.displayLanguageXML("m22.WebLink.aspx.Label1", language_value);
					break;
				case 2:
					lbl.Text = this.lclass.displayLanguageXML("header.LOGINID", language_value);
					break;
				case 3:
					lbl.Text = this.lclass.displayLanguageXML("header.FIRSTNAME", language_value);
					break;
				case 4:
					lbl.Text = this.lclass.displayLanguageXML("header.NICKNAME", language_value);
					break;
				case 5:
					lbl.Text = this.lclass.displayLanguageXML("header.DESKTOPPHONE", language_value);
					break;
				case 6:
					lbl.Text = this.lclass.displayLanguageXML("header.CELLPHONE", language_value);
					break;
				case 7:
					lbl.Text = this.lclass.displayLanguageXML("header.EMAIL", language_value);
					break;
				case 8:
					lbl.Text = this.lclass.displayLanguageXML("header.OFFICENAME", language_value);
					break;
				case 9:
					lbl.Text = this.lclass.displayLanguageXML("header.DEPARTMENT", language_value);
					break;
			}
		}

		private void BindGrid()
		{
			try
			{
				string connStr = Global.global_DBServerIPAddress;//xml에 기록된 DB IP 주소값
				// Rows come in sequence_no order, which becomes the display order of the grid.
				string ssql = "SELECT param_name,param_value FROM weblink_parameter ORDER BY sequence_no;";
				// The adapter opens and closes its own connection from the connection string
				// during Fill.
				NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(ssql, connStr);
				DataSet ds = new DataSet();
				adapter.Fill(ds, "weblink_parameter");
				
				this.DataGrid1.DataSource = ds;
				this.DataGrid1.DataBind();
			
				for (int i = 0; i < this.DataGrid1.Items.Count; i++)
				{
					DropDownList ddl = (DropDownList)DataGrid1.Items[i].FindControl("DropDownList1");
					// The client-side handler puts the selection back to the bound index whenever
					// it changes, so the type cannot be changed in this grid; a row bound at index
					// 2 gets selectedIndex='2'.
					ddl.Attributes.Add("onChange", "javascript:this.selectedIndex='" + ddl.SelectedIndex.ToString() + "';");
					Label lbl = (Label)DataGrid1.Items[i].FindControl("LabelCategory");
					ChangeDropDownListLanguage_(ddl, lbl);
				}
			}
			catch(Exception ex)
			{
				string debug = ex.Message + ", StackTrace : " + ex.StackTrace;
				// DB정보 획득 실패
						
				this.displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
			}
		}
	    
		//*****************************************
		// 폼 로드할때의 OnLoad 이벤트 처리기
		//*****************************************
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 로딩후 폼클래스 보안 체크
			if (CheckUserClass() == 0)
			{
				// 사용자 Class보안 위반
				Response.Redirect("FormClassError.aspx");
			}
			// 로딩후 폼클래스 보안 체크
			else if (CheckUserClass() == -1)
			{
				// Session 종료->로그인 폼으로 이동
				Response.Redirect("FormSessionClosed.aspx");
			}
			else
			{			
				// Set on every request, postbacks included, because the button handlers also need
				// it for their messages.
				language_value = Session["language"].ToString();

				// Initial values load only on the first request; on postback the controls keep
				// what the user entered.
				if (!this.Page.IsPostBack)
				{
					this.DoLanguage();
					this.DisplayInformation();
					this.BindGrid();
				}
			}
		}

		protected void ButtonRestore_Click(object sender, System.EventArgs e)
		{
			// Reloading the page discards unsaved edits and rereads the database.
			Response.Redirect("m22.WebLink.aspx");
		}
	
		private Boolean UpdateAllInformation()
		{
			Boolean returnBool = false;

			try
			{
				string connString = Global.global_DBServerIPAddress;		// xml에 기록된 DB IP 주소값
				NpgsqlConnection Conn = new NpgsqlConnection(connString);
				Conn.Open();
				
				// With no WHERE clause, every row in serverinf gets the same three values, which
				// matches DisplayInformation reading them all.
				string updateCommandText = "UPDATE serverinf SET weblink_view_type = @viewtype, weblink_title = @title, weblink_url = @url;";
				NpgsqlCommand updateComm = new NpgsqlCommand(updateCommandText, Conn);
				// A non-numeric selected value throws here and makes the method return false.
				updateComm.Parameters.Add(new NpgsqlParameter("@viewtype", Int32.Parse(DropDownListViewType.SelectedValue)));
				updateComm.Parameters.Add(new NpgsqlParameter("@title", TextBoxName.Text));
				updateComm.Parameters.Add(new NpgsqlParameter("@url", TextBoxURL.Text));
				int result1 = updateComm.ExecuteNonQuery();
				Conn.Close();

				// Zero affected rows, as when serverinf is empty, counts as failure.
				if (result1 > 0)
					returnBool = true;
			}
			catch(Exception ex)
			{
				string debug = ex.Message + ", StackTrace : " + ex.StackTrace;
				return false;
			}
			return returnBool;
		}

		protected void ButtonSave_Click(object sender, System.EventArgs e)
		{
			// Stops when any validator on the page failed.
			if(!this.Page.IsValid) return;
			// Trimmed values are written back to the text boxes so the form shows exactly what is
			// stored.
			this.TextBoxName.Text = this.TextBoxName.Text.Trim();
			this.TextBoxURL.Text = this.TextBoxURL.Text.Trim();
			if (!this.UpdateAllInformation())
			{
				this.displayLabelInfo(this.lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
				return;
			}
			else
			{
				this.displayLabelInfo(this.lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));		
			}
		}
		
		public Boolean DeleteParam(string param_name)
		{
			Boolean returnBool = false;

			try
			{
				string connString = Global.global_DBServerIPAddress;		// xml에 기록된 DB IP 주소값
				NpgsqlConnection Conn = new NpgsqlConnection(connString);
				Conn.Open();
				
				string deleteCommandText = "DELETE FROM weblink_parameter WHERE param_name = @name";
				NpgsqlCommand deleteComm = new NpgsqlCommand(deleteCommandText, Conn);
				// A null name is sent as an empty string; the result is true only when at least
				// one row had that name.
				deleteComm.Parameters.Add(new NpgsqlParameter("@name", param_name ?? ""));
				int result1 = deleteComm.ExecuteNonQuery();
				Conn.Close();

				if (result1 > 0)
					returnBool = true;
			}
			catch(Exception ex)
			{
				string debug = ex.Message + ", StackTrace : " + ex.StackTrace;
				return false;
			}
			return returnBool;
		}
		
		protected void ButtonDelete_Click(object sender, System.EventArgs e)
		{
			// Each checked row is deleted by the name in cell 1; a failed delete shows a message,
			// and the loop goes on with the remaining rows.
			for (int i = 0; i < this.DataGrid1.Items.Count; i++)
			{
				//선택된 항목만 삭제한후 다시 데이터그리트 설정을 한다.
				CheckBox myCheckBox = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
		
				if (myCheckBox.Checked == true)
				{
					string param_name = this.DataGrid1.Items[i].Cells[1].Text;

					if (!this.DeleteParam(param_name))
					{
						this.displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value));
					}
				}
				
			}
			// Reloading rebinds the grid from the database so deleted rows disappear.
			Response.Redirect("m22.WebLink.aspx");
		}

		protected void ButtonEdit_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < this.DataGrid1.Items.Count; i++)
			{
				CheckBox myCheckBox = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
				
				// Only the first checked row is edited; Response.Redirect ends the request, so
				// later checked rows are ignored.
				if (myCheckBox.Checked == true)
				{
					string param_name = this.DataGrid1.Items[i].Cells[1].Text;

					// type=0 opens the edit page for an existing parameter, while ButtonAdd_Click
					// sends type=1 with an empty name.
					Response.Redirect("m22_1.WebLink.aspx?param_name=" + param_name + "&type=0");
					break;
				}
			}
		}

		private Int32 checkParameterCount()
		{
			NpgsqlConnection Conn = new NpgsqlConnection(Global.global_DBServerIPAddress);
			Conn.Open();

			NpgsqlCommand count = new NpgsqlCommand("SELECT COUNT(*) FROM weblink_parameter", Conn);
			// COUNT(*) always returns one row, so ExecuteScalar yields a value to parse.
			Int32 cnt = Int32.Parse(count.ExecuteScalar().ToString());

			Conn.Close();

			return cnt;
		}

		protected void ButtonAdd_Click(object sender, System.EventArgs e)
		{
			// At most ten parameters are allowed: with 10 rows stored the error is shown, with 9
			// the add page opens.
			if (this.checkParameterCount() >= 10)
				this.displayLabelInfo(this.lclass.displayLanguageXML("m22.WebLink.aspx.Error1", language_value));
			else
				Response.Redirect("m22_1.WebLink.aspx?param_name=&type=1");
		}
	}
}
