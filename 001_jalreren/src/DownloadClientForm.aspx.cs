/*
 * Serves the client download page. Every request first compares the session's user class with the
 * class stored for form "117", and redirects to an error page when the user ranks too low or the
 * session can't be read. On the first load it copies two sections of notes.xml into text boxes and
 * fills every label and button from the language table for the session's language. The download
 * button builds a link from the session's server address and the ClientAppName setting and sends
 * the browser there.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration; 
using System.Xml;
using System.Xml.XPath;
using Npgsql;

using System.Diagnostics;

namespace jalreren
{
	public class DownloadClientForm : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label LabelMainTitle;
		protected System.Web.UI.WebControls.Label LabelSubTitle;
		protected System.Web.UI.WebControls.Label LabelTitle1;
		protected System.Web.UI.WebControls.TextBox TextBoxInstallNotes;
		protected System.Web.UI.WebControls.Label LabelTitle2;
		protected System.Web.UI.WebControls.Button ButtonDownload;
		protected System.Web.UI.WebControls.Label LabelTitle3;
		protected System.Web.UI.WebControls.TextBox TextBoxRecentChanges;
		protected System.Web.UI.WebControls.HyperLink HyperLinkDownload;
		protected System.Web.UI.WebControls.Label LabelTitle4;
		protected System.Web.UI.WebControls.Button ButtonLicenseDownload;

		protected System.Web.UI.WebControls.LinkButton btnClose;
		protected System.Web.UI.WebControls.Label Labela1;
		protected System.Web.UI.WebControls.Label Labela2_2;
		protected System.Web.UI.WebControls.Label Labela3_2;
		protected System.Web.UI.WebControls.Label Labela4_2;
		protected System.Web.UI.WebControls.Label Labela5_2;

		/// <summary>
		/// Required class for this form. It starts at 5, but CheckUserClass replaces it on each
		/// call with the value dbClass returns for form "117".
		/// </summary>
		int fclass = 5;
		private dbClass dclass = new dbClass();

		/// <summary>
		/// Returns 1 when the user's class number is at or below the form's number and 0 when it is
		/// greater. Returns -1 when anything throws, such as a missing Session["userclass"] or text
		/// that int.Parse rejects. With form class 3, a class 4 user gets 0 and a class 2 user gets
		/// 1.
		/// </summary>
		private int CheckUserClass()
		{
			try
			{
				int userclass = int.Parse(Session["userclass"].ToString());
				this.fclass = dclass.GetClassOfThisForm("117");
				if(this.fclass < userclass)
					return 0;
				switch(userclass)
				{
					case 1 : //슈퍼관리자
						break;
					case 2 : //그룹관리자
						break;
					case 3 : //우수사용자
						break;
					case 4 : //일반사용자
						break;
					case 5 : //손님
						break;
				}
				return 1;
			}
			catch(Exception ex)
			{
				string stacktrace;
				stacktrace = ex.Message;

				stacktrace = stacktrace + ", StackTrace : " + ex.StackTrace;
				return -1;
			}
		}				

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 여기에 사용자 코드를 배치하여 페이지를 초기화합니다.
			if(CheckUserClass() == 0)
				Response.Redirect("FormClassError.aspx"); 
			// Response.Redirect(string) ends the response, so this second check runs only when the
			// first one did not return 0.
			if(CheckUserClass() == -1)
				Response.Redirect("FormSessionClosed.aspx");

			// Text boxes and labels are filled only on the first GET; on postbacks they keep their
			// values from view state.
			if(!this.Page.IsPostBack)
			{
				displayXML("InstallNotes");//설치시 주의사항
				displayXML("RecentChanges");//최근 변경내용

				languageClass lclass	= new languageClass();
				// A missing language entry throws here, because this read is not inside any try.
				string language_value	= Session["language"].ToString();
				LabelMainTitle.Text		= lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelMainTitle", language_value);
				LabelSubTitle.Text		= lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelSubTitle", language_value);
				LabelTitle1.Text		= lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle1", language_value);
				LabelTitle2.Text		= lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle2", language_value);
				LabelTitle3.Text		= lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle3", language_value);
				LabelTitle4.Text		= lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelTitle4", language_value);
				ButtonDownload.Text		= lclass.displayLanguageXML("m17.DownloadClient.aspx.ButtonDownload", language_value);
				ButtonLicenseDownload.Text	= lclass.displayLanguageXML("m17.DownloadClient.aspx.ButtonLicenseDownload", language_value);
			}
		}

		//notes.xml을 읽어와 해당 부분을 텍스트박스에 반영하는 함수입니다.
		public void displayXML(string v)
		{
			XmlTextReader reader;
				
			// The setting is joined to the file name with no separator, so it must end with a path
			// separator.
			string strFilePath = ConfigurationManager.AppSettings["XmlLocalPath"] + "notes.xml";
			
			try
			{
				reader = new XmlTextReader(strFilePath);
				// With no resolver, the reader does not fetch external entities or DTDs that
				// notes.xml might reference.
				reader.XmlResolver = null;
				XPathDocument document = new XPathDocument(reader);
				XPathNavigator navigator = document.CreateNavigator();
				// These moves leave the navigator on the first child of the document element. Each
				// such child is one entry, whose own children are scanned in order.
				navigator.MoveToRoot();
				navigator.MoveToFirstChild();
				navigator.MoveToFirstChild();

				do
				{
					navigator.MoveToFirstChild();

					do
					{
						// Value is the node's concatenated text. A node reading "InstallNotes"
						// makes its next sibling the text to show, so
						// <name>InstallNotes</name><body>Run setup</body> puts "Run setup" into
						// TextBoxInstallNotes.
						if(navigator.Value == v)
						{
							navigator.MoveToNext();

							if(v == "InstallNotes")
							{
								TextBoxInstallNotes.Text = navigator.Value;
							}
							
							else if(v == "RecentChanges")
							{
								TextBoxRecentChanges.Text = navigator.Value;
							}
						}

					}while(navigator.MoveToNext());
					
					// Climbing back to the entry lets the outer MoveToNext step to the following
					// entry.
					navigator.MoveToParent();

				}while(navigator.MoveToNext());
				
				// Only XmlException is caught; a missing file or other I/O error propagates out of
				// Page_Load.
				reader.Close();
			}

			catch(XmlException xmle)
			{
				Response.Write(xmle.ToString());
			}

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

		private string GetOwnIP()
		{
			string strIP 	= Session["serverip"].ToString();
			return strIP;
		}
		
		protected void ButtonLogin_Click(object sender, System.EventArgs e)
		{
			string linkString = "http://" + this.GetOwnIP() + "/jalreren/Client/" + ConfigurationManager.AppSettings["ClientAppName"];
			Response.Redirect(linkString, true);
		}
	}


}
