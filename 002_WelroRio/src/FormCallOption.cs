/*
 * Shows a dialog for per-call options: an IP bridge check box, a choice among three codec buttons
 * and a voice mail server list. Load reads the current values through FormMain.GetCallOption and
 * lists the voice mail entries taken from CallHandler.VMInfo in the constructor. SetCodecType
 * makes the codec buttons act as radio buttons. OK converts the codec number back and passes codec
 * and IP bridge to FormMain.SetCallOption. The voice mail choice is written into the stVMInfo
 * entries as soon as the combo selection changes, whichever menu item then closes the form.
 */
namespace WelroRio
{
    using Resco.Controls.AdvancedComboBox;
    using Resco.Controls.OutlookControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using WelroRio.Properties;
    using Alignment = Resco.Controls.OutlookControls.Alignment;

    public class FormCallOption : Form
    {
        private IContainer components;
        private MainMenu mainMenu1;
        private ImageButton rescoImgBtnTitle;
        private BorderPanel panelCallOptBack;
        private Label lblCodecType;
        private ImageButton rescoImgBtnIPBridgeCheck;
        private ImageButton rescoImgBtnCodec3;
        private ImageButton rescoImgBtnCodec2;
        private ImageButton rescoImgBtnCodec1;
        private BorderPanel borderPanel1;
        private Label lblSelVMNumber;
        private AdvancedComboBox rescoadvcmbVMServer;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private ImageButton rescoImgBtnSetVoiceMailDefault;
        private ItemTemplate itemTemplateVMServerDrop;
        private ItemTemplate itemTemplateVMServerSelect;
        private TextCell textCellVMServerNameDrop;
        private TextCell textCellVMServerNameSelect;
        private FormMain frmMainWnd;
        /// <summary>
        /// Voice mail entries listed by Load and flagged by the combo's selection handler; only
        /// entries with a non-empty group number get a row.
        /// </summary>
        private VoiceMailInfo[] stVMInfo;
        private bool bIsIPBridge;
        /// <summary>
        /// Form-side codec number: 0, 1 and 2 for the first, second and third button. FormMain
        /// stores the third as 4, so Load maps 4 to 2 and OK maps 2 back to 4.
        /// </summary>
        private int iCodecType;
        private string strTitle;

        public FormCallOption(FormMain frmMain)
        {
            // Title returns this empty string until it is set, even though the title button shows
            // the localized title assigned below.
            this.strTitle = "";
            this.frmMainWnd = frmMain;
            this.InitializeComponent();
            this.rescoImgBtnTitle.ImageVgaDefault = Resources.sub_bar_bg_1;
            this.rescoImgBtnTitle.BorderEnabled = false;
            this.rescoImgBtnCodec1.ImageVgaDefault = Resources.bt_radio_unselect;
            this.rescoImgBtnCodec1.ImageVgaPressed = Resources.bt_radio_select;
            this.rescoImgBtnCodec1.BorderEnabled = false;
            this.rescoImgBtnCodec2.ImageVgaDefault = Resources.bt_radio_unselect;
            this.rescoImgBtnCodec2.ImageVgaPressed = Resources.bt_radio_select;
            this.rescoImgBtnCodec2.BorderEnabled = false;
            this.rescoImgBtnCodec3.ImageVgaDefault = Resources.bt_radio_unselect;
            this.rescoImgBtnCodec3.ImageVgaPressed = Resources.bt_radio_select;
            this.rescoImgBtnCodec3.BorderEnabled = false;
            this.rescoImgBtnIPBridgeCheck.ImageVgaDefault = Resources.check_box_empty;
            this.rescoImgBtnIPBridgeCheck.ImageVgaPressed = Resources.check_box;
            this.rescoImgBtnIPBridgeCheck.BorderEnabled = false;
            this.rescoImgBtnSetVoiceMailDefault.ImageVgaDefault = Resources.check_box_empty;
            this.rescoImgBtnSetVoiceMailDefault.ImageVgaPressed = Resources.check_box;
            this.rescoImgBtnSetVoiceMailDefault.BorderEnabled = false;
            // Reads through frmMain, so the form cannot be built with a null FormMain despite the
            // null check in Load.
            this.stVMInfo = this.frmMainWnd.CallHandler.VMInfo;
            this.rescoImgBtnSetVoiceMailDefault.TextDefault = "Set the voice mail" + Environment.NewLine + "as default";
            this.rescoImgBtnTitle.Enabled = true;
            // The localized strings replace the designer's English texts; the two-line voice mail
            // text just above is likewise replaced by the last assignment here.
            this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmcall_opt_title");
            this.rescoImgBtnIPBridgeCheck.TextDefault = FormMain.multiLang.GetStringByID("frmcall_opt_field_enable_ipbridge");
            this.lblCodecType.Text = FormMain.multiLang.GetStringByID("frmcall_opt_field_codecselect");
            this.rescoImgBtnCodec1.TextDefault = FormMain.multiLang.GetStringByID("frmcall_opt_field_codecsystem");
            this.rescoImgBtnCodec2.TextDefault = FormMain.multiLang.GetStringByID("frmcall_opt_field_codecg711");
            this.rescoImgBtnCodec3.TextDefault = FormMain.multiLang.GetStringByID("frmcall_opt_field_codecg729");
            this.lblSelVMNumber.Text = FormMain.multiLang.GetStringByID("frmcall_opt_field_voicemail");
            this.rescoImgBtnSetVoiceMailDefault.TextDefault = FormMain.multiLang.GetStringByID("frmcall_opt_field_uservmasdefault");
        }

        private void FormCallOption_Closing(object sender, CancelEventArgs e)
        {
            // Items are removed from last to first so each RemoveAt index stays valid as the list
            // shrinks; the Resco controls are then disposed here, at Closing, not in Dispose.
            if (this.rescoadvcmbVMServer.Items.Count > 0)
            {
                for (int i = this.rescoadvcmbVMServer.Items.Count - 1; i >= 0; i--)
                {
                    this.rescoadvcmbVMServer.Items.RemoveAt(i);
                }
            }
            this.rescoadvcmbVMServer.Dispose();
            this.rescoImgBtnTitle.Dispose();
            this.rescoImgBtnCodec1.Dispose();
            this.rescoImgBtnCodec2.Dispose();
            this.rescoImgBtnCodec3.Dispose();
            this.rescoImgBtnIPBridgeCheck.Dispose();
            this.rescoImgBtnSetVoiceMailDefault.Dispose();
        }

        private void FormCallOption_Load(object sender, EventArgs e)
        {
            if (this.frmMainWnd != null)
            {
                bool bCodecSelected = false;
                // Fills bIsIPBridge and iCodecType through ref, overwriting anything set through
                // EnableIPBridge or CodecType before the form was shown.
                this.frmMainWnd.GetCallOption(ref this.bIsIPBridge, ref this.iCodecType, ref bCodecSelected);
                if (this.bIsIPBridge)
                {
                    this.rescoImgBtnIPBridgeCheck.Checked = true;
                }
                else
                {
                    this.rescoImgBtnIPBridgeCheck.Checked = false;
                }
                if (this.iCodecType == 0)
                {
                    this.SetCodecType(0);
                }
                else if (this.iCodecType == 1)
                {
                    this.SetCodecType(0);
                }
                else if (this.iCodecType == 4)
                {
                    // A stored 4 stands for the third button: 4 becomes 2, SetCodecType checks
                    // Codec3, and OK turns 2 back into 4.
                    this.iCodecType = 2;
                    this.SetCodecType(2);
                }
            }
            // Rows skip entries without a group number, so a row index can differ from the array
            // index; this ends as the row of the last flagged entry, or -1 when none is flagged.
            int iSelectedVm = -1;
            for (int iIndex = 0; iIndex < this.stVMInfo.Length; iIndex++)
            {
                if ((this.stVMInfo[iIndex].strGroupNumber != null) && ((this.stVMInfo[iIndex].strGroupNumber != string.Empty) && (this.stVMInfo[iIndex].strGroupNumber.Length != 0)))
                {
                    // Each row has one text cell of the form "number (type)".
                    this.rescoadvcmbVMServer.Items.Add(new ListItem(0, 0, -1, -1, null, new string[] { string.Format("{0} ({1})", this.stVMInfo[iIndex].strGroupNumber, this.stVMInfo[iIndex].strGroupType) }));
                    if (this.stVMInfo[iIndex].bIsSelected)
                    {
                        iSelectedVm = this.rescoadvcmbVMServer.Items.Count - 1;
                    }
                }
            }
            // -1 leaves the combo with no selected row.
            this.rescoadvcmbVMServer.SelectedIndex = iSelectedVm;
            // The set-as-default check box is hidden on every load, so its state is never changed
            // by the user here.
            this.rescoImgBtnSetVoiceMailDefault.Visible = false;
        }

        private void FormCallOptionCancelMenu_Click(object sender, EventArgs e)
        {
            // Only closes with Cancel; voice mail flags already changed by the combo stay changed.
            base.DialogResult = DialogResult.Cancel;
        }

        private void FormCallOptionOKMenu_Click(object sender, EventArgs e)
        {
            // Converts back to FormMain's numbering, where the third codec is 4; values 0 and 1
            // pass through unchanged.
            if (this.iCodecType == 2)
            {
                this.iCodecType = 4;
            }
            this.bIsIPBridge = this.rescoImgBtnIPBridgeCheck.Checked ? true : false;
            // Only IP bridge and codec are sent; the third argument is always false from this
            // form.
            this.frmMainWnd.SetCallOption(this.bIsIPBridge, this.iCodecType, false);
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Designer layout: BeginInit and SuspendLayout bracket the property settings, and sizes
        /// are in units for 192 DPI, scaled by AutoScaleMode.Dpi. Only the codec buttons get
        /// MouseDown handlers; the IP bridge button's Checked state is read on OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.rescoImgBtnTitle = new ImageButton();
            this.itemTemplateVMServerDrop = new ItemTemplate();
            this.textCellVMServerNameDrop = new TextCell();
            this.itemTemplateVMServerSelect = new ItemTemplate();
            this.textCellVMServerNameSelect = new TextCell();
            this.panelCallOptBack = new BorderPanel();
            this.rescoImgBtnSetVoiceMailDefault = new ImageButton();
            this.borderPanel1 = new BorderPanel();
            this.rescoadvcmbVMServer = new AdvancedComboBox();
            this.rescoImgBtnCodec3 = new ImageButton();
            this.rescoImgBtnCodec2 = new ImageButton();
            this.rescoImgBtnCodec1 = new ImageButton();
            this.lblSelVMNumber = new Label();
            this.lblCodecType = new Label();
            this.rescoImgBtnIPBridgeCheck = new ImageButton();
            this.rescoImgBtnTitle.BeginInit();
            this.panelCallOptBack.SuspendLayout();
            this.rescoImgBtnSetVoiceMailDefault.BeginInit();
            this.borderPanel1.SuspendLayout();
            this.rescoImgBtnCodec3.BeginInit();
            this.rescoImgBtnCodec2.BeginInit();
            this.rescoImgBtnCodec1.BeginInit();
            this.rescoImgBtnIPBridgeCheck.BeginInit();
            base.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            this.menuItem1.Text = "Cancel";
            this.menuItem1.Click += new EventHandler(this.FormCallOptionCancelMenu_Click);
            this.menuItem2.Text = "OK";
            this.menuItem2.Click += new EventHandler(this.FormCallOptionOKMenu_Click);
            this.rescoImgBtnTitle.BorderEnabled = true;
            this.rescoImgBtnTitle.FocusedColor = Color.Transparent;
            this.rescoImgBtnTitle.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = Color.White;
            this.rescoImgBtnTitle.ForeColorPressed = Color.White;
            this.rescoImgBtnTitle.Location = new Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new Size(0x1d8, 0x3d);
            this.rescoImgBtnTitle.TabIndex = 0;
            this.rescoImgBtnTitle.TextDefault = "Call Option";
            this.itemTemplateVMServerDrop.BackColor = Color.White;
            this.itemTemplateVMServerDrop.CellTemplates.Add(this.textCellVMServerNameDrop);
            this.itemTemplateVMServerDrop.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.itemTemplateVMServerDrop.Height = 0x36;
            this.itemTemplateVMServerDrop.Name = "TemplateVMServerDrop";
            this.textCellVMServerNameDrop.Alignment = Resco.Controls.AdvancedComboBox.Alignment.MiddleLeft;
            this.textCellVMServerNameDrop.BackColor = Color.White;
            this.textCellVMServerNameDrop.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.textCellVMServerNameDrop.Location = new Point(0, 0);
            this.textCellVMServerNameDrop.Name = "TextVMServerNameDrop";
            this.textCellVMServerNameDrop.SelectedBackColor = Color.White;
            this.textCellVMServerNameDrop.SelectedForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.textCellVMServerNameDrop.Size = new Size(-1, 0x36);
            this.textCellVMServerNameDrop.TextFont = new Font("Tahoma", 11f, FontStyle.Regular);
            this.itemTemplateVMServerSelect.BackColor = Color.White;
            this.itemTemplateVMServerSelect.CellTemplates.Add(this.textCellVMServerNameSelect);
            this.itemTemplateVMServerSelect.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.itemTemplateVMServerSelect.Height = 0x36;
            this.itemTemplateVMServerSelect.Name = "TemplateVMServerSelect";
            this.textCellVMServerNameSelect.Alignment = Resco.Controls.AdvancedComboBox.Alignment.MiddleLeft;
            this.textCellVMServerNameSelect.BackColor = Color.White;
            this.textCellVMServerNameSelect.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.textCellVMServerNameSelect.Location = new Point(0, 0);
            this.textCellVMServerNameSelect.Name = "TextVMServerNameSelect";
            this.textCellVMServerNameSelect.SelectedBackColor = Color.White;
            this.textCellVMServerNameSelect.SelectedForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.textCellVMServerNameSelect.Size = new Size(-1, 0x36);
            this.textCellVMServerNameSelect.TextFont = new Font("Tahoma", 11f, FontStyle.Regular);
            this.panelCallOptBack.BackColor = Color.FromArgb(0xf6, 0xf6, 0xf6);
            this.panelCallOptBack.BorderColor = Color.FromArgb(0x93, 0x93, 0x93);
            this.panelCallOptBack.Controls.Add(this.rescoImgBtnSetVoiceMailDefault);
            this.panelCallOptBack.Controls.Add(this.borderPanel1);
            this.panelCallOptBack.Controls.Add(this.rescoImgBtnCodec3);
            this.panelCallOptBack.Controls.Add(this.rescoImgBtnCodec2);
            this.panelCallOptBack.Controls.Add(this.rescoImgBtnCodec1);
            this.panelCallOptBack.Controls.Add(this.lblSelVMNumber);
            this.panelCallOptBack.Controls.Add(this.lblCodecType);
            this.panelCallOptBack.Controls.Add(this.rescoImgBtnIPBridgeCheck);
            this.panelCallOptBack.Location = new Point(4, 0x45);
            this.panelCallOptBack.Name = "panelCallOptBack";
            this.panelCallOptBack.Size = new Size(0x1d8, 0x26f);
            this.rescoImgBtnSetVoiceMailDefault.BorderEnabled = true;
            this.rescoImgBtnSetVoiceMailDefault.ButtonStyle = ImageButton.ButtonType.Button;
            this.rescoImgBtnSetVoiceMailDefault.FocusedColor = Color.Transparent;
            this.rescoImgBtnSetVoiceMailDefault.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.rescoImgBtnSetVoiceMailDefault.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnSetVoiceMailDefault.ForeColorPressed = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnSetVoiceMailDefault.ImageAlignment = Alignment.MiddleLeft;
            this.rescoImgBtnSetVoiceMailDefault.Location = new Point(0x33, 0x1e4);
            this.rescoImgBtnSetVoiceMailDefault.Name = "rescoImgBtnSetVoiceMailDefault";
            this.rescoImgBtnSetVoiceMailDefault.Size = new Size(0x147, 0x59);
            this.rescoImgBtnSetVoiceMailDefault.TabIndex = 5;
            this.rescoImgBtnSetVoiceMailDefault.TextAlignment = Alignment.MiddleLeft;
            this.rescoImgBtnSetVoiceMailDefault.TextDefault = "Set the Voice Mail as default";
            this.rescoImgBtnSetVoiceMailDefault.TextLocation = new Point(0x23, 0);
            this.borderPanel1.BackColor = Color.FromArgb(0xf6, 0xf6, 0xf6);
            this.borderPanel1.BorderColor = Color.FromArgb(0x93, 0x93, 0x93);
            this.borderPanel1.Controls.Add(this.rescoadvcmbVMServer);
            this.borderPanel1.Location = new Point(50, 0x193);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new Size(0x148, 0x36);
            this.rescoadvcmbVMServer.ArrowBoxWidth = 40;
            this.rescoadvcmbVMServer.BackColor = Color.White;
            this.rescoadvcmbVMServer.ListGridLines = true;
            this.rescoadvcmbVMServer.Location = new Point(1, 1);
            this.rescoadvcmbVMServer.Name = "rescoadvcmbVMServer";
            this.rescoadvcmbVMServer.ScrollbarWidth = 0x1a;
            this.rescoadvcmbVMServer.ShowScrollbar = false;
            this.rescoadvcmbVMServer.Size = new Size(0x146, 0x34);
            this.rescoadvcmbVMServer.TabIndex = 0;
            this.rescoadvcmbVMServer.Templates.Add(this.itemTemplateVMServerDrop);
            this.rescoadvcmbVMServer.Templates.Add(this.itemTemplateVMServerSelect);
            this.rescoadvcmbVMServer.TouchScrolling = true;
            this.rescoadvcmbVMServer.SelectedIndexChanged += new EventHandler(this.rescoadvcmbVMServer_SelectedIndexChanged);
            this.rescoImgBtnCodec3.BorderColor = Color.Gray;
            this.rescoImgBtnCodec3.BorderEnabled = true;
            this.rescoImgBtnCodec3.ButtonStyle = ImageButton.ButtonType.Button;
            this.rescoImgBtnCodec3.FocusedColor = Color.Transparent;
            this.rescoImgBtnCodec3.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.rescoImgBtnCodec3.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnCodec3.ForeColorPressed = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnCodec3.ImageAlignment = Alignment.MiddleRight;
            this.rescoImgBtnCodec3.Location = new Point(0x6c, 0x117);
            this.rescoImgBtnCodec3.Name = "rescoImgBtnCodec3";
            this.rescoImgBtnCodec3.Size = new Size(0xfa, 0x24);
            this.rescoImgBtnCodec3.TabIndex = 2;
            this.rescoImgBtnCodec3.TextAlignment = Alignment.MiddleRight;
            this.rescoImgBtnCodec3.TextDefault = "G.729";
            this.rescoImgBtnCodec3.TextLocation = new Point(40, -1);
            this.rescoImgBtnCodec3.MouseDown += new MouseEventHandler(this.rescoImgBtnCodec3_MouseDown);
            this.rescoImgBtnCodec2.BorderColor = Color.Gray;
            this.rescoImgBtnCodec2.BorderEnabled = true;
            this.rescoImgBtnCodec2.ButtonStyle = ImageButton.ButtonType.Button;
            this.rescoImgBtnCodec2.FocusedColor = Color.Transparent;
            this.rescoImgBtnCodec2.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.rescoImgBtnCodec2.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnCodec2.ForeColorPressed = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnCodec2.ImageAlignment = Alignment.MiddleRight;
            this.rescoImgBtnCodec2.Location = new Point(0x6c, 0xea);
            this.rescoImgBtnCodec2.Name = "rescoImgBtnCodec2";
            this.rescoImgBtnCodec2.Size = new Size(0xfa, 0x21);
            this.rescoImgBtnCodec2.TabIndex = 2;
            this.rescoImgBtnCodec2.TextAlignment = Alignment.MiddleRight;
            this.rescoImgBtnCodec2.TextDefault = "G.711";
            this.rescoImgBtnCodec2.TextLocation = new Point(40, -1);
            this.rescoImgBtnCodec2.MouseDown += new MouseEventHandler(this.rescoImgBtnCodec2_MouseDown);
            this.rescoImgBtnCodec1.BorderColor = Color.Gray;
            this.rescoImgBtnCodec1.BorderEnabled = true;
            this.rescoImgBtnCodec1.ButtonStyle = ImageButton.ButtonType.Button;
            this.rescoImgBtnCodec1.FocusedColor = Color.Transparent;
            this.rescoImgBtnCodec1.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.rescoImgBtnCodec1.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnCodec1.ForeColorPressed = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnCodec1.ImageAlignment = Alignment.MiddleRight;
            this.rescoImgBtnCodec1.Location = new Point(0x6c, 0xb9);
            this.rescoImgBtnCodec1.Name = "rescoImgBtnCodec1";
            this.rescoImgBtnCodec1.Size = new Size(0xfa, 0x24);
            this.rescoImgBtnCodec1.TabIndex = 2;
            this.rescoImgBtnCodec1.TextAlignment = Alignment.MiddleRight;
            this.rescoImgBtnCodec1.TextDefault = "System Codec";
            this.rescoImgBtnCodec1.TextLocation = new Point(40, -1);
            this.rescoImgBtnCodec1.MouseDown += new MouseEventHandler(this.rescoImgBtnCodec1_MouseDown);
            this.lblSelVMNumber.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.lblSelVMNumber.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.lblSelVMNumber.Location = new Point(50, 0x167);
            this.lblSelVMNumber.Name = "lblSelVMNumber";
            this.lblSelVMNumber.Size = new Size(0x148, 0x29);
            this.lblSelVMNumber.Text = "Voice Mail Selection";
            this.lblCodecType.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.lblCodecType.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.lblCodecType.Location = new Point(0x55, 0x80);
            this.lblCodecType.Name = "lblCodecType";
            this.lblCodecType.Size = new Size(0x147, 0x2c);
            this.lblCodecType.Text = "Codec Selection";
            this.rescoImgBtnIPBridgeCheck.BorderEnabled = true;
            this.rescoImgBtnIPBridgeCheck.ButtonStyle = ImageButton.ButtonType.Button;
            this.rescoImgBtnIPBridgeCheck.FocusedColor = Color.Transparent;
            this.rescoImgBtnIPBridgeCheck.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            this.rescoImgBtnIPBridgeCheck.ForeColor = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnIPBridgeCheck.ForeColorPressed = Color.FromArgb(0x29, 0x29, 0x29);
            this.rescoImgBtnIPBridgeCheck.ImageAlignment = Alignment.MiddleRight;
            this.rescoImgBtnIPBridgeCheck.Location = new Point(50, 0x33);
            this.rescoImgBtnIPBridgeCheck.Name = "rescoImgBtnIPBridgeCheck";
            this.rescoImgBtnIPBridgeCheck.Size = new Size(0x134, 0x21);
            this.rescoImgBtnIPBridgeCheck.TabIndex = 0;
            this.rescoImgBtnIPBridgeCheck.TextAlignment = Alignment.MiddleRight;
            this.rescoImgBtnIPBridgeCheck.TextDefault = "Enable IP Bridge";
            this.rescoImgBtnIPBridgeCheck.TextLocation = new Point(0x23, -1);
            base.AutoScaleDimensions = new SizeF(192f, 192f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            base.ClientSize = new Size(480, 0x2b8);
            base.ControlBox = false;
            base.Controls.Add(this.panelCallOptBack);
            base.Controls.Add(this.rescoImgBtnTitle);
            this.ForeColor = Color.Black;
            base.Location = new Point(0, 0x34);
            base.Menu = this.mainMenu1;
            base.MinimizeBox = false;
            base.Name = "FormCallOption";
            this.Text = "UCS Mobile Client";
            base.Load += new EventHandler(this.FormCallOption_Load);
            base.Closing += new CancelEventHandler(this.FormCallOption_Closing);
            this.rescoImgBtnTitle.EndInit();
            this.panelCallOptBack.ResumeLayout(false);
            this.rescoImgBtnSetVoiceMailDefault.EndInit();
            this.borderPanel1.ResumeLayout(false);
            this.rescoImgBtnCodec3.EndInit();
            this.rescoImgBtnCodec2.EndInit();
            this.rescoImgBtnCodec1.EndInit();
            this.rescoImgBtnIPBridgeCheck.EndInit();
            base.ResumeLayout(false);
        }

        private void rescoadvcmbVMServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iVMIndex = this.rescoadvcmbVMServer.SelectedIndex;
            // A SelectedIndex of -1 means no row, and the flags are left as they were.
            if (iVMIndex >= 0)
            {
                // Exactly one entry is flagged afterwards, the one shown on the selected row (rows
                // skip the entries with no group number).
                int iRow = -1;
                for (int iIndex = 0; iIndex < this.stVMInfo.Length; iIndex++)
                {
                    // With entries A, B (no group number) and C and row 1 chosen: A makes iRow 0
                    // and is cleared, B skips the increment because && short-circuits and is
                    // cleared, C makes iRow 1 and is flagged.
                    this.stVMInfo[iIndex].bIsSelected = !string.IsNullOrEmpty(this.stVMInfo[iIndex].strGroupNumber) && (++iRow == iVMIndex);
                }
            }
        }

        private void rescoImgBtnCodec1_MouseDown(object sender, MouseEventArgs e)
        {
            // The field is set first because SetCodecType decides from the field.
            this.iCodecType = 0;
            this.SetCodecType(this.iCodecType);
        }

        private void rescoImgBtnCodec2_MouseDown(object sender, MouseEventArgs e)
        {
            this.iCodecType = 1;
            this.SetCodecType(this.iCodecType);
        }

        private void rescoImgBtnCodec3_MouseDown(object sender, MouseEventArgs e)
        {
            this.iCodecType = 2;
            this.SetCodecType(this.iCodecType);
        }

        /// <summary>
        /// Clears all three buttons, then checks the one matching the iCodecType field (CodecType
        /// reads the same field); the argument does not pick the button. A value outside 0 to 2
        /// leaves every button unchecked.
        /// </summary>
        private void SetCodecType(int iCodecTypeVal)
        {
            this.rescoImgBtnCodec1.Checked = false;
            this.rescoImgBtnCodec2.Checked = false;
            this.rescoImgBtnCodec3.Checked = false;
            if (this.iCodecType == 0)
            {
                this.rescoImgBtnCodec1.Checked = true;
            }
            else if (this.iCodecType == 1)
            {
                this.rescoImgBtnCodec2.Checked = true;
            }
            else if (this.CodecType == 2)
            {
                this.rescoImgBtnCodec3.Checked = true;
            }
        }

        /// <summary>
        /// Releases the designer container; the Resco controls were already disposed in the Closing
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The setter keeps the check box in step with the field; OK reads the check box, not the
        /// field, to decide what is sent.
        /// </summary>
        public bool EnableIPBridge
        {
            get
            {
                return this.bIsIPBridge;
            }
            set
            {
                this.bIsIPBridge = value;
                if (this.bIsIPBridge)
                {
                    this.rescoImgBtnIPBridgeCheck.Checked = true;
                }
                else
                {
                    this.rescoImgBtnIPBridgeCheck.Checked = false;
                }
            }
        }

        /// <summary>
        /// Uses the form's numbering, 0 to 2; setting FormMain's 4 here would check no button.
        /// </summary>
        public int CodecType
        {
            get
            {
                return this.iCodecType;
            }
            set
            {
                this.iCodecType = value;
                this.SetCodecType(this.iCodecType);
            }
        }

        /// <summary>
        /// Replaces the localized title shown on the title button.
        /// </summary>
        public string Title
        {
            get
            {
                return this.strTitle;
            }
            set
            {
                this.strTitle = value;
                this.rescoImgBtnTitle.TextDefault = this.strTitle;
            }
        }
    }
}
