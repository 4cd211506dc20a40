/*
 * Lets a user who passes the class check for form "115" post a notice, inserting a subject and
 * contents as one row of the noticemessage table. Page_Load redirects when the class or session
 * check fails. On the first load it fills the labels, the send button and both required-field
 * messages from the language table. The send handler validates the input, inserts through
 * AddMessage, and either reloads the page or shows a localized failure message.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Npgsql;

using System.Diagnostics;

namespace jalreren
{
	public class m15_SendNoticeMessage : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label LabelMainTitle;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox TextBoxContents;
		protected System.Web.UI.WebControls.TextBox TextBoxSubject;
		protected System.Web.UI.WebControls.Label LabelInfo;
		protected System.Web.UI.WebControls.Label LabelTitle2;
		protected System.Web.UI.WebControls.Label LabelTitle1;
		protected System.Web.UI.WebControls.Button ButtonSend;
		protected System.Web.UI.WebControls.Image Image1;

		languageClass lclass = new languageClass();
		private dbClass dclass = new dbClass();

		/// <summary>
		/// Starts at 1 and is replaced on each check with the stored class of form "115".
		/// </summary>
		int fclass = 1;
		
		/// <summary>
		/// Returns 0 when the form's class number is smaller than the user's (form 1 with user 3
		/// gives 0). Returns -1 when reading or parsing the session class, or the lookup, throws,
		/// and 1 otherwise.
		/// </summary>
		private int CheckUserClass()
		{
			try
			{
				int userclass = int.Parse(Session["userclass"].ToString());
				fclass = dclass.GetClassOfThisForm("115");
				if(fclass < userclass)
					return 0;
				switch(userclass)
				{
					case 1 : //슈퍼관리자
						return 1;
					default :
						return 1;
				}
			}
			catch(Exception ex)
			{
				string stacktrace;
				stacktrace = ex.Message;

				stacktrace = stacktrace + ", StackTrace : " + ex.StackTrace;
				return -1;
			}
		}
				
		private string language_value;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 여기에 사용자 코드를 배치하여 페이지를 초기화합니다.
			if(CheckUserClass() == 0)
				Response.Redirect("FormClassError.aspx"); 
			// Redirect ends the response, so this check runs only when the first did not return 0.
			if(CheckUserClass() == -1)
				Response.Redirect("FormSessionClosed.aspx");

			language_value = Session["language"].ToString();

			if(!this.Page.IsPostBack)
			{
				LabelMainTitle.Text	= lclass.displayLanguageXML("m15.SendNoticeMessage.aspx.LabelMainTitle", language_value);
				LabelTitle1.Text	= lclass.displayLanguageXML("m15.SendNoticeMessage.aspx.LabelTitle1", language_value);
				LabelTitle2.Text	= lclass.displayLanguageXML("m15.SendNoticeMessage.aspx.LabelTitle2", language_value);
				ButtonSend.Text		= lclass.displayLanguageXML("m15.SendNoticeMessage.aspx.ButtonSend", language_value);
				RequiredFieldValidator1.ErrorMessage = lclass.displayLanguageXML("error.NEEDTOENTERVALUE", language_value);
				RequiredFieldValidator2.ErrorMessage = lclass.displayLanguageXML("error.NEEDTOENTERVALUE", language_value);
			}
		}

		/// <summary>
		/// Subject and contents are passed as parameters, so quotes in them need no escaping.
		/// Returns true once a row is inserted and false on any exception.
		/// </summary>
		public bool AddMessage(string s, string c)
		{
			bool returnValue = false;
			try
			{
				// Open connection
				string strConnectString = Global.global_DBServerIPAddress;
				NpgsqlConnection DBconn = new NpgsqlConnection(strConnectString);
				DBconn.Open();

				string strQuery = "INSERT INTO noticemessage(subject, contents) VALUES (";
				strQuery += "@subject , @contents);";

				NpgsqlCommand DBcmd = new NpgsqlCommand( strQuery, DBconn);
				DBcmd.Parameters.AddWithValue("@subject", s);
				DBcmd.Parameters.AddWithValue("@contents", c);
				int affected_rows = DBcmd.ExecuteNonQuery();
				DBconn.Close();
				if(affected_rows > 0)
						returnValue = true;
			}
			catch(Exception ex)
			{
				string stacktrace = ex.Message;

				stacktrace += ", StackTrace : " + ex.StackTrace;

				return false;
			}
			return returnValue;
		}
		

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 이 호출은 ASP.NET Web Form 디자이너에 필요합니다.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{    
		}

		protected void ButtonSend_Click(object sender, System.EventArgs e)
		{
			// When validation fails nothing happens here, and the ValidationSummary shows the
			// validators' messages.
			if(!this.Page.IsValid)
			{

			}
			else
			{
				// Checks for empty text on the server and shows the localized prompt in LabelInfo
				// before any database work.
				if(TextBoxSubject.Text == "" || TextBoxContents.Text == "")
				{
					LabelInfo.Text = lclass.displayLanguageXML("common.INPUTALLVALUE", language_value);
					return;
				}
			
				if(this.AddMessage(TextBoxSubject.Text, TextBoxContents.Text))
				{
					// Redirecting to the page itself starts a fresh request, so the form comes
					// back empty.
					Response.Redirect("m15.SendNoticeMessage.aspx");
					LabelInfo.Text = lclass.displayLanguageXML("common.SUCCEEDTOADD", language_value);
					TextBoxSubject.Text = "";
					TextBoxContents.Text = "";
				}
				else
				{
					LabelInfo.Text = lclass.displayLanguageXML("common.FAILTOADD", language_value);
				}
			}
		}
	}
}
