/*
 * Edits the audio-processing settings stored per phone model in the mobile_audio_by_model table,
 * for two streams: the earpiece (handset_ columns) and the speaker (speaker_ columns). Each stream
 * has noise suppression, gain control and an echo-cancellation choice with AECM or AES
 * sub-settings. On first load, Page_Load localizes every caption through DoLanguage. It then calls
 * displayinformation, which fills the controls with fixed defaults for a new model or with the row
 * whose model_name matches the query string. Save runs UpdateItem, which turns the control state
 * back into column values and runs an INSERT for the NewAdd command or an UPDATE keyed on the
 * loaded name. The SelectedIndexChanged handlers keep each dependent dropdown's enabled state in
 * step with its checkbox or echo-cancellation radio.
 */
#define USE_OFFICIAL_RELEASE

using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Npgsql;
using System.Text;

namespace jalreren.Menu
{
    public partial class m29_1_MobileAudioSettingByPhoneModel : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the model_name query value. It is the lookup key passed to displayinformation and
        /// is echoed back into the Cancel and Refresh redirect URLs. Page_Load refills it on every
        /// request, postbacks included, because event handlers run after Page_Load.
        /// </summary>
        private string Requested_client_key = "";
        /// <summary>
        /// Holds the model_description query value. In displayinformation it only takes part in the
        /// both-empty test, because the text box it briefly fills is overwritten from the database
        /// row.
        /// </summary>
        private string Requested_client_id = "";
        /// <summary>
        /// Receives mode_val as a string once a save changes at least one row.
        /// </summary>
        private string Requested_modeval = "";
        /// <summary>
        /// Holds the command query value. "NewAdd" selects the default form in Page_Load and the
        /// INSERT in UpdateItem. Any other value, including a missing parameter (null), means an
        /// existing model is being edited.
        /// </summary>
        private string Requested_command = "";


        /// <summary>
        /// Used here only for Alert, which shows a message on this page.
        /// </summary>
        private globalClass gclass = new globalClass();
        /// <summary>
        /// Looks up localized text by key and language code.
        /// </summary>
        private languageClass lclass = new languageClass();
        /// <summary>
        /// Filled from Session["language"] in Page_Load before any handler reads it; a missing
        /// session entry throws at that point.
        /// </summary>
        private string language_value;

        /// <summary>
        /// These numbers match the integer stored in handset_ec_mode and speaker_ec_mode.
        /// displayinformation switches on the literals 0 to 6, and UpdateItem writes 5 for AECM or
        /// 4 for AES.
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
        }

        /// <summary>
        /// Declared in the same order as the seven DropDownListAESEC captions set in DoLanguage.
        /// Since the save stores the selected index, the stored value is a position in that list.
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
        }

        /// <summary>
        /// Routes every user message through gclass.Alert with this page as the target.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }


        //*****//

        private int CheckUserClass()
        {
            // Returns 1 when Session["userclass"] exists and parses as an integer. It returns -1
            // when the entry is missing (ToString on null throws) or is not numeric. The parsed
            // value itself is discarded; only whether the parse succeeds matters.
            try
            {
                int userclass_profile_db = int.Parse(Session["userclass"].ToString());
                return 1;
            }
            catch (Exception ex)
            {
                string error = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

        //*****//

        protected void Page_Load(object sender, EventArgs e)
        {
            /* For active session verification */
            if (CheckUserClass() == 0) // FormLogin page => this checking process not need
            {
            }
            else if (CheckUserClass() == -1) // userclass database is different with session infomation
            {
                /* Session closed. Hyperlink to FormSessionClosed.aspx page automatically */
                Response.Redirect("FormSessionClosed.aspx");
                // Response.Redirect with the default endResponse ends the request; the return
                // stops the rest of Page_Load from running if control ever comes back here.
                return;
            }


            // The two select-all checkboxes are hidden and Cancel is shown on every request,
            // postbacks included.
            CheckBoxAll.Visible = false;
            CheckBoxAllChecked.Visible = false;
            ButtonCancel.Visible = true;

            ////***Collect valuable data from parent winfrom***////
            Requested_client_key = Request.QueryString["model_name"];
            // The query values are read again on every postback, so Save, Cancel and Refresh see
            // the same model and command as the first load. A parameter that is absent yields
            // null.
            Requested_client_id = Request.QueryString["model_description"];
            Requested_command = Request.QueryString["command"];
            ////////


            language_value = Session["language"].ToString();

            // The NewAdd path shows a blank form with defaults instead of loading a row.
            if (Requested_command == "NewAdd")
            {
                // Only on the first GET. On a postback the controls restore the user's edits from
                // view state, and refilling them here would overwrite those edits before Save
                // reads them.
                if (!this.Page.IsPostBack)
                {
                    // The three-way audio-setting choice is hidden; UpdateItem always saves the
                    // user-defined mode regardless.
                    RadioButtonListMobileAudioSetting.Visible = false;
                    DoLanguage();
                    // Two empty strings select the default-values branch of displayinformation,
                    // which never touches the database.
                    displayinformation("", "");
                    // Only a new model gets writable name and description boxes from this code.
                    TextBoxModelName.ReadOnly = false;
                    TextBoxModelDesc.ReadOnly = false;
                }
            }
            else
            {
                if (!this.Page.IsPostBack)
                {
                    RadioButtonListMobileAudioSetting.Visible = false;
                    DoLanguage();
                    // A null model_name fails the both-empty test in displayinformation. That
                    // sends it down the database branch, where it is bound as an empty string.
                    displayinformation(Requested_client_key, Requested_client_id);
                }
            }

            /* Make ButtonRefresh invisible as default */
            ButtonRefresh.Visible = false;
        }

        //*****// 
        private void DoLanguage()
        {
            // Sets each caption from a localization key. The fixed item indexes require the lists
            // to hold at least 3 audio-setting and 3 EC radio items, 2 checkbox items, 7 NS, 5
            // AGC, 5 AECM and 7 AES entries; a shorter list throws ArgumentOutOfRangeException.
            // Item order matters beyond display, because the save writes each SelectedIndex into
            // the database.
            LabelMainTitle.Text = lclass.displayLanguageXML("m29_1.MobileAudioSettingByPhoneModel.aspx.LabelMainTitle", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

            // The item values "0", "1" and "2" are what
            // RadioButtonListMobileAudioSetting_SelectedIndexChanged switches on.
            RadioButtonListMobileAudioSetting.Items[0].Text = lclass.displayLanguageXML("m28.SETCLIENTPHONE", language_value);
            RadioButtonListMobileAudioSetting.Items[1].Text = lclass.displayLanguageXML("m28.SETPHONEMODELNAME", language_value);
            RadioButtonListMobileAudioSetting.Items[2].Text = lclass.displayLanguageXML("m28.SETUSERDEFINED", language_value);

            // The earpiece panel's controls are read from and written to the handset_ columns.
            PanelEarpieceMode.GroupingText = lclass.displayLanguageXML("m28.EARPIECE_PANEL", language_value);
            CheckBoxList1.Items[0].Text = lclass.displayLanguageXML("m28.ENABLE_NS", language_value);
            CheckBoxList1.Items[1].Text = lclass.displayLanguageXML("m28.ENABLEE_AGC", language_value);
            // The EC radio order is fixed: index 0 means disabled, 1 means AECM and 2 means AES.
            // UpdateItem and displayinformation both map by these positions.
            RadioButtonListEC.Items[0].Text = lclass.displayLanguageXML("m28.DISABLE_EC", language_value);
            RadioButtonListEC.Items[1].Text = lclass.displayLanguageXML("m28.AECM_EC", language_value);
            RadioButtonListEC.Items[2].Text = lclass.displayLanguageXML("m28.AES_EC", language_value);
            LabelAESSaturation.Text = lclass.displayLanguageXML("m28.AES_SATURATION", language_value);
            LabelUseCNG.Text = lclass.displayLanguageXML("m28.USE_CNG", language_value);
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
            
            // The speaker panel reuses the earpiece localization keys; its values go to the
            // speaker_ columns.
            PanelSpeakerMode.GroupingText = lclass.displayLanguageXML("m28.SPEAKER_PANEL", language_value);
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

            // A colon is appended to the translated field labels.
            LabelModelName.Text = lclass.displayLanguageXML("m29.MODELNAME", language_value) + ":";
            LabelModelDesc.Text = lclass.displayLanguageXML("m29.MODELDESCRIPTION", language_value) + ":";
            CheckBoxAll.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            CheckBoxAllChecked.Text = lclass.displayLanguageXML("common.SELECTALLCHECKBOX", language_value);
        }
        //*****// 

        private void displayinformation(string key, string id)
        {
            // Fills both panels, either from fixed defaults when key and id are both empty, or
            // from the first row whose model_name equals key. Columns are read by ordinal from
            // SELECT *: 0 is the name, 1 the description, 3 to 12 the handset settings and 13 to
            // 22 the speaker settings. Column 2 is not read. Any exception is caught, so the
            // controls keep whatever state was reached before it.
            string connectionString, sqlCmd;
            NpgsqlConnection conn;
            NpgsqlDataReader dr;
            string error;

            try
            {
                // Both values must be empty; Page_Load passes ("", "") only for NewAdd.
                if ((key == "") && (id == ""))
                {
                    /*Default Value of Earpiece*/
                    CheckBoxList1.Items[0].Selected = false;
                    DropDownListNS.Enabled = false;
                    // The NS dropdown is preselected at index 3 (the NS_LOW caption) but disabled,
                    // because the NS checkbox starts unchecked. AGC below likewise sits at index 3
                    // (AGC_ADAPTIVE_DIGITAL) and is disabled.
                    DropDownListNS.SelectedIndex = 3;

                    CheckBoxList1.Items[1].Selected = false;
                    DropDownListAGC.Enabled = false;
                    DropDownListAGC.SelectedIndex = 3;

                    // The earpiece defaults to AECM (radio index 1) with AECM dropdown index 3,
                    // the AECM_EC_SPEAKERPHONE caption, while the AES controls start disabled.
                    RadioButtonListEC.SelectedIndex = 1;
                    DropDownListAECMEC.SelectedIndex = 3;
                    CheckBoxCNG.Checked = false;

                    DropDownListAESEC.Enabled = false;
                    DropDownListAESEC.SelectedIndex = 1;
                    LabelAESSaturation.Enabled = false;
                    DropDownListSaturation.Enabled = false;
                    // Setting Text on a DropDownList selects the item whose value is "28". A list
                    // with items but none of that value throws ArgumentOutOfRangeException.
                    DropDownListSaturation.Text = "28";

                    /*Default Value of Speaker*/
                    CheckBoxList2.Items[0].Selected = false;
                    DropDownListNS2.Enabled = false;
                    DropDownListNS2.SelectedIndex = 3;

                    CheckBoxList2.Items[1].Selected = false;
                    DropDownListAGC2.Enabled = false;
                    DropDownListAGC2.SelectedIndex = 3;

                    // The speaker defaults to AES (radio index 2) with AES dropdown index 2, the
                    // AES_EC_HIGH caption.
                    RadioButtonListEC2.SelectedIndex = 2;
                    DropDownListAECMEC2.SelectedIndex = 3;
                    CheckBoxCNG2.Checked = false;

                    DropDownListAESEC2.Enabled = false;
                    DropDownListAESEC2.SelectedIndex = 2;
                    // After these two assignments the AES dropdown ends up enabled, consistent
                    // with the AES radio choice above.
                    DropDownListAESEC2.Enabled = true;

                    LabelAESSaturation2.Enabled = true;
                    DropDownListSaturation2.Enabled = true;
                    DropDownListSaturation2.Text = "28";
                    

                    // The AECM dropdown and its comfort-noise controls are disabled because the
                    // speaker default is AES.
                    DropDownListAECMEC2.Enabled = false;
                    LabelUseCNG2.Enabled = false;
                    CheckBoxCNG2.Enabled = false;

                    // The defaults branch returns before any connection is opened.
                    return;
                }
                else
                {
                    // The global value is used as the complete Npgsql connection string.
                    connectionString = Global.global_DBServerIPAddress;
                    conn = new NpgsqlConnection(connectionString);

                    conn.Open();

                    // Npgsql accepts a colon-prefixed named parameter, which is bound two steps
                    // below.
                    sqlCmd = "SELECT * FROM mobile_audio_by_model WHERE model_name=:model_name;";

                    NpgsqlCommand command = new NpgsqlCommand(sqlCmd, conn);
                    // A null key is bound as an empty string, so the query runs rather than
                    // binding a null parameter.
                    command.Parameters.AddWithValue("model_name", key ?? "");
                    dr = command.ExecuteReader();
                    // With no matching row the controls are left unfilled and LabelKey keeps its
                    // previous text.
                    if (dr.HasRows)
                    {
                        TextBoxModelName.Text = id;

                        // Only the first row is used: the break at the end of the body stops the
                        // loop after the reader and connection are closed inside it.
                        while (dr.Read())
                        {
                            // LabelKey keeps the model name as loaded. UpdateItem uses it in the
                            // WHERE clause, so renaming the model in TextBoxModelName still
                            // updates the row that was read.
                            LabelKey.Text = dr.GetString(0);
                            
                            //Model info
                            TextBoxModelName.Text = dr.GetString(0);
                            TextBoxModelDesc.Text = dr.GetString(1);

                            //Earpiece Stream Mode
                            //NS mode
                            if (dr.GetBoolean(3) == true)
                            {
                                CheckBoxList1.Items[0].Selected = true;
                                DropDownListNS.Enabled = true;
                            }
                            else
                            {
                                CheckBoxList1.Items[0].Selected = false;
                                DropDownListNS.Enabled = false;
                            }
                            // The index is applied whether or not NS is enabled, so a disabled
                            // dropdown still shows the stored mode. A stored value outside the
                            // list throws, and the catch below skips every later field.
                            DropDownListNS.SelectedIndex = dr.GetInt32(4);
                            //AGC mode
                            if (dr.GetBoolean(5) == true)
                            {
                                CheckBoxList1.Items[1].Selected = true;
                                DropDownListAGC.Enabled = true;
                            }
                            else
                            {
                                CheckBoxList1.Items[1].Selected = false;
                                DropDownListAGC.Enabled = false;
                            }
                            DropDownListAGC.SelectedIndex = dr.GetInt32(6);

                            //EC mode
                            if (dr.GetBoolean(7) == false)
                            {
                                // With column 7 false the radio shows "disabled", and every AECM
                                // and AES sub-control is greyed out.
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
                                // Column 8 holds the EC mode. 5 selects the AECM radio, 4 selects
                                // AES, and 0 selects the first radio; each mode disables only the
                                // other mode's controls.
                                switch (dr.GetInt32(8))
                                {
                                    case 0:
                                        /*SET_ECmodes.EC_UNCHANGED*/
                                        RadioButtonListEC.SelectedIndex = 0;
                                        break;
                                    // For these modes the radio keeps the selection it already
                                    // had; for example, a stored 3 leaves the earpiece radio
                                    // unchanged from its initial state.
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 6:
                                        //nothing to do. Reserved. EC will no longer be used.
                                        break;
                                    case 5:
                                        /*SET_ECmodes.EC_AECM*/
                                        RadioButtonListEC.SelectedIndex = 1;
                                        DropDownListAESEC.Enabled = false;
                                        LabelAESSaturation.Enabled = false;
                                        DropDownListSaturation.Enabled = false;
                                        break;
                                    case 4:
                                        /*SET_ECmodes.EC_AES*/
                                        RadioButtonListEC.SelectedIndex = 2;
                                        DropDownListAECMEC.Enabled = false;
                                        LabelUseCNG.Enabled = false;
                                        CheckBoxCNG.Enabled = false;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // The sub-settings are loaded for both modes regardless of which one
                            // is active, so switching the radio later shows the stored values.
                            DropDownListAECMEC.SelectedIndex = dr.GetInt32(9);
                            CheckBoxCNG.Checked = dr.GetBoolean(10);

                            DropDownListAESEC.SelectedIndex = dr.GetInt32(11);
                            // Here saturation is restored by index, while the defaults branch
                            // selects it by the value "28". The save always writes SelectedIndex,
                            // so the column holds a list position.
                            DropDownListSaturation.SelectedIndex = dr.GetInt32(12);
                            
                            //Speaker Stream Mode
                            //NS mode
                            if (dr.GetBoolean(13) == true)
                            {
                                CheckBoxList2.Items[0].Selected = true;
                                DropDownListNS2.Enabled = true;
                            }
                            else
                            {
                                CheckBoxList2.Items[0].Selected = false;
                                DropDownListNS2.Enabled = false;
                            }
                            // Speaker columns 13 to 22 mirror handset columns 3 to 12 one for one,
                            // in the same order.
                            DropDownListNS2.SelectedIndex = dr.GetInt32(14);
                            //AGC mode
                            if (dr.GetBoolean(15) == true)
                            {
                                CheckBoxList2.Items[1].Selected = true;
                                DropDownListAGC2.Enabled = true;
                            }
                            else
                            {
                                CheckBoxList2.Items[1].Selected = false;
                                DropDownListAGC2.Enabled = false;
                            }
                            DropDownListAGC2.SelectedIndex = dr.GetInt32(16);

                            //EC mode
                            if (dr.GetBoolean(17) == false)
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
                                // Uses the same mode mapping as the earpiece switch, applied to
                                // the speaker controls.
                                switch (dr.GetInt32(18))
                                {
                                    case 0:
                                        /*SET_ECmodes.EC_UNCHANGED*/
                                        RadioButtonListEC2.SelectedIndex = 0;
                                        break;
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 6:
                                        //nothing to do. Reserved. EC will no longer be used.
                                        break;
                                    case 5:
                                        /*SET_ECmodes.EC_AECM*/
                                        RadioButtonListEC2.SelectedIndex = 1;
                                        DropDownListAESEC2.Enabled = false;
                                        LabelAESSaturation2.Enabled = false;
                                        DropDownListSaturation2.Enabled = false;
                                        break;
                                    case 4:
                                        /*SET_ECmodes.EC_AES*/
                                        RadioButtonListEC2.SelectedIndex = 2;
                                        DropDownListAECMEC2.Enabled = false;
                                        LabelUseCNG2.Enabled = false;
                                        CheckBoxCNG2.Enabled = false;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // As with the earpiece, both the AECM and AES sub-settings are loaded
                            // whatever the active mode is.
                            DropDownListAECMEC2.SelectedIndex = dr.GetInt32(19);
                            CheckBoxCNG2.Checked = dr.GetBoolean(20);

                            DropDownListAESEC2.SelectedIndex = dr.GetInt32(21);
                            DropDownListSaturation2.SelectedIndex = dr.GetInt32(22);

                            // The reader is closed before the connection, and the break that
                            // follows prevents Read from being called on a closed reader.
                            dr.Close();
                            conn.Close();
                            break;
                        }
                    }
                    else
                    {
                        // With no rows, both the reader and the connection are released here
                        // instead.
                        dr.Close();
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in open, query or index assignment end the fill without any message to
                // the user.
                error = ex.Message + ", StackTrace : " + ex.StackTrace;
            }
        }

        //////////////////////////////

        private bool UpdateItem()
        {
            // Requires a non-empty model name and description, converts the control state into
            // column values, then runs an INSERT or an UPDATE. It returns true only when at least
            // one row is affected. On an exception it shows a failure alert itself and returns
            // false.
            bool bret = false;
            int mode_val = 0;
            // These strings are placed directly into the SQL text, where PostgreSQL reads FALSE
            // and TRUE as boolean literals.
            string ec_enabled = "FALSE", ns_enabled = "FALSE", agc_enabled = "FALSE"; // default
            // Every branch of the EC switches, including default, overwrites this value, so only 4
            // or 5 is ever written.
            string ec_mode = "1"; // default

            string ec_enabled2 = "FALSE", ns_enabled2 = "FALSE", agc_enabled2 = "FALSE"; // default
            string ec_mode2 = "1"; // default

            string connectionString, sqlCmd;
            NpgsqlConnection conn = null;
            string error;
            try
            {
                // When either field is empty an alert is shown and nothing is written.
                if (((TextBoxModelName.Text == "") || (TextBoxModelDesc.Text == "")))
                {
                    gclass.Alert(this, lclass.displayLanguageXML("error.NEEDTOENTERVALUEOFMOBILE", language_value));
                    return false;
                }

                connectionString = Global.global_DBServerIPAddress;
                conn = new NpgsqlConnection(connectionString);

                conn.Open();

                // The statement text is chosen further down, once every value is known.
                sqlCmd = "";

                //NS mode
                if (CheckBoxList1.Items[0].Selected == true) ns_enabled = "TRUE";

                //AGC mode
                if (CheckBoxList1.Items[1].Selected == true) agc_enabled = "TRUE";

                //Selected EC mode
                switch (RadioButtonListEC.SelectedIndex)
                {
                    // Worked round trip: radio 2 gives ("TRUE", "4"); on reload column 7 is true
                    // and column 8 is 4, so case 4 selects radio 2 again. Radio 0 writes FALSE
                    // with mode 5, and reload shows the disabled choice because column 7 is
                    // checked first.
                    case 0:
                        /*SET_ECmodes.EC_UNCHANGED*/
                        ec_enabled = "FALSE";
                        ec_mode = "5"; /*DISABLE_EC*/
                        break;
                    case 1:
                        /*SET_ECmodes.EC_AECM*/
                        ec_enabled = "TRUE";
                        ec_mode = "5"; /*SET_ECmodes.EC_AECM*/
                        break;
                    case 2:
                        /*SET_ECmodes.EC_AES*/
                        ec_enabled = "TRUE";
                        ec_mode = "4"; /*SET_ECmodes.EC_AES*/
                        break;
                    // With no radio selected (index -1) the flag stays "FALSE", so the row reloads
                    // as EC disabled.
                    default:
                        ec_mode = "5"; /*SET_ECmodes.EC_AECM*/
                        break;
                }

                //NS mode2
                if (CheckBoxList2.Items[0].Selected == true) ns_enabled2 = "TRUE";

                //AGC mode2
                if (CheckBoxList2.Items[1].Selected == true) agc_enabled2 = "TRUE";

                //Selected EC mode
                switch (RadioButtonListEC2.SelectedIndex)
                {
                    // Uses the same mapping as the earpiece switch, writing into the speaker
                    // variables.
                    case 0:
                        /*SET_ECmodes.EC_UNCHANGED*/
                        ec_enabled2 = "FALSE";
                        ec_mode2 = "5"; /*DISABLE_EC*/
                        break;
                    case 1:
                        /*SET_ECmodes.EC_AECM*/
                        ec_enabled2 = "TRUE";
                        ec_mode2 = "5"; /*SET_ECmodes.EC_AECM*/
                        break;
                    case 2:
                        /*SET_ECmodes.EC_AES*/
                        ec_enabled2 = "TRUE";
                        ec_mode2 = "4"; /*SET_ECmodes.EC_AES*/
                        break;
                    default:
                        ec_mode2 = "5"; /*SET_ECmodes.EC_AECM*/
                        break;
                }

                // Both statements also write the literal '2' into audio_setting_mode.
                mode_val = 2; // NMS_CUSTOM_SETTING_MODE

                if (Requested_command == "NewAdd")
                {
                    // Only the name and description, which are user text, are bound as parameters.
                    // Every concatenated value is a list index, a bool or one of the fixed strings
                    // above. bool.ToString gives "True" or "False", which PostgreSQL accepts as
                    // boolean input. The speaker NS and AGC flags are taken straight from
                    // CheckBoxList2 rather than from ns_enabled2 and agc_enabled2.
                    sqlCmd = "INSERT INTO mobile_audio_by_model(" +
                        "model_name, model_description, audio_setting_mode, " +
                        "handset_enable_ns, handset_ns_mode, handset_enable_agc, handset_agc_mode, handset_enable_ec, handset_ec_mode, handset_aecm_mode,handset_aecm_enable_cng, handset_aes_mode, handset_aes_saturation, " +
                        "speaker_enable_ns, speaker_ns_mode, speaker_enable_agc, speaker_agc_mode, speaker_enable_ec, speaker_ec_mode, speaker_aecm_mode,speaker_aecm_enable_cng, speaker_aes_mode, speaker_aes_saturation " +
                        ") VALUES ( " +
                        ":model_name, :model_description, " + "'2', '" +
                        ns_enabled + "', '" + DropDownListNS.SelectedIndex + "', '" +
                        agc_enabled + "', '" + DropDownListAGC.SelectedIndex + "', '" +
                        ec_enabled + "', '" + ec_mode + "', '" + DropDownListAECMEC.SelectedIndex + "', '" + CheckBoxCNG.Checked + "', '" + DropDownListAESEC.SelectedIndex + "', '" + DropDownListSaturation.SelectedIndex + "', '" +
                        CheckBoxList2.Items[0].Selected + "', '" + DropDownListNS2.SelectedIndex + "', '" +
                        CheckBoxList2.Items[1].Selected + "', '" + DropDownListAGC2.SelectedIndex + "', '" +
                        ec_enabled2 + "', '" + ec_mode2 + "', '" + DropDownListAECMEC2.SelectedIndex + "', '" + CheckBoxCNG2.Checked + "', '" + DropDownListAESEC2.SelectedIndex + "', '" + DropDownListSaturation2.SelectedIndex + "');";

                }
                else
                {
                    // Rewrites every setting, including the name, of the row whose model_name
                    // equals the :key parameter. Values are a mix of quoted and bare literals;
                    // PostgreSQL reads bare TRUE, True or False as boolean and bare digits as
                    // integers.
                    sqlCmd = "UPDATE " + " mobile_audio_by_model SET " +
                        "model_name=:model_name, " +
                        "model_description=:model_description, " +
                        "audio_setting_mode='2', " +

                        "handset_enable_ns='" + ns_enabled + "', " + "handset_ns_mode=" + DropDownListNS.SelectedIndex + ", " +
                        "handset_enable_agc=" + agc_enabled + ", " + "handset_agc_mode=" + DropDownListAGC.SelectedIndex + ", " +
                        "handset_enable_ec=" + ec_enabled + ", " + "handset_ec_mode=" + ec_mode + ", " +
                        "handset_aecm_mode=" + DropDownListAECMEC.SelectedIndex + "," +
                        "handset_aecm_enable_cng=" + CheckBoxCNG.Checked + ", " + "handset_aes_mode=" + DropDownListAESEC.SelectedIndex + "," +
                        "handset_aes_saturation=" + DropDownListSaturation.SelectedIndex + ", " +

                        "speaker_enable_ns=" + CheckBoxList2.Items[0].Selected + ", " + "speaker_ns_mode=" + DropDownListNS2.SelectedIndex + ", " +
                        "speaker_enable_agc=" + CheckBoxList2.Items[1].Selected + ", " + "speaker_agc_mode='" + DropDownListAGC2.SelectedIndex + "', " +
                        "speaker_enable_ec=" + ec_enabled2 + ", " + "speaker_ec_mode=" + ec_mode2 + ", " +
                        "speaker_aecm_mode=" + DropDownListAECMEC2.SelectedIndex + "," +
                        "speaker_aecm_enable_cng=" + CheckBoxCNG2.Checked + "," + "speaker_aes_mode=" + DropDownListAESEC2.SelectedIndex + "," +
                        "speaker_aes_saturation=" + DropDownListSaturation2.SelectedIndex + " " +
                        "WHERE model_name = :key;";
                }
                // The parameter names must match the colon placeholders in whichever statement
                // text was built above.
                NpgsqlCommand command = new NpgsqlCommand(sqlCmd, conn);
                command.Parameters.AddWithValue("model_name", TextBoxModelName.Text);
                command.Parameters.AddWithValue("model_description", TextBoxModelDesc.Text);
                // Only the UPDATE text contains :key, so the INSERT binds just the two text
                // parameters.
                if (Requested_command != "NewAdd")
                {
                    // LabelKey carries the name as it was loaded, through view state across
                    // postbacks.
                    command.Parameters.AddWithValue("key", LabelKey.Text ?? "");
                }
                // Returns the affected-row count: 1 for a successful INSERT, and 0 for an UPDATE
                // whose key matched nothing, which makes the method return false.
                int count = command.ExecuteNonQuery();
                conn.Close();

                // Requested_modeval is updated only when a row changed.
                if (count > 0)
                {
                    bret = true;
                    Requested_modeval = Convert.ToString(mode_val);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether connection, SQL or constraint, closes an opened connection,
                // shows FAILTOUPDATE and returns false.
                error = ex.Message + ", StackTrace : " + ex.StackTrace;
                if (conn != null) conn.Close();
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                return bret;
            }
            return bret;
        }

        /// <summary>
        /// Runs after Page_Load on the postback, so Requested_command is again read from the URL.
        /// After a successful NewAdd save the page stays in NewAdd mode, and another Save issues
        /// another INSERT.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // On success or on a rejected input this handler adds its own success or failure
            // alert; on an exception UpdateItem has already queued one before this.
            if (UpdateItem())
            {
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Returns to the m29 page, passing the model name and description back exactly as they
            // arrived.
            Response.Redirect("m29.MobileAudioSettingByPhoneModel.aspx" + "?model_name=" + Requested_client_key + "&model_description=" + Requested_client_id);
        }

        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // Reloads this page with the same model but without the command parameter, so the
            // reload takes the edit path and discards unsaved changes.
            Response.Redirect("m29_1.MobileAudioSettingByPhoneModel.aspx" + "?model_name=" + Requested_client_key + "&model_description=" + Requested_client_id);
        }

        protected void RadioButtonListMobileAudioSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value is "0", "1" or "2", following the order of the items localized in
            // DoLanguage.
            string audiomode = RadioButtonListMobileAudioSetting.SelectedValue.ToString();
            //audiomode = "0": CLIENT PHONE, audiomode = "1": MODEL NAME, audiomode = "2": USER DEFINED

            bool ecEnable = CheckBoxList1.Items[0].Selected;
            bool agcEnable = CheckBoxList1.Items[1].Selected;

            bool ecEnable2 = CheckBoxList2.Items[0].Selected;
            bool agcEnable2 = CheckBoxList2.Items[1].Selected;

            switch (audiomode)
            {
                // Both the client-phone and model-name choices grey out both panels as a whole.
                case "0": //CLIENT PHONE
                    //Apply default EC, AGC mode
                    PanelEarpieceMode.Enabled = false; 
                    PanelSpeakerMode.Enabled = false;
                    break;
                case "1": //MODEL NAME
                    //Apply default EC, AGC mode
                    PanelEarpieceMode.Enabled = false;
                    PanelSpeakerMode.Enabled = false;
                    break;
                // The user-defined choice re-enables both panels and re-syncs the NS and AGC
                // dropdowns with their checkboxes. ecEnable and ecEnable2 read item 0, the NS
                // checkbox.
                case "2":
                    PanelEarpieceMode.Enabled = true;
                    PanelSpeakerMode.Enabled = true;
                    //Earpiece Stream Mode
                    if (ecEnable == true)
                    {
                        DropDownListNS.Enabled = true;
                    }
                    else
                    {
                        DropDownListNS.Enabled = false;
                    }
                    if (agcEnable == true)
                    {
                        DropDownListAGC.Enabled = true;
                    }
                    else
                    {
                        DropDownListAGC.Enabled = false;
                    }

                    //Speaker Stream Mode
                    if (ecEnable2 == true)
                    {
                        DropDownListNS2.Enabled = true;
                    }
                    else
                    {
                        DropDownListNS2.Enabled = false;
                    }
                    if (agcEnable2 == true)
                    {
                        DropDownListAGC2.Enabled = true;
                    }
                    else
                    {
                        DropDownListAGC2.Enabled = false;
                    }
                    break;

                default:
                    break;
            }
        }

        protected void CheckBoxList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-enables both panels first, undoing any panel disable from the audio-setting
            // choice, then ties each earpiece dropdown to its checkbox: item 0 drives NS and item
            // 1 drives AGC.
            PanelEarpieceMode.Enabled = true;
            PanelSpeakerMode.Enabled = true;
            bool ecEnable = CheckBoxList1.Items[0].Selected;
            bool agcEnable = CheckBoxList1.Items[1].Selected;
            if (ecEnable == true)
            {
                DropDownListNS.Enabled = true;
            }
            else
            {
                DropDownListNS.Enabled = false;
            }
            if (agcEnable == true)
            {
                DropDownListAGC.Enabled = true;
            }
            else
            {
                DropDownListAGC.Enabled = false;
            }
        }
        protected void CheckBoxList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            
           
            // This is the speaker counterpart of CheckBoxList1_SelectedIndexChanged and also
            // re-enables both panels.
            PanelEarpieceMode.Enabled = true;
            PanelSpeakerMode.Enabled = true;
            bool ecEnable = CheckBoxList2.Items[0].Selected;
            bool agcEnable = CheckBoxList2.Items[1].Selected;
            if (ecEnable == true)
            {
                DropDownListNS2.Enabled = true;
            }
            else
            {
                DropDownListNS2.Enabled = false;
            }
            if (agcEnable == true)
            {
                DropDownListAGC2.Enabled = true;
            }
            else
            {
                DropDownListAGC2.Enabled = false;
            }
            
        }
        protected void RadioButtonListEC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables only the sub-controls of the chosen mode. AECM (index 1) enables the AECM
            // dropdown and the comfort-noise checkbox; AES (index 2) enables the AES mode and
            // saturation; disabled or no selection turns all of them off.
            PanelEarpieceMode.Enabled = true;
            PanelSpeakerMode.Enabled = true;
            switch (RadioButtonListEC.SelectedIndex)
            {
                case 0:
                    //EC_UNCHANGED
                    DropDownListAECMEC.Enabled = false;
                    LabelUseCNG.Enabled = false;
                    CheckBoxCNG.Enabled = false;

                    DropDownListAESEC.Enabled = false; 
                    DropDownListSaturation.Enabled = false;
                    LabelAESSaturation.Enabled = false; 
                    break;
                case 1:
                    //EC_AECM
                    DropDownListAECMEC.Enabled = true;
                    LabelUseCNG.Enabled = true;
                    CheckBoxCNG.Enabled = true;

                    DropDownListAESEC.Enabled = false;
                    DropDownListSaturation.Enabled = false;
                    LabelAESSaturation.Enabled = false;
                    break;
                case 2:
                    //EC_AES
                    DropDownListAECMEC.Enabled = false;
                    LabelUseCNG.Enabled = false;
                    CheckBoxCNG.Enabled = false;

                    DropDownListAESEC.Enabled = true;
                    DropDownListSaturation.Enabled = true;
                    LabelAESSaturation.Enabled = true;
                    break;
                default:
                    DropDownListAECMEC.Enabled = false;
                    LabelUseCNG.Enabled = false;
                    CheckBoxCNG.Enabled = false;

                    DropDownListAESEC.Enabled = false;
                    DropDownListSaturation.Enabled = false;
                    LabelAESSaturation.Enabled = false;
                    break;
            }
        }
        protected void RadioButtonListEC2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the same enabling rules as RadioButtonListEC_SelectedIndexChanged to the
            // speaker controls.
            PanelEarpieceMode.Enabled = true;
            PanelSpeakerMode.Enabled = true;
            switch (RadioButtonListEC2.SelectedIndex)
            {
                case 0:
                    //EC_UNCHANGED
                    DropDownListAECMEC2.Enabled = false;
                    LabelUseCNG2.Enabled = false;
                    CheckBoxCNG2.Enabled = false;
                    
                    DropDownListAESEC2.Enabled = false;
                    DropDownListSaturation2.Enabled = false;
                    LabelAESSaturation2.Enabled = false;
                    break;
                case 1:
                    //EC_AECM
                    DropDownListAECMEC2.Enabled = true;
                    LabelUseCNG2.Enabled = true;
                    CheckBoxCNG2.Enabled = true;
                    DropDownListAESEC2.Enabled = false;
                    DropDownListSaturation2.Enabled = false;
                    LabelAESSaturation2.Enabled = false;
                    break;
                case 2:
                    //EC_AES
                    DropDownListAECMEC2.Enabled = false;
                    LabelUseCNG2.Enabled = false;
                    CheckBoxCNG2.Enabled = false;

                    DropDownListAESEC2.Enabled = true;
                    DropDownListSaturation2.Enabled = true;
                    LabelAESSaturation2.Enabled = true;
                    break;
                default:
                    DropDownListAECMEC2.Enabled = false;
                    LabelUseCNG2.Enabled = false;
                    CheckBoxCNG2.Enabled = false;

                    DropDownListAESEC2.Enabled = false;
                    DropDownListSaturation2.Enabled = false;
                    LabelAESSaturation2.Enabled = false;
                    break;
            }
        }
    }
}
