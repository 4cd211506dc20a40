/*
 * Edits the appearance settings of a link page, which are stored in the multiweblink table, and
 * manages the entries of the multiweblink_list table shown in a paged grid. On every request
 * Page_Load first checks the session's user class. Only on the first request does it then localize
 * every caption through DoLanguage, copy the stored settings into the controls through
 * DisplayInformation, and load the entries through BindGrid. Save trims the text boxes and writes
 * every control back with one UPDATE, and Restore reloads the page to drop unsaved edits. Add and
 * Edit redirect to m24_1.MultiWebLink.aspx with a list_key and a type, while Delete removes rows
 * from both multiweblink_list and multiweblink_parameter. language_value is read from the session
 * on every request and is shared by all caption and message lookups, and every query in this class
 * uses Global.global_DBServerIPAddress as its PostgreSQL connection string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Npgsql;
using System.Data.Odbc;
using System.Data.OleDb;
using TaeyoNetLib;

namespace jalreren.Menu
{
	/// <summary>
	/// m24_MultiWebLink에 대한 요약 설명입니다.
	/// </summary>
	public class m24_MultiWebLink : System.Web.UI.Page
	{
	    protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        /// <summary>
        /// Shows messages to the user through its Alert method, which displayLabelInfo calls.
        /// </summary>
        globalClass gclass = new globalClass();
        /// <summary>
        /// Looks up caption text by key and language_value; every caption on the page and every
        /// result message comes from it.
        /// </summary>
        languageClass lclass = new languageClass();
        protected System.Web.UI.ScriptManager ScriptManager1;
        /// <summary>
        /// Supplies, in CheckUserClass, the user class required for form "124".
        /// </summary>
        dbClass dclass = new dbClass();
        /// <summary>
        /// Holds BeginnerOnly until CheckUserClass replaces it with the class required for form
        /// "124"; only that method reads it.
        /// </summary>
        int fclass = (int)globalClass.eClass.BeginnerOnly;
        protected HtmlAnchor PreviewLink;
        protected System.Web.UI.WebControls.Button ButtonRestore;
        protected System.Web.UI.WebControls.Button ButtonSave;
        protected System.Web.UI.WebControls.Button ButtonPreview;
        protected System.Web.UI.WebControls.Label Label_BG_Main;
        protected System.Web.UI.WebControls.Label Label_Background_Color;
        protected System.Web.UI.WebControls.DropDownList DropDownListBackgroundColor;
        protected System.Web.UI.WebControls.TextBox TextBox_Background_Color;
        protected System.Web.UI.WebControls.CheckBox CheckBox_hr_top;
        protected System.Web.UI.WebControls.CheckBox CheckBox_hr_bottom;
        protected System.Web.UI.WebControls.Label Label_Title_Main;
        protected System.Web.UI.WebControls.Label Label_title_text;
        protected System.Web.UI.WebControls.TextBox TextBox_title_text;
        protected System.Web.UI.WebControls.Label Label_title_align;
        protected System.Web.UI.WebControls.DropDownList DropDownList_title_align;
        protected System.Web.UI.WebControls.Label Label_title_font;
        protected System.Web.UI.WebControls.TextBox TextBox_title_font;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_title_font;
        protected System.Web.UI.WebControls.Label Label_title_font_size;
        protected System.Web.UI.WebControls.TextBox TextBox_title_font_size;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_title_font_size;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator_title_font_size;
        protected System.Web.UI.WebControls.Label Label_title_font_color;
        protected System.Web.UI.WebControls.DropDownList DropDownList_title_font_color;
        protected System.Web.UI.WebControls.TextBox TextBox_title_font_color;
        protected System.Web.UI.WebControls.CheckBox CheckBox_title_font_italic;
        protected System.Web.UI.WebControls.CheckBox CheckBox_title_font_bold;
        protected System.Web.UI.WebControls.Label Label_title_image_url;
        protected System.Web.UI.WebControls.TextBox TextBox_title_image_url;
        protected System.Web.UI.WebControls.Label Label_Link_Main;
        protected System.Web.UI.WebControls.Label Label_link_align;
        protected System.Web.UI.WebControls.DropDownList DropDownList_link_align;
        protected System.Web.UI.WebControls.Label Label_link_arrange;
        protected System.Web.UI.WebControls.DropDownList DropDownList_link_arrange;
        protected System.Web.UI.WebControls.Label Label_link_image_width;
        protected System.Web.UI.WebControls.TextBox TextBox_link_image_width;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_link_image_width;
        protected System.Web.UI.WebControls.Label Label_link_image_height;
        protected System.Web.UI.WebControls.TextBox TextBox_link_image_height;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_link_image_height;
        protected System.Web.UI.WebControls.Label Label_link_font;
        protected System.Web.UI.WebControls.TextBox TextBox_link_font;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_link_font;
        protected System.Web.UI.WebControls.Label Label_link_font_size;        
        protected System.Web.UI.WebControls.TextBox TextBox_link_font_size;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_link_font_size;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator_link_font_size;
        protected System.Web.UI.WebControls.CheckBox CheckBox_banner_with_text;
        protected System.Web.UI.WebControls.Label Label_link_image_url;
        protected System.Web.UI.WebControls.TextBox TextBox_link_image_url;
        protected System.Web.UI.WebControls.Label Label_link_list;
        protected System.Web.UI.WebControls.Button ButtonAdd;
        protected System.Web.UI.WebControls.Button ButtonDelete;
        protected System.Web.UI.WebControls.Button ButtonEdit;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        /// <summary>
        /// Pager that receives the same total as DataGrid1 in BindGrid and raises
        /// PagingHelper1_OnPageIndexChanged.
        /// </summary>
        protected PagingHelper PagingHelper1;
        protected System.Web.UI.WebControls.Label Label_Body_Main;
        protected System.Web.UI.WebControls.Label Label_Body_Text;
        protected System.Web.UI.WebControls.TextBox TextBox_Body_Text;
        protected System.Web.UI.WebControls.Label Label_Body_Text_Font;
        protected System.Web.UI.WebControls.TextBox TextBox_Body_Text_Font;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_Body_Text_Font;
        protected System.Web.UI.WebControls.Label Label_Body_Text_Postion;
        protected System.Web.UI.WebControls.DropDownList DropDownList_Body_Text_Position;
        protected System.Web.UI.WebControls.Label Label_Body_Text_Align;
        protected System.Web.UI.WebControls.DropDownList DropDownList_Body_Text_Align;
        protected System.Web.UI.WebControls.CheckBox CheckBox_Body_Text_Vislble;
        protected System.Web.UI.WebControls.Label Label_Bottom_Main;
        protected System.Web.UI.WebControls.Label Label_bottom_text;
        protected System.Web.UI.WebControls.TextBox TextBox_bottom_text;
        protected System.Web.UI.WebControls.Label Label_bottom_align;
        protected System.Web.UI.WebControls.DropDownList DropDownList_bottom_align;
        protected System.Web.UI.WebControls.Label Label_bottom_font;
        protected System.Web.UI.WebControls.TextBox TextBox_bottom_font;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_bottom_font;
        protected System.Web.UI.WebControls.Label Label_bottom_font_size;
        protected System.Web.UI.WebControls.TextBox TextBox_bottom_font_size;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_bottom_font_size;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator_bottom_font_size;
        protected System.Web.UI.WebControls.Label Label_bottom_font_color;
        protected System.Web.UI.WebControls.DropDownList DropDownList_bottom_font_color;
        protected System.Web.UI.WebControls.TextBox TextBox_bottom_font_color;
        protected System.Web.UI.WebControls.CheckBox CheckBox_bottom_font_italic;
        protected System.Web.UI.WebControls.CheckBox CheckBox_bottom_bold;
        protected System.Web.UI.WebControls.Label Label_bottom_image_url;
        protected System.Web.UI.WebControls.TextBox TextBox_bottom_image_url;
        protected AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;
        /// <summary>
        /// Set from Session["language"] in Page_Load on every request, before the IsPostBack test,
        /// so the Save and Delete handlers, which run after Page_Load, can look up their messages
        /// in the user's language.
        /// </summary>
        string language_value;
        /// <summary>
        /// Maps a color name taken from one of the color drop-down lists to a System.Drawing.Color
        /// through Color.FromName, so "Red" gives the known red; a name the framework does not know
        /// yields a color whose ARGB components are all zero, which paints the swatch transparent.
        /// </summary>
        private System.Drawing.Color return_colorvalue(string c)
        {
            System.Drawing.Color x;
            x = System.Drawing.Color.FromName(c);
            return x;
        }

        /// <summary>
        /// Decides whether the signed-in user may open this page: 1 allows it, 0 means the user's
        /// class is not high enough, and -1 means the check itself failed. The class number read
        /// from Session["userclass"] is compared with the number dclass returns for form "124", and
        /// a larger user number is refused. For example, user 3 against form 2 gives 0, while user
        /// 2 against form 2 or form 3 gives 1.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
				// A missing Session["userclass"] makes ToString throw, and a non-numeric value
				// makes Int32.Parse throw; both end in the catch with -1.
				int nclass=Int32.Parse(Session["userclass"].ToString());
				
				fclass = dclass.GetClassOfThisForm("124");
                
				// Equal numbers pass, so a user whose class equals the form's class is admitted.
				if (nclass > fclass)
                {
                    return 0;
                }
                else
                {
                    // Every case only breaks, so any class that passes the comparison, whether
                    // listed here or not, reaches return 1 unchanged.
                    switch (nclass)
                    {
                        case (int)globalClass.eClass.SuperAdmin: /* 최고관리자 이상은 모두 접근가능 */
                            break;
                        case (int)globalClass.eClass.Admin: /* 관리자 */
                            break;
                        case (int)globalClass.eClass.MiddleAdmin: /* 중간관리자 */
                            break;
                        case (int)globalClass.eClass.UpperUser: /* 파트장 이상 */
                            break;
                        case (int)globalClass.eClass.BeginnerOnly: /* 초급자 */
                            break;
                    }
                    return 1;
                }
            }
            catch (Exception e)
            {
                string str = e.Message + ", StackTrace : " + e.StackTrace;
                // Page_Load turns -1 into a redirect to FormSessionClosed.aspx, so any failure
                // here, including one inside GetClassOfThisForm, is handled as an ended session.
                return -1;
            }
        }

        /// <summary>
        /// Sets no label; the text goes to gclass.Alert together with this page.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Puts the caption for the current language_value on each label, button, check box, grid
        /// header and drop-down item. Page_Load calls it only on the first request, so on postbacks
        /// the captions survive only through the controls' view state. Some controls share keys:
        /// the link and bottom font-size labels reuse the title font-size key, the bottom italic
        /// and bold boxes reuse the title ones, and both font-color labels use Label_font_color.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.LabelMainTitle", language_value);
            ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonAdd.Text = lclass.displayLanguageXML("common.ADD", language_value);
            ButtonEdit.Text = lclass.displayLanguageXML("common.EDIT", language_value);
            ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE", language_value);
            Label_BG_Main.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_BG_Main", language_value);
            Label_Background_Color.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_Background_Color", language_value);

            Label_Title_Main.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_Title_Main", language_value);
            Label_title_text.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_title_text", language_value);
            Label_title_align.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_title_align", language_value);
            Label_title_font.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_title_font", language_value);
            Label_title_font_size.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_title_font_size", language_value);
            CheckBox_title_font_italic.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.CheckBox_title_font_italic", language_value);
            CheckBox_title_font_bold.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.CheckBox_title_font_bold", language_value);
            Label_title_image_url.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_title_image_url", language_value);
            Label_title_font_color.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_font_color", language_value);

            Label_Link_Main.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_Link_Main", language_value);
            Label_link_align.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_link_align", language_value);
            Label_link_arrange.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_link_arrange", language_value);
            Label_link_image_width.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_link_image_width", language_value);
            Label_link_image_height.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_link_image_height", language_value);

            Label_link_font.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_link_font", language_value);
            Label_link_font_size.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_title_font_size", language_value);

            Label_link_image_url.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_link_image_url", language_value);

            Label_link_list.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_link_list", language_value);

            Label_Bottom_Main.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_Bottom_Main", language_value);
            Label_bottom_text.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_bottom_text", language_value);
            Label_bottom_align.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_bottom_align", language_value);

            Label_bottom_font.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_bottom_font", language_value);
            Label_bottom_font_size.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_title_font_size", language_value);
            CheckBox_bottom_font_italic.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.CheckBox_title_font_italic", language_value);
            CheckBox_bottom_bold.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.CheckBox_title_font_bold", language_value);

            Label_bottom_image_url.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_bottom_image_url", language_value);

            Label_bottom_font_color.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Label_font_color", language_value);

            // Only the third and fourth grid columns get localized headers here, with keys from
            // the m22.WebLink page; the text in column 0 is what Edit and Delete read as each
            // row's list_key.
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("m22.WebLink.aspx.Subject", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("m22.WebLink.aspx.URL", language_value);

            // Items are addressed by position, so each alignment list must hold at least three
            // items in the order left, right, center; a shorter list makes the indexer throw.
            DropDownList_title_align.Items[0].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Left", language_value);
            DropDownList_title_align.Items[1].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Right", language_value);
            DropDownList_title_align.Items[2].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Center", language_value);

            DropDownList_link_align.Items[0].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Left", language_value);
            DropDownList_link_align.Items[1].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Right", language_value);
            DropDownList_link_align.Items[2].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Center", language_value);

            DropDownList_bottom_align.Items[0].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Left", language_value);
            DropDownList_bottom_align.Items[1].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Right", language_value);
            DropDownList_bottom_align.Items[2].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Center", language_value);

            // The arrangement list needs at least two items, horizontal first and vertical second.
            DropDownList_link_arrange.Items[0].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Horizontal", language_value);
            DropDownList_link_arrange.Items[1].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Vertical", language_value);

            // The delete confirmation text borrows the key used by the shared phonebook page.
            ConfirmButtonExtenderDelete.ConfirmText = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value);

            Label_Body_Main.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.TheBody", language_value);
            Label_Body_Text.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.BodyText", language_value);
            CheckBox_Body_Text_Vislble.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Visible", language_value);
            Label_Body_Text_Align.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.BodyTextAlign", language_value);

            DropDownList_Body_Text_Align.Items[0].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Left", language_value);
            DropDownList_Body_Text_Align.Items[1].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Right", language_value);
            DropDownList_Body_Text_Align.Items[2].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Center", language_value);

            Label_Body_Text_Postion.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Position", language_value);
            // Position items are index 0 for top and index 1 for bottom.
            DropDownList_Body_Text_Position.Items[0].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.PositionTop", language_value);
            DropDownList_Body_Text_Position.Items[1].Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.PositionBottom", language_value);
            Label_Body_Text_Font.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.BodyTextFont", language_value);

            CheckBox_hr_top.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.HorizontalBarTop", language_value);
            CheckBox_hr_bottom.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.HorizontalBarBottom", language_value);
            CheckBox_banner_with_text.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.BannerWithTitle", language_value);
            PreviewLink.InnerText = lclass.displayLanguageXML("m24.MultiWebLink.aspx.Preview", language_value);
        }


        /// <summary>
        /// Empties the title, link, body and bottom fields and unchecks the check boxes before
        /// DisplayInformation fills them, so a NULL column shows as blank or unchecked. The three
        /// color drop-downs and their swatches are not reset, so they keep their previous selection
        /// when their column is NULL.
        /// </summary>
        private void ClearInformation()
        {
            TextBox_title_text.Text = "";
            // SelectedIndex -1 clears the list's selection rather than choosing an item.
            DropDownList_title_align.SelectedIndex = -1;
            TextBox_title_font.Text = "";
            TextBox_title_font_size.Text = "";
            CheckBox_title_font_italic.Checked = false;
            CheckBox_title_font_bold.Checked = false;
            TextBox_title_image_url.Text = "";
            DropDownList_link_align.SelectedIndex = -1;
            DropDownList_link_arrange.SelectedIndex = -1;
            TextBox_link_font.Text = "";
            TextBox_link_font_size.Text = "";
            TextBox_link_image_url.Text = "";
            TextBox_link_image_width.Text = "";
            TextBox_link_image_height.Text = "";
            TextBox_bottom_text.Text = "";
            DropDownList_bottom_align.SelectedIndex = -1;
            TextBox_bottom_font.Text = "";
            TextBox_bottom_font_size.Text = "";
            CheckBox_bottom_font_italic.Checked = false;
            CheckBox_bottom_bold.Checked = false;
            TextBox_bottom_image_url.Text = "";

            TextBox_Body_Text.Text = "";
            CheckBox_Body_Text_Vislble.Checked = false;
            DropDownList_Body_Text_Align.SelectedIndex = -1;
            DropDownList_Body_Text_Position.SelectedIndex = -1;
            TextBox_Body_Text_Font.Text = "";


            CheckBox_hr_top.Checked = false;
            CheckBox_hr_bottom.Checked = false;
            CheckBox_banner_with_text.Checked = false;
        }

        /// <summary>
        /// Loads the stored settings with SELECT * and copies each column by position into its
        /// control, so the table's column order must match the ordinals read here: 0 background, 2
        /// to 8 title, 9 to 14 link (12 unread), 15 to 21 bottom, 22 and 23 image size, 24 and 25
        /// font colors, 26 to 30 body, 31 to 33 the check boxes. Returns true when at least one row
        /// is read and false for an empty table or an exception. With several rows, each overwrites
        /// the controls and the last one stays.
        /// </summary>
        public bool DisplayInformation()
        {
            bool rv = false;
            NpgsqlConnection cn = null;

            try
            {
                // The global value is passed directly to Npgsql as the connection string.
                string strConnection = Global.global_DBServerIPAddress;
                cn = new NpgsqlConnection(strConnection);

                cn.Open();

                string sql = "SELECT * FROM multiweblink";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, cn);
                NpgsqlDataReader rd = cmd.ExecuteReader();

                if (rd.HasRows == true)
                {
                    // Clearing happens only when rows exist, so an empty table leaves the controls
                    // as they were.
                    ClearInformation();
                    while (rd.Read())
                    {
                        if (!rd.IsDBNull(0))
                        {
                            // Setting SelectedValue to a stored text that matches no item throws;
                            // this ends the whole load in the catch with false and leaves the
                            // remaining controls unset. The same holds for every drop-down set
                            // below.
                            DropDownListBackgroundColor.SelectedValue = rd.GetString(0);
                            // The swatch text box takes the chosen color as its background, just
                            // as the drop-down change handlers do.
                            TextBox_Background_Color.BackColor = return_colorvalue(DropDownListBackgroundColor.SelectedValue);
                        }

                        if (!rd.IsDBNull(2)) TextBox_title_text.Text = rd.GetString(2);
                        if (!rd.IsDBNull(8)) DropDownList_title_align.SelectedValue = rd.GetString(8);
                        if (!rd.IsDBNull(3)) TextBox_title_font.Text = rd.GetString(3);
                        // GetInt32 needs an integer column; the number is shown as text, e.g. 12
                        // becomes "12", and is parsed back with int.Parse on save.
                        if (!rd.IsDBNull(4)) TextBox_title_font_size.Text = rd.GetInt32(4).ToString();
                        if (!rd.IsDBNull(5)) CheckBox_title_font_italic.Checked = rd.GetBoolean(5);
                        if (!rd.IsDBNull(6)) CheckBox_title_font_bold.Checked = rd.GetBoolean(6);
                        if (!rd.IsDBNull(7)) TextBox_title_image_url.Text = rd.GetString(7);

                        if (!rd.IsDBNull(10)) DropDownList_link_align.SelectedValue = rd.GetString(10);
                        if (!rd.IsDBNull(11)) DropDownList_link_arrange.SelectedValue = rd.GetString(11);
                        if (!rd.IsDBNull(13)) TextBox_link_font.Text = rd.GetString(13);
                        if (!rd.IsDBNull(14)) TextBox_link_font_size.Text = rd.GetInt32(14).ToString();
                        if (!rd.IsDBNull(9)) TextBox_link_image_url.Text = rd.GetString(9);

                        if (!rd.IsDBNull(15)) TextBox_bottom_text.Text = rd.GetString(15);
                        if (!rd.IsDBNull(19)) DropDownList_bottom_align.SelectedValue = rd.GetString(19);
                        if (!rd.IsDBNull(16)) TextBox_bottom_font.Text = rd.GetString(16);
                        if (!rd.IsDBNull(17)) TextBox_bottom_font_size.Text = rd.GetInt32(17).ToString();
                        if (!rd.IsDBNull(20)) CheckBox_bottom_font_italic.Checked = rd.GetBoolean(20);
                        if (!rd.IsDBNull(21)) CheckBox_bottom_bold.Checked = rd.GetBoolean(21);
                        if (!rd.IsDBNull(18)) TextBox_bottom_image_url.Text = rd.GetString(18);

                        if (!rd.IsDBNull(22)) TextBox_link_image_width.Text = rd.GetInt32(22).ToString();
                        if (!rd.IsDBNull(23)) TextBox_link_image_height.Text = rd.GetInt32(23).ToString();

                        if (!rd.IsDBNull(24))
                        {
                            DropDownList_title_font_color.SelectedValue = rd.GetString(24);
                            TextBox_title_font_color.BackColor = return_colorvalue(DropDownList_title_font_color.SelectedValue);
                        }

                        if (!rd.IsDBNull(25))
                        {
                            DropDownList_bottom_font_color.SelectedValue = rd.GetString(25);
                            TextBox_bottom_font_color.BackColor = return_colorvalue(DropDownList_bottom_font_color.SelectedValue);
                        }

                        if (!rd.IsDBNull(26)) TextBox_Body_Text.Text = rd.GetString(26);
                        if (!rd.IsDBNull(27)) CheckBox_Body_Text_Vislble.Checked = rd.GetBoolean(27);
                        if (!rd.IsDBNull(28)) DropDownList_Body_Text_Align.SelectedValue = rd.GetString(28);
                        if (!rd.IsDBNull(29)) DropDownList_Body_Text_Position.SelectedValue = rd.GetString(29);
                        if (!rd.IsDBNull(30)) TextBox_Body_Text_Font.Text = rd.GetString(30);

                        // These three columns are read without an IsDBNull test, so the code
                        // expects each to hold true or false.
                        CheckBox_hr_top.Checked = rd.GetBoolean(31);
                        CheckBox_hr_bottom.Checked = rd.GetBoolean(32);
                        CheckBox_banner_with_text.Checked = rd.GetBoolean(33);

                    }

                    rd.Close();
                    cn.Close();
                    rv = true;
                }
                else
                {
                    rd.Close();
                    cn.Close();
                    return false;
                }
            }
            catch (Exception e)
            {
                string str = e.Message + ", StackTrace : " + e.StackTrace;
                if (cn != null) cn.Close();
                return false;
            }

            return rv;
        }

        /// <summary>
        /// Counts the rows of multiweblink_list and gives that count to both DataGrid1 and
        /// PagingHelper1 as their virtual item count. It hides the grid when the count is 0, then
        /// loads the rows ordered by list_key into a DataSet and binds it. Both page-change
        /// handlers set DataGrid1.CurrentPageIndex first and then call this method. Any exception
        /// is caught here without a message, leaving the grid as it was last bound.
        /// </summary>
        private void BindGrid()
        {
            NpgsqlConnection cn;
            NpgsqlCommand cmd;
            int nClass;

            string SCon;
            string SSql;
            NpgsqlDataAdapter da;
            System.Data.DataSet ds;
            
            try
            {
                cn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                cn.Open();
                cmd = new NpgsqlCommand("SELECT COUNT(*) FROM multiweblink_list", cn);
                // PostgreSQL returns COUNT as a 64-bit number; going through ToString and
                // int.Parse turns it into an int, so 25 rows give nClass 25.
                nClass = int.Parse(cmd.ExecuteScalar().ToString());
                cn.Close();

                //VirtualItemCout을 설정합니다.
                DataGrid1.VirtualItemCount = nClass;

                // Keeping both counts equal lets the pager and the grid work from the same total.
                PagingHelper1.VirtualItemCount = nClass;

                //보여줄 내용없으면 그리드를 숨깁니다.
                if (nClass == 0)
                {
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }

                //페이지 설정 오류
                if (DataGrid1.CurrentPageIndex > PagingHelper1.CurrentPageIndex)
                {
                    DataGrid1.CurrentPageIndex = 0;
                }

                SCon = Global.global_DBServerIPAddress;
                SSql = "SELECT * FROM multiweblink_list ORDER BY list_key";

                // Built from a connection string, the adapter opens and closes its own connection
                // during Fill, so nothing needs closing here.
                da = new NpgsqlDataAdapter(SSql, SCon);
                ds = new System.Data.DataSet();
                da.Fill(ds, "multiweblink_list");

                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();
            }
            catch (Exception e)
            {
                string str = e.Message + ", StackTrace : " + e.StackTrace;
            }
        }

		/// <summary>
		/// On every request the user class is checked first: a refused user goes to
		/// FormClassError.aspx and a failed check goes to FormSessionClosed.aspx. Only on the first
		/// request are the captions, stored settings and grid loaded, in that order. On postbacks
		/// the controls keep the posted values, so the user's edits reach ButtonSave_Click without
		/// being overwritten.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (CheckUserClass() == 0)
            {
                // Response.Redirect ends the response here, so nothing after it runs for this
                // request.
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                // Each test calls CheckUserClass anew, so reaching this line means the second
                // call, with its own session read and database lookup, returned -1.
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                // A missing Session["language"] makes ToString throw here, so it must be set
                // before this page is opened.
                language_value = Session["language"].ToString();

                if (!Page.IsPostBack)
                {
                    DoLanguage();
                    DisplayInformation();
                    BindGrid();
                }
            }
		}

        protected void ButtonPreview_Click(object sender, System.EventArgs e)
        {
            // Writes a script into the response that opens FormMultiWebLink.aspx with userid
            // administrator in a 480 by 800 pop-up window with scroll bars and resizing; the
            // script goes out ahead of the page's own markup.
            Response.Write("<script language='javascript'> window.open('FormMultiWebLink.aspx?userid=administrator','Multi Web Link','toolbar=0,status=0,scrollbars=1,location=0,resizable=1,width=480,height=800')</script>");
        
        }


        protected void ButtonRestore_Click(object sender, System.EventArgs e)
        {
            // Redirecting to the page itself makes the next request a first request, so Page_Load
            // reloads the stored settings and any unsaved edits are dropped.
            Response.Redirect("m24.MultiWebLink.aspx");
        }

        /// <summary>
        /// Writes every setting control back to multiweblink with one UPDATE that has no WHERE
        /// clause, so every row of the table receives the same values. Returns true when at least
        /// one row changed. An empty table gives 0 rows and false, and any exception, such as a
        /// failed int.Parse, also gives false.
        /// </summary>
        private bool UpdateAllInformation()
        {
            bool rV = false;
            NpgsqlConnection cn = null;

            #region update multiweblink
            try
            { 
                string strConnection = Global.global_DBServerIPAddress;
                cn = new NpgsqlConnection(strConnection);

                cn.Open();

                string sql = "UPDATE multiweblink SET background_color = @background_color, hr_top_visible = @hr_top_visible, hr_bottom_visible = @hr_bottom_visible, "
                    + "title_text = @title_text, title_align = @title_align, title_font = @title_font, "
                    + "title_font_size = @title_font_size, title_font_italic = @title_font_italic, title_font_bold = @title_font_bold, "
                    + "title_image_url = @title_image_url, title_font_color = @title_font_color, link_align = @link_align, "
                    + "link_arrage = @link_arrage, link_font = @link_font, link_font_size = @link_font_size, "
                    + "link_image_url = @link_image_url, link_image_width = @link_image_width, link_image_height = @link_image_height, "
                    + "link_banner_with_text = @link_banner_with_text, link_body = @link_body, link_body_visible = @link_body_visible, "
                    + "link_body_align = @link_body_align, link_body_location = @link_body_location, link_body_font = @link_body_font, "
                    + "bottom_text = @bottom_text, bottom_align = @bottom_align, bottom_font = @bottom_font, "
                    + "bottom_font_size = @bottom_font_size, bottom_font_italic = @bottom_font_italic, bottom_font_bold = @bottom_font_bold, "
                    + "bottom_font_color = @bottom_font_color, bottom_image_url = @bottom_image_url;";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, cn);
                // AddWithValue infers each parameter's type from the .NET value: strings go as
                // text, Checked values as booleans and parsed sizes as integers, matching what
                // DisplayInformation reads back.
                cmd.Parameters.AddWithValue("@background_color", DropDownListBackgroundColor.SelectedValue);
                cmd.Parameters.AddWithValue("@hr_top_visible", CheckBox_hr_top.Checked);
                cmd.Parameters.AddWithValue("@hr_bottom_visible", CheckBox_hr_bottom.Checked);
                cmd.Parameters.AddWithValue("@title_text", TextBox_title_text.Text);
                cmd.Parameters.AddWithValue("@title_align", DropDownList_title_align.SelectedValue);
                cmd.Parameters.AddWithValue("@title_font", TextBox_title_font.Text);
                // int.Parse throws on empty or non-integer text such as "12px". The same applies
                // to the link font size, the image width and height, and the bottom font size
                // below; any of them ends the update in the catch.
                cmd.Parameters.AddWithValue("@title_font_size", int.Parse(TextBox_title_font_size.Text));
                cmd.Parameters.AddWithValue("@title_font_italic", CheckBox_title_font_italic.Checked);
                cmd.Parameters.AddWithValue("@title_font_bold", CheckBox_title_font_bold.Checked);
                cmd.Parameters.AddWithValue("@title_image_url", TextBox_title_image_url.Text);
                // A drop-down list's Text returns its selected value, so this stores the same
                // value SelectedValue would.
                cmd.Parameters.AddWithValue("@title_font_color", DropDownList_title_font_color.Text);
                cmd.Parameters.AddWithValue("@link_align", DropDownList_link_align.SelectedValue);
                // The parameter and column name link_arrage must match the table column exactly as
                // spelled.
                cmd.Parameters.AddWithValue("@link_arrage", DropDownList_link_arrange.SelectedValue);
                cmd.Parameters.AddWithValue("@link_font", TextBox_link_font.Text);
                cmd.Parameters.AddWithValue("@link_font_size", int.Parse(TextBox_link_font_size.Text));
                cmd.Parameters.AddWithValue("@link_image_url", TextBox_link_image_url.Text);
                cmd.Parameters.AddWithValue("@link_image_width", int.Parse(TextBox_link_image_width.Text));
                cmd.Parameters.AddWithValue("@link_image_height", int.Parse(TextBox_link_image_height.Text));
                cmd.Parameters.AddWithValue("@link_banner_with_text", CheckBox_banner_with_text.Checked);
                cmd.Parameters.AddWithValue("@link_body", TextBox_Body_Text.Text);
                cmd.Parameters.AddWithValue("@link_body_visible", CheckBox_Body_Text_Vislble.Checked);
                cmd.Parameters.AddWithValue("@link_body_align", DropDownList_Body_Text_Align.SelectedValue);
                cmd.Parameters.AddWithValue("@link_body_location", DropDownList_Body_Text_Position.SelectedValue);
                cmd.Parameters.AddWithValue("@link_body_font", TextBox_Body_Text_Font.Text);
                cmd.Parameters.AddWithValue("@bottom_text", TextBox_bottom_text.Text);
                cmd.Parameters.AddWithValue("@bottom_align", DropDownList_bottom_align.SelectedValue);
                cmd.Parameters.AddWithValue("@bottom_font", TextBox_bottom_font.Text);
                cmd.Parameters.AddWithValue("@bottom_font_size", int.Parse(TextBox_bottom_font_size.Text));
                cmd.Parameters.AddWithValue("@bottom_font_italic", CheckBox_bottom_font_italic.Checked);
                cmd.Parameters.AddWithValue("@bottom_font_bold", CheckBox_bottom_bold.Checked);
                cmd.Parameters.AddWithValue("@bottom_font_color", DropDownList_bottom_font_color.Text);
                cmd.Parameters.AddWithValue("@bottom_image_url", TextBox_bottom_image_url.Text);

                // ExecuteNonQuery returns the number of updated rows, which decides the result
                // below.
                int nClass = cmd.ExecuteNonQuery();
                cn.Close();

                if (nClass > 0)
                {
                    rV = true;
                }

            }
            catch (Exception e)
            {
                string str = e.Message + ", StackTrace : " + e.StackTrace;
                if (cn != null) cn.Close();
                return false;
            }
            #endregion

            return rV;

        }

        /// <summary>
        /// Returns without saving or showing a message when any validator on the page failed; the
        /// validators show their own text.
        /// </summary>
        protected void ButtonSave_Click(object sender, System.EventArgs e)
        {
            if (!Page.IsValid)
            {
                return;
            }

            // The text boxes are trimmed in place, so the saved values and the values shown after
            // the postback are the same trimmed text; drop-downs and check boxes need no trimming.
            TextBox_title_text.Text = TextBox_title_text.Text.Trim();
            TextBox_title_font.Text = TextBox_title_font.Text.Trim();
            TextBox_title_font_size.Text = TextBox_title_font_size.Text.Trim();
            TextBox_title_image_url.Text = TextBox_title_image_url.Text.Trim();
            TextBox_link_font.Text = TextBox_link_font.Text.Trim();
            TextBox_link_font_size.Text = TextBox_link_font_size.Text.Trim();
            TextBox_link_image_url.Text = TextBox_link_image_url.Text.Trim();
            TextBox_link_image_width.Text = TextBox_link_image_width.Text.Trim();
            TextBox_link_image_height.Text = TextBox_link_image_height.Text.Trim();
            TextBox_bottom_text.Text = TextBox_bottom_text.Text.Trim();
            TextBox_bottom_font.Text = TextBox_bottom_font.Text.Trim();
            TextBox_bottom_font_size.Text = TextBox_bottom_font_size.Text.Trim();
            TextBox_bottom_image_url.Text = TextBox_bottom_image_url.Text.Trim();

            TextBox_Body_Text.Text = TextBox_Body_Text.Text.Trim();
            TextBox_Body_Text_Font.Text = TextBox_Body_Text_Font.Text.Trim();

            // The alert is the only feedback, and the controls keep the values just submitted
            // whether the update succeeded or failed.
            if (!UpdateAllInformation())
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                return;
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
            }
            
        }

        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // Rebinding is needed here because Page_Load does not reload the grid's rows on
            // postbacks.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }

        protected void PagingHelper1_OnPageIndexChanged(object sender, PagingEventArgs e)
        {
            //Grid의 인덱스를 설정후 그리드를 다시 바인드합니다.
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid();
        }

        protected void ButtonAdd_Click(object sender, System.EventArgs e)
        {
            // Sends type=1 with an empty list_key to m24_1.MultiWebLink.aspx, whereas Edit sends
            // type=0 with an existing key.
            Response.Redirect("m24_1.MultiWebLink.aspx?list_key=" + "" + "&type=" + 1);
        }

        /// <summary>
        /// Finds the first grid row whose cmoInfo check box is checked and redirects with that
        /// row's column-0 text as list_key. Further checked rows are ignored, and with none checked
        /// nothing happens and the page simply posts back.
        /// </summary>
        protected void ButtonEdit_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                // Each grid item must contain a CheckBox with the ID cmoInfo; the cast and the
                // Checked test rely on FindControl finding one.
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
                if (cb.Checked)
                {
                    string list_key = DataGrid1.Items[i].Cells[0].Text;

                    Response.Redirect("m24_1.MultiWebLink.aspx?list_key=" + list_key + "&type=" + 0);
                    return;
                }
            }
        }



        /// <summary>
        /// Deletes the entry with the given key from multiweblink_list and then its rows in
        /// multiweblink_parameter, each on its own connection. Returns true when either delete
        /// removed a row, so an entry with no parameters still gives true. It returns false when
        /// neither statement matched or either one threw, and a failure in the first delete skips
        /// the second.
        /// </summary>
        public bool DeleteKey(string list_key)
        {
            bool rv = false;

            string strConnection;
            NpgsqlConnection cn;

            try
            {
                strConnection = Global.global_DBServerIPAddress;
                cn = new NpgsqlConnection(strConnection);

                cn.Open();

                // list_key is compared as text, so for a numeric column the stored value 7 is
                // matched by "7" but not by "07" or " 7".
                string sql = "DELETE FROM multiweblink_list WHERE CAST(list_key AS text) = @list_key";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, cn);
                cmd.Parameters.AddWithValue("@list_key", list_key);

                int nClass = cmd.ExecuteNonQuery();
                cn.Close();

                if (nClass > 0)
                { rv = true; }
            }
            catch (Exception e)
            {
                string str = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }

            try
            {
                strConnection = Global.global_DBServerIPAddress;
                cn = new NpgsqlConnection(strConnection);

                cn.Open();

                string sql = "DELETE FROM multiweblink_parameter WHERE CAST(list_key AS text) = @list_key";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, cn);
                cmd.Parameters.AddWithValue("@list_key", list_key);

                int nClass = cmd.ExecuteNonQuery();
                cn.Close();

                if (nClass > 0)
                { rv = true; }
            }
            catch (Exception e)
            {
                string str = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }

            return rv;

        }

        /// <summary>
        /// Deletes each checked row in turn, alerting once per key that failed. It then redirects
        /// to this page so that Page_Load rebinds the grid on a fresh request.
        /// </summary>
        protected void ButtonDelete_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
                if (cb.Checked)
                {
                    string list_key = DataGrid1.Items[i].Cells[0].Text;
                    if (!DeleteKey(list_key))
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value));
                    }
                }
            }

            Response.Redirect("m24.MultiWebLink.aspx");
            
        }

        /// <summary>
        /// Repaints the background swatch from the newly chosen color name; nothing is saved until
        /// Save is clicked.
        /// </summary>
        protected void DropDownListBackgroundColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            TextBox_Background_Color.BackColor = return_colorvalue(DropDownListBackgroundColor.SelectedValue);
        }

        protected void DropDownList_title_font_color_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Repaints the title font color swatch the same way.
            TextBox_title_font_color.BackColor = return_colorvalue(DropDownList_title_font_color.SelectedValue);

        }

        protected void DropDownList_bottom_font_color_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Repaints the bottom font color swatch the same way.
            TextBox_bottom_font_color.BackColor = return_colorvalue(DropDownList_bottom_font_color.SelectedValue);

        }

        protected void CheckBox_hr_top_CheckedChanged(object sender, System.EventArgs e)
        {

        }


	}
}
