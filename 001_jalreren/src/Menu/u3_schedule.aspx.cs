/*
 * Shows a month calendar whose day cells are annotated from the database: a memorial-day
 * description matched by month and day, and the session client's schedule entry for the exact
 * date, each drawn as an HTML-encoded link with an icon. Page_Load only requires a parseable user
 * class in the session before reading the language. A test button opens a TCP connection to the
 * host and port from app settings and shows the bytes it receives, and the modal popup's OK button
 * sets a label.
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
using System.Net.Sockets;
using System.Net;

namespace jalreren.Menu
{
    public class u3_schedule : System.Web.UI.Page
    {
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Button ButtonRestore;
        protected System.Web.UI.WebControls.Button ButtonSave;
        protected System.Web.UI.WebControls.Button ButtonAdd;
        protected System.Web.UI.WebControls.Calendar Calendar1;
        protected System.Web.UI.WebControls.Panel PanelSocket;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button OkButton;
        protected System.Web.UI.WebControls.Button CancelButton;
        protected System.Web.UI.WebControls.Label Label3;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        private string language_value;

        private void DoLanguage()
        {

        }

        /// <summary>
        /// No form class is compared here: any integer user class returns 1 and a missing or
        /// non-numeric one returns -1, so the class-error branch in Page_Load is never taken.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int user_class = int.Parse(Session["userclass"].ToString());
                return 1;
            }
            catch (Exception err)
            {
                string strErr = err.Message + ", StackTrace : " + err.StackTrace;
                return -1;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if ( CheckUserClass() == -1 )
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                language_value = Session["language"].ToString();
                if (!IsPostBack)
                {
                    DoLanguage();
                }
            }
        }
        

        /// <summary>
        /// Returns the description of the first memorial_day row whose memorial_date equals the
        /// given text, or the sentinel "NOT_EXIST" when no row matches or anything throws; reader
        /// and connection are closed on every path.
        /// </summary>
        private string DescriptionsOfDay(string datevalue)
        {
            NpgsqlConnection conn = null;
            NpgsqlDataReader rd = null;
            try
            {
                string strcon = Global.global_DBServerIPAddress;
                conn = new NpgsqlConnection(strcon);
                conn.Open();

                string strSQL = "SELECT memorial_date, description FROM memorial_day WHERE memorial_date = @mdate";
                NpgsqlCommand cmd = new NpgsqlCommand(strSQL, conn);

                NpgsqlParameter param = new NpgsqlParameter("@mdate", DbType.String);
                param.Value = datevalue;
                cmd.Parameters.Add(param);

                rd = cmd.ExecuteReader();
                if (rd.HasRows)
                {
                    // The loop returns on its first row, so only one description is used per day.
                    while (rd.Read())
                    {
                        string text = rd.GetString(1);
                        rd.Close();
                        conn.Close();
                        return text;
                    }
                }
                else
                {
                    rd.Close();
                    conn.Close();
                    return "NOT_EXIST";
                }
                return "NOT_EXIST";
            }
            catch (Exception err)
            {
                string strErr = err.Message + ", StackTrace : " + err.StackTrace;
                if (rd != null) rd.Close();
                if (conn != null) conn.Close();
                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Looks up entries by the session client key and the full short date string, returning the
        /// first row as subject(contents), e.g. subject Meeting with contents Room 2 gives
        /// "Meeting(Room 2)"; a missing client key throws inside the try and also yields
        /// "NOT_EXIST".
        /// </summary>
        private string GetSchedule( string datevalue )
        {
            NpgsqlConnection conn = null;
            NpgsqlDataReader rd = null;
            try
            {
                string strcon = Global.global_DBServerIPAddress;
                conn = new NpgsqlConnection(strcon);
                conn.Open();

                string strSQL = "SELECT subject, schedule_location, contents FROM schedule_datalist WHERE creator_key = @ckey AND created_dateinf = @cdate";
                NpgsqlCommand cmd = new NpgsqlCommand(strSQL, conn);

                NpgsqlParameter param = new NpgsqlParameter("@ckey", DbType.String);
                param.Value = Session["clientkey"].ToString();
                cmd.Parameters.Add(param);

                param = new NpgsqlParameter("@cdate", DbType.String);
                param.Value = datevalue;
                cmd.Parameters.Add(param);

                rd = cmd.ExecuteReader();
                if (rd.HasRows)
                {
                    while (rd.Read())
                    {
                        string text1 = rd.GetString(0);
                        string text2 = rd.GetString(2);
                        text1 = text1 + "(" + text2 + ")";
                        rd.Close();
                        conn.Close();
                        return text1;
                    }
                }
                else
                {
                    rd.Close();
                    conn.Close();
                    return "NOT_EXIST";
                }
                return "NOT_EXIST";
            }
            catch (Exception err)
            {
                string strErr = err.Message + ", StackTrace : " + err.StackTrace;
                if (rd != null) rd.Close();
                if (conn != null) conn.Close();
                return "NOT_EXIST";
            }
        }


        /// <summary>
        /// Runs once per rendered day cell, and each call opens two database connections, one per
        /// lookup.
        /// </summary>
        protected void Calendar1_DayRender(object sender, DayRenderEventArgs e)
        {
            string celldate = e.Day.Date.ToShortDateString();
            // Drops the first five characters so the memorial lookup ignores the year: under a
            // yyyy-MM-dd short date pattern the result is MM-dd, though it follows the server
            // culture; the schedule lookup below uses the full string.
            celldate = celldate.Remove(0, 5);
            
            string descr = DescriptionsOfDay(celldate);
            if (descr != "NOT_EXIST")
            {
                TableCell cell = e.Cell;
                // The description is HTML-encoded before it goes into the literal markup, and
                // onclick returns false so the link does not navigate.
                string htmlTag = "<br><img src='../images/ScheduleHeader1.bmp' border='0' hspace='2' /><a href = '' onclick = 'return false;' class = ''><font color=red>" + HttpUtility.HtmlEncode(descr) + "</font></a>";
                cell.Controls.Add(new LiteralControl(htmlTag));
                cell.BackColor = System.Drawing.Color.GhostWhite;
            }

            string sch = GetSchedule(e.Day.Date.ToShortDateString());
            if (sch != "NOT_EXIST")
            {
                TableCell cell = e.Cell;
                string htmlTag = "<br><img src='../images/ScheduleHeader2.bmp' border='0' hspace='2' /><a href = '' onclick = 'return false;' class = ''><font color=blue>" + HttpUtility.HtmlEncode(sch) + "</font></a>";
                cell.Controls.Add(new LiteralControl(htmlTag));
                cell.BackColor = System.Drawing.Color.GhostWhite;
            }

            // Weekend and weekday colours are applied after the annotations, so a weekend cell is
            // tinted whether or not it has entries.
            switch (e.Day.Date.DayOfWeek)
            {
                //There are Sundays or Saturdays this month ?
                case DayOfWeek.Sunday:
                    e.Cell.ForeColor = System.Drawing.Color.Orange;
                    e.Cell.BackColor = System.Drawing.Color.GhostWhite;
                    break;
                case DayOfWeek.Saturday:
                    e.Cell.ForeColor = System.Drawing.Color.BlueViolet;
                    e.Cell.BackColor = System.Drawing.Color.GhostWhite;
                    break;
                default:
                    e.Cell.ForeColor = System.Drawing.Color.Green;
                    break;
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        { 
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Address and port come from the ConnectTestIP and ConnectTestPort app settings;
            // IPAddress.Parse and int.Parse throw on missing or malformed values.
            IPAddress serverIP = IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["ConnectTestIP"]);
            IPEndPoint EP = new IPEndPoint(serverIP, int.Parse(System.Configuration.ConfigurationManager.AppSettings["ConnectTestPort"]));

            // Connect blocks until connected or throws a SocketException.
            s.Connect(EP);

            if (s.Connected == true)
            {
                Label1.Text = "Connected";
                byte[] recv_data = new byte[256];
                // A single Receive reads at most 256 bytes and blocks until data arrives; 0 means
                // the peer closed without sending.
                int nRead = s.Receive(recv_data, recv_data.Length, SocketFlags.None);
                if (nRead > 0)
                {
                    // Decoded with the server's default code page.
                    Label2.Text = System.Text.Encoding.Default.GetString(recv_data);
                }
                else
                {
                    Label2.Text = "No Message";
                }
                s.Close();
            }
            else
            {
                Label1.Text = "Can not Connect ...";
            }
        }
        protected void OkButton_Click(object sender, EventArgs e)
        {
            Label3.Text = "OK Clicked....";
        }
}
}
