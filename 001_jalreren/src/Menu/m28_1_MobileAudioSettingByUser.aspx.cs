/*
 * Shows and edits one client's mobile audio settings, which are stored as one
 * mobile_audio_by_client row keyed by client_key. The row holds a handset (earpiece) group and a
 * speaker group, each with NS, AGC, EC, AECM, CNG, AES and saturation controls. Page_Load checks
 * the session and captures the query string; on the first request only, it localizes every label
 * and copies the row's columns by ordinal into the controls, keeping the row key in LabelKey.
 * Postback handlers then enable or disable dependent controls to follow the checkbox and radio
 * choices. Save rebuilds the whole row from the controls in one UPDATE against LabelKey; if a row
 * changed, it may ask the gateway through UCServerInterface to notify the client. Load and save
 * must agree on column order, dropdown indices and the EC mode numbers in GIPS_ECmodes.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;

using TaeyoNetComm;



namespace jalreren.Menu
{
    public partial class m28_1_MobileAudioSettingByUser : System.Web.UI.Page
    {
        /// <summary>
        /// Query-string values are captured in Page_Load on every request, postbacks included. The
        /// Cancel and Refresh handlers rebuild their redirect URLs from them. A missing parameter
        /// leaves null here, and null concatenates as an empty string in those URLs.
        /// </summary>
        private string Requested_client_key = "";
        private string Requested_client_id = "";
        private string Requested_client_name = "";
        private string Requested_command = "";
        /// <summary>
        /// Starts as the incoming audio_setting_mode value. UpdateItem overwrites it with the mode
        /// it has just saved, so a later Refresh redirect carries the stored mode instead of the
        /// one the page was opened with.
        /// </summary>
        private string Requested_modeval = "";
        /// <summary>
        /// Helper instances, one per page instance: gclass shows alerts, dclass looks up a client
        /// key from user id and first name, and lclass returns localized text for a resource key
        /// and language.
        /// </summary>
        private globalClass gclass = new globalClass();
        private dbClass dclass = new dbClass();
        private languageClass lclass = new languageClass();

        /// <summary>
        /// Filled from Session["language"] in Page_Load. Every displayLanguageXML call uses it,
        /// including those in the click handlers, so it must be set before DoLanguage or any
        /// handler runs.
        /// </summary>
        private string language_value;

        /// <summary>
        /// All user-facing messages on this page go through this method, which hands them to
        /// gclass.Alert together with the current page.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when Session["userclass"] holds something that parses as an int, and -1
        /// otherwise. The parsed value is discarded, so "5" and "0" both give 1.
        /// </summary>
        private int CheckUserClass()
        {
            // A missing session entry makes ToString throw and a non-numeric value makes int.Parse
            // throw. Both cases land in the catch and give -1, which Page_Load treats as a closed
            // session.
            try
            {
                int userClass = int.Parse(Session["userclass"].ToString()); //check if it's integar or not
                return (1);
            }
            catch (Exception e)
            {
                String error = e.Message + ", StackTrace : " + e.StackTrace;
                return (-1);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a -1 result stops the request. It redirects to FormSessionClosed.aspx and
            // returns before any query-string, session or control value is read.
            if (CheckUserClass() == 0)
            { }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
                return;
            }

            // Both select-all checkboxes are hidden on every request, while Cancel is shown. Their
            // texts are still localized in DoLanguage.
            CheckBoxAll.Visible = false;
            CheckBoxAllChecked.Visible = false;
			
	    	ButtonCancel.Visible = true;

            // These are read on every request, not just the first. Handlers that run after
            // Page_Load therefore always see the current query-string values.
            Requested_client_key = Request.QueryString["client_key"];
            Requested_client_id = Request.QueryString["client_id"];
            Requested_client_name = Request.QueryString["client_name"];
            Requested_command = Request.QueryString["command"];
            Requested_modeval = Request.QueryString["audio_setting_mode"];

            // A missing Session["language"] entry throws here, after the user-class check has
            // already passed.
            language_value = Session["language"].ToString();

            // Labels and database values are loaded on the first request only. On postbacks the
            // controls keep their posted and view-state values, so reloading here would overwrite
            // the user's edits before the Save handler reads them.
            if (!this.Page.IsPostBack)
            {
                DoLanguage();
                displayinformation(Requested_client_key, Requested_client_id, Requested_client_name, Requested_modeval);
            }
            // The panel state is recomputed on every request before any control event handler
            // runs, and the handlers may then change it again. A selected value of 2 enables both
            // panels, while 0 and 1 disable them. With no item selected, SelectedValue is empty
            // and int.Parse throws.
            ButtonRefresh.Visible = false;
            switch (int.Parse(RadioButtonListMobileAudioSetting.SelectedValue))
            {
                case 0:
                    PanelEarpieceMode.Enabled = false;
                    PanelSpeakerMode.Enabled = false;
                    break;
                case 1:
                    PanelEarpieceMode.Enabled = false;
                    PanelSpeakerMode.Enabled = false;
                    break;
                case 2:
                    PanelEarpieceMode.Enabled = true;
                    PanelSpeakerMode.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Sets localized text on fixed item indices. The markup must therefore define at least 2
        /// mode items, 2 checkbox items and 3 EC radio items per group, 7 NS, 5 AGC, 5 AECM and 7
        /// AES dropdown items; fewer items make the indexer throw. The handset and speaker groups
        /// reuse the same resource keys, so both groups show identical wording.
        /// </summary>
        void DoLanguage()
        {
            /* main title   */
            LabelMainTitle.Text = lclass.displayLanguageXML("m28_1.MobileAudioSettingByUser.aspx.LabelMainTitle", language_value);

            //button
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

            //RadioButtonList
            RadioButtonListMobileAudioSetting.Items[0].Text = lclass.displayLanguageXML("m28.SETPHONEMODELNAME", language_value);
            RadioButtonListMobileAudioSetting.Items[1].Text = lclass.displayLanguageXML("m28.SETUSERDEFINED", language_value);

            //PanelHandSet
            this.PanelEarpieceMode.GroupingText = lclass.displayLanguageXML("m28.EARPIECE_PANEL", language_value);

            // Item 0 of each CheckBoxList is the NS switch and item 1 is the AGC switch.
            // displayinformation, UpdateItem and the checkbox handlers all rely on this order.
            CheckBoxList1.Items[0].Text = lclass.displayLanguageXML("m28.ENABLE_NS", language_value);
            CheckBoxList1.Items[1].Text = lclass.displayLanguageXML("m28.ENABLEE_AGC", language_value);

            // EC radio index 0 means none, 1 means AECM and 2 means AES. Load, save and the EC
            // change handlers all map these three indices the same way.
            RadioButtonListEC.Items[0].Text = lclass.displayLanguageXML("m28.DISABLE_EC", language_value);
            RadioButtonListEC.Items[1].Text = lclass.displayLanguageXML("m28.AECM_EC", language_value);
            RadioButtonListEC.Items[2].Text = lclass.displayLanguageXML("m28.AES_EC", language_value);

            LabelAESSaturation.Text = lclass.displayLanguageXML("m28.AES_SATURATION", language_value);
            LabelUseCNG.Text = lclass.displayLanguageXML("m28.USE_CNG", language_value);

            // Dropdown item order must not change. The selected index is stored in the database as
            // the mode number and restored by index on load.
            DropDownListNS.Items[0].Text = lclass.displayLanguageXML("m28.NS_UNCHANGED", language_value);
            DropDownListNS.Items[1].Text = lclass.displayLanguageXML("m28.NS_DEFAULT", language_value);
            DropDownListNS.Items[2].Text = lclass.displayLanguageXML("m28.NS_CONFERENCE", language_value);
            DropDownListNS.Items[3].Text = lclass.displayLanguageXML("m28.NS_LOW", language_value);
            DropDownListNS.Items[4].Text = lclass.displayLanguageXML("m28.NS_MODERATE", language_value);
            DropDownListNS.Items[5].Text = lclass.displayLanguageXML("m28.NS_HIGH", language_value);
            DropDownListNS.Items[6].Text = lclass.displayLanguageXML("m28.NS_VERYHIGH", language_value);
            
            DropDownListAGC.Items[0].Text = lclass.displayLanguageXML("m28.AGC_UNCHANGED", language_value);
            DropDownListAGC.Items[1].Text = lclass.displayLanguageXML("m28.AGC_DEFAULT", language_value);
            DropDownListAGC.Items[2].Text = lclass.displayLanguageXML("m28.AGC_ADAPTIVE_ANALOG", language_value);
            DropDownListAGC.Items[3].Text = lclass.displayLanguageXML("m28.AGC_ADAPTIVE_DIGITAL", language_value);
            DropDownListAGC.Items[4].Text = lclass.displayLanguageXML("m28.AGC_FIXED_DIGITAL", language_value);

            DropDownListAECMEC.Items[0].Text = lclass.displayLanguageXML("m28.AECM_EC_QUIETEARPIECE", language_value);
            DropDownListAECMEC.Items[1].Text = lclass.displayLanguageXML("m28.AECM_EC_EARPIECE", language_value);
            DropDownListAECMEC.Items[2].Text = lclass.displayLanguageXML("m28.AECM_EC_LOUDEARPIECE", language_value);
            DropDownListAECMEC.Items[3].Text = lclass.displayLanguageXML("m28.AECM_EC_SPEAKERPHONE", language_value);
            DropDownListAECMEC.Items[4].Text = lclass.displayLanguageXML("m28.AECM_EC_LOUD_SPEAKERPHONE", language_value);

            DropDownListAESEC.Items[0].Text = lclass.displayLanguageXML("m28.AES_EC_DEFAULT", language_value);
            DropDownListAESEC.Items[1].Text = lclass.displayLanguageXML("m28.AES_EC_NORMAL", language_value);
            DropDownListAESEC.Items[2].Text = lclass.displayLanguageXML("m28.AES_EC_HIGH", language_value);
            DropDownListAESEC.Items[3].Text = lclass.displayLanguageXML("m28.AES_EC_ATTENUATE", language_value);
            DropDownListAESEC.Items[4].Text = lclass.displayLanguageXML("m28.AES_EC_NORMAL_SOFTTRANS", language_value);
            DropDownListAESEC.Items[5].Text = lclass.displayLanguageXML("m28.AES_EC_HIGH_SOFTTRANS", language_value);
            DropDownListAESEC.Items[6].Text = lclass.displayLanguageXML("m28.AES_EC_ATTENUATE_SOFTTRANS", language_value);

            //PanelSpeaker
            this.PanelSpeakerMode.GroupingText = lclass.displayLanguageXML("m28.SPEAKER_PANEL", language_value);

            CheckBoxList2.Items[0].Text = lclass.displayLanguageXML("m28.ENABLE_NS", language_value);
            CheckBoxList2.Items[1].Text = lclass.displayLanguageXML("m28.ENABLEE_AGC", language_value);

            RadioButtonListEC2.Items[0].Text = lclass.displayLanguageXML("m28.DISABLE_EC", language_value);
            RadioButtonListEC2.Items[1].Text = lclass.displayLanguageXML("m28.AECM_EC", language_value);
            RadioButtonListEC2.Items[2].Text = lclass.displayLanguageXML("m28.AES_EC", language_value);

            LabelAESSaturation2.Text = lclass.displayLanguageXML("m28.AES_SATURATION", language_value);
            LabelUseCNG2.Text = lclass.displayLanguageXML("m28.USE_CNG", language_value);

            DropDownListNS2.Items[0].Text = lclass.displayLanguageXML("m28.NS_UNCHANGED", language_value);
            DropDownListNS2.Items[1].Text = lclass.displayLanguageXML("m28.NS_DEFAULT", language_value);
            DropDownListNS2.Items[2].Text = lclass.displayLanguageXML("m28.NS_CONFERENCE", language_value);
            DropDownListNS2.Items[3].Text = lclass.displayLanguageXML("m28.NS_LOW", language_value);
            DropDownListNS2.Items[4].Text = lclass.displayLanguageXML("m28.NS_MODERATE", language_value);
            DropDownListNS2.Items[5].Text = lclass.displayLanguageXML("m28.NS_HIGH", language_value);
            DropDownListNS2.Items[6].Text = lclass.displayLanguageXML("m28.NS_VERYHIGH", language_value);

            DropDownListAGC2.Items[0].Text = lclass.displayLanguageXML("m28.AGC_UNCHANGED", language_value);
            DropDownListAGC2.Items[1].Text = lclass.displayLanguageXML("m28.AGC_DEFAULT", language_value);
            DropDownListAGC2.Items[2].Text = lclass.displayLanguageXML("m28.AGC_ADAPTIVE_ANALOG", language_value);
            DropDownListAGC2.Items[3].Text = lclass.displayLanguageXML("m28.AGC_ADAPTIVE_DIGITAL", language_value);
            DropDownListAGC2.Items[4].Text = lclass.displayLanguageXML("m28.AGC_FIXED_DIGITAL", language_value);

            DropDownListAECMEC2.Items[0].Text = lclass.displayLanguageXML("m28.AECM_EC_QUIETEARPIECE", language_value);
            DropDownListAECMEC2.Items[1].Text = lclass.displayLanguageXML("m28.AECM_EC_EARPIECE", language_value);
            DropDownListAECMEC2.Items[2].Text = lclass.displayLanguageXML("m28.AECM_EC_LOUDEARPIECE", language_value);
            DropDownListAECMEC2.Items[3].Text = lclass.displayLanguageXML("m28.AECM_EC_SPEAKERPHONE", language_value);
            DropDownListAECMEC2.Items[4].Text = lclass.displayLanguageXML("m28.AECM_EC_LOUD_SPEAKERPHONE", language_value);

            DropDownListAESEC2.Items[0].Text = lclass.displayLanguageXML("m28.AES_EC_DEFAULT", language_value);
            DropDownListAESEC2.Items[1].Text = lclass.displayLanguageXML("m28.AES_EC_NORMAL", language_value);
            DropDownListAESEC2.Items[2].Text = lclass.displayLanguageXML("m28.AES_EC_HIGH", language_value);
            DropDownListAESEC2.Items[3].Text = lclass.displayLanguageXML("m28.AES_EC_ATTENUATE", language_value);
            DropDownListAESEC2.Items[4].Text = lclass.displayLanguageXML("m28.AES_EC_NORMAL_SOFTTRANS", language_value);
            DropDownListAESEC2.Items[5].Text = lclass.displayLanguageXML("m28.AES_EC_HIGH_SOFTTRANS", language_value);
            DropDownListAESEC2.Items[6].Text = lclass.displayLanguageXML("m28.AES_EC_ATTENUATE_SOFTTRANS", language_value);

            // These labels reuse text keys from another page and add a trailing colon.
            LabelUserID.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelUserID", language_value) + ":";

            LabelName.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelFirstName", language_value) + ":";

            CheckBoxAll.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            CheckBoxAllChecked.Text = lclass.displayLanguageXML("common.SELECTALLCHECKBOX", language_value);
            
        }

        /// <summary>
        /// Loads the row whose client_key equals key and fills every control from its columns by
        /// ordinal. Because the query is SELECT *, the table's column order must match the order
        /// the UPDATE in UpdateItem names them: 0 key, 1 mode, 2–11 the handset group, 12–21 the
        /// speaker group. id and name are only copied into the text boxes.
        /// </summary>
        private void displayinformation(string key, string id, string name, string mode)
        {
            string M_strDBaseConn;
            NpgsqlConnection DBConn;
            string M_strSQLCMD;
            NpgsqlCommand db_cmd;
            NpgsqlDataReader db_read;
            string strerror;

            try
            {
                // This global value is passed to NpgsqlConnection as the whole connection string.
                M_strDBaseConn = Global.global_DBServerIPAddress;
                DBConn = new NpgsqlConnection(M_strDBaseConn);
                DBConn.Open();
                M_strSQLCMD = "SELECT * FROM mobile_audio_by_client WHERE client_key=@client_key;";
                db_cmd = new NpgsqlCommand(M_strSQLCMD, DBConn);
                // A null or non-numeric client_key makes int.Parse throw. The catch below then
                // ends loading, leaving the controls at their markup defaults and LabelKey unset.
                db_cmd.Parameters.AddWithValue("@client_key", int.Parse(key));
                db_read = db_cmd.ExecuteReader();

                // If no row matches, nothing is filled in, not even the user id and name. A later
                // Save then has no usable key in LabelKey.
                if (db_read.HasRows)
                {
                    this.TextBoxUserID.Text = id;
                    this.TextBoxName.Text = name;

                    // Only the first row is read, so client_key is expected to identify a single
                    // row.
                    if (db_read.Read())
                    {
                        // LabelKey carries the row key across postbacks. UpdateItem parses it back
                        // as the WHERE parameter, so it must hold a number when Save is pressed.
                        LabelKey.Text = db_read.GetInt32(0).ToString();
                        this.TextBoxUserID.Text = id;
                        this.TextBoxName.Text = name;

                        // A NULL mode, or any value other than 2 or 3, falls back to the first
                        // radio item.
                        if (!db_read.IsDBNull(1))//audio setting mode 2->phone model name, 3->user defined
                        {
                            switch (db_read.GetInt32(1))
                            {
                                case 2:// phone model name
                                    RadioButtonListMobileAudioSetting.SelectedIndex = 0;
                                    break;
                                case 3://user defined
                                    RadioButtonListMobileAudioSetting.SelectedIndex = 1;
                                    break;
                                default:
                                    RadioButtonListMobileAudioSetting.SelectedIndex = 0;
                                    break;
                            }
                        }
                        else
                        {
                            RadioButtonListMobileAudioSetting.SelectedIndex = 0;
                        }

                        // Only column 1 is checked for NULL. A NULL in any later column makes the
                        // typed getter throw, and the catch stops filling the remaining controls.
                        if (db_read.GetBoolean(2) == true)
                        {
                            CheckBoxList1.Items[0].Selected = true;
                            // Each NS or AGC dropdown is enabled only while its checkbox is
                            // ticked, the same rule the CheckBoxList handlers apply after a
                            // change.
                            this.DropDownListNS.Enabled = true;
                        }
                        else
                        {
                            CheckBoxList1.Items[0].Selected = false;
                            this.DropDownListNS.Enabled = false;
                        }

                        // Stored mode numbers are used directly as dropdown indices. A value
                        // outside the list's item range makes the SelectedIndex setter throw.
                        this.DropDownListNS.SelectedIndex = db_read.GetInt32(3);

                        if (db_read.GetBoolean(4) == true)
                        {
                            CheckBoxList1.Items[1].Selected = true;
                            this.DropDownListAGC.Enabled = true;
                        }
                        else
                        {
                            CheckBoxList1.Items[1].Selected = false;
                            this.DropDownListAGC.Enabled = false;
                        }

                        this.DropDownListAGC.SelectedIndex = db_read.GetInt32(5);

                        // When EC is off, the page shows the none choice and disables both the
                        // AECM and the AES controls, whatever mode column 7 holds.
                        if (db_read.GetBoolean(6) == false)
                        {
                            RadioButtonListEC.SelectedIndex = 0;
                            DropDownListAECMEC.Enabled = false;
                            LabelUseCNG.Enabled = false;
                            CheckBoxCNG.Enabled = false;
                            DropDownListAESEC.Enabled = false;
                            LabelAESSaturation.Enabled = false;
                            DropDownListSaturation.Enabled = false;
                        }
                        else
                        {
                            // Maps the stored EC mode back to a radio choice. 5 (EC_AECM) selects
                            // index 1 and disables the AES controls; 4 (EC_AES) selects index 2
                            // and disables the AECM controls; 0 selects none. The values 1, 2, 3
                            // and 6 leave the radio selection and every dependent control as they
                            // are. Example: a save with AES chosen writes enable TRUE and mode 4,
                            // so reloading selects index 2.
                            switch (db_read.GetInt32(7))
                            {
                                case (int)GIPS_ECmodes.EC_UNCHANGED:
                                    RadioButtonListEC.SelectedIndex = 0;
                                    break;
                                case (int)GIPS_ECmodes.EC_DEFAULT:
                                case (int)GIPS_ECmodes.EC_CONFERENCE:
                                case (int)GIPS_ECmodes.EC_AEC:
                                case (int)GIPS_ECmodes.EC_NEC_IAD:
                                    break;
                                case (int)GIPS_ECmodes.EC_AECM:
                                    RadioButtonListEC.SelectedIndex = 1;
                                    DropDownListAESEC.Enabled = false;
                                    LabelAESSaturation.Enabled = false;
                                    DropDownListSaturation.Enabled = false;
                                    break;
                                case (int)GIPS_ECmodes.EC_AES:
                                    RadioButtonListEC.SelectedIndex = 2;
                                    DropDownListAECMEC.Enabled = false;
                                    LabelUseCNG.Enabled = false;
                                    CheckBoxCNG.Enabled = false;
                                    break;
                            }
                        }

                        // The AECM, CNG, AES and saturation values are restored even when their
                        // controls are disabled. Switching the EC choice later then shows the
                        // stored values rather than defaults.
                        this.DropDownListAECMEC.SelectedIndex = db_read.GetInt32(8);
                        this.CheckBoxCNG.Checked = db_read.GetBoolean(9);
                        this.DropDownListAESEC.SelectedIndex = db_read.GetInt32(10);
                        this.DropDownListSaturation.SelectedIndex = db_read.GetInt32(11);

                        // The speaker group repeats the handset logic on columns 12 to 21 with the
                        // "2" controls. Any change to one group's mapping needs the same change in
                        // the other.
                        if (db_read.GetBoolean(12) == true)
                        {
                            CheckBoxList2.Items[0].Selected = true;
                            this.DropDownListNS2.Enabled = true;
                        }
                        else
                        {
                            CheckBoxList2.Items[0].Selected = false;
                            this.DropDownListNS2.Enabled = false;
                        }

                        this.DropDownListNS2.SelectedIndex = db_read.GetInt32(13);

                        if (db_read.GetBoolean(14) == true)
                        {
                            CheckBoxList2.Items[1].Selected = true;
                            this.DropDownListAGC2.Enabled = true;
                        }
                        else
                        {
                            CheckBoxList2.Items[1].Selected = false;
                            this.DropDownListAGC2.Enabled = false;
                        }

                        this.DropDownListAGC2.SelectedIndex = db_read.GetInt32(15);

                        if (db_read.GetBoolean(16) == false)
                        {
                            RadioButtonListEC2.SelectedIndex = 0;
                            DropDownListAECMEC2.Enabled = false;
                            LabelUseCNG2.Enabled = false;
                            CheckBoxCNG2.Enabled = false;
                            DropDownListAESEC2.Enabled = false;
                            LabelAESSaturation2.Enabled = false;
                            DropDownListSaturation2.Enabled = false;
                        }
                        else
                        {
                            // Same EC mode mapping as the handset group: 5 gives AECM, 4 gives
                            // AES, 0 gives none, and other values leave the selection untouched.
                            switch (db_read.GetInt32(17))
                            {
                                case (int)GIPS_ECmodes.EC_UNCHANGED:
                                    RadioButtonListEC2.SelectedIndex = 0;
                                    break;
                                case (int)GIPS_ECmodes.EC_DEFAULT:
                                case (int)GIPS_ECmodes.EC_CONFERENCE:
                                case (int)GIPS_ECmodes.EC_AEC:
                                case (int)GIPS_ECmodes.EC_NEC_IAD:
                                    break;
                                case (int)GIPS_ECmodes.EC_AECM:
                                    RadioButtonListEC2.SelectedIndex = 1;
                                    DropDownListAESEC2.Enabled = false;
                                    LabelAESSaturation2.Enabled = false;
                                    DropDownListSaturation2.Enabled = false;
                                    break;
                                case (int)GIPS_ECmodes.EC_AES:
                                    RadioButtonListEC2.SelectedIndex = 2;
                                    DropDownListAECMEC2.Enabled = false;
                                    LabelUseCNG2.Enabled = false;
                                    CheckBoxCNG2.Enabled = false;
                                    break;
                            }
                        }
                        this.DropDownListAECMEC2.SelectedIndex = db_read.GetInt32(18);
                        this.CheckBoxCNG2.Checked = db_read.GetBoolean(19);
                        this.DropDownListAESEC2.SelectedIndex = db_read.GetInt32(20);
                        this.DropDownListSaturation2.SelectedIndex = db_read.GetInt32(21);
                    }
                    // The reader and connection are closed whether or not a row was found.
                    db_read.Close();
                    DBConn.Close();
                }
                else
                {
                    db_read.Close();
                    DBConn.Close();
                }
            }
            catch (Exception ex)
            {
                strerror = ex.Message + ", StackTrace : " + ex.StackTrace;
            }

        }

        /// <summary>
        /// Writes every control's value back to the row named by LabelKey. If at least one row
        /// changed, it then tries to notify the client through the gateway. It returns true only
        /// when the UPDATE touched a row; gateway and send failures raise their own alerts but do
        /// not change the return value.
        /// </summary>
        private bool UpdateItem()
        {
            bool bupdated = false;
            int modenum = 0;
            // These strings are placed into the SQL text as literal boolean words, so they must
            // stay TRUE or FALSE.
            string de_ns = "FALSE";
            string de_agc = "FALSE";

            string de_ec = "FALSE";
            string de_ec_mode = "1";

            string sp_ns = "FALSE";
            string sp_agc = "FALSE";
            string sp_ec = "FALSE";
            string sp_ec_mode = "1";
			
            try
            {
                string M_strDBaseConn = Global.global_DBServerIPAddress;
                NpgsqlConnection DBConn = new NpgsqlConnection(M_strDBaseConn);
                DBConn.Open();

                string M_strSQLCMD = "";

                if (CheckBoxList1.Items[0].Selected == true)
                    de_ns = "TRUE";
                if (CheckBoxList1.Items[1].Selected == true)
                    de_agc = "TRUE";

                // Turns the EC radio into the enable flag and mode number written to the database.
                // Index 0 gives FALSE/5, index 1 gives TRUE/5 (EC_AECM), index 2 gives TRUE/4
                // (EC_AES), and no selection (-1) gives mode 5 with the flag left FALSE. Load
                // reads these back through GIPS_ECmodes, so the numbers must stay equal to the
                // enum values.
                switch (RadioButtonListEC.SelectedIndex)
                {
                    case 0:
                        de_ec = "FALSE";
                        de_ec_mode = "5";
                        break;
                    case 1:
                        de_ec = "TRUE";
                        de_ec_mode = "5";
                        break;
                    case 2:
                        de_ec = "TRUE";
                        de_ec_mode = "4";//AES
                        break;
                    default:
                        de_ec_mode = "5";
                        break;
                }

                // The speaker group uses the same index-to-mode rule as the handset group above.
                if (CheckBoxList2.Items[0].Selected == true)
                    sp_ns = "TRUE";
                if (CheckBoxList2.Items[1].Selected == true)
                    sp_agc = "TRUE";

                switch (RadioButtonListEC2.SelectedIndex)
                {
                    case 0:
                        sp_ec = "FALSE";
                        sp_ec_mode = "5";
                        break;
                    case 1:
                        sp_ec = "TRUE";
                        sp_ec_mode = "5";
                        break;
                    case 2:
                        sp_ec = "TRUE";
                        sp_ec_mode = "4";//AES
                        break;
                    default:
                        sp_ec_mode = "5";
                        break;
                }

                // The stored mode is the radio's value plus one, so a selected value of 1 is saved
                // as 2. Load maps 2 to the first radio item and 3 to the second.
                modenum = int.Parse(RadioButtonListMobileAudioSetting.SelectedValue) + 1;

                // The column order here matches the ordinals displayinformation reads. Dropdowns
                // contribute their SelectedIndex, and the checkbox Checked/Selected booleans turn
                // into True or False text. Those words, and the quoted numbers, are accepted by
                // PostgreSQL for the boolean and numeric columns. The speaker NS and AGC enable
                // flags are written straight from the CheckBoxList2 items.
                M_strSQLCMD = "UPDATE mobile_audio_by_client SET audio_setting_mode='" + modenum + "'"
                                + ", handset_enable_ns='" + de_ns + "'"
                                + ", handset_ns_mode=" + this.DropDownListNS.SelectedIndex
                                + ", handset_enable_agc=" + de_agc
                                + ", handset_agc_mode=" + this.DropDownListAGC.SelectedIndex// handset  agc mode value set
                                + ", handset_enable_ec=" + de_ec
                                + ", handset_ec_mode=" + de_ec_mode
                                + ", handset_aecm_mode=" + DropDownListAECMEC.SelectedIndex
                                + ", handset_aecm_enable_cng=" + CheckBoxCNG.Checked
                                + ", handset_aes_mode=" + DropDownListAESEC.SelectedIndex
                                + ", handset_aes_saturation=" + DropDownListSaturation.SelectedIndex

                                + ", speaker_enable_ns=" + CheckBoxList2.Items[0].Selected
                                + ", speaker_ns_mode=" + DropDownListNS2.SelectedIndex
                                + ", speaker_enable_agc=" + CheckBoxList2.Items[1].Selected
                                + ", speaker_agc_mode='" + DropDownListAGC2.SelectedIndex + "'"	// speaker agc mode value set
                                + ", speaker_enable_ec=" + sp_ec
                                + ", speaker_ec_mode=" + sp_ec_mode
                                + ", speaker_aecm_mode=" + DropDownListAECMEC2.SelectedIndex
                                + ", speaker_aecm_enable_cng=" + CheckBoxCNG2.Checked
                                + ", speaker_aes_mode=" + DropDownListAESEC2.SelectedIndex
                                + ", speaker_aes_saturation=" + DropDownListSaturation2.SelectedIndex

                                + " WHERE client_key = @client_key;";

                NpgsqlCommand db_cmd = new NpgsqlCommand(M_strSQLCMD, DBConn);
                // An empty or non-numeric LabelKey makes int.Parse throw. The outer catch then
                // shows FAILTOUPDATE and returns false, and ButtonSave_Click shows its own failure
                // message afterwards.
                db_cmd.Parameters.AddWithValue("@client_key", int.Parse(LabelKey.Text));
                // Zero affected rows, meaning no row with that key, skips the gateway step, and
                // the method returns false.
                int iCnt = db_cmd.ExecuteNonQuery();
                DBConn.Close();
                if (iCnt > 0)
                {
                    bupdated = true;

                    Requested_modeval = Convert.ToString(modenum);

                    // The gateway address and port come from the session and are parsed before the
                    // inner try. A missing entry, or a port that does not fit a short, throws to
                    // the outer catch, so the method returns false even though the UPDATE has
                    // already run.
                    UCServerInterface M_UCServerInterface = new UCServerInterface(Session["gatewayip"].ToString(), short.Parse(Session["gatewayport"].ToString()));
                    try
                    {
                        bool gateway = M_UCServerInterface.Connect();
                        if(gateway)
                        {
                            // The key sent to the client is looked up from the user id and name
                            // shown on the page, then parsed as a uint for the message parameter.
                            string strID = dclass.GetKeyFromUserIDAndFirstName(TextBoxUserID.Text, TextBoxName.Text);

                            // A message is sent only when the user has a row in client_logininf
                            // and the client's profile has a device value other than 1.
                            if (IsThisUserloggedIn(TextBoxUserID.Text) && IsThisMobileUser(LabelKey.Text))
                            {
                                // send message to mobile
                                M_UCServerInterface.InitAdminMsg();
                                M_UCServerInterface.MakeAdminMsgHead(243, 12);      // message head	 8 + 4 = 12 byte
                                M_UCServerInterface.AddAdminMsgPara((ushort)1794, uint.Parse(strID));
                                M_UCServerInterface.AddAdminMsgEOM();
                                // A positive return counts as sent. Anything else raises
                                // MSGSENDFAIL, but the database change stands and the method still
                                // returns true.
                                int sreturnnum = M_UCServerInterface.SendAdminReq();
                                if (sreturnnum > 0)
                                {
                                    // success

                                }
                                else
                                {
                                    displayLabelInfo(lclass.displayLanguageXML("error.MSGSENDFAIL", language_value));
                                }
                            }
                            M_UCServerInterface.Close();
                        }
                    }
                    catch (Exception ufailed)
                    {
                        // Connection or send exceptions are reported with their message. bupdated
                        // is already true, so ButtonSave_Click also shows its success message
                        // after this alert.
                        displayLabelInfo(lclass.displayLanguageXML("error.SYNCDATAFAIL", language_value) + "(" + ufailed.Message + ")");
                        M_UCServerInterface.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                string strerr = ex.Message + ", StackTrace : " + ex.StackTrace;
                // Any failure to open the database, build the command or run the UPDATE ends here,
                // so the caller sees false.
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                return false;
            }

            return bupdated;
        }

        #region Check
        /// <summary>
        /// Treats the user as logged in when client_logininf has at least one row for this user_id.
        /// An empty id returns false without a query. Database exceptions are not caught here and
        /// reach the inner catch in UpdateItem.
        /// </summary>
        private bool IsThisUserloggedIn(string strUserId)
        {
            bool bloggedin = false;

            if (strUserId == "")
                return bloggedin;

            string M_strDBaseConn = Global.global_DBServerIPAddress;
            NpgsqlConnection DBConn = new NpgsqlConnection(M_strDBaseConn);
            DBConn.Open();

            string DR_FullText = "SELECT COUNT(*) FROM client_logininf WHERE user_id = @user_id";

            NpgsqlCommand DR_FulltextCMD = new NpgsqlCommand(DR_FullText, DBConn);
            DR_FulltextCMD.Parameters.AddWithValue("@user_id", strUserId);
            // ExecuteScalar returns the COUNT value as an object, which is turned into text and
            // parsed into an int.
            int iCnt = int.Parse(DR_FulltextCMD.ExecuteScalar().ToString());
            DBConn.Close();

            // if user in client_logininf, then the user is logged in
            if (iCnt > 0)
                bloggedin = true;
            else
                bloggedin = false;

            return bloggedin;
        }

        /// <summary>
        /// Returns true when ucuser_profile has a row for this client_key whose client_device is
        /// not 1. An empty key returns false without a query.
        /// </summary>
        private bool IsThisMobileUser(string strClientKey)
        {
            bool bloggedin = false;

            if (strClientKey == "")
                return bloggedin;

            string M_strDBaseConn = Global.global_DBServerIPAddress;
            NpgsqlConnection DBConn = new NpgsqlConnection(M_strDBaseConn);
            DBConn.Open();

            // Rows whose client_device is NULL are not counted, because NULL != 1 is not true in
            // SQL.
            string DR_FullText = "SELECT COUNT(*) FROM ucuser_profile WHERE client_key =  '" + strClientKey + "'AND client_device != 1";

            NpgsqlCommand DR_FulltextCMD = new NpgsqlCommand(DR_FullText, DBConn);
            int iCnt = int.Parse(DR_FulltextCMD.ExecuteScalar().ToString());
            DBConn.Close();

            if (iCnt > 0)
                bloggedin = true;
            else
                bloggedin = false;

            return bloggedin;
        }
        #endregion

        #region Button
        /// <summary>
        /// The UpdateItem result decides between the success and failure alerts. Gateway alerts
        /// raised inside UpdateItem appear in addition to these.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            if (UpdateItem())
            {
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
            }
        }

        /// <summary>
        /// Returns to the m28 page with the same client values this page was opened with.
        /// audio_setting_mode is not passed along.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("m28.MobileAudioSettingByUser.aspx?client_key=" + Requested_client_key + "&client_id=" + Requested_client_id + "&client_name=" + Requested_client_name + "&command=" + Requested_command);
        }

        /// <summary>
        /// Reloads this page from scratch, so the controls are refilled from the database.
        /// Requested_modeval holds the last saved mode if a save happened during this request.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("m28_1.MobileAudioSettingByUser.aspx?client_key=" + Requested_client_key + "&client_id=" + Requested_client_id + "&client_name=" + Requested_client_name + "&command=" + Requested_command + "&audio_setting_mode=" + Requested_modeval);
        }

        /// <summary>
        /// Runs after Page_Load has already set the panels from the new selection. For value "2" it
        /// also brings each NS and AGC dropdown in both groups back in line with its checkbox,
        /// since those states may be stale from before the panels were disabled.
        /// </summary>
        protected void RadioButtonListMobileAudioSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strmode = RadioButtonListMobileAudioSetting.SelectedValue.ToString();
            bool de_ns = CheckBoxList1.Items[0].Selected;
            bool de_agc = CheckBoxList1.Items[1].Selected;
            bool sp_ns = CheckBoxList2.Items[0].Selected;
            bool sp_agc = CheckBoxList2.Items[1].Selected;

            switch (strmode)// default model name:0   user defined:1
            {
                case "0":
                    PanelEarpieceMode.Enabled = false;
                    PanelSpeakerMode.Enabled = false;
                    break;
                case "1":
                    PanelEarpieceMode.Enabled = false;
                    PanelSpeakerMode.Enabled = false;
                    break;
                case "2":
                    PanelEarpieceMode.Enabled = true;
                    PanelSpeakerMode.Enabled = true;

                    if (de_ns == true)
                    {
                        this.DropDownListNS.Enabled = true;
                    }
                    else
                    {
                        this.DropDownListNS.Enabled = false;
                    }
                    if (de_agc == true)
                    {
                        this.DropDownListAGC.Enabled = true;
                    }
                    else
                    {
                        this.DropDownListAGC.Enabled = false;
                    }
                    if (sp_ns == true)
                    {
                        this.DropDownListNS2.Enabled = true;
                    }
                    else
                    {
                        this.DropDownListNS2.Enabled = false;
                    }
                    if (sp_agc == true)
                    {
                        this.DropDownListAGC2.Enabled = true;
                    }
                    else
                    {
                        this.DropDownListAGC2.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets both panels enabled, overriding the state Page_Load just set, then enables the
        /// handset NS dropdown only while item 0 is ticked and the AGC dropdown only while item 1
        /// is ticked.
        /// </summary>
        protected void CheckBoxList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            PanelEarpieceMode.Enabled = true;
            PanelSpeakerMode.Enabled = true;

            bool de_ns = CheckBoxList1.Items[0].Selected;
            bool de_agc = CheckBoxList1.Items[1].Selected;
            if (de_ns == true)
            {
                this.DropDownListNS.Enabled = true;
            }
            else
            {
                this.DropDownListNS.Enabled = false;
            }
            if (de_agc == true)
            {
                this.DropDownListAGC.Enabled = true;
            }
            else
            {
                this.DropDownListAGC.Enabled = false;
            }
        }

        /// <summary>
        /// Speaker counterpart of CheckBoxList1_SelectedIndexChanged, driving DropDownListNS2 and
        /// DropDownListAGC2 from CheckBoxList2.
        /// </summary>
        protected void CheckBoxList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            PanelEarpieceMode.Enabled = true;
            PanelSpeakerMode.Enabled = true;

            bool sp_ns = CheckBoxList2.Items[0].Selected;
            bool sp_agc = CheckBoxList2.Items[1].Selected;
            if (sp_ns == true)
            {
                this.DropDownListNS2.Enabled = true;
            }
            else
            {
                this.DropDownListNS2.Enabled = false;
            }
            if (sp_agc == true)
            {
                this.DropDownListAGC2.Enabled = true;
            }
            else
            {
                this.DropDownListAGC2.Enabled = false;
            }
        }

        /// <summary>
        /// Sets both panels enabled, then follows the handset EC choice: none disables every EC
        /// control, AECM enables only the AECM mode and CNG controls, and AES enables only the AES
        /// mode and saturation controls. No selection is treated like none. These rules match the
        /// ones displayinformation applies on load.
        /// </summary>
        protected void RadioButtonListEC_SelectedIndexChanged(object sender, EventArgs e)
        {
            PanelEarpieceMode.Enabled = true;
            PanelSpeakerMode.Enabled = true;

            switch (RadioButtonListEC.SelectedIndex)
            {
                case 0://none
                    this.DropDownListAECMEC.Enabled = false;
                    this.LabelUseCNG.Enabled = false;
                    this.CheckBoxCNG.Enabled = false;
                    this.DropDownListAESEC.Enabled = false;
                    this.DropDownListSaturation.Enabled = false;
                    this.LabelAESSaturation.Enabled = false;
                    break;
                case 1://AECM
                    this.DropDownListAECMEC.Enabled = true;
                    this.LabelUseCNG.Enabled = true;
                    this.CheckBoxCNG.Enabled = true;
                    this.DropDownListAESEC.Enabled = false;
                    this.DropDownListSaturation.Enabled = false;
                    this.LabelAESSaturation.Enabled = false;
                    break;
                case 2://AES
                    this.DropDownListAECMEC.Enabled = false;
                    this.LabelUseCNG.Enabled = false;
                    this.CheckBoxCNG.Enabled = false;
                    this.DropDownListAESEC.Enabled = true;
                    this.DropDownListSaturation.Enabled = true;
                    this.LabelAESSaturation.Enabled = true;
                    break;
                default:
                    this.DropDownListAECMEC.Enabled = false;
                    this.LabelUseCNG.Enabled = false;
                    this.CheckBoxCNG.Enabled = false;
                    this.DropDownListAESEC.Enabled = false;
                    this.DropDownListSaturation.Enabled = false;
                    this.LabelAESSaturation.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Speaker counterpart of RadioButtonListEC_SelectedIndexChanged, applying the same none,
        /// AECM and AES rules to the "2" controls.
        /// </summary>
        protected void RadioButtonListEC2_SelectedIndexChanged(object sender, EventArgs e)
        {
            PanelEarpieceMode.Enabled = true;
            PanelSpeakerMode.Enabled = true;

            switch (RadioButtonListEC2.SelectedIndex)
            {
                case 0://none
                    this.DropDownListAECMEC2.Enabled = false;
                    this.LabelUseCNG2.Enabled = false;
                    this.CheckBoxCNG2.Enabled = false;
                    this.DropDownListAESEC2.Enabled = false;
                    this.DropDownListSaturation2.Enabled = false;
                    this.LabelAESSaturation2.Enabled = false;
                    break;
                case 1://AECM
                    this.DropDownListAECMEC2.Enabled = true;
                    this.LabelUseCNG2.Enabled = true;
                    this.CheckBoxCNG2.Enabled = true;
                    this.DropDownListAESEC2.Enabled = false;
                    this.DropDownListSaturation2.Enabled = false;
                    this.LabelAESSaturation2.Enabled = false;
                    break;
                case 2://AES
                    this.DropDownListAECMEC2.Enabled = false;
                    this.LabelUseCNG2.Enabled = false;
                    this.CheckBoxCNG2.Enabled = false;
                    this.DropDownListAESEC2.Enabled = true;
                    this.DropDownListSaturation2.Enabled = true;
                    this.LabelAESSaturation2.Enabled = true;
                    break;
                default:
                    this.DropDownListAECMEC2.Enabled = false;
                    this.LabelUseCNG2.Enabled = false;
                    this.CheckBoxCNG2.Enabled = false;
                    this.DropDownListAESEC2.Enabled = false;
                    this.DropDownListSaturation2.Enabled = false;
                    this.LabelAESSaturation2.Enabled = false;
                    break;
            }
        }
        #endregion

        #region Audio Setting Mode
        /// <summary>
        /// The values 0 to 6 follow the same order as the AES dropdown items labelled in
        /// DoLanguage. Since the AES mode is stored as the dropdown index, each index equals the
        /// enum value of the same name.
        /// </summary>
        public enum GIPS_AESmodes
        {
            AES_DEFAULT = 0,
            AES_NORMAL = 1,
            AES_HIGH = 2,
            AES_ATTENUATE = 3,
            AES_NORMAL_SOFT_TRANS = 4,
            AES_HIGH_SOFT_TRANS = 5,
            AES_ATTENUATE_SOFT_TRANS = 6
        };

        /// <summary>
        /// displayinformation uses these values to read the stored EC mode. UpdateItem writes the
        /// literals 5 and 4, which equal EC_AECM and EC_AES, so changing either number breaks the
        /// round trip between save and load.
        /// </summary>
        public enum GIPS_ECmodes
        {
            EC_UNCHANGED = 0,
            EC_DEFAULT = 1,
            EC_CONFERENCE = 2,
            EC_AEC = 3,
            EC_AES = 4,
            EC_AECM = 5,
            EC_NEC_IAD = 6
        };
        #endregion
    }
}
