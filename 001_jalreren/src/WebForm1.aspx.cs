using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace jalreren
{
	/// <summary>
	/// WebForm1에 대한 요약 설명입니다.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 여기에 사용자 코드를 배치하여 페이지를 초기화합니다.
			
		}

		#region Web Form 디자이너에서 생성한 코드
		/// <summary>
		/// Wires Page_Load before base.OnInit runs, so the Load event reaches it.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 이 호출은 ASP.NET Web Form 디자이너에 필요합니다.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
