/*
 * Lists LDAP server entries from the ldap_server table in a grid. An admitted user can delete
 * checked rows, or go to s10_1.LDAPServer.aspx to edit or add one. Page_Load checks access for
 * form 209, attaches a delete confirmation and binds on the first request. BindGrid counts the
 * rows, fills the grid sorted by server_name, then sets captions on each row and locks its
 * checkboxes. Each row's key sits in cell 2, which the delete and edit handlers read, and each
 * change ends in a redirect that rebuilds the page from the table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Npgsql;
using System.Configuration.Assemblies;

namespace jalreren.Menu
{
	/// <summary>
	/// Summary description for s10_LDAPServer.
	/// </summary>
	public class s10_LDAPServer : Page
	{
		/// <summary>
		/// Starts at 2, but each access check replaces it with the value read for form 209.
		/// </summary>
		int fclass = 2;
		dbClass dclass = new dbClass();
		globalClass gclass = new globalClass();
		languageClass lclass = new languageClass(); 

		private string language_value;

		protected HtmlForm form1;
		protected ScriptManager ScriptManager1;
		protected System.Web.UI.WebControls.Image Image1;
		protected Label LabelMainTitle;
		protected Button ButtonAdd;
		protected Button ButtonEdit;
		protected Button ButtonDelete;
		protected Button ButtonRefresh;
		protected DataGrid DataGrid1;
		protected TaeyoNetLib.PagingHelper PagingHelper1;
		protected Label LabelInfo;

		private void displayLabelInfo(string msg)
		{
			gclass.Alert(this, msg);
		}
		
		/// <summary>
		/// Returns 1 for an allowed class, 0 for a class number above the form's, and -1 when
		/// reading the session or form class throws. Example: a form class of 1 admits classes 0
		/// and 1 and rejects 2.
		/// </summary>
		private int CheckUserClass()
		{      
			try
			{
				int userclass = int.Parse(Session["userclass"].ToString());//로그인시 설정된 클라스를 가져옴.
				fclass = dclass.GetClassOfThisForm("209"); //몇 클라스이하에서 접근 가능한지를 가져옴.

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
			LabelMainTitle.Text = lclass.displayLanguageXML("s10.LDAPServer.aspx.LabelMainTitle",language_value);
			ButtonAdd.Text = lclass.displayLanguageXML("common.NEWSERVER",language_value);
			ButtonEdit.Text = lclass.displayLanguageXML("common.EDIT",language_value);
			ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE",language_value);
			ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE",language_value);
			DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.INFORMATION",language_value);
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
				language_value = Session["language"].ToString();

				// Attached on every load, with the confirm text taken from the key
				// m2.SharedPhonebook.aspx.LabelConfirm. Cancelling the dialog returns false, so no
				// delete postback is sent.
				ButtonDelete.Attributes.Add("OnClick","return confirm('" + lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm",language_value) + "');");

				if(!Page.IsPostBack)
				{
					DoLanguage();

					BindGrid();
				}
			}
		}

		//DB정보를 그리드에 뿌림.
		private void BindGrid()
		{
			try
			{
				NpgsqlConnection count_conn = new NpgsqlConnection(Global.global_DBServerIPAddress);
				count_conn.Open();

				NpgsqlCommand count = new NpgsqlCommand("SELECT COUNT(*) FROM ldap_server", count_conn);
				int count2 = int.Parse(count.ExecuteScalar().ToString());
				count_conn.Close();
				// The count sets both virtual item counts. At zero it hides the grid and shows the
				// no-data message, leaving the paging helper's visibility as it was.
				DataGrid1.VirtualItemCount = count2;
				PagingHelper1.VirtualItemCount =count2;

				if (count2==0)
				{
					displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST",language_value));
					DataGrid1.Visible = false;
				}
				else
				{
					DataGrid1.Visible = true;
				}

				string selectstr = Global.global_DBServerIPAddress;
				string queryString;

				queryString = "SELECT * FROM ldap_server ORDER BY server_name";

				// Fills every row ordered by server_name, through a connection the adapter opens
				// from the connection string.
				NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(queryString,selectstr);
				DataSet ds = new DataSet();
				adapter.Fill(ds,"ldap_server");
				DataGrid1.DataSource = ds;
				DataGrid1.DataBind();
				
				// Runs after DataBind so the template controls exist. Each caption is the
				// localized name followed by the localized colon.
				for(int i=0; i<DataGrid1.Items.Count; i++)
				{
					//0. 서버이름
					Label ServerName = (Label)DataGrid1.Items[i].FindControl("LabelServerName");
					ServerName.Text = lclass.displayLanguageXML("common.LDAPSERVERNAME",language_value) + lclass.displayLanguageXML("common.COLON",language_value);

					//1. 서버 IP & Port
					Label IP = (Label)DataGrid1.Items[i].FindControl("LabelIPandPort");
					IP.Text = lclass.displayLanguageXML("common.LDAPSERVERIPPORT",language_value) + lclass.displayLanguageXML("common.COLON",language_value);

					//2. 타임아웃
					Label Timeout = (Label)DataGrid1.Items[i].FindControl("LabelTimeout");
					Timeout.Text = lclass.displayLanguageXML("common.LDAPTIMEOUT",language_value) + lclass.displayLanguageXML("common.COLON",language_value);

					//3. 엔트리
					Label Entry = (Label)DataGrid1.Items[i].FindControl("LabelEntry");
					Entry.Text = lclass.displayLanguageXML("common.LDAPMAXENTRY",language_value) + lclass.displayLanguageXML("common.COLON",language_value);

					//4. 서치베이스
					Label Base = (Label)DataGrid1.Items[i].FindControl("LabelBase");
					Base.Text = lclass.displayLanguageXML("common.LDAPSEARCHBASE",language_value) + lclass.displayLanguageXML("common.COLON",language_value);

					//5. 로그인필요
					CheckBox Login = (CheckBox)DataGrid1.Items[i].FindControl("CheckBoxRequireLogin");
					Login.Text = lclass.displayLanguageXML("common.LDAPREQUIRELOGIN",language_value);
					// Pins the box to its bound value: clicking resets checked to the lowercase
					// true or false captured here. TabIndex -1 keeps the box out of the keyboard
					// tab order.
					string tChecked = Login.Checked.ToString().ToLower();
					Login.Attributes.Add("onClick", "javascript: this.checked=" + tChecked + ";");
					Login.TabIndex = -1;

					//6. SSL
					CheckBox SSL = (CheckBox)DataGrid1.Items[i].FindControl("CheckBoxSSL");
					SSL.Text = lclass.displayLanguageXML("common.LDAPSSL",language_value);
					tChecked = SSL.Checked.ToString().ToLower();
					SSL.Attributes.Add("onClick", "javascript: this.checked=" + tChecked + ";");
					SSL.TabIndex = -1;
				}

			}
			catch(Exception ex)
			{
				string estr;
				estr = ex.Message + ", StackTrace : " + ex.StackTrace;
			}
		}
		

		protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindGrid();
		}

		protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.PageIndex;
			BindGrid();
		}

		protected void ButtonRefresh_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("s10.LDAPServer.aspx");	
		}

		//serial_key를 받아서 해당 오브젝트를 삭제
		public bool DeleteItem(string key)
		{
			// Returns true only when the DELETE removes at least one row. A key matching no row,
			// or any exception, yields false.
			bool rtn = false;
			string conn = Global.global_DBServerIPAddress;

			try
			{
				NpgsqlConnection myConnection = new NpgsqlConnection(conn);
				myConnection.Open();

				string updstr = "DELETE FROM ldap_server WHERE serial_key = @serial_key";
				NpgsqlCommand myCommand = new NpgsqlCommand(updstr, myConnection);
				myCommand.Parameters.AddWithValue("serial_key", key);
				int cnt = myCommand.ExecuteNonQuery();
				myConnection.Close();

				if (cnt>0)
				{
					rtn=true;
				}

			}
			catch(Exception ex)
			{
				string estr;
				estr = ex.Message + ", StackTrace : " + ex.StackTrace;
				return false;
			}

			return rtn;
		}
		//삭제하기
		protected void ButtonDelete_Click(object sender, System.EventArgs e)
		{
			// The outer loop only finds whether any row is checked. Once one is, the inner loop
			// deletes every checked row, stops at the first failed delete with a message, and
			// otherwise reloads the page. With nothing checked, nothing happens. Each delete uses
			// its own connection, so rows deleted before a failure stay deleted.
			for (int i=0; i<DataGrid1.Items.Count;i++)
			{
		
				CheckBox boxchecked = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
				if(boxchecked.Checked)
				{
					for (int j=0; j<DataGrid1.Items.Count; j++)
					{
						boxchecked = (CheckBox)DataGrid1.Items[j].FindControl("cmoInfo");
						if(boxchecked.Checked)
						{
							//DataGrid1.Items[j].Cells[2]은 hidden column으로 key value를 갖고 있음
							string policykey = DataGrid1.Items[j].Cells[2].Text;
							if (!DeleteItem(policykey))
							{
								displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE",language_value));
								return;
							}
						}
					}
					
					// The redirect rebuilds the grid from the table without the deleted rows.
					Response.Redirect("s10.LDAPServer.aspx");
					return;
				}
			}
		}
		//modify버튼
		protected void ButtonEdit_Click(object sender, System.EventArgs e)
		{
			// Only the first checked row is opened for editing, sending its key with type=0; the
			// add button sends an empty key with type=1.
			for (int i=0; i<DataGrid1.Items.Count;i++)
			{
		
				CheckBox boxchecked = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
	
				if(boxchecked.Checked)
				{
					string policykey = DataGrid1.Items[i].Cells[2].Text;
					Response.Redirect("s10_1.LDAPServer.aspx?serial_key=" + policykey + "&type=" + 0);
					return;
					
				}
			}
		}
		
		//add버튼
		protected void ButtonAdd_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("s10_1.LDAPServer.aspx?serial_key=" + "" + "&type=" + 1);
			return;
		}

	}
}
