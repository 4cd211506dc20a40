/*
 * Edits the ICR working-time settings kept in the icr_oam table: a start time, a stop time and the
 * weekdays they apply to. On a first load, Page_Load checks the user's class against form "119",
 * sets every label and validator message in the session language, then loads the table into two
 * text boxes and seven day check boxes. Saving runs the page validators, range-checks the hours,
 * requires start before stop and writes the values back. Days are stored as concatenated
 * two-letter codes such as "MoWeFr". Restore reloads the page so the stored values replace any
 * unsaved edits.
 */
namespace jalreren.Menu
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Xml.XPath;
    using jalreren;
    using Npgsql;

    /// <summary>
    /// m19_ICRTime 的摘要描述。
    /// </summary>
    public class m19_ICRTime : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Button ButtonRestore;
        protected System.Web.UI.WebControls.Button ButtonSave;

        private globalClass gclass = new globalClass();
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();
        /// <summary>
        /// The starting value 2 is replaced by the database value each time CheckUserClass runs.
        /// </summary>
        private int fclass = 2;
        protected System.Web.UI.WebControls.Label Label101;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.Label Label102;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected System.Web.UI.WebControls.Label Label105;
        protected System.Web.UI.WebControls.CheckBox CheckBox1;
        protected System.Web.UI.WebControls.CheckBox CheckBox2;
        protected System.Web.UI.WebControls.CheckBox CheckBox3;
        protected System.Web.UI.WebControls.CheckBox CheckBox4;
        protected System.Web.UI.WebControls.CheckBox CheckBox5;
        protected System.Web.UI.WebControls.CheckBox CheckBox6;
        protected System.Web.UI.WebControls.CheckBox CheckBox7;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected System.Web.UI.WebControls.Label LabelEx1;
        protected System.Web.UI.WebControls.TextBox TextBox5;
        protected System.Web.UI.WebControls.Label LabelSubTitle2;
        protected System.Web.UI.WebControls.Label LabelSubTitle1;

        /// <summary>
        /// Set on every request in Page_Load, postbacks included, because the save handler builds
        /// its messages from it.
        /// </summary>
        private string language_value;

        /// <summary>
        /// Messages go through gclass.Alert rather than into LabelInfo.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when the user may open this form, 0 when the user's class number is above the
        /// form's class, and -1 when anything throws. For example, with form class 2, users of
        /// class 1 and 2 get 1 and a class 3 user gets 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                // A missing Session["userclass"] makes ToString throw, and the catch turns that
                // into -1, which Page_Load treats as a closed session.
                int userclass = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("119");
                if (fclass >= userclass)
                {
                    // Every case only breaks, so the result depends on the comparison alone.
                    switch (userclass)
                    {
                        case 1: //admin
                            break;
                        case 2: //operator
                            break;
                        default:
                            break;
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
                string error_msg = ex.Message + ", StackTrace : " + ex.StackTrace;

                return -1;
            }
        }

        /// <summary>
        /// The required-field and format messages are the same for both time boxes.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m19.ICRTime.aspx.LabelMainTitle", language_value);
            ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            Label101.Text = lclass.displayLanguageXML("m19.ICRTime.aspx.Label101", language_value);
            Label102.Text = lclass.displayLanguageXML("m19.ICRTime.aspx.Label102", language_value);
            Label105.Text = lclass.displayLanguageXML("m19.ICRTime.aspx.Label105", language_value);
            LabelSubTitle1.Text = lclass.displayLanguageXML("common.PROPERTY", language_value);
            LabelSubTitle2.Text = lclass.displayLanguageXML("common.VALUE", language_value);            
            RequiredFieldValidator1.ErrorMessage = lclass.displayLanguageXML("error.NEEDTOENTERVALUE", language_value);
            RequiredFieldValidator2.ErrorMessage = lclass.displayLanguageXML("error.NEEDTOENTERVALUE", language_value);
            RegularExpressionValidator1.ErrorMessage = lclass.displayLanguageXML("error.ICRTIMEFORMATINVALID", language_value);
            RegularExpressionValidator2.ErrorMessage = lclass.displayLanguageXML("error.ICRTIMEFORMATINVALID", language_value);
            LabelEx1.Text = lclass.displayLanguageXML("error.ICRDAYEXAMPLE", language_value);

            CheckBox1.Text = lclass.displayLanguageXML("common.MONDAY", language_value);
            CheckBox2.Text = lclass.displayLanguageXML("common.TUESDAY", language_value);
            CheckBox3.Text = lclass.displayLanguageXML("common.WEDNESDAY", language_value);
            CheckBox4.Text = lclass.displayLanguageXML("common.THURSDAY", language_value);
            CheckBox5.Text = lclass.displayLanguageXML("common.FRIDAY", language_value);
            CheckBox6.Text = lclass.displayLanguageXML("common.SATURDAY", language_value);
            CheckBox7.Text = lclass.displayLanguageXML("common.SUNDAY", language_value);
            
        }

        private void ClearInformation()
        {
            TextBox1.Text = "";
            TextBox2.Text = "";
            TextBox5.Text = "";
        }

        /// <summary>
        /// Looks for each two-letter code anywhere in the string, so "MoFr" checks Monday and
        /// Friday. It only ever sets boxes and never clears them, so it relies on the boxes
        /// starting unchecked on a first load.
        /// </summary>
        private void displayDaysInformation(string daysinfo)
        {
            //Mo Tu We Th Fr Sa Su
            int result = 0;
            result = daysinfo.IndexOf("Mo");
            if (result != -1)
                CheckBox1.Checked = true;
            result = daysinfo.IndexOf("Tu");
            if (result != -1)
                CheckBox2.Checked = true;
            result = daysinfo.IndexOf("We");
            if (result != -1)
                CheckBox3.Checked = true;
            result = daysinfo.IndexOf("Th");
            if (result != -1)
                CheckBox4.Checked = true;
            result = daysinfo.IndexOf("Fr");
            if (result != -1)
                CheckBox5.Checked = true;
            result = daysinfo.IndexOf("Sa");
            if (result != -1)
                CheckBox6.Checked = true;
            result = daysinfo.IndexOf("Su");
            if (result != -1)
                CheckBox7.Checked = true;
        }

        /// <summary>
        /// Returns true after reading at least one row. It returns false when the table is empty or
        /// any step throws.
        /// </summary>
        public bool DisplayInformation()
        {
            bool ret = false;
            string connectionString = "";
            string daysinfo = "";
            string query = "";
            NpgsqlConnection myConnection = null;
            NpgsqlDataReader myReader = null;

            try
            {
                NpgsqlCommand myCommand;

                connectionString = Global.global_DBServerIPAddress;

                myConnection = new NpgsqlConnection(connectionString);
                myConnection.Open();

                query = "SELECT work_time_start, work_time_stop, off_time_start, off_time_stop, work_day FROM icr_oam";

                myCommand = new NpgsqlCommand(query, myConnection);

                myReader = myCommand.ExecuteReader();

                if (myReader.HasRows)
                {
                    // The boxes are cleared only when rows exist, so with an empty table they keep
                    // their markup values.
                    ClearInformation();

                    // Each row overwrites the two time boxes, so the last row's times are shown.
                    // Day boxes are only ever set, so the days from all rows end up checked
                    // together.
                    while (myReader.Read())//尚有資料
                    {
                        // GetString throws on a NULL column, which lands in the catch and returns
                        // false.
                        TextBox1.Text = myReader.GetString(0);
                        TextBox2.Text = myReader.GetString(1);

                                                
                        daysinfo = myReader.GetString(4);

                        displayDaysInformation(daysinfo);
                    }

                    myReader.Close();
                    myConnection.Close();

                    ret = true;
                }
                else
                {
                    myReader.Close();
                    myConnection.Close();

                    return false;
                }

            }
            catch (Exception ex)
            {
                string error_msg = ex.Message + ", StackTrace : " + ex.StackTrace;

                if (myReader != null) myReader.Close();
                if (myConnection != null) myConnection.Close();

                return false;
            }

            return ret;
        }

        
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // A result of 0 sends the user to the class error page and -1 to the session-closed
            // page. Response.Redirect ends the request, so the code below does not run.
            if ((CheckUserClass() == 0))
            {
                Response.Redirect("FormClassError.aspx"); //alert will make error
            }
            else if ((CheckUserClass() == -1))
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                language_value = Session["language"].ToString();                    

                // Labels and database values load only on the first request. On postback, view
                // state keeps the user's edits so the save handler can read them.
                if (!Page.IsPostBack)
                {
                    DoLanguage();
                    if (DisplayInformation()) 
                    { 

                    }
                    else
                    { displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value)); }
                }

            }
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 此呼叫為 ASP.NET Web Form 設計工具的必要項。
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// The redirect makes a fresh, non-postback request, so Page_Load reloads the stored values
        /// and discards unsaved edits.
        /// </summary>
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            Response.Redirect("m19.ICRTime.aspx");
        }

        /// <summary>
        /// Hours are read from the first two characters of each box, so each box must hold at least
        /// two characters; ButtonSave_Click runs the page validators first. Returns false without
        /// touching the database when either hour is above 23.
        /// </summary>
        private bool UpdateAllInformation()
        {
            bool ret = false;
            string connectionString = "";

            string temp1 = TextBox1.Text[0].ToString() + TextBox1.Text[1].ToString();
            string temp2 = TextBox2.Text[0].ToString() + TextBox2.Text[1].ToString();

            int valuestart = int.Parse(temp1);
            int valuestop = int.Parse(temp2);

            if ((valuestart > 23) || (valuestop > 23))
                return ret;


            string daysinfo = "";

            // Days are appended in fixed Monday-to-Sunday order, so Tuesday and Saturday give
            // "TuSa", the form displayDaysInformation reads back. With no boxes checked, the
            // stored value is an empty string.
            if (CheckBox1.Checked == true) daysinfo = daysinfo + "Mo";
            if (CheckBox2.Checked == true) daysinfo = daysinfo + "Tu";
            if (CheckBox3.Checked == true) daysinfo = daysinfo + "We";
            if (CheckBox4.Checked == true) daysinfo = daysinfo + "Th";
            if (CheckBox5.Checked == true) daysinfo = daysinfo + "Fr";
            if (CheckBox6.Checked == true) daysinfo = daysinfo + "Sa";
            if (CheckBox7.Checked == true) daysinfo = daysinfo + "Su";

            
            try
            {
                connectionString = Global.global_DBServerIPAddress;                

                NpgsqlConnection myConnection = new NpgsqlConnection(connectionString);
                myConnection.Open();

                // There is no WHERE clause, so every row of icr_oam gets the same values. The
                // result is the number of rows changed, so an empty table yields false.
                string query = "UPDATE icr_oam SET work_time_start = :work_time_start, " +
                                "work_time_stop = :work_time_stop, work_day = :work_day ";

                NpgsqlCommand myCommand = new NpgsqlCommand(query, myConnection);
                myCommand.Parameters.Add(new NpgsqlParameter("work_time_start", TextBox1.Text));
                myCommand.Parameters.Add(new NpgsqlParameter("work_time_stop", TextBox2.Text));
                myCommand.Parameters.Add(new NpgsqlParameter("work_day", daysinfo));

                int result = myCommand.ExecuteNonQuery();

                myConnection.Close();

                if (result > 0)
                {
                    ret = true;
                }

            }
            catch (Exception ex)
            {
                string error_msg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Checks run in order: validators, hour ranges, start before stop, then the write. Each
        /// failure shows a message and returns before the database is touched.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid) return;

            string str1 = TextBox1.Text;
            string str2 = TextBox2.Text;

            int s1 = int.Parse(str1.Substring(0, 2));
            int s2 = int.Parse(str2.Substring(0, 2));

            // Hours from 24 through 29 are rejected with an out-of-range message naming the field;
            // for example, "25:00" gives s1 = 25.
            if( (s1>=24) && (s1<=29) ){
                displayLabelInfo(lclass.displayLanguageXML("m19.ICRTime.aspx.Label101", language_value) 
                + " " + lclass.displayLanguageXML("error.OUTOFRANGE", language_value));
                return;
            }

            if ((s2 >= 24) && (s2 <= 29))
            {
                displayLabelInfo(lclass.displayLanguageXML("m19.ICRTime.aspx.Label102", language_value)
                + " " + lclass.displayLanguageXML("error.OUTOFRANGE", language_value));
                return;
            }

            // A time-only string parses as that time on today's date. So "08:30" to "17:00"
            // passes, while "17:00" to "08:30", or two equal times, get the start-after-end
            // message.
            DateTime d1 = DateTime.Parse(str1);
            DateTime d2 = DateTime.Parse(str2);

            if (d1 >= d2)
            {
                displayLabelInfo(lclass.displayLanguageXML("m19.ICRTime.aspx.Label101", language_value)
                + ", " + lclass.displayLanguageXML("m19.ICRTime.aspx.Label102", language_value)
                + " : " + lclass.displayLanguageXML("error.STARTIMEGREATERTHANENDTIME", language_value));
                return;
            }

            if ((UpdateAllInformation())) 
            {

            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value)); 
                return;
            }
            
            // Reached only after the update reports at least one changed row.
            displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
        }
    }
}
