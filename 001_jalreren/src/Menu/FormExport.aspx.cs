/*
 * On each load, sets localized captions and asks dbClass to export the current user's shared
 * directory. It then points a hyperlink at a CSV named after that user under /ucs/Upload/ on the
 * server address held in session. The session must already hold language, userid and serverip,
 * since each one is read with ToString.
 */
using System;
using System.Configuration.Assemblies;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

namespace jalreren.Menu
{
	public class FormExport : System.Web.UI.Page
	{
		globalClass gclass = new globalClass();
		languageClass lclass = new languageClass();

		private string language_value;

		protected HtmlForm Form1;
		protected System.Web.UI.WebControls.Label LabelTitle1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		#region Web Form 디자이너에서 생성한 코드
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
		#endregion

		private string GetOwnIP()
		{
			// The address is read from the session on every call and is not cached in this page.
			string serverip = Session["serverip"].ToString(); //글로벌이므로 세션변수에 저장해 놓고 재활용함.
			return serverip;
		}


		protected void Page_Load(object sender, System.EventArgs e)
		{
			language_value = Session["language"].ToString();

			LabelTitle1.Text = lclass.displayLanguageXML("FormExport.LabelTitle1", language_value);
			HyperLink1.Text = lclass.displayLanguageXML("FormExport.HyperLink1", language_value);
			// The export and the link below both use Session["userid"] as it stands, so the link
			// names the file after the same user id that was passed to the export.
			new dbClass().ExportSharedDirectory(Session["userid"].ToString(), 0);
			string tUrl;
			tUrl = "http://" + GetOwnIP() + "/ucs/Upload/" + Session["userid"].ToString() + ".csv";
			HyperLink1.NavigateUrl = tUrl;

		}
		
	}
}
