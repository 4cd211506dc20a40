/*
 * Renders a page of hyperlinks from PostgreSQL tables, personalised with the profile of the user
 * named in the query string. Page_Load reads the userid parameter and calls getCurrentUserValue to
 * fill the profile fields. It then calls makeMain, which reads the single layout row from
 * multiweblink, styles the title, body text and footer controls, and calls makeLists to build one
 * hyperlink per row of multiweblink_list. For each link, checkParameterExist and
 * returnURLwithParameter read multiweblink_parameter and append a query string whose values come
 * from the profile fields, so the profile must be loaded before makeMain runs. Every database call
 * gets its connection string from return_connectionString and opens its own connection.
 */
using System;
using System.Text;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Drawing;

using Npgsql;
using NpgsqlTypes;

using CTI;
using CTI.Standard.ChatCS;



using Microsoft.Win32;
using System.Diagnostics;

namespace jalreren.Menu
{
    /// <summary>
    /// Code-behind page whose state lives in instance fields: they are filled during one request by
    /// earlier methods and read by later ones, so the call order in Page_Load matters.
    /// </summary>
    public class FormMultiWebLink : System.Web.UI.Page
    {
        /// <summary>
        /// Controls declared in the page markup; ASP.NET binds each one to the element with the
        /// same ID, and makeMain and makeLists set their content, style and visibility.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl body1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected System.Web.UI.WebControls.Image titleImage;
        protected System.Web.UI.WebControls.Label titleLabel;
        protected System.Web.UI.HtmlControls.HtmlGenericControl ht_top;
        protected System.Web.UI.HtmlControls.HtmlGenericControl para_font_top;
        protected System.Web.UI.HtmlControls.HtmlGenericControl paragraph_top;
        protected System.Web.UI.WebControls.Panel Panel_hyperlinklists;
        protected System.Web.UI.HtmlControls.HtmlGenericControl para_font_bottom;
        protected System.Web.UI.HtmlControls.HtmlGenericControl paragraph_bottom;
        protected System.Web.UI.HtmlControls.HtmlGenericControl ht_bottom;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        protected System.Web.UI.WebControls.Image bottomImage;
        protected System.Web.UI.WebControls.Label bottomLabel;

        /// <summary>
        /// Holds the userid query-string value, which is null when the parameter is absent;
        /// Page_Load rejects that case before any database access.
        /// </summary>
        private string Requested_param_userid = "";

        /// <summary>
        /// Layout settings filled by makeMain from the multiweblink row. When a nullable column is
        /// NULL the initial value here is kept, so these initialisers are the fallback style.
        /// </summary>
        private string background_color = "White";
        private string background_image_url = "";
        private string title_text = "";
        private string title_font = "Arial";
        private int title_font_size = 15;  // default
        private bool title_font_italic = false;
        private bool title_font_bold = false;
        private string title_image_url = "";
        private string title_align = "center";
        private string title_font_color = "Black";

        private string body_text = "";
        private bool body_text_visible = false;
        private string body_text_align = "left";
        private string body_text_location = "Top";
        private string body_text_font = "Arial";

        /// <summary>
        /// link_image_url is one shared marker image placed before every text link. link_arrage
        /// must be exactly "Horizontal" or "Vertical" for makeLists to add breaks or spacer labels.
        /// link_image_width applies to banners in Horizontal mode and link_image_height in every
        /// other mode.
        /// </summary>
        private string link_image_url = "";
        private string link_align = "center";
        private string link_arrage = "Horizontal";
        private string link_font = "Arial";
        private int link_font_size = 15;  // default
        private int link_image_width = 100;  // default
        private int link_image_height = 30;  // default
        private bool link_banner_with_text = false;

        private string bottom_text = "";
        private string bottom_font = "Arial";
        private int bottom_font_size = 9;  // default
        private string bottom_image_url = "";
        private string bottom_align = "right";
        private bool bottom_font_italic = false;
        private bool bottom_font_bold = false;
        private string bottom_font_color = "Black";

        /// <summary>
        /// Control whether the horizontal rules above and below the link list stay visible.
        /// </summary>
        private bool hr_top_visible = true;
        private bool hr_bottom_visible = true;
 
        /// <summary>
        /// Profile of the requesting user, filled by getCurrentUserValue and substituted into link
        /// query strings by returnURLwithParameter. They stay empty for the administrator id, for
        /// an id with no userinf row, and after a database error.
        /// </summary>
        private string current_user_key = "";
        private string userid = "";
        private string name = "";
        private string nickname = "";
        private string dp = "";
        private string cp = "";
        private string email = "";
        private string company = "";
        private string department = "";

        /// <summary>
        /// Turns a stored color name such as "Black" or "DimGray" into a Color with Color.FromName,
        /// for the title and footer text colors; a name that is not a known color does not throw.
        /// </summary>
        private System.Drawing.Color return_colorvalue(string c)
        {
            System.Drawing.Color colorValue = System.Drawing.Color.FromName(c);
            return colorValue;
        }

        public string GetDBServerIPFromRegistry()
        {
            string sRegValue;
            try
            {
                sRegValue = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\RenriRen\UCChatServer\Settings\", "DBIPAddr", "127.0.0.1");
                Console.WriteLine("DB Server IP : {0}", sRegValue);
                return sRegValue; 
            }
            catch (Exception e)
            {
                string sLogStr = e.Message + ", StackTrace : " + e.StackTrace;
                sRegValue = "127.0.0.1";
                return sRegValue;
            }

        }

        /// <summary>
        /// Builds the Npgsql connection string by reading only the first line of the file named by
        /// the DBFilePath app setting and placing it between the PostgreDNS1 and PostgreDNS2
        /// settings. For example, settings "A" and "C" with a first line "B" give "ABC". An empty
        /// file makes ReadLine return null, which concatenates as an empty string. The file is
        /// reopened on every call, and a missing file or setting throws to the caller.
        /// </summary>
        private string return_connectionString()
        {
             // 서버 IP 읽기
            string strPostDBFilePath = System.Configuration.ConfigurationManager.AppSettings["DBFilePath"];

            System.IO.StreamReader sr = System.IO.File.OpenText(strPostDBFilePath);

            string sReadValue = sr.ReadLine();
            sr.Close();

            string connectionString = System.Configuration.ConfigurationManager.AppSettings["PostgreDNS1"] + sReadValue + System.Configuration.ConfigurationManager.AppSettings["PostgreDNS2"];

            return connectionString;

        }

        /// <summary>
        /// Loads the profile for Requested_param_userid from userinf. Only the first matching row
        /// is used, because the reader and connection are closed and the method returns inside the
        /// loop. user_key and user_id are read without NULL checks; the other columns keep their
        /// empty defaults when NULL. Any exception is caught, so the page still renders, just with
        /// empty profile values.
        /// </summary>
        private void getCurrentUserValue()
        {
            NpgsqlConnection PostConn = null;

            // The administrator id skips the query entirely, so every profile-based link parameter
            // gets an empty value.
            if (Requested_param_userid == "administrator") return;
            
            try
            {
                string connectionString = return_connectionString();

                PostConn = new NpgsqlConnection(connectionString);
                PostConn.Open();

                string query = "SELECT user_key, user_id, first_name, nickname, desktop_phone1, cellular_phone, email_address1, office_name, office_department FROM userinf WHERE user_id=@userid;";

                NpgsqlCommand PostCmd = new NpgsqlCommand(query, PostConn);
                // The query-string value is bound as a command parameter, keeping it out of the
                // SQL text.
                PostCmd.Parameters.AddWithValue("@userid", Requested_param_userid);

                // Execute the query and load into a DataReader.
                NpgsqlDataReader PostDataReader = PostCmd.ExecuteReader();

                if (PostDataReader.HasRows)
                {
                    while (PostDataReader.Read())
                    {
                        // user_key is an integer column but is kept as text because its only use
                        // is being concatenated into a URL.
                        current_user_key = PostDataReader.GetInt32(0).ToString();
                        userid = PostDataReader.GetString(1);
                        if (!PostDataReader.IsDBNull(2)) name = PostDataReader.GetString(2);
                        if (!PostDataReader.IsDBNull(3)) nickname = PostDataReader.GetString(3);
                        if (!PostDataReader.IsDBNull(4)) dp = PostDataReader.GetString(4);
                        if (!PostDataReader.IsDBNull(5)) cp = PostDataReader.GetString(5);
                        if (!PostDataReader.IsDBNull(6)) email = PostDataReader.GetString(6);
                        if (!PostDataReader.IsDBNull(7)) company = PostDataReader.GetString(7);
                        if (!PostDataReader.IsDBNull(8)) department = PostDataReader.GetString(8);

                        PostDataReader.Close();
                        PostConn.Close();

                        return;
                    }

                    return;
                }

                PostDataReader.Close();
                PostConn.Close();
                
            }
            catch (Exception e)
            {
                string sLogStr = e.Message + ", StackTrace : " + e.StackTrace;
                return;
            }
            finally
            {
                // Runs on every exit, including the early returns inside the try, so the
                // connection does not stay open when the reader path returns or an exception is
                // caught.
                if (PostConn != null) PostConn.Close();
            }

        }

        /// <summary>
        /// Reads the layout row and applies it to the page controls, then builds the link list.
        /// SELECT * is read by column position, so every index below depends on the column order of
        /// multiweblink, and column 12 is not read. Columns read without an IsDBNull check (0, and
        /// every GetInt32 and GetBoolean except 22 and 23) throw on NULL. That exception, like any
        /// other here, is caught and its message and stack trace replace the title text.
        /// </summary>
        private void makeMain()
        {

            try
            {
                string connectionString = return_connectionString();

                NpgsqlConnection PostConn = new NpgsqlConnection(connectionString);
                PostConn.Open();

                string query = "SELECT * FROM multiweblink";

                NpgsqlCommand PostCmd = new NpgsqlCommand(query, PostConn);

                // Execute the query and load into a DataReader.
                NpgsqlDataReader PostDataReader = PostCmd.ExecuteReader();

                if (PostDataReader.HasRows)
                {
                    // Only the first row is applied; the break after it means extra rows in
                    // multiweblink are ignored.
                    while (PostDataReader.Read())
                    {
                        background_color = PostDataReader.GetString(0);
                        if (!PostDataReader.IsDBNull(1))
                        {
                            background_image_url = PostDataReader.GetString(1);
                        }
                        if (!PostDataReader.IsDBNull(2))
                        {
                            title_text = PostDataReader.GetString(2);
                        }
                        if (!PostDataReader.IsDBNull(3))
                        {
                            title_font = PostDataReader.GetString(3);
                        }
                        title_font_size = PostDataReader.GetInt32(4);
                        title_font_italic = PostDataReader.GetBoolean(5);
                        title_font_bold = PostDataReader.GetBoolean(6);  
                        if (!PostDataReader.IsDBNull(7))
                        {
                            title_image_url = PostDataReader.GetString(7);
                        }
                        if (!PostDataReader.IsDBNull(8))
                        {
                            title_align = PostDataReader.GetString(8);
                        }
                        if (!PostDataReader.IsDBNull(9))
                        {
                            link_image_url = PostDataReader.GetString(9);
                        }
                        if (!PostDataReader.IsDBNull(10))
                        {
                            link_align = PostDataReader.GetString(10);
                        }
                        if (!PostDataReader.IsDBNull(11))
                        {
                            link_arrage = PostDataReader.GetString(11);
                        }
                        if (!PostDataReader.IsDBNull(13))
                        {
                            link_font = PostDataReader.GetString(13);
                        }
                        link_font_size = PostDataReader.GetInt32(14);
                        if (!PostDataReader.IsDBNull(15))
                        {
                            bottom_text = PostDataReader.GetString(15);
                        }
                        if (!PostDataReader.IsDBNull(16))
                        {
                            bottom_font = PostDataReader.GetString(16);
                        }
                        bottom_font_size = PostDataReader.GetInt32(17);
                        if (!PostDataReader.IsDBNull(18))
                        {
                            bottom_image_url = PostDataReader.GetString(18);
                        }
                        else
                        {
                            // 이미지 없으면 빈값
                            bottom_image_url = "";
                        }
                        if (!PostDataReader.IsDBNull(19))
                        {
                            bottom_align = PostDataReader.GetString(19);
                        }
                        bottom_font_italic = PostDataReader.GetBoolean(20);
                        bottom_font_bold = PostDataReader.GetBoolean(21);
                        if (!PostDataReader.IsDBNull(22))
                        {
                            link_image_width = PostDataReader.GetInt32(22);
                        }
                        if (!PostDataReader.IsDBNull(23))
                        {
                            link_image_height = PostDataReader.GetInt32(23);
                        }
                        if (!PostDataReader.IsDBNull(24))
                        {
                            title_font_color = PostDataReader.GetString(24);
                        }
                        if (!PostDataReader.IsDBNull(25))
                        {
                            bottom_font_color = PostDataReader.GetString(25);
                        }
                        if (!PostDataReader.IsDBNull(26))
                        {
                            body_text = PostDataReader.GetString(26);
                        }
                        body_text_visible = PostDataReader.GetBoolean(27);
                        if (!PostDataReader.IsDBNull(28))
                        {
                            body_text_align = PostDataReader.GetString(28);
                        } 
                        if (!PostDataReader.IsDBNull(29))
                        {
                            body_text_location = PostDataReader.GetString(29);
                        }
                        if (!PostDataReader.IsDBNull(30))
                        {
                            body_text_font = PostDataReader.GetString(30);
                        }
                        hr_top_visible = PostDataReader.GetBoolean(31);
                        hr_bottom_visible = PostDataReader.GetBoolean(32);
                        link_banner_with_text = PostDataReader.GetBoolean(33);

                        PostDataReader.Close();
                        PostConn.Close();

                        break;
                     
                    }

                }
                else
                {
                    // With no layout row the method returns before touching any control. makeLists
                    // is never reached, so the page shows only the markup defaults and no links.
                    PostDataReader.Close();
                    PostConn.Close();

                    return;
                }


                //colorful
                body1.Attributes.Add("bgcolor", background_color);

                // An empty URL, which is also what a NULL column leaves here, hides the title
                // image instead of rendering an empty image element.
                if (title_image_url == "")
                {
                    titleImage.Visible = false;
                }
                else
                {
                    titleImage.ImageUrl = title_image_url;
                    titleImage.Visible = true;
                }

                // 타이틀
                titleLabel.Text = title_text;
                titleLabel.Font.Name = title_font;
                titleLabel.Font.Italic = title_font_italic;
                titleLabel.Font.Bold = title_font_bold;
                titleLabel.Font.Size = title_font_size;
                titleLabel.ForeColor = return_colorvalue(title_font_color);

                //alignLeft, alignMiddle, alignRight
                Div1.Attributes.Add("align", title_align);

                // 리스트
                Panel_hyperlinklists.Attributes.Add("style", "text-align:" + link_align + ";");

                // Called only after the panel alignment is set and the profile fields are already
                // filled, so each link gets its personalised query string.
                makeLists();

                ht_top.Visible = hr_top_visible;
                ht_bottom.Visible = hr_bottom_visible;


                // 하단 문구
                if (bottom_image_url == "")
                {
                    bottomImage.Visible = false;
                }
                else
                {
                    bottomImage.ImageUrl = bottom_image_url;
                    bottomImage.Visible = true;
                }


                bottomLabel.Text = bottom_text;
                bottomLabel.Font.Name = bottom_font;
                bottomLabel.Font.Size = bottom_font_size;
                bottomLabel.Font.Italic = bottom_font_italic;
                bottomLabel.Font.Bold = bottom_font_bold;
                bottomLabel.ForeColor = return_colorvalue(bottom_font_color);

                // 정렬
                // alignLeft, alignMiddle, alignRight
                Div2.Attributes.Add("align", bottom_align);

                // bodytext control
                // 추가 문구가 입력되지 않았으면 보우하지 않는다.
                if (body_text == "" || body_text_visible == false)
                {
                    // 추가 문구가 입력되지 않았으면 외부에 표시하지 않는다.
                }
                else
                {
                    // Only the exact value "Top" puts the body text above the list; any other
                    // location uses the lower paragraph. The unused paragraph is hidden, so the
                    // text never appears twice.
                    if (body_text_location == "Top")
                    {
                        para_font_top.Attributes.Add("face", body_text_font);
                        paragraph_top.Visible = true;
                        paragraph_bottom.Visible = false;

                        // InnerText HTML-encodes its value, so markup stored in body_text is shown
                        // as literal text.
                        paragraph_top.InnerText = body_text;
                        paragraph_top.Attributes.Add("align", body_text_align);
                    }
                    else
                    {
                        para_font_bottom.Attributes.Add("face", body_text_font);
                        paragraph_top.Visible = false;
                        paragraph_bottom.Visible = true;

                        paragraph_bottom.InnerText = body_text;
                        paragraph_bottom.Attributes.Add("align", body_text_align);
                    }
                }
     
            }
            catch (Exception e)
            {
                string sLogStr = e.Message + ", StackTrace : " + e.StackTrace;
                // The error text replaces the title, so a failure shows on the page itself; any
                // controls already styled before the failure keep those settings.
                titleLabel.Text = sLogStr;
            }
        }

        /// <summary>
        /// Entry point for each request. It rejects a request without a userid parameter, then
        /// loads the profile before building the page, because the links built inside makeMain read
        /// the profile fields.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // 파라메터 해석
            Requested_param_userid = Request.QueryString["userid"];

            // A missing parameter shows a message in the title and skips all database work. An
            // empty userid is not null, so it passes this check and simply matches no userinf row.
            if (Requested_param_userid == null && Requested_param_userid == null)
            {
                titleLabel.Text = "User ID not exist";
                return;
            }

            getCurrentUserValue();
            makeMain();
            
        }

        /// <summary>
        /// Returns whether multiweblink_parameter has any row for the given list key, using
        /// COUNT(*) on a connection of its own. key always comes from an integer column, so
        /// int.Parse succeeds. There is no try block here, so a database error propagates to the
        /// catch in makeLists and stops the remaining links from being built.
        /// </summary>
        private bool checkParameterExist(string key)
        {

            bool return_value=false;

            string connectionString = return_connectionString();

            NpgsqlConnection PostConn = new NpgsqlConnection(connectionString);
            PostConn.Open();

           

            string query = "SELECT count(*) FROM multiweblink_parameter where list_key=@list_key";
            NpgsqlCommand PostCmd = new NpgsqlCommand(query, PostConn);
            PostCmd.Parameters.Add("@list_key", NpgsqlDbType.Integer).Value = int.Parse(key);
            // The count comes back as a number and is turned into an int through its text, so no
            // parameter rows give 0 and three rows give 3.
            string rString = PostCmd.ExecuteScalar().ToString();
            PostConn.Close();
            if (int.Parse(rString) > 0)
            {
                return_value=true;
            }

            return return_value;

        }

        /// <summary>
        /// Builds the query string for one link, without the leading "?", from that link's rows in
        /// multiweblink_parameter. Column 2 is the parameter name and column 3 picks the profile
        /// value: 1 current_user_key, 2 userid, 3 name, 4 nickname, 5 dp, 6 cp, 7 email, 8 company,
        /// 9 department. Rows are used in whatever order the database returns them, since the query
        /// has no ORDER BY.
        /// </summary>
        private string returnURLwithParameter(string key)
        {

            string return_value="";
            string para_value = "";
            int para_option;
            int para_count = 0;

            try
            {
                string connectionString = return_connectionString();

                NpgsqlConnection PostConn = new NpgsqlConnection(connectionString);
                PostConn.Open();
                string query = "SELECT * FROM multiweblink_parameter WHERE list_key=@list_key";
                NpgsqlCommand PostCmd = new NpgsqlCommand(query, PostConn);
                PostCmd.Parameters.Add("@list_key", NpgsqlDbType.Integer).Value = int.Parse(key);

                NpgsqlDataReader PostDataReader = PostCmd.ExecuteReader();

                if (PostDataReader.HasRows)
                {
                    while (PostDataReader.Read())
                    {
                        para_value = PostDataReader.GetString(2);
                        para_option = PostDataReader.GetInt32(3);

                        // The separator goes before every pair except the first. For example, rows
                        // ("a", 2) and ("b", 7) give "a=" + userid + "&b=" + email.
                        if (para_count != 0)
                        {
                            return_value = return_value + "&";
                        }

                        switch (para_option)
                        {
                            case 1:
                                return_value  = return_value + para_value + "=" + current_user_key;
                                break;
                            case 2:
                                return_value  = return_value + para_value + "=" + userid;
                                break;
                            case 3:
                                return_value = return_value + para_value + "=" + name;
                                break;
                            case 4:
                                return_value = return_value + para_value + "=" + nickname;
                                break;
                            case 5:
                                return_value = return_value + para_value + "=" + dp;
                                break;
                            case 6:
                                return_value = return_value + para_value + "=" + cp;
                                break;
                            case 7:
                                return_value = return_value + para_value + "=" + email;
                                break;
                            case 8:
                                return_value = return_value + para_value + "=" + company;
                                break;
                            case 9:
                                return_value = return_value + para_value + "=" + department;
                                break;
                            // An option outside 1 to 9 appends no name=value pair for that row.
                            default:
                                break;
                        }

                        para_count++;

                    }

                    PostDataReader.Close();
                    PostConn.Close();
                }
                else
                {
                    PostDataReader.Close();
                    PostConn.Close();
                }
            }
            catch (Exception e)
            {
                string sLogStr = e.Message + ", StackTrace : " + e.StackTrace;
                // On failure the pairs built so far are returned, so a link can end up with a
                // partial query string rather than none.
                return return_value;
            }

            return return_value;

        }


        /// <summary>
        /// Adds one hyperlink to Panel_hyperlinklists for each row of multiweblink_list, in
        /// list_key order. Columns are read by position: 0 key, 1 title, 2 URL, 3 banner flag, 4
        /// banner image URL. The per-row variables are declared outside the loop, so a NULL column
        /// keeps the previous row's value instead of resetting. Each link opens one extra
        /// connection for checkParameterExist, and a second for returnURLwithParameter when
        /// parameters exist, while this method's reader is still open.
        /// </summary>
        private void makeLists()
        {
            string list_key = "";
            string link_title_text = "";
            string link_url_text = "";
            bool link_with_image = false;
            string link_image_url_text = "";
            int i = 0;

            try
            {
                string connectionString = return_connectionString();

                NpgsqlConnection PostConn = new NpgsqlConnection(connectionString);
                PostConn.Open();
                string query = "SELECT * FROM multiweblink_list ORDER BY list_key";
                NpgsqlCommand PostCmd = new NpgsqlCommand(query, PostConn);

                NpgsqlDataReader PostDataReader = PostCmd.ExecuteReader();

                if (PostDataReader.HasRows)
                {
                    while (PostDataReader.Read())
                    {
                        list_key = PostDataReader.GetInt32(0).ToString();
                        if (!PostDataReader.IsDBNull(1))
                        {
                            link_title_text = PostDataReader.GetString(1);
                        }
                        if (!PostDataReader.IsDBNull(2))
                        {
                            link_url_text = PostDataReader.GetString(2);
                        }
                        if (!PostDataReader.IsDBNull(3))
                        {
                            link_with_image = PostDataReader.GetBoolean(3);
                        }
                        if (!PostDataReader.IsDBNull(4))
                        {
                            link_image_url_text = PostDataReader.GetString(4);
                        }
            
                        //**********************************************************************************
                        //**********************************************************************************
                        // link architecture
                        //**********************************************************************************
                        //**********************************************************************************

                        if (link_with_image == false)
                        {

                            // 링크 이미지
                            if (link_image_url != "")
                            {
                                System.Web.UI.WebControls.Image linkImage = new System.Web.UI.WebControls.Image();
                                linkImage.ImageUrl = link_image_url;
                                Panel_hyperlinklists.Controls.Add(linkImage);

                                System.Web.UI.WebControls.Label dummyLabel1 = new System.Web.UI.WebControls.Label();
                                dummyLabel1.Text = " "; // empty label, for end of line
                                Panel_hyperlinklists.Controls.Add(dummyLabel1);
                            }

                            // 링크
                            System.Web.UI.WebControls.HyperLink linkhl = new System.Web.UI.WebControls.HyperLink();
                            // IDs run hlk1, hlk2 and so on by row position, because i starts at 0
                            // and rises once per row in both branches, keeping IDs unique within
                            // the panel.
                            linkhl.ID = "hlk" + (i + 1);
                            linkhl.Font.Name = link_font;
                            linkhl.Font.Size = link_font_size;

                            // In Horizontal mode the title itself ends with a <br>, so each text
                            // link is followed by a line break. In Vertical mode a one-space label
                            // is added after the link instead. Any other arrangement gets neither
                            // and leaves the text empty.
                            if (link_arrage == "Horizontal")
                            {

                                // 한줄 띄우기
                                linkhl.Text = link_title_text + "<br>";
                            }
                            else if (link_arrage == "Vertical")
                            {
                                linkhl.Text = link_title_text;
                            }

                            

                            // 파라메터가 있는지 SELECT
                            if (checkParameterExist(list_key))
                            {
                                linkhl.NavigateUrl = link_url_text + "?" + returnURLwithParameter(list_key);         
                            }
                            else
                            {
                                linkhl.NavigateUrl = link_url_text;
                            }


                            Panel_hyperlinklists.Controls.Add(linkhl);

                            // 줄바꿈
                            if (link_arrage == "Horizontal")
                            {

                            }
                            else if (link_arrage == "Vertical")
                            {
                                System.Web.UI.WebControls.Label dummyLabel2 = new System.Web.UI.WebControls.Label();
                                dummyLabel2.Text = " "; // empty label, for end of line
                                Panel_hyperlinklists.Controls.Add(dummyLabel2);
                            }
                        }
                        else
                        {
                            // Banner branch: the image is nested inside the hyperlink, so clicking
                            // the image follows the link, and the title becomes the image tooltip.
                            System.Web.UI.WebControls.HyperLink linkhl = new System.Web.UI.WebControls.HyperLink();
                            linkhl.ID = "hlk" + (i + 1);
                            linkhl.Font.Name = link_font;
                            linkhl.Font.Size = link_font_size;

                            if (checkParameterExist(list_key))
                            {
                                linkhl.NavigateUrl = link_url_text + "?" + returnURLwithParameter(list_key);
                            }
                            else
                            {
                                linkhl.NavigateUrl = link_url_text;
                            }


                            System.Web.UI.WebControls.Image linkImage = new System.Web.UI.WebControls.Image();
                            linkImage.ImageUrl = link_image_url_text;
                            linkImage.ToolTip = link_title_text;

                            // link image width, height
                            if (link_arrage == "Horizontal")
                            {
                                linkImage.Width = link_image_width;
                            }
                            else
                            {
                                linkImage.Height = link_image_height;
                            }

                            
                            // The label after each banner holds the optional caption in dim gray
                            // plus the separator: a <br> in Horizontal mode, a space in Vertical
                            // mode. With any other arrangement its text stays empty.
                            System.Web.UI.WebControls.Label linkLabel = new System.Web.UI.WebControls.Label();
                            linkLabel.Font.Name = link_font;
                            linkLabel.Font.Size = link_font_size;
                            linkLabel.ForeColor = System.Drawing.Color.DimGray;

                            // 링크 배너와 링크 라벨 위치 설정
                            if (link_arrage == "Horizontal")
                            {
                                if (link_banner_with_text)
                                {
                                    linkLabel.Text = link_title_text + "<br>";
                                }
                                else
                                {
                                    linkLabel.Text = "<br>";
                                }

                            }
                            else if (link_arrage == "Vertical")
                            {
                                if (link_banner_with_text)
                                {
                                    linkLabel.Text = link_title_text + " ";
                                }
                                else
                                {
                                    linkLabel.Text = " ";
                                }
                            }

                            // 컨트롤 컬렉션 넣기
                            linkhl.Controls.Add(linkImage);
                            // The hyperlink holding the image is added before its label, so the
                            // caption and separator render after the banner.
                            Panel_hyperlinklists.Controls.Add(linkhl);
                            Panel_hyperlinklists.Controls.Add(linkLabel);

                        }


                        // Counted for every row in both branches, so the hlk IDs follow row order
                        // even when text links and banners are mixed.
                        i++;

                    }

                    PostDataReader.Close();
                    PostConn.Close();


                }
                else
                {
                    PostDataReader.Close();
                    PostConn.Close();

                }
            }
            catch (Exception e)
            {
                string sLogStr = e.Message + ", StackTrace : " + e.StackTrace;
                // An exception ends the loop. Links already added stay in the panel, and the title
                // label is replaced with the error text.
                titleLabel.Text = sLogStr;

            }

        }

    }
}
