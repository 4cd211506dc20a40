/*
 * Holds one part of the main form's state for a Windows CE/Windows Mobile client built on Resco
 * controls. It declares the form's fields: a Resco tab control with five tab pages, a separate
 * MainMenu per tab, image buttons for a dial pad and call functions, and AdvancedList row
 * templates for several lists. It also declares the handler objects, DataSets and DataTables,
 * child forms, timers and saved call-state values that the rest of the class reads and writes. It
 * adds a native memory-status query from coredll.dll and overrides Dispose so that the designer's
 * component container is released together with the form.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using WelroRio.datastore.userconfigDataSetTableAdapters;

using System.Net.Sockets;
using System.Resources;
using Microsoft.WindowsCE.Forms;
using Resco;
using uctalklib;
using uctalk;
using Microsoft.WindowsMobile.PocketOutlook;

namespace WelroRio
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Because this is a const, the value 10 is compiled into each place in this class that
        /// uses it, so every use sees the same limit and it cannot change at run time.
        /// </summary>
        private const int MAX_IM_COUNT = 10;

        #region Variables

        /// <summary>
        /// This is the designer's component container. Components registered with it are disposed
        /// together in Dispose, which checks for null first because the container may never have
        /// been created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This is the first of five MainMenu fields, one each for the presence, call, my-info,
        /// logs and IM-list tabs. A Form shows only the single MainMenu assigned to its Menu
        /// property at any moment.
        /// </summary>
        private System.Windows.Forms.MainMenu mnuPresMain;
        /// <summary>
        /// This tab control hosts the five TabPage fields that follow, and each page carries its
        /// own panels and lists declared further down.
        /// </summary>
        private Resco.Controls.CommonControls.TabControl tabControlMain;
        private Resco.Controls.CommonControls.TabPage tabPageMyInfo;
        private Resco.Controls.CommonControls.TabPage tabPagePresence;
        private Resco.Controls.CommonControls.TabPage tabPageCall;
        private Resco.Controls.CommonControls.TabPage tabPageIMList;
        private Resco.Controls.CommonControls.TabPage tabPageLogs;
        private System.Windows.Forms.Panel panelPresMain;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnMissCall;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnNote;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSMS;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnVM;
        private AlphaBlendPanel panelPresTop;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSearch;
        private System.Windows.Forms.TextBox txtboxSearch;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnPresLine;
        /// <summary>
        /// An ImageList stores images that controls look up by index, so any code indexing this
        /// list must stay within the number of images loaded into it.
        /// </summary>
        private System.Windows.Forms.ImageList imgListGroup;
        /// <summary>
        /// These three mode values are plain ints. Until code assigns them they hold 0, so 0 is the
        /// state the form starts in. iCallModePrevious sits alongside iCallMode so that both an old
        /// and a new mode value can be held at the same time.
        /// </summary>
        private int iDigitSendMode;
        private int iCallMode;
        private int iCallModePrevious;
        private System.Windows.Forms.MenuItem mnuItmPresPres;
        private System.Windows.Forms.MenuItem mnuItmPresMenu;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel panelPresenceBack;
        private Resco.Controls.AdvancedTree.AdvancedTree rescoTreeViewPresence;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can change
        /// controls directly, but a long-running handler will stall the form.
        /// </summary>
        private System.Windows.Forms.Timer timerUCSPing;
        private System.Windows.Forms.MenuItem menuItemLoginOut;
        private System.Windows.Forms.MenuItem menuItemSMS;
        private System.Windows.Forms.MenuItem menuItemSetting;
        private System.Windows.Forms.MenuItem menuItemOpenRcvFile;
        private System.Windows.Forms.MenuItem menuItemAppExit;
        private System.Windows.Forms.ImageList imgLstSearchResult;
        private System.Windows.Forms.MainMenu mnuCallMain;
        private System.Windows.Forms.MenuItem mnuItmCallCall;
        private System.Windows.Forms.MenuItem mnuItmGroupCall;
        private System.Windows.Forms.MenuItem mnuItmPushToTalk;
        private System.Windows.Forms.MenuItem mnuItmConfRoom;
        private System.Windows.Forms.MenuItem mnuItmSchedDial;
        private System.Windows.Forms.MenuItem mnuItmTestScreen;
        private System.Windows.Forms.MenuItem menuItemIdleTest;
        private System.Windows.Forms.MenuItem menuItemIncomingTest;
        private System.Windows.Forms.MenuItem menuItemOutgoingTest;
        private System.Windows.Forms.MenuItem menuItemConnectedTest;
        private System.Windows.Forms.MenuItem menuItemPhoneTest;
        /// <summary>
        /// The call tab groups its controls into four panels: function buttons, the dial pad, call
        /// tools, and the dial-search and call lists further down.
        /// </summary>
        private System.Windows.Forms.Panel panelCallTab;
        /// <summary>
        /// This panel holds twelve function image buttons plus scroll-up and scroll-down buttons.
        /// The scroll pair is declared next to them.
        /// </summary>
        private System.Windows.Forms.Panel panelFuncButtons;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncSave;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncSpeed;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncPGM;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncIcm;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncFlash;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncMute;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncMsgCB;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncDND;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncConf;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncFwd;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncRedial;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFuncTrans;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnScrollDown;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnScrollUp;
        /// <summary>
        /// The dial pad has twelve image buttons: the digits 0 to 9 plus the asterisk and pound
        /// keys.
        /// </summary>
        private System.Windows.Forms.Panel panelDialpad;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigitPound;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit0;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigitAsterisk;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit9;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit8;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit7;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit6;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit5;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit4;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit3;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit2;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDigit1;
        /// <summary>
        /// This panel holds the buttons for answer, DND, hang-up, transfer, backspace, dial pad and
        /// call-out. Monitor and hold buttons are declared separately near the end of the variables
        /// region.
        /// </summary>
        private System.Windows.Forms.Panel panelCallTools;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnAnswer;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDND;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnHangup;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTransfer;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnBackspace;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDialPad;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnCallOut;
        private Resco.Controls.OutlookControls.ImageButton imgBtnDigitDisplay;

        /// <summary>
        /// These handler fields are public, so any code that holds a reference to the form can
        /// reach them. They start as null until assigned.
        /// </summary>
        public UCClientHandler welroRioHandler;
        public RensafenDllHandler ucsmCallHandler;
        public WebServiceHandler ucsWebService;
        /// <summary>
        /// Unlike its neighbours, this event-handler object is private and can be reached only from
        /// inside FormMain.
        /// </summary>
        private CustomEventClass csEventHandler;
        public MSessionHandler ucsmSessionHandler;
        public UCClientDBHandler ucsDBHandler;

        /// <summary>
        /// As a string field, this caption is null rather than empty until code assigns it.
        /// </summary>
        private string strCaption;

        #region DataSet and:or DataTable
        /// <summary>
        /// None of these DataSets is created where it is declared, so each stays null until code
        /// assigns it, and reading its Tables before then throws a NullReferenceException.
        /// </summary>
        private DataSet dbPresInfo;
        private DataSet dbAllPicInfo;
        private DataSet dsGroupNameInfo;
        private DataSet dbDialSearchResult;
        /// <summary>
        /// These three DataTables are separate from the DataSets above. Judging by their names,
        /// they pair with the outgoing, connected and group-call lists declared below.
        /// </summary>
        private DataTable dtDestList;
        private DataTable dtConnectedList;
        private DataTable dtGroupCallList;
        #endregion

        private System.Windows.Forms.Panel panelMyInfoBody;
        /// <summary>
        /// A Resco AdvancedList draws each row from a RowTemplate, and the cells declared after the
        /// template set what that row shows. The my-info template therefore combines an image cell,
        /// label/text cell pairs, button cells and five separator cells.
        /// </summary>
        private Resco.Controls.AdvancedList.AdvancedList rescoadvlstMyInfo;
        private Resco.Controls.AdvancedList.RowTemplate rowTempMyInfo;
        private Resco.Controls.AdvancedList.ImageCell cellMyInfoPic;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelName;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextName;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelNickname;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextNickname;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonChangePic;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonChangePw;
        private Resco.Controls.AdvancedList.ImageCell cellMyInfoImageIMStatus;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonChangeIM;
        private Resco.Controls.AdvancedList.ImageCell cellMyInfoImagePhoneStatus;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonChangePhone;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextTodayMessage;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelDPhone1;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextDPhone1;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelCellularPhone;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextCellularPhone;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelOfficePhone;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextOfficePhone;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelEmail;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextEmail;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelDPhone2;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextDPhone2;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelDPhone3;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextDPhone3;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelOfficeName;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextOfficeName;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelOfficeDepart;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextOfficeDepart;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelOfficeFax;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextOfficeFax;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelOfficeAddr;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextOfficeAddr;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelHomePhone;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextHomePhone;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelHomeAddr;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextHomeAddr;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelTimeZone;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextTimeZone;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoLabelTime;
        private Resco.Controls.AdvancedList.TextCell cellMyInfoTextTime;
        private Resco.Controls.AdvancedList.SeparatorCell cellMyInfoSeparator1;
        private Resco.Controls.AdvancedList.SeparatorCell cellMyInfoSeparator2;
        private Resco.Controls.AdvancedList.SeparatorCell cellMyInfoSeparator3;
        private Resco.Controls.AdvancedList.SeparatorCell cellMyInfoSeparator4;
        private Resco.Controls.AdvancedList.SeparatorCell cellMyInfoSeparator5;
        /// <summary>
        /// The dial-search result list uses one row template with three cells: a phone image, a
        /// name and a number.
        /// </summary>
        private System.Windows.Forms.Panel panelDialSearchResult;
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvLstDialSearchResult;
        private Resco.Controls.AdvancedList.RowTemplate rowTempSearchResult;
        private Resco.Controls.AdvancedList.ImageCell cellPhoneImage; // rowTempSearchResult
        private Resco.Controls.AdvancedList.TextCell cellTextSearchName;  // rowTempSearchResult
        private Resco.Controls.AdvancedList.TextCell cellTextSearchPhone; // rowTempSearchResult
        #region for group calling
        private System.Windows.Forms.Panel panelGroupCallList;
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvLstGroupCallList;
        /// <summary>
        /// The group-call list uses two templates. One is a row carrying only an add-member button,
        /// and the other is a member row that holds status, name, phone, call-status text and a
        /// delete button.
        /// </summary>
        private Resco.Controls.AdvancedList.RowTemplate rowTempEmptyRow;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonAddGroupMem; // rowTempEmptyRow
        private Resco.Controls.AdvancedList.RowTemplate rowTempGroupMember;
        private Resco.Controls.AdvancedList.ImageCell cellGrpMemIMStatus;
        private Resco.Controls.AdvancedList.TextCell cellGrpMemName;
        private Resco.Controls.AdvancedList.TextCell cellGrpMemPhone;
        private Resco.Controls.AdvancedList.TextCell cellGrpMemCallStatusString;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonDelGroupMem;
        #endregion
        #region for individual connected list
        /// <summary>
        /// The connected list's template carries picture and IM-status images, name, phone and
        /// call-status text, plus IM and file-send buttons.
        /// </summary>
        private System.Windows.Forms.Panel panelConnectedList;
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvLstConnectedList;
        private Resco.Controls.AdvancedList.RowTemplate rowTempConnectedList;
        private Resco.Controls.AdvancedList.ImageCell cellConnPic;
        private Resco.Controls.AdvancedList.ImageCell cellConnIMStatus;
        private Resco.Controls.AdvancedList.TextCell cellConnName;
        private Resco.Controls.AdvancedList.TextCell cellConnPhone;
        private Resco.Controls.AdvancedList.TextCell cellConnCallStatusString;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonIM;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonFileSend;
        #endregion
        #region for individual outgoing list
        /// <summary>
        /// The outgoing list's template has the same picture, status and text cells as the
        /// connected list. In place of the IM and file-send buttons, it has three call buttons, one
        /// each for the DPhone, cellular and office numbers.
        /// </summary>
        private System.Windows.Forms.Panel panelOutgoingList;
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvLstDestList;
        private Resco.Controls.AdvancedList.RowTemplate rowTempOutgoingList;
        private Resco.Controls.AdvancedList.ImageCell cellDestPic;
        private Resco.Controls.AdvancedList.ImageCell cellDestIMStatus;
        private Resco.Controls.AdvancedList.TextCell cellDestName;
        private Resco.Controls.AdvancedList.TextCell cellDestPhone;
        private Resco.Controls.AdvancedList.TextCell cellDestCallStatusString;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonCallToDPhone;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonCallToCellPhone;
        private Resco.Controls.AdvancedList.ButtonCell cellButtonCallToOfficePhone;
        #endregion
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnLogsTitle;
        /// <summary>
        /// The logs tab nests a list panel inside a body panel, and both are BorderPanel instances.
        /// The SmartGrid inside the list panel displays four columns: type, name, date-time and
        /// detail.
        /// </summary>
        private BorderPanel bdrLogsBody;
        private BorderPanel bdrLogsList;
        private Resco.Controls.SmartGrid.SmartGrid rescoGridLogs;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnLogsDetailButton;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnLogsSearch;
        private System.Windows.Forms.TextBox txtbLogsSearch;
        /// <summary>
        /// These columns belong to rescoGridLogs. They share the name prefix colLogsDetail with the
        /// detail-info image list declared just after them.
        /// </summary>
        private Resco.Controls.SmartGrid.Column colLogsDetailInfoType;
        private Resco.Controls.SmartGrid.Column colLogsDetailinfoName;
        private Resco.Controls.SmartGrid.Column colLogsDetailInfoDateTime;
        private Resco.Controls.SmartGrid.Column colLogsDetailInfoDetail;
        private System.Windows.Forms.ImageList imgLstDetailInfoImages;
        /// <summary>
        /// These are two more UI-thread timers of the same type as timerUCSPing, so their Tick
        /// handlers also run on the form's thread.
        /// </summary>
        private System.Windows.Forms.Timer timerDispAcnt;
        private System.Windows.Forms.Timer timerLogin;
        private System.Windows.Forms.Panel panelIMListBody;
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvLstIMList;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnIMListTitle;
        /// <summary>
        /// The IM list has a normal template and a selected template. Each declares the same five
        /// cells: status image, summary, start date-time, enter button and terminate button. A row
        /// therefore keeps the same set of fields whichever template it is drawn with.
        /// </summary>
        private Resco.Controls.AdvancedList.RowTemplate rowTempIMListNormal;
        private Resco.Controls.AdvancedList.RowTemplate rowTempIMListSelected;
        private Resco.Controls.AdvancedList.ImageCell imgCellIMListIMStatus;
        private Resco.Controls.AdvancedList.TextCell txtCellIMListSummary;
        private Resco.Controls.AdvancedList.TextCell txtCellIMListStartedDateTime;
        private Resco.Controls.AdvancedList.ButtonCell btnCellIMListIMEnter;
        private Resco.Controls.AdvancedList.ButtonCell btnCellIMListIMTerm;
        private Resco.Controls.AdvancedList.ImageCell imgCellIMListIMStatusSelected;
        private Resco.Controls.AdvancedList.TextCell txtCellIMListSummarySelected;
        private Resco.Controls.AdvancedList.TextCell txtCellIMListStartedDateTimeSelected;
        private Resco.Controls.AdvancedList.ButtonCell btnCellIMListIMEnterSelected;
        private Resco.Controls.AdvancedList.ButtonCell btnCellIMListIMTermSelected;

        /// <summary>
        /// This image list sits beside the blink timer, so the IM-list status images and the timer
        /// can be used together to alternate a row's status picture.
        /// </summary>
        private System.Windows.Forms.ImageList imgListIMListStatus;
        private System.Windows.Forms.Timer timerBlink;

        /// <summary>
        /// The my-info menu repeats the logout, SMS, setting, open-received-file and exit entries.
        /// The call, logs and IM-list menus carry their own copies, so each tab's MainMenu offers
        /// those shared actions.
        /// </summary>
        private System.Windows.Forms.MainMenu mnuMyInfoMain;
        private System.Windows.Forms.MenuItem mnuItmMyInfoMyInfo;
        private System.Windows.Forms.MenuItem mnuItmMyInfoMenu;
        private System.Windows.Forms.MenuItem mnuItmMyInfoLogout;
        private System.Windows.Forms.MenuItem mnuItmMyInfoSMS;
        private System.Windows.Forms.MenuItem mnuItmMyInfoSetting;
        private System.Windows.Forms.MenuItem mnuItmMyInfoOpenRcvFile;
        private System.Windows.Forms.MenuItem mnuItmMyInfoExit;
        private System.Windows.Forms.MenuItem mnuItmCallMenu;
        private System.Windows.Forms.MenuItem mnuItmCallLogout;
        private System.Windows.Forms.MenuItem mnuItmCallSMS;
        private System.Windows.Forms.MenuItem mnuItmCallSetting;
        private System.Windows.Forms.MenuItem mnuItmCallOpenRcvFile;
        private System.Windows.Forms.MenuItem mnuItmCallExit;
        private System.Windows.Forms.MainMenu mnuLogsMain;
        private System.Windows.Forms.MenuItem mnuItmLogsLogs;
        private System.Windows.Forms.MenuItem mnuItmLogsMenu;
        private System.Windows.Forms.MenuItem mnuItmLogsLogout;
        private System.Windows.Forms.MenuItem mnuItmLogsSMS;
        private System.Windows.Forms.MenuItem mnuItmLogsSetting;
        private System.Windows.Forms.MenuItem mnuItmLogsOpenRcvFile;
        private System.Windows.Forms.MenuItem mnuItmLogsExit;
        /// <summary>
        /// These presence-menu items cover group, delete, view-all, view-online, new-group,
        /// delete-group and move-member entries.
        /// </summary>
        private System.Windows.Forms.MenuItem mnuItmPresGroup;
        private System.Windows.Forms.MenuItem mnuItmPresDelete;
        private System.Windows.Forms.MenuItem mnuItmPresViewAll;
        private System.Windows.Forms.MenuItem mnuItmPresViewOnline;
        private System.Windows.Forms.MenuItem mnuItmPresMakeNewGroup;
        private System.Windows.Forms.MenuItem mnuItmPresDelGroup;
        private System.Windows.Forms.MenuItem mnuItmPresMoveMember;
        private System.Windows.Forms.MainMenu mnuIMListMain;
        private System.Windows.Forms.MenuItem mnuItmIMListIMList;
        private System.Windows.Forms.MenuItem mnuItmIMListCloseAll;
        private System.Windows.Forms.MenuItem mnuItmIMListMenu;
        private System.Windows.Forms.MenuItem mnuItmIMListLogout;
        private System.Windows.Forms.MenuItem mnuItmIMListSMS;
        private System.Windows.Forms.MenuItem mnuItmIMListSettings;
        private System.Windows.Forms.MenuItem mnuItmIMListOpenRcvFile;
        private System.Windows.Forms.MenuItem mnuItmIMListExit;
        /// <summary>
        /// The logs menu offers view and delete entries, along with one view filter each for call,
        /// IM, file send, SMS, note, missed call and all entries. These filters correspond to the
        /// logsCurrentDisplay field below.
        /// </summary>
        private System.Windows.Forms.MenuItem mnuItmLogsView;
        private System.Windows.Forms.MenuItem mnuItmLogsDelete;
        private System.Windows.Forms.MenuItem mnuItmLogsDelAll;
        private System.Windows.Forms.MenuItem mnuItmLogsViewCall;
        private System.Windows.Forms.MenuItem mnuItmLogsViewIM;
        private System.Windows.Forms.MenuItem mnuItmLogsViewFileSend;
        private System.Windows.Forms.MenuItem mnuItmLogsViewSMS;
        private System.Windows.Forms.MenuItem mnuItmLogsViewNote;
        private System.Windows.Forms.MenuItem mnuItmLogsViewMissedCall;
        private System.Windows.Forms.MenuItem mnuItmLogsViewAll;

        /// <summary>
        /// Every child form has a single field, so the form can reference at most one instance of
        /// each at a time. All of them are null until created.
        /// </summary>
        private FormCommonInput frmCommonInput;

        private FormStatusChange frmStatusChg;
        private FormChangePw frmChgPswd;

        private FormAccount frmAccount;
        private FormSearchMember frmSearch;
        private FormGroupSetting frmGroupSetting;
        private FormSelectPicture frmSelPic;

        private FormUserInfoShared frmSharedUserInfo;
        private FormUserInfoOutlook frmOutlookUserInfo;
        private FormGroupCallDestination frmGrpCallDest;
        private FormConferenceRoom frmConfRoom;
        private FormScheduledDial frmSchedDial;
        private FormSMS frmSms;
        private FormLeaveNote frmLeaveNote;
        private FormSettings frmSettings;
        private FormLogDetailInfo frmLogsDetailInfo;
        private FormSelTargetGroupName frmUserGroupMove;
        private FormIMTemplateSel frmIMTemplateSel;
        private FormForwardDestination frmFwdDest;
        private FormPopupSmall frmPopupSmall;
        private FormPopupBig frmPopupBig;
        private FormFileBrowse frmRcvFileFolder;

        /// <summary>
        /// These two image lists belong to the outgoing (destination) list and the connected list,
        /// whose image cells are declared above.
        /// </summary>
        private System.Windows.Forms.ImageList imgListDestPic;
        private System.Windows.Forms.ImageList imgListConnectedPic;
        /// <summary>
        /// The dial-override timer and its flag are declared together. The bool starts as false
        /// until code sets it.
        /// </summary>
        private System.Windows.Forms.Timer timerDialOverride;
        private bool bDialOverride;
        /// <summary>
        /// These Before fields keep the previous call direction, status and detail status so that a
        /// new call state can be compared with the last one. They start as false and 0 until the
        /// first assignment.
        /// </summary>
        private bool bCallDirectionOutBefore;
        private uint uiCallStatusBefore;
        private uint uiCallDetailStatusBefore;
       
        /// <summary>
        /// This public delegate field is null until a handler is assigned, and invoking it while it
        /// is still null throws a NullReferenceException.
        /// </summary>
        public OnGetAllUserSearchResult delegateGetAllUserSearch;

        /// <summary>
        /// An enum field starts as the enum member whose value is 0 until code assigns it.
        /// </summary>
        private LOGS_DISPLAY_TYPE logsCurrentDisplay;

        /// <summary>
        /// The missed-call count is an int that starts at 0.
        /// </summary>
        private int iMissedCallCount;

        private Resco.Audio.AudioPlayer rescoAudioPlayer;
        /// <summary>
        /// This pairs a typed DataSet with its generated scheduledial TableAdapter. The adapter's
        /// Fill and Update move rows between the database and the scheduledial table in that
        /// DataSet, so both fields must be assigned before either is used.
        /// </summary>
        private WelroRio.datastore.userconfigDataSet dsScheduleDial2;
        private WelroRio.datastore.userconfigDataSetTableAdapters.scheduledialTableAdapter adptScheduleDial2;

        /// <summary>
        /// The monitor and hold image buttons are declared at the end of the variables region,
        /// apart from the call-tools panel's other buttons.
        /// </summary>
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnMon;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnHold;
        #endregion Variables

        /// <summary>
        /// This menu item sits outside the variables region but is a MenuItem field like the
        /// IM-list menu entries above.
        /// </summary>
        private System.Windows.Forms.MenuItem mnuItmIMListEditTemplate;

        #region [FEARURE] Scheduled Dial
        /// <summary>
        /// The scheduled-dial timer is another UI-thread Forms timer, so its Tick handler can act
        /// on the form without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer timerScheduledDial;
        #endregion

        #region [FEATURE] UI simple/advanced screen
        /// <summary>
        /// MenuItem resolves through the System.Windows.Forms import, so this field has the same
        /// type as the fully qualified menu items in this class.
        /// </summary>
        private MenuItem mnuItmSimpleScreen;
        private System.Windows.Forms.MenuItem mnuItmPhoneScreen;
        #endregion

        #region Mem Check
        /// <summary>
        /// GlobalMemoryStatus is imported from coredll.dll, the Windows CE core library, and fills
        /// the _MEMORYSTATUS passed as an out argument. Because marshalling copies fields by
        /// position, that struct's field order and sizes must match the native memory-status
        /// structure. The method is public static, so any code can call it without a FormMain
        /// instance.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern void GlobalMemoryStatus(out _MEMORYSTATUS memsta);
        #endregion Mem Check

        /// <summary>
        /// When disposing is true, the component container is disposed before the base Form
        /// releases its window and controls. On the finalizer path (disposing false), it skips
        /// managed objects, since they may already be finalized, and only calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
