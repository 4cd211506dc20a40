/*
 * Shows the gateway log text on the page and offers the same file for download, once the session's
 * user class passes a check against a fixed class of 2. On the first request Page_Load copies
 * GWLog.txt from the folder in the GWLogPath setting to the folder in UploadLocalPath, overwriting
 * any earlier copy, and then loads that copy line by line into TextBoxLog. The six image buttons
 * grow or shrink the log box by 10px in width or height, or change its font size by 1pt.
 */
using TaeyoNetLib;
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;
using System.IO;
using System.Text;

namespace jalreren.Menu
{
    /// <summary>
    /// r1_7_GWLog에 대한 요약 설명입니다.
    /// </summary>
    public class r1_7_GWLog : System.Web.UI.Page
    {
        /// <summary>
        /// 언어 처리 클래스
        /// </summary>
        private languageClass lclass = new languageClass();
        /// <summary>
        /// 공통 클래스 변수
        /// </summary>
        private globalClass gclass = new globalClass();
        /// <summary>
        /// 출력 메시지 함수
        /// </summary>
        /// <param name="msg">표시메시지</param>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }
        /// <summary>
        /// 현재 페이지 사용권한 체크
        /// </summary>
        /// <returns>1:정상이용|0:권한위반|-1:권한오류(세션닫힘)</returns>
        private int CheckUserClass()
        {
            // fclass is not changed anywhere in this page, so any class up to 2 returns 1 and
            // class 3 or higher returns 0; a missing or non-numeric session value is caught and
            // returns -1.
            try
            {
                int iUserClass = int.Parse(Session["userclass"].ToString());
                if (fclass >= iUserClass)
                {
                    switch (iUserClass)
                    {
                        case 1: break; // 시스템관리자
                        case 2: break; // 기관 및 그룹관리자
                    }
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                string errorMessage = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// 언어
        /// </summary>
        private string language_value;
        /// <summary>
        /// 현재페이지 조회사용자 등급
        /// </summary>
        private int fclass = 2;
        /// <summary>
        /// 페이지 로딩 시 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // When the first call does not return 0 the check runs again; -1 sends the user to the
            // session-closed page.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                this.language_value = Session["language"].ToString();
                if (!(this.Page.IsPostBack))
                {
                    this.HyperLinkLogFile.Text = "Link to File";
                    this.HyperLinkLogFile.NavigateUrl = "/ucs/Upload/GWLog.txt";

                    // Each setting is joined directly to the file name, so both must end with a
                    // path separator.
                    String FilepathFrom = ConfigurationManager.AppSettings["GWLogPath"] + "GWLog.txt";
                    String FilepathTo = ConfigurationManager.AppSettings["UploadLocalPath"] + "GWLog.txt";

                    if (File.Exists(FilepathFrom))
                    {
                        // Overwrite is true, so each first load replaces the previous copy with
                        // the current log.
                        File.Copy(FilepathFrom, FilepathTo, true);

                        if (File.Exists(FilepathTo))
                        {
                            Stream file = File.OpenRead(FilepathTo);
                            // Read as UTF-8; ASCIIEncoding.UTF8 is the static Encoding.UTF8
                            // reached through a derived class.
                            StreamReader stream_reader = new StreamReader(file, ASCIIEncoding.UTF8);
                            int index = 0;

                            String linestr;
                            while ((linestr = stream_reader.ReadLine()) != null)
                            {
                                index++;

                                // Each line is prefixed with a newline, so the box text starts
                                // with an empty line.
                                this.TextBoxLog.Text = this.TextBoxLog.Text + "\n" + linestr;

                            }
                            file.Position = 0;
                            linestr = stream_reader.ReadLine();
                            stream_reader.Close();
                        }
                        else
                        {
                            displayLabelInfo(lclass.displayLanguageXML("r1_7.GWLog.aspx.DFILENOTEXIST", language_value));
                        }
                
                    }
                    else
                    {
                        displayLabelInfo(lclass.displayLanguageXML("r1_7.GWLog.aspx.SFILENOTEXIST", language_value));
                    }
                }
            }
        }

        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            // Reloading starts a new request, so the log is copied and read again.
            Response.Redirect("r1_7.GWLog.aspx");
        }

        /// <summary>
        /// Returns the serverip cookie's value, or an empty string when the cookie is absent.
        /// </summary>
        private String GetOwnIP()
        {
            String ownip = "";
            if (Request.Cookies["serverip"] != null)
            {
                ownip = Request.Cookies["serverip"].Value;
            }
            return ownip;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Same URL as the hyperlink set on first load, so this sends the browser to that
            // address for the file.
            String dl_url = "/ucs/Upload/GWLog.txt";

            Response.Redirect(dl_url);
        }


        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // The width text must look like "600px": the last two characters are cut off, the rest
            // is parsed and 10 is subtracted, so 600px becomes 590px. Any other unit or a
            // fractional value makes Int32.Parse or Substring throw.
            int intDWidth = Int32.Parse(this.TextBoxLog.Width.ToString().Substring(0, this.TextBoxLog.Width.ToString().Length - 2));
            String ReStrDWidth = Convert.ToString(intDWidth - 10) + "px";
            this.TextBoxLog.Width = Unit.Parse(ReStrDWidth);
        }

        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            // Same parsing as the width decrease, adding 10px instead.
            int intDWidth = Int32.Parse(this.TextBoxLog.Width.ToString().Substring(0, this.TextBoxLog.Width.ToString().Length - 2));
            String ReStrDWidth = Convert.ToString(intDWidth + 10) + "px";
            this.TextBoxLog.Width = Unit.Parse(ReStrDWidth);
        }

        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {
            // Height works the same way: 300px becomes 290px here and 310px in the next handler.
            int intDHeight = Int32.Parse(this.TextBoxLog.Height.ToString().Substring(0, this.TextBoxLog.Height.ToString().Length - 2));
            String ReStrDHeight = Convert.ToString(intDHeight - 10) + "px";
            this.TextBoxLog.Height = Unit.Parse(ReStrDHeight);
        }

        protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
        {
            int intDHeight = Int32.Parse(this.TextBoxLog.Height.ToString().Substring(0, this.TextBoxLog.Height.ToString().Length - 2));
            String ReStrDHeight = Convert.ToString(intDHeight + 10) + "px";
            this.TextBoxLog.Height = Unit.Parse(ReStrDHeight);
        }

        protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
        {

            // The font size text must end in a two-letter unit such as "10pt"; the number is
            // taken, 1 is added and the result is written back in points, so 10pt becomes 11pt. An
            // unset size gives an empty string and Substring throws.
            int intDFont = Int32.Parse(this.TextBoxLog.Font.Size.ToString().Substring(0, this.TextBoxLog.Font.Size.ToString().Length - 2));
            String ReStrDFont = Convert.ToString(intDFont + 1) + "pt";
            this.TextBoxLog.Font.Size = FontUnit.Parse(ReStrDFont);
            

        }

        protected void ImageButton6_Click(object sender, ImageClickEventArgs e)
        {
            int intDFont = Int32.Parse(this.TextBoxLog.Font.Size.ToString().Substring(0, this.TextBoxLog.Font.Size.ToString().Length - 2));
            // Sizes stop at 1pt: a 1pt font is left as it is, and 2pt becomes 1pt.
            if (intDFont > 1)
            {
                String ReStrDFont = Convert.ToString(intDFont - 1) + "pt";
                this.TextBoxLog.Font.Size = FontUnit.Parse(ReStrDFont);
            }
        }

        /// <summary>
        /// Controls declared in the page markup; ASP.NET assigns each one to the field whose name
        /// matches its ID.
        /// </summary>
        protected HtmlForm form1;
        protected Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonRestore;
        protected Button ButtonSave;
        protected HyperLink HyperLinkLogFile;
        protected ImageButton ImageButton1;
        protected ImageButton ImageButton2;
        protected ImageButton ImageButton3;
        protected ImageButton ImageButton4;
        protected ImageButton ImageButton5;
        protected ImageButton ImageButton6;
        protected TextBox TextBoxLog;
        protected Label LabelInfo;


    }
}
