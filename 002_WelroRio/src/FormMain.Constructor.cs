/*
 * Builds the main form of a client that shows presence, calls, instant messages and logs, by
 * wiring shared image lists into the controls built by the form designer. The presence, phone and
 * log image lists are filled first, before InitializeComponent runs. After that call, each status
 * cell, tree template and panel is pointed at those lists, so one status code chooses the same
 * icon wherever it is drawn. The constructor then sets images on the image buttons, creates the
 * web service and database handlers, builds the list tables, trims the call menu, and opens on the
 * presence tab with the matching menu.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Resco.Controls.OutlookControls;

namespace WelroRio
{
  public partial class FormMain : Form
  {
    /// <summary>
    /// Both password strings start empty rather than null, so they can be compared or measured
    /// before any password has been entered.
    /// </summary>
    public string strMyCurrentPassword = string.Empty;
    public string strMyCurrentPasswordTemp = string.Empty;

    /// <summary>
    /// Holds a today-message value between steps and starts empty; nothing in this constructor
    /// reads or writes it.
    /// </summary>
    private string strTodayMessageTemp = string.Empty;

    /// <summary>
    /// Starts true, and the constructor leaves it unchanged.
    /// </summary>
    private bool bDialpad = true;
    /// <summary>
    /// The digit text and the picture path start as empty strings, not null, so string operations
    /// on them work before any input.
    /// </summary>
    private string strDigitsText = "";
    private string strMyChgPicPath = "";

    /// <summary>
    /// Dial rule and general option objects are created along with the form, so code that reads
    /// them right after construction gets default instances rather than nothing.
    /// </summary>
    public DialRuleInfo stDialRule = new DialRuleInfo();
    public GeneralOption stGenOption = new GeneralOption();

    /// <summary>
    /// Selected directory entry, created empty when the form is built.
    /// </summary>
    private LDAPInfo stSelLDAPInfo = new LDAPInfo();

    /// <summary>
    /// Holds a single 116x116 image for the user's picture cell; the constructor puts only the
    /// no-picture placeholder into it, at index 0.
    /// </summary>
    public ImageList imgListMyPic = new ImageList();

    /// <summary>
    /// An override number starts empty, and the current call destination object is created with the
    /// form.
    /// </summary>
    private string strDialOverridePhoneNumber = string.Empty;
    public CallDestInfo stCurrentCallDestInfo = new CallDestInfo();

    /// <summary>
    /// Everything in this constructor runs once, on the thread that creates the form, before the
    /// form is shown.
    /// </summary>
    public FormMain()
    {
      #region Setting ImageList for Presence Info

      // The position of each image in this list is the presence code it shows, so the order of
      // these Add calls must not change. Several codes share one icon. For example, code 4 (Idle),
      // 5 and 6 all land on the away image, and code 7 shows the online image. A code of 10 or
      // higher has no image here.
      imgListIM.ImageSize = new System.Drawing.Size(38, 38);
      imgListIM.Images.Clear();
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_off);	    // Offline(0)
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_online);	// Online(1)
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_busy);	    // Busy(2)
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_away);	    // Away(3)
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_away);	    // Idle(4)
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_away);	    // BeRightBack(5)
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_away);	    // OnPhone(6)
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_online);	// OutToLunch(7)
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_blocked);	// Blocked(8)
      imgListIM.Images.Add(WelroRio.Properties.Resources.icon_presence_unknown);	// Unknown(9)

      // Phone status list with 16 entries, indexes 0 to 15, where each index is a phone state
      // code. Codes 3 to 5 share the busy icon, and all ten codes from 6 to 15 share the forward
      // icon. So code 9 (FWD+DND) and code 14 (ICM) look the same. Inserting or removing an entry
      // shifts every later code onto the wrong icon.
      imgListPhone.ImageSize = new System.Drawing.Size(38, 38);
      imgListPhone.Images.Clear();
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_off);		      // Phone off(0)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_idle);        // Phone on Idle(1)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_dnd);         // Phone on DND(2)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_busy);        // Remote Busy(3)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_busy);        // Remote Calling(4)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_busy);        // Remote On Hold(5)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);     // FWA(6)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);     // FWA+DND(7)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);     // FWD(8)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);	    // FWD+DND(9)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);     // FWDNoAnswer(10)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);     // FWDNoAnswer+DND(11)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);     // FWDBusy(12)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);     // FWDBusy+DND(13)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);     // ICM(14)
      imgListPhone.Images.Add(WelroRio.Properties.Resources.icon_call_forward);     // ICM+DND(15)

      #endregion Setting ImageList for Presence Info

      #region Setting ImageList for Logs

      // Twelve log type icons, indexed in the order of the trailing codes. Indexes 0 and 1 both
      // use the IM icon. For example, index 5 shows the missed call icon and index 11 shows the
      // file send icon. This list is later bound to the type column of the log details.
      imgListLogsType.ImageSize = new System.Drawing.Size(38, 38);
      imgListLogsType.Images.Clear();
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_im);			// IC
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_im);			// OG
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_call_in);	// II
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_call_out);	          // IO
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_groupcall);          // IG
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_call_miss);	        // IM
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_note_re);				    // NI
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_note_send);			    // NO
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_sms_in);				    // SI
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_sms_out);			      // SO
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_file_re);				    // FI
      imgListLogsType.Images.Add(WelroRio.Properties.Resources.icon_logs_file_send);			    // FO

      #endregion Setting ImageList for Logs

      // Runs after the lists above are filled and before any of the lines below. In the Windows
      // Forms designer pattern this call builds the form's controls, so the cells and buttons set
      // up below exist only after it.
      InitializeComponent();

      #region Setting Property of Title Pannel

      // The title bar shows a background image with no border.
      rescoImgBtnTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
      rescoImgBtnTitle.BorderEnabled = false;

      #endregion Setting Property of Title Pannel

      #region Setting Cells of My info Edit Tab - Controls

      // The list is cleared before ImageSize is set and the placeholder is added, so the
      // placeholder sits at index 0 at the size the picture cell draws.
      imgListMyPic.Images.Clear();
      imgListMyPic.ImageSize = new System.Drawing.Size(116, 116);
      imgListMyPic.Images.Add(WelroRio.Properties.Resources.icon_no_picture_big);
      cellMyInfoPic.ImageList = imgListMyPic;
      
      // The change-picture and change-password buttons share the same normal and touch images, and
      // their borders are transparent.
      cellButtonChangePic.ImageDefaultVGA = WelroRio.Properties.Resources.bt_change_info_normal;
      cellButtonChangePic.ImagePressedVGA = WelroRio.Properties.Resources.bt_change_info_touch;
      cellButtonChangePic.BorderColor = System.Drawing.Color.Transparent;

      cellButtonChangePw.ImageDefaultVGA = WelroRio.Properties.Resources.bt_change_info_normal;
      cellButtonChangePw.ImagePressedVGA = WelroRio.Properties.Resources.bt_change_info_touch;
      cellButtonChangePw.BorderColor = System.Drawing.Color.Transparent;

      // The user's own presence cell uses the shared presence list, so its icon index means the
      // same as in the presence tree and the top panel.
      cellMyInfoImageIMStatus.ImageList = imgListIM;
      cellMyInfoImageIMStatus.Border = Resco.Controls.AdvancedList.BorderType.None;

      // The IM and phone change buttons use the drop-down arrow images for their normal and
      // pressed states.
      cellButtonChangeIM.ImageDefaultVGA = WelroRio.Properties.Resources.icon_drop_1;
      cellButtonChangeIM.ImagePressedVGA = WelroRio.Properties.Resources.icon_drop_2;

      // The user's phone status cell reads from the 16-entry phone list without a border.
      cellMyInfoImagePhoneStatus.ImageList = imgListPhone;
      cellMyInfoImagePhoneStatus.Border = Resco.Controls.AdvancedList.BorderType.None;

      cellButtonChangePhone.ImageDefaultVGA = WelroRio.Properties.Resources.icon_drop_1;
      cellButtonChangePhone.ImagePressedVGA = WelroRio.Properties.Resources.icon_drop_2;


      #endregion Setting Cells of My Info Edit Tab - Controls

      #region Setting Property of Presence Tavcontrol Pannel

      // Templates 2, 3 and 4 of the presence tree each take the presence list in cell 0 and the
      // phone list in cell 1. The casts use "as", so if the designer puts a cell of another type
      // at one of these indexes, imgCell is null and the next assignment throws a
      // NullReferenceException. Template and cell indexes must follow the designer layout.
      Resco.Controls.AdvancedTree.ImageCell imgCell;
      imgCell = rescoTreeViewPresence.Templates[2].CellTemplates[0] as Resco.Controls.AdvancedTree.ImageCell;
      imgCell.ImageList = imgListIM;
      imgCell = rescoTreeViewPresence.Templates[2].CellTemplates[1] as Resco.Controls.AdvancedTree.ImageCell;
      imgCell.ImageList = imgListPhone;

      imgCell = rescoTreeViewPresence.Templates[3].CellTemplates[0] as Resco.Controls.AdvancedTree.ImageCell;
      imgCell.ImageList = imgListIM;
      imgCell = rescoTreeViewPresence.Templates[3].CellTemplates[1] as Resco.Controls.AdvancedTree.ImageCell;
      imgCell.ImageList = imgListPhone;

      imgCell = rescoTreeViewPresence.Templates[4].CellTemplates[0] as Resco.Controls.AdvancedTree.ImageCell;
      imgCell.ImageList = imgListIM;
      imgCell = rescoTreeViewPresence.Templates[4].CellTemplates[1] as Resco.Controls.AdvancedTree.ImageCell;
      imgCell.ImageList = imgListPhone;

      // In templates 3 and 4, cells 4 to 7 are image buttons in a fixed order: desktop, mobile
      // phone, IM, then user info. Each gets a normal and a touch image, and the same casting rule
      // as above applies.
      Resco.Controls.AdvancedTree.ButtonCell btnCell;
      btnCell = rescoTreeViewPresence.Templates[3].CellTemplates[4] as Resco.Controls.AdvancedTree.ButtonCell;
      btnCell.ImageDefaultVGA = WelroRio.Properties.Resources.icon_desktop;
      btnCell.ImagePressedVGA = WelroRio.Properties.Resources.icon_desktop_touch;
      btnCell = rescoTreeViewPresence.Templates[3].CellTemplates[5] as Resco.Controls.AdvancedTree.ButtonCell;
      btnCell.ImageDefaultVGA = WelroRio.Properties.Resources.icon_phone;
      btnCell.ImagePressed = WelroRio.Properties.Resources.icon_phone_touch;
      btnCell = rescoTreeViewPresence.Templates[3].CellTemplates[6] as Resco.Controls.AdvancedTree.ButtonCell;
      btnCell.ImageDefaultVGA = WelroRio.Properties.Resources.icon_im;
      btnCell.ImagePressed = WelroRio.Properties.Resources.icon_im_touch;
      btnCell = rescoTreeViewPresence.Templates[3].CellTemplates[7] as Resco.Controls.AdvancedTree.ButtonCell;
      btnCell.ImageDefaultVGA = WelroRio.Properties.Resources.icon_user_info;
      btnCell.ImagePressed = WelroRio.Properties.Resources.icon_user_info_touch;
      btnCell = rescoTreeViewPresence.Templates[4].CellTemplates[4] as Resco.Controls.AdvancedTree.ButtonCell;
      btnCell.ImageDefaultVGA = WelroRio.Properties.Resources.icon_desktop;
      btnCell.ImagePressed = WelroRio.Properties.Resources.icon_desktop_touch;
      btnCell = rescoTreeViewPresence.Templates[4].CellTemplates[5] as Resco.Controls.AdvancedTree.ButtonCell;
      btnCell.ImageDefaultVGA = WelroRio.Properties.Resources.icon_phone;
      btnCell.ImagePressed = WelroRio.Properties.Resources.icon_phone_touch;
      btnCell = rescoTreeViewPresence.Templates[4].CellTemplates[6] as Resco.Controls.AdvancedTree.ButtonCell;
      btnCell.ImageDefaultVGA = WelroRio.Properties.Resources.icon_im;
      btnCell.ImagePressed = WelroRio.Properties.Resources.icon_im_touch;
      btnCell = rescoTreeViewPresence.Templates[4].CellTemplates[7] as Resco.Controls.AdvancedTree.ButtonCell;
      btnCell.ImageDefaultVGA = WelroRio.Properties.Resources.icon_user_info;
      btnCell.ImagePressed = WelroRio.Properties.Resources.icon_user_info_touch;

      // The top presence panel gets its background image and both status lists, so the icons it
      // shows use the same index mapping as the tree.
      panelPresTop.BackGroundImage = WelroRio.Properties.Resources.sub_bar_bg_2;
      panelPresTop.IMStatusImageList = imgListIM;
      panelPresTop.PhoneStatusImageList = imgListPhone;

      #endregion Setting Property of Presence Tavcontrol Pannel

      //***** Setting Property of Presence Functional Button Pannel Start *****//
      rescoImgBtnVM.ImageVgaDefault = WelroRio.Properties.Resources.icon_voice_mail;
      // The voice mail, message, memo and missed-call buttons use one image for both normal and
      // pressed, so they show no pressed state. The search button has its own touch image.
      rescoImgBtnVM.ImageVgaPressed = WelroRio.Properties.Resources.icon_voice_mail;
      rescoImgBtnSMS.ImageVgaDefault = WelroRio.Properties.Resources.icon_message;
      rescoImgBtnSMS.ImageVgaPressed = WelroRio.Properties.Resources.icon_message;
      rescoImgBtnNote.ImageVgaDefault = WelroRio.Properties.Resources.icon_memo;
      rescoImgBtnNote.ImageVgaPressed = WelroRio.Properties.Resources.icon_memo;
      rescoImgBtnMissCall.ImageVgaDefault = WelroRio.Properties.Resources.icon_misscall;
      rescoImgBtnMissCall.ImageVgaPressed = WelroRio.Properties.Resources.icon_misscall;
      rescoImgBtnSearch.ImageVgaDefault = WelroRio.Properties.Resources.icon_search_normal;
      rescoImgBtnSearch.ImageVgaPressed = WelroRio.Properties.Resources.icon_search_touch;
      //***** Setting Property of Presence Functional Button Pannel Finish *****//

      //***** Setting Property of Dial Tabcontrol Pannel Start *****//
      imgBtnDigitDisplay.ImageVgaDefault = WelroRio.Properties.Resources.big_number_bg;
      // The digit display uses a background image with no border. The search result list is
      // cleared and then holds a single call-list icon at index 0.
      imgBtnDigitDisplay.BorderEnabled = false;
      imgLstSearchResult.Images.Clear();
      imgLstSearchResult.Images.Add(WelroRio.Properties.Resources.icon_call_list);
      //***** Setting Property of Dial Tabcontrol Pannel Finish *****//

      //***** Setting Property of Dial Functional Button Pannel Start *****//
      rescoImgBtnDigit0.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_00_normal;
      // Each keypad key, from 0 to 9 and then * and #, gets its own normal and touch image with
      // the border turned off. Every key follows the same three-line pattern.
      rescoImgBtnDigit0.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_00_touch;
      rescoImgBtnDigit0.BorderEnabled = false;
      rescoImgBtnDigit1.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_01_normal;
      rescoImgBtnDigit1.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_01_touch;
      rescoImgBtnDigit1.BorderEnabled = false;
      rescoImgBtnDigit2.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_02_normal;
      rescoImgBtnDigit2.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_02_touch;
      rescoImgBtnDigit2.BorderEnabled = false;
      rescoImgBtnDigit3.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_03_normal;
      rescoImgBtnDigit3.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_03_touch;
      rescoImgBtnDigit3.BorderEnabled = false;
      rescoImgBtnDigit4.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_04_normal;
      rescoImgBtnDigit4.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_04_touch;
      rescoImgBtnDigit4.BorderEnabled = false;
      rescoImgBtnDigit5.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_05_normal;
      rescoImgBtnDigit5.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_05_touch;
      rescoImgBtnDigit5.BorderEnabled = false;
      rescoImgBtnDigit6.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_06_normal;
      rescoImgBtnDigit6.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_06_touch;
      rescoImgBtnDigit6.BorderEnabled = false;
      rescoImgBtnDigit7.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_07_normal;
      rescoImgBtnDigit7.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_07_touch;
      rescoImgBtnDigit7.BorderEnabled = false;
      rescoImgBtnDigit8.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_08_normal;
      rescoImgBtnDigit8.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_08_touch;
      rescoImgBtnDigit8.BorderEnabled = false;
      rescoImgBtnDigit9.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_09_normal;
      rescoImgBtnDigit9.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_09_touch;
      rescoImgBtnDigit9.BorderEnabled = false;
      rescoImgBtnDigitAsterisk.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_star_normal;
      rescoImgBtnDigitAsterisk.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_star_touch;
      rescoImgBtnDigitAsterisk.BorderEnabled = false;
      rescoImgBtnDigitPound.ImageVgaDefault = WelroRio.Properties.Resources.call_keypad_num_sharp_normal;
      rescoImgBtnDigitPound.ImageVgaPressed = WelroRio.Properties.Resources.call_keypad_num_sharp_touch;
      rescoImgBtnDigitPound.BorderEnabled = false;

      // The call-out, dial pad toggle and backspace buttons beside the keypad, each with a normal
      // and pressed image and no border.
      rescoImgBtnCallOut.ImageVgaDefault = WelroRio.Properties.Resources.icon_outgoing_call_normal;
      rescoImgBtnCallOut.ImageVgaPressed = WelroRio.Properties.Resources.icon_outgoing_call_press;
      rescoImgBtnCallOut.BorderEnabled = false;
      rescoImgBtnDialPad.ImageVgaDefault = WelroRio.Properties.Resources.icon_dialpad_normal;
      rescoImgBtnDialPad.ImageVgaPressed = WelroRio.Properties.Resources.icon_dialpad_press;
      rescoImgBtnDialPad.BorderEnabled = false;
      rescoImgBtnBackspace.ImageVgaDefault = WelroRio.Properties.Resources.icon_backspace_normal;
      rescoImgBtnBackspace.ImageVgaPressed = WelroRio.Properties.Resources.icon_backspace_press;
      rescoImgBtnBackspace.BorderEnabled = false;

      // The transfer, hang-up, do-not-disturb and answer buttons, all set the same way with press
      // images and no border.
      rescoImgBtnTransfer.ImageVgaDefault = WelroRio.Properties.Resources.icon_transfer_normal;
      rescoImgBtnTransfer.ImageVgaPressed = WelroRio.Properties.Resources.icon_transfer_press;
      rescoImgBtnTransfer.BorderEnabled = false;
      rescoImgBtnHangup.ImageVgaDefault = WelroRio.Properties.Resources.icon_hangup_normal;
      rescoImgBtnHangup.ImageVgaPressed = WelroRio.Properties.Resources.icon_hangup_press;
      rescoImgBtnHangup.BorderEnabled = false;
      rescoImgBtnDND.ImageVgaDefault = WelroRio.Properties.Resources.icon_dnd_normal;
      rescoImgBtnDND.ImageVgaPressed = WelroRio.Properties.Resources.icon_dnd_press;
      rescoImgBtnDND.BorderEnabled = false;
      rescoImgBtnAnswer.ImageVgaDefault = WelroRio.Properties.Resources.icon_answer_normal;
      rescoImgBtnAnswer.ImageVgaPressed = WelroRio.Properties.Resources.icon_answer_press;
      rescoImgBtnAnswer.BorderEnabled = false;

      // The hold and Mon buttons use the small icon set; Mon uses the small answer images.
      rescoImgBtnHold.ImageVgaDefault = WelroRio.Properties.Resources.icon_hold_small_normal;
      rescoImgBtnHold.ImageVgaPressed = WelroRio.Properties.Resources.icon_hold_small_press;
      rescoImgBtnHold.BorderEnabled = false;
      rescoImgBtnMon.ImageVgaDefault = WelroRio.Properties.Resources.icon_answer_small_normal;
      rescoImgBtnMon.ImageVgaPressed = WelroRio.Properties.Resources.icon_answer_small_press;
      rescoImgBtnMon.BorderEnabled = false;

      // The scroll up and scroll down buttons, with press images and no border.
      rescoImgBtnScrollUp.ImageVgaDefault = WelroRio.Properties.Resources.icon_scroll_up_normal;
      rescoImgBtnScrollUp.ImageVgaPressed = WelroRio.Properties.Resources.icon_scroll_up_press;
      rescoImgBtnScrollUp.BorderEnabled = false;
      rescoImgBtnScrollDown.ImageVgaDefault = WelroRio.Properties.Resources.icon_scroll_down_normal;
      rescoImgBtnScrollDown.ImageVgaPressed = WelroRio.Properties.Resources.icon_scroll_down_press;
      rescoImgBtnScrollDown.BorderEnabled = false;
      //***** Setting Property of Presence & Call Functional Button Pannel Finish *****//

      //***** Setting Property of Call Functional Detail Button Pannel Start *****//
      rescoImgBtnFuncTrans.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_trans_normal;
      // The call function detail buttons follow one pattern: a normal image, a press image, and
      // the border turned off. They cover transfer, redial, forward, conference, DND, message
      // callback, mute, flash, ICM, PGM, speed and save.
      rescoImgBtnFuncTrans.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_trans_press;
      rescoImgBtnFuncTrans.BorderEnabled = false;
      rescoImgBtnFuncRedial.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_redial_normal;
      rescoImgBtnFuncRedial.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_redial_press;
      rescoImgBtnFuncRedial.BorderEnabled = false;
      rescoImgBtnFuncFwd.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_fwd_normal;
      rescoImgBtnFuncFwd.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_fwd_press;
      rescoImgBtnFuncFwd.BorderEnabled = false;
      rescoImgBtnFuncConf.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_conf_normal;
      rescoImgBtnFuncConf.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_conf_press;
      rescoImgBtnFuncConf.BorderEnabled = false;
      rescoImgBtnFuncDND.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_dnd_normal;
      rescoImgBtnFuncDND.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_dnd_press;
      rescoImgBtnFuncDND.BorderEnabled = false;
      rescoImgBtnFuncMsgCB.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_msgcb_normal;
      rescoImgBtnFuncMsgCB.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_msgcb_press;
      rescoImgBtnFuncMsgCB.BorderEnabled = false;
      rescoImgBtnFuncMute.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_mute_normal;
      rescoImgBtnFuncMute.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_mute_press;
      rescoImgBtnFuncMute.BorderEnabled = false;
      rescoImgBtnFuncFlash.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_flash_normal;
      rescoImgBtnFuncFlash.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_flash_press;
      rescoImgBtnFuncFlash.BorderEnabled = false;
      rescoImgBtnFuncIcm.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_icm_normal;
      rescoImgBtnFuncIcm.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_icm_press;
      rescoImgBtnFuncIcm.BorderEnabled = false;
      rescoImgBtnFuncPGM.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_pgm_normal;
      rescoImgBtnFuncPGM.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_pgm_press;
      rescoImgBtnFuncPGM.BorderEnabled = false;
      rescoImgBtnFuncSpeed.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_speed_normal;
      rescoImgBtnFuncSpeed.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_speed_press;
      rescoImgBtnFuncSpeed.BorderEnabled = false;
      rescoImgBtnFuncSave.ImageVgaDefault = WelroRio.Properties.Resources.bt_call_save_normal;
      rescoImgBtnFuncSave.ImageVgaPressed = WelroRio.Properties.Resources.bt_call_save_press;
      rescoImgBtnFuncSave.BorderEnabled = false;
      //***** Setting Property of Call Functional Detail Button Pannel Finish *****//

      //***** Setting Title of Call Screen Info Pannel Start *****//
      cellDestIMStatus.ImageList = imgListIM;
      // The call screen shows the destination's presence from the shared presence list, without a
      // border.
      cellDestIMStatus.Border = Resco.Controls.AdvancedList.BorderType.None;

      // The desktop, mobile and office call buttons on the call screen each get a normal and touch
      // image. Each button also has both its border type set to none and its border color set to
      // transparent.
      cellButtonCallToDPhone.ImageDefaultVGA = WelroRio.Properties.Resources.icon_desktop;
      cellButtonCallToDPhone.ImagePressedVGA = WelroRio.Properties.Resources.icon_desktop_touch;
      cellButtonCallToDPhone.Border = Resco.Controls.AdvancedList.BorderType.None;
      cellButtonCallToDPhone.BorderColor = System.Drawing.Color.Transparent;

      cellButtonCallToCellPhone.ImageDefaultVGA = WelroRio.Properties.Resources.icon_phone;
      cellButtonCallToCellPhone.ImagePressedVGA = WelroRio.Properties.Resources.icon_phone_touch;
      cellButtonCallToCellPhone.Border = Resco.Controls.AdvancedList.BorderType.None;
      cellButtonCallToCellPhone.BorderColor = System.Drawing.Color.Transparent;

      cellButtonCallToOfficePhone.ImageDefaultVGA = WelroRio.Properties.Resources.icon_officecall;
      cellButtonCallToOfficePhone.ImagePressedVGA = WelroRio.Properties.Resources.icon_officecall_touch;
      cellButtonCallToOfficePhone.Border = Resco.Controls.AdvancedList.BorderType.None;
      cellButtonCallToOfficePhone.BorderColor = System.Drawing.Color.Transparent;

      //***** Setting Title of Call Screen Info Pannel Finish *****//
      //***** Setting Property of IM Chat Screen Info Pannel Start *****//
      cellConnIMStatus.ImageList = imgListIM;
      // The chat screen shows the peer's presence from the shared presence list.
      cellConnIMStatus.Border = Resco.Controls.AdvancedList.BorderType.None;

      // The IM, file send and add-group-member buttons are set like the call screen buttons:
      // normal and touch images, no border, transparent border color.
      cellButtonIM.ImageDefaultVGA = WelroRio.Properties.Resources.icon_im;
      cellButtonIM.ImagePressedVGA = WelroRio.Properties.Resources.icon_im_touch;
      cellButtonIM.Border = Resco.Controls.AdvancedList.BorderType.None;
      cellButtonIM.BorderColor = System.Drawing.Color.Transparent;

      cellButtonFileSend.ImageDefaultVGA = WelroRio.Properties.Resources.icon_info_file_normal;
      cellButtonFileSend.ImagePressedVGA = WelroRio.Properties.Resources.icon_info_file_touch;
      cellButtonFileSend.Border = Resco.Controls.AdvancedList.BorderType.None;
      cellButtonFileSend.BorderColor = System.Drawing.Color.Transparent;

      cellButtonAddGroupMem.ImageDefaultVGA = WelroRio.Properties.Resources.icon_group_call_normal;
      cellButtonAddGroupMem.ImagePressedVGA = WelroRio.Properties.Resources.icon_group_call_touch;
      cellButtonAddGroupMem.Border = Resco.Controls.AdvancedList.BorderType.None;
      cellButtonAddGroupMem.BorderColor = System.Drawing.Color.Transparent;

      // Each group member row shows presence from the same list. Its delete button reuses the
      // delete-prefix images that the IM list close buttons also use.
      cellGrpMemIMStatus.ImageList = imgListIM;
      cellGrpMemIMStatus.Border = Resco.Controls.AdvancedList.BorderType.None;
      cellButtonDelGroupMem.ImageDefaultVGA = WelroRio.Properties.Resources.delete_prefix_normal;
      cellButtonDelGroupMem.ImagePressedVGA = WelroRio.Properties.Resources.delete_prefix_touch;
      cellButtonDelGroupMem.Border = Resco.Controls.AdvancedList.BorderType.None;
      cellButtonDelGroupMem.BorderColor = System.Drawing.Color.Transparent;
      //***** Setting Property of IM Chat Screen Info Pannel Finish *****//

      //***** Setting Title of IMList Screen Pannel Start *****//
      rescoImgBtnIMListTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
      // The IM list title bar uses the same background image as the main title bar.
      rescoImgBtnIMListTitle.BorderEnabled = false;
      // The IM list status column has a single image, the chatting icon at index 0.
      imgListIMListStatus.Images.Clear();
      imgListIMListStatus.Images.Add(WelroRio.Properties.Resources.icon_im_chatting);

      // These are the normal-row cells of the IM list: status icon, join chat button and close
      // button.
      imgCellIMListIMStatus.ImageList = imgListIMListStatus;
      imgCellIMListIMStatus.Border = Resco.Controls.AdvancedList.BorderType.None;
      btnCellIMListIMEnter.ImageDefaultVGA = WelroRio.Properties.Resources.icon_join_chat_normal;
      btnCellIMListIMEnter.ImagePressedVGA = WelroRio.Properties.Resources.icon_join_chat_touch;
      btnCellIMListIMEnter.Border = Resco.Controls.AdvancedList.BorderType.None;
      btnCellIMListIMEnter.BorderColor = System.Drawing.Color.Transparent;
      btnCellIMListIMTerm.ImageDefaultVGA = WelroRio.Properties.Resources.delete_prefix_normal;
      btnCellIMListIMTerm.ImagePressedVGA = WelroRio.Properties.Resources.delete_prefix_touch;
      btnCellIMListIMTerm.Border = Resco.Controls.AdvancedList.BorderType.None;
      btnCellIMListIMTerm.BorderColor = System.Drawing.Color.Transparent;

      // The selected-row cells repeat the normal-row settings exactly. Any change to one set has
      // to be made to the other, or selected rows will look different.
      imgCellIMListIMStatusSelected.ImageList = imgListIMListStatus;
      imgCellIMListIMStatusSelected.Border = Resco.Controls.AdvancedList.BorderType.None;
      btnCellIMListIMEnterSelected.ImageDefaultVGA = WelroRio.Properties.Resources.icon_join_chat_normal;
      btnCellIMListIMEnterSelected.ImagePressedVGA = WelroRio.Properties.Resources.icon_join_chat_touch;
      btnCellIMListIMEnterSelected.Border = Resco.Controls.AdvancedList.BorderType.None;
      btnCellIMListIMEnterSelected.BorderColor = System.Drawing.Color.Transparent;
      btnCellIMListIMTermSelected.ImageDefaultVGA = WelroRio.Properties.Resources.delete_prefix_normal;
      btnCellIMListIMTermSelected.ImagePressedVGA = WelroRio.Properties.Resources.delete_prefix_touch;
      btnCellIMListIMTermSelected.Border = Resco.Controls.AdvancedList.BorderType.None;
      btnCellIMListIMTermSelected.BorderColor = System.Drawing.Color.Transparent;
      //***** Setting Title of IMList Screen Pannel Finish *****//

      //***** Setting Title of Logs Screen Pannel Start *****//
      rescoImgBtnLogsTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
      // The logs title bar and search button follow the same image pattern as the presence screen.
      rescoImgBtnLogsTitle.BorderEnabled = false;
      rescoImgBtnLogsSearch.ImageVgaDefault = WelroRio.Properties.Resources.icon_search_normal;
      rescoImgBtnLogsSearch.ImageVgaPressed = WelroRio.Properties.Resources.icon_search_touch;
      rescoImgBtnLogsSearch.BorderEnabled = false;
      // The log type column draws from the 12-entry log type list, so a log's type index picks its
      // icon as traced above.
      colLogsDetailInfoType.ImageList = imgListLogsType;

      // The button that opens log details uses its own normal and touch images.
      rescoImgBtnLogsDetailButton.ImageVgaDefault = WelroRio.Properties.Resources.icon_goto_info_normal;
      rescoImgBtnLogsDetailButton.ImageVgaPressed = WelroRio.Properties.Resources.icon_goto_info_touch;
      //***** Setting Title of Logs Screen Pannel Finish *****//

      ucsWebService = new WebServiceHandler(this);
      // The web service handler created just above and this database handler are each given this
      // form instance. Both are created only after all the control setup is done.
      ucsDBHandler = new UCClientDBHandler(this);

      // The title button and the digit display are explicitly enabled after setup.
      rescoImgBtnTitle.Enabled = true;

      //***** Setting Title of Dial Screen Pannel Start *****//
      imgBtnDigitDisplay.Enabled = true;

      // CallMode is set to 0 before the dial search, destination, connected and group call tables
      // are built.
      CallMode = 0;
      MakeTableDialSearchResult();
      MakeTableDestList();

      MakeTableConnectedList();

      MakeTableGroupCallList();

      // The simple screen menu item stays enabled. The push-to-talk and test screen items are
      // removed from the call menu, so they never show in this form.
      mnuItmSimpleScreen.Enabled = true;
      mnuItmCallCall.MenuItems.Remove(mnuItmPushToTalk);
      mnuItmCallCall.MenuItems.Remove(mnuItmTestScreen);

      rescoImgBtnIMListTitle.Enabled = true;
      // The IM list is enabled and its rows are cleared, so it opens empty.
      rescoAdvLstIMList.DataRows.Clear();

      rescoImgBtnLogsTitle.Enabled = true;

      // The presence tab is selected both by page and by index 1. ChangeMenu is then given that
      // same index, so the menu matches the tab shown when the form first opens.
      tabControlMain.SelectedTab = tabPagePresence;
      tabControlMain.SelectedIndex = 1;
      ChangeMenu(1);
    }
  }
}
