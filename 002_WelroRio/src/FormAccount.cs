/*
 * Lets the user pick, add, edit or delete saved server accounts kept in a local database table,
 * then log in with one, and hands the choice back through the form's dialog result and read-only
 * properties. Load fills a typed dataset from the accountlist table adapter, rewrites each row's
 * display lines in the current language, builds the picture image list and binds the table to the
 * list control. When the table is empty, an add-account panel takes the list's place. Add, edit
 * and delete each run a dialog, write through the adapter and rebind the list. Login and Exit both
 * set DialogResult to OK, so the caller tells them apart with ProgramExitSelected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Resco.Controls.OutlookControls;
using Resco.Controls.AdvancedList;

namespace WelroRio
{
	/// <summary>
	/// Summary description for FormAccount.
	/// </summary>
	public class FormAccount : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container; Dispose releases it together with the components it holds.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#region IDE Defined.

		private System.Windows.Forms.MainMenu mainMenuAccount;
		private System.Windows.Forms.Panel panelTitle;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
		private System.Windows.Forms.Panel panelList;
		private Resco.Controls.AdvancedList.AdvancedList advancedList_Account;
		#endregion.

		/// <summary>
		/// Shared by both row templates' image cells. Slot 0 is always the default picture added in
		/// Load, and each row's picindex column is an index into this list.
		/// </summary>
		private System.Windows.Forms.ImageList imageListAccountPic;
		/// <summary>
		/// Template index 0, used for rows that are not selected: picture, server line and user ID
		/// line.
		/// </summary>
		private Resco.Controls.AdvancedList.RowTemplate RowUnselected;
		/// <summary>
		/// Template index 1, picked for the selected row through SelectedTemplateIndex. It adds the
		/// password line and the Login, Edit and Del button cells.
		/// </summary>
		private Resco.Controls.AdvancedList.RowTemplate RowSelected;
		private Resco.Controls.AdvancedList.ImageCell imageCellPic;
		private Resco.Controls.AdvancedList.TextCell textCellLabServer;
		private Resco.Controls.AdvancedList.TextCell textCellLabID;

		private Resco.Controls.AdvancedList.ImageCell imageCellAccPic;
		private Resco.Controls.AdvancedList.TextCell textCellSecLabServer;
		private Resco.Controls.AdvancedList.TextCell textCellSelLabID;
		private Resco.Controls.AdvancedList.TextCell textCellSelLabPass;
		private Resco.Controls.AdvancedList.ButtonCell buttonCellSelButtonLogin;
		private Resco.Controls.AdvancedList.ButtonCell buttonCellSelButtonEdit;
		private Resco.Controls.AdvancedList.ButtonCell buttonCellSelButtonDel;
		private string strTitle="";
		private System.Windows.Forms.MenuItem menuItemLogin;
		private System.Windows.Forms.MenuItem menuItemMenu;
		private System.Windows.Forms.MenuItem menuItemAddCount;
		private System.Windows.Forms.MenuItem menuItemSetting;
		private System.Windows.Forms.MenuItem menuItemOpenRcvFiles;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnAddAccount;
		private System.Windows.Forms.Panel panelEmptyAccount;
		private System.Windows.Forms.Label labelAddAccount;

		/// <summary>
		/// Typed dataset bound to the list. DeleteAccount swaps in a new instance, so code must
		/// read this field again after a delete instead of keeping an old reference.
		/// </summary>
		private WelroRio.datastore.userconfigDataSet dbsetAccountList;
		private WelroRio.datastore.userconfigDataSetTableAdapters.accountlistTableAdapter
			adptAccountTable;

		/// <summary>
		/// Child dialogs are kept in fields so that FormAccount_Closing can dispose any that are
		/// still set.
		/// </summary>
		private FormAccountAddEdit frmAccountAddEdit;
		private FormAccountEnterPw frmAccountEnterPswd;
		private FormSettings frmSettings;
		/// <summary>
		/// Main form passed to the constructor; used for the settings dialog, the received-files
		/// folder and the current password.
		/// </summary>
		private FormMain frmMainWnd;
		/// <summary>
		/// The three selected values are set only by Login and stay null until a login succeeds.
		/// </summary>
		private string strSelectedServer;
		private string strSelectedUserId;
		private string strSelectedUsrPswd;
		/// <summary>
		/// Always 0, because Load adds the default picture first after clearing the image list.
		/// </summary>
		private int iDefaultPicIndex;	// Default Picture.

		private System.Windows.Forms.MenuItem menuItemExit;
		/// <summary>
		/// Set only by the Exit menu item and read through ProgramExitSelected.
		/// </summary>
		private bool IsPgmExit;

		public FormAccount(FormMain frmMain)
		{
			InitializeComponent();
	
			// Runs after InitializeComponent, so these values override the designer's, for example
			// BorderEnabled = true on the title button.
			this.rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.login_top;
			this.rescoImgBtnTitle.BorderEnabled = false;
			this.rescoImgBtnAddAccount.ImageVgaDefault = Properties.Resources.add_account_bt_normal;
			this.rescoImgBtnAddAccount.ImageVgaPressed = Properties.Resources.add_account_bt_touch;
			this.rescoImgBtnAddAccount.BorderEnabled = false;


			// Localized captions replace the designer text. The cells' Name values
			// ("SelButtonLogin" and so on) are not changed, and ButtonClick matches on those
			// names.
			buttonCellSelButtonLogin.Text=FormMain.multiLang.GetStringByID("frmaccount_btn_login");
			buttonCellSelButtonEdit.Text=FormMain.multiLang.GetStringByID("frmaccount_btn_edit");
			buttonCellSelButtonDel.Text=FormMain.multiLang.GetStringByID("frmaccount_btn_del");

			this.rescoImgBtnTitle.TextDefault=FormMain.multiLang.GetStringByID("frmaccount_title");
			this.menuItemLogin.Text=FormMain.multiLang.GetStringByID("frmaccount_menuleft");
			this.menuItemMenu.Text=FormMain.multiLang.GetStringByID("frmaccount_menuright");
			this.menuItemAddCount.Text=FormMain.multiLang.GetStringByID("frmaccount_menuaddaccount");
			this.menuItemSetting.Text =FormMain.multiLang.GetStringByID("frmaccount_menusetting");
			this.menuItemOpenRcvFiles.Text=FormMain.multiLang.GetStringByID("frmaccount_menurcvfile");
			this.menuItemExit.Text=FormMain.multiLang.GetStringByID("frmaccount_menuexit");
			rescoImgBtnTitle.Enabled=true;
			this.frmMainWnd=frmMain;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard dispose pattern: managed components are released only when called with
			// disposing true.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the layout. The list and panelEmptyAccount share the same bounds inside
		/// panelList, and Load decides which one is visible. Cells bind to the columns picindex,
		/// serverline, useridline and passwordline.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAccount));
			this.mainMenuAccount = new System.Windows.Forms.MainMenu();
			this.menuItemLogin = new System.Windows.Forms.MenuItem();
			this.menuItemMenu = new System.Windows.Forms.MenuItem();
			this.menuItemAddCount = new System.Windows.Forms.MenuItem();
			this.menuItemSetting = new System.Windows.Forms.MenuItem();
			this.menuItemOpenRcvFiles = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
			this.panelList = new System.Windows.Forms.Panel();
			this.advancedList_Account = new Resco.Controls.AdvancedList.AdvancedList();
			this.RowUnselected = new Resco.Controls.AdvancedList.RowTemplate();
			this.imageCellPic = new Resco.Controls.AdvancedList.ImageCell();
			this.imageListAccountPic = new System.Windows.Forms.ImageList();
			this.textCellLabServer = new Resco.Controls.AdvancedList.TextCell();
			this.textCellLabID = new Resco.Controls.AdvancedList.TextCell();
			this.RowSelected = new Resco.Controls.AdvancedList.RowTemplate();
			this.imageCellAccPic = new Resco.Controls.AdvancedList.ImageCell();
			this.textCellSecLabServer = new Resco.Controls.AdvancedList.TextCell();
			this.textCellSelLabID = new Resco.Controls.AdvancedList.TextCell();
			this.textCellSelLabPass = new Resco.Controls.AdvancedList.TextCell();
			this.buttonCellSelButtonLogin = new Resco.Controls.AdvancedList.ButtonCell();
			this.buttonCellSelButtonEdit = new Resco.Controls.AdvancedList.ButtonCell();
			this.buttonCellSelButtonDel = new Resco.Controls.AdvancedList.ButtonCell();
			this.panelEmptyAccount = new System.Windows.Forms.Panel();
			this.labelAddAccount = new System.Windows.Forms.Label();
			this.rescoImgBtnAddAccount = new Resco.Controls.OutlookControls.ImageButton();
			this.panelTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
			this.panelList.SuspendLayout();
			this.panelEmptyAccount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAddAccount)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenuAccount
			// 
			this.mainMenuAccount.MenuItems.Add(this.menuItemLogin);
			this.mainMenuAccount.MenuItems.Add(this.menuItemMenu);
			// 
			// menuItemLogin
			// 
			this.menuItemLogin.Text = "Login";
			this.menuItemLogin.Click += new System.EventHandler(this.menuItemLogin_Click);
			// 
			// menuItemMenu
			// 
			this.menuItemMenu.MenuItems.Add(this.menuItemAddCount);
			this.menuItemMenu.MenuItems.Add(this.menuItemSetting);
			this.menuItemMenu.MenuItems.Add(this.menuItemOpenRcvFiles);
			this.menuItemMenu.MenuItems.Add(this.menuItemExit);
			this.menuItemMenu.Text = "Menu";
			// 
			// menuItemAddCount
			// 
			this.menuItemAddCount.Text = "Add Account";
			this.menuItemAddCount.Click += new System.EventHandler(this.menuItemAddCount_Click);
			// 
			// menuItemSetting
			// 
			this.menuItemSetting.Text = "Setting";
			this.menuItemSetting.Click += new System.EventHandler(this.menuItemSetting_Click);
			// 
			// menuItemOpenRcvFiles
			// 
			this.menuItemOpenRcvFiles.Text = "Open Received Files";
			this.menuItemOpenRcvFiles.Click += new System.EventHandler(this.menuItemOpenRcvFiles_Click);
			// 
			// menuItemExit
			// 
			this.menuItemExit.Text = "Exit";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// panelTitle
			// 
			this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelTitle.BackColor = System.Drawing.Color.White;
			this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(480, 120);
			// 
			// rescoImgBtnTitle
			// 
			this.rescoImgBtnTitle.AutoTransparent = false;
			this.rescoImgBtnTitle.BorderEnabled = true;
			this.rescoImgBtnTitle.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(3));
			this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnTitle.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
			this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
			this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 112);
			this.rescoImgBtnTitle.TabIndex = 0;
			this.rescoImgBtnTitle.TextAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
			this.rescoImgBtnTitle.TextLocation = new System.Drawing.Point(173, -1);
			// 
			// panelList
			// 
			this.panelList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelList.BackColor = System.Drawing.Color.FromArgb(93, 93, 93);
			this.panelList.Controls.Add(this.advancedList_Account);
			this.panelList.Controls.Add(this.panelEmptyAccount);
			this.panelList.Location = new System.Drawing.Point(4, 120);
			this.panelList.Name = "panelList";
			this.panelList.Size = new System.Drawing.Size(472, 572);
			// 
			// advancedList_Account
			// 
			this.advancedList_Account.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.advancedList_Account.BackColor = System.Drawing.Color.White;
			this.advancedList_Account.DataRows.Clear();
			this.advancedList_Account.GridColor = System.Drawing.Color.FromArgb(197, 197, 197);
			this.advancedList_Account.Location = new System.Drawing.Point(1, 1);
			this.advancedList_Account.Name = "advancedList_Account";
			this.advancedList_Account.SelectedTemplateIndex = 1;
			this.advancedList_Account.ShowScrollbar = false;
			this.advancedList_Account.Size = new System.Drawing.Size(470, 570);
			this.advancedList_Account.TabIndex = 0;
			this.advancedList_Account.Templates.Add(this.RowUnselected);
			this.advancedList_Account.Templates.Add(this.RowSelected);
			this.advancedList_Account.ToolTipType = ((Resco.Controls.AdvancedList.ToolTipType)(1));
			this.advancedList_Account.TouchScrolling = true;
			this.advancedList_Account.ButtonClick += new Resco.Controls.AdvancedList.ButtonEventHandler(this.advancedList_Account_ButtonClick);
			// 
			// RowUnselected
			// 
			this.RowUnselected.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			this.RowUnselected.CellTemplates.Add(this.imageCellPic);
			this.RowUnselected.CellTemplates.Add(this.textCellLabServer);
			this.RowUnselected.CellTemplates.Add(this.textCellLabID);
			this.RowUnselected.ForeColor = System.Drawing.Color.Black;
			this.RowUnselected.Height = 126;
			this.RowUnselected.Name = "RowUnselected";
			// 
			// imageCellPic
			// 
			this.imageCellPic.AutoResize = true;
			this.imageCellPic.Border = ((Resco.Controls.AdvancedList.BorderType)(1));
			this.imageCellPic.CellSource.ColumnName = "picindex";
			this.imageCellPic.ImageList = this.imageListAccountPic;
			this.imageCellPic.Location = new System.Drawing.Point(16, 19);
			this.imageCellPic.Name = "AccPic";
			this.imageCellPic.Size = new System.Drawing.Size(89, 89);
			// 
			// imageListAccountPic
			// 
			this.imageListAccountPic.ImageSize = new System.Drawing.Size(61, 61);
			// 
			// textCellLabServer
			// 
			this.textCellLabServer.CellSource.ColumnName = "serverline";
			this.textCellLabServer.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.textCellLabServer.Location = new System.Drawing.Point(128, 31);
			this.textCellLabServer.Name = "LabServer";
			this.textCellLabServer.Size = new System.Drawing.Size(-1, 22);
			this.textCellLabServer.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			// 
			// textCellLabID
			// 
			this.textCellLabID.CellSource.ColumnName = "useridline";
			this.textCellLabID.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.textCellLabID.Location = new System.Drawing.Point(128, 67);
			this.textCellLabID.Name = "LabID";
			this.textCellLabID.Size = new System.Drawing.Size(-1, 22);
			this.textCellLabID.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			// 
			// RowSelected
			// 
			this.RowSelected.CellTemplates.Add(this.imageCellAccPic);
			this.RowSelected.CellTemplates.Add(this.textCellSecLabServer);
			this.RowSelected.CellTemplates.Add(this.textCellSelLabID);
			this.RowSelected.CellTemplates.Add(this.textCellSelLabPass);
			this.RowSelected.CellTemplates.Add(this.buttonCellSelButtonLogin);
			this.RowSelected.CellTemplates.Add(this.buttonCellSelButtonEdit);
			this.RowSelected.CellTemplates.Add(this.buttonCellSelButtonDel);
			this.RowSelected.GradientBackColor = new Resco.Controls.AdvancedList.GradientColor(System.Drawing.Color.FromArgb(5, 6, 6), System.Drawing.Color.Transparent, System.Drawing.Color.FromArgb(51, 109, 169), System.Drawing.Color.FromArgb(146, 181, 215), ((Resco.Controls.AdvancedList.FillDirection)(1)));
			this.RowSelected.Height = 231;
			this.RowSelected.Name = "RowSelected";
			// 
			// imageCellAccPic
			// 
			this.imageCellAccPic.AutoResize = true;
			this.imageCellAccPic.CellSource.ColumnName = "picindex";
			this.imageCellAccPic.ImageList = this.imageListAccountPic;
			this.imageCellAccPic.Location = new System.Drawing.Point(16, 19);
			this.imageCellAccPic.Name = "SelAccPic";
			this.imageCellAccPic.Size = new System.Drawing.Size(89, 89);
			// 
			// textCellSecLabServer
			// 
			this.textCellSecLabServer.CellSource.ColumnName = "serverline";
			this.textCellSecLabServer.ForeColor = System.Drawing.Color.White;
			this.textCellSecLabServer.Location = new System.Drawing.Point(128, 18);
			this.textCellSecLabServer.Name = "SelLabServer";
			this.textCellSecLabServer.Size = new System.Drawing.Size(-1, 22);
			this.textCellSecLabServer.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			// 
			// textCellSelLabID
			// 
			this.textCellSelLabID.CellSource.ColumnName = "useridline";
			this.textCellSelLabID.ForeColor = System.Drawing.Color.White;
			this.textCellSelLabID.Location = new System.Drawing.Point(128, 54);
			this.textCellSelLabID.Name = "SelLabID";
			this.textCellSelLabID.Size = new System.Drawing.Size(-1, 22);
			this.textCellSelLabID.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			// 
			// textCellSelLabPass
			// 
			this.textCellSelLabPass.CellSource.ColumnName = "passwordline";
			this.textCellSelLabPass.ForeColor = System.Drawing.Color.White;
			this.textCellSelLabPass.Location = new System.Drawing.Point(128, 90);
			this.textCellSelLabPass.Name = "SelLabPass";
			this.textCellSelLabPass.Size = new System.Drawing.Size(-1, 22);
			this.textCellSelLabPass.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			// 
			// buttonCellSelButtonLogin
			// 
			this.buttonCellSelButtonLogin.BorderColor = System.Drawing.Color.Transparent;
			this.buttonCellSelButtonLogin.ForeColor = System.Drawing.Color.Black;
			this.buttonCellSelButtonLogin.ImageDefaultVGA = ((System.Drawing.Image)(resources.GetObject("buttonCellSelButtonLogin.ImageDefaultVGA")));
			this.buttonCellSelButtonLogin.ImagePosition = new System.Drawing.Point(0, 0);
			this.buttonCellSelButtonLogin.ImagePressedVGA = ((System.Drawing.Image)(resources.GetObject("buttonCellSelButtonLogin.ImagePressedVGA")));
			this.buttonCellSelButtonLogin.Location = new System.Drawing.Point(31, 132);
			this.buttonCellSelButtonLogin.Name = "SelButtonLogin";
			this.buttonCellSelButtonLogin.PressedBackColor = System.Drawing.Color.Transparent;
			this.buttonCellSelButtonLogin.PressedBorderColor = System.Drawing.Color.Transparent;
			this.buttonCellSelButtonLogin.PressedForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.buttonCellSelButtonLogin.Selectable = true;
			this.buttonCellSelButtonLogin.Size = new System.Drawing.Size(125, 64);
			this.buttonCellSelButtonLogin.Text = "Login";
			this.buttonCellSelButtonLogin.TextFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.buttonCellSelButtonLogin.TextPosition = new System.Drawing.Point(53, 13);
			this.buttonCellSelButtonLogin.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// buttonCellSelButtonEdit
			// 
			this.buttonCellSelButtonEdit.BorderColor = System.Drawing.Color.Transparent;
			this.buttonCellSelButtonEdit.ForeColor = System.Drawing.Color.Black;
			this.buttonCellSelButtonEdit.ImageDefaultVGA = ((System.Drawing.Image)(resources.GetObject("buttonCellSelButtonEdit.ImageDefaultVGA")));
			this.buttonCellSelButtonEdit.ImagePosition = new System.Drawing.Point(0, 0);
			this.buttonCellSelButtonEdit.ImagePressedVGA = ((System.Drawing.Image)(resources.GetObject("buttonCellSelButtonEdit.ImagePressedVGA")));
			this.buttonCellSelButtonEdit.Location = new System.Drawing.Point(173, 132);
			this.buttonCellSelButtonEdit.Name = "SelButtonEdit";
			this.buttonCellSelButtonEdit.PressedBackColor = System.Drawing.Color.Transparent;
			this.buttonCellSelButtonEdit.PressedBorderColor = System.Drawing.Color.Transparent;
			this.buttonCellSelButtonEdit.PressedForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.buttonCellSelButtonEdit.Selectable = true;
			this.buttonCellSelButtonEdit.Size = new System.Drawing.Size(125, 64);
			this.buttonCellSelButtonEdit.Text = "Edit";
			this.buttonCellSelButtonEdit.TextFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.buttonCellSelButtonEdit.TextPosition = new System.Drawing.Point(53, 13);
			this.buttonCellSelButtonEdit.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// buttonCellSelButtonDel
			// 
			this.buttonCellSelButtonDel.BorderColor = System.Drawing.Color.Transparent;
			this.buttonCellSelButtonDel.ForeColor = System.Drawing.Color.Black;
			this.buttonCellSelButtonDel.ImageDefaultVGA = ((System.Drawing.Image)(resources.GetObject("buttonCellSelButtonDel.ImageDefaultVGA")));
			this.buttonCellSelButtonDel.ImagePosition = new System.Drawing.Point(0, 0);
			this.buttonCellSelButtonDel.ImagePressedVGA = ((System.Drawing.Image)(resources.GetObject("buttonCellSelButtonDel.ImagePressedVGA")));
			this.buttonCellSelButtonDel.Location = new System.Drawing.Point(315, 132);
			this.buttonCellSelButtonDel.Name = "SelButtonDel";
			this.buttonCellSelButtonDel.PressedBackColor = System.Drawing.Color.Transparent;
			this.buttonCellSelButtonDel.PressedBorderColor = System.Drawing.Color.Transparent;
			this.buttonCellSelButtonDel.PressedForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.buttonCellSelButtonDel.Selectable = true;
			this.buttonCellSelButtonDel.Size = new System.Drawing.Size(125, 64);
			this.buttonCellSelButtonDel.Text = "Del";
			this.buttonCellSelButtonDel.TextFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.buttonCellSelButtonDel.TextPosition = new System.Drawing.Point(53, 13);
			this.buttonCellSelButtonDel.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// panelEmptyAccount
			// 
			this.panelEmptyAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelEmptyAccount.BackColor = System.Drawing.Color.White;
			this.panelEmptyAccount.Controls.Add(this.labelAddAccount);
			this.panelEmptyAccount.Controls.Add(this.rescoImgBtnAddAccount);
			this.panelEmptyAccount.Location = new System.Drawing.Point(1, 1);
			this.panelEmptyAccount.Name = "panelEmptyAccount";
			this.panelEmptyAccount.Size = new System.Drawing.Size(470, 570);
			// 
			// labelAddAccount
			// 
			this.labelAddAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelAddAccount.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.labelAddAccount.ForeColor = System.Drawing.Color.Black;
			this.labelAddAccount.Location = new System.Drawing.Point(46, 136);
			this.labelAddAccount.Name = "labelAddAccount";
			this.labelAddAccount.Size = new System.Drawing.Size(378, 36);
			this.labelAddAccount.Text = "Please add a new account.";
			this.labelAddAccount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// rescoImgBtnAddAccount
			// 
			this.rescoImgBtnAddAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rescoImgBtnAddAccount.BorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAddAccount.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAddAccount.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.rescoImgBtnAddAccount.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnAddAccount.ForeColorPressed = System.Drawing.Color.FromArgb(64, 64, 64);
			this.rescoImgBtnAddAccount.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnAddAccount.Location = new System.Drawing.Point(116, 203);
			this.rescoImgBtnAddAccount.Name = "rescoImgBtnAddAccount";
			this.rescoImgBtnAddAccount.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAddAccount.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAddAccount.Size = new System.Drawing.Size(241, 70);
			this.rescoImgBtnAddAccount.TabIndex = 2;
			this.rescoImgBtnAddAccount.TextDefault = "Add Account";
			this.rescoImgBtnAddAccount.Click += new System.EventHandler(this.imageButtonAddAccount_Click);
			// 
			// FormAccount
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(480, 696);
			this.ControlBox = false;
			this.Controls.Add(this.panelTitle);
			this.Controls.Add(this.panelList);
			this.ForeColor = System.Drawing.Color.Black;
			this.Location = new System.Drawing.Point(0, 52);
			this.Menu = this.mainMenuAccount;
			this.MinimizeBox = false;
			this.Name = "FormAccount";
			this.Text = "JALREREN Mobile Client";
			this.Load += new System.EventHandler(this.FormAccount_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAccount_Closing);
			this.panelTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
			this.panelList.ResumeLayout(false);
			this.panelEmptyAccount.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAddAccount)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads the accounts and prepares the list. This must finish before any button or menu
		/// handler uses dbsetAccountList or adptAccountTable.
		/// </summary>
		private void FormAccount_Load(object sender, System.EventArgs e)
		{
			// Both views stay hidden until the row count decides which one to show.
			this.advancedList_Account.Visible=false;
			this.panelEmptyAccount.Visible=false;

			// The image list is cleared before the default picture is added, so the default always
			// sits at index 0.
			imageListAccountPic.Images.Clear();
			Bitmap bmpDefault=new Bitmap(FormMain.strAppPath+"/pictureid/default_picture.jpg");
			// Converts the loaded bitmap into the Image that goes into the image list.
			Image imgSrc=Image.FromHbitmap(bmpDefault.GetHbitmap());
			imageListAccountPic.Images.Add(imgSrc);
			iDefaultPicIndex=0;
			
			try
			{ 				
				dbsetAccountList=new WelroRio.datastore.userconfigDataSet();
				dbsetAccountList.Reset();
				adptAccountTable=new WelroRio.datastore.userconfigDataSetTableAdapters.accountlistTableAdapter();
				// Fill loads every stored account into the accountlist table of the new dataset.
				adptAccountTable.Fill(dbsetAccountList.accountlist);
				
				if(dbsetAccountList.accountlist.Count>0)
				{
					this.advancedList_Account.Visible=true;
					this.panelEmptyAccount.Visible=false;
					
					string strReadedText=string.Empty;
					string strNewText=string.Empty;
					int iPosValue;

					foreach(datastore.userconfigDataSet.accountlistRow row in dbsetAccountList.accountlist.Rows)
					{
						// A row with a null or empty file name, or a file that no longer exists,
						// falls back to the default picture. Otherwise the picture is appended and
						// the row points at the last slot.
						if(!row.IspicfilenameNull() && row.picfilename!="")
						{
							if(File.Exists(row.picfilename)==false)
							{
								row.picindex	= iDefaultPicIndex;
							}
							else
							{
								imgSrc=new Bitmap(row.picfilename);
								imageListAccountPic.Images.Add(imgSrc);
								row.picindex	= imageListAccountPic.Images.Count-1;
							}
						}
						else
						{
							row.picindex	= iDefaultPicIndex;
						}

						strReadedText= row.serverline;
						iPosValue=strReadedText.IndexOf(':');
						// A line with no ':', or with ':' as its first character (index 0), is
						// left unchanged.
						if(iPosValue>0)
						{
							strReadedText=strReadedText.Remove(0,iPosValue+1);
							strReadedText=strReadedText.Trim();
							strNewText=string.Format("{0} : {1}",FormMain.multiLang.GetStringByID("frmaccount_field_server"),strReadedText);
							row.serverline=strNewText;
						}

						strReadedText= row.useridline;
						iPosValue=strReadedText.IndexOf(':');
						if(iPosValue>0)
						{
							strReadedText=strReadedText.Remove(0,iPosValue+1);
							strReadedText=strReadedText.Trim();
							strNewText=string.Format("{0} : {1}",FormMain.multiLang.GetStringByID("frmaccount_field_id"),strReadedText);
							row.useridline=strNewText;
						}

						strReadedText= row.passwordline;
						iPosValue=strReadedText.IndexOf(':');
						if(iPosValue>0)
						{
							strReadedText=strReadedText.Remove(0,iPosValue+1);
							strReadedText=strReadedText.Trim();
							strNewText=string.Format("{0} : {1}",FormMain.multiLang.GetStringByID("frmaccount_field_pswd"),strReadedText);
							row.passwordline=strNewText;
						}

					}

					// Writes the rewritten label lines and picture indexes back to the database
					// before binding.
					adptAccountTable.Update(this.dbsetAccountList.accountlist);
					this.advancedList_Account.DataSource=this.dbsetAccountList.accountlist;
					this.advancedList_Account.Update();

					// Selecting the first row makes it show the expanded template with its
					// buttons.
					this.advancedList_Account.SelectedRow=this.advancedList_Account.DataRows[0];
					this.menuItemLogin.Enabled=true;
				}
				else
				{
					this.advancedList_Account.Visible=false;
					this.panelEmptyAccount.Visible=true;
					this.menuItemLogin.Enabled=false;
				}
			} // try
			catch(SqlCeException err)
			{
				// On a database error the message is shown and the dataset and adapter are
				// disposed, with the list left hidden.
				MessageBox.Show(err.Message);
				dbsetAccountList.accountlist.Dispose();
				dbsetAccountList.Dispose();
				adptAccountTable.Dispose();
			}
		}

		/// <summary>
		/// Tears down the list, images, data objects and any child dialog while the form closes.
		/// Any exception is only reported, so the close still goes ahead.
		/// </summary>
		private void FormAccount_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int iItemIndex=0;
				// Removes rows from the last index down, so each RemoveAt still points at an
				// existing row.
				if(this.advancedList_Account.DataRows.Count>0)
				{
					iItemIndex=this.advancedList_Account.DataRows.Count-1;
					for(; iItemIndex>=0; iItemIndex-- )
					{
						this.advancedList_Account.DataRows.RemoveAt(iItemIndex);
					}
				}

				if(this.advancedList_Account.Templates.Count>0)
				{
					iItemIndex=this.advancedList_Account.Templates.Count-1;
					for(; iItemIndex>=0; iItemIndex-- )
					{
						this.advancedList_Account.Templates.RemoveAt(iItemIndex);
					}
				}

				// Second pass clears anything the loops did not remove.
				if(this.advancedList_Account.DataRows.Count>0)
					this.advancedList_Account.DataRows.Clear();
				if(this.advancedList_Account.Templates.Count>0)
					this.advancedList_Account.Templates.Clear();

				advancedList_Account.Dispose();

				rescoImgBtnAddAccount.Dispose();
				rescoImgBtnTitle.Dispose();
				
				if(imageListAccountPic.Images.Count>0)
				{
					imageListAccountPic.Images.Clear();
				}

				// The null checks cover a form closed before Load ran, or one whose data objects
				// were never created.
				if(this.dbsetAccountList!=null)
				{
					this.dbsetAccountList.accountlist.Clear();
					this.dbsetAccountList.accountlist.Dispose();
					this.dbsetAccountList.Clear();
					this.dbsetAccountList.Dispose();
				}
				if(this.adptAccountTable!=null)
				{
					this.adptAccountTable.Dispose();
				}

				if(this.frmAccountAddEdit!=null)
				{
					this.frmAccountAddEdit.Dispose();
				}

				if(this.frmAccountEnterPswd!=null)
				{
					this.frmAccountEnterPswd.Dispose();
				}

				if(this.frmSettings!=null)
				{
					this.frmSettings.Dispose();

				}


			} // try
			catch(Exception err)
			{
				// An error during teardown is shown but does not cancel closing.
				MessageBox.Show(err.Message);
			}
		}
	
		/// <summary>
		/// Same action as the Add Account button on the empty-account panel.
		/// </summary>
		private void menuItemAddCount_Click(object sender, System.EventArgs e)
		{
			AddAccount();
		}
		

		
		/// <summary>
		/// Handles the Login, Edit and Del buttons of the selected row. The cell name tells which
		/// button was pressed.
		/// </summary>
		private void advancedList_Account_ButtonClick(object sender, Resco.Controls.AdvancedList.CellEventArgs e)
		{
			if(e.RowIndex>=0)
			{
				datastore.userconfigDataSet.accountlistRow row;
				// The list row index is used directly as the table row index, so the list must
				// stay bound to accountlist in the same order.
				row=this.dbsetAccountList.accountlist.Rows[e.RowIndex] as datastore.userconfigDataSet.accountlistRow;

				if(e.Cell.Name=="SelButtonLogin")
				{
					Login(row);
				}
				else if(e.Cell.Name=="SelButtonEdit")
				{
					EditAccount(row,e.RowIndex);
				}
				else if(e.Cell.Name=="SelButtonDel")
				{
					DeleteAccount(row,e.RowIndex);
				}
			}

		}

		/// <summary>
		/// Runs the add dialog. On OK it rejects a duplicate server and user ID pair; otherwise it
		/// builds a full row, saves it and selects it. The dialog is always disposed afterwards.
		/// </summary>
		private void AddAccount()
		{
			frmAccountAddEdit=new FormAccountAddEdit();
			frmAccountAddEdit.Owner=this;
			frmAccountAddEdit.bIsAdd=true;

			if(frmAccountAddEdit.ShowDialog()==DialogResult.OK)
			{
				#region Add Account
				// Row count before the add, used as the first picindex value and then replaced by
				// the picture lookup.
				int iCurrentCount=dbsetAccountList.accountlist.Count;
				try
				{
					// GetDuplicatedRecordCount returns a nullable count, and .Value reads it. Any
					// count above zero means the same server and user ID are already stored.
					int iDuplicatedCount=adptAccountTable.GetDuplicatedRecordCount(
						frmAccountAddEdit.strServerAddr,frmAccountAddEdit.strUserID).Value;
					if(iDuplicatedCount>0)
					{
						MessageBox.Show(FormMain.multiLang.GetStringByID("frmaccount_msg_duplicate_record"));
					}
					else
					{
						WelroRio.datastore.userconfigDataSet.accountlistRow accountRow=
							dbsetAccountList.accountlist.NewaccountlistRow(); 
				
						accountRow.server_ipaddr=frmAccountAddEdit.strServerAddr;
						accountRow.userid=frmAccountAddEdit.strUserID;
						accountRow.password=frmAccountAddEdit.strPassword;					
						accountRow.savepassword=frmAccountAddEdit.bSavePassword==true ? 1: 0;							
											
						accountRow.useridname=accountRow.userid;
						// Picture & Picture Index.
						accountRow.picindex=iCurrentCount;
						// Picture file name built from the server and user ID, for example
						// "host_alice_pic.jpg" under the pictureid folder. If the file is missing,
						// the row uses the default picture index.
						string strFileName=accountRow.server_ipaddr+"_"+accountRow.userid+"_pic.jpg";
						strFileName=FormMain.strAppPath+"/pictureid/"+strFileName;
						accountRow.picfilename=strFileName;
						if(File.Exists(strFileName)==false)
						{
							accountRow.picindex	= iDefaultPicIndex;
						}
						else
						{
							Image imgSrc=new Bitmap(strFileName);
							imageListAccountPic.Images.Add(imgSrc);
							accountRow.picindex	= imageListAccountPic.Images.Count-1;
						}
					
						// The masked password has one '*' per character, so "abc" becomes "***".
						// Only the masked form goes into passwordline for display.
						int iPssdLength=accountRow.password.Length;
						string strEncPswd=string.Empty;
						int k;
						for(k=0;k<iPssdLength;k++)
						{
							strEncPswd+="*";
						}
						accountRow.passwordencrypted =strEncPswd;

				
						accountRow.serverline=FormMain.multiLang.GetStringByID("frmaccount_field_server")+": "+
							accountRow.server_ipaddr;
						accountRow.useridline=FormMain.multiLang.GetStringByID("frmaccount_field_id")+": "+
							accountRow.useridname;
						accountRow.passwordline=FormMain.multiLang.GetStringByID("frmaccount_field_pswd")+": "+
							accountRow.passwordencrypted;

						// The row is added to the table and saved through the adapter before the
						// list is rebound.
						this.dbsetAccountList.accountlist.AddaccountlistRow(accountRow);
						this.adptAccountTable.Update(this.dbsetAccountList.accountlist);					
				
						
						// Clears the list rows and binds again so the new row appears.
						this.advancedList_Account.DataRows.Clear();
						this.advancedList_Account.DataSource=this.dbsetAccountList.accountlist;
						this.advancedList_Account.Update();

						// Selects the new last row so it opens in the expanded template.
						this.advancedList_Account.SelectedRow=
							this.advancedList_Account.DataRows[(dbsetAccountList.accountlist.Count)-1];
					}
				} // try
				catch(SqlCeException)
				{
				}
				#endregion // 
			}

			frmAccountAddEdit.Dispose();
			frmAccountAddEdit=null;

			// Shows the list once at least one account exists, which replaces the empty panel
			// after the first add.
			if(dbsetAccountList.accountlist.Count>0)
			{
				this.advancedList_Account.Visible=true;
				this.panelEmptyAccount.Visible=false;
				this.menuItemLogin.Enabled=true;
			}
		}

		/// <summary>
		/// Confirms the credentials and ends the modal form with OK. An empty stored password
		/// brings up the password prompt, and if the prompt is cancelled nothing changes and the
		/// form stays open.
		/// </summary>
		private void Login(WelroRio.datastore.userconfigDataSet.accountlistRow row)
		{
			string strServer=row.server_ipaddr;
			string strUserID=row.userid;
			string strPassword=row.password;
			if(strPassword=="")
			{
				frmAccountEnterPswd=new FormAccountEnterPw();
				frmAccountEnterPswd.Owner=this;
				frmAccountEnterPswd.strUserID=strUserID;
				frmAccountEnterPswd.strPassword=strPassword;
				frmAccountEnterPswd.bSavePassword=false;
				
				// The prompt opens with the stored values, which are an empty password and save
				// turned off.
				DialogResult frmTmpResult=frmAccountEnterPswd.ShowDialog();	
				if(frmTmpResult==DialogResult.OK)
				{
					strPassword=frmAccountEnterPswd.strPassword;
					// The entered password is stored only when the user asked to save it. The
					// row's mask and display line are then rebuilt and saved.
					if(frmAccountEnterPswd.bSavePassword)
					{
						row.password=strPassword;
						row.savepassword=frmAccountEnterPswd.bSavePassword==true ? 1: 0;							
						int iPssdLength=row.password.Length;
						string strEncPswd=string.Empty;
						int k;
						for(k=0;k<iPssdLength;k++)
						{
							strEncPswd+="*";
						}
						row.passwordencrypted =strEncPswd;
						row.passwordline=FormMain.multiLang.GetStringByID("frmaccount_field_pswd")+": "+
							row.passwordencrypted;

						this.adptAccountTable.Update(row);
						this.advancedList_Account.Update();
					}

					// These three values are exposed through the read-only properties, and the
					// main form also receives the password.
					this.strSelectedServer=strServer;
					this.strSelectedUserId=strUserID;
					this.strSelectedUsrPswd=strPassword;
					this.frmMainWnd.strMyCurrentPassword=strPassword;
					// Setting DialogResult on a form shown with ShowDialog closes it and returns
					// OK to the caller.
					this.DialogResult=DialogResult.OK;
				}
			}
			else
			{
				this.strSelectedServer=strServer;
				this.strSelectedUserId=strUserID;
				this.strSelectedUsrPswd=strPassword;
				this.frmMainWnd.strMyCurrentPassword=strPassword;
				this.DialogResult=DialogResult.OK;
			}
			
		}

		/// <summary>
		/// Fills the dialog with the row's values, and on OK saves the edited fields, picture and
		/// display lines, then reselects the same list row.
		/// </summary>
		private void EditAccount(WelroRio.datastore.userconfigDataSet.accountlistRow row,int iRowIndex)
		{
			bool bUpdate=false;
			// Nothing in this method changes bSavePassword, so the duplicate check runs only when
			// the server or user ID changed.
			bool bSavePassword=false;

			frmAccountAddEdit=new FormAccountAddEdit();
			frmAccountAddEdit.Owner=this;
			frmAccountAddEdit.bIsAdd=false;
			frmAccountAddEdit.strServerAddr=row.server_ipaddr;
			frmAccountAddEdit.strUserID=row.userid;
			frmAccountAddEdit.strPassword=row.password;
			frmAccountAddEdit.bSavePassword=(row.savepassword==1)?true:false;

			if(frmAccountAddEdit.ShowDialog()==DialogResult.OK)
			{
				#region Edit Account.
				if(frmAccountAddEdit.strServerAddr!=row.server_ipaddr)
				{
					bUpdate=true;
				}

				if(frmAccountAddEdit.strUserID!=row.userid)
				{
					bUpdate=true;
				}
				try
				{
					if(bUpdate || bSavePassword)
					{
						int iDuplicatedCount=adptAccountTable.GetDuplicatedRecordCount(
							frmAccountAddEdit.strServerAddr,frmAccountAddEdit.strUserID).Value;
						if(iDuplicatedCount>0)
						{
							MessageBox.Show(FormMain.multiLang.GetStringByID("frmaccount_msg_duplicate_record"));
							// On a duplicate the method returns before the row is changed, so the
							// stored account stays as it was.
							return;
						}
					}
					row.server_ipaddr=frmAccountAddEdit.strServerAddr;
					row.userid=frmAccountAddEdit.strUserID;
					row.password=frmAccountAddEdit.strPassword;					
					row.savepassword=frmAccountAddEdit.bSavePassword==true ? 1: 0;							
					row.username=row.userid;
					// Picture & Picture Index.
					row.picfilename="";
					// The picture is looked up again under the possibly new server and user ID.
					string strFileName=row.server_ipaddr+"_"+row.userid+"_pic.jpg";
					strFileName=FormMain.strAppPath+"/pictureid/"+strFileName;
					row.picfilename=strFileName;
					if(File.Exists(strFileName)==false)
					{
						row.picindex	= iDefaultPicIndex;
					}
					else
					{
						Image imgSrc=new Bitmap(strFileName);
						imageListAccountPic.Images.Add(imgSrc);
						row.picindex	= imageListAccountPic.Images.Count-1;
					}
					
					row.useridname=row.userid;
					int iPssdLength=row.password.Length;
					string strEncPswd=string.Empty;
					int k;
					for(k=0;k<iPssdLength;k++)
					{
						strEncPswd+="*";
					}
					row.passwordencrypted =strEncPswd;

				
					row.serverline=FormMain.multiLang.GetStringByID("frmaccount_field_server")+": "+
						row.server_ipaddr;
					row.useridline=FormMain.multiLang.GetStringByID("frmaccount_field_id")+": "+
						row.useridname;
					row.passwordline=FormMain.multiLang.GetStringByID("frmaccount_field_pswd")+": "+
						row.passwordencrypted;

					// Saves each edited column through UpdateAccountRow. serial_key is passed last
					// with the row's unchanged key.
					this.adptAccountTable.UpdateAccountRow(row.server_ipaddr, row.serverline,
						   row.userid, row.username, row.useridname, row.useridline,
						   row.password, row.savepassword,
						   row.passwordencrypted, row.passwordline, row.picindex, row.picfilename,
						   row.serial_key);
				
					this.advancedList_Account.DataSource=this.dbsetAccountList.accountlist;
					this.advancedList_Account.Update();

					// Keeps the edited row selected at its earlier index.
					this.advancedList_Account.SelectedRow=this.advancedList_Account.DataRows[iRowIndex];

				} // try
				catch(SqlCeException)
				{
				}
				#endregion // 
			}
		}

		/// <summary>
		/// Asks for confirmation, deletes by serial_key and reloads everything into a new dataset,
		/// so the list matches the database.
		/// </summary>
		private void DeleteAccount(WelroRio.datastore.userconfigDataSet.accountlistRow row,int iRowIndex)
		{
			string strServerAddr=row.server_ipaddr;
			string strUserId=row.userid;

			string strMsgCaption=FormMain.multiLang.GetStringByID("frmaccount_msg_delete_account_caption");
			string strMsgBoxText=FormMain.multiLang.GetStringByID("frmaccount_msg_delete_account1");
			MessageBoxButtons msgBoxBtns=MessageBoxButtons.YesNo;

			DialogResult msgResult=MessageBox.Show(strMsgBoxText, strMsgCaption,msgBoxBtns,
				MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
			if(msgResult==DialogResult.Yes)
			{			
				// The delete goes straight to the database by key. The in-memory table still holds
				// the row until the reload below.
				this.adptAccountTable.Delete(row.serial_key);

				this.adptAccountTable.Update(this.dbsetAccountList.accountlist);


				// The old dataset is reset and disposed, and a new one is filled from the
				// database.
				this.dbsetAccountList.accountlist.Reset();
				this.dbsetAccountList.accountlist.Dispose();
				this.dbsetAccountList.Dispose();
				this.dbsetAccountList=new WelroRio.datastore.userconfigDataSet();
				this.adptAccountTable.Fill(this.dbsetAccountList.accountlist);
				
				this.advancedList_Account.DataRows.Clear();
				this.advancedList_Account.DataSource=this.dbsetAccountList.accountlist;
				this.advancedList_Account.Update();

				// When no rows are left, the empty panel returns and menu login is disabled.
				if(this.dbsetAccountList.accountlist.Count==0)
				{
					this.advancedList_Account.Visible=false;
					this.panelEmptyAccount.Visible=true;
					this.menuItemLogin.Enabled=false;
				}
				else
				{
					// Otherwise the first row is selected.
					this.advancedList_Account.SelectedRow=this.advancedList_Account.DataRows[0];
				}
			}
		}

		/// <summary>
		/// Deletes one account with its own SQL CE connection to userconfig.sdf in the datastore
		/// folder under the application path, keyed by serial_key.
		/// </summary>
		private void DeleteAccount(WelroRio.datastore.userconfigDataSet.accountlistRow row)
		{
			string strConn=string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=DB_PASSWORD_PLACEHOLDER;Persist Security Info=True", FormMain.strAppPath);
			SqlCeConnection cn=new SqlCeConnection(strConn);

		
			cn.Open();
			string strSQL="DELETE FROM accountlist WHERE serial_key=@serial_key";
			SqlCeCommand cmd= new SqlCeCommand(strSQL,cn);
			// The key is passed as a parameter, not joined into the SQL text.
			cmd.Parameters.Add(new SqlCeParameter("@serial_key", (object)row.serial_key));
			cmd.ExecuteNonQuery();

			cn.Close();
		}
		/// <summary>
		/// Logs in with the selected list row. It needs at least one row and a selection.
		/// </summary>
		private void menuItemLogin_Click(object sender, System.EventArgs e)
		{
			if(this.advancedList_Account.DataRows.Count >0 	&& this.advancedList_Account.SelectedRow!=null)
			{
				try
				{
					// The selected row's list index is mapped to the table row, the same way
					// ButtonClick does it.
					int iRowIdx=this.advancedList_Account.SelectedRow.Index;
					if(iRowIdx>=0)
					{
						datastore.userconfigDataSet.accountlistRow row=
							this.dbsetAccountList.accountlist.Rows[iRowIdx] as datastore.userconfigDataSet.accountlistRow;

						Login(row);
					}
				}
				catch(System.NullReferenceException)
				{
					// A null reference while reading the selection or row is reported as a login
					// error.
					MessageBox.Show(FormMain.multiLang.GetStringByID("frmaccount_msg_login_error1"));
				}
			}
			else
			{
				MessageBox.Show(FormMain.multiLang.GetStringByID("frmaccount_msg_not_selected_account"));
			}
		}

		/// <summary>
		/// The settings dialog gets the main form, and it is disposed and cleared once it closes.
		/// </summary>
		private void menuItemSetting_Click(object sender, System.EventArgs e)
		{
			frmSettings=new FormSettings(this.frmMainWnd);
			frmSettings.ShowDialog();
			
			frmSettings.Dispose();
			frmSettings=null;
		}

		private void menuItemOpenRcvFiles_Click(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder strRcvFileFolder=new System.Text.StringBuilder();
			// The main form fills the builder with the received-files folder path, which is then
			// opened in folder-browse mode.
			this.frmMainWnd.GetRcvFileFolderInfo(ref strRcvFileFolder);

			FormFileBrowse frmRcvFileFolder=new FormFileBrowse(FormFileBrowse.FormType.FORM_OPEN_FOLDER, strRcvFileFolder.ToString());
			frmRcvFileFolder.ShowDialog();
			frmRcvFileFolder.Dispose();
		}

		private void imageButtonAddAccount_Click(object sender, System.EventArgs e)
		{
			AddAccount();
		}

		/// <summary>
		/// Returns OK exactly as a login does; the flag is what marks this as an exit.
		/// </summary>
		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			IsPgmExit=true;
			this.DialogResult=DialogResult.OK;
		}

		#region Properties
		/// <summary>
		/// These three getters return the values stored by the last successful Login.
		/// </summary>
		public string SelectedServer
		{
			get
			{
				return strSelectedServer;
			}
		}
		public string SelectedUserID
		{
			get
			{
				return strSelectedUserId;
			}
		}
		public string SelectedUserPassword
		{
			get
			{
				return strSelectedUsrPswd;
			}
		}
		public string Title
		{
			get
			{
				return strTitle;
			}
			set
			{
				strTitle=value;
			}
		}
	
		/// <summary>
		/// Lets the caller tell Exit apart from a login, since both close with OK.
		/// </summary>
		public bool ProgramExitSelected
		{
			get
			{
				return IsPgmExit;
			}
		}
		#endregion //
	}
}
