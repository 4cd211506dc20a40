/*
 * Shows one other user's profile as one tall templated row bound to the first row of a passed-in
 * table, and turns taps on it into calls, IM, presence, SMS and schedule-dial actions. The
 * constructor fills three parallel toolbar icon lists in USERINFOTOOL order and picks a default
 * action for each of the six toolbar slots. The IMStatusIndex, IsOffline, IsMember and IsBlocked
 * setters then swap a slot's action, and the ToolNEnable setters gray a slot out. Load binds the
 * table, applies the no-account limits and loads the picture. Both handlers read Rows[0] and pass
 * the work to the main form's handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace WelroRio
{
    public partial class FormUserInfoShared : System.Windows.Forms.Form
    {
        #region 변수
        /// <summary>
        /// Backing value for Title. It stays empty unless Title is set, because the constructor
        /// writes the localized title straight onto the button.
        /// </summary>
        private string strTitle = "";
        /// <summary>
        /// Holds at most one picture, either the user's photo or the default one. The constructor
        /// sizes it 116 by 116 to match the picture cell, and Load clears it before adding.
        /// </summary>
        private System.Windows.Forms.ImageList imgLstMyPic = new System.Windows.Forms.ImageList();
        /// <summary>
        /// Every handler reads only Rows[0] of this table, so it must hold at least one row.
        /// </summary>
        private System.Data.DataTable dtUserInfo;
        /// <summary>
        /// Optional row whose picture_path column names the photo file; when it is null, Load falls
        /// back to the default picture.
        /// </summary>
        private System.Data.DataRow drPicInfo;

        /// <summary>
        /// Last value given to IMStatusIndex and PhoneStatusIndex. Both are copied into the main
        /// form's call destination info when a number is dialed.
        /// </summary>
        private int iIMStatusIndex = 0;
        private int iPhoneStatusIndex = 0;
        /// <summary>
        /// The tap handler decides slot 0 from Tool0Index, not from this flag. The constructor sets
        /// slot 0 to IM directly, so the flag starts true while the slot shows IM.
        /// </summary>
        private bool bIsOffline = true;
        private bool bIsMember = true;
        private bool bIsBlocked = false;
        /// <summary>
        /// Set by the constructor when user_id is null or empty. Load then disables the IM,
        /// file-send and block slots.
        /// </summary>
        private bool bHasNoAccount = false;

        /// <summary>
        /// Action shown in each of the six toolbar slots. USERINFOTOOL_END means none is chosen
        /// yet, and the setters leave that slot's icons untouched for it; the constructor replaces
        /// all six before the form is shown.
        /// </summary>
        private USERINFOTOOL iTool0 = USERINFOTOOL.USERINFOTOOL_END;
        private USERINFOTOOL iTool1 = USERINFOTOOL.USERINFOTOOL_END;
        private USERINFOTOOL iTool2 = USERINFOTOOL.USERINFOTOOL_END;
        private USERINFOTOOL iTool3 = USERINFOTOOL.USERINFOTOOL_END;
        private USERINFOTOOL iTool4 = USERINFOTOOL.USERINFOTOOL_END;
        private USERINFOTOOL iTool5 = USERINFOTOOL.USERINFOTOOL_END;

        /// <summary>
        /// Owner form whose SIP, session and call handlers carry out every action. Both handlers
        /// dereference it, so it must be set.
        /// </summary>
        private FormMain frmMainWnd = null;
        /// <summary>
        /// Child windows opened from the toolbar are kept so an earlier instance can be disposed
        /// before a new one replaces it, and so Closing can dispose what is left.
        /// </summary>
        private FormSMS frmSendSMS = null;
        private FormLeaveNote frmLeaveNote = null;
        private FormScheduledDial frmScheduelDial = null;
        private FormScheduledDialAddEdit frmSchedDialAddEdit = null;
        /// <summary>
        /// Data set and adapter are created fresh on each schedule-dial tap and disposed at the end
        /// of that handler.
        /// </summary>
        private WelroRio.datastore.userconfigDataSet dsScheduleDial;
        private WelroRio.datastore.userconfigDataSetTableAdapters.scheduledialTableAdapter adptScheduleDial;

        #endregion

        #region properties
        /**
        * @brief designates the title of this window.
        */
        public String Title
        {
            get
            {
                return this.strTitle;
            }
            // Also sets the title button text, so assigning Title after construction overrides the
            // localized title the constructor applies.
            set
            {
                this.strTitle = value;
                this.rescoImgBtnTitle.TextDefault = this.strTitle;
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public int IMStatusIndex
        {
            get
            {
                return this.iIMStatusIndex;
            }
            // Picks the icon through the cell from FormMain.imgListIM and treats index 0 as
            // offline. For example, 0 makes slot 0 leave a note, while 2 makes it start an IM
            // session.
            set
            {
                this.iIMStatusIndex = value;
                this.imgCellIM.ImageIndex = value;
                this.IsOffline = (value == 0);
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public int PhoneStatusIndex
        {
            get
            {
                return this.iPhoneStatusIndex;
            }
            // Picks the phone status icon from FormMain.imgListPhone, which the constructor
            // attaches to this cell.
            set
            {
                this.iPhoneStatusIndex = value;
                this.imgCellPhone.ImageIndex = value;
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public string TodayMessage
        {
            // Write-only. It replaces the constant text of the today-message cell, which has no
            // data column.
            set
            {
                this.txtCellTextTodayMessage.CellSource.ConstantData = value;
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public USERINFOTOOL Tool0Index
        {
            get
            {
                return this.iTool0;
            }
            // Slot 0 sets both the icon and whether a tap in rescoTbTools_SelectionChanged leaves
            // a note or starts IM.
            set
            {
                this.iTool0 = value;
                // The enum value doubles as the index into the normal and pressed icon lists,
                // which the constructor fills in enum order; for example LEAVENOTE is 1, so image
                // 1 of each list is used. END (9) skips the update because the lists hold only
                // images 0 to 8.
                if (value < USERINFOTOOL.USERINFOTOOL_END)
                {
                    this.rescoTbTools.Items[0].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool0];
                    this.rescoTbTools.Items[0].ImagePressed = (Bitmap)this.imgListToolPress.Images[(int)this.iTool0];
                }
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public USERINFOTOOL Tool1Index
        {
            get
            {
                return this.iTool1;
            }
            // Slot 1 is set to FILESEND by the constructor, and nothing in the class changes it
            // afterwards.
            set
            {
                this.iTool1 = value;
                if (value < USERINFOTOOL.USERINFOTOOL_END)
                {
                    this.rescoTbTools.Items[1].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool1];
                    this.rescoTbTools.Items[1].ImagePressedVGA = (Bitmap)this.imgListToolPress.Images[(int)this.iTool1];
                }
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public USERINFOTOOL Tool2Index
        {
            get
            {
                return this.iTool2;
            }
            // IsMember switches slot 2 between ADD and DEL, and the tap handler checks it to
            // choose which membership request to send.
            set
            {
                this.iTool2 = value;
                if (value < USERINFOTOOL.USERINFOTOOL_END)
                {
                    this.rescoTbTools.Items[2].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool2];
                    this.rescoTbTools.Items[2].ImagePressedVGA = (Bitmap)this.imgListToolPress.Images[(int)this.iTool2];
                }
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public USERINFOTOOL Tool3Index
        {
            get
            {
                return this.iTool3;
            }
            // IsBlocked switches slot 3 between BLOCK and UNBLOCK, and the tap handler reads it to
            // set bIsBlocked in the presence change.
            set
            {
                this.iTool3 = value;
                if (value < USERINFOTOOL.USERINFOTOOL_END)
                {
                    this.rescoTbTools.Items[3].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool3];
                    this.rescoTbTools.Items[3].ImagePressedVGA = (Bitmap)this.imgListToolPress.Images[(int)this.iTool3];
                }
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public USERINFOTOOL Tool4Index
        {
            get
            {
                return this.iTool4;
            }
            // Slot 4 holds SMS. The tap handler reacts to position 4 and never reads this value.
            set
            {
                this.iTool4 = value;
                if (value < USERINFOTOOL.USERINFOTOOL_END)
                {
                    this.rescoTbTools.Items[4].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool4];
                    this.rescoTbTools.Items[4].ImagePressedVGA = (Bitmap)this.imgListToolPress.Images[(int)this.iTool4];
                }
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public USERINFOTOOL Tool5Index
        {
            get
            {
                return this.iTool5;
            }
            // Slot 5 holds SCHEDULEDIAL. As with slot 4, the tap handler acts on position 5
            // whatever value is stored here.
            set
            {
                this.iTool5 = value;
                if (value < USERINFOTOOL.USERINFOTOOL_END)
                {
                    this.rescoTbTools.Items[5].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool5];
                    this.rescoTbTools.Items[5].ImagePressedVGA = (Bitmap)this.imgListToolPress.Images[(int)this.iTool5];
                }
            }
        }

        /**
        * @brief Change Enable or Disable setting in ToolbarControl
        */
        public bool Tool0Enable
        {
            get
            {
                return this.rescoTbTools.Items[0].Enabled;
            }
            // Indexes the icon lists with iTool0, so iTool0 must already be below END. The
            // constructor sets it before Load calls these setters.
            set
            {
                if (value == true)
                {
                    this.rescoTbTools.Items[0].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool0];
                }
                else
                {
                    // Disabled icons come from a third list filled in the same enum order, so a
                    // disabled slot shows the grayed form of its current action. Only the default
                    // image changes; the pressed image is left as it was.
                    this.rescoTbTools.Items[0].ImageDefaultVGA = (Bitmap)this.imgListToolDisabled.Images[(int)this.iTool0];
                }
                this.rescoTbTools.Items[0].Enabled = value;
            }
        }

        /**
        * @brief Change Enable or Disable setting in ToolbarControl
        */
        public bool Tool1Enable
        {
            get
            {
                return this.rescoTbTools.Items[1].Enabled;
            }
            // Works as Tool0Enable does, for slot 1 and iTool1; the four setters below repeat the
            // same pattern for slots 2 to 5.
            set
            {
                if (value == true)
                {
                    this.rescoTbTools.Items[1].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool1];
                }
                else
                {
                    this.rescoTbTools.Items[1].ImageDefaultVGA = (Bitmap)this.imgListToolDisabled.Images[(int)this.iTool1];
                }
                this.rescoTbTools.Items[1].Enabled = value;
            }
        }

        /**
        * @brief Change Enable or Disable setting in ToolbarControl
        */
        public bool Tool2Enable
        {
            get
            {
                return this.rescoTbTools.Items[2].Enabled;
            }
            set
            {
                if (value == true)
                {
                    this.rescoTbTools.Items[2].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool2];
                }
                else
                {
                    this.rescoTbTools.Items[2].ImageDefaultVGA = (Bitmap)this.imgListToolDisabled.Images[(int)this.iTool2];
                }
                this.rescoTbTools.Items[2].Enabled = value;
            }
        }

        /**
        * @brief Change Enable or Disable setting in ToolbarControl
        */
        public bool Tool3Enable
        {
            get
            {
                return this.rescoTbTools.Items[3].Enabled;
            }
            set
            {
                if (value == true)
                {
                    this.rescoTbTools.Items[3].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool3];
                }
                else
                {
                    this.rescoTbTools.Items[3].ImageDefaultVGA = (Bitmap)this.imgListToolDisabled.Images[(int)this.iTool3];
                }
                this.rescoTbTools.Items[3].Enabled = value;
            }
        }

        /**
        * @brief Change Enable or Disable setting in ToolbarControl
        */
        public bool Tool4Enable
        {
            get
            {
                return this.rescoTbTools.Items[4].Enabled;
            }
            set
            {
                if (value == true)
                {
                    this.rescoTbTools.Items[4].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool4];
                }
                else
                {
                    this.rescoTbTools.Items[4].ImageDefaultVGA = (Bitmap)this.imgListToolDisabled.Images[(int)this.iTool4];
                }
                this.rescoTbTools.Items[4].Enabled = value;
            }
        }

        /**
        * @brief Change Enable or Disable setting in ToolbarControl
        */
        public bool Tool5Enable
        {
            get
            {
                return this.rescoTbTools.Items[5].Enabled;
            }
            set
            {
                if (value == true)
                {
                    this.rescoTbTools.Items[5].ImageDefaultVGA = (Bitmap)this.imgListToolNormal.Images[(int)this.iTool5];
                }
                else
                {
                    this.rescoTbTools.Items[5].ImageDefaultVGA = (Bitmap)this.imgListToolDisabled.Images[(int)this.iTool5];
                }
                this.rescoTbTools.Items[5].Enabled = value;
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public bool IsOffline
        {
            get
            {
                return this.bIsOffline;
            }
            // Only swaps slot 0. A later IMStatusIndex assignment overwrites this flag with value
            // == 0.
            set
            {
                this.bIsOffline = value;
                if (value == true)
                {
                    this.Tool0Index = USERINFOTOOL.USERINFOTOOL_LEAVENOTE;
                }
                else
                {
                    this.Tool0Index = USERINFOTOOL.USERINFOTOOL_IM;
                }
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public bool IsMember
        {
            get
            {
                return this.bIsMember;
            }
            // true makes slot 2 offer removal (DEL); false makes it offer adding (ADD).
            set
            {
                this.bIsMember = value;
                if (value == true)
                {
                    this.Tool2Index = USERINFOTOOL.USERINFOTOOL_DEL;
                }
                else
                {
                    this.Tool2Index = USERINFOTOOL.USERINFOTOOL_ADD;
                }
            }
        }

        /**
        * @brief for user Info window, Show info of other user that has selected. 
        */
        public bool IsBlocked
        {
            get
            {
                return this.bIsBlocked;
            }
            // true offers UNBLOCK and false offers BLOCK in slot 3, so the button always offers
            // the opposite of the current state.
            set
            {
                this.bIsBlocked = value;
                if (value == true)
                {
                    this.Tool3Index = USERINFOTOOL.USERINFOTOOL_UNBLOCK;
                }
                else
                {
                    this.Tool3Index = USERINFOTOOL.USERINFOTOOL_BLOCK;
                }
            }
        }
        #endregion

        #region enum
        /**
        @brief designates ID of toolbar.
        **/
        public enum USERINFOTOOL
        {
            /// <summary>
            /// Order is binding. The constructor adds icons to all three image lists in exactly
            /// this order, and the Tool setters cast the value to an index, so a new member needs
            /// its icons inserted at the same place in every list.
            /// </summary>
            USERINFOTOOL_IM = 0,
            USERINFOTOOL_LEAVENOTE,
            USERINFOTOOL_FILESEND,
            USERINFOTOOL_ADD,
            USERINFOTOOL_DEL,
            USERINFOTOOL_BLOCK,
            USERINFOTOOL_UNBLOCK,
            USERINFOTOOL_SMS,
            USERINFOTOOL_SCHEDULEDIAL,
            /// <summary>
            /// A count marker, not an action. It is also every slot's initial value, meaning no
            /// action chosen.
            /// </summary>
            USERINFOTOOL_END
        }
        #endregion

        #region 생성자
        /**
        * @brief Construct for UserInfoShard Form.
        * @param frmMain: FormMain Object
        * @param dtUserTable: Other user's information
        * @param drPic: Other User's Picture Info
        **/
        public FormUserInfoShared(FormMain frmMain, DataTable dtUserTable, DataRow drPic)
        {
            // 폼 셋업
            this.InitializeComponent();

            // 타이틀 OK 버튼 활성화
            this.rescoImgBtnTitle.Enabled = true;
            // The table and picture row are kept as references, so later changes the caller makes
            // to them are seen by Load and both handlers.
            this.frmMainWnd = frmMain;
            this.dtUserInfo = dtUserTable;
            this.drPicInfo = drPic;

            // Matches the 116 by 116 picture cell set in the designer.
            this.imgLstMyPic.ImageSize = new System.Drawing.Size(116, 116);

            DataRow drUserTable;
            // The DataRowCollection indexer throws if the table is empty, so a caller must pass at
            // least one row.
            drUserTable = this.dtUserInfo.Rows[0];
            // A null or empty user_id marks a contact without an account. Only the flag is set
            // here; Load applies the limits.
            if ((drUserTable["user_id"] == DBNull.Value) || (drUserTable["user_id"].ToString().Length == 0))
            {
                this.bHasNoAccount = true;
            }
            // Replaces the designer's bordered start-screen look with a background image and no
            // border.
            this.rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            this.rescoImgBtnTitle.BorderEnabled = false;

            // Uses the main form's shared status icon lists, not this form's own imgListIM and
            // imgListPhone, so IMStatusIndex and PhoneStatusIndex index into FormMain's images.
            this.imgCellIM.ImageList = FormMain.imgListIM;
            this.imgCellIM.Border = Resco.Controls.AdvancedList.BorderType.None;

            this.imgCellPhone.ImageList = FormMain.imgListPhone;
            this.imgCellPhone.Border = Resco.Controls.AdvancedList.BorderType.None;

            // Each number and email button cell gets its normal and pressed icons here in code,
            // and its border is removed.
            this.btnCellDPhone1.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            this.btnCellDPhone1.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            this.btnCellDPhone1.Border = Resco.Controls.AdvancedList.BorderType.None;

            this.btnCellCellularPhone.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            this.btnCellCellularPhone.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            this.btnCellCellularPhone.Border = Resco.Controls.AdvancedList.BorderType.None;

            this.btnCellOfficePhone.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            this.btnCellOfficePhone.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            this.btnCellOfficePhone.Border = Resco.Controls.AdvancedList.BorderType.None;

            this.btnCellButtonEmail.ImageDefaultVGA = Properties.Resources.icon_email_search_normal;
            this.btnCellButtonEmail.ImagePressedVGA = Properties.Resources.icon_email_search_touch;
            this.btnCellButtonEmail.Border = Resco.Controls.AdvancedList.BorderType.None;

            this.btnCellButtonDPhone2.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            this.btnCellButtonDPhone2.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            this.btnCellButtonDPhone2.Border = Resco.Controls.AdvancedList.BorderType.None;

            this.btnCellButtonDPhone3.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            this.btnCellButtonDPhone3.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            this.btnCellButtonDPhone3.Border = Resco.Controls.AdvancedList.BorderType.None;

            this.btnCellButtonHomePhone.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            this.btnCellButtonHomePhone.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            this.btnCellButtonHomePhone.Border = Resco.Controls.AdvancedList.BorderType.None;

            // Replaces the designer-loaded images with nine icons. Their order must match
            // USERINFOTOOL from IM to SCHEDULEDIAL, because the Tool setters index by enum value.
            this.imgListToolNormal.Images.Clear();
            this.imgListToolNormal.Images.Add(Properties.Resources.icon_im_1);
            this.imgListToolNormal.Images.Add(Properties.Resources.icon_info_leave_normal_1);
            this.imgListToolNormal.Images.Add(Properties.Resources.icon_info_file_normal_1);
            this.imgListToolNormal.Images.Add(Properties.Resources.icon_info_add_normal_1);
            this.imgListToolNormal.Images.Add(Properties.Resources.icon_info_del_normal_1);
            this.imgListToolNormal.Images.Add(Properties.Resources.icon_info_block_normal_1);
            this.imgListToolNormal.Images.Add(Properties.Resources.icon_info_unblock_normal_1);
            this.imgListToolNormal.Images.Add(Properties.Resources.icon_info_sms_normal_1);
            this.imgListToolNormal.Images.Add(Properties.Resources.icon_info_schedule_normal_1);

            // Pressed icons, in the same order and count as the normal list.
            this.imgListToolPress.Images.Clear();
            this.imgListToolPress.Images.Add(Properties.Resources.icon_im_press_1);
            this.imgListToolPress.Images.Add(Properties.Resources.icon_info_leave_press_1);
            this.imgListToolPress.Images.Add(Properties.Resources.icon_info_file_press_1);
            this.imgListToolPress.Images.Add(Properties.Resources.icon_info_add_press_1);
            this.imgListToolPress.Images.Add(Properties.Resources.icon_info_del_press_1);
            this.imgListToolPress.Images.Add(Properties.Resources.icon_info_block_press_1);
            this.imgListToolPress.Images.Add(Properties.Resources.icon_info_unblock_press_1);
            this.imgListToolPress.Images.Add(Properties.Resources.icon_info_sms_press_1);
            this.imgListToolPress.Images.Add(Properties.Resources.icon_info_schedule_press_1);

            // Disabled icons, in the same order. The designer leaves this list empty, so these are
            // its only images.
            this.imgListToolDisabled.Images.Clear();
            this.imgListToolDisabled.Images.Add(Properties.Resources.icon_im_disable_1);
            this.imgListToolDisabled.Images.Add(Properties.Resources.icon_info_leave_disable_1);
            this.imgListToolDisabled.Images.Add(Properties.Resources.icon_info_file_disable_1);
            this.imgListToolDisabled.Images.Add(Properties.Resources.icon_info_add_disable_1);
            this.imgListToolDisabled.Images.Add(Properties.Resources.icon_info_del_disable_1);
            this.imgListToolDisabled.Images.Add(Properties.Resources.icon_info_block_disable_1);
            this.imgListToolDisabled.Images.Add(Properties.Resources.icon_info_unblock_disable_1);
            this.imgListToolDisabled.Images.Add(Properties.Resources.icon_info_sms_disable_1);
            this.imgListToolDisabled.Images.Add(Properties.Resources.icon_info_schedule_disable_1);

            // Must come after the three lists are filled, because each setter reads the image at
            // the enum index. These are defaults; callers can change them afterwards through
            // IMStatusIndex, IsMember and IsBlocked.
            this.Tool0Index = USERINFOTOOL.USERINFOTOOL_IM;
            this.Tool1Index = USERINFOTOOL.USERINFOTOOL_FILESEND;
            this.Tool2Index = USERINFOTOOL.USERINFOTOOL_ADD;
            this.Tool3Index = USERINFOTOOL.USERINFOTOOL_BLOCK;
            this.Tool4Index = USERINFOTOOL.USERINFOTOOL_SMS;
            this.Tool5Index = USERINFOTOOL.USERINFOTOOL_SCHEDULEDIAL;

            // Localized texts replace the designer's English labels. The title goes to the button
            // directly, bypassing Title and strTitle.
            this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmshared_userinfo_title");
            this.txtCellLabelDPhone1.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_dskphone1");
            this.txtCellLabelDPhone2.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_dskphone2");
            this.txtCellLabelDPhone3.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_dskphone3");
            this.txtCellLabelCellularPhone.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_cellphone");
            this.txtCellLabelEmail.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_email");
            this.txtCellLabelHomeAddr.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_homeaddr");
            this.txtCellLabelHomePhone.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_homephone");
            this.txtCellLabelName.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_name");
            this.txtCellLabelNickname.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_nickname");
            this.txtCellLabelOfficeAddr.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_officeaddr");
            this.txtCellLabelOfficeDepart.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_offcedepart");
            this.txtCellLabelOfficeFax.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_officefax");
            this.txtCellLabelOfficeName.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_officename");
            this.txtCellLabelOfficePhone.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_officephone");
            this.txtCellLabelTime.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_time");
            this.txtCellLabelTimeZone.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_timezone");
            this.menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
        }
        #endregion

        #region OnLoad
        /**
        * @brief When [Loaded Form], invoked this method.
        * @param sender: Form's object. (Sender)
        * @param e: Event object.
        **/
        private void FormUserInfoShared_Load(object sender, System.EventArgs e)
        {
            // A null table skips binding and the picture, and only the cursor is reset.
            if (this.dtUserInfo != null)
            {
                // For a contact without an account, only membership add or remove, SMS and
                // schedule dial stay usable.
                if (this.bHasNoAccount == true)
                {
                    this.Tool0Enable = false;
                    this.Tool1Enable = false;
                    this.Tool2Enable = true;
                    this.Tool3Enable = false;
                    this.Tool4Enable = true;
                    this.Tool5Enable = true;
                }
                // Drops the placeholder row the designer adds, then binds the table so that cells
                // with a ColumnName, such as first_name or desktop_phone1, are filled from it.
                this.rescoAdvLstUserInfo.DataRows.Clear();
                this.rescoAdvLstUserInfo.DataSource = this.dtUserInfo;
                this.rescoAdvLstUserInfo.Update();

                // Cleared first, so a repeated Load still leaves the picture at index 0.
                this.imgLstMyPic.Images.Clear();

                // There are three outcomes. A row with an existing file shows that file, a row
                // with a null or missing path shows no picture, and no row shows the default
                // picture.
                if (this.drPicInfo != null)
                {
                    // The DBNull check runs first, so the string cast is applied only to a real
                    // value.
                    if ((this.drPicInfo["picture_path"] != System.DBNull.Value) && File.Exists((string)this.drPicInfo["picture_path"]))
                    {
                        this.imgLstMyPic.Images.Add(new System.Drawing.Bitmap((string)this.drPicInfo["picture_path"]));
                        this.imgCellMyPic.ImageList = this.imgLstMyPic;
                        this.imgCellMyPic.ImageIndex = 0;
                    }
                }
                else
                {
                    // The Bitmap(string) constructor throws if the default file is absent from the
                    // pictureid folder under FormMain.strAppPath.
                    this.imgLstMyPic.Images.Add(new System.Drawing.Bitmap(FormMain.strAppPath + "/pictureid/default_picture.jpg"));
                    this.imgCellMyPic.ImageList = this.imgLstMyPic;
                    this.imgCellMyPic.ImageIndex = 0;
                }
            }

            // Resets the cursor to the default once loading is done, whatever cursor was showing
            // before.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        #region Back Button
        /**
        * @brief When [Selecting Back Button], invoked this method.
        * @param sender: Form's object. (Sender)
        * @param e: Event object.
        **/
        private void menuItemBack_Click(object sender, EventArgs e)
        {
            // Closes the window and sets OK as the dialog result.
            this.Close();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion

        #region ToolBar 조작
        /**
        * @brief When [Changed selection of ToolBar], invoked this method.
        * @param sender: Form's object. (Sender)
        * @param e: Event object.
        **/
        private void rescoTbTools_SelectionChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is the tapped slot position, 0 to 5. The designer starts it at -1, and
            // any value outside 0 to 5 falls through the switch and does nothing.
            int index = this.rescoTbTools.SelectedIndex;
            DataRow drUserTable;
            string strUserKey;

            switch (index)
            {
                case 0:
                    // Int32.Parse throws FormatException if user_key's text is not a whole number;
                    // the same parse runs in slots 0, 2 and 3.
                    drUserTable = this.dtUserInfo.Rows[0];
                    // convert user key from integer to hexa
                    strUserKey = CCommonFunctionsLib.IntToHex(Int32.Parse(drUserTable["user_key"].ToString()), 8);
                    // LEAVENOTE opens a modal note window built on the main form's SIP handler and
                    // addressed by the converted key and first name. Any earlier note window is
                    // disposed first.
                    if (this.Tool0Index == USERINFOTOOL.USERINFOTOOL_LEAVENOTE)
                    {
                        if (this.frmLeaveNote != null)
                        {
                            this.frmLeaveNote.Dispose();
                        }
                        this.frmLeaveNote = null;
                        this.frmLeaveNote = new FormLeaveNote(this.frmMainWnd.SIPHandler);
                        this.frmLeaveNote.UserKey = strUserKey;
                        this.frmLeaveNote.UserName = drUserTable["first_name"].ToString();
                        this.frmLeaveNote.ShowDialog();
                    }
                    else
                    {
                        // Otherwise it sends an IM session invite for the converted key through
                        // the main form's session handler.
                        this.frmMainWnd.ucsmSessionHandler.IMS_InviteReqSend(strUserKey);
                    }
                    return;

                // Slot 1 passes the whole first row to the session handler to prepare a file
                // transfer, with no key conversion.
                case 1:
                    drUserTable = this.dtUserInfo.Rows[0];
                    this.frmMainWnd.ucsmSessionHandler.FS_Prepare(drUserTable);
                    return;

                // Slot 2 sends a remove request when the slot shows DEL and an add request
                // otherwise, both keyed by the converted user key.
                case 2:
                    drUserTable = this.dtUserInfo.Rows[0];
                    // convert user key from integer to hexa
                    strUserKey = CCommonFunctionsLib.IntToHex(Int32.Parse(drUserTable["user_key"].ToString()), 8);
                    if (this.Tool2Index == USERINFOTOOL.USERINFOTOOL_DEL)
                    {
                        this.frmMainWnd.SIPHandler.SendDelDisPreMemReq(strUserKey);
                    }
                    else
                    {
                        this.frmMainWnd.SIPHandler.SendAddEnaPreMemReq(strUserKey);
                    }
                    return;

                // Slot 3 builds a presence change for the converted key with bIsPresence true, and
                // bIsBlocked true for BLOCK or false for UNBLOCK. It then sends the change through
                // the SIP handler.
                case 3:
                    drUserTable = this.dtUserInfo.Rows[0];
                    // convert user key from integer to hexa
                    strUserKey = CCommonFunctionsLib.IntToHex(Int32.Parse(drUserTable["user_key"].ToString()), 8);
                    if (this.Tool3Index == USERINFOTOOL.USERINFOTOOL_BLOCK)
                    {
                        PresenceInfo stPresInfo = new PresenceInfo();
                        stPresInfo.strKeyValue = strUserKey;
                        stPresInfo.bIsPresence = true;
                        stPresInfo.bIsBlocked = true;
                        this.frmMainWnd.SIPHandler.SendPresenceInfChgReq(stPresInfo);
                    }
                    else
                    {
                        PresenceInfo stPresInfo = new PresenceInfo();
                        stPresInfo.strKeyValue = strUserKey;
                        stPresInfo.bIsPresence = true;
                        stPresInfo.bIsBlocked = false;
                        this.frmMainWnd.SIPHandler.SendPresenceInfChgReq(stPresInfo);
                    }
                    return;

                // Slot 4 acts only when the table reports it is initialized. It opens an SMS
                // window aimed at first_name and desktop_phone1; the other numbers are not
                // offered.
                case 4:
                    if (this.dtUserInfo.IsInitialized)
                    {
                        drUserTable = this.dtUserInfo.Rows[0];
                        string strPeerName = drUserTable["first_name"].ToString();
                        string strDialNumber = drUserTable["desktop_phone1"].ToString();
                        // The previous SMS window is disposed before a new one replaces it.
                        if (this.frmSendSMS != null)
                        {
                            this.frmSendSMS.Dispose();
                            this.frmSendSMS = null;
                        }
                        this.frmSendSMS = new FormSMS(this.frmMainWnd, this.frmMainWnd.CallHandler);
                        this.frmSendSMS.AddTargetNumberInfo(strPeerName, strDialNumber);
                        this.frmSendSMS.Title = "SMS";
                        // Show, unlike ShowDialog, returns at once, so this window stays usable
                        // while the SMS window is open.
                        this.frmSendSMS.Show();
                    }
                    return;

                // Slot 5 prefills the schedule-dial dialog with the current time, first_name and
                // desktop_phone1. On OK it saves a new record unless a matching one already
                // exists.
                case 5:
                    if (this.dtUserInfo.IsInitialized)
                    {
                        drUserTable = this.dtUserInfo.Rows[0];
                        // A new data set is filled from the database each time, so the row added
                        // below is written through this same adapter.
                        this.dsScheduleDial = new WelroRio.datastore.userconfigDataSet();
                        this.adptScheduleDial = new WelroRio.datastore.userconfigDataSetTableAdapters.scheduledialTableAdapter();
                        this.adptScheduleDial.Fill(this.dsScheduleDial.scheduledial);
                        if (this.frmSchedDialAddEdit != null)
                        {
                            this.frmSchedDialAddEdit.Dispose();
                        }
                        this.frmSchedDialAddEdit = null;
                        // Any previous dialog is disposed before a new one is created.
                        this.frmSchedDialAddEdit = new FormScheduledDialAddEdit();
                        // Initialize Data
                        this.frmSchedDialAddEdit.IsAdd = false;
                        // DateTime.Now.ToString uses the current culture's format, and the text is
                        // parsed back after OK, so both steps rely on the same culture.
                        this.frmSchedDialAddEdit.ResultDateTime = DateTime.Now.ToString();
                        this.frmSchedDialAddEdit.ResultName = drUserTable["first_name"].ToString();
                        this.frmSchedDialAddEdit.ResultDialNumber = drUserTable["desktop_phone1"].ToString();
                        this.frmSchedDialAddEdit.ResultMemo = string.Empty;
                        if (this.frmSchedDialAddEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // DateTime.Parse throws if the dialog returns text that is not a date
                            // in the current culture.
                            DateTime nDateTime = DateTime.Parse(this.frmSchedDialAddEdit.ResultDateTime);
                            // A duplicate is matched on the long date text, the long time text and
                            // the dial number. For example, a second entry for the same number at
                            // the same date and time text counts as a duplicate. .Value unwraps
                            // the adapter's nullable count.
                            int nDupCount = this.adptScheduleDial.GetDuplicatedRecordCount(nDateTime.ToLongDateString(), nDateTime.ToLongTimeString(), this.frmSchedDialAddEdit.ResultDialNumber).Value;
                            // Reports the duplicate and returns without saving.
                            if (nDupCount > 0)
                            {
                                MessageBox.Show(FormMain.multiLang.GetStringByID("frmschdial_msg_error_duplcated_record"));
                                return;
                            }
                            try
                            {
                                // The new row takes its date and time text from the parsed value,
                                // but keeps the dialog's own text in schedule_datetime.
                                WelroRio.datastore.userconfigDataSet.scheduledialRow row = this.dsScheduleDial.scheduledial.NewscheduledialRow();
                                row.schedule_date = nDateTime.ToLongDateString();
                                row.schedule_time = nDateTime.ToLongTimeString();
                                row.schedule_datetime = this.frmSchedDialAddEdit.ResultDateTime;
                                row.schedule_name = this.frmSchedDialAddEdit.ResultName;
                                row.dialnumber = this.frmSchedDialAddEdit.ResultDialNumber;
                                row.memo = this.frmSchedDialAddEdit.ResultMemo;
                                // check to fix schedule status
                                if (nDateTime < DateTime.Now)
                                {
                                    // For example, a time already past when saved is stored with
                                    // status 2, while a future time is stored with 0.
                                    row.schedule_status = 2;
                                }
                                else
                                {
                                    row.schedule_status = 0;
                                }
                                // The row is added to the local table first; Update then writes it
                                // to the database through the adapter.
                                this.dsScheduleDial.scheduledial.AddscheduledialRow(row);
                                this.adptScheduleDial.Update(this.dsScheduleDial.scheduledial);
                            }
                            catch (SqlCeException e1)
                            {
                                // Only SQL Server Compact errors are caught and shown, with the
                                // localized prefix.
                                MessageBox.Show(string.Format("{0} {1}", FormMain.multiLang.GetStringByID("frmschdial_msg_error_schdial_error"), e1.Message.ToString()));
                            }
                        }// end of if(..DialogResult.OK)
                        // The schedule table, data set and adapter are disposed once the dialog is
                        // handled.
                        this.dsScheduleDial.scheduledial.Dispose();
                        this.dsScheduleDial.Dispose();
                        this.adptScheduleDial.Dispose();
                    }
                    return;
            }
        }
        #endregion

        #region Form Close
        /**
        * @brief When [Closing Form], invoked this method.
        * @param sender: Form's object. (Sender)
        * @param e: CANCELEVENTARGS Object.
        **/
        private void FormUserInfoShared_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empties and disposes the user list as the form closes, then the icon lists, child
            // windows, cells and toolbar.
            this.rescoAdvLstUserInfo.DataRows.Clear();
            this.rescoAdvLstUserInfo.Dispose();

            // These are this form's own designer lists; FormMain's shared status lists used by the
            // cells are not touched.
            this.imgListIM.Images.Clear();
            this.imgListPhone.Images.Clear();

            this.imgListToolNormal.Images.Clear();
            this.imgListToolPress.Images.Clear();
            this.imgListToolDisabled.Images.Clear();

            // Each child window this form may have opened is disposed, and its reference is
            // dropped.
            if (this.frmLeaveNote != null)
            {
                this.frmLeaveNote.Dispose();
            }
            this.frmLeaveNote = null;

            if (this.frmSendSMS != null)
            {
                this.frmSendSMS.Dispose();
            }
            this.frmSendSMS = null;
            if (this.frmScheduelDial != null)
            {
                this.frmScheduelDial.Dispose();
            }
            this.frmScheduelDial = null;

            // Title button, status image cells, the seven button cells and the toolbar are
            // disposed one by one.
            this.rescoImgBtnTitle.Dispose();

            this.imgCellIM.Dispose();
            this.imgCellPhone.Dispose();

            this.btnCellDPhone1.Dispose();
            this.btnCellCellularPhone.Dispose();
            this.btnCellOfficePhone.Dispose();
            this.btnCellButtonEmail.Dispose();
            this.btnCellButtonDPhone2.Dispose();
            this.btnCellButtonDPhone3.Dispose();
            this.btnCellButtonHomePhone.Dispose();

            this.rescoTbTools.Dispose();
        }
        #endregion

        #region 전화걸기
        /**
        * @brief When [Selected Call button in UserInfo], invoked this method.
        * @param sender: Form's object. (Sender)
        * @param e: Cell Event Object.
        **/
        private void rescoAdvLstUserInfo_ButtonClick(object sender, Resco.Controls.AdvancedList.CellEventArgs e)
        {
            // Matches on the cell Name given in the designer ("ButtonDPhone1" and so on), not the
            // field name. Renaming a cell's Name means updating its case here too.
            switch (e.Cell.Name)
            {
                case "ButtonDPhone1":
                    // Dials only when the SIP handler allows a call and the column holds a
                    // non-null, non-empty value. Otherwise the tap does nothing.
                    if ((this.frmMainWnd.SIPHandler.IsPossibleMakeCall) &&
                        (this.dtUserInfo.Rows[0]["desktop_phone1"] != DBNull.Value) &&
                        (this.dtUserInfo.Rows[0]["desktop_phone1"].ToString().Length > 0))
                    {
                        // The (int) cast unboxes user_key, so the column must hold an Int32. The
                        // toolbar path instead parses its text.
                        this.frmMainWnd.stCurrentCallDestInfo.iUserKey = (int)this.dtUserInfo.Rows[0]["user_key"];
                        this.frmMainWnd.stCurrentCallDestInfo.strPeerName = this.dtUserInfo.Rows[0]["first_name"].ToString();
                        this.frmMainWnd.stCurrentCallDestInfo.strPhoneNumber = this.dtUserInfo.Rows[0]["desktop_phone1"].ToString().Trim();
                        this.frmMainWnd.stCurrentCallDestInfo.iIMStatus = this.IMStatusIndex;
                        this.frmMainWnd.stCurrentCallDestInfo.iPhoneStatus = this.PhoneStatusIndex;
                        // Destination details are written before FuncMakeCall, using the same
                        // trimmed number that is dialed.
                        this.frmMainWnd.FuncMakeCall(this.dtUserInfo.Rows[0]["desktop_phone1"].ToString().Trim());
                        // This window closes after the call is placed.
                        this.Close();
                    }
                    break;
                case "ButtonDPhone2":
                    if ((this.frmMainWnd.SIPHandler.IsPossibleMakeCall) &&
                        (this.dtUserInfo.Rows[0]["desktop_phone2"] != DBNull.Value) &&
                        (this.dtUserInfo.Rows[0]["desktop_phone2"].ToString().Length > 0))
                    {
                        this.frmMainWnd.stCurrentCallDestInfo.iUserKey = (int)this.dtUserInfo.Rows[0]["user_key"];
                        this.frmMainWnd.stCurrentCallDestInfo.strPeerName = this.dtUserInfo.Rows[0]["first_name"].ToString();
                        this.frmMainWnd.stCurrentCallDestInfo.strPhoneNumber = this.dtUserInfo.Rows[0]["desktop_phone2"].ToString().Trim();
                        this.frmMainWnd.stCurrentCallDestInfo.iIMStatus = this.IMStatusIndex;
                        this.frmMainWnd.stCurrentCallDestInfo.iPhoneStatus = this.PhoneStatusIndex;
                        this.frmMainWnd.FuncMakeCall(this.dtUserInfo.Rows[0]["desktop_phone2"].ToString().Trim());
                        this.Close();
                    }
                    break;
                case "ButtonDPhone3":
                    if ((this.frmMainWnd.SIPHandler.IsPossibleMakeCall) &&
                        (this.dtUserInfo.Rows[0]["desktop_phone3"] != DBNull.Value) &&
                        (this.dtUserInfo.Rows[0]["desktop_phone3"].ToString().Length > 0))
                    {
                        this.frmMainWnd.stCurrentCallDestInfo.iUserKey = (int)this.dtUserInfo.Rows[0]["user_key"];
                        this.frmMainWnd.stCurrentCallDestInfo.strPeerName = this.dtUserInfo.Rows[0]["first_name"].ToString();
                        this.frmMainWnd.stCurrentCallDestInfo.strPhoneNumber = this.dtUserInfo.Rows[0]["desktop_phone3"].ToString().Trim();
                        this.frmMainWnd.stCurrentCallDestInfo.iIMStatus = this.IMStatusIndex;
                        this.frmMainWnd.stCurrentCallDestInfo.iPhoneStatus = this.PhoneStatusIndex;
                        this.frmMainWnd.FuncMakeCall(this.dtUserInfo.Rows[0]["desktop_phone3"].ToString().Trim());
                        this.Close();
                    }
                    break;
                // The email button has no action; taps on it are ignored.
                case "ButtonEmail":
                    break;
                // The home, cellular and office cases follow the desktop phone pattern, each with
                // its own column.
                case "ButtonHomePhone":
                    if ((this.frmMainWnd.SIPHandler.IsPossibleMakeCall) &&
                        (this.dtUserInfo.Rows[0]["home_telephone"] != DBNull.Value) &&
                        (this.dtUserInfo.Rows[0]["home_telephone"].ToString().Length > 0))
                    {
                        this.frmMainWnd.stCurrentCallDestInfo.iUserKey = (int)this.dtUserInfo.Rows[0]["user_key"];
                        this.frmMainWnd.stCurrentCallDestInfo.strPeerName = this.dtUserInfo.Rows[0]["first_name"].ToString();
                        this.frmMainWnd.stCurrentCallDestInfo.strPhoneNumber = this.dtUserInfo.Rows[0]["home_telephone"].ToString().Trim();
                        this.frmMainWnd.stCurrentCallDestInfo.iIMStatus = this.IMStatusIndex;
                        this.frmMainWnd.stCurrentCallDestInfo.iPhoneStatus = this.PhoneStatusIndex;
                        this.frmMainWnd.FuncMakeCall(this.dtUserInfo.Rows[0]["home_telephone"].ToString().Trim());
                        this.Close();
                    }
                    break;
                case "ButtonCellularPhone":
                    if ((this.frmMainWnd.SIPHandler.IsPossibleMakeCall) &&
                        (this.dtUserInfo.Rows[0]["cellular_phone"] != DBNull.Value) &&
                        (this.dtUserInfo.Rows[0]["cellular_phone"].ToString().Length > 0))
                    {
                        this.frmMainWnd.stCurrentCallDestInfo.iUserKey = (int)this.dtUserInfo.Rows[0]["user_key"];
                        this.frmMainWnd.stCurrentCallDestInfo.strPeerName = this.dtUserInfo.Rows[0]["first_name"].ToString();
                        this.frmMainWnd.stCurrentCallDestInfo.strPhoneNumber = this.dtUserInfo.Rows[0]["cellular_phone"].ToString().Trim();
                        this.frmMainWnd.stCurrentCallDestInfo.iIMStatus = this.IMStatusIndex;
                        this.frmMainWnd.stCurrentCallDestInfo.iPhoneStatus = this.PhoneStatusIndex;
                        this.frmMainWnd.FuncMakeCall(this.dtUserInfo.Rows[0]["cellular_phone"].ToString().Trim());
                        this.Close();
                    }
                    break;
                case "ButtonOfficePhone":
                    if ((this.frmMainWnd.SIPHandler.IsPossibleMakeCall) &&
                        (this.dtUserInfo.Rows[0]["office_telephone"] != DBNull.Value) &&
                        (this.dtUserInfo.Rows[0]["office_telephone"].ToString().Length > 0))
                    {
                        this.frmMainWnd.stCurrentCallDestInfo.iUserKey = (int)this.dtUserInfo.Rows[0]["user_key"];
                        this.frmMainWnd.stCurrentCallDestInfo.strPeerName = this.dtUserInfo.Rows[0]["first_name"].ToString();
                        this.frmMainWnd.stCurrentCallDestInfo.strPhoneNumber = this.dtUserInfo.Rows[0]["office_telephone"].ToString().Trim();
                        this.frmMainWnd.stCurrentCallDestInfo.iIMStatus = this.IMStatusIndex;
                        this.frmMainWnd.stCurrentCallDestInfo.iPhoneStatus = this.PhoneStatusIndex;
                        this.frmMainWnd.FuncMakeCall(this.dtUserInfo.Rows[0]["office_telephone"].ToString().Trim());
                        this.Close();
                    }
                    break;
            }
        }
        #endregion
    }
}
