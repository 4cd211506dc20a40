/*
 * Manages membership of an administrator group. DataGrid1 lists users whose clientprofile.category
 * is '2', each with an admin-level drop-down, and the add panel's DataGrid2 lists category '1'
 * users, optionally filtered by part of user_id. Adding sets a user's category to '2', deleting
 * sets it back to '1' with admin_level '10', and saving writes each row's chosen level. Every
 * change is a parameterised UPDATE on clientprofile keyed by the client_key taken from grid column
 * 3. Page_Load checks the session's user class first and redirects when that check fails; on the
 * first request it localises the page and binds DataGrid1, and paging events later rebind through
 * BindGrid or BindGrid2.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TaeyoNetLib;

namespace jalreren
{
	public class m14_AdminGroup : System.Web.UI.Page
	{
		//최상위 Control
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label LabelMainTitle;
		protected System.Web.UI.WebControls.Button ButtonAdd;
		protected System.Web.UI.WebControls.Button ButtonDelete;
		protected System.Web.UI.WebControls.Button ButtonSave;
		protected System.Web.UI.WebControls.Button ButtonRestore;
		protected System.Web.UI.WebControls.Button ButtonSelectUser;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Panel PanelAdd;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		protected TaeyoNetLib.PagingHelper PagingHelper2;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.TextBox TextBoxSearch;
		protected System.Web.UI.WebControls.Button ButtonSearch;
		protected System.Web.UI.WebControls.Button ButtonPanelAdd_Add;
		protected System.Web.UI.WebControls.Button ButtonPanelAdd_Clear;
		protected System.Web.UI.WebControls.Button ButtonPanelAdd_Cancel;
		protected System.Web.UI.WebControls.Label LabelAddAndEditPanelInfo;
		protected TaeyoNetLib.PagingHelper PagingHelper1;
		protected System.Web.UI.WebControls.Label LabelInfo;
		protected AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;
		protected System.Web.UI.WebControls.LinkButton btnClose;
		protected System.Web.UI.WebControls.Label Labela1;
		protected System.Web.UI.WebControls.Label Labela2;
		protected System.Web.UI.WebControls.Panel PanelConfirm;
		protected System.Web.UI.WebControls.Label LabelConfirm;
		protected System.Web.UI.WebControls.Panel Panel4;
		protected System.Web.UI.WebControls.Button ButtonConfirmOK;
		protected System.Web.UI.WebControls.Button ButtonConfirmCancel;
		protected System.Web.UI.WebControls.Panel PanelSelectUser;

		/// <summary>
		/// Set from Session["language"] on every Page_Load before any handler runs, and passed to
		/// each displayLanguageXML lookup for labels and alert texts.
		/// </summary>
		string language_value;

		//Declare Class
		languageClass lclass = new languageClass();
		dbClass dclass = new dbClass();
		globalClass gclass = new globalClass();

		//Declare global Variable
		int fclass = 1;

		//displayLabelInfo - LabelInfo에 메시지 보여주기
		private void displayLabelInfo(string msg)
		{
			// Shows msg through gclass.Alert on this page. LabelInfo itself is not written here.
			gclass.Alert(this, msg);
		}

		//DoLanguage
		private void DoLanguage()
		{
			// Texts are looked up by key for the current language. Several controls reuse keys
			// belonging to the m2.SharedPhonebook page or the common set.
			LabelMainTitle.Text = lclass.displayLanguageXML("m14.AdminGroup.aspx.LabelMainTitle", this.language_value);

			ButtonAdd.Text		= lclass.displayLanguageXML("common.ADD", this.language_value);
			ButtonDelete.Text	= lclass.displayLanguageXML("common.DELETE", this.language_value);
			ButtonSave.Text		= lclass.displayLanguageXML("common.SAVE", this.language_value);
			ButtonRestore.Text	= lclass.displayLanguageXML("common.RESTORE", this.language_value);

			//Panel AddAndEdit
			ButtonPanelAdd_Add.Text		= lclass.displayLanguageXML("common.ADD", this.language_value);
			ButtonPanelAdd_Clear.Text	= lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonPanelAdd_Clear", this.language_value);
			ButtonPanelAdd_Cancel.Text  = lclass.displayLanguageXML("common.CANCEL", this.language_value);

			//Panel Confirm
			ButtonConfirmOK.Text     = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonConfirmOK", this.language_value);
			ButtonConfirmCancel.Text = lclass.displayLanguageXML("common.CANCEL", this.language_value);
			LabelConfirm.Text		= lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", this.language_value);
			//DataGrid1
			DataGrid1.Columns[1].HeaderText		= lclass.displayLanguageXML("header.ADMINGROUPMEMBER", this.language_value);
			DataGrid1.Columns[2].HeaderText		= lclass.displayLanguageXML("header.ADMINLEVEL"      , this.language_value);
			//DataGrid2
			DataGrid2.Columns[1].HeaderText		= lclass.displayLanguageXML("header.LOGINID"      , this.language_value);
			DataGrid2.Columns[2].HeaderText		= lclass.displayLanguageXML("header.ADMINLEVEL"      , this.language_value);
			//Search
			this.ButtonSearch.Text    = lclass.displayLanguageXML("common.SEARCHUSERID", this.language_value);
	
			ConfirmButtonExtenderDelete.ConfirmText    = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", this.language_value);
		}

		//BindGrid
		private void BindGrid()
		{
			try
			{
				//Get TotalCount
				Npgsql.NpgsqlConnection myConnection = new Npgsql.NpgsqlConnection(Global.global_DBServerIPAddress);
				myConnection.Open();
				// The count uses the same join and filter as the data query below, so the totals
				// given to the grid and pager match the rows bound. The 'administrator' account is
				// left out of both queries.
				Npgsql.NpgsqlCommand myCommand = new Npgsql.NpgsqlCommand("SELECT COUNT(*) FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key WHERE clientprofile.category = '2' AND userinf.user_id <> 'administrator' ", myConnection);
				int totalcount = int.Parse(myCommand.ExecuteScalar().ToString()); 
				myConnection.Close();

				DataGrid1.VirtualItemCount=totalcount;
				// DataGrid1 and PagingHelper1 get the same total so that their page counts agree.
				PagingHelper1.VirtualItemCount = totalcount;
				// When the group has no members, the grid is hidden and a localised no-data alert
				// is shown instead.
				if(totalcount == 0)
				{
					displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", this.language_value));
					DataGrid1.Visible=false;
				}
				else
				{
					DataGrid1.Visible=true;
				}

				string constring = Global.global_DBServerIPAddress;
				string SQL = "SELECT userinf.user_id, clientprofile.admin_level, clientprofile.client_key FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key WHERE clientprofile.category = '2' AND userinf.user_id <> 'administrator' ORDER BY userinf.user_id";

				// Every matching row, ordered by user_id, is loaded into table "userinf" of a new
				// DataSet, which then becomes the grid's data source.
				Npgsql.NpgsqlDataAdapter da= new Npgsql.NpgsqlDataAdapter(SQL,constring);
				DataSet ds= new DataSet();
				da.Fill(ds,"userinf");
	
				DataGrid1.DataSource=ds;
				DataGrid1.DataBind();
			}
			catch(Exception ep)
			{
				string errStr = ep.Message + ", StackTrace : " + ep.StackTrace;
				// Any failure (connection, count parse or fill) ends in one localised failure
				// alert. The exception text is kept only in a local variable.
				displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", this.language_value));
			}
		}

		//BindGrid2
		private void BindGrid2(string searchstring)
		{
			try
			{
				string constring = Global.global_DBServerIPAddress;
				string SQL;
				string SQLCOUNT;

				// An empty search string selects the unfiltered queries. Otherwise @search keeps
				// user IDs containing the text regardless of case; for example "kim" is sent as
				// "%KIM%" and compared with Upper(user_id).
				if(searchstring=="")
				{
					SQL = "SELECT userinf.user_id, clientprofile.admin_level, clientprofile.client_key FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key WHERE userinf.user_id <> '' AND userinf.user_id <> 'administrator' AND clientprofile.category = '1' ORDER BY userinf.user_id";
					SQLCOUNT = "SELECT COUNT(*) FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key WHERE userinf.user_id <> '' AND userinf.user_id <> 'administrator' AND clientprofile.category = '1' ";
				}
				else
				{
					SQL = "SELECT userinf.user_id, clientprofile.admin_level, clientprofile.client_key FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key WHERE userinf.user_id <> '' AND userinf.user_id <> 'administrator' AND clientprofile.category = '1' AND Upper(userinf.user_id) LIKE @search ORDER BY userinf.user_id";
					SQLCOUNT = "SELECT COUNT(*) FROM userinf INNER JOIN clientprofile ON userinf.user_key = clientprofile.client_key WHERE userinf.user_id <> '' AND userinf.user_id <> 'administrator' AND clientprofile.category = '1' AND Upper(userinf.user_id) LIKE @search ";
				}
				
				Npgsql.NpgsqlConnection myConnection = new Npgsql.NpgsqlConnection(Global.global_DBServerIPAddress);
				myConnection.Open();
				Npgsql.NpgsqlCommand myCommand = new Npgsql.NpgsqlCommand(SQLCOUNT, myConnection);
				// The parameter is added in both branches; the unfiltered SQL simply does not
				// refer to it.
				myCommand.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");
				int totalcount = int.Parse(myCommand.ExecuteScalar().ToString()); 
				myConnection.Close();

				// Only PagingHelper2 receives the total here.
				PagingHelper2.VirtualItemCount = totalcount;

				Npgsql.NpgsqlDataAdapter da= new Npgsql.NpgsqlDataAdapter(SQL,constring);
				da.SelectCommand.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");
				DataSet ds= new DataSet();
				da.Fill(ds,"userinf");
	
				DataGrid2.DataSource=ds;
				DataGrid2.DataBind();

			}
			catch(Exception ep)
			{
				string errStr = ep.Message + ", StackTrace : " + ep.StackTrace;
				displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", this.language_value));
			}
		}

		//CheckUserClass
		/***********************************************
		* 페이지 Access의 적합성 Return
		* 0 : Class Error
		* -1 : Session Closed
		* 1 : OK.
		*************************************************/
		private int CheckUserClass()
		{
			// Compares the user's class from the session with the class GetClassOfThisForm returns
			// for form "114", and stores the latter in fclass. For example, form 3 with user 5
			// gives 0, and form 5 with user 3 gives 1.
			int userclass;
			try
			{
				// A missing or non-numeric Session["userclass"] throws here, which the catch below
				// turns into -1.
				userclass = Int32.Parse(Session["userclass"].ToString());
				fclass = dclass.GetClassOfThisForm("114");

				if(fclass < userclass)
				{
					return 0;
				}
			}
			catch(Exception ep)
			{
				string errStr = ep.Message + ", StackTrace : " + ep.StackTrace;
				return -1;
			}
			return 1;
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 여기에 사용자 코드를 배치하여 페이지를 초기화합니다.			
			if(CheckUserClass() == 0)
			{
				Response.Redirect("FormClassError.aspx");
				return;	//Add this line to finish process
			}
			if(CheckUserClass() == -1)
			{
				Response.Redirect("FormSessionClosed.aspx");
				return; //Add this line to finish process
			}

			// Read on every request, postbacks included, because language_value is not kept
			// between requests and the handlers need it for their alerts.
			this.language_value  = Session["language"].ToString();
			if(!this.IsPostBack)
			{
				//Display Language
				DoLanguage();

				//For Enter Key
				this.TextBoxSearch.Attributes["onkeypress"] = @" if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) + @"; return false;}";


				//Bind DataGrid
				BindGrid();

				//Hide Member id Column
				DataGrid1.Columns[3].Visible=false;
				// Column 3 holds client_key. The save, add and delete handlers read it from
				// Cells[3].Text.
				DataGrid2.Columns[3].Visible=false;
			}
		}

		#region Web Form 디자이너에서 생성한 코드
		
		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: 이 호출은 ASP.NET Web Form 디자이너에 필요합니다.
			InitializeComponent();
			// InitializeComponent attaches the paging handlers to the grids and pagers before the
			// base OnInit runs.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{    
			this.DataGrid2.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid2_PageIndexChanged);
			this.PagingHelper2.OnPageIndexChanged += new PagingHelper.PagingEventHandler(this.PagingHelper2_OnPageIndexChanged);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.PagingHelper1.OnPageIndexChanged += new PagingHelper.PagingEventHandler(this.PagingHelper1_OnPageIndexChanged);
		}
		#endregion

		/// <summary>
		/// Returns true only when the UPDATE matched at least one row. Zero rows changed or any
		/// exception gives false.
		/// </summary>
		public bool UpdateInformation(string admin_member, string admin_level, string key_value)
		{

			bool returnvalue = false;

			try
			{
				string constring = Global.global_DBServerIPAddress;
				Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(constring);
				conn.Open();

				//put query into a command
				string querystatement = "UPDATE clientprofile SET admin_level = @admin_level WHERE client_key = @key_value";
				Npgsql.NpgsqlCommand myCommand = new Npgsql.NpgsqlCommand(querystatement, conn);
				myCommand.Parameters.AddWithValue("@admin_level", admin_level);
				myCommand.Parameters.AddWithValue("@key_value", key_value);


				//put results into a variable
				int result = myCommand.ExecuteNonQuery(); 

				//close your connection object
				conn.Close();

				if(result > 0)
				{
					returnvalue = true;
				}
			}
			catch(Exception ep)
			{
				string errStr = ep.Message + ", StackTrace : " + ep.StackTrace;
				return false;
			}

			return returnvalue;
		}


		/// <summary>
		/// ButtonSave_Click
		/// 수정 버튼 클릭.
		/// 수정후에는 리스트를 보여준다.
		/// </summary>
		protected void ButtonSave_Click(object sender, System.EventArgs e)
		{
			int i=0;
			// Walks the rows of DataGrid1's current page, reading each DropDownList1 selection and
			// row key. The first failed update shows an alert and stops the loop, so rows saved
			// before it stay changed.
			while(i < DataGrid1.Items.Count)
			{
				//Get DropDownList Value
				DropDownList pinfo2 = (DropDownList)DataGrid1.Items[i].FindControl("DropDownList1");
				string admin_level = pinfo2.SelectedValue.ToString();

				//Get Member ID
				string admin_member = DataGrid1.Items[i].Cells[1].Text;
				//Get Key Value
				string key_value = DataGrid1.Items[i].Cells[3].Text;

				if(!UpdateInformation(admin_member, admin_level, key_value))
				{
					displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", this.language_value));
					return;
				}

				i++;
			}

			displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", this.language_value));
		}

		/// <summary>
		/// ButtonAdd_Click
		/// 추가버튼 클릭.
		/// 하단의 panel에서 추가할 admin member를 선택한다.
		/// </summary>
		protected void ButtonAdd_Click(object sender, System.EventArgs e)
		{
			//Clear Label
			LabelInfo.Text="";
			
			//Show PanelAdd
			DataGrid1.Visible=false;
			// Switches to add mode: DataGrid1 and its pager are hidden, the panel shows DataGrid2
			// bound to the current search text, and the main buttons are disabled so only the
			// panel's actions remain.
			PanelAdd.Visible=true;
			DataGrid2.Visible=true;
			BindGrid2(this.TextBoxSearch.Text);
			PagingHelper1.Visible=false;
			ButtonRestore.Enabled=false;
			ButtonDelete.Enabled=false;
			ButtonSave.Enabled=false;
			ButtonAdd.Enabled=false;
		}

		/// <summary>
		/// ButtonPanelAdd_Cancel_Click
		/// 전부 복귀 상태로 전환.
		/// </summary>
		protected void ButtonPanelAdd_Cancel_Click(object sender, System.EventArgs e)
		{
			// Reverses the visibility and enabled changes made by ButtonAdd_Click. DataGrid2 is
			// left as it is inside the hidden panel.
			PanelAdd.Visible=false;
			DataGrid1.Visible=true;
			PagingHelper1.Visible=true;
			ButtonRestore.Enabled=true;
			ButtonDelete.Enabled=true;
			ButtonSave.Enabled=true;
			ButtonAdd.Enabled=true;
		}


		/// <summary>
		/// Moves one user into the group by setting category to '2' for key_value. Returns true
		/// when at least one row changed, and false on zero rows or any exception.
		/// </summary>
		private bool Add(string admin_id, string admin_level, string key_value)
		{

			bool returnvalue = false;

			try
			{
				string constring = Global.global_DBServerIPAddress;
				Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(constring);
				conn.Open();

				//put query into a command
				string querystatement = "UPDATE clientprofile SET category = '2' WHERE client_key = @key_value";
				Npgsql.NpgsqlCommand myCommand = new Npgsql.NpgsqlCommand(querystatement, conn);
				myCommand.Parameters.AddWithValue("@key_value", key_value);


				//put results into a variable
				int result = myCommand.ExecuteNonQuery(); 

				//close your connection object
				conn.Close();

				if(result > 0)
				{
					returnvalue = true;
				}
			}
			catch(Exception ep)
			{
				string errStr = ep.Message + ", StackTrace : " + ep.StackTrace;
				return false;
			}

			return returnvalue;
		}

		/// <summary>
		/// ButtonPanelAdd_Add_Click
		/// 선택된 내부조직을 관리그룹에 추가한다.
		/// </summary>
		protected void ButtonPanelAdd_Add_Click(object sender, System.EventArgs e)
		{
			int i=0;
			// Each checked cmoInfo2 row on DataGrid2's current page is added in turn, with a
			// success alert for each one. The first failure shows an alert and returns, leaving
			// earlier additions in place and the panel open.
			while(i < DataGrid2.Items.Count)
			{
				//Get Checkbox Value
				CheckBox pinfo1 = (CheckBox)DataGrid2.Items[i].FindControl("cmoInfo2");
				if(pinfo1.Checked)
				{
					//Get Member ID
					string admin_id = DataGrid2.Items[i].Cells[1].Text;
					//Get Admin Level
					string admin_level = DataGrid2.Items[i].Cells[2].Text;
					//Get Key Value
					string key_value = DataGrid2.Items[i].Cells[3].Text;
					
					if(Add(admin_id, admin_level, key_value))
					{
						displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", this.language_value));
					}
					else
					{
						displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", this.language_value));
						return;
					}
				}

				i++;
			}

			PanelAdd.Visible=false;
			DataGrid1.Visible=true;
			PagingHelper1.Visible=true;

			// Redirecting to this same page reloads it as a fresh request, so Page_Load rebinds
			// DataGrid1 with the new members.
			Response.Redirect("m14.AdminGroup.aspx");
			ButtonRestore.Enabled=true;
			ButtonDelete.Enabled=true;
			ButtonSave.Enabled=true;
			ButtonAdd.Enabled=true;
		}

		/// <summary>
		/// ButtonDelete_Click
		/// Admin Level 그룹에서 삭제한다.
		/// Confirm 창을 호출하여 삭제를 확인한다.
		/// </summary>
		protected void ButtonDelete_Click(object sender, System.EventArgs e)
		{
			// Removes, through Del, every checked cmoInfo row on DataGrid1's current page. A
			// failed row shows an alert, but the loop goes on with the remaining rows before the
			// page reloads. The confirmation before this postback comes from
			// ConfirmButtonExtenderDelete, whose text DoLanguage sets.
			DataGrid1.Visible=true;

			//PanelConfirm
			PanelConfirm.Visible=false;

			int i=0;
			while(i < DataGrid1.Items.Count)
			{
				//Get Checkbox Value
				CheckBox pinfo1 = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
				if(pinfo1.Checked)
				{
					//Get Key Value
					string key_value = DataGrid1.Items[i].Cells[3].Text;
					
					if(!Del(key_value))
					{
						displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", this.language_value));
					}
				}

				i++;
			}

            Response.Redirect("m14.AdminGroup.aspx");
		}

		protected void ButtonConfirmCancel_Click(object sender, System.EventArgs e)
		{
			// Only hides the confirmation panel; no data is changed.
			PanelConfirm.Visible=false;
		}


		/// <summary>
		/// Sets category back to '1' and admin_level to '10' for key_value. This drops the user
		/// from BindGrid's category '2' list and makes them a candidate in BindGrid2 again. Returns
		/// true only when a row was updated.
		/// </summary>
		public bool Del(string key_value)
		{

			bool returnvalue = false;

			try
			{
				string constring = Global.global_DBServerIPAddress;
				Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(constring);
				conn.Open();

				//put query into a command
				string querystatement = "UPDATE clientprofile SET category = '1', admin_level = '10' WHERE client_key = @key_value";
				Npgsql.NpgsqlCommand myCommand = new Npgsql.NpgsqlCommand(querystatement, conn);
				myCommand.Parameters.AddWithValue("@key_value", key_value);


				//put results into a variable
				int result = myCommand.ExecuteNonQuery(); 

				//close your connection object
				conn.Close();

				if(result > 0)
				{
					returnvalue = true;
				}
			}
			catch(Exception ep)
			{
				string errStr = ep.Message + ", StackTrace : " + ep.StackTrace;
				return false;
			}

			return returnvalue;
		}

		/// <summary>
		/// ButtonConfirmOK_Click
		/// Admin Level 그룹에서 삭제한다.
		/// 선택한 계정을 일반계정으로 변경한다.
		/// </summary>
		protected void ButtonConfirmOK_Click(object sender, System.EventArgs e)
		{
			// Runs the same removal loop and reload as ButtonDelete_Click, for the path through
			// PanelConfirm.
			DataGrid1.Visible=true;

			PanelConfirm.Visible=false;

			int i=0;
			while(i < DataGrid1.Items.Count)
			{
				//Get Checkbox Value
				CheckBox pinfo1 = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
				if(pinfo1.Checked)
				{
					//Get Key Value
					string key_value = DataGrid1.Items[i].Cells[3].Text;
					
					if(!Del(key_value))
					{
						displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", this.language_value));
					}
				}

				i++;
			}
            Response.Redirect("m14.AdminGroup.aspx");
		}

		/// <summary>
		/// DataGrid1_PageIndexChanged
		/// 현재 페이지 Index 처리를 한다.
		/// </summary>
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Changing CurrentPageIndex alone does not redraw the grid; BindGrid has to rebind for
			// the new page to appear.
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindGrid();
		}
		/// <summary>
		/// DataGrid2_PageIndexChanged
		/// 현재 페이지 Index 처리를 한다.
		/// </summary>
		private void DataGrid2_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid2.CurrentPageIndex = e.NewPageIndex;
			// Rebinds with the current search text so the filter stays applied when moving between
			// pages.
			BindGrid2(this.TextBoxSearch.Text);
		}

		private void ButtonPanelAdd_Clear_Click(object sender, System.EventArgs e)
		{

		}


		/// <summary>
		/// ButtonSearch_Click
		/// 검색 버튼 클릭일때 이벤트 핸들러
		/// </summary>
		protected void ButtonSearch_Click(object sender, System.EventArgs e)
		{
			// A new search restarts both the grid and its pager at page 0, so an old page index
			// larger than the new result set is not kept.
			DataGrid2.CurrentPageIndex = 0;
			PagingHelper2.CurrentPageIndex =0;
			BindGrid2(this.TextBoxSearch.Text);
		}

		/// <summary>
		/// ButtonRestore_Click
		/// 현재 상태로 원복한다.
		/// </summary>
		protected void ButtonRestore_Click(object sender, System.EventArgs e)
		{
			// Reloading from the database drops unsaved drop-down choices and leaves add mode.
			Response.Redirect("m14.AdminGroup.aspx");
		}

		/// <summary>
		/// PagingHelper1_OnPageIndexChanged
		/// 현재 페이지의 인덱스 변경 처리
		/// </summary>
		private void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
		{
			// The pager's index drives DataGrid1 the same way the grid's own paging event does.
			DataGrid1.CurrentPageIndex = e.PageIndex;
			BindGrid();
		}
		/// <summary>
		/// PagingHelper2_OnPageIndexChanged
		/// 현재 페이지의 인덱스 변경 처리
		/// </summary>
		private void PagingHelper2_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
		{
			DataGrid2.CurrentPageIndex = e.PageIndex;
			BindGrid2(this.TextBoxSearch.Text);
		}

		//GetOwnIP
		private string GetOwnIP()
		{
			// Returns the value of the serverip cookie, or an empty string when the browser sent
			// no such cookie.
			string ownIP = "";
			if(Request.Cookies["serverip"] != null)
			{
				ownIP = Request.Cookies["serverip"].Value;
			}
			return ownIP;
		}

		//SelectSelectedGroupAndUsers
		protected void ButtonSelectUser_Click(object sender, System.EventArgs e)
		{
            // Only shows a fixed alert; no users are selected or changed here.
            gclass.Alert(this, "sdadasdasd \\n을 쓰세요..");
		}

		protected void ButtonPanelAdd_Clear_Click1(object sender, System.EventArgs e)
		{
			//Clear
			this.TextBoxSearch.Text = "";

		}
	}
}
