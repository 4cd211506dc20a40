/*
 * Lets an administrator view and change two yes/no server flags, authentication header and
 * encryption, stored in the PostgreSQL serverinf table through Npgsql. Every request first passes
 * an access check that compares the session's user class with the class stored for form "106".
 * Failures are redirected to a class-error or session-closed page. On the first GET, the page sets
 * localized captions and DisplayInformation marks the radio buttons from the table. Update and
 * Save both turn the checked buttons into 0/1 values and write them through UpdateInformation;
 * Restore reloads the page so the stored values are shown again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using System.Xml.XPath;
using System.Data.SqlClient;
using System.Web.Mail;
using Npgsql;

namespace jalreren
{
    public class m6_MessageIntegrity : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Button ButtonRestore;
        protected System.Web.UI.WebControls.Button ButtonSave;
        protected System.Web.UI.WebControls.RadioButton RadioButtonEnc2;
        protected System.Web.UI.WebControls.RadioButton RadioButtonEnc1;
        protected System.Web.UI.WebControls.RadioButton RadioButtonAuthen2;
        protected System.Web.UI.WebControls.Button ButtonUpdate;
        protected System.Web.UI.WebControls.Label LabelTitle2;
        protected System.Web.UI.WebControls.Label LabelTitle1;
        protected System.Web.UI.WebControls.Label LabelSubTitle2;
        protected System.Web.UI.WebControls.Label LabelSubTitle1;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.RadioButton RadioButtonAuthen1;

        languageClass lclass = new languageClass();

        dbClass dclass = new dbClass();

        private string language_value;

        /// <summary>
        /// Yes/no codes as stored in the table: TYPE_NO is 0, TYPE_YES is 1, and NO_FIELD_TYPE is
        /// 2.
        /// </summary>
        public enum commonYESNO { TYPE_NO = 0, TYPE_YES, NO_FIELD_TYPE };

        /// <summary>
        /// Column ordinals in the SELECT of DisplayInformation: 0 is authentication_header and 1 is
        /// encription. Changing the column order there requires changing this enum too.
        /// </summary>
        public enum serverinfDB { FIELD_NAME_AUTHENHEADER = 0, FIELD_NAME_ENCRYPT, NO_FIELD_TYPE };

        /// <summary>
        /// Starts at 2 but is overwritten by the database lookup in each CheckUserClass call.
        /// </summary>
        int fclass = 2;



        //사용자의 class를 return
        private int CheckUserClass()
        {
            int userclass;
            try
            {
                // A missing "userclass" entry or non-numeric text throws here, and the catch turns
                // that into -1.
                userclass = int.Parse(Session["userclass"].ToString());



                // Form ID 메뉴얼 쪽에 넣은 폼에 대한 권한 설정을 가져옴
                fclass = dclass.GetClassOfThisForm("106");

                // A smaller number passes more checks. For example, with a form class of 2, user
                // class 1 or 2 returns 1 (allowed) and user class 3 returns 0.
                if (fclass >= userclass)//DB에 있는 폼 권한보다 유저의 권한이 같거나작음
                    return 1;
                else// 실제로 들어감
                    return 0;
            }
            catch (Exception e)
            {
                // The message is built but not logged or shown; the caller sees only -1.
                string estr = e.Message + ", StackTrace : " + e.StackTrace;
                return -1;
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // CheckUserClass runs twice, once per test, so the form class is read from the
            // database twice per request. Only a result of 1 passes both tests.
            if (CheckUserClass() == 0)//사용자의 권한으로 들어갈 수 없음(SA)
            {
                Response.Redirect("FormClassError.aspx");
                return;
            }

            if (CheckUserClass() == -1)//사용자의 권한으로 들어갈 수 없음(Client)
            {
                Response.Redirect("FormSessionClosed.aspx");
                return;
            }

            // Set on every request, including postbacks, because the click handlers use it for
            // their error messages. A missing "language" entry throws here without being caught.
            language_value = Session["language"].ToString();

            if (!IsPostBack)
            {
                LabelMainTitle.Text = lclass.displayLanguageXML("m6.MessageIntegrity.aspx.LabelMainTitle", language_value);
                LabelSubTitle1.Text = lclass.displayLanguageXML("m6.MessageIntegrity.aspx.LabelSubTitle1", language_value);
                LabelSubTitle2.Text = lclass.displayLanguageXML("m6.MessageIntegrity.aspx.LabelSubTitle2", language_value);
                LabelTitle1.Text = lclass.displayLanguageXML("m6.MessageIntegrity.aspx.LabelTitle1", language_value);
                LabelTitle2.Text = lclass.displayLanguageXML("m6.MessageIntegrity.aspx.LabelTitle2", language_value);


                // Update
                ButtonUpdate.Text = lclass.displayLanguageXML("common.UPDATE", language_value);
                // Radio tile
                RadioButtonAuthen1.Text = lclass.displayLanguageXML("common.YES", language_value);
                RadioButtonAuthen2.Text = lclass.displayLanguageXML("common.NO", language_value);

                RadioButtonEnc1.Text = lclass.displayLanguageXML("common.YES", language_value);
                RadioButtonEnc2.Text = lclass.displayLanguageXML("common.NO", language_value);
                // Restore, Save
                ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
                ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);


                // DisplayInformation returns false when the table has no rows or any step fails;
                // only then is the failure message shown.
                if (DisplayInformation() == true)
                {

                }
                else
                {

                    LabelInfo.Text = lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value);

                    return;
                }
            }
        }

        // << Update Method >> ■■■■■■■■■■■■■■■■■■■■■■■■■■■■

        public bool UpdateInformation(int v1, int v2)
        {
            bool bflag = false;
            string strcon, strsql;
            int i;
            NpgsqlConnection con;
            NpgsqlCommand cmd;
            try
            {
                strcon = Global.global_DBServerIPAddress;
                con = new NpgsqlConnection(strcon);
                con.Open();
                // The two ints are written as quoted text literals. Only the row with
                // serverinf_serialkey '1' is changed.
                strsql = "UPDATE serverinf SET authentication_header = '" + v1.ToString() + "', " +
                        "encription = '" + v2.ToString() + "' " +
                        "WHERE serverinf_serialkey = '1'";
                cmd = new NpgsqlCommand(strsql, con);
                i = cmd.ExecuteNonQuery();
                con.Close();

                // Returns true only when at least one row was changed, so a missing key-1 row
                // gives false even though no exception occurred.
                if (i > 0)
                {
                    bflag = true;
                }
            }
            catch (Exception e)
            {
                string estr = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }

            return bflag;
        }


        // << End of Update >> ■■■■■■■■■■■■■■■■■■■■■■■■■■■■



        /********************************************************************************/
        /********************************************************************************/
        /********************************************************************************/


        // << Display Information Method >>
        // 화면 처음 시작시에만 호출
        public void ClearInformation()
        {
            RadioButtonAuthen1.Checked = false;
            RadioButtonAuthen2.Checked = false;
            RadioButtonEnc1.Checked = false;
            RadioButtonEnc2.Checked = false;
        }

        public bool DisplayInformation()
        {
            bool bflag = false;

            string strcon;
            try
            {
                strcon = Global.global_DBServerIPAddress;

                NpgsqlConnection con = new NpgsqlConnection(strcon);
                con.Open();

                string strSQL = "SELECT authentication_header, encription FROM serverinf";

                NpgsqlCommand cmd = new NpgsqlCommand(strSQL, con);

                NpgsqlDataReader sdr;
                sdr = cmd.ExecuteReader();

                // Buttons are cleared only when rows exist. With no rows, the current selection
                // stays and the method returns false.
                if (sdr.HasRows)
                {
                    ClearInformation();
                    while (sdr.Read())
                    {
                        int auth, enc;
                        // GetInt32 throws on a NULL or non-integer column; the catch then returns
                        // false.
                        auth = sdr.GetInt32((int)serverinfDB.FIELD_NAME_AUTHENHEADER);
                        enc = sdr.GetInt32((int)serverinfDB.FIELD_NAME_ENCRYPT);

                        // Only the value 1 checks Yes; 0 or any other number checks No. If several
                        // rows are read, each row checks its own button without clearing the
                        // others.
                        if (auth == (int)commonYESNO.TYPE_YES)
                        {
                            RadioButtonAuthen1.Checked = true;
                        }
                        else
                        {
                            RadioButtonAuthen2.Checked = true;
                        }

                        if (enc == (int)commonYESNO.TYPE_YES)
                        {
                            RadioButtonEnc1.Checked = true;
                        }
                        else
                        {
                            RadioButtonEnc2.Checked = true;
                        }
                    }

                    sdr.Close();
                    con.Close();

                    bflag = true;
                }
                else
                {
                    sdr.Close();
                    con.Close();

                    return false;
                }
            }
            catch (Exception e)
            {
                string estr = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }

            return bflag;
        }

        // << End of Display Info Method >>



        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }
        #endregion

        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            // The guard fires only when all four buttons are unchecked. If one group has a choice
            // and the other has none, the empty group is written as 0.
            if ((RadioButtonAuthen1.Checked == false) && (RadioButtonAuthen2.Checked == false) &&
                (RadioButtonEnc1.Checked == false) && (RadioButtonEnc2.Checked == false))
            {
                LabelInfo.Text = lclass.displayLanguageXML("common.INPUTALLVALUE", language_value);
                return;
            }

            int i, j;
            i = 0; j = 0;
            // For example, checking Yes for authentication and No for encryption gives i = 1 and j
            // = 0.
            if (RadioButtonAuthen1.Checked == true) i = 1;
            if (RadioButtonEnc1.Checked == true) j = 1;
            if (UpdateInformation(i, j) == true)
            {
                // On success no message is set, and LabelInfo keeps its text from the view state.
                return;
            }
            else
            {
                LabelInfo.Text = lclass.displayLanguageXML("common.FAILTOUPDATE", language_value);
                return;
            }
        }

        /// <summary>
        /// Changes only authentication_header on row key '1', and returns true only when a row was
        /// changed.
        /// </summary>
        public bool UpdateInformationAuthentication(int v)
        {
            bool bflag = false;
            string strcon, strsql;
            int i;
            NpgsqlConnection con;
            NpgsqlCommand cmd;
            try
            {
                strcon = Global.global_DBServerIPAddress;
                con = new NpgsqlConnection(strcon);
                con.Open();
                strsql = "UPDATE serverinf SET authentication_header = '" + v.ToString() + "' " +
                        "WHERE serverinf_serialkey = '1'";
                cmd = new NpgsqlCommand(strsql, con);
                i = cmd.ExecuteNonQuery();
                con.Close();

                if (i > 0)
                {
                    bflag = true;
                }
            }
            catch (Exception e)
            {
                string estr = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }

            return bflag;
        }


        /// <summary>
        /// Changes only encription on row key '1', with the same return rule as
        /// UpdateInformationAuthentication.
        /// </summary>
        public bool UpdateInformationEnc(int v)
        {
            bool bflag = false;
            string strcon, strsql;
            int i;
            NpgsqlConnection con;
            NpgsqlCommand cmd;
            try
            {
                strcon = Global.global_DBServerIPAddress;
                con = new NpgsqlConnection(strcon);
                con.Open();
                strsql = "UPDATE serverinf SET encription = '" + v.ToString() + "' " +
                        "WHERE serverinf_serialkey = '1'";
                cmd = new NpgsqlCommand(strsql, con);
                i = cmd.ExecuteNonQuery();
                con.Close();

                if (i > 0)
                {
                    bflag = true;
                }
            }
            catch (Exception e)
            {
                string estr = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }

            return bflag;
        }

        /// <summary>
        /// These handlers do nothing; a change of selection reaches the database only through
        /// Update or Save.
        /// </summary>
        protected void RadioButtonAuthen1_CheckedChanged(object sender, EventArgs e)
        {

        }
        protected void RadioButtonAuthen2_CheckedChanged(object sender, EventArgs e)
        {

        }
        protected void RadioButtonEnc1_CheckedChanged(object sender, EventArgs e)
        {

        }
        protected void RadioButtonEnc2_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Performs the same checks and the same write as ButtonUpdate_Click.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            if ((RadioButtonAuthen1.Checked == false) && (RadioButtonAuthen2.Checked == false) &&
                (RadioButtonEnc1.Checked == false) && (RadioButtonEnc2.Checked == false))
            {
                LabelInfo.Text = lclass.displayLanguageXML("common.INPUTALLVALUE", language_value);
                return;
            }

            int i, j;
            i = 0; j = 0;
            if (RadioButtonAuthen1.Checked == true) i = 1;
            if (RadioButtonEnc1.Checked == true) j = 1;
            if (UpdateInformation(i, j) == true)
            {
                return;
            }
            else
            {
                LabelInfo.Text = lclass.displayLanguageXML("common.FAILTOUPDATE", language_value);
                return;
            }
        }
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            // The redirect is a new GET, so the first-load branch reads the table again and
            // discards any unsaved radio choices.
            Response.Redirect("m6.MessageIntegrity.aspx");
        }
    }
}
