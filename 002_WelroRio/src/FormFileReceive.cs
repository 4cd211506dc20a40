/*
 * A Windows Mobile screen for one incoming file transfer: it shows the sender, a status text, the
 * file name and size in a one-row grid, a progress bar with byte count and percent, and an Open
 * button. The public Update methods, EnableDisableControl, FRShow and FRClose can be called from
 * any thread, because each one first moves itself onto the UI thread through Invoke. The session
 * handler given to the constructor is told to terminate the transfer from the Back menu, and it
 * supplies the save folder for the disk space check. Flags and the display name and size are
 * written by these methods and read by the Back and Open handlers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;
using System.Drawing;
using Resco.Controls.AdvancedList;
using Resco.Controls.CommonControls;
using System.IO;


/**
 * File Receive 화면에 대한 클래스이다.
*/
namespace WelroRio
{
    public class FormFileReceive : Form
    {
        
        /// <summary>
        /// Set only through the "-2" case of UpdateFRFileNameAndSize; it is the path the Open
        /// button launches.
        /// </summary>
        private string	    m_strFullFileName = "";     // 일반 폼 닫을때 화면에 보여지는 파일 이름 복구용
        private MSessionHandler m_msHandler;

        public string	    m_strPeerKey = "";          // 등록된 유저를 구분하기 위한
        public string	    m_strPeerName = "";         // 일반 폼 닫을때 화면에 보여지는 유저 이름 복구용

        public string	    m_strDisplayFileName = "";  // 화면에 보여지는 파일 이름
        /// <summary>
        /// Parsed from the size string passed to UpdateFRFileNameAndSize, and falls back to 0 when
        /// parsing fails; being Int32, it caps sizes near 2 GB.
        /// </summary>
        public int		    m_iDisplayFileSize = 0;     // 화면에 보여지는 파일 사이즈

        /// <summary>
        /// Turned true by timerAnswerTimeout_Tick once the 30-second timer interval passes.
        /// </summary>
        public bool		    m_bAnswerForTimeOut = false;
        /// <summary>
        /// Mirrors the enabled state of the Open button (tag 100). When it is true, Back terminates
        /// without asking; the "Ready" status resets it to false.
        /// </summary>
        public bool		    m_bCompleteStatus	= false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private System.Windows.Forms.Label lblSenderDisplay;
        private BorderPanel bdrPanelBody;
        private System.Windows.Forms.Label lblReceiveFile;
        private Resco.Controls.SmartGrid.SmartGrid rescoSmtGrdFRReceiveFile;
        private Resco.Controls.SmartGrid.Column columnFRFileName;
        private Resco.Controls.SmartGrid.Column columnFRSize;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.ImageList imageList1;
        private Resco.Controls.ProgressBar.ProgressBar prgbProcess;
        private System.Windows.Forms.PictureBox picbProgressBg;
        private System.Windows.Forms.Label lblNumberOfStatus;
        private System.Windows.Forms.Label lblPercentOfStatus;
        private System.Windows.Forms.Label lblSender;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnFROpenFile;
        private System.Windows.Forms.Label lblFRStatus;
        private System.Windows.Forms.Label lblFRStatusDisplay;
        public System.Windows.Forms.Timer timerAnswerTimeout;

        /// <summary>
        /// Holds the three byte counts that GetDiskFreeSpaceEx writes through its ref parameters.
        /// </summary>
        public struct DiskFreeSpace
        {
            public Int64 FreeBytesAvailable;
            public Int64 TotalBytes;
            public Int64 TotalFreeBytes;
        }

        /// <summary>
        /// Windows CE native call; SetLastError lets GetDiskFreeSpace report the failure code
        /// through Marshal.GetLastWin32Error.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("coredll", SetLastError = true)]
        static extern bool GetDiskFreeSpaceEx(string directoryName, ref Int64 freeBytesAvailable, ref Int64 totalBytes, ref Int64 totalFreeBytes);

        /// <summary>
        /// Clears the designer sample values, such as the sample sender name and the 50% bar, so
        /// the form starts blank before any transfer data arrives.
        /// </summary>
        public FormFileReceive( MSessionHandler msHandler )
        {
            InitializeComponent();
            m_msHandler = msHandler;
            UpdateFRSenderName("");
            UpdateFRStatus("---");
            UpdateFRFileNameAndSize("", "");
            UpdateFRReceiveProgress("0/0", 0); // status progress
            prgbProcess.Value = 0;   // raw progress
        }


        /// <summary>
        /// While the transfer is unfinished, the user must confirm with Yes before the handler
        /// calls FR_Terminate, and No leaves the transfer running. Once complete, it terminates at
        /// once. The form itself is not hidden here.
        /// </summary>
        private void menuItemBack_Click(object sender, EventArgs e)
        {
            if (m_bCompleteStatus == false )
            {
                DialogResult dlgRet;
                dlgRet = MessageBox.Show(FormMain.multiLang.GetStringByID("fs_receive_cancel_now"),
                                         FormMain.multiLang.GetStringByID("fs_receive_title"),
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dlgRet == DialogResult.Yes)
                {
					m_msHandler.FR_Terminate();
                }
            }
            else
            {
				m_msHandler.FR_Terminate();
            }
        }
        


        #region FileReceive 이벤트 처리 함수
        //****************************************************************
        //FileReceive UI Event 처리 함수 

        private void FormFileReceive_Load(object sender, EventArgs e)
        {
            // title background image            
            rescoImgBtnTitle.ImageVgaDefault = global::WelroRio.Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;

            // progress
            prgbProcess.BarImage = global::WelroRio.Properties.Resources.progress_bar_status_fg_img;
            prgbProcess.BackgroundImage = global::WelroRio.Properties.Resources.progress_bar_status_bg_img;

            // open button background image
            rescoImgBtnFROpenFile.ImageVgaDefault = global::WelroRio.Properties.Resources.bt_advanced_normal;
            rescoImgBtnFROpenFile.ImageVgaPressed = global::WelroRio.Properties.Resources.bt_advanced_touch;
            rescoImgBtnFROpenFile.BorderEnabled = false;


            //** 메뉴 처리 **
            LoadLanguageText();

            //** 업데이트가 끝났음을 알림 **
            rescoImgBtnTitle.Enabled = true;

        }

        /// <summary>
        /// Replaces the English designer captions with strings looked up by ID; it runs from the
        /// Load handler.
        /// </summary>
        public void LoadLanguageText()
        {
            rescoImgBtnTitle.TextDefault          = FormMain.multiLang.GetStringByID("fs_receive_title"); 
			lblSenderDisplay.Text     = FormMain.multiLang.GetStringByID("fs_txt_sender");
			lblFRStatusDisplay.Text   = FormMain.multiLang.GetStringByID("fs_status");		
			lblReceiveFile.Text       = FormMain.multiLang.GetStringByID("fs_txt_receive_file");
			columnFRFileName.HeaderText = FormMain.multiLang.GetStringByID("fs_file_name");
			columnFRSize.HeaderText    = FormMain.multiLang.GetStringByID("fs_file_size");
            rescoImgBtnFROpenFile.TextDefault      = FormMain.multiLang.GetStringByID("fs_file_open");

			menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
        }



        //****************************************************************        

        /// <summary>
        /// 파일 보내는 사람 user info 설정
        /// </summary>
        /// <param name="strUserInfo">user 정보 문자열 (User Name)(Display Name)</param>
        public void UpdateFRSenderName(string strUserInfo)
        {
            // Called off the UI thread, it re-enters itself synchronously on the UI thread and
            // returns, so controls are only touched on their own thread.
            if (InvokeRequired)
            {
                this.Invoke(new OnUpdateFRSenderName(UpdateFRSenderName), new object[] { strUserInfo });
                return;
            }

            lblSender.Text = strUserInfo;
        }


        /// <summary>
        /// file receive status 설정
        /// </summary>
        /// <param name="strStatus">FR.STATUS_READY, FR.STATUS_PROGRESSING, FR.STATUS_COMPLETE, FR.STATUS_CANCEL, FR.STATUS_FAIL</param>
        public void UpdateFRStatus(string strStatus)
        {            
            if (InvokeRequired)
            {
                this.Invoke(new OnUpdateFRStatus(UpdateFRStatus), new object[] { strStatus });
                return;
            }

            // "Ready" is a reset request. The file row, progress and completion flag are cleared,
            // and the label then gets the localized ready text. Any other string is shown as
            // given.
            if (strStatus == "Ready")
            {   // Ready 상태 파일 정보, 프로그래스바 정보 초기화
                // This nested call writes "---" to the label, which the assignment below then
                // overwrites.
                UpdateFRStatus( "---" );
                UpdateFRFileNameAndSize("", "");
                UpdateFRReceiveProgress("0/0", 0); // status progress
                prgbProcess.Value = 0;   // raw progress

                m_bCompleteStatus = false;
                strStatus = FormMain.multiLang.GetStringByID("fs_ready");
            }
            lblFRStatus.Text = strStatus;            
        }
        
        /// <summary>
        /// 보내지는 file name과 size 설정
        /// </summary>
        /// <param name="strFileName">보내지는 파일 이름</param>
        /// <param name="strFileSize">보내지는 파일 사이즈</param>
        public void UpdateFRFileNameAndSize(string strFileName, string strFileSize)
        {            
            if (InvokeRequired)
            {
                this.Invoke(new OnUpdateFRFileNameAndSize(UpdateFRFileNameAndSize), new object[] { strFileName, strFileSize });
                return;
            }

            // "-1" in the size slot means rename only: the name cell and m_strDisplayFileName
            // change, while the size cell and m_iDisplayFileSize keep their values.
            if (strFileSize == "-1") 
            {//** 작업중상태에서 이 함수가 다시 호출이 되면 해당 UI 갱신이 되지 않는 문제 처리
               rescoSmtGrdFRReceiveFile.Rows[0].StringData[0] = strFileName;     // display file name

                   m_strDisplayFileName = strFileName;

                rescoSmtGrdFRReceiveFile.Refresh();
                return;            
            }

            //FileReceive, FileSend 화면
            //이미 뿌려지고 있는 파일이 변경되었음을 알림.
            if (strFileSize == "-2")
            {
                m_strFullFileName = strFileName;
                return;
            }
                       
            //** rescobox 컨테이너를 이용해서 찍을 경우 실시간으로 갱신이 되지 않기 때문에 grid 컨테이너 사용함.
            // ## 기존에는 grid의 첫번째 row를 수신중 컨테이너로 사용함.
            rescoSmtGrdFRReceiveFile.Rows[ 0 ].StringData[ 0 ] = strFileName;     // display file name

            rescoSmtGrdFRReceiveFile.Rows[ 0 ].StringData[ 1 ] = strFileSize;    // file size
            //** Cancel 눌렀을 경우 표시 file name 과 file size 가 유지될 수 있도록..., 또한 database 에 disk space 를 체크하기 위해 설정.

            try
            {
                m_strDisplayFileName = strFileName;                 // from file name
                // For example "12345678" gives 12345678, while the "" used by the constructor and
                // the Ready reset throws, so the size becomes 0.
                m_iDisplayFileSize = Int32.Parse(strFileSize);    // from file size
            }
            catch(Exception)
            {
                m_iDisplayFileSize = 0;
            }

            rescoSmtGrdFRReceiveFile.Refresh();
        }


        /// <summary>
        /// 전송상태와 전체 sense file size 중의 pending size, 전체 sense file size 중 percent
        /// </summary>
        /// <param name="strSizeStatus">전송된 size 와 전체 파일 size 상태 표시</param>
        /// <param name="iPercent">전송된 size / Total size * 100</param>
        public void UpdateFRReceiveProgress(string strSizeStatus, int iPercent)
        {            
            if (InvokeRequired)
            {
                this.Invoke(new OnUpdateFRReceiveProgress(UpdateFRReceiveProgress), new object[] { strSizeStatus, iPercent });
                return;
            }

            // Example: ("512/1024", 50) shows "512/1024", sets the bar to 50 and the percent label
            // to "(50%)".
            lblNumberOfStatus.Text = strSizeStatus;
            prgbProcess.Value = iPercent;
            lblPercentOfStatus.Text = string.Format("({0:D}%)", iPercent);
        }


        /// <summary>
        /// FileReceive UI control Visibility change
        /// </summary>
        /// <param name="iControlTag"></param>
        /// <param name="bEnable"></param>
        public void EnableDisableControl(int iControlTag, bool bEnable)
        {            
            if (InvokeRequired)
            {
                this.Invoke(new OnEnableDisableControlFR(EnableDisableControl), new object[] { iControlTag, bEnable });
                return;
            }

            // Only tag 100, the Open button's Tag, is handled, and enabling it also marks the
            // transfer complete. Other tags are ignored.
            switch (iControlTag)
            {
                case 100:
                    rescoImgBtnFROpenFile.Enabled = bEnable;
                    m_bCompleteStatus = bEnable;                    
                    break;                
                default:                    
                    break;
            }
        }
        #endregion        


        public void FRShow()
        {
            if (InvokeRequired)
            {
                // Same Invoke pattern as the other updaters, so the form can be shown from the
                // transfer thread.
                this.Invoke(new OnFRShow(FRShow));
                return;
            }
            this.Show();
        }


        public void FRClose()
        {
            if (InvokeRequired)
            {
                this.Invoke(new OnFRClose(FRClose));
                return;
            }
            // Hiding instead of closing keeps the instance and its fields for a later FRShow.
            this.Hide();
        }

        private void rescoImgBtnFROpenFile_Click(object sender, EventArgs e)
        {            
            // The shell opens m_strFullFileName with its associated program, so this depends on a
            // "-2" call having supplied the path.
            System.Diagnostics.ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo();
            pi.FileName = m_strFullFileName;
            pi.UseShellExecute = true;
            pi.Verb = "open";
            System.Diagnostics.Process.Start(pi);
        }

        /// <summary>
        /// 파일 Receive 화면의 초기화 상태를 설정하는 함수
        /// </summary>
        /// <param name="bComplete">전송, 수신 완료 여부 true : 수행, false : 수행 안함</param>
        public void SetupInitStatus(bool bComplete)
        {
            // Zeroes the progress, then enables or disables the Open button by passing its Tag
            // value (100) to EnableDisableControl, which also sets m_bCompleteStatus to bComplete.
            UpdateFRReceiveProgress("0/0", 0);  // UI를 초기화

            if (bComplete)
                EnableDisableControl(int.Parse(rescoImgBtnFROpenFile.Tag.ToString()), true);
            else
                EnableDisableControl(int.Parse(rescoImgBtnFROpenFile.Tag.ToString()), false);
        }


        private void timerAnswerTimeout_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off, so each start produces a single tick.
            timerAnswerTimeout.Enabled = false;
            m_bAnswerForTimeOut		   = true;
        }

        #region DiskFreeSpace
        public static DiskFreeSpace GetDiskFreeSpace(string directoryName)
        {
            DiskFreeSpace freeSpace = new DiskFreeSpace();
            // The native call fills the struct fields by reference; on failure the Win32 error
            // code is thrown as a Win32Exception.
            if (!GetDiskFreeSpaceEx(directoryName, ref freeSpace.FreeBytesAvailable, ref freeSpace.TotalBytes, ref freeSpace.TotalFreeBytes))
            {
                throw new System.ComponentModel.Win32Exception(
                        System.Runtime.InteropServices.Marshal.GetLastWin32Error(),
                        "Error retrieving free disk space");
            }
            return freeSpace;
        }

        public bool IsThereAvalableDiskSpace(Int32 iFileSize)
        {            
            // Keeps 10 MB (10,485,760 bytes) free. With 20,000,000 bytes available, a
            // 9,000,000-byte file leaves 11,000,000, which is above the reserve, so it returns
            // true. A 10,000,000-byte file leaves 10,000,000, which is at or below the reserve, so
            // it returns false.
            int MAX_MOBILE_DISK_SPACE = 1024*1024*10;     // 현재 Device에서 수신 가능한 최소 용량        
            StringBuilder strSaveFolder = new StringBuilder();
            strSaveFolder.Remove(0, strSaveFolder.Length);            
            // The main window fills the builder with the folder where received files are saved;
            // that folder's drive is the one queried.
            m_msHandler.m_frmMainWnd.GetRcvFileFolderInfo(ref strSaveFolder);           

            // An exception from GetDiskFreeSpace is not caught here and reaches the caller.
            if (GetDiskFreeSpace(strSaveFolder.ToString()).FreeBytesAvailable - iFileSize <= MAX_MOBILE_DISK_SPACE)
                return false;

            return true;
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            // Releases designer components such as the timer and image list along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The sample texts set here are replaced at runtime, the single grid row
        /// is the one the update methods write into, the Open button's Tag "100" selects the
        /// EnableDisableControl case, and the answer timer interval is 30,000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFileReceive));
            Resco.Controls.ProgressBar.MarginPadding marginPadding1 = new Resco.Controls.ProgressBar.MarginPadding(0, 0, 0, 0);
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.bdrPanelBody = new BorderPanel();
            this.lblFRStatus = new System.Windows.Forms.Label();
            this.lblFRStatusDisplay = new System.Windows.Forms.Label();
            this.rescoImgBtnFROpenFile = new Resco.Controls.OutlookControls.ImageButton();
            this.lblSender = new System.Windows.Forms.Label();
            this.prgbProcess = new Resco.Controls.ProgressBar.ProgressBar();
            this.lblPercentOfStatus = new System.Windows.Forms.Label();
            this.lblNumberOfStatus = new System.Windows.Forms.Label();
            this.picbProgressBg = new System.Windows.Forms.PictureBox();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.rescoSmtGrdFRReceiveFile = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnFRFileName = new Resco.Controls.SmartGrid.Column();
            this.columnFRSize = new Resco.Controls.SmartGrid.Column();
            this.lblReceiveFile = new System.Windows.Forms.Label();
            this.lblSenderDisplay = new System.Windows.Forms.Label();
            this.timerAnswerTimeout = new System.Windows.Forms.Timer();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnFROpenFile)).BeginInit();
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
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.TextOnImage;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 2;
            this.rescoImgBtnTitle.TextDefault = "File Receive";
            // 
            // imageList1
            // 
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            // 
            // bdrPanelBody
            // 
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.bdrPanelBody.Controls.Add(this.lblFRStatus);
            this.bdrPanelBody.Controls.Add(this.lblFRStatusDisplay);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnFROpenFile);
            this.bdrPanelBody.Controls.Add(this.lblSender);
            this.bdrPanelBody.Controls.Add(this.prgbProcess);
            this.bdrPanelBody.Controls.Add(this.lblPercentOfStatus);
            this.bdrPanelBody.Controls.Add(this.lblNumberOfStatus);
            this.bdrPanelBody.Controls.Add(this.picbProgressBg);
            this.bdrPanelBody.Controls.Add(this.lblLine1);
            this.bdrPanelBody.Controls.Add(this.rescoSmtGrdFRReceiveFile);
            this.bdrPanelBody.Controls.Add(this.lblReceiveFile);
            this.bdrPanelBody.Controls.Add(this.lblSenderDisplay);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
            // 
            // lblFRStatus
            // 
            this.lblFRStatus.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblFRStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblFRStatus.ForeColor = System.Drawing.Color.FromArgb(64, 64, 128);
            this.lblFRStatus.Location = new System.Drawing.Point(48, 124);
            this.lblFRStatus.Name = "lblFRStatus";
            this.lblFRStatus.Size = new System.Drawing.Size(414, 35);
            this.lblFRStatus.Text = "Ready";
            // 
            // lblFRStatusDisplay
            // 
            this.lblFRStatusDisplay.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblFRStatusDisplay.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblFRStatusDisplay.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblFRStatusDisplay.Location = new System.Drawing.Point(29, 89);
            this.lblFRStatusDisplay.Name = "lblFRStatusDisplay";
            this.lblFRStatusDisplay.Size = new System.Drawing.Size(120, 35);
            this.lblFRStatusDisplay.Text = "Status:";
            // 
            // rescoImgBtnFROpenFile
            // 
            this.rescoImgBtnFROpenFile.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnFROpenFile.BorderEnabled = true;
            this.rescoImgBtnFROpenFile.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnFROpenFile.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnFROpenFile.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnFROpenFile.ForeColorPressed = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rescoImgBtnFROpenFile.Location = new System.Drawing.Point(146, 493);
            this.rescoImgBtnFROpenFile.Name = "rescoImgBtnFROpenFile";
            this.rescoImgBtnFROpenFile.Size = new System.Drawing.Size(180, 51);
            this.rescoImgBtnFROpenFile.TabIndex = 60;
            this.rescoImgBtnFROpenFile.Tag = "100";
            this.rescoImgBtnFROpenFile.TextDefault = "Open";
            this.rescoImgBtnFROpenFile.Click += new System.EventHandler(this.rescoImgBtnFROpenFile_Click);
            // 
            // lblSender
            // 
            this.lblSender.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblSender.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblSender.ForeColor = System.Drawing.Color.FromArgb(64, 64, 128);
            this.lblSender.Location = new System.Drawing.Point(48, 43);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(414, 35);
            this.lblSender.Text = "홍길동(Hong Gildong)";
            // 
            // prgbProcess
            // 
            this.prgbProcess.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.prgbProcess.BackgroundColor = System.Drawing.Color.Transparent;
            this.prgbProcess.BarBorderColor = System.Drawing.Color.Transparent;
            this.prgbProcess.BarColor = System.Drawing.Color.Transparent;
            this.prgbProcess.BarFillStyle = Resco.Controls.ProgressBar.ProgressBarBarFillStyle.Image;
            this.prgbProcess.BarGradientColor = new Resco.Controls.ProgressBar.GradientColor(System.Drawing.Color.Thistle, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Orchid, 50, 50, Resco.Controls.ProgressBar.FillDirection.Horizontal);
            this.prgbProcess.BarMargins = marginPadding1;
            this.prgbProcess.BorderColor = System.Drawing.Color.Transparent;
            this.prgbProcess.BorderStyle = Resco.Controls.ProgressBar.ProgressBarBorderStyle.None;
            this.prgbProcess.Enabled = false;
            this.prgbProcess.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.prgbProcess.Location = new System.Drawing.Point(56, 385);
            this.prgbProcess.Name = "prgbProcess";
            this.prgbProcess.Size = new System.Drawing.Size(374, 35);
            this.prgbProcess.TabIndex = 50;
            this.prgbProcess.Text = "50 %";
            this.prgbProcess.Value = 50;
            // 
            // lblPercentOfStatus
            // 
            this.lblPercentOfStatus.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.lblPercentOfStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPercentOfStatus.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblPercentOfStatus.Location = new System.Drawing.Point(350, 423);
            this.lblPercentOfStatus.Name = "lblPercentOfStatus";
            this.lblPercentOfStatus.Size = new System.Drawing.Size(85, 25);
            this.lblPercentOfStatus.Text = "(100%)";
            this.lblPercentOfStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNumberOfStatus
            // 
            this.lblNumberOfStatus.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.lblNumberOfStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNumberOfStatus.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblNumberOfStatus.Location = new System.Drawing.Point(50, 423);
            this.lblNumberOfStatus.Name = "lblNumberOfStatus";
            this.lblNumberOfStatus.Size = new System.Drawing.Size(221, 25);
            this.lblNumberOfStatus.Text = "12345678/12345678";
            // 
            // picbProgressBg
            // 
            this.picbProgressBg.Image = ((System.Drawing.Image)(resources.GetObject("picbProgressBg.Image")));
            this.picbProgressBg.Location = new System.Drawing.Point(24, 364);
            this.picbProgressBg.Name = "picbProgressBg";
            this.picbProgressBg.Size = new System.Drawing.Size(438, 101);
            this.picbProgressBg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.lblLine1.Location = new System.Drawing.Point(1, 177);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(472, 1);
            // 
            // rescoSmtGrdFRReceiveFile
            // 
            this.rescoSmtGrdFRReceiveFile.AllowResize = false;
            this.rescoSmtGrdFRReceiveFile.AlternatingBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoSmtGrdFRReceiveFile.AlternatingForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoSmtGrdFRReceiveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoSmtGrdFRReceiveFile.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoSmtGrdFRReceiveFile.BackgroundColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoSmtGrdFRReceiveFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rescoSmtGrdFRReceiveFile.ColumnHeaderHeight = 43;
            this.rescoSmtGrdFRReceiveFile.ColumnResizeSensitivity = 4;
            this.rescoSmtGrdFRReceiveFile.Columns.Add(this.columnFRFileName);
            this.rescoSmtGrdFRReceiveFile.Columns.Add(this.columnFRSize);
            this.rescoSmtGrdFRReceiveFile.Enabled = false;
            this.rescoSmtGrdFRReceiveFile.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoSmtGrdFRReceiveFile.FullRowSelect = true;
            this.rescoSmtGrdFRReceiveFile.GridLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.rescoSmtGrdFRReceiveFile.HeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.rescoSmtGrdFRReceiveFile.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rescoSmtGrdFRReceiveFile.HeaderForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.rescoSmtGrdFRReceiveFile.Location = new System.Drawing.Point(25, 256);
            this.rescoSmtGrdFRReceiveFile.Name = "rescoSmtGrdFRReceiveFile";
            this.rescoSmtGrdFRReceiveFile.RowHeaderWidth = 24;
            this.rescoSmtGrdFRReceiveFile.RowHeight = 43;
            this.rescoSmtGrdFRReceiveFile.Rows.Add(new Resco.Controls.SmartGrid.Row(43, new string[] { "FileName 1.exe", "12345678" }));
            this.rescoSmtGrdFRReceiveFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rescoSmtGrdFRReceiveFile.ScrollWidth = 0;
            this.rescoSmtGrdFRReceiveFile.SelectionBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.rescoSmtGrdFRReceiveFile.SelectionForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoSmtGrdFRReceiveFile.ShowToolTips = true;
            this.rescoSmtGrdFRReceiveFile.Size = new System.Drawing.Size(437, 87);
            this.rescoSmtGrdFRReceiveFile.TabIndex = 41;
            this.rescoSmtGrdFRReceiveFile.TabStop = false;
            // 
            // columnFRFileName
            // 
            this.columnFRFileName.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnFRFileName.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.columnFRFileName.HeaderText = "File Name";
            this.columnFRFileName.Name = "columnFRFileName";
            this.columnFRFileName.Width = 315;
            // 
            // columnFRSize
            // 
            this.columnFRSize.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnFRSize.HeaderText = "Size";
            this.columnFRSize.Name = "columnFRSize";
            this.columnFRSize.Width = 120;
            // 
            // lblReceiveFile
            // 
            this.lblReceiveFile.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblReceiveFile.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblReceiveFile.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblReceiveFile.Location = new System.Drawing.Point(29, 196);
            this.lblReceiveFile.Name = "lblReceiveFile";
            this.lblReceiveFile.Size = new System.Drawing.Size(239, 35);
            this.lblReceiveFile.Text = "Receive File";
            // 
            // lblSenderDisplay
            // 
            this.lblSenderDisplay.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblSenderDisplay.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblSenderDisplay.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblSenderDisplay.Location = new System.Drawing.Point(29, 8);
            this.lblSenderDisplay.Name = "lblSenderDisplay";
            this.lblSenderDisplay.Size = new System.Drawing.Size(434, 35);
            this.lblSenderDisplay.Text = "Sender:";
            // 
            // timerAnswerTimeout
            // 
            this.timerAnswerTimeout.Interval = 30000;
            this.timerAnswerTimeout.Tick += new System.EventHandler(this.timerAnswerTimeout_Tick);
            // 
            // FormFileReceive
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
            this.Name = "FormFileReceive";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormFileReceive_Load);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnFROpenFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
