/*
 * Shows the state of the gateway, database and application servers and of four application
 * processes as colored panels. Page_Load first asks CheckUserClass whether the session's user
 * class may open form "207", and redirects to an error page when it may not or when the check
 * throws. On the first request only, DoLanguage fills the visible texts and DisplayInformation
 * reads each server's IP address and status from the serverstatus table and each process status
 * from the processstatus table. Each value is read with its own query over its own connection. A
 * status below 3 paints its panel light green and any other value paints it red, and ButtonRestore
 * reloads the page with a redirect so every value is read again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;

namespace jalreren.Menu
{
    public class s8_ServerStatus : Page
    {
        protected HtmlForm form1;
        protected Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonRestore;
        protected CheckBox CheckBoxPeriodicUpdate;
        protected Panel PanelGateway;
        protected Label LabelGateway;
        protected Label LabelGatewayIP;
        protected Panel PanelDatabase;
        protected Label LabelDatabase;
        protected Label LabelDatabaseIP;
        protected Panel PanelApplication;
        protected Label LabelApplication;
        protected Panel PanelChatting;
        protected Label LabelChatting;
        protected Panel PanelDiagnosis;
        protected Label LabelDiagnosis;
        protected Panel PanelDirectory;
        protected Label LabelDirectory;
        protected Panel PanelICR;
        protected Label LabelICR;
        protected Label LabelApplicationIP;
        protected Label LabelInfo;

        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();
        string language_value;
        /// <summary>
        /// CheckUserClass overwrites this with the class required for form "207", so the initial 2
        /// only stands until that call.
        /// </summary>
        private int fclass = 2;

        // 이용자 등급 확인 및 현재 페지지를 사용하도록 허용여부 확인
        private int CheckUserClass()
        {
            try
            {
                // A missing or non-numeric session value throws here, and the catch turns it into
                // -1, which Page_Load treats as a closed session.
                int userclass = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("207");
                // Users whose class number is at most the form's class may open the page; for
                // example, user class 2 against form class 1 returns 0. The switch below does not
                // change the result, so every allowed class returns 1.
                if (userclass <= fclass)
                {
                    switch (userclass)
                    {
                        case 1:
                            break;

                        case 2:
                            break;
                    }
                    return 1;
                }
                else
                    return 0;

            }
            catch (Exception exp)
            {
                string strTraceMsg = exp.Message + ", StackTrace : " + exp.StackTrace;
                return -1;
            }
        }

        // change language
        private void DoLanguage()
        {
            // Each text is looked up by key in language_value, so Page_Load must set that field
            // before this runs.
            LabelMainTitle.Text = lclass.displayLanguageXML("s8.ServerStatus.aspx.LabelMainTitle", language_value);
            ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE",language_value);
            CheckBoxPeriodicUpdate.Text = lclass.displayLanguageXML("radiobtn.PERIODICUPDATE", language_value);
        }

        /// <summary>
        /// The permission check runs before anything else, so a refused or broken session never
        /// reaches the session language read or the database queries. CheckUserClass is evaluated a
        /// second time for the -1 test, so a user who passes causes two permission lookups.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // 이용자의 이용등급 확인 및 현재 페지를 열도록 허용여부 확인
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
                return;
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
                return;
            }
            // Read on every request, before the postback test, because DoLanguage depends on it.
            language_value = Session["language"].ToString();

            // Texts and statuses are set only on the first request; ButtonRestore gets fresh
            // values by redirecting, not by rebinding on postback.
            if (!(this.Page.IsPostBack))
            {
                DoLanguage();
                DisplayInformation();                
            }
        }
        // 데이터베이스에서 해당 서버의 정보를 가져온다
        private String Get_serverstatus_Info(String query_name, int query_type)
        {
            // 데이터 베이스 연결
            String Return = "";
            // query_type 0 returns ip_address as text and 1 returns status formatted as a decimal
            // string, with the name bound as the :name parameter. When several rows share the
            // name, the last one read wins. No row or any exception gives "", which
            // DisplayInformation shows as a blank IP and TryParse turns into status 0.
            String strSQL = "";
            try
            {
                String connString = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(connString);
                conn.Open();
                // 질의 생성, query_type 이 0 이면 IP address를 가져옴. 1일 경우는 status값 
                switch (query_type)
                {
                    case 0:
                        strSQL = "SELECT ip_address FROM serverstatus WHERE name=:name";
                        break;
                    case 1:
                        strSQL = "SELECT status FROM serverstatus WHERE name=:name";
                        break;
                }
                NpgsqlCommand command = new NpgsqlCommand(strSQL, conn);
                command.Parameters.AddWithValue("name", query_name);
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.HasRows)  // 데이터 베이스에 row가 1개 이상일 경우
                {
                    while (dr.Read())
                    {
                        switch (query_type)
                        {
                            case 0:
                                Return = dr.GetString(0);
                                break;
                            case 1:
                                // GetInt32 expects an integer status column; DisplayInformation
                                // parses this string back into a number.
                                Return = dr.GetInt32(0).ToString();
                                break;
                        }
                    }
                    dr.Close();
                    conn.Close();
                }
                else  // 데이터 베이스에 row가 0일 경우
                {
                    dr.Close();
                    conn.Close();
                    return "";
                }
            }
            catch (Exception exp)
            {
                string strTraceMsg = exp.Message + ", StackTrace : " + exp.StackTrace;
                return "";
            }
            return Return;
        }

        // 데이터베이스에서 해당 프로세서의 정보를 가져옴
        private int Get_processstatus_Info(String query_name)
        {
            // Returns the status of the processstatus row named query_name, taking the last row if
            // several match. No row or any exception yields 2, which is below the red threshold of
            // 3, so an unknown or unreadable process is drawn green.
            int Return = 0;
            String strSQL = "";
            try
            {
                String connString = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(connString);
                conn.Open();
                strSQL = "SELECT status FROM processstatus WHERE name=:name";
                
                NpgsqlCommand command = new NpgsqlCommand(strSQL, conn);
                command.Parameters.AddWithValue("name", query_name);
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        Return = dr.GetInt32(0);
                    }
                    dr.Close();
                    conn.Close();
                }
                else
                {
                    dr.Close();
                    conn.Close();
                    return 2;
                }
            }
            catch (Exception exp)
            {
                string strTraceMsg = exp.Message + ", StackTrace : " + exp.StackTrace;
                return 2;
            }
            return Return;
        }

        // 데이터베이스에서 해당 서버의 정보/프로세서의 정보를 읽어와 화면에 출력한다
        // 데이터베이스에서의 정보가 3이상 일경우 해당 서버의 화면부분의 색은 적색으로, 3미만 일경우는 녹색으로 처리된다
        private void DisplayInformation()
        {
            // Each IP label shows "" when its server row is missing or the lookup fails.
            LabelApplicationIP.Text = Get_serverstatus_Info("Application Server", 0); 
            LabelDatabaseIP.Text = Get_serverstatus_Info("Database Server", 0);          
            LabelGatewayIP.Text = Get_serverstatus_Info("Gateway Server", 0);

            int application_status;
            int database_status;
            int gateway_status;
            // A failed parse, including the "" returned on error, leaves the status at 0 and the
            // panel green; a stored 4, for example, parses to 4 and turns the panel red.
            int.TryParse(Get_serverstatus_Info("Application Server", 1), out application_status);
            int.TryParse(Get_serverstatus_Info("Database Server", 1), out database_status);
            int.TryParse(Get_serverstatus_Info("Gateway Server", 1), out gateway_status);

            // Each process status falls back to 2 on error, so these panels also stay green when
            // the database cannot be read.
            int application_Chatting_status = Get_processstatus_Info("Chatting");
            int application_Diagnosis_status = Get_processstatus_Info("Diagnosis");
            int application_Directory_status = Get_processstatus_Info("Directory");
            int application_ICR_Presence_status = Get_processstatus_Info("ICR Presence");

            // All seven panels follow one rule: a value strictly below 3 gives LightGreen, and 3
            // or above gives Red.
            if (application_Chatting_status < 3)
            {
                PanelChatting.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                PanelChatting.BackColor = System.Drawing.Color.Red;
            }
            if (application_Diagnosis_status < 3)
            {
                PanelDiagnosis.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                PanelDiagnosis.BackColor = System.Drawing.Color.Red;
            }
            if (application_Directory_status < 3)
            {
                PanelDirectory.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                PanelDirectory.BackColor = System.Drawing.Color.Red;
            }
            if (application_ICR_Presence_status < 3)
            {
                PanelICR.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                PanelICR.BackColor = System.Drawing.Color.Red;
            }

            if (application_status < 3)
            {
                PanelApplication.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                PanelApplication.BackColor = System.Drawing.Color.Red;
            }
            if (database_status < 3)
            {
                PanelDatabase.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                PanelDatabase.BackColor = System.Drawing.Color.Red;
            }
            if (gateway_status < 3)
            {
                PanelGateway.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                PanelGateway.BackColor = System.Drawing.Color.Red;
            }
        }

        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            // Redirecting to the same page starts a non-postback request, so Page_Load rereads
            // every value.
            Response.Redirect("s8.ServerStatus.aspx");
        }
    }
}
