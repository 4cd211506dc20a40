/*
 * Shows the conference rooms in a grid bound to an in-memory DataTable and lets the user join one.
 * On Load the table gets its columns, the grid is bound to its default view, and room info is
 * requested. Rooms then arrive one at a time through AddConfRoom, which may be called from another
 * thread and is moved onto the UI thread with Invoke. Choosing Enter asks for a password in a
 * dialog, then sends the room number and password as one digit string. Closing clears and disposes
 * the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace WelroRio
{
    /// <summary>
    /// FormConferenceRoom 제공
    /// </summary>    
    public partial class FormConferenceRoom : Form
    {
        /// <summary>
        /// ConfRoom Status Type
        /// </summary>
        enum CONFROOMSTATUS
        {
            /// <summary>
            /// The numeric value doubles as an image index into imgLstConfRoomStatus: 0 picks the
            /// first image added in the constructor and 1 the second.
            /// </summary>
            CONFROOMSTATUS_UNAVAILABLE = 0,                                     /**< 참여 불가능한 회의실   */
            CONFROOMSTATUS_AVAILABLE                                            /**< 참여 가능한 회의실   */
        }
    
        // Property : 폼 타이틀
    	public string Title
		{
            // Setting the title also copies it into the title button. The getter returns only the
            // stored string, so text put straight on the button is not reflected here.
            set
            {
                this.strTitle = value;
                this.rescoImgBtnTitle.TextDefault = this.strTitle;
            }
            get
            {
                return this.strTitle;
            }
        }
        
        private string strTitle = "";						// 폼 타이틀 정보

        /// <summary>
        /// Created empty in the constructor; its columns are added later by MakeTable when the form
        /// loads.
        /// </summary>
        private DataTable dtConfRoomList;

        private FormMain frmMainWnd;

        private UCClientHandler welroRioHandler;

        private ImageList imgLstConfRoomStatus = new ImageList();
    
    	/// <summary>
    	/// FormConferenceRoom의 생성자.
    	/// </summary>
        public FormConferenceRoom(FormMain frmMain, UCClientHandler handlerClient)
        {
            this.frmMainWnd = frmMain;
            this.welroRioHandler = handlerClient;
            InitializeComponent();
            // Overrides the designer's BorderEnabled = true, so the title button is drawn without
            // a border.
            this.rescoImgBtnTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
            this.rescoImgBtnTitle.BorderEnabled = false;

            this.imgLstConfRoomStatus.Images.Clear();
            // The image size is set before any image is added. The order of the two Add calls sets
            // the indexes that the confroomstatus values select.
            this.imgLstConfRoomStatus.ImageSize = new Size(66, 36);
            this.imgLstConfRoomStatus.Images.Add(WelroRio.Properties.Resources.icon_catting_none_normal);
            this.imgLstConfRoomStatus.Images.Add(WelroRio.Properties.Resources.icon_catting_available_normal);
 
            this.columnConfRoomStatus.ImageList = imgLstConfRoomStatus;
 
            this.rescoImgBtnTitle.Enabled = true;

            this.dtConfRoomList = new DataTable("ConfRoomList");

            // 언어정보 적용 : 컬럼 헤더
            this.columnConfRoomNumber.HeaderText = FormMain.multiLang.GetStringByID("frmconfroom_roomnumber");
            this.columnConfRoomStatus.HeaderText = FormMain.multiLang.GetStringByID("frmconfroom_status");
            this.columnConfRoomMemberCount.HeaderText = FormMain.multiLang.GetStringByID("frmconfroom_membernum");

            this.menuItemOK.Text = FormMain.multiLang.GetStringByID("common_enter");
            this.menuItemCancel.Text = FormMain.multiLang.GetStringByID("common_cancel");
        }

        /// <summary>
        /// 폼이 로딩될 때 호출된다.
        /// </summary>		
        private void FormConferenceRoom_Load(object sender, EventArgs e)
        {
            // Adding a column name that already exists throws, so MakeTable must run only once per
            // table.
            MakeTable();

            this.dtConfRoomList.Rows.Clear();

            // Bound while still empty; AddConfRoom rebinds after each row arrives.
            this.rescoSmtGrdConfRoom.DataSource = dtConfRoomList.DefaultView;
            this.rescoSmtGrdConfRoom.Update();

            // The rooms arrive through RcvConfRoomInfo while the form is open.
            CallFuncWrapper.UCTI_GetConfRoomInfo();
        }

        /// <summary>
        /// 확인 버튼 클릭 시 호출되는 이벤트 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemOK_Click(object sender, EventArgs e)
        {
            bool result = true;

            // With no selected cell, result stays true and the form simply closes without entering
            // a room.
            if (rescoSmtGrdConfRoom.SelectedCell != null)
            {
                // 현재 선택되어 있는 행을 알아낸다.
                int iIndex = this.rescoSmtGrdConfRoom.SelectedCell.RowIndex;

                // 리스트가 선택되어 있지 않으면(-1) 아무 작업도 하지 않음.
                if(iIndex != -1)
                {
                    // Uses the grid's row index directly on the table, which relies on the grid
                    // rows following table order; the default view is not sorted or filtered here.
                    DataRow selectedRow = this.dtConfRoomList.Rows[iIndex];

                    // 패스워드를 입력받는 폼 호출
                    StringBuilder pswdString = new StringBuilder();
                    
                    FormCommonInput frmCmninput = new FormCommonInput();
                    frmCmninput.Title = FormMain.multiLang.GetStringByID("frmcmninput_title_confroom");
                    frmCmninput.InputFieldName = FormMain.multiLang.GetStringByID("common_field_pswd") + " :";
                    frmCmninput.StringData = "";
                    frmCmninput.Description = FormMain.multiLang.GetStringByID("frmcommon_input_msg_confroom_pswd");

                    // If the dialog is cancelled, result stays true and the form closes without
                    // entering.
                    if (frmCmninput.ShowDialog() == DialogResult.OK)
                    {
                        // Passwords of 0 to 6 characters are accepted. A longer one shows an error
                        // and sets result to false, so the form stays open for another try.
                        if (frmCmninput.StringData.Length <= 6)
                        {
                            pswdString.Append(frmCmninput.StringData);

                            EnterConfRoom(selectedRow["confroomnumber"].ToString(), pswdString.ToString());

                            result = true;
                        }
                        else
                        {
                            MessageBox.Show(FormMain.multiLang.GetStringByID("frmconfroom_msg_error_pswd_length"));
                            
                            result = false;
                        }
                    }
                }                
            }
            
            if (result)
            {
                this.Close();
            }	
        }

        /// <summary>
        /// 선택한 회의실에 입장한다.
        /// </summary>
        /// <param name="strConfRoomNo"></param>
        /// <param name="strPassword"></param>
        private void EnterConfRoom(string strConfRoomNo, string strPassword)
        {
            // The dial string is the room number followed by the password. For example, room "301"
            // with password "1234" gives "3011234".
            StringBuilder strbuf = new StringBuilder();
            
            strbuf.Append(strConfRoomNo);
            strbuf.Append(strPassword);

            // When TypeOfSystem is 7 and the password has 1 to 5 characters, a '*' is appended
            // ("3011234*"). An empty or 6-character password gets nothing added.
            if (this.frmMainWnd.CallHandler.TypeOfSystem == 7 && strPassword.Length > 0 && strPassword.Length < 6)
            {
                strbuf.Append("*");

            }

            CallFuncWrapper.UCTI_SendEnblocDialDigits(strbuf);                   
        }

        /// <summary>
        /// 취소 버튼 클릭시 호출되는 이벤트 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

#region 회의실 검색 결과를 리스트에 뿌려주기 위해 필요한 부분

        /// <summary>
        /// 회의실 검색 결과를 리스트에 뿌려주기 위해 필요한 부분
        /// </summary>
        private void MakeTable()
        {
            // Clear removes rows only; existing columns stay.
            dtConfRoomList.Clear();

            DataColumn column = null;
                                                               
            column = new DataColumn("confroomnumber");
            column.DataType = Type.GetType("System.String");
            column.AllowDBNull = true;
            this.dtConfRoomList.Columns.Add(column);

            column = new DataColumn("confroomstatus");
            column.DataType = Type.GetType("System.Int32");
            column.AllowDBNull = true;
            // Defaults apply only to fields left unset on a row from NewRow. AddConfRoomRow sets
            // all three fields.
            column.DefaultValue = (int)CONFROOMSTATUS.CONFROOMSTATUS_AVAILABLE;
            this.dtConfRoomList.Columns.Add(column);

            column = new DataColumn("confroommembercount");
            column.DataType = Type.GetType("System.Int32");
            column.AllowDBNull = true;
            column.DefaultValue = 1;
            this.dtConfRoomList.Columns.Add(column);            
        }

        /// <summary>
        /// 회의실 검색 결과를 리스트에 뿌려주기 위해 필요한 부분
        /// </summary>
        /// <param name="strRoomNo"></param>
        /// <param name="strRoomCreator"></param>
        /// <param name="uiConfRoomStatus"></param>
        /// <param name="uiConfMemberCount"></param>
        private void AddConfRoomRow(string strRoomNo, string strRoomCreator, uint uiConfRoomStatus, uint uiConfMemberCount)
        {
            DataRow newRow;
            newRow = dtConfRoomList.NewRow(); 
            newRow["confroomnumber"] = strRoomNo;
            // In the default unchecked context, a uint above int.MaxValue wraps to a negative int.
            // The status value also selects the image shown in the Status column.
            newRow["confroomstatus"] = (int)uiConfRoomStatus;
            newRow["confroommembercount"] = (int)uiConfMemberCount;
            dtConfRoomList.Rows.Add(newRow);
        }

#endregion

        /// <summary>
        /// 회의실을 리스트에 추가한다.
        /// </summary>
        /// <param name="strRoomNo"></param>
        /// <param name="strRoomCreator"></param>
        /// <param name="uiConfRoomStatus"></param>
        /// <param name="uiConfMemberCount"></param>
        public void AddConfRoom(string strRoomNo, string strRoomCreator, uint uiConfRoomStatus, uint uiConfMemberCount)
        {
            // Invoke blocks the calling thread until the UI thread has rerun this method with the
            // same arguments. The early return keeps the row from being added twice.
            if (this.InvokeRequired)
            {
                this.Invoke(new FormConferenceRoom.OnAddConfRoom(AddConfRoom),
                        new object[] { strRoomNo, strRoomCreator, uiConfRoomStatus, uiConfMemberCount });
                return;
            }            

            AddConfRoomRow(strRoomNo, strRoomCreator, uiConfRoomStatus, uiConfMemberCount);

            // The grid is rebound and refreshed after every single row, so each room appears as
            // soon as it is added.
            this.rescoSmtGrdConfRoom.DataSource = dtConfRoomList.DefaultView;
            this.rescoSmtGrdConfRoom.Update();
        }

        /// <summary>
        /// 폼창이 종료될 때 호출됨
        /// </summary>		
        private void FormConferenceRoom_Closing(object sender, CancelEventArgs e)
        {
            // Runs on every close, including after Enter. e.Cancel is never set, so the close
            // always goes ahead, and the grid is unusable after Dispose.
            this.rescoSmtGrdConfRoom.Rows.Clear();
            this.rescoSmtGrdConfRoom.Dispose();
            this.imgLstConfRoomStatus.Images.Clear();
        }

        /// <summary>
        /// 회의실 추가 요청을 UI 스레드로 전달하기 위한 델리게이트
        /// </summary>
        /// <param name="strRoomNo"></param>
        /// <param name="strRoomCreator"></param>
        /// <param name="uiConfRoomStatus"></param>
        /// <param name="uiConfMemberCount"></param>
        public delegate void OnAddConfRoom(string strRoomNo, string strRoomCreator, uint uiConfRoomStatus, uint uiConfMemberCount);

    }
}
