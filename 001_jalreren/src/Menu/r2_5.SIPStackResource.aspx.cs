/*
 * Reads SIP stack resource counters from the gateway and shows them in Table1 as 23 resource rows
 * by three columns: current, max and allocated. Page_Load checks access through CheckUserClass. On
 * the first GET it fills the header arrays, zeroes resource_value and sends an admin request over
 * UCServerInterface to the gateway whose address and port come from Session. On a zero status it
 * lets the reply fill resource_value. DrawingTable then builds the table from the three shared
 * arrays whatever the outcome, so a failed request shows zeros next to an alert. The arrays'
 * indices must stay aligned with each other.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;

namespace jalreren.Menu
{
    /// <summary>
    /// r2_5_SIPStackResource
    /// SIPSTACK Resource 상태 출력화면
    /// </summary>
    public partial class r2_5_SIPStackResource : System.Web.UI.Page
    {
        /// <summary>
        /// Replaced by the class stored for form "311" when CheckUserClass runs.
        /// </summary>
        int fclass = 2; // 이 폼을 실행하려면 gmclass 2에 있어야 한다, 1이면 admin, 2이면 operator
        /// <summary>
        /// Set from Session in Page_Load, which must happen before ClearArrayValue or DoLanguage
        /// look up localized text.
        /// </summary>
        string language_value;

        globalClass gclass = new globalClass();
        
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();





        private void displayLabelInfo(String msg) // 스크립트 메시지 띄우기
        {
            gclass.Alert( this, msg );
        }

        /// <summary>
        /// Index order is current, max, allocated, matching the second index of resource_value.
        /// </summary>
        string[] col_header_value = new string[3];
        /// <summary>
        /// Label i names row i of resource_value, and the 23 must match both the array's first
        /// dimension and the row count in DrawingTable.
        /// </summary>
        string[] row_header_value = new string[23];
        /// <summary>
        /// Counters indexed as [resource row, column], read by DrawingTable after the gateway
        /// reply.
        /// </summary>
        UInt32[,] resource_value = new UInt32[23, 3];


        /// <summary>
        /// Must run after language_value is set, since the column headers are localized. Zeroing
        /// resource_value means every resource shows 0 if the request fails or returns a non-zero
        /// status.
        /// </summary>
        private void ClearArrayValue()
        {
            // current, max, allocated
            col_header_value[0] = this.lclass.displayLanguageXML("r2_5.SIPStackResource.aspx.Current", language_value);
            col_header_value[1] = this.lclass.displayLanguageXML("r2_5.SIPStackResource.aspx.Max", language_value);
            col_header_value[2] = this.lclass.displayLanguageXML("r2_5.SIPStackResource.aspx.Allocated", language_value);

            // Row labels are fixed English text, unlike the localized column headers.
            row_header_value[0] = "Stack General Pools";
            row_header_value[1] = "Stack Message Pool";
            row_header_value[2] = "Stack Header Pool";
            row_header_value[3] = "Stack Timer Pool";
            row_header_value[4] = "Transactions";
            row_header_value[5] = "Transmitters";
            row_header_value[6] = "Reg Clients";
            row_header_value[7] = "Transport Connections";
            row_header_value[8] = "Transport ConnHash";
            row_header_value[9] = "Transport OwnerHash";
            row_header_value[10] = "Transport pQueueEvents";
            row_header_value[11] = "Transport pQueueElements";
            row_header_value[12] = "Transport ReadBuffers";
            row_header_value[13] = "Transport TlsSessions";
            row_header_value[14] = "Transport TlsEngines";
            row_header_value[15] = "Transport oorEvents";
            row_header_value[16] = "Call Legs Calls";
            row_header_value[17] = "Call Legs TransLists";
            row_header_value[18] = "Call Legs TransHandles";
            row_header_value[19] = "Subs Subscriptions";
            row_header_value[20] = "Subs Notifications";
            row_header_value[21] = "Subs NotifyLists";
            row_header_value[22] = "Application Pool";

            



            for (int i = 0; i < 23; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    resource_value[i, j] = 0;
                }
            }
        }

        /// <summary>
        /// Builds one header row and then one row per resource, reading only the three arrays.
        /// ClearArrayValue must have run first, or the header strings are null and ToString throws.
        /// </summary>
        private void DrawingTable()
        {
            TableRow row;
            TableCell cell;

            row = new TableRow();

            // 0, 0에 들어갈것

            cell = new TableCell();
            // The top-left cell names the label column, and the next three cells take
            // col_header_value in order.
            cell.Text = this.lclass.displayLanguageXML("r2_5.SIPStackResource.aspx.ResourceName", language_value);
            row.Cells.Add(cell);

            for (int i = 0; i < 3; i++)
            {
                cell = new TableCell();
                cell.Text = col_header_value[i].ToString();

                row.Cells.Add(cell);
            }
            row.ForeColor = Color.White;
            // The header background comes from the HeavyColor app setting, looked up as a color
            // name.
            row.BackColor = Color.FromName(ConfigurationManager.AppSettings["HeavyColor"]);


            Table1.Rows.Add(row);


            // Fixed to the array size, so the arrays must grow together with this count.
            int count = 23;



            for (int i = 0; i < count; i++)
            {
                row = new TableRow();
                
                // 왼쪽 row_header_value
                cell = new TableCell();

                // The label goes in through a Literal control rather than through cell.Text.
                Literal l = new Literal();
                l.Text = row_header_value[i].ToString();
                cell.Controls.Add(l);
                
                cell.Width = 400;
                row.Cells.Add(cell);


                for (int j = 0; j < 3; j++)
                {
                    cell = new TableCell();
                    cell.Style["text-align"] = "Right";
                    cell.Text = resource_value[i, j].ToString();
                    // Any non-zero counter is shown in red, and zeros keep the default color.
                    if (cell.Text != "0")
                    {
                        cell.ForeColor = Color.Red;
                    }

                    row.Cells.Add(cell);
                }


                row.BackColor = Color.White;


                Table1.Rows.Add(row);


            }
        }





        ////////////////////////////////////////////////////////////
        // 페이지 Load
        ////////////////////////////////////////////////////////////

        private int CheckUserClass()
        {
            // Returns 1 to allow, 0 to deny and -1 on any exception, such as a missing or
            // non-numeric Session["userclass"]. Access needs the form's class to be at least the
            // user's, so with form class 2 a user of class 1 or 2 passes.
            try
            {
                int userclass = Int32.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("311");

                if (fclass >= userclass)
                {
                    switch (userclass)
                    {
                        case (int)(globalClass.UserClass.enum_Admin):
                            //admin
                            break;
                        case (int)(globalClass.UserClass.enum_Operator):
                            //operator
                            break;

                    }

                    return 1;
                }

                return 0; // 현재 폼을 실행시킬 권한을 갖지 못한 경우
            }
            catch (Exception ex)
            {
                string msg = ex.Message + ", StackTrace : " + ex.StackTrace;
                
                return -1; // 세션이 닫힌 경우
            }

        }


        /// <summary>
        /// Both this and ClearArrayValue depend on language_value being set first.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = this.lclass.displayLanguageXML("r2_5.SIPStackResource.aspx.LabelMainTitle", language_value);
            ButtonRestore.Text = this.lclass.displayLanguageXML("common.RESTORE", language_value);
        }


        /// <summary>
        /// Redirect ends the response, so only permitted users reach the gateway request below.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            
            language_value = Session["language"].ToString();

            if (!this.Page.IsPostBack)  // IsPostBack : 이 페이지가 이전의 사용자 요청에 대한 응답으로 발행된 postback인지를 나타내는 인자.
            {
                this.DoLanguage();

                // Labels and a zeroed grid are prepared before the request, so every failure path
                // below still draws a full table.
                this.ClearArrayValue();


                // The gateway address and port come from the session, and a missing key throws
                // here, outside the try.
                String gwipaddr = Session["gatewayip"].ToString();
                String gwport = Session["gatewayport"].ToString();

                UCServerInterface ucs_if;
                // The port must fit Int16 (at most 32767), and a larger value makes Parse throw
                // before the try is reached.
                ucs_if = new UCServerInterface(gwipaddr, Int16.Parse(gwport));


                bool connect_result;
                UInt16 status;

                try
                {
                    connect_result = ucs_if.Connect();

                    if (connect_result == true)
                    {
                        ///////////////////////////////////////////////////////
                        // 메시지 전송
                        ucs_if.MakeAdminMsgHeadForPTC(243, 9); // SIP stack 상태 요청 message : 243, 9
                        ucs_if.AddAdminMsgEOM();
                        int sent = ucs_if.SendAdminReq();

                        // A send result of zero or less is treated as a send failure.
                        if (sent > 0)
                        {
                            // 메시지 수신
                            int recv = ucs_if.RecvAdminInd();

                            // If nothing is received, no alert is shown and the table keeps its
                            // zeros.
                            if (recv > 0)
                            {
                                status = ucs_if.GetAdminMsgParaInt16(1025);

                                if (status == 0) // 정상종료
                                {
                                    // resource_value is passed in so the reply's values can be
                                    // written into it for DrawingTable to read.
                                    ucs_if.GetAdminMsgParaIntArray(3589, resource_value);
                                }
                                else
                                {
                                    // A non-zero status keeps the zeros and shows the failure
                                    // alert.
                                    displayLabelInfo(this.lclass.displayLanguageXML("r2_5.SIPStackResource.aspx.Fail1", language_value));
                                }
                            }
                        }
                        else
                        {
                            displayLabelInfo(this.lclass.displayLanguageXML("error.MSGSENDFAIL", language_value));
                        }

                        // Close runs only on the path where Connect returned true.
                        ucs_if.Close();
                    }
                    else
                    {
                        displayLabelInfo(this.lclass.displayLanguageXML("error.GWCONNECTFAIL", language_value));
                    }
                }
                catch
                {
                    // Any exception from connecting, sending, receiving or reading parameters
                    // lands here, and the table is still drawn below with whatever values were
                    // set.
                    displayLabelInfo(this.lclass.displayLanguageXML("error.SYNCDATAFAIL", language_value));
                }

                // Runs after every first-load outcome. Rows added in code are not kept across
                // postbacks, so fresh values come from loading the page again.
                DrawingTable();

            }
        }

        /// <summary>
        /// Redirects to the page itself, so the next GET queries the gateway again and redraws the
        /// table.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("r2_5.SIPStackResource.aspx");
        }



    }
}
