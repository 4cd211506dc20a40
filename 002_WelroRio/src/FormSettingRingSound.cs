/*
 * Lets the user choose and preview two ring sound files, one for internal calls and one for
 * external calls. On load it asks the main form to fill two string builders and shows their
 * contents in two text boxes. The open buttons show a file browser filtered to wave files, and the
 * play buttons share one audio player that each press either stops or restarts. Back copies the
 * trimmed text box values into the builders and hands them to the main form. Closing disposes the
 * image buttons, any file browser and any player.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Resco.Audio;
using Resco.Controls.OutlookControls;


namespace WelroRio
{
    public class FormSettingRingSound : System .Windows .Forms .Form 
    {
        private System.ComponentModel.IContainer components = null;
        private System .Windows .Forms .MainMenu mainMenu1;
        private System .Windows .Forms .MenuItem menuItemBack;
        private System .Windows .Forms .Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel bdrPanelBody;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOpenIntCallRing;
        private System.Windows.Forms.TextBox txtbInternalCallRing;
        private System.Windows.Forms.Label lblIntCallRing;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnPlayIntCallRing;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnPlayExtCallRing;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOpenExtCallRing;
        private System.Windows.Forms.TextBox txtbExternalCallRing;
        private System.Windows.Forms.Label lblExtCallRing;

        public string strTitle = "";

        /// <summary>
        /// Capacity 300 is only the starting size. The builder is passed by ref to the main form on
        /// load, so the field may then point to another instance; the property reads whichever
        /// instance the field holds.
        /// </summary>
        System.Text.StringBuilder strICMRingFile = new System.Text.StringBuilder(300);
        public string ICMRingFile
        {
            get { return strICMRingFile.ToString(); }
            set
            {
                // Emptying and refilling keeps the same builder instance. Setting "b.wav" after
                // "a.wav" gives "b.wav", not "a.wavb.wav".
                strICMRingFile.Remove(0, strICMRingFile.Length);
                strICMRingFile.Append(value);
            }
        }
        System.Text.StringBuilder strCORingFile = new System.Text.StringBuilder(300);
        public string CORingFile
        {
            get { return strCORingFile.ToString(); }
            set
            {
                strCORingFile.Remove(0, strCORingFile.Length);
                strCORingFile.Append(value);
            }
        }

        /// <summary>
        /// Kept in a field so that each open press can dispose the previous browser, and so that
        /// Closing can dispose the last one.
        /// </summary>
        FormFileBrowse frmFileBrowse = null;
        /// <summary>
        /// Set in the constructor. Load and Back dereference it, so the form needs a non-null main
        /// form.
        /// </summary>
        FormMain frmMainWnd = null;
        /// <summary>
        /// The one player shared by both play buttons. It is null when nothing has been opened or
        /// after a stop.
        /// </summary>
        AudioPlayer rescoAudioPlayer = null;
        
        public FormSettingRingSound(FormMain frmMain)
        {
            // Must run first because the controls set up below are created here.
            InitializeComponent();

            #region Setting Control Image And Style...
            // Image Button Control Of Title Bar...
            rescoImgBtnTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
            // Overrides the designer's BorderEnabled = true for the title button.
            rescoImgBtnTitle.BorderEnabled = false;

            rescoImgBtnOpenIntCallRing.ImageVgaDefault = WelroRio.Properties.Resources.icon_file_open_normal;
            rescoImgBtnOpenIntCallRing.ImageVgaPressed = WelroRio.Properties.Resources.icon_file_open_touch;
            rescoImgBtnOpenIntCallRing.BorderEnabled = false;

            rescoImgBtnOpenExtCallRing.ImageVgaDefault = WelroRio.Properties.Resources.icon_file_open_normal;
            rescoImgBtnOpenExtCallRing.ImageVgaPressed = WelroRio.Properties.Resources.icon_file_open_touch;
            rescoImgBtnOpenExtCallRing.BorderEnabled = false;

            rescoImgBtnPlayIntCallRing.ImageVgaDefault = WelroRio.Properties.Resources.icon_ring_play_normal;
            rescoImgBtnPlayIntCallRing.ImageVgaPressed = WelroRio.Properties.Resources.icon_ring_play_touch;
            rescoImgBtnPlayIntCallRing.BorderEnabled = false;

            rescoImgBtnPlayExtCallRing.ImageVgaDefault = WelroRio.Properties.Resources.icon_ring_play_normal;
            rescoImgBtnPlayExtCallRing.ImageVgaPressed = WelroRio.Properties.Resources.icon_ring_play_touch;
            rescoImgBtnPlayExtCallRing.BorderEnabled = false;

            rescoImgBtnTitle.Enabled = true;
            #endregion
            frmMainWnd = frmMain;

            #region Setting MultiLanguage...
            // Localized texts replace the designer's default English label and menu texts.
            rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmring_sound_title");

            this.lblIntCallRing.Text = FormMain.multiLang.GetStringByID("frmring_sound_internal_ring");
            this.lblExtCallRing.Text = FormMain.multiLang.GetStringByID("frmring_sound_external_ring");

            this.menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelBody = new BorderPanel();
            this.rescoImgBtnPlayExtCallRing = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnOpenExtCallRing = new Resco.Controls.OutlookControls.ImageButton();
            this.txtbExternalCallRing = new System.Windows.Forms.TextBox();
            this.lblExtCallRing = new System.Windows.Forms.Label();
            this.rescoImgBtnPlayIntCallRing = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnOpenIntCallRing = new Resco.Controls.OutlookControls.ImageButton();
            this.txtbInternalCallRing = new System.Windows.Forms.TextBox();
            this.lblIntCallRing = new System.Windows.Forms.Label();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnPlayExtCallRing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOpenExtCallRing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnPlayIntCallRing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOpenIntCallRing)).BeginInit();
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
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.TextOnPicture;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            // 
            // bdrPanelBody
            // 
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnPlayExtCallRing);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnOpenExtCallRing);
            this.bdrPanelBody.Controls.Add(this.txtbExternalCallRing);
            this.bdrPanelBody.Controls.Add(this.lblExtCallRing);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnPlayIntCallRing);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnOpenIntCallRing);
            this.bdrPanelBody.Controls.Add(this.txtbInternalCallRing);
            this.bdrPanelBody.Controls.Add(this.lblIntCallRing);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
            // 
            // rescoImgBtnPlayExtCallRing
            // 
            this.rescoImgBtnPlayExtCallRing.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnPlayExtCallRing.BorderEnabled = true;
            this.rescoImgBtnPlayExtCallRing.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnPlayExtCallRing.ForeColorPressed = System.Drawing.Color.Transparent;
            this.rescoImgBtnPlayExtCallRing.Location = new System.Drawing.Point(390, 211);
            this.rescoImgBtnPlayExtCallRing.Name = "rescoImgBtnPlayExtCallRing";
            this.rescoImgBtnPlayExtCallRing.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnPlayExtCallRing.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnPlayExtCallRing.Size = new System.Drawing.Size(64, 54);
            this.rescoImgBtnPlayExtCallRing.TabIndex = 38;
            this.rescoImgBtnPlayExtCallRing.Click += new System.EventHandler(this.rescoImgBtnPlayExtCallRing_Click);
            // 
            // rescoImgBtnOpenExtCallRing
            // 
            this.rescoImgBtnOpenExtCallRing.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnOpenExtCallRing.BorderEnabled = true;
            this.rescoImgBtnOpenExtCallRing.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenExtCallRing.ForeColorPressed = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenExtCallRing.Location = new System.Drawing.Point(320, 211);
            this.rescoImgBtnOpenExtCallRing.Name = "rescoImgBtnOpenExtCallRing";
            this.rescoImgBtnOpenExtCallRing.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenExtCallRing.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenExtCallRing.Size = new System.Drawing.Size(64, 54);
            this.rescoImgBtnOpenExtCallRing.TabIndex = 37;
            this.rescoImgBtnOpenExtCallRing.Click += new System.EventHandler(this.rescoImgBtnOpenExtCallRing_Click);
            // 
            // txtbExternalCallRing
            // 
            this.txtbExternalCallRing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbExternalCallRing.BackColor = System.Drawing.Color.White;
            this.txtbExternalCallRing.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtbExternalCallRing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtbExternalCallRing.Location = new System.Drawing.Point(24, 211);
            this.txtbExternalCallRing.Name = "txtbExternalCallRing";
            this.txtbExternalCallRing.Size = new System.Drawing.Size(290, 51);
            this.txtbExternalCallRing.TabIndex = 36;
            // 
            // lblExtCallRing
            // 
            this.lblExtCallRing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblExtCallRing.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblExtCallRing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblExtCallRing.Location = new System.Drawing.Point(24, 164);
            this.lblExtCallRing.Name = "lblExtCallRing";
            this.lblExtCallRing.Size = new System.Drawing.Size(316, 35);
            this.lblExtCallRing.Text = "External Call Ring";
            // 
            // rescoImgBtnPlayIntCallRing
            // 
            this.rescoImgBtnPlayIntCallRing.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnPlayIntCallRing.BorderEnabled = true;
            this.rescoImgBtnPlayIntCallRing.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnPlayIntCallRing.ForeColorPressed = System.Drawing.Color.Transparent;
            this.rescoImgBtnPlayIntCallRing.Location = new System.Drawing.Point(390, 70);
            this.rescoImgBtnPlayIntCallRing.Name = "rescoImgBtnPlayIntCallRing";
            this.rescoImgBtnPlayIntCallRing.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnPlayIntCallRing.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnPlayIntCallRing.Size = new System.Drawing.Size(64, 54);
            this.rescoImgBtnPlayIntCallRing.TabIndex = 34;
            this.rescoImgBtnPlayIntCallRing.Click += new System.EventHandler(this.rescoImgBtnPlayIntCallRing_Click);
            // 
            // rescoImgBtnOpenIntCallRing
            // 
            this.rescoImgBtnOpenIntCallRing.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnOpenIntCallRing.BorderEnabled = true;
            this.rescoImgBtnOpenIntCallRing.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenIntCallRing.ForeColorPressed = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenIntCallRing.Location = new System.Drawing.Point(320, 70);
            this.rescoImgBtnOpenIntCallRing.Name = "rescoImgBtnOpenIntCallRing";
            this.rescoImgBtnOpenIntCallRing.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenIntCallRing.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenIntCallRing.Size = new System.Drawing.Size(64, 54);
            this.rescoImgBtnOpenIntCallRing.TabIndex = 32;
            this.rescoImgBtnOpenIntCallRing.Click += new System.EventHandler(this.rescoImgBtnOpenIntCallRing_Click);
            // 
            // txtbInternalCallRing
            // 
            this.txtbInternalCallRing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbInternalCallRing.BackColor = System.Drawing.Color.White;
            this.txtbInternalCallRing.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtbInternalCallRing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtbInternalCallRing.Location = new System.Drawing.Point(24, 70);
            this.txtbInternalCallRing.Name = "txtbInternalCallRing";
            this.txtbInternalCallRing.Size = new System.Drawing.Size(290, 51);
            this.txtbInternalCallRing.TabIndex = 31;
            // 
            // lblIntCallRing
            // 
            this.lblIntCallRing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblIntCallRing.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblIntCallRing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblIntCallRing.Location = new System.Drawing.Point(24, 23);
            this.lblIntCallRing.Name = "lblIntCallRing";
            this.lblIntCallRing.Size = new System.Drawing.Size(316, 35);
            this.lblIntCallRing.Text = "Internal Call Ring";
            // 
            // FormSettingRingSound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.bdrPanelBody);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormSettingRingSound";
            this.Text = "UCS - Setting";
            this.Load += new System.EventHandler(this.FormSettingRingSound_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSettingRingSound_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnPlayExtCallRing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOpenExtCallRing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnPlayIntCallRing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOpenIntCallRing)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        
        /// <summary>
        /// The main form fills both builders through the ref arguments, and the text boxes then
        /// show what it wrote.
        /// </summary>
        private void FormSettingRingSound_Load(object sender, EventArgs e)
        {
            frmMainWnd.GetRingFileSettingInfo(ref strICMRingFile, ref strCORingFile);
            this.txtbInternalCallRing.Text = strICMRingFile.ToString();
            this.txtbExternalCallRing.Text = strCORingFile.ToString();
        }
        
        private void menuItemBack_Click(object sender, EventArgs e)
        {
            // Playback is stopped before saving. A player that is open but no longer playing is
            // left for Closing to dispose.
            if (rescoAudioPlayer != null && rescoAudioPlayer.State == AudioState.Playing)
            {
                rescoAudioPlayer.Stop();
                rescoAudioPlayer.Dispose();
                rescoAudioPlayer = null;
            }

            // Values are trimmed before saving, so "  Ring.wav " is stored as "Ring.wav". An empty
            // text box is stored as an empty string.
            strICMRingFile.Remove(0, strICMRingFile.Length);
            strICMRingFile.Append(this.txtbInternalCallRing.Text.Trim());

            strCORingFile.Remove(0, strCORingFile.Length);
            strCORingFile.Append(this.txtbExternalCallRing.Text.Trim());

            frmMainWnd.SetRingFileSettingInfo(strICMRingFile.ToString(), strCORingFile.ToString());
            
            // Reports OK to whatever opened this form; the new paths have already been passed to
            // the main form above.
            this.DialogResult = DialogResult.OK;
        }

        private void rescoImgBtnOpenIntCallRing_Click(object sender, EventArgs e)
        {
            // Only one browser instance is alive at a time, because the old one is disposed before
            // a new one is made.
            if (frmFileBrowse != null)
            {
                frmFileBrowse.Dispose();
                frmFileBrowse = null;
            }
            
            frmFileBrowse = new FormFileBrowse(FormFileBrowse.FormType.FORM_OPEN_FILE, FormMain.strAppPath);
            frmFileBrowse.FileFilter = "*.wav,*.wave";
            // Only an OK result changes the text box, so cancelling keeps the previous path.
            if (frmFileBrowse.ShowDialog () == DialogResult.OK)
            {
                this.txtbInternalCallRing.Text = frmFileBrowse.FullFileName;
            }
        }

        /// <summary>
        /// Toggle behaviour: if sound is playing, the press only stops it and returns. Otherwise
        /// any finished player is disposed and the file is played afresh. Because the player is
        /// shared, pressing this while the external ring plays stops that ring and starts nothing.
        /// </summary>
        private void rescoImgBtnPlayIntCallRing_Click(object sender, EventArgs e)
        {
            // The check uses the untrimmed text. A path of only spaces passes here, but
            // File.Exists gets an empty string after Trim and returns false, so nothing plays.
            if (this.txtbInternalCallRing.Text != "")
            {
                if (rescoAudioPlayer != null && rescoAudioPlayer.State == AudioState.Playing)
                {
                    rescoAudioPlayer.Stop();
                    rescoAudioPlayer.Dispose();                    
                    rescoAudioPlayer = null;
                    return;
                }
                else
                {
                    if (rescoAudioPlayer != null)
                    {
                        rescoAudioPlayer.Dispose();                    
                        rescoAudioPlayer = null;
                    }
                }

                // A path that names no existing file is ignored without any message.
                if (File.Exists(this.txtbInternalCallRing.Text.Trim()))
                {
                    try
                    {
                        rescoAudioPlayer = new AudioPlayer(true);
                        rescoAudioPlayer.Open(this.txtbInternalCallRing.Text.Trim());
                        rescoAudioPlayer.Play();
                    }
                    catch (AudioException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the internal open button, but it writes the chosen path to the external
        /// text box.
        /// </summary>
        private void rescoImgBtnOpenExtCallRing_Click(object sender, EventArgs e)
        {
            if (frmFileBrowse != null)
            {
                frmFileBrowse.Dispose();
                frmFileBrowse = null;
            }

            frmFileBrowse = new FormFileBrowse(FormFileBrowse.FormType.FORM_OPEN_FILE, FormMain.strAppPath);
            frmFileBrowse.FileFilter = "*.wav,*.wave";
            if (frmFileBrowse.ShowDialog() == DialogResult.OK)
            {
                this.txtbExternalCallRing.Text = frmFileBrowse.FullFileName;
            }
        }

        /// <summary>
        /// Same toggle as the internal play button, applied to the external path. The shared player
        /// means one press here can stop the internal ring.
        /// </summary>
        private void rescoImgBtnPlayExtCallRing_Click(object sender, EventArgs e)
        {
            if (this.txtbExternalCallRing.Text != "")
            {
                if (rescoAudioPlayer != null && rescoAudioPlayer.State == AudioState.Playing)
                {
                    rescoAudioPlayer.Stop();
                    rescoAudioPlayer.Dispose();
                    rescoAudioPlayer = null;
                    return;
                }
                else
                {
                    if (rescoAudioPlayer != null)
                    {
                        rescoAudioPlayer.Dispose();                    
                        rescoAudioPlayer = null;
                    }
                }

                if (File.Exists(this.txtbExternalCallRing.Text.Trim()))
                {
                    try
                    {
                        rescoAudioPlayer = new AudioPlayer(true);
                        rescoAudioPlayer.Open(this.txtbExternalCallRing.Text.Trim());
                        rescoAudioPlayer.Play();
                    }
                    catch (AudioException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    
                }
            }
        }

        /// <summary>
        /// The image buttons are disposed explicitly here. The browser and player are released so
        /// that no sound keeps playing after the form closes.
        /// </summary>
        private void FormSettingRingSound_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {                        
            rescoImgBtnTitle.Dispose();
            rescoImgBtnOpenIntCallRing.Dispose();
            rescoImgBtnOpenExtCallRing.Dispose();
            rescoImgBtnPlayIntCallRing.Dispose();
            rescoImgBtnPlayExtCallRing.Dispose();

            if (frmFileBrowse != null)
            {
                frmFileBrowse.Dispose();
            }
            frmFileBrowse = null;

            if (rescoAudioPlayer != null)
            {
                // Only a playing player needs Stop; one that is idle or finished is disposed
                // directly.
                if (rescoAudioPlayer.State == AudioState.Playing)
                {
                    rescoAudioPlayer.Stop();                    
                }
                rescoAudioPlayer.Dispose();
                rescoAudioPlayer = null;
            }
        }
    }
}
