/*
 * Shows a presence list for the signed-in client, one entry per member of that client's private
 * member list. Each entry carries the member's IM status, phone status and user-defined string,
 * together with name, desk phone, user id and first email. Page_Load checks only that the session
 * holds a parseable user class, then binds on the first request. The timer tick, the refresh
 * button and item commands all query the database again and rebind, so the list follows status
 * changes while the page stays open. A failed query leaves the list as last bound and puts a
 * localized message in LabelInfo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using Npgsql;
using System.Configuration.Assemblies;
using ucs.Setting; 
using AjaxControlToolkit;

namespace jalreren.Menu
{
	public class u2_presence : System.Web.UI.Page
	{
		private string language_value;
		languageClass lclass = new languageClass(); 
		dbClass dclass = new dbClass();

		protected HtmlForm form1;
		protected System.Web.UI.WebControls.Image Image1;
		protected Label LabelMainTitle;
		protected Button ButtonRestore;
		protected ScriptManager ScriptManager1;
		protected System.Web.UI.Timer TimerPresence;
		protected CollapsiblePanelExtender cpe1;
		protected CollapsiblePanelExtender cpe2;
		protected CollapsiblePanelExtender cpe3;
		protected Panel TitlePanelDetail;
		protected System.Web.UI.WebControls.Image ImageTitleDetail;
		protected Label LabelTitleDetail;
		protected Panel PanelDetail;
		protected Label LabelFirstName;
		protected TextBox TextBoxFirstName;
		protected Label LabelNickname;
		protected TextBox TextBoxNickname;
		protected Label LabelDP;
		protected TextBox TextBoxDP1;
		protected TextBox TextBoxDP2;
		protected TextBox TextBoxDP3;
		protected Label LabelEmail1;
		protected TextBox TextBoxEmail1;
		protected Label LabelOfficeDept;
		protected TextBox TextBoxOfficeDept;
		protected Label LabelOfficeName;
		protected TextBox TextBoxOfficeName;
		protected Label LabelCP;
		protected TextBox TextBoxCP;
		protected Label LabelOfficePhone;
		protected TextBox TextBoxOfficePhone;
		protected Label LabelOfficeFax;
		protected TextBox TextBoxOfficeFax;
		protected Label LabelOfficeAddr;
		protected TextBox TextBoxOfficeAddr;
		protected Label LabelHomePhone;
		protected TextBox TextBoxHomePhone;
		protected Label LabelHomeAddr;
		protected TextBox TextBoxHomeAddr;
		protected Label LabelUserID;
		protected TextBox TextBoxUserID;
		protected Label LabelNWCode;
		protected DropDownList DropDownListNWCode;
		protected Button ButtonDetail;
		protected Panel TitlePanelGroupList;
		protected System.Web.UI.WebControls.Image ImageTitleGroupList;
		protected Label LabelTitleGroupList;
		protected Panel PanelGroupList;
		protected ListBox ListBoxGroupList;
		protected Button ButtonGroupListRefresh;
		protected Panel TitlePanelPresenceList;
		protected System.Web.UI.WebControls.Image ImageTitlePresenceList;
		protected Label LabelTitlePresenceList;
		protected Panel PanelPresenceList;
		protected UpdatePanel UpdatePanelPresenceList;
		protected DataList DataListPresenceList;
		protected Button ButtonPresenceListRefresh;
		protected Label LabelInfo;
		protected Label EmailLabel;
		protected TextBox txtEmail;
		protected Label HobbyLabel1;
		protected DropDownList comHobby;

		private void DoLanguage()
		{
		}

		/// <summary>
		/// Returns 1 whenever Session["userclass"] parses as an integer and -1 when it is missing
		/// or not a number; no form class is compared.
		/// </summary>
		private int CheckUserClass()
		{      
			try
			{
				int userclass = int.Parse(Session["userclass"].ToString());

				return 1;
			}
			catch(Exception ex)
			{
				string estr;
				estr = ex.Message + ", StackTrace : " + ex.StackTrace;
				return -1;//유저정보가 세션값에 없음, 세션이 닫혔음을 의미함.
			} 
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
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
				// The session must also hold language, since a missing entry throws when
				// converted.
				language_value = Session["language"].ToString();

				if(!Page.IsPostBack)
				{
					DoLanguage();

					BindDataList();
				}
			}
		}

		
		private void BindDataList()
		{
			try
			{
				string selectstr = Global.global_DBServerIPAddress;

				// Joins profile A to user B on client_key = user_key and to member list C on
				// member_key. It keeps rows whose C.owner_key equals the session's clientkey and
				// sorts by user_id, then first_name. Session["clientkey"] must be present, or
				// ToString throws and the catch shows the failure text.
				string queryString = "SELECT A.im_status, A.phone_status, A.user_definedstring, B.first_name, B.desktop_phone1, B.user_id, B.email_address1 FROM ucuser_profile A, userinf B, private_memberlist C "
										+ "WHERE A.client_key = B.user_key "
										+ "AND C.owner_key = " + Session["clientkey"].ToString() + " "
										+ "AND C.member_key = A.client_key "
										+ "ORDER BY user_id, first_name";

				NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(queryString,selectstr);
				DataSet ds = new DataSet();
				// The filled table is named ucuser_profile, and the whole DataSet becomes the data
				// source.
				adapter.Fill(ds,"ucuser_profile");
				DataListPresenceList.DataSource = ds;

				DataListPresenceList.DataBind();
			}
			catch(Exception ex)
			{
				string estr;
				estr = ex.Message + ", StackTrace : " + ex.StackTrace;
				LabelInfo.Text = lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value);
			}
		}

		protected void DataListPresence_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
		{

		}

		protected void DataListPresenceList_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			// The index is set before rebinding so that DataBind renders that row with the
			// selected-item template.
			DataListPresenceList.SelectedIndex = e.Item.ItemIndex;

			BindDataList();
		}

		protected void TimerPresence_Tick(object sender, System.EventArgs e)
		{
			// Each tick runs the full query again and rebinds the list.
			BindDataList();
		}

		protected void ButtonPresenceListRefresh_Click(object sender, System.EventArgs e)
		{
			BindDataList();
		}

		
	}
}
