/*
 * Shows one user's directory profile and today's schedule on a page opened with a user_id query
 * value. On the first load, it builds a database connection string from a text file named in
 * configuration. It then reads the user's row from the allclientstatus view to fill the status
 * icons, text boxes and the click-to-chat, click-to-call and mail links. Next it looks up the
 * numeric user key and binds today's schedule rows to a paged grid. The key is kept in LiteralTemp
 * so that later paging postbacks can rebind the grid without repeating the lookup, while the
 * refresh button reloads the whole page by user ID.
 */
using System;
using System.Configuration;
using System.Data;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;
using NpgsqlTypes;
using TaeyoNetLib;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace jalreren.Menu
{
    /// <summary>
    /// Code-behind page whose protected control fields are filled only on the first, non-postback
    /// request; afterwards only the grid is rebound.
    /// </summary>
    public class s2_2_userinf : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonClose;
        protected Image ImageDot;
        protected Label LabelSummary;
        protected Image Image_im_status;
        protected Image Image_phone_status;
        protected Image Image_video_status;
        protected Image ImagePictureID;
        protected Label LabelName;
        protected TextBox TextBoxName;
        protected HyperLink HyperLinkIM;
        protected Label LabelUserID;
        protected TextBox TextBoxUserID;
        protected Label LabelNickname;
        protected TextBox TextBoxNickname;
        protected Label LabelDP1;
        protected TextBox TextBoxDP1;
        protected HyperLink HyperLinkDP1;
        protected Label LabelDP2;
        protected TextBox TextBoxDP2;
        protected HyperLink HyperLinkDP2;
        protected Label LabelDP3;
        protected TextBox TextBoxDP3;
        protected HyperLink HyperLinkDP3;
        protected Label LabelOfficePhone;
        protected TextBox TextBoxOfficePhone;
        protected HyperLink HyperLinkOfficePhone;
        protected Label LabelCellularPhone;
        protected TextBox TextBoxCellularPhone;
        protected HyperLink HyperLinkCellPhone;
        protected Label LabelOfficeName;
        protected TextBox TextBoxOfficeName;
        protected Label LabelOfficeDepartment;
        protected TextBox TextBoxOfficeDepartment;
        protected Label LabelOfficeFAX;
        protected TextBox TextBoxOfficeFax;
        protected Label LabelOfficeAddress;
        protected TextBox TextBoxOfficeAddress;
        protected Label TextBoxOfficeAddress_;
        protected Label LabelHomeTelephone;
        protected TextBox TextBoxHomeTelephone;
        protected HyperLink HyperLinkHomePhone;
        protected Label LabelHomeAddress;
        protected TextBox TextBoxHomeAddress;
        protected Label LabelEmail;
        protected TextBox TextBoxEmail;
        protected HyperLink HyperLinkEmail;
        protected Image Image2;
        protected Label LabelSchedule;
        /// <summary>
        /// Shows today's schedule rows; its page index is changed both by its own paging event and
        /// by PagingHelper1's event.
        /// </summary>
        protected DataGrid DataGrid1;
        protected PagingHelper PagingHelper1;
        /// <summary>
        /// Holds the user key text, or NOT_EXIST, written on first load; the paging handlers read
        /// it back on postback to rebind the grid without querying the key again.
        /// </summary>
        protected Literal LiteralTemp;
        /// <summary>
        /// Shared message label: BindGrid writes its no-schedule and failure texts here, and
        /// checkUCSClientRun writes its not-running text here.
        /// </summary>
        protected Label LabelInfo;
        protected Button ButtonRefresh;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs only on the first request; on postbacks the controls keep
            // their state and only the paging handlers rebind the grid.
            if (!this.IsPostBack)
            {
                // A missing user_id gives null here; both query methods then search for an empty
                // ID instead of failing.
                string user_id = Request.QueryString["user_id"];
                displayUserInformation(user_id);

                // 새로고침 클릭시
                string str = "window.refresh()";
                // Adds a client-side onclick script to the refresh button in addition to its
                // server-side ButtonRefresh_Click handler.
                ButtonRefresh.Attributes.Add("onclick", str);

                // user key 조회
                string key = GetKeyFromUserID(user_id);

                // 일정조회
                BindGrid(key);

                // Saved after BindGrid so the paging handlers, which run on postbacks where this
                // block is skipped, can pass the same key back to BindGrid.
                LiteralTemp.Text = key;
            }
        }

        // UCS 클라이언트 실행 여부 체크
        private void checkUCSClientRun()
        {
            // Lists processes with this name on the machine running the web page; an empty array
            // means none is running.
            Process[] processes = Process.GetProcessesByName("UCS_Client");

            bool bFind = false;

            // Any single match sets bFind, so the result only tells whether at least one such
            // process exists, not which one or how many.
            foreach (Process p in processes)
            {
                IntPtr h = p.MainWindowHandle;
                bFind = true;
            }

            // The label is written only when nothing was found; when a process exists, LabelInfo
            // is left as it was.
            if (bFind == false)
            {
                LabelInfo.Text = "UCS 클라이언트가 실행 되어있지 않습니다.";
            }
        }

        // 사용자 아이디 기준 사용자 KEY 반환
        public string GetKeyFromUserID(string id)
        {
            // Returns the user_key of the first matching row as decimal text, so key 42 gives
            // "42". No row, or any exception, gives "NOT_EXIST", and an unreadable connection file
            // counts as an exception here.
            NpgsqlConnection conn = null;
            try
            {
                string connInfo = LoadDBServerIPAddressFromTextFile();
                conn = new NpgsqlConnection(connInfo);
                conn.Open();
                string user_id = id;
                string sql = "SELECT user_key FROM userinf WHERE user_id = :user_id";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
                // The ID is bound as a named parameter rather than joined into the SQL text, and a
                // null ID becomes an empty string.
                cmd.Parameters.Add(new NpgsqlParameter("user_id", user_id ?? ""));
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    // Returns from inside the loop, so only the first matching row is used;
                    // GetInt32 requires user_key to be read as a 32-bit integer.
                    while (dr.Read())
                    {
                        string user_key;
                        user_key = dr.GetInt32(0).ToString(); // user_key
                        dr.Close();
                        conn.Close();
                        return user_key;
                    }
                }
                else
                {
                    // No matching row closes the reader and connection before returning the same
                    // sentinel that the catch returns.
                    dr.Close();
                    conn.Close();
                    return "NOT_EXIST";
                }
                return "NOT_EXIST"; // 여기는 안들어옴
            }
            catch (Exception ex)
            {
                string strException = ex.Message + ", StackTrace : " + ex.StackTrace;
                if (conn != null) conn.Close();
                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Binds today's schedule for a user key to DataGrid1 by querying get_schedule_open twice.
        /// The first query counts rows to decide grid and pager visibility, and the second fetches
        /// the rows ordered by start_timeinf.
        /// </summary>
        private void BindGrid(string key)
        {
            NpgsqlConnection conn = null;
            try
            {
                // A non-numeric key such as NOT_EXIST throws here, before any connection opens,
                // and ends in the catch that shows the failure message.
                int userKey = int.Parse(key);
                // Today's date is passed as both start and end, so only today's entries are
                // requested; the web server's local date decides what today is.
                string startdate = DateTime.Today.ToString("yyyy-MM-dd");
                string connInfo = LoadDBServerIPAddressFromTextFile();
                conn = new NpgsqlConnection(connInfo);
                conn.Open();

                // 총갯수
                NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM get_schedule_open('" + startdate + "','" + startdate + "'," + userKey + ")", conn);
                // COUNT(*) comes back as a 64-bit value, so it goes through its text form to
                // become an int.
                int recordCnt = int.Parse(cmd.ExecuteScalar().ToString());
                conn.Close();

                // Both controls receive the full total so their page counts describe the whole
                // result, not only the rows on the current page.
                DataGrid1.VirtualItemCount = recordCnt;
                PagingHelper1.VirtualItemCount = recordCnt;

                // Zero rows hides both the grid and the pager and leaves only the no-schedule
                // text.
                if (recordCnt == 0)
                {
                    LabelInfo.Text = "오늘 일정이 존재하지 않습니다.";
                    DataGrid1.Visible = false;
                    PagingHelper1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;

                    // With 1 to 3 rows the pager is hidden; for example, 3 rows show without it,
                    // while 4 rows make it visible.
                    if (recordCnt <= 3)
                    {
                        PagingHelper1.Visible = false;
                    }
                    else
                    {
                        PagingHelper1.Visible = true;
                    }
                }


                string strSQL = "SELECT * FROM get_schedule_open('" + startdate + "','" + startdate + "'," + userKey + ") ORDER BY start_timeinf";
                // The adapter gets the connection string rather than the closed conn, so it opens
                // and closes its own connection for the fill.
                NpgsqlDataAdapter da = new NpgsqlDataAdapter(strSQL, connInfo);
                DataSet ds = new DataSet();
                // All of today's rows are loaded each time; the paging handlers set
                // CurrentPageIndex before calling this method again.
                da.Fill(ds, "get_schedule_open");
                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();
            }
            catch (Exception ex)
            {
                string strException = ex.Message + ", StackTrace : " + ex.StackTrace;
                // Any failure in counting, parsing or filling replaces LabelInfo with this
                // message, and the grid keeps whatever visibility it had reached.
                LabelInfo.Text = "일정 정보를 가져오는데 실패했습니다.";
                if (conn != null) conn.Close();
            }
        }

        /// <summary>
        /// Used only by displayUserInformation to raise an alert when the profile lookup fails.
        /// </summary>
        private globalClass gclass = new globalClass();

        // 레지스트리에서 DB서버의 IP Address 를 읽어온다.
        public string GetDBServerIPFromRegistry()
        {
            // Registry.GetValue returns the loopback default when the value name is absent and
            // null when the key does not exist. A stored value that is not a string makes the cast
            // throw, and the catch also turns that into loopback.
            try
            {
                // 레지스트리 열기
                string path = @"HKEY_CURRENT_USER\Software\LG-Minotra\UCChatServer\Settings\";
                string strDBServerIP = (string)Microsoft.Win32.Registry.GetValue(path, "DBIPAddr", "127.0.0.1");
                Console.WriteLine("DB Server IP : {0}", strDBServerIP);

                return strDBServerIP;
            }
            catch (Exception ex)
            {
                string strException = ex.Message + ", StackTrace : " + ex.StackTrace;
                string strDBServerIP = "127.0.0.1"; // 디비서버는 자신일 수 있기 때문에 .. 일단 Loopback 으로 초기화, 레지스트리에서 불러올 수 있으면, 갱신 된다.
                return strDBServerIP;
            }
        }

        // DB Server 정보를 가지고 있는 파일을 읽어온다.
        private string LoadDBServerIPAddressFromTextFile()
        {
            // Reads only the first line of the file named by DBFilePath and places it between the
            // PostgreDNS1 and PostgreDNS2 settings. The file therefore holds just the server
            // address, and the rest of the connection string comes from configuration.
            string filepath = ConfigurationManager.AppSettings["DBFilePath"];
            // A missing file or missing DBFilePath setting throws to the caller; an empty file
            // makes ReadLine return null, which the concatenation treats as an empty address.
            StreamReader sr = File.OpenText(filepath);
            string dbip = sr.ReadLine();
            sr.Close();
            string strConnInfo = ConfigurationManager.AppSettings["PostgreDNS1"] + dbip + ConfigurationManager.AppSettings["PostgreDNS2"];
            return strConnInfo;
        }

        //////////////////////////////////////////////////////////////////
        // UserInformationFromUserID
        //////////////////////////////////////////////////////////////////
        // DB서버 접속정보, user_id 를 인자로 하여 디비서버의 모든정보를 셋팅한다.
        public bool UserInfoFromUserID(string DBServerInf, string user_id)
        {
            // Takes a full connection string, not just an address. Fills the status icons and
            // tooltips, text boxes, picture and action links from the first allclientstatus row
            // for user_id and returns true. Returns false with blank status icons when no row
            // exists or any step throws.
            NpgsqlConnection conn = null;
            try
            {
                // 스키마에 allclientstatus 뷰 생성해 두었음 !!!
                string connInfo = DBServerInf;
                conn = new NpgsqlConnection(connInfo);
                conn.Open();
                // Every reader call below uses these column positions, with picture_index at 19
                // and user_key at 20, so reordering the select list breaks them.
                string sql = "SELECT im_status, phone_status, video_status, schedule_status, first_name, user_id, nickname, desktop_phone1, desktop_phone2, desktop_phone3, office_telephone, cellular_phone, office_name, office_department, office_fax, office_address, home_telephone, home_address, email_address1, picture_index, user_key from allclientstatus where user_id = :user_id";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
                cmd.Parameters.Add(new NpgsqlParameter("user_id", user_id ?? ""));
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each nullable column starts as an empty string; integer statuses are
                        // kept as decimal text so they can go straight into icon file names.
                        string im_status = "";      // 메신저 상태
                        if (!dr.IsDBNull(0)) im_status = dr.GetInt32(0).ToString(); // im_status

                        string tel_status = "";     // 전화기 상태
                        if (!dr.IsDBNull(1)) tel_status = dr.GetInt32(1).ToString(); // tell_status

                        string video_status = "";   // 화상 상태
                        if (!dr.IsDBNull(2)) video_status = dr.GetInt32(2).ToString(); // video_status

                        string sche_status;
                        if (!dr.IsDBNull(3)) sche_status = dr.GetInt32(3).ToString();  // schedule_status
                        string name = "";           // 이름         [ACCOUNT_USERINF] - first_name 
                        if (!dr.IsDBNull(4)) name = dr.GetString(4);
                        string user_id_1 = "";      // 아이디       [ACCOUNT_USERINF] - user_id
                        if (!dr.IsDBNull(5)) user_id_1 = dr.GetString(5);
                        string nickname = "";       // 닉네임       [ACCOUNT_USERINF] - nickname
                        if (!dr.IsDBNull(6)) nickname = dr.GetString(6);
                        string dp1 = "";            // 대표번호1    [ACCOUNT_USERINF] - desktop_phone1
                        if (!dr.IsDBNull(7)) dp1 = dr.GetString(7);
                        string dp2 = "";            // 대표번호2    [ACCOUNT_USERINF] - desktop_phone2
                        if (!dr.IsDBNull(8)) dp2 = dr.GetString(8);
                        string dp3 = "";            // 대표번호3    [ACCOUNT_USERINF] - desktop_phone3
                        if (!dr.IsDBNull(9)) dp3 = dr.GetString(9);
                        string officetel = "";      // 업무전화     [ACCOUNT_USERINF] - office_telephone
                        if (!dr.IsDBNull(10)) officetel = dr.GetString(10);
                        string celltel = "";        // 이동전화     [ACCOUNT_USERINF] - cellular_phone
                        if (!dr.IsDBNull(11)) celltel = dr.GetString(11);
                        string officename = "";     // 업무소속     [ACCOUNT_USERINF] - office_name
                        if (!dr.IsDBNull(12)) officename = dr.GetString(12);
                        string officedpt = "";      // 업무부서     [ACCOUNT_USERINF] - office_department
                        if (!dr.IsDBNull(13)) officedpt = dr.GetString(13);
                        string officefax = "";      // 업무팩스     [ACCOUNT_USERINF] - office_fax
                        if (!dr.IsDBNull(14)) officefax = dr.GetString(14);

                        string officeaddress = "";  // 업무주소     [ACCOUNT_USERINF] - office_addrdss  
                        if (!dr.IsDBNull(15)) officeaddress = dr.GetString(15);
                        string hometel = "";        // 자택전화     [ACCOUNT_USERINF] - home_telephone
                        if (!dr.IsDBNull(16)) hometel = dr.GetString(16);
                        string homeaddress = "";    // 자택주소     [ACCOUNT_USERINF] - home_address
                        if (!dr.IsDBNull(17)) homeaddress = dr.GetString(17);
                        string email = "";          // 이메일       [ACCOUNT_USERINF] - email_address1 
                        if (!dr.IsDBNull(18)) email = dr.GetString(18);

                        // An empty key still produces ucs links, just with nothing between the
                        // separators, such as ucs:02::1234.
                        string user_key_str = "";
                        if (!dr.IsDBNull(20))
                        {
                            user_key_str = dr.GetInt32(20).ToString();
                        }

                        // 자신의 상태 이미지
                        Image_im_status.ImageUrl = "../images/_status/Icon_" + im_status + ".bmp";
                        // Icon names use the raw status text before the empty-to-"0" defaulting
                        // below, so a null phone status gives Icon_call_.bmp while status 3 gives
                        // Icon_call_3.bmp.
                        Image_phone_status.ImageUrl = "../images/_status/Icon_call_" + tel_status + ".bmp";
                        Image_video_status.ImageUrl = "../images/_status/webcam_" + video_status + ".bmp";

                        // A null status counts as 0 only for the tooltip. Since the text came from
                        // GetInt32, Int32.Parse cannot fail here; for example, status 3 yields
                        // Icon_3.bmp with the away text as tooltip.
                        int imt = 0;
                        if (im_status == "")
                            im_status = "0";
                        imt = Int32.Parse(im_status);
                        string imstatus = "";
                        switch (imt)
                        {
                            case 0:
                                imstatus = "오프라인";
                                break;
                            case 1:
                                imstatus = "온라인";
                                break;
                            case 2:
                                imstatus = "다른 용무 중";
                                break;
                            case 3:
                                imstatus = "자리 비움";
                                break;
                            case 4:
                                imstatus = "곧 돌아오겠음";
                                break;
                            case 5:
                                imstatus = "식사 중";
                                break;
                            case 6:
                                imstatus = "통화 중";
                                break;
                            // Code 7 sets no text, so the tooltip stays empty; codes not listed
                            // fall to the unknown text.
                            case 7:
                                break;
                            case 8:
                                imstatus = "UCS미사용자";
                                break;
                            case 9:
                                imstatus = "차단";
                                break;
                            case 98:
                                imstatus = "개인주소록 사용자";
                                break;
                            default:
                                imstatus = "알수없음";
                                break;
                        }
                        Image_im_status.ToolTip = imstatus;

                        int callt = 0;
                        if (tel_status == "")
                            tel_status = "0";
                        callt = Int32.Parse(tel_status);
                        string callstatus = "";
                        switch (callt)
                        {
                            case 0:
                                callstatus = "사용불가";
                                break;
                            case 1:
                                callstatus = "통화가능";
                                break;
                            case 2:
                                callstatus = "수신거부";
                                break;
                            // Codes 3, 4 and 5 all show the same busy text.
                            case 3:
                            case 4:
                            case 5:
                                callstatus = "통화중";
                                break;
                            case 6:
                                callstatus = "착신전환";
                                break;
                            case 7:
                                callstatus = "무조건 착신전환";
                                break;
                            case 8:
                                callstatus = "통화중 착신전환";
                                break;
                            case 9:
                                callstatus = "무응답 착신전환";
                                break;
                            case 10:
                                callstatus = "통화중/무응답 착신전환";
                                break;
                            case 11:
                                callstatus = "무조건 호라우팅";
                                break;
                            case 12:
                                callstatus = "통화중 호라우팅";
                                break;
                            case 13:
                                callstatus = "무응답 호라우팅";
                                break;
                            case 14:
                                callstatus = "통화중/무응답 호라우팅";
                                break;
                            default:
                                callstatus = "알수없음";
                                break;
                        }
                        Image_phone_status.ToolTip = callstatus;

                        // Same pattern as the messenger and phone statuses: a null video status
                        // becomes 0, and any code above 3 gets the unknown text.
                        int videot = 0;
                        if (video_status == "")
                            video_status = "0";
                        videot = Int32.Parse(video_status);
                        string vstatus = "";
                        switch (videot)
                        {
                            case 0:
                                vstatus = "오프라인";
                                break;
                            case 1:
                                vstatus = "비디오 사용중";
                                break;
                            case 2:
                                vstatus = "비디오 없음";
                                break;
                            case 3:
                                vstatus = "비디오 통화가능";
                                break;
                            default:
                                vstatus = "알수없음";
                                break;
                        }
                        Image_video_status.ToolTip = vstatus;


                        // The summary is the user's name followed by the LANGUAGE_01 configuration
                        // text.
                        LabelSummary.Text = name + ConfigurationManager.AppSettings["LANGUAGE_01"];
                        TextBoxOfficeDepartment.Text = officedpt;

                        // ButtonRefresh_Click later reads this box to reload the page, so it must
                        // hold the ID of the user being shown.
                        TextBoxUserID.Text = user_id_1;

                        TextBoxOfficeName.Text = officename;

                        TextBoxOfficeFax.Text = officefax;

                        TextBoxOfficeAddress.Text = officeaddress;
                        // The tooltip repeats the address so that text too long for the box can
                        // still be read on hover.
                        TextBoxOfficeAddress.ToolTip = officeaddress; // hover

                        TextBoxHomeAddress.Text = homeaddress;
                        TextBoxHomeAddress.ToolTip = homeaddress; // hover     



                        // 메신저 연결
                        if (im_status == "1" || im_status == "2" || im_status == "3" || im_status == "4" || im_status == "5" || im_status == "6" || im_status == "7")
                        {
                            // Statuses 1 through 7 count as reachable and get a chat link
                            // ucs:01:<key>, so key 42 gives ucs:01:42. Codes 0, 8, 9, 98 and any
                            // other value show the name without a link target.
                            HyperLinkIM.NavigateUrl = "ucs:01:" + user_key_str;
                            HyperLinkIM.Text = name;
                            HyperLinkIM.Visible = true;
                            HyperLinkIM.ToolTip = "클릭 시 " + name + "과(와) 채팅";
                        }
                        else // 메신저 Offline
                        {
                            HyperLinkIM.NavigateUrl = ""; // 자체는 클릭되지 않도록..
                            HyperLinkIM.Text = name;
                            HyperLinkIM.Visible = true;
                        }

                        // 대표번호1
                        if (dp1 != "")
                        {
                            // Call links take the form ucs:02:<key>:<number>, so key 42 with
                            // number 1234 gives ucs:02:42:1234. The same form repeats for each
                            // phone field below, and an empty field leaves its link as the markup
                            // defined it.
                            HyperLinkDP1.NavigateUrl = "ucs:02:" + user_key_str + ":" + dp1;
                            HyperLinkDP1.Text = dp1;
                            HyperLinkDP1.Visible = true;
                            HyperLinkDP1.ToolTip = "클릭 시 " + dp1 + "번호로 전화";
                        }

                        // 대표번호2
                        if (dp2 != "")
                        {
                            HyperLinkDP2.Text = dp2;
                            HyperLinkDP2.NavigateUrl = "ucs:02:" + user_key_str + ":" + dp2;
                            HyperLinkDP2.Visible = true;
                            HyperLinkDP2.ToolTip = "클릭 시 " + dp2 + "번호로 전화";
                        }

                        // 대표번호3
                        if (dp3 != "")
                        {
                            HyperLinkDP3.Text = dp3;
                            HyperLinkDP3.NavigateUrl = "ucs:02:" + user_key_str + ":" + dp3;
                            HyperLinkDP3.Visible = true;
                            HyperLinkDP3.ToolTip = "클릭 시 " + dp3 + "번호로 전화";
                        }

                        // 업무전화
                        if (officetel != "")
                        {
                            HyperLinkOfficePhone.Text = officetel;
                            HyperLinkOfficePhone.NavigateUrl = "ucs:02:" + user_key_str + ":" + officetel;
                            HyperLinkOfficePhone.Visible = true;
                            HyperLinkOfficePhone.ToolTip = "클릭 시 " + officetel + "번호로 전화";
                        }

                        // 휴대전화
                        if (celltel != "")
                        {
                            HyperLinkCellPhone.Text = celltel;
                            HyperLinkCellPhone.NavigateUrl = "ucs:02:" + user_key_str + ":" + celltel;
                            HyperLinkCellPhone.Visible = true;
                            HyperLinkCellPhone.ToolTip = "클릭 시 " + celltel + "번호로 전화";
                        }

                        // 자택전화
                        if (hometel != "")
                        {
                            HyperLinkHomePhone.Text = hometel;
                            HyperLinkHomePhone.NavigateUrl = "ucs:02:" + user_key_str + ":" + hometel;
                            HyperLinkHomePhone.Visible = true;
                            HyperLinkHomePhone.ToolTip = "클릭 시 " + hometel + "번호로 전화";
                        }

                        // 이메일 주소
                        if (email != "")
                        {
                            HyperLinkEmail.Text = email;
                            // A mailto link hands the address to the browser's default mail
                            // handler.
                            HyperLinkEmail.NavigateUrl = "mailto:" + email;
                            HyperLinkEmail.Visible = true;
                            HyperLinkEmail.ToolTip = "클릭 시 기본 이메일 클라이언트를 통해 " + email + "(으)로 이메일";
                        }

                        // 사진
                        if (!dr.IsDBNull(19))
                        {
                            // The picture_index value is passed as the id query value of
                            // ShowImage.ashx, and a null picture falls back to the default bitmap.
                            int id1;
                            id1 = dr.GetInt32(19);
                            ImagePictureID.ImageUrl = "~/Menu/ShowImage.ashx?id=" + id1;
                        }
                        else
                        {
                            ImagePictureID.ImageUrl = "~/Images/Default.bmp";
                        }
                        // Closing and returning on the first row means any further rows with the
                        // same user_id are ignored.
                        dr.Close();
                        conn.Close();
                        return true;
                    }
                }
                else // 해당 유저가 없음
                {
                    // With no row, the status icons get file names with an empty status part, the
                    // same names a null status would produce.
                    dr.Close();
                    conn.Close();
                    // 자신의 상태 이미지
                    Image_im_status.ImageUrl = "../images/_status/Icon_.bmp";
                    Image_phone_status.ImageUrl = "../images/_status/Icon_call_.bmp";
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                string strException = ex.Message + ", StackTrace : " + ex.StackTrace;
                if (conn != null) conn.Close();
                // A failure resets the status icons the same way as the no-row branch, so the page
                // looks the same for an unknown user and a query error.
                Image_im_status.ImageUrl = "../images/_status/Icon_.bmp";
                Image_phone_status.ImageUrl = "../images/_status/Icon_call_.bmp";
                return false;
            }
        }

        private void displayUserInformation(string user_id)
        {
            // The file read sits outside any try block, so a missing connection file throws out of
            // Page_Load instead of reaching the alert below.
            string ServerInf = LoadDBServerIPAddressFromTextFile();         // DBServerInf  
            bool data_valid = UserInfoFromUserID(ServerInf, user_id);

            if (data_valid == false)
            {
                // False covers both an unknown user and a query failure, and both show the
                // LANGUAGE_02 text through gclass.Alert.
                gclass.Alert(this, ConfigurationManager.AppSettings["LANGUAGE_02"]);
            }
        }

        // 새로고침 버튼 클릭시
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // The redirect causes a fresh GET, so Page_Load runs its first-request path again and
            // reloads both the profile and the schedule.
            Response.Redirect("s2_2.userinf.aspx?user_id=" + TextBoxUserID.Text);
        }


        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // Page_Load skips binding on postbacks, so the new page index only takes effect
            // through this rebind with the key saved in LiteralTemp.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid(LiteralTemp.Text);
        }

        protected void PagingHelper1_OnPageIndexChanged(object sender, PagingEventArgs e)
        {
            // PagingHelper reports the chosen page in PageIndex; otherwise this matches
            // DataGrid1_PageIndexChanged, rebinding with the saved key.
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid(LiteralTemp.Text);
        }
    }
}
