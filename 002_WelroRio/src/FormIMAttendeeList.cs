/*
 * Keeps a list of IM session attendees on screen, one row per user, matched by the user's hex key
 * in the fourth string of each row. Outside code calls SetMainWindow to supply the session
 * handler, then ShowIMListWindow, UpdateIMAtdList and DeleteIMAtdList from any thread. Each of
 * those three re-invokes itself on the UI thread before it touches the form. A row's detail button
 * passes that row's key back to the handler's ShowUserDetail. Close only hides the form, so the
 * instance and its rows stay for the next show.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Data;

namespace WelroRio
{
	/// <summary>
	/// Summary description for FormIMAttendeeList.
	/// </summary>
	public class FormIMAttendeeList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null until SetMainWindow runs; the detail button handler calls through it.
		/// </summary>
		private MSessionHandler m_msHandler;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTitle;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
		private BorderPanel bdrPanelBody;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemIMAtdListClose;
		private System.Windows.Forms.ImageList imgListDetail;
		private Resco.Controls.AdvancedList.AdvancedList rescoAdvListIMAtdList;
		private Resco.Controls.AdvancedList.RowTemplate rowTemplateIMAtdListName;
		private Resco.Controls.AdvancedList.TextCell textCellIMAtdListName;
		private Resco.Controls.AdvancedList.ButtonCell buttonCellIMAtdListDetail;
		private Resco.Controls.AdvancedList.TextCell textCellUserID;
		private Resco.Controls.AdvancedList.TextCell textCellUserHexKey;

		public FormIMAttendeeList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void SetMainWindow(MSessionHandler msHandler)
		{
			m_msHandler = msHandler;
		}

		private void FormFileReceive_Load(object sender, System.EventArgs e)
		{
			rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
			rescoImgBtnTitle.BorderEnabled = false;

			// Replaces the designer's placeholder title and menu text with strings from the shared
			// language table.
			this.LoadLanguageText();

			rescoImgBtnTitle.Enabled = true;
		}

		public void LoadLanguageText()
		{
			rescoImgBtnTitle.TextDefault		= FormMain.multiLang.GetStringByID("im_atd_title_atd_list");
			menuItemIMAtdListClose.Text			= FormMain.multiLang.GetStringByID("common_close");
		}

		private void menuItemIMAtdListClose_Click(object sender, System.EventArgs e)
		{
			// Hiding rather than closing keeps the form and its rows alive for the next
			// ShowIMListWindow.
			this.Hide();
		}

		private void rescoAdvListIMAtdList_ButtonClick(object sender, Resco.Controls.AdvancedList.CellEventArgs e)
		{
			ICollection sd;
			string strUserHexKey;
			switch(e.Cell.Name)
			{
				case "buttonCellIMAtdListDetail":
					sd = e.DataRow.StringData;
					// GetData fills the row's string array with its current values; index 3 is the
					// hidden hex key column.
					e.DataRow.GetData((object[])sd);
					strUserHexKey = ((string[])sd)[3];

					m_msHandler.ShowUserDetail(strUserHexKey);

					break;
			}
		}

		public void ShowIMListWindow()
		{
			if (this.InvokeRequired)
			{
				// The call re-enters on the UI thread, and the return keeps the calling thread
				// away from the form.
				this.Invoke(new OnShowIMListWindow(this.ShowIMListWindow));
				return;
			}

			this.Show();
		}

		public void UpdateIMAtdList(IM_MEMBER_INFO imInfo)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new OnUpdateIMAtdList(this.UpdateIMAtdList), new Object[] {imInfo});
				return;
			}

			int i, n;
			Resco.Controls.AdvancedList.Row dr;
			ICollection sd;

			// Acts as an insert-or-update keyed by hex key: if the same key arrives twice, the
			// second call rewrites that row's name and ID instead of adding a duplicate.
			n = this.rescoAdvListIMAtdList.DataRows.Count;
			for (i = 0; i < n; i++)
			{
				dr = this.rescoAdvListIMAtdList.DataRows[i];
				sd = dr.StringData;
				dr.GetData((object[])sd);

				if (((string[])sd)[3] == imInfo.strUserKey)
				{
					((string[])sd)[0] = imInfo.strUserName;
					((string[])sd)[1] = "";
					((string[])sd)[2] = imInfo.strUserID;
					dr.SetData(sd);
					return;
				}
			}

			Resco.Controls.AdvancedList.Row drow1 = new Resco.Controls.AdvancedList.Row();
			// Follows the template's cell order: name, detail button (kept blank because its image
			// comes from constant data), user ID and hex key.
			drow1.StringData = new string[] {imInfo.strUserName, "", imInfo.strUserID, imInfo.strUserKey};
			drow1.SelectedTemplateIndex = 0;

			this.rescoAdvListIMAtdList.DataRows.Add(drow1);
		}

		public void DeleteIMAtdList(string strUserHexKey)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new OnDeleteIMAtdList(this.DeleteIMAtdList), new Object[] {strUserHexKey});
				return;
			}

			int i, n;
			Resco.Controls.AdvancedList.Row dr;
			ICollection sd;

			// An empty key means remove every row.
			if (strUserHexKey == "")
			{
				this.rescoAdvListIMAtdList.DataRows.Clear();
				return;
			}

			n = this.rescoAdvListIMAtdList.DataRows.Count;
			for (i = 0; i < n; i++)
			{
				dr = this.rescoAdvListIMAtdList.DataRows[i];
				sd = dr.StringData;
				dr.GetData((object[])sd);

				if (((string[])sd)[3] == strUserHexKey)
				{
					// Only the first matching row is deleted, and a key with no match changes
					// nothing.
					this.rescoAdvListIMAtdList.DataRows[i].Delete();
					return;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIMAttendeeList));
			this.panelTitle = new System.Windows.Forms.Panel();
			this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
			this.imgListDetail = new System.Windows.Forms.ImageList();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemIMAtdListClose = new System.Windows.Forms.MenuItem();
			this.rowTemplateIMAtdListName = new Resco.Controls.AdvancedList.RowTemplate();
			this.textCellIMAtdListName = new Resco.Controls.AdvancedList.TextCell();
			this.buttonCellIMAtdListDetail = new Resco.Controls.AdvancedList.ButtonCell();
			this.textCellUserID = new Resco.Controls.AdvancedList.TextCell();
			this.textCellUserHexKey = new Resco.Controls.AdvancedList.TextCell();
			this.bdrPanelBody = new BorderPanel();
			this.rescoAdvListIMAtdList = new Resco.Controls.AdvancedList.AdvancedList();
			this.panelTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
			this.bdrPanelBody.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTitle
			// 
			this.panelTitle.BackColor = System.Drawing.Color.White;
			this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(480, 70);
			// 
			// rescoImgBtnTitle
			// 
			this.rescoImgBtnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right));
			this.rescoImgBtnTitle.AutoTransparent = false;
			this.rescoImgBtnTitle.BorderEnabled = true;
			this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.SetHeight;
			this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
			this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
			this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
			this.rescoImgBtnTitle.TabIndex = 2;
			this.rescoImgBtnTitle.TextDefault = "File Receive";
			// 
			// imgListDetail
			// 
			this.imgListDetail.ImageSize = new System.Drawing.Size(73, 38);
			this.imgListDetail.Images.Clear();
			this.imgListDetail.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imgListDetail.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemIMAtdListClose);
			// 
			// menuItemIMAtdListClose
			// 
			this.menuItemIMAtdListClose.Text = "Close";
			this.menuItemIMAtdListClose.Click += new System.EventHandler(this.menuItemIMAtdListClose_Click);
			// 
			// rowTemplateIMAtdListName
			// 
			this.rowTemplateIMAtdListName.CellTemplates.Add(this.textCellIMAtdListName);
			this.rowTemplateIMAtdListName.CellTemplates.Add(this.buttonCellIMAtdListDetail);
			this.rowTemplateIMAtdListName.CellTemplates.Add(this.textCellUserID);
			this.rowTemplateIMAtdListName.CellTemplates.Add(this.textCellUserHexKey);
			this.rowTemplateIMAtdListName.Height = 60;
			this.rowTemplateIMAtdListName.Name = "rowTemplateIMAtdListName";
			// 
			// textCellIMAtdListName
			// 
			this.textCellIMAtdListName.Location = new System.Drawing.Point(0, 10);
			this.textCellIMAtdListName.Size = new System.Drawing.Size(340, 40);
			this.textCellIMAtdListName.TextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			// 
			// buttonCellIMAtdListDetail
			// 
			this.buttonCellIMAtdListDetail.BorderColor = System.Drawing.Color.Transparent;
			this.buttonCellIMAtdListDetail.CellSource.ConstantData = "0";
			this.buttonCellIMAtdListDetail.ImageIndex = 0;
			this.buttonCellIMAtdListDetail.ImageList = this.imgListDetail;
			this.buttonCellIMAtdListDetail.Location = new System.Drawing.Point(370, 6);
			this.buttonCellIMAtdListDetail.Name = "buttonCellIMAtdListDetail";
			this.buttonCellIMAtdListDetail.PressedBackColor = System.Drawing.Color.Transparent;
			this.buttonCellIMAtdListDetail.PressedBorderColor = System.Drawing.Color.Transparent;
			this.buttonCellIMAtdListDetail.PressedForeColor = System.Drawing.Color.Transparent;
			this.buttonCellIMAtdListDetail.Selectable = true;
			this.buttonCellIMAtdListDetail.Size = new System.Drawing.Size(80, 48);
			this.buttonCellIMAtdListDetail.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// textCellUserID
			// 
			this.textCellUserID.Location = new System.Drawing.Point(0, 0);
			this.textCellUserID.Size = new System.Drawing.Size(0, 0);
			// 
			// textCellUserHexKey
			// 
			this.textCellUserHexKey.Location = new System.Drawing.Point(0, 0);
			this.textCellUserHexKey.Size = new System.Drawing.Size(0, 0);
			// 
			// bdrPanelBody
			// 
			this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
			this.bdrPanelBody.Controls.Add(this.rescoAdvListIMAtdList);
			this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
			this.bdrPanelBody.Name = "bdrPanelBody";
			this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
			// 
			// rescoAdvListIMAtdList
			// 
			this.rescoAdvListIMAtdList.ActiveTemplateIndex = 0;
			this.rescoAdvListIMAtdList.AlternateTemplateIndex = 0;
			this.rescoAdvListIMAtdList.BackColor = System.Drawing.Color.Transparent;
			this.rescoAdvListIMAtdList.DataRows.Clear();
			this.rescoAdvListIMAtdList.Location = new System.Drawing.Point(6, 7);
			this.rescoAdvListIMAtdList.Name = "rescoAdvListIMAtdList";
			this.rescoAdvListIMAtdList.ScrollbarSmallChange = 32;
			this.rescoAdvListIMAtdList.ScrollbarWidth = 26;
			this.rescoAdvListIMAtdList.SelectionMode = Resco.Controls.AdvancedList.SelectionMode.One;
			this.rescoAdvListIMAtdList.Size = new System.Drawing.Size(459, 535);
			this.rescoAdvListIMAtdList.TabIndex = 0;
			this.rescoAdvListIMAtdList.Templates.Add(this.rowTemplateIMAtdListName);
			this.rescoAdvListIMAtdList.ButtonClick += new Resco.Controls.AdvancedList.ButtonEventHandler(this.rescoAdvListIMAtdList_ButtonClick);
			// 
			// FormIMAttendeeList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(480, 696);
			this.ControlBox = false;
			this.Controls.Add(this.panelTitle);
			this.Controls.Add(this.bdrPanelBody);
			this.ForeColor = System.Drawing.Color.Black;
			this.Location = new System.Drawing.Point(0, 52);
			this.Menu = this.mainMenu1;
			this.Name = "FormIMAttendeeList";
			this.Text = "JALREREN Mobile Client";
			this.Load += new System.EventHandler(this.FormFileReceive_Load);
			this.panelTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
			this.bdrPanelBody.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
