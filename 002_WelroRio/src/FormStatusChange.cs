/*
 * A status screen that shows the user's IM presence and phone status and lets the user change
 * them. Each status lives in two numberings: the DISPLAY enums (the status value, also used as an
 * image and string index) and the SELECT enums (positions in the combo boxes), with four Return*
 * methods converting between them. A caller assigns IMStatusIndex and PhoneStatusIndex, which
 * update the icon, label text, combo selection and whether the combo is enabled. Combo events send
 * presence, DND or forwarding requests through the UCClientHandler and RensafenDllHandler passed
 * to the constructor. OpenFwdSettingForm runs a modal FormForwardSetting and keeps its chosen
 * level in iFwdSetLv1, which SendICRUserFwdReq later turns into the two forwarding flags it sends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Resco.Controls.AdvancedList;
using Resco.Controls.AdvancedComboBox;

namespace WelroRio
{
	/// <summary>
	/// Summary description for FormStatusChange.
	/// </summary>
	public class FormStatusChange : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Panel panelBody1;
		private System.Windows.Forms.Panel panelBody2;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblLabel;
		private Resco.Controls.OutlookControls.ImageButton imgButtonIMStatus;
		private Resco.Controls.OutlookControls.ImageButton imgButtonPhoneStatus;
		private Resco.Controls.AdvancedComboBox.ItemTemplate itmTemplateSelected;
		private Resco.Controls.AdvancedComboBox.TextCell textCell1;
		private Resco.Controls.AdvancedComboBox.ItemTemplate itemTemplate1;
		private Resco.Controls.AdvancedComboBox.TextCell txtCellIMDropped;
		private Resco.Controls.AdvancedComboBox.ImageCell imgCellIMDropped;
		private Resco.Controls.AdvancedComboBox.AdvancedComboBox rescoadvcmbIMStatusSel;
		private Resco.Controls.AdvancedComboBox.ItemTemplate itemTemplateIMDropped;
		private Resco.Controls.AdvancedComboBox.TextCell cellTextIMDropped;
		private Resco.Controls.AdvancedComboBox.ImageCell cellImgIMDropped;
		private Resco.Controls.AdvancedComboBox.ItemTemplate itemTemplateIMSelected;
		private Resco.Controls.AdvancedComboBox.TextCell textCellTextIMSelected;
		private System.Windows.Forms.MenuItem menuItemBack;
		private Resco.Controls.AdvancedComboBox.AdvancedComboBox rescoadvcmbPhoneStatusSel;
		private Resco.Controls.AdvancedComboBox.ItemTemplate itemTemplatePhoneDropped;
		private Resco.Controls.AdvancedComboBox.TextCell textPhoneDropped;
		private Resco.Controls.AdvancedComboBox.ImageCell imagePhoneDropped;
		private Resco.Controls.AdvancedComboBox.ItemTemplate itemTemplatePhoneSelected;
		private Resco.Controls.AdvancedComboBox.TextCell textPhoneSelected;

		/// <summary>
		/// These public fields back the Title, Label and Description properties; writing a field
		/// directly changes no control.
		/// </summary>
		public string strTitle = "";
		public string strLabel = "";
		public string strDescription = "";

		/// <summary>
		/// Holds an IMSTATUSDISPLAY value; assigning this field directly skips the icon, label and
		/// combo updates that IMStatusIndex performs.
		/// </summary>
		public int iIMStatusIndex = 0;										// IM presence index
		public int iPhoneStatusIndex = 0;									// phone presence index

		private Panel panelTitle;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
		private ImageList imgListIMStatusSelectable;
        private ImageList imgListPhoneStatusSelectable;
		private Label lblIMStatus;
		private Label lblPhoneStatus;

		/// <summary>
		/// Each value doubles as an index into imgListIMStatusSelectable and
		/// FormMain.strIMStatusString; END is the count, 4.
		/// </summary>
		public enum IMSTATUSDISPLAY : int									// index of Corresponding IM status string
		{
			IMSTATUSSEL_OFFLINE = 0, 
			IMSTATUSDIS_ONLINE = 1,
			IMSTATUSDIS_BUSY,
			IMSTATUSDIS_AWAY,

			IMSTATUSDIS_END
		}

		/// <summary>
		/// The order must match the order in which the constructor adds items to the IM combo.
		/// </summary>
		public enum IMSTATUSSELECT : int									// index of IM combobox
		{
			IMSTATUSSEL_ONLINE = 0, 
			IMSTATUSSEL_BUSY,
			IMSTATUSSEL_AWAY,
    
			IMSTATUSSEL_END
		}

		/// <summary>
		/// Same signature as OpenFwdSettingForm, so Invoke can re-enter that method on the form's
		/// thread.
		/// </summary>
		public delegate void OnOpenFwdSettingForm(ushort usResult, int iFwdCondition, int iDestType, int iPeerKey, string strDestNumber, string strPeerName, string strDestDPhone1);

		/// <summary>
		/// Each value indexes imgListPhoneStatusSelectable and FormMain.strPhoneStatusString;
		/// UNAVAILABLE and BUSY have no combo position.
		/// </summary>
		public enum PHONESTATUSDISPLAY : int								// index of Corresponding phone status string
		{
			PHONESTATUSDIS_UNAVAILABLE = 0, 
			PHONESTATUSDIS_IDLE = 1, 
			PHONESTATUSDIS_DND = 2, 
			PHONESTATUSDIS_BUSY = 3,
			PHONESTATUSDIS_FWD = 4,
    
			PHONESTATUSDIS_END
		}

		/// <summary>
		/// The order must match the phone combo items added in the constructor.
		/// </summary>
		public enum PHONESTATUSSELECT : int									// index of phone status in ComboBox contol
		{
			PHONESTATUSSEL_IDLE = 0,
			PHONESTATUSSEL_DND, 
			PHONESTATUSSEL_FWD, 
 
			PHONESTATUSSEL_END
		}
		
		/// <summary>
		/// Sized by the DISPLAY count but indexed by SELECT position; the constructor fills only
		/// slots 0 to 2.
		/// </summary>
		private string[] strIMStatusDesc = new string[(int)IMSTATUSDISPLAY.IMSTATUSDIS_END];							// IM presence string
		private string[] strPhoneStatusDesc = new string[(int)PHONESTATUSDISPLAY.PHONESTATUSDIS_END];					// phone presence string

		FormMain frmMainWnd;
		private UCClientHandler welroRioHandler;
		private RensafenDllHandler ucsmPhoneHandler;

		/// <summary>
		/// Forwarding level, -1 until set; SendICRUserFwdReq maps 0, 1 and 2 to flag pairs.
		/// </summary>
		int iFwdSetLv1 = -1;

		private FormForwardSetting frmFwdSetting;

		#region Windows.Forms Designer generated code

		protected override void Dispose( bool disposing )
		{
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
		/// Each combo gets two templates: template 0 draws dropped rows as text plus an icon, and
		/// template 1, used for the closed box, shows the constant text "Change". Only the phone
		/// combo's CellClick is wired here; the IM combo's SelectedIndexChanged is attached in the
		/// Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemBack = new System.Windows.Forms.MenuItem();
			this.panelBody1 = new System.Windows.Forms.Panel();
			this.panelBody2 = new System.Windows.Forms.Panel();
			this.lblPhoneStatus = new System.Windows.Forms.Label();
			this.lblIMStatus = new System.Windows.Forms.Label();
			this.rescoadvcmbPhoneStatusSel = new Resco.Controls.AdvancedComboBox.AdvancedComboBox();
			this.itemTemplatePhoneDropped = new Resco.Controls.AdvancedComboBox.ItemTemplate();
			this.textPhoneDropped = new Resco.Controls.AdvancedComboBox.TextCell();
			this.imagePhoneDropped = new Resco.Controls.AdvancedComboBox.ImageCell();
			this.itemTemplatePhoneSelected = new Resco.Controls.AdvancedComboBox.ItemTemplate();
			this.textPhoneSelected = new Resco.Controls.AdvancedComboBox.TextCell();
			this.rescoadvcmbIMStatusSel = new Resco.Controls.AdvancedComboBox.AdvancedComboBox();
			this.itemTemplateIMDropped = new Resco.Controls.AdvancedComboBox.ItemTemplate();
			this.cellTextIMDropped = new Resco.Controls.AdvancedComboBox.TextCell();
			this.cellImgIMDropped = new Resco.Controls.AdvancedComboBox.ImageCell();
			this.itemTemplateIMSelected = new Resco.Controls.AdvancedComboBox.ItemTemplate();
			this.textCellTextIMSelected = new Resco.Controls.AdvancedComboBox.TextCell();
			this.imgButtonPhoneStatus = new Resco.Controls.OutlookControls.ImageButton();
			this.imgButtonIMStatus = new Resco.Controls.OutlookControls.ImageButton();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblLabel = new System.Windows.Forms.Label();
			this.itmTemplateSelected = new Resco.Controls.AdvancedComboBox.ItemTemplate();
			this.textCell1 = new Resco.Controls.AdvancedComboBox.TextCell();
			this.itemTemplate1 = new Resco.Controls.AdvancedComboBox.ItemTemplate();
			this.txtCellIMDropped = new Resco.Controls.AdvancedComboBox.TextCell();
			this.imgCellIMDropped = new Resco.Controls.AdvancedComboBox.ImageCell();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
			this.imgListIMStatusSelectable = new System.Windows.Forms.ImageList();
			this.imgListPhoneStatusSelectable = new System.Windows.Forms.ImageList();
			this.panelBody1.SuspendLayout();
			this.panelBody2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgButtonPhoneStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgButtonIMStatus)).BeginInit();
			this.panelTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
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
			// panelBody1
			// 
			this.panelBody1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panelBody1.AutoScroll = true;
			this.panelBody1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
			this.panelBody1.Controls.Add(this.panelBody2);
			this.panelBody1.Location = new System.Drawing.Point(4, 71);
			this.panelBody1.Name = "panelBody1";
			this.panelBody1.Size = new System.Drawing.Size(472, 622);
			// 
			// panelBody2
			// 
			this.panelBody2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelBody2.AutoScroll = true;
			this.panelBody2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.panelBody2.Controls.Add(this.lblPhoneStatus);
			this.panelBody2.Controls.Add(this.lblIMStatus);
			this.panelBody2.Controls.Add(this.rescoadvcmbPhoneStatusSel);
			this.panelBody2.Controls.Add(this.rescoadvcmbIMStatusSel);
			this.panelBody2.Controls.Add(this.imgButtonPhoneStatus);
			this.panelBody2.Controls.Add(this.imgButtonIMStatus);
			this.panelBody2.Controls.Add(this.lblDescription);
			this.panelBody2.Controls.Add(this.lblLabel);
			this.panelBody2.Location = new System.Drawing.Point(1, 1);
			this.panelBody2.Name = "panelBody2";
			this.panelBody2.Size = new System.Drawing.Size(470, 620);
			// 
			// lblPhoneStatus
			// 
			this.lblPhoneStatus.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblPhoneStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.lblPhoneStatus.Location = new System.Drawing.Point(291, 76);
			this.lblPhoneStatus.Name = "lblPhoneStatus";
			this.lblPhoneStatus.Size = new System.Drawing.Size(164, 38);
			this.lblPhoneStatus.Text = "Label";
			// 
			// lblIMStatus
			// 
			this.lblIMStatus.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblIMStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.lblIMStatus.Location = new System.Drawing.Point(65, 76);
			this.lblIMStatus.Name = "lblIMStatus";
			this.lblIMStatus.Size = new System.Drawing.Size(164, 38);
			this.lblIMStatus.Text = "Label";
			// 
			// rescoadvcmbPhoneStatusSel
			// 
			this.rescoadvcmbPhoneStatusSel.ArrowBoxWidth = 30;
			this.rescoadvcmbPhoneStatusSel.BackColor = System.Drawing.Color.White;
			this.rescoadvcmbPhoneStatusSel.ListGridLines = true;
			this.rescoadvcmbPhoneStatusSel.Location = new System.Drawing.Point(291, 134);
			this.rescoadvcmbPhoneStatusSel.Name = "rescoadvcmbPhoneStatusSel";
			this.rescoadvcmbPhoneStatusSel.SelectedTemplateIndex = 1;
			this.rescoadvcmbPhoneStatusSel.ShowScrollbar = false;
			this.rescoadvcmbPhoneStatusSel.Size = new System.Drawing.Size(164, 54);
			this.rescoadvcmbPhoneStatusSel.TabIndex = 12;
			this.rescoadvcmbPhoneStatusSel.Templates.Add(this.itemTemplatePhoneDropped);
			this.rescoadvcmbPhoneStatusSel.Templates.Add(this.itemTemplatePhoneSelected);
			this.rescoadvcmbPhoneStatusSel.TextBoxTemplateIndex = 1;
			this.rescoadvcmbPhoneStatusSel.TouchScrolling = true;
			this.rescoadvcmbPhoneStatusSel.CellClick += new Resco.Controls.AdvancedComboBox.CellEventHandler(this.rescoadvcmbPhoneStatusSel_CellClick);
			// 
			// itemTemplatePhoneDropped
			// 
			this.itemTemplatePhoneDropped.BackColor = System.Drawing.Color.White;
			this.itemTemplatePhoneDropped.CellTemplates.Add(this.textPhoneDropped);
			this.itemTemplatePhoneDropped.CellTemplates.Add(this.imagePhoneDropped);
			this.itemTemplatePhoneDropped.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.itemTemplatePhoneDropped.Height = 54;
			this.itemTemplatePhoneDropped.Name = "TemplatePhoneDropped";
			// 
			// textPhoneDropped
			// 
			this.textPhoneDropped.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Center;
			this.textPhoneDropped.BackColor = System.Drawing.Color.White;
			this.textPhoneDropped.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.textPhoneDropped.Location = new System.Drawing.Point(0, 0);
			this.textPhoneDropped.Name = "TextPhoneDropped";
			this.textPhoneDropped.SelectedBackColor = System.Drawing.Color.White;
			this.textPhoneDropped.SelectedForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.textPhoneDropped.Size = new System.Drawing.Size(115, 54);
			this.textPhoneDropped.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			// 
			// imagePhoneDropped
			// 
			this.imagePhoneDropped.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Right;
			this.imagePhoneDropped.Location = new System.Drawing.Point(115, 0);
			this.imagePhoneDropped.Name = "ImgPhoneDropped";
			this.imagePhoneDropped.Size = new System.Drawing.Size(-1, 54);
			this.imagePhoneDropped.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// itemTemplatePhoneSelected
			// 
			this.itemTemplatePhoneSelected.BackColor = System.Drawing.Color.White;
			this.itemTemplatePhoneSelected.CellTemplates.Add(this.textPhoneSelected);
			this.itemTemplatePhoneSelected.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.itemTemplatePhoneSelected.Height = 54;
			this.itemTemplatePhoneSelected.Name = "TemplatePhoneSelected";
			// 
			// textPhoneSelected
			// 
			this.textPhoneSelected.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Center;
			this.textPhoneSelected.BackColor = System.Drawing.Color.White;
			this.textPhoneSelected.CellSource.ConstantData = "Change";
			this.textPhoneSelected.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.textPhoneSelected.Location = new System.Drawing.Point(5, 0);
			this.textPhoneSelected.Name = "CellTextPhoneSelected";
			this.textPhoneSelected.Size = new System.Drawing.Size(-1, 54);
			this.textPhoneSelected.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			// 
			// rescoadvcmbIMStatusSel
			// 
			this.rescoadvcmbIMStatusSel.ArrowBoxWidth = 30;
			this.rescoadvcmbIMStatusSel.BackColor = System.Drawing.Color.White;
			this.rescoadvcmbIMStatusSel.ListGridLines = true;
			this.rescoadvcmbIMStatusSel.Location = new System.Drawing.Point(65, 134);
			this.rescoadvcmbIMStatusSel.Name = "rescoadvcmbIMStatusSel";
			this.rescoadvcmbIMStatusSel.SelectedTemplateIndex = 1;
			this.rescoadvcmbIMStatusSel.ShowScrollbar = false;
			this.rescoadvcmbIMStatusSel.Size = new System.Drawing.Size(164, 54);
			this.rescoadvcmbIMStatusSel.TabIndex = 9;
			this.rescoadvcmbIMStatusSel.Templates.Add(this.itemTemplateIMDropped);
			this.rescoadvcmbIMStatusSel.Templates.Add(this.itemTemplateIMSelected);
			this.rescoadvcmbIMStatusSel.TextBoxTemplateIndex = 1;
			this.rescoadvcmbIMStatusSel.TouchScrolling = true;
			// 
			// itemTemplateIMDropped
			// 
			this.itemTemplateIMDropped.BackColor = System.Drawing.Color.White;
			this.itemTemplateIMDropped.CellTemplates.Add(this.cellTextIMDropped);
			this.itemTemplateIMDropped.CellTemplates.Add(this.cellImgIMDropped);
			this.itemTemplateIMDropped.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.itemTemplateIMDropped.Height = 54;
			this.itemTemplateIMDropped.Name = "TemplateIMDropped";
			// 
			// cellTextIMDropped
			// 
			this.cellTextIMDropped.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Center;
			this.cellTextIMDropped.BackColor = System.Drawing.Color.White;
			this.cellTextIMDropped.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.cellTextIMDropped.Location = new System.Drawing.Point(0, 0);
			this.cellTextIMDropped.Name = "TextIMDropped";
			this.cellTextIMDropped.SelectedBackColor = System.Drawing.Color.White;
			this.cellTextIMDropped.SelectedForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.cellTextIMDropped.Size = new System.Drawing.Size(115, 54);
			this.cellTextIMDropped.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			// 
			// cellImgIMDropped
			// 
			this.cellImgIMDropped.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Right;
			this.cellImgIMDropped.Location = new System.Drawing.Point(115, 0);
			this.cellImgIMDropped.Name = "ImgIMDropped";
			this.cellImgIMDropped.Size = new System.Drawing.Size(-1, 54);
			this.cellImgIMDropped.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// itemTemplateIMSelected
			// 
			this.itemTemplateIMSelected.BackColor = System.Drawing.Color.White;
			this.itemTemplateIMSelected.CellTemplates.Add(this.textCellTextIMSelected);
			this.itemTemplateIMSelected.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.itemTemplateIMSelected.Height = 54;
			this.itemTemplateIMSelected.Name = "TemplateIMSelected";
			// 
			// textCellTextIMSelected
			// 
			this.textCellTextIMSelected.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Center;
			this.textCellTextIMSelected.BackColor = System.Drawing.Color.White;
			this.textCellTextIMSelected.CellSource.ConstantData = "Change";
			this.textCellTextIMSelected.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.textCellTextIMSelected.Location = new System.Drawing.Point(5, 0);
			this.textCellTextIMSelected.Name = "CellTextIMSelected";
			this.textCellTextIMSelected.Size = new System.Drawing.Size(-1, 54);
			this.textCellTextIMSelected.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			// 
			// imgButtonPhoneStatus
			// 
			this.imgButtonPhoneStatus.BorderColor = System.Drawing.Color.Gray;
			this.imgButtonPhoneStatus.BorderEnabled = true;
			this.imgButtonPhoneStatus.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.COLOR;
			this.imgButtonPhoneStatus.FocusedColor = System.Drawing.Color.Transparent;
			this.imgButtonPhoneStatus.ForeColorPressed = System.Drawing.Color.Transparent;
			this.imgButtonPhoneStatus.ImageIndexDefault = 0;
			this.imgButtonPhoneStatus.Location = new System.Drawing.Point(246, 76);
			this.imgButtonPhoneStatus.Name = "imgButtonPhoneStatus";
			this.imgButtonPhoneStatus.PressedBackColor = System.Drawing.Color.Transparent;
			this.imgButtonPhoneStatus.PressedBorderColor = System.Drawing.Color.Transparent;
			this.imgButtonPhoneStatus.Size = new System.Drawing.Size(38, 38);
			this.imgButtonPhoneStatus.TabIndex = 5;
			// 
			// imgButtonIMStatus
			// 
			this.imgButtonIMStatus.BorderColor = System.Drawing.Color.Gray;
			this.imgButtonIMStatus.BorderEnabled = true;
			this.imgButtonIMStatus.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.COLOR;
			this.imgButtonIMStatus.FocusedColor = System.Drawing.Color.Transparent;
			this.imgButtonIMStatus.ForeColorPressed = System.Drawing.Color.Transparent;
			this.imgButtonIMStatus.ImageIndexDefault = 0;
			this.imgButtonIMStatus.Location = new System.Drawing.Point(17, 76);
			this.imgButtonIMStatus.Name = "imgButtonIMStatus";
			this.imgButtonIMStatus.PressedBackColor = System.Drawing.Color.Transparent;
			this.imgButtonIMStatus.PressedBorderColor = System.Drawing.Color.Transparent;
			this.imgButtonIMStatus.Size = new System.Drawing.Size(38, 38);
			this.imgButtonIMStatus.TabIndex = 2;
			// 
			// lblDescription
			// 
			this.lblDescription.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
			this.lblDescription.Location = new System.Drawing.Point(20, 207);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(430, 400);
			this.lblDescription.Text = "Description";
			// 
			// lblLabel
			// 
			this.lblLabel.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			this.lblLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.lblLabel.Location = new System.Drawing.Point(15, 15);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(440, 40);
			this.lblLabel.Text = "Label";
			// 
			// itmTemplateSelected
			// 
			this.itmTemplateSelected.BackColor = System.Drawing.Color.White;
			this.itmTemplateSelected.CellTemplates.Add(this.textCell1);
			this.itmTemplateSelected.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.itmTemplateSelected.Height = 54;
			this.itmTemplateSelected.Name = "ItemTempSelected";
			// 
			// textCell1
			// 
			this.textCell1.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Center;
			this.textCell1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.textCell1.Location = new System.Drawing.Point(0, 0);
			this.textCell1.Name = "TextSelectedIM";
			this.textCell1.SelectedBackColor = System.Drawing.Color.Transparent;
			this.textCell1.SelectedForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.textCell1.Size = new System.Drawing.Size(146, 54);
			this.textCell1.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			// 
			// itemTemplate1
			// 
			this.itemTemplate1.BackColor = System.Drawing.Color.White;
			this.itemTemplate1.CellTemplates.Add(this.txtCellIMDropped);
			this.itemTemplate1.CellTemplates.Add(this.imgCellIMDropped);
			this.itemTemplate1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.itemTemplate1.Height = 54;
			this.itemTemplate1.Name = "ItemTempDropped";
			// 
			// txtCellIMDropped
			// 
			this.txtCellIMDropped.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Center;
			this.txtCellIMDropped.BackColor = System.Drawing.Color.White;
			this.txtCellIMDropped.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.txtCellIMDropped.Location = new System.Drawing.Point(0, 0);
			this.txtCellIMDropped.Name = "TextIMDropped";
			this.txtCellIMDropped.SelectedBackColor = System.Drawing.Color.White;
			this.txtCellIMDropped.SelectedForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.txtCellIMDropped.Size = new System.Drawing.Size(146, 54);
			this.txtCellIMDropped.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			// 
			// imgCellIMDropped
			// 
			this.imgCellIMDropped.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Right;
			this.imgCellIMDropped.Location = new System.Drawing.Point(146, 0);
			this.imgCellIMDropped.Name = "ImgIMDropped";
			this.imgCellIMDropped.Size = new System.Drawing.Size(100, 54);
			this.imgCellIMDropped.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// panelTitle
			// 
			this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.panelTitle.BackColor = System.Drawing.Color.White;
			this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(480, 70);
			// 
			// rescoImgBtnTitle
			// 
			this.rescoImgBtnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.rescoImgBtnTitle.AutoTransparent = false;
			this.rescoImgBtnTitle.BorderEnabled = true;
			this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.COLOR;
			this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
			this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
			this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
			this.rescoImgBtnTitle.TabIndex = 0;
			// 
			// imgListIMStatusSelectable
			// 
			this.imgListIMStatusSelectable.ImageSize = new System.Drawing.Size(38, 38);
			// 
			// imgListPhoneStatusSelectable
			// 
            this.imgListPhoneStatusSelectable.ImageSize = new System.Drawing.Size(38, 38);
			// 
			// FormStatusChange
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.ClientSize = new System.Drawing.Size(480, 696);
			this.ControlBox = false;
			this.Controls.Add(this.panelTitle);
			this.Controls.Add(this.panelBody1);
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.Location = new System.Drawing.Point(0, 52);
			this.Menu = this.mainMenu1;
			this.Name = "FormStatusChange";
			this.Text = "UCS - Status";
			this.Load += new System.EventHandler(this.FormStatusChange_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormStatusChange_Closing);
			this.panelBody1.ResumeLayout(false);
			this.panelBody2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgButtonPhoneStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgButtonIMStatus)).EndInit();
			this.panelTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Properties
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
				// Updates the title button as well as the field.
				this.rescoImgBtnTitle.TextDefault = this.strTitle;
			}
		}

		public string Label
		{
			get
			{
				return this.strLabel;
			}
			set
			{
				this.strLabel = value;
				this.lblLabel.Text = value;
			}
		}
		public string Description
		{
			get
			{
				return this.strDescription;
			}
			set
			{
				this.strDescription = value;
				this.lblDescription.Text = value;
			}
		}

		public int IMStatusIndex
		{
			get
			{
				return this.iIMStatusIndex;
			}
			set
			{
				this.iIMStatusIndex = value;
				this.imgButtonIMStatus.ImageIndexDefault = value;
				// The value is a PHONESTATUSDISPLAY-style IMSTATUSDISPLAY value, 0 offline to 3
				// away. It indexes the image list directly, but the label text and combo position
				// use the SELECT index. Example: 3 (away) shows image 3 and description 2. Offline
				// shows the offline text from FormMain; out-of-range values fall to select index 0.
				this.lblIMStatus.Text = (value == 0) ? FormMain.strIMStatusString[0] : this.strIMStatusDesc[(int)this.ReturnIMStatusSelect((IMSTATUSDISPLAY)iIMStatusIndex)];

				if( value == 0 )
				{
					// Offline has no combo position, so the combo is disabled and its selection
					// left as it was.
					this.rescoadvcmbIMStatusSel.Enabled = false;
				}
				else
				{
					this.rescoadvcmbIMStatusSel.Enabled = true;					
					// Example: 2 (busy) maps to combo position 1.
					this.rescoadvcmbIMStatusSel.SelectedIndex = (int)this.ReturnIMStatusSelect((IMSTATUSDISPLAY)iIMStatusIndex);
				}
			}
		}

		public int PhoneStatusIndex
		{
			get
			{
				return this.iPhoneStatusIndex;
			}
			set
			{
				this.iPhoneStatusIndex = value;
				this.imgButtonPhoneStatus.ImageIndexDefault = value;

				// Unavailable (0) and busy (3) have no combo entry: the label shows FormMain's text
				// for them, and the combo is disabled.
				if( value == 0 || value == 3 )
				{
					this.lblPhoneStatus.Text = FormMain.strPhoneStatusString[value];
					this.rescoadvcmbPhoneStatusSel.Enabled = false;
				}
				else
				{
					// Example: 4 (forward) maps to select position 2, so the label shows
					// strPhoneStatusDesc[2] and the combo selects index 2; 2 (DND) maps to
					// position 1.
					this.lblPhoneStatus.Text = this.strPhoneStatusDesc[(int)this.ReturnPhoneStatusSelect((PHONESTATUSDISPLAY)iPhoneStatusIndex)];
					this.rescoadvcmbPhoneStatusSel.Enabled = true;
					this.rescoadvcmbPhoneStatusSel.SelectedIndex = (int)this.ReturnPhoneStatusSelect((PHONESTATUSDISPLAY)iPhoneStatusIndex);
				}
			}
		}

		// Functions
		/// <summary>
		/// changes IM presence index to informal value
		/// </summary>
		/// <param name="im"></param>
		/// <returns></returns>
		private IMSTATUSDISPLAY ReturnIMStatusDisplay(IMSTATUSSELECT im)
		{
			IMSTATUSDISPLAY nValue = WelroRio.FormStatusChange.IMSTATUSDISPLAY.IMSTATUSSEL_OFFLINE;
			// Example: combo position 2 (away) gives display value 3; any position outside 0 to 2
			// gives offline.
			switch (im)
			{
				case WelroRio.FormStatusChange.IMSTATUSSELECT.IMSTATUSSEL_ONLINE:
					nValue = WelroRio.FormStatusChange.IMSTATUSDISPLAY.IMSTATUSDIS_ONLINE;
					break;
				case WelroRio.FormStatusChange.IMSTATUSSELECT.IMSTATUSSEL_BUSY:
					nValue = WelroRio.FormStatusChange.IMSTATUSDISPLAY.IMSTATUSDIS_BUSY;
					break;
				case WelroRio.FormStatusChange.IMSTATUSSELECT.IMSTATUSSEL_AWAY:
					nValue = WelroRio.FormStatusChange.IMSTATUSDISPLAY.IMSTATUSDIS_AWAY;
					break;
				default:
					nValue = WelroRio.FormStatusChange.IMSTATUSDISPLAY.IMSTATUSSEL_OFFLINE;
					break;
			}

			return nValue;
		}

		/// <summary>
		/// changes informal IM presence index to value acceptable to look up in IM combobox  
		/// </summary>
		/// <param name="im"></param>
		/// <returns></returns>
		private IMSTATUSSELECT ReturnIMStatusSelect(IMSTATUSDISPLAY im)
		{
			IMSTATUSSELECT nValue = WelroRio.FormStatusChange.IMSTATUSSELECT.IMSTATUSSEL_ONLINE;
			// Offline and unknown values fall to position 0, so a caller that must not select
			// anything for offline has to test for it first, as IMStatusIndex does.
			switch (im)
			{
				case WelroRio.FormStatusChange.IMSTATUSDISPLAY.IMSTATUSDIS_ONLINE:
					nValue = WelroRio.FormStatusChange.IMSTATUSSELECT.IMSTATUSSEL_ONLINE;
					break;
				case WelroRio.FormStatusChange.IMSTATUSDISPLAY.IMSTATUSDIS_BUSY:
					nValue = WelroRio.FormStatusChange.IMSTATUSSELECT.IMSTATUSSEL_BUSY;
					break;
				case WelroRio.FormStatusChange.IMSTATUSDISPLAY.IMSTATUSDIS_AWAY:
					nValue = WelroRio.FormStatusChange.IMSTATUSSELECT.IMSTATUSSEL_AWAY;
					break;
				case WelroRio.FormStatusChange.IMSTATUSDISPLAY.IMSTATUSSEL_OFFLINE:
				default:
					nValue = WelroRio.FormStatusChange.IMSTATUSSELECT.IMSTATUSSEL_ONLINE;
					break;
			}

			return nValue;
		}

		/// <summary>
		/// changes index of phone status used in ComboBox to informal value of it
		/// </summary>
		/// <param name="im"></param>
		/// <returns></returns>
		private PHONESTATUSDISPLAY ReturnPhoneStatusDisplay(PHONESTATUSSELECT ph)
		{
			PHONESTATUSDISPLAY nValue = WelroRio.FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_UNAVAILABLE;

			// Positions outside 0 to 2 give UNAVAILABLE.
			switch (ph)
			{
				case WelroRio.FormStatusChange.PHONESTATUSSELECT.PHONESTATUSSEL_IDLE:
					nValue = WelroRio.FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_IDLE;
					break;
				case WelroRio.FormStatusChange.PHONESTATUSSELECT.PHONESTATUSSEL_DND:
					nValue = WelroRio.FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_DND;
					break;
				case WelroRio.FormStatusChange.PHONESTATUSSELECT.PHONESTATUSSEL_FWD:
					nValue = WelroRio.FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_FWD;
					break;
				default:
					nValue = WelroRio.FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_UNAVAILABLE;
					break;
			}

			return nValue;
		}

		/// <summary>
		/// changes informal phone status to value which can be used in phone status ComboBox
		/// </summary>
		/// <param name="im"></param>
		/// <returns></returns>
		private PHONESTATUSSELECT ReturnPhoneStatusSelect(PHONESTATUSDISPLAY ph)
		{
			PHONESTATUSSELECT nValue = WelroRio.FormStatusChange.PHONESTATUSSELECT.PHONESTATUSSEL_IDLE;
			// BUSY (3) is not listed and falls to the default, so BUSY and UNAVAILABLE both give
			// IDLE; PhoneStatusIndex screens out both before calling this.
			switch (ph)
			{
				case WelroRio.FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_IDLE:
					nValue = WelroRio.FormStatusChange.PHONESTATUSSELECT.PHONESTATUSSEL_IDLE;
					break;
				case WelroRio.FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_DND:
					nValue = WelroRio.FormStatusChange.PHONESTATUSSELECT.PHONESTATUSSEL_DND;
					break;
				case WelroRio.FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_FWD:
					nValue = WelroRio.FormStatusChange.PHONESTATUSSELECT.PHONESTATUSSEL_FWD;
					break;
				case WelroRio.FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_UNAVAILABLE:
				default:
					nValue = WelroRio.FormStatusChange.PHONESTATUSSELECT.PHONESTATUSSEL_IDLE;
					break;
			}

			return nValue;    
		}

		public FormStatusChange(FormMain frmMain, UCClientHandler handlerClient, RensafenDllHandler handlerRensafen)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitializeComponent must run first, because every control field is null until it
			// does.
			this.rescoImgBtnTitle.Enabled = true;
			this.frmMainWnd = frmMain;
			this.welroRioHandler = handlerClient;
			ucsmPhoneHandler = handlerRensafen;

			// Slot n holds the text for combo position n, which is FormMain entry n+1 for these
			// three.
			this.strIMStatusDesc[0] = FormMain.strIMStatusString[1]; //"Online";
			this.strIMStatusDesc[1] = FormMain.strIMStatusString[2]; //"Busy";
			this.strIMStatusDesc[2] = FormMain.strIMStatusString[3]; //"Away";

			this.strPhoneStatusDesc[0] = FormMain.strPhoneStatusString[1]; //"Phone not in use";
			this.strPhoneStatusDesc[1] = FormMain.strPhoneStatusString[2]; //"Do Not Disturb";
			// The forward slot takes FormMain entry 6 rather than following the n+1 pattern used
			// above.
			this.strPhoneStatusDesc[2] = FormMain.strPhoneStatusString[6];

			this.rescoImgBtnTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
			this.rescoImgBtnTitle.BorderEnabled = false;

            // selectable (black) image setting
			this.imgListIMStatusSelectable.Images.Clear();
			// Images are added in DISPLAY order, so a status value can be used directly as
			// ImageIndexDefault.
			this.imgListIMStatusSelectable.Images.Add(WelroRio.Properties.Resources.icon_presence_off);			// 0		
			this.imgListIMStatusSelectable.Images.Add(WelroRio.Properties.Resources.icon_presence_online);		// 1
			this.imgListIMStatusSelectable.Images.Add(WelroRio.Properties.Resources.icon_presence_busy);	// 2
			this.imgListIMStatusSelectable.Images.Add(WelroRio.Properties.Resources.icon_presence_away);	// 3

			this.imgListPhoneStatusSelectable.Images.Clear();
            this.imgListPhoneStatusSelectable.Images.Add(WelroRio.Properties.Resources.icon_call_off);				// 0
            this.imgListPhoneStatusSelectable.Images.Add(WelroRio.Properties.Resources.icon_call_idle);			// 1
            this.imgListPhoneStatusSelectable.Images.Add(WelroRio.Properties.Resources.icon_call_dnd);				// 2
			this.imgListPhoneStatusSelectable.Images.Add(WelroRio.Properties.Resources.icon_call_busy);	// 3
			this.imgListPhoneStatusSelectable.Images.Add(WelroRio.Properties.Resources.icon_call_forward);				// 4

			// IM Combo list item
			this.rescoadvcmbIMStatusSel.Items.Clear();
            // Items must be added in IMSTATUSSELECT order; the second string in each is the
            // matching IMSTATUSDISPLAY value.
            this.rescoadvcmbIMStatusSel.Items.Add(new Resco.Controls.AdvancedComboBox.ListItem(0, 0, -1, -1, null, new string[] { "Online", "1" }));
            this.rescoadvcmbIMStatusSel.Items.Add(new Resco.Controls.AdvancedComboBox.ListItem(0, 0, -1, -1, null, new string[] { "Busy", "2" }));
            this.rescoadvcmbIMStatusSel.Items.Add(new Resco.Controls.AdvancedComboBox.ListItem(0, 0, -1, -1, null, new string[] { "Away", "3" }));

			// Phone Combo list item
            this.rescoadvcmbPhoneStatusSel.Items.Clear();
            // Items follow PHONESTATUSSELECT order; the second strings 1, 2 and 4 are the matching
            // PHONESTATUSDISPLAY values.
            this.rescoadvcmbPhoneStatusSel.Items.Add(new Resco.Controls.AdvancedComboBox.ListItem(0, 0, -1, -1, null, new string[] { "Idle", "1" }));
            this.rescoadvcmbPhoneStatusSel.Items.Add(new Resco.Controls.AdvancedComboBox.ListItem(0, 0, -1, -1, null, new string[] { "DND", "2" }));
            this.rescoadvcmbPhoneStatusSel.Items.Add(new Resco.Controls.AdvancedComboBox.ListItem(0, 0, -1, -1, null, new string[] { "Forward", "4" }));

			this.imgButtonIMStatus.ImageList = this.imgListIMStatusSelectable;
			// Shows the online icon until IMStatusIndex is assigned.
			this.imgButtonIMStatus.ImageIndexDefault = 1;
			this.imgButtonIMStatus.BorderEnabled = false;

			this.imgButtonPhoneStatus.ImageList = this.imgListPhoneStatusSelectable;
			this.imgButtonPhoneStatus.ImageIndexDefault = 0;
			this.imgButtonPhoneStatus.BorderEnabled = false;

			// image menu
			this.cellImgIMDropped.ImageList = this.imgListIMStatusSelectable;
			// Dropped rows draw their icons from the same lists as the status buttons.
			this.imagePhoneDropped.ImageList = this.imgListPhoneStatusSelectable;

			// default status
			this.rescoadvcmbIMStatusSel.SelectedIndex = 0;
			// These default selections are made before Load attaches the IM handler, so they send
			// no presence request.
			this.rescoadvcmbPhoneStatusSel.SelectedIndex = 0;

			// Multi Language
            this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmchg_status_title");					
			// The title text is set on the button directly, so the Title property still returns
			// the empty strTitle until it is assigned.
			this.menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
		}

		private void FormStatusChange_Load(object sender, System.EventArgs e)
		{
			// Attached here rather than in InitializeComponent, so the constructor's SelectedIndex
			// assignment cannot reach the handler.
			this.rescoadvcmbIMStatusSel.SelectedIndexChanged += new System.EventHandler(this.rescoadvcmbIMStatusSel_SelectedIndexChanged);
		}

		#region "Event Handlers"
		private void menuItemBack_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Change IM presence status
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rescoadvcmbIMStatusSel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Example: choosing "Away" gives combo index 2, which ReturnIMStatusDisplay turns into
            // display value 3, the value sent.
            int nValue = 1;
            int nIndex = this.rescoadvcmbIMStatusSel.SelectedIndex;

            nValue = (int)this.ReturnIMStatusDisplay((IMSTATUSSELECT)nIndex);

            // The chosen value is recorded on the handler before the change request goes out with
            // the user's current today message.
            this.welroRioHandler.MyTempIMStatus = nValue;
            this.welroRioHandler.SendMyPresenceChgReq(nValue, this.welroRioHandler.MyTodayMsg, 0);

		}

		private void rescoadvcmbPhoneStatusSel_CellClick(object sender, Resco.Controls.AdvancedComboBox.CellEventArgs e)
		{
			// Clicks are ignored while the phone is unavailable.
			if (this.iPhoneStatusIndex == (int)PHONESTATUSDISPLAY.PHONESTATUSDIS_UNAVAILABLE)
			{
				return;
			}

            int nClickedIndex = e.ItemIndex;

			switch( nClickedIndex )
			{
				// -1 means the click hit no item.
				case -1:
					break;
				case (int)PHONESTATUSSELECT.PHONESTATUSSEL_IDLE:		// set idle status (stop DND)

					// When leaving any state other than DND, choosing idle sets level 2, which
					// SendICRUserFwdReq sends as both forwarding flags 0; when leaving DND, it
					// only turns DND off.
					if (this.iPhoneStatusIndex != (int)PHONESTATUSDISPLAY.PHONESTATUSDIS_DND)
					{
						this.iFwdSetLv1 = 2;		// set FWD Disable request
						this.SendICRUserFwdReq();
					}
					else
					{
						this.ucsmPhoneHandler.OnSetDNDState(false);
					}
					break;

				case (int)PHONESTATUSSELECT.PHONESTATUSSEL_DND:			// set DND status
					this.ucsmPhoneHandler.OnSetDNDState(true);
					break;

				case (int)PHONESTATUSSELECT.PHONESTATUSSEL_FWD:			// set forward status
					// Requests the current forward information; if the request cannot be sent, an
					// error message is shown and nothing else changes.
					if (!this.welroRioHandler.SendICRSimpleFwdInfReq())
					{
						MessageBox.Show(FormMain.multiLang.GetStringByID("frmchg_status_msg_error_get_fwdinfo"));
					}
					break;

				default:
					break;
			}
		}

		public void OpenFwdSettingForm(ushort usResult, int iFwdCondition, int iDestType, int iPeerKey, string strDestNumber, string strPeerName, string strDestDPhone1)
		{
			// Called off the UI thread, it re-enters itself through Invoke with the same
			// arguments.
			if (this.InvokeRequired)
			{
				this.Invoke(new OnOpenFwdSettingForm(OpenFwdSettingForm),	new object[] { usResult, iFwdCondition, iDestType, iPeerKey, strDestNumber, strPeerName, strDestDPhone1 });
			}
			else
			{
				// A previous settings form still held is disposed before a new one is created.
				if (this.frmFwdSetting != null)
				{
					this.frmFwdSetting.Dispose();
					this.frmFwdSetting = null;
				}

				this.frmFwdSetting = new FormForwardSetting(this.frmMainWnd, this.welroRioHandler);
                this.frmFwdSetting.Title = FormMain.multiLang.GetStringByID("frmforward_setting_title");
				
				// Example: usResult 0 with condition 3 starts the settings form at level 0; a
				// nonzero usResult, or condition 0, starts it at level 2.
				if (usResult == 0 && iFwdCondition != 0)		// check FWD Setting(SUCC) or Notification.
				{
					this.frmFwdSetting.iFwdSetLv1 = 0;
				}
				else
				{
					this.frmFwdSetting.iFwdSetLv1 = 2;
				}	

				this.frmFwdSetting.iFwdSetLv2 = iDestType;
				// All destination fields are cleared first, so no value from earlier input
				// survives; only the two phones from the login info are then filled.
				this.frmFwdSetting.CellPhone = string.Empty;
				this.frmFwdSetting.HomePhone = string.Empty;
				this.frmFwdSetting.Station = string.Empty;
				this.frmFwdSetting.Offnet = string.Empty;
				this.frmFwdSetting.HuntGroup = string.Empty;
				this.frmFwdSetting.MemberName = string.Empty;
				this.frmFwdSetting.CellPhone = this.welroRioHandler.MyLoginInfo.strCelPhone;
				this.frmFwdSetting.HomePhone = this.welroRioHandler.MyLoginInfo.strHomePhone;

				if (usResult == 0)
				{
					// Destination types 2 to 5 fill one field each; any other type leaves all four
					// empty.
					switch (iDestType)
					{
						case 2:
							this.frmFwdSetting.Station = strDestNumber;
							break;

						case 3:
							this.frmFwdSetting.Offnet = strDestNumber;
							break;

						case 4:
							this.frmFwdSetting.HuntGroup = strDestNumber;
							break;

						case 5:
							this.frmFwdSetting.MemberName = strPeerName;
							break;
					}

					// The peer key is passed on only when usResult is 0.
					this.frmFwdSetting.PeerKey = iPeerKey;
				}

				// Shown modally. On OK the chosen level is copied into iFwdSetLv1 but not sent
				// here; SendICRUserFwdReq sends it later, for example from ReceivedSimpleRegInd.
				// Any other result keeps the previous level.
				DialogResult result = this.frmFwdSetting.ShowDialog();
				if (result == DialogResult.OK)
				{
					this.iFwdSetLv1 = this.frmFwdSetting.iFwdSetLv1;
				}

				this.frmFwdSetting.Dispose();
				this.frmFwdSetting = null;
			}
		}

		public void ReceivedSimpleRegInd()
		{
			// Sends the forwarding flags for whatever level iFwdSetLv1 holds at this moment.
			this.SendICRUserFwdReq();
		}

		public void SendICRUserFwdReq()
		{
			int nSendALLFWD = -1;
			int nSendFWD = -1;
			// Level 0 gives (1, 0), level 1 gives (1, 1) and level 2 gives (0, 0); -1 or any other
			// value leaves both flags at -1, and the request below is still sent.
			switch (this.iFwdSetLv1)
			{
				case 0:
					nSendALLFWD = 1;
					nSendFWD = 0;
					break;

				case 1:
					nSendALLFWD = 1;
					nSendFWD = 1;
					break;

				case 2:
					nSendALLFWD = 0;
					nSendFWD = 0;
					break;

				case -1:
					break;
			}

			// The request always uses the logged-in user's key and first desk phone.
			this.welroRioHandler.SendICRUserFwdReq(this.welroRioHandler.MyLoginInfo.strMyKey, this.welroRioHandler.MyLoginInfo.strDeskPhone1, nSendALLFWD, nSendFWD);
		}
		#endregion

		private void FormStatusChange_Closing(object sender, CancelEventArgs e)
		{
			// Both image lists are emptied when the form closes; the constructor rebuilds them for
			// each new instance.
			this.imgListIMStatusSelectable.Images.Clear();
			this.imgListPhoneStatusSelectable.Images.Clear();
		}
	}
}
