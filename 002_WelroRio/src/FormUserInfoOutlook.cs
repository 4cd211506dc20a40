/*
 * Shows one contact's details from a DataTable in a scrolling Resco AdvancedList, with a six-slot
 * toolbar under it and a Back menu item. The constructor refills three parallel image lists
 * (normal, pressed, disabled) in USERINFOTOOL order, assigns a tool kind to each toolbar slot
 * through the ToolNIndex setters, and replaces the designer's English field labels with strings
 * from FormMain.multiLang. Load enables only slots 4 and 5 and binds the table to the list.
 * Picking slot 4 opens a FormSMS addressed to the shown contact; the other slots do nothing.
 * Closing clears the list, image lists and toolbar, then disposes them along with any open SMS
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Resco.Controls.AdvancedList;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;

namespace WelroRio
{
    /// <summary>
    /// FormUserInfoOutlook에 대한 요약 설명입니다.
    /// </summary>
    public class FormUserInfoOutlook : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tool kinds a toolbar slot can show. Each value is also the index of its image in
        /// imgListToolNormal, imgListToolPress and imgListToolDisabled, so the order here must
        /// match the order of the Add calls in the constructor.
        /// </summary>
        public enum USERINFOTOOL
        { 
            /// <summary>
            /// Value 0, the first image in each list.
            /// </summary>
            USERINFOTOOL_IM = 0,
            USERINFOTOOL_LEAVENOTE,

            /// <summary>
            /// Value 2; LEAVENOTE takes value 1 between IM and this.
            /// </summary>
            USERINFOTOOL_FILESEND,

            /// <summary>
            /// ADD is 3 and DEL is 4; no slot is given DEL in the constructor.
            /// </summary>
            USERINFOTOOL_ADD,
            USERINFOTOOL_DEL,

            /// <summary>
            /// BLOCK is 5 and UNBLOCK is 6; only BLOCK is assigned to a slot.
            /// </summary>
            USERINFOTOOL_BLOCK,
            USERINFOTOOL_UNBLOCK,

            /// <summary>
            /// Value 7, shown in toolbar slot 4.
            /// </summary>
            USERINFOTOOL_SMS,

            /// <summary>
            /// Value 8, the last image in each list, shown in toolbar slot 5.
            /// </summary>
            USERINFOTOOL_SCHEDULEDIAL,

            /// <summary>
            /// Value 9, one past the last image. It is the starting value of every slot field, and
            /// the ToolNIndex setters skip the image update for it.
            /// </summary>
            USERINFOTOOL_END
        }

        // 상대방 정보
        private System.Data.DataTable dtUserInfo;
        /// <summary>
        /// Main window passed to the constructor; its CallHandler is handed to each FormSMS opened
        /// from the toolbar.
        /// </summary>
        private FormMain frmMainWnd;
        /// <summary>
        /// At most one SMS form is held at a time: the previous one is disposed before a new one is
        /// made, and the current one is disposed when this form closes.
        /// </summary>
        private FormSMS frmSMS;

        /// <summary>
        /// Disposed in Dispose(bool) only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        /// <summary>
        /// Holds six items in the order IM/Note, FileSend, Add/Del, Block/Unblock, SMS, Schedule
        /// Dial. Its SelectedIndex is a slot position, not a USERINFOTOOL value.
        /// </summary>
        private Resco.Controls.CommonControls.ToolbarControl rescoTbTools;
        private Resco.Controls.CommonControls.ToolbarItem tbitmIMNote;
        private Resco.Controls.CommonControls.ToolbarItem tbitmFileSend;
        private Resco.Controls.CommonControls.ToolbarItem tbitmAddDel;
        private Resco.Controls.CommonControls.ToolbarItem tbitmBlockUnblock;
        private Resco.Controls.CommonControls.ToolbarItem tbitmSMS;
        private Resco.Controls.CommonControls.ToolbarItem tbitmSchDial;
        /// <summary>
        /// After the constructor runs, this list holds nine images, one per USERINFOTOOL value from
        /// IM to SCHEDULEDIAL.
        /// </summary>
        private System.Windows.Forms.ImageList imgListToolNormal;
        /// <summary>
        /// Pressed-state images, kept in the same nine-entry order as imgListToolNormal.
        /// </summary>
        private System.Windows.Forms.ImageList imgListToolPress;
        private System.Windows.Forms.Panel panelUserInfoBody;
        /// <summary>
        /// Bound to dtUserInfo in Load. Every row uses rowTemplateMyInfo, so each data row is drawn
        /// as one full contact card.
        /// </summary>
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvLstUserInfo;

        /// <summary>
        /// Single row template 981 units tall. It stacks label cells on the left, value cells bound
        /// to table columns on the right, and image buttons beside the phone and email values.
        /// </summary>
        private Resco.Controls.AdvancedList.RowTemplate rowTemplateMyInfo;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelName;
        /// <summary>
        /// Bound to the first_name column. Its text becomes the display name of the SMS target.
        /// </summary>
        private Resco.Controls.AdvancedList.TextCell txtCellName;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelNickname;
        private Resco.Controls.AdvancedList.TextCell txtCellNickname;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelDPhone1;
        /// <summary>
        /// Bound to desktop_phone1. This number is tried first when an SMS form is opened.
        /// </summary>
        private Resco.Controls.AdvancedList.TextCell txtCellDPhone1;
        private Resco.Controls.AdvancedList.ButtonCell btnCellDPhone1;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelCellularPhone;
        /// <summary>
        /// Bound to cellular_phone. Used for SMS only when desktop phone 1 is empty after trimming.
        /// </summary>
        private Resco.Controls.AdvancedList.TextCell txtCellCellularPhone;
        private Resco.Controls.AdvancedList.ButtonCell btnCellCellularPhone;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficePhone;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficePhone;
        private Resco.Controls.AdvancedList.ButtonCell btnCellOfficePhone;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelEmail;
        private Resco.Controls.AdvancedList.TextCell txtCellEmail;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonEmail;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelDPhone2;
        private Resco.Controls.AdvancedList.TextCell txtCellDPhone2;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonDPhone2;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelDPhone3;
        private Resco.Controls.AdvancedList.TextCell txtCellDPhone3;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonDPhone3;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficeName;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficeName;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficeDepart;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficeDepart;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficeFax;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficeFax;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficeAddr;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficeAddr;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelHomePhone;
        private Resco.Controls.AdvancedList.TextCell txtCellHomePhone;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonHomePhone;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelHomeAddr;
        private Resco.Controls.AdvancedList.TextCell txtCellHomeAddr;
        private Resco.Controls.AdvancedList.SeparatorCell sepCellOUI1;
        private Resco.Controls.AdvancedList.SeparatorCell sepCellOUI2;
        private Resco.Controls.AdvancedList.SeparatorCell sepCellOUI3;
        private Resco.Controls.AdvancedList.SeparatorCell sepCellOUI4;
        /// <summary>
        /// Its Click handler closes the form. The constructor replaces its text with the localized
        /// "common_back" string.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.ImageList imgListToolDisabled;

        /// <summary>
        /// InitializeComponent must run first, because every control used below is created there.
        /// The image lists must be refilled before the ToolNIndex setters run, since those setters
        /// read images by enum index. The Enable setters called in Load in turn depend on the slot
        /// fields set here.
        /// </summary>
        public FormUserInfoOutlook(FormMain frmMain, DataTable dtUser)
        {
            //
            // Windows 폼 디자이너 지원에 필요합니다.
            //
            InitializeComponent();

            // 타이틀바 배경 세팅
            rescoImgBtnTitle.Enabled = true;
            // Gives the title bar a fixed background image and drops the border that the designer
            // turns on.
            rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;

            // 버튼셀 이미지 셋, 보더 없음
            btnCellDPhone1.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            btnCellDPhone1.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            // The designer sets BorderType.All on every button cell; each block here sets the
            // normal and pressed icons and removes that border.
            btnCellDPhone1.Border = BorderType.None;

            btnCellCellularPhone.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            btnCellCellularPhone.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            btnCellCellularPhone.Border = BorderType.None;

            btnCellOfficePhone.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            btnCellOfficePhone.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            btnCellOfficePhone.Border = BorderType.None;

            btnCellButtonEmail.ImageDefaultVGA = Properties.Resources.icon_email_search_normal;
            btnCellButtonEmail.ImagePressedVGA = Properties.Resources.icon_email_search_touch;
            btnCellButtonEmail.Border = BorderType.None;

            btnCellButtonDPhone2.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            btnCellButtonDPhone2.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            btnCellButtonDPhone2.Border = BorderType.None;

            btnCellButtonDPhone3.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            btnCellButtonDPhone3.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            btnCellButtonDPhone3.Border = BorderType.None;

            btnCellButtonHomePhone.ImageDefaultVGA = Properties.Resources.icon_call_search_normal;
            btnCellButtonHomePhone.ImagePressedVGA = Properties.Resources.icon_call_search_touch;
            btnCellButtonHomePhone.Border = BorderType.None;

            // 버튼 이미지 팩
            imgListToolNormal.Images.Clear();
            // ENUM : IM, Leave Note
            imgListToolNormal.Images.Add(Properties.Resources.icon_im_1);
            // Index 1, LEAVENOTE. The list is cleared first so the designer's images do not shift
            // these indexes.
            imgListToolNormal.Images.Add(Properties.Resources.icon_info_leave_normal_1);

            // FileSend
            imgListToolNormal.Images.Add(Properties.Resources.icon_info_file_normal_1);

            // ENUM : Add an User, Delete an User
            imgListToolNormal.Images.Add(Properties.Resources.icon_info_add_normal_1);
            // Indexes 3 and 4, ADD and DEL.
            imgListToolNormal.Images.Add(Properties.Resources.icon_info_del_normal_1);
            // ENUM : Block an User, Unblock an User
            imgListToolNormal.Images.Add(Properties.Resources.icon_info_block_normal_1);
            // Indexes 5 and 6, BLOCK and UNBLOCK, followed by 7 SMS and 8 SCHEDULEDIAL.
            imgListToolNormal.Images.Add(Properties.Resources.icon_info_unblock_normal_1);

            // SMS
            imgListToolNormal.Images.Add(Properties.Resources.icon_info_sms_normal_1);

            // Schedule Dial
            imgListToolNormal.Images.Add(Properties.Resources.icon_info_schedule_normal_1);


            // Rebuilt in exactly the same order as the normal list, so one enum value picks
            // matching images in both lists.
            imgListToolPress.Images.Clear();
            // ENUM : IM, Leave Note
            imgListToolPress.Images.Add(Properties.Resources.icon_im_press_1);
            imgListToolPress.Images.Add(Properties.Resources.icon_info_leave_press_1);

            // FileSend
            imgListToolPress.Images.Add(Properties.Resources.icon_info_file_press_1);

            // ENUM : Add an User, Delete an User
            imgListToolPress.Images.Add(Properties.Resources.icon_info_add_press_1);
            imgListToolPress.Images.Add(Properties.Resources.icon_info_del_press_1);
            // ENUM : Block an User, Unblock an User
            imgListToolPress.Images.Add(Properties.Resources.icon_info_block_press_1);
            imgListToolPress.Images.Add(Properties.Resources.icon_info_unblock_press_1);

            // SMS
            imgListToolPress.Images.Add(Properties.Resources.icon_info_sms_press_1);

            // Schedule Dial
            imgListToolPress.Images.Add(Properties.Resources.icon_info_schedule_press_1);

            // Third parallel list. The Enable setters read it to draw a slot as disabled.
            imgListToolDisabled.Images.Clear();
            // ENUM : IM, Leave Note
            imgListToolDisabled.Images.Add(Properties.Resources.icon_im_disable_1);
            imgListToolDisabled.Images.Add(Properties.Resources.icon_info_leave_disable_1);

            // FileSend
            imgListToolDisabled.Images.Add(Properties.Resources.icon_info_file_disable_1);

            // ENUM : Add an User, Delete an User
            imgListToolDisabled.Images.Add(Properties.Resources.icon_info_add_disable_1);
            imgListToolDisabled.Images.Add(Properties.Resources.icon_info_del_disable_1);
            // ENUM : Block an User, Unblock an User
            imgListToolDisabled.Images.Add(Properties.Resources.icon_info_block_disable_1);
            imgListToolDisabled.Images.Add(Properties.Resources.icon_info_unblock_disable_1);

            // SMS
            imgListToolDisabled.Images.Add(Properties.Resources.icon_info_sms_disable_1);

            // Schedule Dial
            imgListToolDisabled.Images.Add(Properties.Resources.icon_info_schedule_disable_1);
            
            // 툴바에 이미지 세팅
            // 0, 1 : IM, Leave Note
            // 2 : FileSend
            // 3, 4 : Add/Del
            // 5, 6 : Block/Unblock
            // 7 : SMS
            // 8 : SchDial
            Tool0Index = USERINFOTOOL.USERINFOTOOL_IM;
            // Slots are not filled in enum order. Slot 1 gets FILESEND (2), slot 2 ADD (3), slot 3
            // BLOCK (5), slot 4 SMS (7) and slot 5 SCHEDULEDIAL (8). For example, slot 3 shows
            // image index 5 from each list.
            Tool1Index = USERINFOTOOL.USERINFOTOOL_FILESEND;
            Tool2Index = USERINFOTOOL.USERINFOTOOL_ADD;
            Tool3Index = USERINFOTOOL.USERINFOTOOL_BLOCK;
            Tool4Index = USERINFOTOOL.USERINFOTOOL_SMS;
            Tool5Index = USERINFOTOOL.USERINFOTOOL_SCHEDULEDIAL;

            // Kept for building FormSMS; dtUserInfo becomes the list's DataSource in Load.
            frmMainWnd = frmMain;
            dtUserInfo = dtUser;
            // Overwrites the designer's constant label text with the string that
            // FormMain.multiLang returns for each ID.
            txtCellLabelDPhone1.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_dskphone1");
            txtCellLabelDPhone2.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_dskphone2");
            txtCellLabelDPhone3.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_dskphone3");
            txtCellLabelCellularPhone.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_cellphone");
            txtCellLabelEmail.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_email");
            txtCellLabelHomeAddr.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_homeaddr");
            txtCellLabelHomePhone.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_homephone");
            txtCellLabelName.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_name");
            txtCellLabelNickname.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_nickname");
            txtCellLabelOfficeAddr.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_officeaddr");
            txtCellLabelOfficeDepart.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_offcedepart");
            txtCellLabelOfficeFax.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_officefax");
            txtCellLabelOfficeName.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_officename");
            txtCellLabelOfficePhone.CellSource.ConstantData = FormMain.multiLang.GetStringByID("common_field_officephone");
            // Localized text for the Back soft-key.
            menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
        }


        #region * 속성 재정의(Getter/Setter)
        /// <summary>
        /// Backing value for Title; it starts empty until a caller sets it.
        /// </summary>
        private string strTitle = "";
        /// <summary>
        /// Setting Title also pushes the text onto the title button, so the shown title always
        /// matches the stored value.
        /// </summary>
        public string Title { get { return strTitle; } set { strTitle = value; rescoImgBtnTitle.TextDefault = strTitle; } }
        
        /// <summary>
        /// Starts at END, so no image is chosen for slot 0 until a tool kind is assigned.
        /// </summary>
        private USERINFOTOOL iTool0 = USERINFOTOOL.USERINFOTOOL_END;
        public USERINFOTOOL Tool0Index { get { return iTool0; } set {
                iTool0 = value;
                // The image lists hold indexes 0 to 8, so only values below END (9) are used as an
                // index. Assigning END still stores it but leaves the current images in place.
                if (iTool0 < USERINFOTOOL.USERINFOTOOL_END)
                {
                    // Sets only the normal and pressed images; the disabled image is applied later
                    // by Tool0Enable.
                    rescoTbTools.Items[0].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool0] as Bitmap;
                    rescoTbTools.Items[0].ImagePressedVGA = imgListToolPress.Images[(int)iTool0] as Bitmap;        
                }
            }
        }

        /// <summary>
        /// Same scheme as slot 0, for toolbar item 1.
        /// </summary>
        private USERINFOTOOL iTool1 = USERINFOTOOL.USERINFOTOOL_END;
        public USERINFOTOOL Tool1Index
        {
            get { return iTool1; }
            set
            {
                iTool1 = value;
                // Skips the image update for END, as in slot 0.
                if (iTool1 < USERINFOTOOL.USERINFOTOOL_END)
                {
                    rescoTbTools.Items[1].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool1] as Bitmap;
                    rescoTbTools.Items[1].ImagePressedVGA = imgListToolPress.Images[(int)iTool1] as Bitmap;
                }
            }
        }

        /// <summary>
        /// Slot 2 backing value, starting at END.
        /// </summary>
        private USERINFOTOOL iTool2 = USERINFOTOOL.USERINFOTOOL_END;
        public USERINFOTOOL Tool2Index
        {
            get { return iTool2; }
            set
            {
                iTool2 = value;
                // Guard against indexing the nine-image lists with END.
                if (iTool2 < USERINFOTOOL.USERINFOTOOL_END)
                {
                    rescoTbTools.Items[2].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool2] as Bitmap;
                    rescoTbTools.Items[2].ImagePressedVGA = imgListToolPress.Images[(int)iTool2] as Bitmap;
                }
            }
        }

        /// <summary>
        /// Slot 3 backing value, starting at END.
        /// </summary>
        private USERINFOTOOL iTool3 = USERINFOTOOL.USERINFOTOOL_END;
        public USERINFOTOOL Tool3Index
        {
            get { return iTool3; }
            set
            {
                iTool3 = value;
                // Guard against indexing the nine-image lists with END.
                if (iTool3 < USERINFOTOOL.USERINFOTOOL_END)
                {
                    rescoTbTools.Items[3].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool3] as Bitmap;
                    rescoTbTools.Items[3].ImagePressedVGA = imgListToolPress.Images[(int)iTool3] as Bitmap;
                }
            }
        }

        /// <summary>
        /// Slot 4 backing value; the constructor sets it to SMS.
        /// </summary>
        private USERINFOTOOL iTool4 = USERINFOTOOL.USERINFOTOOL_END;
        public USERINFOTOOL Tool4Index
        {
            get { return iTool4; }
            set
            {
                iTool4 = value;
                // Guard against indexing the nine-image lists with END.
                if (iTool4 < USERINFOTOOL.USERINFOTOOL_END)
                {
                    rescoTbTools.Items[4].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool4] as Bitmap;
                    rescoTbTools.Items[4].ImagePressedVGA = imgListToolPress.Images[(int)iTool4] as Bitmap;
                }
            }
        }

        /// <summary>
        /// Slot 5 backing value; the constructor sets it to SCHEDULEDIAL.
        /// </summary>
        private USERINFOTOOL iTool5 = USERINFOTOOL.USERINFOTOOL_END;
        public USERINFOTOOL Tool5Index
        {
            get { return iTool5; }
            set
            {
                iTool5 = value;
                // Guard against indexing the nine-image lists with END.
                if (iTool5 < USERINFOTOOL.USERINFOTOOL_END)
                {
                    rescoTbTools.Items[5].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool5] as Bitmap;
                    rescoTbTools.Items[5].ImagePressedVGA = imgListToolPress.Images[(int)iTool5] as Bitmap;
                }
            }
        }


        /// <summary>
        /// The getter reads the item's own Enabled flag. The setter swaps the item's default image
        /// between the normal and disabled lists, using iTool0 as the index without a guard, so
        /// Tool0Index must first be set below END; the constructor does this before Load. The
        /// pressed image is left unchanged.
        /// </summary>
        public bool Tool0Enable
        {
            get { return rescoTbTools.Items[0].Enabled; }
            set {
                if (true == value)
                {
                	rescoTbTools.Items[0].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool0] as Bitmap;
                }
                else
                {
                    rescoTbTools.Items[0].ImageDefaultVGA = imgListToolDisabled.Images[(int)iTool0] as Bitmap;
                }
                // The flag is set after the image, so the item holds its matching picture when it
                // is drawn.
                rescoTbTools.Items[0].Enabled = value; 
            }

        }

        /// <summary>
        /// Same as Tool0Enable, for item 1 and iTool1.
        /// </summary>
        public bool Tool1Enable
        {
            get { return rescoTbTools.Items[1].Enabled; }
            set
            {
                if (true == value)
                {
                    rescoTbTools.Items[1].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool1] as Bitmap;
                }
                else
                {
                    rescoTbTools.Items[1].ImageDefaultVGA = imgListToolDisabled.Images[(int)iTool1] as Bitmap;
                }
                rescoTbTools.Items[1].Enabled = value;
            }

        }

        /// <summary>
        /// Same as Tool0Enable, for item 2 and iTool2.
        /// </summary>
        public bool Tool2Enable
        {
            get { return rescoTbTools.Items[2].Enabled; }
            set
            {
                if (true == value)
                {
                    rescoTbTools.Items[2].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool2] as Bitmap;
                }
                else
                {
                    rescoTbTools.Items[2].ImageDefaultVGA = imgListToolDisabled.Images[(int)iTool2] as Bitmap;
                }
                rescoTbTools.Items[2].Enabled = value;
            }

        }

        /// <summary>
        /// Same as Tool0Enable, for item 3 and iTool3.
        /// </summary>
        public bool Tool3Enable
        {
            get { return rescoTbTools.Items[3].Enabled; }
            set
            {
                if (true == value)
                {
                    rescoTbTools.Items[3].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool3] as Bitmap;
                }
                else
                {
                    rescoTbTools.Items[3].ImageDefaultVGA = imgListToolDisabled.Images[(int)iTool3] as Bitmap;
                }
                rescoTbTools.Items[3].Enabled = value;
            }

        }

        /// <summary>
        /// Same as Tool0Enable, for item 4 and iTool4; Load sets this slot to true.
        /// </summary>
        public bool Tool4Enable
        {
            get { return rescoTbTools.Items[4].Enabled; }
            set
            {
                if (true == value)
                {
                    rescoTbTools.Items[4].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool4] as Bitmap;
                }
                else
                {
                    rescoTbTools.Items[4].ImageDefaultVGA = imgListToolDisabled.Images[(int)iTool4] as Bitmap;
                }
                rescoTbTools.Items[4].Enabled = value;
            }

        }

        /// <summary>
        /// Same as Tool0Enable, for item 5 and iTool5; Load sets this slot to true.
        /// </summary>
        public bool Tool5Enable
        {
            get { return rescoTbTools.Items[5].Enabled; }
            set
            {
                if (true == value)
                {
                    rescoTbTools.Items[5].ImageDefaultVGA = imgListToolNormal.Images[(int)iTool5] as Bitmap;
                }
                else
                {
                    rescoTbTools.Items[5].ImageDefaultVGA = imgListToolDisabled.Images[(int)iTool5] as Bitmap;
                }
                rescoTbTools.Items[5].Enabled = value;
            }

        }
        #endregion

        /// <summary>
        /// Greys out slots 0 to 3 and leaves SMS and Schedule Dial usable. It then removes the
        /// placeholder row that the designer adds and binds the passed table, so each table row
        /// becomes one card.
        /// </summary>
        private void FormUserInfoOutlook_Load(object sender, System.EventArgs e)
        {
            Tool0Enable = false;
            Tool1Enable = false;
            Tool2Enable = false;
            Tool3Enable = false;
            Tool4Enable = true; // SMS
            Tool5Enable = true; // Schedule Dial

            // 목록 지우고
            rescoAdvLstUserInfo.DataRows.Clear();
            
            // 폰북에서 선택한 User의 DataTable을 세팅
            rescoAdvLstUserInfo.DataSource = dtUserInfo;
            // Redraws the list after its data source changes.
            rescoAdvLstUserInfo.Update();
            // Puts the cursor back to the default arrow once the list is filled.
            Cursor.Current = Cursors.Default;
        }

        #region * 메뉴버튼 Back 클릭 시 종료
        /// <summary>
        /// Closes the form and reports OK to a caller waiting in ShowDialog.
        /// </summary>
        private void menuItemBack_Click(object sender, System.EventArgs e)
        {
            Close();
            DialogResult = DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// Runs when the toolbar selection changes and switches on the slot position. Only slot 4
        /// does anything: it builds a new SMS form addressed to this contact. Positions 0 to 3 and
        /// 5 are accepted and ignored.
        /// </summary>
        private void rescoTbTools_SelectionChanged(object sender, System.EventArgs e)
        {
            int iIndex = rescoTbTools.SelectedIndex;
            switch (iIndex)
            {
                case 0 : // IM, Leave Note
                break;
                case 1: // FileSend
                break;
                case 2: // Add/Delete an User
                break;
                case 3: // Block/Unblock an User
                break;
                case 4: // SMS
                    {
                        // Disposes any SMS form from an earlier tap before making the new one.
                        if (frmSMS != null)
                            frmSMS.Dispose();
                        frmSMS = null;
                        // The new form gets the main window and that window's CallHandler.
                        frmSMS = new FormSMS(frmMainWnd, frmMainWnd.CallHandler);
                        frmSMS.Title = "SMS";
                        // Add 3 types of target call number.
                        string strPresName, strDsk, strCell;
                        // Reads the name, desktop phone 1 and cellular cells through SelectedText
                        // and trims spaces, so a value of only spaces counts as empty.
                        strPresName = txtCellName.SelectedText.Trim();
                        strDsk = txtCellDPhone1.SelectedText.Trim();
                        strCell = txtCellCellularPhone.SelectedText.Trim();
                        // Desktop phone 1 takes precedence. If it is empty and the cellular number
                        // is not, the cellular number is used with SMSCATEGORY_SINGLE_CELLULAR. If
                        // both are empty, no target or category is set, and the form still opens.
                        if (strDsk.Length > 0)
                        {
                            frmSMS.AddTargetNumberInfo(strPresName, strDsk);
                            frmSMS.SetCategory(SMSCATEGORY.SMSCATEGORY_SINGLE_DSK);
                        }
                        else if (strCell.Length > 0)
                        {
                            frmSMS.AddTargetNumberInfo(strPresName, strCell);
                            frmSMS.SetCategory(SMSCATEGORY.SMSCATEGORY_SINGLE_CELLULAR);
                        }
                        // Stops the SMS form from taking more recipients beyond the one added
                        // here.
                        frmSMS.IsPossibleAddMoreTarget = false;
                        frmSMS.Show();        
                    }
                break;
                case 5: // Scheduled Dial
                break;
            }

        }

        /// <summary>
        /// Runs before the form closes. It empties and disposes the list, clears all three image
        /// lists, empties and disposes the toolbar, and disposes any SMS form opened from here.
        /// </summary>
        private void FormUserInfoOutlook_Closing(object sender, CancelEventArgs e)
        {
            // 종료 시 메모리 해제
            rescoAdvLstUserInfo.DataRows.Clear();

            rescoAdvLstUserInfo.Dispose();
            imgListToolNormal.Images.Clear();
            imgListToolPress.Images.Clear();
            imgListToolDisabled.Images.Clear();

            // Items are cleared only when the toolbar still holds any.
            if (rescoTbTools.Items.Count > 0)
                rescoTbTools.Items.Clear();
            rescoTbTools.Dispose();

            // The field is set to null afterwards, so a later check does not touch a disposed
            // form.
            if (frmSMS != null)
                frmSMS.Dispose();
            frmSMS = null;
        }

        #region Windows 폼 디자이너에서 생성한 코드 
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed cleanup runs only when called with disposing true; the base Form cleanup
            // runs in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserInfoOutlook));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoTbTools = new Resco.Controls.CommonControls.ToolbarControl();
            this.tbitmIMNote = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmFileSend = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmAddDel = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmBlockUnblock = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmSMS = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmSchDial = new Resco.Controls.CommonControls.ToolbarItem();
            this.imgListToolNormal = new System.Windows.Forms.ImageList();
            this.imgListToolPress = new System.Windows.Forms.ImageList();
            this.panelUserInfoBody = new System.Windows.Forms.Panel();
            this.rescoAdvLstUserInfo = new Resco.Controls.AdvancedList.AdvancedList();
            this.rowTemplateMyInfo = new Resco.Controls.AdvancedList.RowTemplate();
            this.txtCellLabelName = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellName = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelNickname = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellNickname = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelDPhone1 = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellDPhone1 = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellDPhone1 = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelCellularPhone = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellCellularPhone = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellCellularPhone = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelOfficePhone = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficePhone = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellOfficePhone = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelEmail = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellEmail = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellButtonEmail = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelDPhone2 = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellDPhone2 = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellButtonDPhone2 = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelDPhone3 = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellDPhone3 = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellButtonDPhone3 = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelOfficeName = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficeName = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelOfficeDepart = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficeDepart = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelOfficeFax = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficeFax = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelOfficeAddr = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficeAddr = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelHomePhone = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellHomePhone = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellButtonHomePhone = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelHomeAddr = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellHomeAddr = new Resco.Controls.AdvancedList.TextCell();
            this.sepCellOUI1 = new Resco.Controls.AdvancedList.SeparatorCell();
            this.sepCellOUI2 = new Resco.Controls.AdvancedList.SeparatorCell();
            this.sepCellOUI3 = new Resco.Controls.AdvancedList.SeparatorCell();
            this.sepCellOUI4 = new Resco.Controls.AdvancedList.SeparatorCell();
            this.imgListToolDisabled = new System.Windows.Forms.ImageList();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelUserInfoBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemBack);
            // 
            // menuItemBack
            // 
            this.menuItemBack.Text = "Back";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(480, 70);
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoImgBtnTitle.AutoTransparent = false;
            this.rescoImgBtnTitle.BorderEnabled = true;
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.DropDownList;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            // 
            // rescoTbTools
            // 
            this.rescoTbTools.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.rescoTbTools.EnableArrowsTransparency = false;
            this.rescoTbTools.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.rescoTbTools.Items.Add(this.tbitmIMNote);
            this.rescoTbTools.Items.Add(this.tbitmFileSend);
            this.rescoTbTools.Items.Add(this.tbitmAddDel);
            this.rescoTbTools.Items.Add(this.tbitmBlockUnblock);
            this.rescoTbTools.Items.Add(this.tbitmSMS);
            this.rescoTbTools.Items.Add(this.tbitmSchDial);
            this.rescoTbTools.Location = new System.Drawing.Point(6, 637);
            this.rescoTbTools.Name = "rescoTbTools";
            this.rescoTbTools.SelectedIndex = -1;
            this.rescoTbTools.Size = new System.Drawing.Size(468, 59);
            this.rescoTbTools.TabIndex = 10;
            this.rescoTbTools.TouchSensitivity = 1;
            this.rescoTbTools.SelectionChanged += new System.EventHandler(this.rescoTbTools_SelectionChanged);
            // 
            // tbitmIMNote
            // 
            this.tbitmIMNote.AutoTransparent = true;
            this.tbitmIMNote.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmIMNote.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmIMNote.ImageDefaultVGA")));
            this.tbitmIMNote.Name = "tbitmIMNote";
            this.tbitmIMNote.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.Stateful;
            // 
            // tbitmFileSend
            // 
            this.tbitmFileSend.AutoTransparent = true;
            this.tbitmFileSend.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmFileSend.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmFileSend.ImageDefaultVGA")));
            this.tbitmFileSend.Name = "tbitmFileSend";
            this.tbitmFileSend.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.Stateful;
            // 
            // tbitmAddDel
            // 
            this.tbitmAddDel.AutoTransparent = true;
            this.tbitmAddDel.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmAddDel.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmAddDel.ImageDefaultVGA")));
            this.tbitmAddDel.Name = "tbitmAddDel";
            this.tbitmAddDel.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.Stateful;
            // 
            // tbitmBlockUnblock
            // 
            this.tbitmBlockUnblock.AutoTransparent = true;
            this.tbitmBlockUnblock.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmBlockUnblock.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmBlockUnblock.ImageDefaultVGA")));
            this.tbitmBlockUnblock.Name = "tbitmBlockUnblock";
            this.tbitmBlockUnblock.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.Stateful;
            // 
            // tbitmSMS
            // 
            this.tbitmSMS.AutoTransparent = true;
            this.tbitmSMS.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmSMS.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmSMS.ImageDefaultVGA")));
            this.tbitmSMS.Name = "tbitmSMS";
            this.tbitmSMS.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.Stateful;
            // 
            // tbitmSchDial
            // 
            this.tbitmSchDial.AutoTransparent = true;
            this.tbitmSchDial.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmSchDial.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmSchDial.ImageDefaultVGA")));
            this.tbitmSchDial.Name = "tbitmSchDial";
            this.tbitmSchDial.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.Stateful;
            // 
            // imgListToolNormal
            // 
            this.imgListToolNormal.ImageSize = new System.Drawing.Size(78, 59);
            this.imgListToolNormal.Images.Clear();
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            // 
            // imgListToolPress
            // 
            this.imgListToolPress.ImageSize = new System.Drawing.Size(78, 59);
            this.imgListToolPress.Images.Clear();
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource15"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource16"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource17"))));
            // 
            // panelUserInfoBody
            // 
            this.panelUserInfoBody.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
            this.panelUserInfoBody.Controls.Add(this.rescoAdvLstUserInfo);
            this.panelUserInfoBody.Location = new System.Drawing.Point(4, 70);
            this.panelUserInfoBody.Name = "panelUserInfoBody";
            this.panelUserInfoBody.Size = new System.Drawing.Size(472, 563);
            // 
            // rescoAdvLstUserInfo
            // 
            this.rescoAdvLstUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoAdvLstUserInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
            this.rescoAdvLstUserInfo.DataRows.Clear();
            this.rescoAdvLstUserInfo.DataRows.Add(new Resco.Controls.AdvancedList.Row(0, 0, -1, -1, new string[] {}));
            this.rescoAdvLstUserInfo.GridColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
            this.rescoAdvLstUserInfo.GridLines = false;
            this.rescoAdvLstUserInfo.Location = new System.Drawing.Point(1, 1);
            this.rescoAdvLstUserInfo.Name = "rescoAdvLstUserInfo";
            this.rescoAdvLstUserInfo.ShowScrollbar = false;
            this.rescoAdvLstUserInfo.Size = new System.Drawing.Size(470, 561);
            this.rescoAdvLstUserInfo.TabIndex = 0;
            this.rescoAdvLstUserInfo.Templates.Add(this.rowTemplateMyInfo);
            this.rescoAdvLstUserInfo.ToolTipType = Resco.Controls.AdvancedList.ToolTipType.Disabled;
            this.rescoAdvLstUserInfo.TouchScrolling = true;
            // 
            // rowTemplateMyInfo
            // 
            this.rowTemplateMyInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelName);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellName);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelNickname);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellNickname);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelDPhone1);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellDPhone1);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellDPhone1);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelCellularPhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellCellularPhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellCellularPhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellOfficePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelEmail);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellEmail);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellButtonEmail);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelDPhone2);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellDPhone2);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellButtonDPhone2);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelDPhone3);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellDPhone3);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellButtonDPhone3);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficeName);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficeName);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficeDepart);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficeDepart);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficeFax);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficeFax);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficeAddr);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficeAddr);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelHomePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellHomePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellButtonHomePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelHomeAddr);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellHomeAddr);
            this.rowTemplateMyInfo.CellTemplates.Add(this.sepCellOUI1);
            this.rowTemplateMyInfo.CellTemplates.Add(this.sepCellOUI2);
            this.rowTemplateMyInfo.CellTemplates.Add(this.sepCellOUI3);
            this.rowTemplateMyInfo.CellTemplates.Add(this.sepCellOUI4);
            this.rowTemplateMyInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
            this.rowTemplateMyInfo.Height = 981;
            this.rowTemplateMyInfo.Name = "rowTemplateMyInfo";
            // 
            // txtCellLabelName
            // 
            this.txtCellLabelName.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelName.CellSource.ConstantData = "Name";
            this.txtCellLabelName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelName.Location = new System.Drawing.Point(17, 18);
            this.txtCellLabelName.Name = "LabelName";
            this.txtCellLabelName.Size = new System.Drawing.Size(120, 54);
            this.txtCellLabelName.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellName
            // 
            this.txtCellName.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellName.BackColor = System.Drawing.Color.White;
            this.txtCellName.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellName.CellSource.ColumnName = "first_name";
            this.txtCellName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellName.Location = new System.Drawing.Point(219, 18);
            this.txtCellName.Name = "TextName";
            this.txtCellName.Size = new System.Drawing.Size(234, 54);
            this.txtCellName.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellLabelNickname
            // 
            this.txtCellLabelNickname.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelNickname.CellSource.ConstantData = "Nickname";
            this.txtCellLabelNickname.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelNickname.Location = new System.Drawing.Point(17, 81);
            this.txtCellLabelNickname.Name = "LabelNickname";
            this.txtCellLabelNickname.Size = new System.Drawing.Size(120, 54);
            this.txtCellLabelNickname.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellNickname
            // 
            this.txtCellNickname.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellNickname.BackColor = System.Drawing.Color.White;
            this.txtCellNickname.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellNickname.CellSource.ColumnName = "nickname";
            this.txtCellNickname.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellNickname.Location = new System.Drawing.Point(219, 81);
            this.txtCellNickname.Name = "TextNickname";
            this.txtCellNickname.Size = new System.Drawing.Size(234, 54);
            this.txtCellNickname.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellLabelDPhone1
            // 
            this.txtCellLabelDPhone1.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelDPhone1.CellSource.ConstantData = "Desktop Phone 1";
            this.txtCellLabelDPhone1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelDPhone1.Location = new System.Drawing.Point(17, 163);
            this.txtCellLabelDPhone1.Name = "LabelDPhone1";
            this.txtCellLabelDPhone1.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelDPhone1.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellDPhone1
            // 
            this.txtCellDPhone1.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellDPhone1.BackColor = System.Drawing.Color.White;
            this.txtCellDPhone1.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellDPhone1.CellSource.ColumnName = "desktop_phone1";
            this.txtCellDPhone1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellDPhone1.Location = new System.Drawing.Point(219, 163);
            this.txtCellDPhone1.Name = "TextDPhone1";
            this.txtCellDPhone1.Size = new System.Drawing.Size(166, 54);
            this.txtCellDPhone1.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // btnCellDPhone1
            // 
            this.btnCellDPhone1.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.btnCellDPhone1.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellDPhone1.ImagePosition = new System.Drawing.Point(0, 0);
            this.btnCellDPhone1.Location = new System.Drawing.Point(389, 163);
            this.btnCellDPhone1.Name = "ButtonDPhone1";
            this.btnCellDPhone1.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellDPhone1.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellDPhone1.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellDPhone1.Selectable = true;
            this.btnCellDPhone1.Size = new System.Drawing.Size(66, 56);
            this.btnCellDPhone1.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // txtCellLabelCellularPhone
            // 
            this.txtCellLabelCellularPhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelCellularPhone.CellSource.ConstantData = "Cellular Phone";
            this.txtCellLabelCellularPhone.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelCellularPhone.Location = new System.Drawing.Point(17, 225);
            this.txtCellLabelCellularPhone.Name = "LabelCellularPhone";
            this.txtCellLabelCellularPhone.Size = new System.Drawing.Size(234, 54);
            this.txtCellLabelCellularPhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellCellularPhone
            // 
            this.txtCellCellularPhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellCellularPhone.BackColor = System.Drawing.Color.White;
            this.txtCellCellularPhone.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellCellularPhone.CellSource.ColumnName = "cellular_phone";
            this.txtCellCellularPhone.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellCellularPhone.Location = new System.Drawing.Point(219, 225);
            this.txtCellCellularPhone.Name = "TextCellularPhone";
            this.txtCellCellularPhone.Size = new System.Drawing.Size(166, 54);
            this.txtCellCellularPhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // btnCellCellularPhone
            // 
            this.btnCellCellularPhone.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.btnCellCellularPhone.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellCellularPhone.ImagePosition = new System.Drawing.Point(0, 0);
            this.btnCellCellularPhone.Location = new System.Drawing.Point(389, 225);
            this.btnCellCellularPhone.Name = "ButtonCellularPhone";
            this.btnCellCellularPhone.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellCellularPhone.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellCellularPhone.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellCellularPhone.Selectable = true;
            this.btnCellCellularPhone.Size = new System.Drawing.Size(66, 56);
            this.btnCellCellularPhone.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // txtCellLabelOfficePhone
            // 
            this.txtCellLabelOfficePhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelOfficePhone.CellSource.ConstantData = "Office Phone";
            this.txtCellLabelOfficePhone.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelOfficePhone.Location = new System.Drawing.Point(17, 287);
            this.txtCellLabelOfficePhone.Name = "LabelOfficePhone";
            this.txtCellLabelOfficePhone.Size = new System.Drawing.Size(234, 54);
            this.txtCellLabelOfficePhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellOfficePhone
            // 
            this.txtCellOfficePhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellOfficePhone.BackColor = System.Drawing.Color.White;
            this.txtCellOfficePhone.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellOfficePhone.CellSource.ColumnName = "office_telephone";
            this.txtCellOfficePhone.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellOfficePhone.Location = new System.Drawing.Point(219, 287);
            this.txtCellOfficePhone.Name = "TextOfficePhone";
            this.txtCellOfficePhone.Size = new System.Drawing.Size(166, 54);
            this.txtCellOfficePhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // btnCellOfficePhone
            // 
            this.btnCellOfficePhone.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.btnCellOfficePhone.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellOfficePhone.Location = new System.Drawing.Point(389, 287);
            this.btnCellOfficePhone.Name = "ButtonOfficePhone";
            this.btnCellOfficePhone.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellOfficePhone.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellOfficePhone.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellOfficePhone.Selectable = true;
            this.btnCellOfficePhone.Size = new System.Drawing.Size(66, 56);
            this.btnCellOfficePhone.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // txtCellLabelEmail
            // 
            this.txtCellLabelEmail.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelEmail.CellSource.ConstantData = "Email";
            this.txtCellLabelEmail.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelEmail.Location = new System.Drawing.Point(17, 349);
            this.txtCellLabelEmail.Name = "LabelEmail";
            this.txtCellLabelEmail.Size = new System.Drawing.Size(100, 54);
            this.txtCellLabelEmail.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellEmail
            // 
            this.txtCellEmail.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellEmail.BackColor = System.Drawing.Color.White;
            this.txtCellEmail.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellEmail.CellSource.ColumnName = "email_address1";
            this.txtCellEmail.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellEmail.Location = new System.Drawing.Point(128, 349);
            this.txtCellEmail.Name = "TextEmail";
            this.txtCellEmail.Size = new System.Drawing.Size(257, 54);
            this.txtCellEmail.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // btnCellButtonEmail
            // 
            this.btnCellButtonEmail.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.btnCellButtonEmail.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonEmail.Location = new System.Drawing.Point(389, 349);
            this.btnCellButtonEmail.Name = "ButtonEmail";
            this.btnCellButtonEmail.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonEmail.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonEmail.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellButtonEmail.Selectable = true;
            this.btnCellButtonEmail.Size = new System.Drawing.Size(66, 56);
            this.btnCellButtonEmail.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // txtCellLabelDPhone2
            // 
            this.txtCellLabelDPhone2.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelDPhone2.CellSource.ConstantData = "Desktop Phone 2";
            this.txtCellLabelDPhone2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelDPhone2.Location = new System.Drawing.Point(17, 442);
            this.txtCellLabelDPhone2.Name = "LabelDPhone2";
            this.txtCellLabelDPhone2.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelDPhone2.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellDPhone2
            // 
            this.txtCellDPhone2.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellDPhone2.BackColor = System.Drawing.Color.White;
            this.txtCellDPhone2.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellDPhone2.CellSource.ColumnName = "desktop_phone2";
            this.txtCellDPhone2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellDPhone2.Location = new System.Drawing.Point(219, 442);
            this.txtCellDPhone2.Name = "TextDPhone2";
            this.txtCellDPhone2.Size = new System.Drawing.Size(166, 54);
            this.txtCellDPhone2.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // btnCellButtonDPhone2
            // 
            this.btnCellButtonDPhone2.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.btnCellButtonDPhone2.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone2.Location = new System.Drawing.Point(389, 442);
            this.btnCellButtonDPhone2.Name = "ButtonDPhone2";
            this.btnCellButtonDPhone2.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone2.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone2.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone2.Selectable = true;
            this.btnCellButtonDPhone2.Size = new System.Drawing.Size(66, 56);
            this.btnCellButtonDPhone2.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // txtCellLabelDPhone3
            // 
            this.txtCellLabelDPhone3.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelDPhone3.CellSource.ConstantData = "Desktop Phone 3";
            this.txtCellLabelDPhone3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelDPhone3.Location = new System.Drawing.Point(17, 504);
            this.txtCellLabelDPhone3.Name = "LabelDPhone3";
            this.txtCellLabelDPhone3.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelDPhone3.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellDPhone3
            // 
            this.txtCellDPhone3.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellDPhone3.BackColor = System.Drawing.Color.White;
            this.txtCellDPhone3.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellDPhone3.CellSource.ColumnName = "desktop_phone3";
            this.txtCellDPhone3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellDPhone3.Location = new System.Drawing.Point(219, 504);
            this.txtCellDPhone3.Name = "TextDPhone3";
            this.txtCellDPhone3.Size = new System.Drawing.Size(166, 54);
            this.txtCellDPhone3.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // btnCellButtonDPhone3
            // 
            this.btnCellButtonDPhone3.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.btnCellButtonDPhone3.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone3.Location = new System.Drawing.Point(389, 504);
            this.btnCellButtonDPhone3.Name = "ButtonDPhone3";
            this.btnCellButtonDPhone3.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone3.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone3.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone3.Selectable = true;
            this.btnCellButtonDPhone3.Size = new System.Drawing.Size(66, 56);
            this.btnCellButtonDPhone3.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // txtCellLabelOfficeName
            // 
            this.txtCellLabelOfficeName.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelOfficeName.CellSource.ConstantData = "Office Name";
            this.txtCellLabelOfficeName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelOfficeName.Location = new System.Drawing.Point(17, 566);
            this.txtCellLabelOfficeName.Name = "LabelOfficeName";
            this.txtCellLabelOfficeName.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelOfficeName.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellOfficeName
            // 
            this.txtCellOfficeName.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellOfficeName.BackColor = System.Drawing.Color.White;
            this.txtCellOfficeName.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellOfficeName.CellSource.ColumnName = "office_name";
            this.txtCellOfficeName.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellOfficeName.Location = new System.Drawing.Point(219, 566);
            this.txtCellOfficeName.Name = "TextOfficeName";
            this.txtCellOfficeName.Size = new System.Drawing.Size(234, 54);
            this.txtCellOfficeName.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellLabelOfficeDepart
            // 
            this.txtCellLabelOfficeDepart.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelOfficeDepart.CellSource.ConstantData = "Office Depart.";
            this.txtCellLabelOfficeDepart.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelOfficeDepart.Location = new System.Drawing.Point(17, 628);
            this.txtCellLabelOfficeDepart.Name = "LabelOfficeDepart";
            this.txtCellLabelOfficeDepart.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelOfficeDepart.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellOfficeDepart
            // 
            this.txtCellOfficeDepart.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellOfficeDepart.BackColor = System.Drawing.Color.White;
            this.txtCellOfficeDepart.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellOfficeDepart.CellSource.ColumnName = "office_department";
            this.txtCellOfficeDepart.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellOfficeDepart.Location = new System.Drawing.Point(219, 628);
            this.txtCellOfficeDepart.Name = "TextOfficeDepart";
            this.txtCellOfficeDepart.Size = new System.Drawing.Size(234, 54);
            this.txtCellOfficeDepart.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellLabelOfficeFax
            // 
            this.txtCellLabelOfficeFax.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelOfficeFax.CellSource.ConstantData = "Office Fax";
            this.txtCellLabelOfficeFax.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelOfficeFax.Location = new System.Drawing.Point(17, 690);
            this.txtCellLabelOfficeFax.Name = "LabelOfficeFax";
            this.txtCellLabelOfficeFax.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelOfficeFax.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellOfficeFax
            // 
            this.txtCellOfficeFax.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellOfficeFax.BackColor = System.Drawing.Color.White;
            this.txtCellOfficeFax.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellOfficeFax.CellSource.ColumnName = "office_fax";
            this.txtCellOfficeFax.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellOfficeFax.Location = new System.Drawing.Point(219, 690);
            this.txtCellOfficeFax.Name = "TextOfficeFax";
            this.txtCellOfficeFax.Size = new System.Drawing.Size(234, 54);
            this.txtCellOfficeFax.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellLabelOfficeAddr
            // 
            this.txtCellLabelOfficeAddr.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelOfficeAddr.CellSource.ConstantData = "Office Addr.";
            this.txtCellLabelOfficeAddr.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelOfficeAddr.Location = new System.Drawing.Point(17, 752);
            this.txtCellLabelOfficeAddr.Name = "LabelOfficeAddr";
            this.txtCellLabelOfficeAddr.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelOfficeAddr.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellOfficeAddr
            // 
            this.txtCellOfficeAddr.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellOfficeAddr.BackColor = System.Drawing.Color.White;
            this.txtCellOfficeAddr.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellOfficeAddr.CellSource.ColumnName = "office_address";
            this.txtCellOfficeAddr.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellOfficeAddr.Location = new System.Drawing.Point(219, 752);
            this.txtCellOfficeAddr.Name = "TextOfficeAddr";
            this.txtCellOfficeAddr.Size = new System.Drawing.Size(234, 54);
            this.txtCellOfficeAddr.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellLabelHomePhone
            // 
            this.txtCellLabelHomePhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelHomePhone.CellSource.ConstantData = "Home Phone";
            this.txtCellLabelHomePhone.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelHomePhone.Location = new System.Drawing.Point(17, 845);
            this.txtCellLabelHomePhone.Name = "LabelHomePhone";
            this.txtCellLabelHomePhone.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelHomePhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellHomePhone
            // 
            this.txtCellHomePhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellHomePhone.BackColor = System.Drawing.Color.White;
            this.txtCellHomePhone.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellHomePhone.CellSource.ColumnName = "home_telephone";
            this.txtCellHomePhone.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellHomePhone.Location = new System.Drawing.Point(219, 845);
            this.txtCellHomePhone.Name = "TextHomePhone";
            this.txtCellHomePhone.Size = new System.Drawing.Size(166, 54);
            this.txtCellHomePhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // btnCellButtonHomePhone
            // 
            this.btnCellButtonHomePhone.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.btnCellButtonHomePhone.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonHomePhone.Location = new System.Drawing.Point(389, 845);
            this.btnCellButtonHomePhone.Name = "ButtonHomePhone";
            this.btnCellButtonHomePhone.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonHomePhone.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonHomePhone.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellButtonHomePhone.Selectable = true;
            this.btnCellButtonHomePhone.Size = new System.Drawing.Size(66, 56);
            this.btnCellButtonHomePhone.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // txtCellLabelHomeAddr
            // 
            this.txtCellLabelHomeAddr.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellLabelHomeAddr.CellSource.ConstantData = "Home Addr.";
            this.txtCellLabelHomeAddr.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtCellLabelHomeAddr.Location = new System.Drawing.Point(17, 907);
            this.txtCellLabelHomeAddr.Name = "LabelHomeAddr";
            this.txtCellLabelHomeAddr.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelHomeAddr.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellHomeAddr
            // 
            this.txtCellHomeAddr.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.txtCellHomeAddr.BackColor = System.Drawing.Color.White;
            this.txtCellHomeAddr.Border = Resco.Controls.AdvancedList.BorderType.All;
            this.txtCellHomeAddr.CellSource.ColumnName = "home_address";
            this.txtCellHomeAddr.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
            this.txtCellHomeAddr.Location = new System.Drawing.Point(219, 907);
            this.txtCellHomeAddr.Name = "TextHomeAddr";
            this.txtCellHomeAddr.Size = new System.Drawing.Size(234, 54);
            this.txtCellHomeAddr.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // sepCellOUI1
            // 
            this.sepCellOUI1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.sepCellOUI1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.sepCellOUI1.Location = new System.Drawing.Point(2, 144);
            this.sepCellOUI1.Name = "OUISeparator1";
            this.sepCellOUI1.Size = new System.Drawing.Size(466, 1);
            // 
            // sepCellOUI2
            // 
            this.sepCellOUI2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.sepCellOUI2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.sepCellOUI2.Location = new System.Drawing.Point(2, 423);
            this.sepCellOUI2.Name = "OUISeparator2";
            this.sepCellOUI2.Size = new System.Drawing.Size(466, 1);
            // 
            // sepCellOUI3
            // 
            this.sepCellOUI3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.sepCellOUI3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.sepCellOUI3.Location = new System.Drawing.Point(2, 826);
            this.sepCellOUI3.Name = "OUISeparator3";
            this.sepCellOUI3.Size = new System.Drawing.Size(466, 1);
            // 
            // sepCellOUI4
            // 
            this.sepCellOUI4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.sepCellOUI4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.sepCellOUI4.Location = new System.Drawing.Point(2, 981);
            this.sepCellOUI4.Name = "OUISeparator4";
            this.sepCellOUI4.Size = new System.Drawing.Size(466, 1);
            // 
            // imgListToolDisabled
            // 
            this.imgListToolDisabled.ImageSize = new System.Drawing.Size(78, 59);
            this.imgListToolDisabled.Images.Clear();
            this.imgListToolDisabled.Images.Add(((System.Drawing.Image)(resources.GetObject("resource18"))));
            this.imgListToolDisabled.Images.Add(((System.Drawing.Image)(resources.GetObject("resource19"))));
            this.imgListToolDisabled.Images.Add(((System.Drawing.Image)(resources.GetObject("resource20"))));
            this.imgListToolDisabled.Images.Add(((System.Drawing.Image)(resources.GetObject("resource21"))));
            this.imgListToolDisabled.Images.Add(((System.Drawing.Image)(resources.GetObject("resource22"))));
            this.imgListToolDisabled.Images.Add(((System.Drawing.Image)(resources.GetObject("resource23"))));
            this.imgListToolDisabled.Images.Add(((System.Drawing.Image)(resources.GetObject("resource24"))));
            this.imgListToolDisabled.Images.Add(((System.Drawing.Image)(resources.GetObject("resource25"))));
            this.imgListToolDisabled.Images.Add(((System.Drawing.Image)(resources.GetObject("resource26"))));
            // 
            // FormUserInfoOutlook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelUserInfoBody);
            this.Controls.Add(this.rescoTbTools);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "FormUserInfoOutlook";
            this.Text = "UCS - User Info";
            this.Load += new System.EventHandler(this.FormUserInfoOutlook_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormUserInfoOutlook_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelUserInfoBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
