/*
 * Builds a list of SMS recipients in a grid bound to an in-memory table and sends one typed
 * message to each row in turn through the call handler. Rows come from typed numbers or from a
 * search dialog, and switching between the two categories empties the list. A send starts at row
 * 0, and each accepted send turns on a two-second timer. Each tick marks the current row failed
 * unless a success has already arrived, then sends the next row or stops. Results come back
 * through SetSMSSendResult, which writes into the current row's result cell and logs each success.
 * iRowIndex, bResultPending and iLateResultCount tie the callback and the timer together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Web;
using System.Text.RegularExpressions;

namespace WelroRio
{
	/// <summary>
	/// Summary description for FormSMS.
	/// </summary>
	public class FormSMS : System.Windows.Forms.Form
	{
		/// <summary>
		/// Values are stored and compared as int. Only CATEGORY_INTERNAL limits the search dialog
		/// to desktop phones.
		/// </summary>
		public enum SMS_CATEGORY
		{
			CATEGORY_INTERNAL = 0,
			CATEGORY_FIXEDLINE
		}

		private String 	strTitle = "";

		/// <summary>
		/// Starts at -1. The send click sets it to 0 and SendSMSData advances it. Both the result
		/// callback and the timer write into this row's result cell.
		/// </summary>
		private int	iRowIndex = -1;	// 현재 전송중인 Index
		/// <summary>
		/// Grid row count taken at the send click. The timer stops once iRowIndex reaches the last
		/// of these rows.
		/// </summary>
		private int	iTotalItemCount;
		/// <summary>
		/// Last value given through SMSSendResult.
		/// </summary>
		private bool	bSendResult;
		private bool	bResultPending;		// the row sent last still waits for its result
		private int	iLateResultCount;	// results still owed to rows the tick has judged

		/// <summary>
		/// Designed layout values, which inputPanel1_EnabledChanged shifts from and restores to
		/// when the soft keyboard opens and closes.
		/// </summary>
		private int	iPanelInputBoxTop;
		private int	iBdrPanelBodyHeight;

		/// <summary>
		/// Holds an SMS_CATEGORY value as an int. SetCategory keeps it in step with the two
		/// category buttons.
		/// </summary>
		public int 	iCategory;

		public bool  	bIsAddMoreTarget = true;

		private RensafenDllHandler	   ucsCallHandler;
		/// <summary>
		/// Created on the first send and reused for every row, so each send hands the handler the
		/// same delegate to SetSMSSendResult.
		/// </summary>
		private OnReceiveSendSMSResult    delRcvSendSMSResult;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Panel panelTitle;
		private Resco.Controls.OutlookControls.ImageButton
					rescoImgBtnTitle;
		private BorderPanel bdrPanelBody;
		private BorderPanel bdrPanelAdvList;
		private Resco.Controls.SmartGrid.SmartGrid
					rescoGridDestinationList;
		private System.Windows.Forms.TextBox
					txtbxInputSearch;
		private Resco.Controls.OutlookControls.ImageButton
					rescoImgBtnFixedLine;
		private Resco.Controls.OutlookControls.ImageButton
					rescoImgBtnInternal;
		private Resco.Controls.OutlookControls.ImageButton
					rescoImgBtnSearch;
		private System.Windows.Forms.MenuItem menuItemClose;
		private Resco.Controls.OutlookControls.ImageButton
					rescoImgBtnAdd;
		private System.Windows.Forms.Panel panelInputBox;
		private Resco.Controls.OutlookControls.ImageButton
					rescoImgBtnChatBoxTop;
		private Resco.Controls.OutlookControls.ImageButton
					rescoImgBtnChatBoxMiddle;
		private Resco.Controls.OutlookControls.ImageButton
					rescoImgBtnChatBoxBottom;
		private System.Windows.Forms.TextBox
					txtbChatBox;
		private Resco.Controls.OutlookControls.ImageButton
					rescoImgBtnSend;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private Resco.Controls.SmartGrid.Column columnSMSDestNo;
		private Resco.Controls.SmartGrid.Column columnSMSDestName;
		private Resco.Controls.SmartGrid.Column columnSMSDestPhone;
		private Resco.Controls.SmartGrid.Column columnSMSDestResult;
		private System.Windows.Forms.Timer timerSendSMS;

		FormMain 	frmMainWnd;
		FormGroupCallDestination frmSearch;
		/// <summary>
		/// Bound to the destination grid through DataSource. Its column names match the grid
		/// columns' DataMember values, and the result column is grid column 3.
		/// </summary>
		DataTable	dbSMSTable;

		public string Title
		{
			set
			{ 
				strTitle = value;
				rescoImgBtnTitle.TextDefault = strTitle;
			}
			get{return strTitle;}
		}

		/// <summary>
		/// Write-only. It stores the value and, while a row index is set, passes it to
		/// SetSMSSendResult just as a callback result would be.
		/// </summary>
		public bool SMSSendResult
		{
			set
			{
				bSendResult = value;
				if( iRowIndex >= 0 )
				{
					SetSMSSendResult( bSendResult );
				}
			}
		}

		public bool IsPossibleAddMoreTarget
		{
			set{ bIsAddMoreTarget = value;}
			get{ return bIsAddMoreTarget;}
		}


		private System.Windows.Forms.MenuItem menuItemMenu;
		private System.Windows.Forms.MenuItem menuItemDel;
		private System.Windows.Forms.MenuItem menuItemDelAll;
		private System.ComponentModel.IContainer components;

		public FormSMS(FormMain frmMain, RensafenDllHandler ucsCallHandle)
		{
			this.frmMainWnd = frmMain;

			this.ucsCallHandler = ucsCallHandle;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// Title Controls
			rescoImgBtnTitle.ImageVgaDefault =WelroRio.Properties.Resources.sub_bar_bg_1;
			rescoImgBtnTitle.BorderEnabled = false;

			// Favorite button
			rescoImgBtnInternal.ImageVgaDefault =WelroRio.Properties.Resources.bt_radio_unselect;
			rescoImgBtnInternal.ImageVgaPressed =WelroRio.Properties.Resources.bt_radio_select;

			rescoImgBtnFixedLine.ImageVgaDefault =WelroRio.Properties.Resources.bt_radio_unselect;
			rescoImgBtnFixedLine.ImageVgaPressed =WelroRio.Properties.Resources.bt_radio_select;

			// Search Controls
			rescoImgBtnAdd.ImageVgaDefault = WelroRio.Properties.Resources.icon_add_normal;
			rescoImgBtnAdd.ImageVgaPressed = WelroRio.Properties.Resources.icon_add_touch;
			rescoImgBtnAdd.BorderEnabled = false;
			rescoImgBtnSearch.ImageVgaDefault =WelroRio.Properties.Resources.icon_search_normal;
			rescoImgBtnSearch.ImageVgaPressed =WelroRio.Properties.Resources.icon_search_touch;
			rescoImgBtnSearch.BorderEnabled = false;

			// TransferBox
			rescoImgBtnChatBoxTop.ImageVgaDefault =WelroRio.Properties.Resources.chatting_box_top;
			rescoImgBtnChatBoxTop.BorderEnabled = false;
			rescoImgBtnChatBoxMiddle.ImageVgaDefault =WelroRio.Properties.Resources.chatting_box_middle;
			rescoImgBtnChatBoxMiddle.BorderEnabled = false;
			rescoImgBtnChatBoxBottom.ImageVgaDefault =WelroRio.Properties.Resources.chatting_box_buttom;
			rescoImgBtnChatBoxBottom.BorderEnabled = false;
			txtbChatBox.BorderStyle = BorderStyle.None;

			rescoImgBtnSend.ImageVgaDefault =WelroRio.Properties.Resources.bt_chatting_send_normal;
			rescoImgBtnSend.ImageVgaPressed =WelroRio.Properties.Resources.bt_chatting_send_touch;
			rescoImgBtnSend.BorderEnabled = false;
			rescoImgBtnSend.TextDefault = "Send";

			rescoImgBtnTitle.Enabled = true;

			// These must be read after InitializeComponent, since only then do the controls exist
			// at their designed places.
			iPanelInputBoxTop = panelInputBox.Top;
			iBdrPanelBodyHeight = bdrPanelBody.Height;

			// The table must exist before any add, delete or category switch, because those use
			// dbSMSTable without a null check.
			MakeTable( "SMSDestination" );
			SetCategory( (int)SMS_CATEGORY.CATEGORY_INTERNAL );

			if( IsPossibleAddMoreTarget == false )
			{
				txtbxInputSearch.Enabled = false;
				rescoImgBtnAdd.Enabled	   = false;
				rescoImgBtnSearch.Enabled  = false;
			}
			else
			{
				txtbxInputSearch.Enabled = true;
				rescoImgBtnAdd.Enabled     = true;
				rescoImgBtnSearch.Enabled  = true;
			}

			rescoImgBtnTitle.TextDefault		= FormMain.multiLang.GetStringByID("frmsms_title");
			rescoImgBtnInternal.TextDefault 	= FormMain.multiLang.GetStringByID("frmsms_field_type_internal");
			rescoImgBtnFixedLine.TextDefault 	= FormMain.multiLang.GetStringByID("frmsms_field_type_external");

			columnSMSDestName.HeaderText		= FormMain.multiLang.GetStringByID("frmsms_field_name");
			columnSMSDestPhone.HeaderText		= FormMain.multiLang.GetStringByID("frmsms_field_phonenumber");
			columnSMSDestResult.HeaderText		= FormMain.multiLang.GetStringByID("frmsms_field_result");

			menuItemMenu.Text					= FormMain.multiLang.GetStringByID("menu_main");
			menuItemDel.Text					= FormMain.multiLang.GetStringByID("common_delete");
			menuItemDelAll.Text					= FormMain.multiLang.GetStringByID("common_deleteall");
			menuItemClose.Text					= FormMain.multiLang.GetStringByID("common_close");
		}

		private void FormSMS_Load(object sender, System.EventArgs e)
		{
			txtbChatBox.SelectAll();
			timerSendSMS.Enabled = false;
			// The tick handler is attached here rather than in InitializeComponent. The timer
			// stays off until a send is accepted.
			timerSendSMS.Tick += new EventHandler(timerSendSMS_Tick );
		}

		/// <summary>
		/// Checks exactly the button that matches iSet. A value outside the enum leaves both
		/// buttons unchecked but is still stored.
		/// </summary>
		public void SetCategory( int iSet )
		{
			rescoImgBtnInternal.Checked = (iSet == (int)SMS_CATEGORY.CATEGORY_INTERNAL );
			rescoImgBtnFixedLine.Checked = (iSet == (int)SMS_CATEGORY.CATEGORY_FIXEDLINE );
			iCategory = iSet;
		}

		private void menuItemClose_Click(object sender, System.EventArgs e)
		{
			// Turning the input panel off first restores the layout through
			// inputPanel1_EnabledChanged.
			inputPanel1.Enabled = false;
			Close();
			DialogResult = DialogResult.OK;
		}

		private void rescoImgBtnInternal_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Switching category empties the destination grid and its table. The notice appears only when there
			// were rows to clear.
			if( iCategory != (int)SMS_CATEGORY.CATEGORY_INTERNAL )
			{
				if( rescoGridDestinationList.Rows.Count >0 )
				{
					MessageBox.Show(FormMain.multiLang.GetStringByID("frmsms_msg_targetnum_list_init") );
				}
				SetCategory( (int)SMS_CATEGORY.CATEGORY_INTERNAL );
				this.rescoGridDestinationList.Rows.Clear();
				DelAllTableData();
			}
		}

		/// <summary>
		/// Mirrors the internal-button handler for the fixed-line category, with the same notice
		/// and clearing.
		/// </summary>
		private void rescoImgBtnFixedLine_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( iCategory != (int)SMS_CATEGORY.CATEGORY_FIXEDLINE )
			{
				if( rescoGridDestinationList.Rows.Count >0 )
				{
					MessageBox.Show(FormMain.multiLang.GetStringByID("frmsms_msg_targetnum_list_init") );
				}
				SetCategory( (int)SMS_CATEGORY.CATEGORY_FIXEDLINE );
				this.rescoGridDestinationList.Rows.Clear();
				DelAllTableData();
			}
		}

		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
			if( inputPanel1.Enabled )
			{
				// Works from the saved values, so repeated toggles do not add up. With the
				// designed top of 594 and a keyboard 200 high, the box moves to 394, and the body
				// shrinks from 522 to 322.
				panelInputBox.Top = iPanelInputBoxTop - inputPanel1.Bounds.Height;
				bdrPanelBody.Height = iBdrPanelBodyHeight  - inputPanel1.Bounds.Height;

			}
			else
			{
				panelInputBox.Top = iPanelInputBoxTop;
				bdrPanelBody.Height = iBdrPanelBodyHeight;
			}
		}

		/// <summary>
		/// Replaces any earlier table with a fresh one of four columns. The grid binds to these
		/// column names and the send code reads rows by them, so renaming one here breaks both.
		/// </summary>
		private void MakeTable( string strTableName )
		{
			if( dbSMSTable != null )
				dbSMSTable.Dispose();

			dbSMSTable = null;
			dbSMSTable = new DataTable( strTableName );

			DataColumn column ;
			
			column = new DataColumn("number");
			column.DataType = System.Type.GetType("System.Int32");
			// The number, name and phone columns reject null; only the result column may be null.
			column.AllowDBNull = false;
			dbSMSTable.Columns.Add(column);

			column = new DataColumn("name");
			column.DataType = System.Type.GetType("System.String");
			column.AllowDBNull = false;
			dbSMSTable.Columns.Add(column);

			column = new DataColumn("phone");
			column.DataType = System.Type.GetType("System.String");
			column.AllowDBNull = false;
			dbSMSTable.Columns.Add(column);

			column = new DataColumn("result");
			column.DataType = System.Type.GetType("System.String");
			column.AllowDBNull = true;
			dbSMSTable.Columns.Add(column);

		}

		/// <summary>
		/// Starts a run at row 0, and the timer sends later rows through SendSMSData. The timer is
		/// turned on only when the handler accepts this first send. If row 0 is refused, or the
		/// handler is absent or logged out, the run goes no further.
		/// </summary>
		private void rescoImgBtnSend_Click(object sender, System.EventArgs e)
		{
			if( rescoGridDestinationList.Rows.Count > 0 )
			{
				iTotalItemCount = rescoGridDestinationList.Rows.Count;
				iRowIndex = 0;

				Resco.Controls.SmartGrid.Row datarow = rescoGridDestinationList.Rows[iRowIndex];
				string strCallNumberRaw = datarow["phone"].ToString().Trim();
				// Only digits are sent, so "02-123 4567" becomes "021234567". The emptiness check
				// below looks at the trimmed text before this stripping.
				string strCallNumber = Regex.Replace(strCallNumberRaw, @"\D", "");
				if( strCallNumberRaw.Length > 0 )
				{
					string strMessage = txtbChatBox.Text.Trim();
					if( strMessage.Length > 0 )
					{
						if( ( ucsCallHandler != null ) && ( ucsCallHandler.CallLoginState ) )
						{
							if( delRcvSendSMSResult == null )
							{
								delRcvSendSMSResult = new OnReceiveSendSMSResult( SetSMSSendResult );
							}
							if( ucsCallHandler.OnSendInternalSMS( delRcvSendSMSResult, strCallNumber, strMessage ) == true )
							{
								bResultPending = true;
								timerSendSMS.Enabled = true;
							}				

						}
					}
					else
					{
						MessageBox.Show(FormMain.multiLang.GetStringByID("frmsms_msg_input_sms") );
					}

				}
				else
				{
					MessageBox.Show(FormMain.multiLang.GetStringByID("frmsms_msg_phonenumber_empty") );
				}
			}
			else
			{
			  	MessageBox.Show("There is no data" );
			}
		}

		/// <summary>
		/// May be called from the handler's thread, so it re-enters itself on the UI thread through
		/// Invoke before touching the grid. A skipped result is counted, not matched to its row, so
		/// this relies on results arriving in the order the rows were sent.
		/// </summary>
		public void SetSMSSendResult( bool bResult )
		{
			if( this.InvokeRequired)
			{
				this.Invoke( new OnReceiveSendSMSResult( SetSMSSendResult ), new object[] { bResult } );
			}
			else
			{
				// A result owed to a row the tick has already judged is dropped, so it is not
				// written into the row sent since.
				if( iLateResultCount > 0 )
				{
					iLateResultCount--;
					return;
				}
				bResultPending = false;
				if( bResult == true )
				{
					// Column 3 is the result column. The timer compares this text with the success
					// string to decide the row's outcome.
					rescoGridDestinationList.Cells[iRowIndex, 3].Data = FormMain.multiLang.GetStringByID("frmsms_field_succeed");
					// The Logs tab keeps each SMS the PBX accepted.
					Resco.Controls.SmartGrid.Row datarow = rescoGridDestinationList.Rows[iRowIndex];
					// The logged number is the digit-only form, the same one that was sent.
					AddSendSMSInfoToDB( null, datarow["name"].ToString(), Regex.Replace(datarow["phone"].ToString().Trim(), @"\D", ""), txtbChatBox.Text.Trim() );
				}
				else
					rescoGridDestinationList.Cells[iRowIndex, 3].Data = FormMain.multiLang.GetStringByID("frmsms_field_fail");
			}
		}

		/// <summary>
		/// Builds one outgoing-SMS log record stamped with the local time and hands it to the main
		/// form. When a member's desktop_phone1 matches the number, the member's name and key are
		/// added. Any exception, such as a member_key that is not an integer, is shown in a message
		/// box and the record is not added.
		/// </summary>
		public void AddSendSMSInfoToDB( string strPeerKey,  string strPeerName, string strRcvPhone, string strSMSMsg ) 
		{
			try
			{
				LogsInfo	logRecordInfo;
				DateTime	dtNowTime;
				
				dtNowTime 		= DateTime.Now;
				logRecordInfo	= new LogsInfo();
				logRecordInfo.logtypeIconType = LOGS_ICON_TYPE.ICON_SMS_OUT;
				logRecordInfo.logtypeServiceType = LOG_TYPE.LOG_SMSSEND;
				// The date and time are zero-padded: month 3, day 7 give "-03-07", and 9 h 5 min 7 s
				// gives "09:05:07".
				logRecordInfo.strDateInf = string.Format("{0}-{1:d2}-{2:d2}", dtNowTime.Year, dtNowTime.Month, dtNowTime.Day );
				logRecordInfo.strTimeInf = string.Format("{0:d2}:{1:d2}:{2:d2}", dtNowTime.Hour, dtNowTime.Minute, dtNowTime.Second );
				logRecordInfo.strDateTime = logRecordInfo.strDateInf + " " + logRecordInfo.strTimeInf;
				logRecordInfo.strNumberInf = strRcvPhone;
				logRecordInfo.strMsg = strSMSMsg;

				DataSet dsAllPresMember = frmMainWnd.AllPresMemeberDataSet;
				// The lookup is skipped when the member data set is absent, uninitialized or its
				// first table is empty. The record is then logged without a name or key.
				if(  dsAllPresMember != null && dsAllPresMember.IsInitialized )
				{
					if( dsAllPresMember.Tables[0].Rows.Count > 0 )
					{
						DataRow[] foundRows;
						// Single quotes are doubled because the value sits inside a quoted filter
						// expression, so "12'3" becomes "12''3".
						string strFilterPhone = ( strRcvPhone == null ) ? null : strRcvPhone.Replace("'", "''");
						foundRows = dsAllPresMember.Tables[0].Select("desktop_phone1='"+strFilterPhone+"'");
		
						if( foundRows.Length != 0 )
						{
							// When several members share the number, only the first match is used.
							DataRow rowData = foundRows[0];


							logRecordInfo.strPeerName= rowData["first_name"].ToString();
							logRecordInfo.iPeerKey	= int.Parse( rowData["member_key"].ToString() );
						}
					}
				}

				frmMainWnd.AddLogs( ref logRecordInfo);
			}
			catch(Exception sendException)
			{
				MessageBox.Show( sendException.Message );
			}

		}

		/// <summary>
		/// Moves to the next row and sends the message to it. If the phone is empty, the timer
		/// keeps running, so the next tick marks the row failed and moves on. If the message is
		/// empty, the timer stops and the run ends. A refused send, or a missing or logged-out
		/// handler, also leaves the timer running, so that row is judged failed at the next tick.
		/// When no next row exists, iRowIndex goes back to -1.
		/// </summary>
		public void SendSMSData()
		{
			// With 3 rows and iRowIndex 1, 3 > 2 holds and row 2 is sent. At iRowIndex 2 nothing
			// is sent.
			if( iTotalItemCount > iRowIndex +1  )
			{
				iRowIndex++;						
				Resco.Controls.SmartGrid.Row datarow = rescoGridDestinationList.Rows[iRowIndex];
				string strCallNumberRaw = datarow["phone"].ToString().Trim();
				string strCallNumber = Regex.Replace(strCallNumberRaw, @"\D", "");
				if( strCallNumberRaw.Length > 0 )
				{
					string strMessage = txtbChatBox.Text.Trim();
					if( strMessage.Length > 0 )
					{
						if( ( ucsCallHandler != null ) && ( ucsCallHandler.CallLoginState ) )
						{
							if( delRcvSendSMSResult == null )
							{
								delRcvSendSMSResult = new OnReceiveSendSMSResult( SetSMSSendResult );
							}

							if( ucsCallHandler.OnSendInternalSMS( delRcvSendSMSResult, strCallNumber, strMessage ) == true )
							{
								bResultPending = true;
								timerSendSMS.Enabled = true;
							}				

						}
					}
					else
					{
						MessageBox.Show(FormMain.multiLang.GetStringByID("frmsms_msg_input_sms") );
						timerSendSMS.Enabled = false;
					}

				}
				else
				{
					MessageBox.Show(FormMain.multiLang.GetStringByID("frmsms_msg_phonenumber_empty") );
				}
			}
			else
				iRowIndex = -1;
		}

		/// <summary>
		/// Runs every 2000 ms while a run is active. It first pulls focus off the chat box and
		/// closes the keyboard.
		/// </summary>
		public void timerSendSMS_Tick( object sender, EventArgs e )
		{
			rescoImgBtnSearch.Focus();
			Cursor.Hide();
			inputPanel1.Enabled = false;

			if( iRowIndex >= 0 )
			{
				// Any text other than the success string, including the initial ready text,
				// becomes the failure text. With rows A, B and C, the ticks at 2, 4 and 6 s judge
				// A, B and C in turn, and the third tick stops the timer.
				if( (string)rescoGridDestinationList.Cells[iRowIndex, 3].Data != FormMain.multiLang.GetStringByID("frmsms_field_succeed") )
					rescoGridDestinationList.Cells[iRowIndex, 3].Data = FormMain.multiLang.GetStringByID("frmsms_field_fail");
				// The result this row still waits for comes after the next row is sent; it is
				// counted so that SetSMSSendResult drops it.
				if( bResultPending )
				{
					bResultPending = false;
					iLateResultCount++;
				}
			}

			// Stopping here leaves iRowIndex on the last row.
			if( iTotalItemCount > iRowIndex +1  )
			{
				SendSMSData();
			}
			else
			{
				timerSendSMS.Enabled = false;
			}

		}

		/// <summary>
		/// When called off the grid's thread, it re-enters itself through the grid's Invoke. The
		/// new row's number is the row count before the add plus one, so a table of two rows gives
		/// 3, and its result starts as the ready text. After each add the grid rows are cleared and
		/// the grid is rebound to the table.
		/// </summary>
		public void AddTargetNumberInfo( string strName, string strPhone )
		{
			if( this.rescoGridDestinationList.InvokeRequired)
			{
				rescoGridDestinationList.Invoke( new OnAddTargetNumberInfo( AddTargetNumberInfo ), new object[] { strName, strPhone } );
			}
			else
			{
				try
				{
					DataRow newDestRow = dbSMSTable.NewRow();
					newDestRow[ "number" ]		= dbSMSTable.Rows.Count +1;
					newDestRow[ "name" ]		= strName;
					newDestRow[ "phone" ]		= strPhone;
					newDestRow[ "result" ]		= FormMain.multiLang.GetStringByID("frmsms_field_ready");
					dbSMSTable.Rows.Add( newDestRow );

					rescoGridDestinationList.Rows.Clear();
					if( dbSMSTable.Rows.Count > 0 )
					{
						rescoGridDestinationList.DataSource = dbSMSTable; 
						rescoGridDestinationList.Update();
					}
				}
				catch(Exception addException)
				{
					MessageBox.Show( addException.Message );
				}
			}

		}

		/// <summary>
		/// The grid's selected row index is used directly as the table index. An index past the end
		/// is ignored, and the caller already excludes -1. The remaining rows keep their numbers.
		/// </summary>
		private void DelTableRow( int iIndex )
		{
			if( iIndex < dbSMSTable.Rows.Count )
			{
				dbSMSTable.Rows.RemoveAt( iIndex );
			}
		}

		/// <summary>
		/// Removes from the last row down, so each index i still exists at the moment it is
		/// removed.
		/// </summary>
		private void DelAllTableData()
		{
			if( dbSMSTable.Rows.Count > 0 )
			{
				for( int i = dbSMSTable.Rows.Count -1; (i>=0); i--)
				{
					dbSMSTable.Rows.RemoveAt( i );
				}
			}
		}

		/// <summary>
		/// The text is stored exactly as typed. Non-digits are stripped only when a send reads the
		/// row.
		/// </summary>
		private void rescoImgBtnAdd_Click(object sender, System.EventArgs e)
		{
			if( this.txtbxInputSearch.Text != String.Empty )
			{
				AddTargetNumberInfo( "Unknown", this.txtbxInputSearch.Text );				
				this.txtbxInputSearch.Text = "";
				rescoImgBtnSearch.Focus();
				Cursor.Hide();
				inputPanel1.Enabled = false;
			}
		}

		/// <summary>
		/// Any earlier search dialog is disposed before a new one is made. The internal category
		/// limits the dialog to desktop phones. On OK, the dialog's selected name and number become
		/// a new row.
		/// </summary>
		private void rescoImgBtnSearch_Click(object sender, System.EventArgs e)
		{
			if( txtbxInputSearch.Text.Trim().Length == 0 )
			{
				MessageBox.Show(FormMain.multiLang.GetStringByID("frmsms_msg_input_searchtext") );
				return;
			}
			else
			{
				inputPanel1.Enabled = false;
				Cursor.Hide();

				if( frmSearch != null )
					frmSearch.Dispose();
				frmSearch = null;

				bool bIsDesktopOnly = false;
				if( iCategory == (int)FormSMS.SMS_CATEGORY.CATEGORY_INTERNAL )
					bIsDesktopOnly = true;

				frmSearch = new FormGroupCallDestination(frmMainWnd);
				frmSearch.SearchInput				= txtbxInputSearch.Text.Trim();
				frmSearch.FormUseCase				= FormGroupCallDestination.FORM_USE_CASE.USE_FOR_SMS_SEND;
				frmSearch.IsDesktopPhoneOnly			= bIsDesktopOnly;
				frmSearch.Title = FormMain.multiLang.GetStringByID("frmgrpcall_sms_dst");

				if( frmSearch.ShowDialog() == DialogResult.OK )
					AddTargetNumberInfo( frmSearch.SelectedClientName, frmSearch.SelectedPhoneNumber );
			}
		}

		private void FormSMS_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The timer is stopped and disposed first, so no tick reaches the grid after it is
			// disposed below.
			timerSendSMS.Enabled = false;
			timerSendSMS.Dispose();
			dbSMSTable.Rows.Clear();
			dbSMSTable.Dispose();
			rescoImgBtnTitle.Dispose();
			rescoImgBtnInternal.Dispose();
			rescoImgBtnFixedLine.Dispose();
			rescoImgBtnAdd.Dispose();
			rescoImgBtnSearch.Dispose();
			rescoImgBtnChatBoxTop.Dispose();
			rescoImgBtnChatBoxMiddle.Dispose();
			rescoImgBtnChatBoxBottom.Dispose();
			rescoImgBtnSend.Dispose();
			rescoGridDestinationList.Rows.Clear();
			rescoGridDestinationList.Dispose();
		}

		/// <summary>
		/// The keyboard follows the chat box's focus, which in turn moves the layout through
		/// inputPanel1_EnabledChanged.
		/// </summary>
		private void txtbChatBox_GotFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = true;
		}

		private void txtbChatBox_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = false;
		}

		private void menuItemDel_Click(object sender, System.EventArgs e)
		{
			// Acts only when a cell is selected and it has a real row index.
			if( rescoGridDestinationList.SelectedCell != null && rescoGridDestinationList.SelectedCell.RowIndex != -1 )
			{
				this.DelTableRow( rescoGridDestinationList.SelectedCell.RowIndex );
			}
		}

		private void menuItemDelAll_Click(object sender, System.EventArgs e)
		{
			this.DelAllTableData();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container also holds inputPanel1, so disposing it releases the input
			// panel too.
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			Resco.Controls.SmartGrid.Style style1 = new Resco.Controls.SmartGrid.Style();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemClose = new System.Windows.Forms.MenuItem();
			this.menuItemMenu = new System.Windows.Forms.MenuItem();
			this.menuItemDel = new System.Windows.Forms.MenuItem();
			this.menuItemDelAll = new System.Windows.Forms.MenuItem();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
			this.panelInputBox = new System.Windows.Forms.Panel();
			this.rescoImgBtnSend = new Resco.Controls.OutlookControls.ImageButton();
			this.txtbChatBox = new System.Windows.Forms.TextBox();
			this.rescoImgBtnChatBoxBottom = new Resco.Controls.OutlookControls.ImageButton();
			this.rescoImgBtnChatBoxMiddle = new Resco.Controls.OutlookControls.ImageButton();
			this.rescoImgBtnChatBoxTop = new Resco.Controls.OutlookControls.ImageButton();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
			this.timerSendSMS = new System.Windows.Forms.Timer();
			this.bdrPanelBody = new WelroRio.BorderPanel();
			this.rescoImgBtnAdd = new Resco.Controls.OutlookControls.ImageButton();
			this.bdrPanelAdvList = new WelroRio.BorderPanel();
			this.rescoGridDestinationList = new Resco.Controls.SmartGrid.SmartGrid();
			this.columnSMSDestNo = new Resco.Controls.SmartGrid.Column();
			this.columnSMSDestName = new Resco.Controls.SmartGrid.Column();
			this.columnSMSDestPhone = new Resco.Controls.SmartGrid.Column();
			this.columnSMSDestResult = new Resco.Controls.SmartGrid.Column();
			this.txtbxInputSearch = new System.Windows.Forms.TextBox();
			this.rescoImgBtnFixedLine = new Resco.Controls.OutlookControls.ImageButton();
			this.rescoImgBtnInternal = new Resco.Controls.OutlookControls.ImageButton();
			this.rescoImgBtnSearch = new Resco.Controls.OutlookControls.ImageButton();
			this.panelTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
			this.panelInputBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSend)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxMiddle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxTop)).BeginInit();
			this.bdrPanelBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAdd)).BeginInit();
			this.bdrPanelAdvList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnFixedLine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnInternal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSearch)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemClose);
			this.mainMenu1.MenuItems.Add(this.menuItemMenu);
			// 
			// menuItemClose
			// 
			this.menuItemClose.Text = "Close";
			this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
			// 
			// menuItemMenu
			// 
			this.menuItemMenu.MenuItems.Add(this.menuItemDel);
			this.menuItemMenu.MenuItems.Add(this.menuItemDelAll);
			this.menuItemMenu.Text = "Menu";
			// 
			// menuItemDel
			// 
			this.menuItemDel.Text = "Delete";
			this.menuItemDel.Click += new System.EventHandler(this.menuItemDel_Click);
			// 
			// menuItemDelAll
			// 
			this.menuItemDelAll.Text = "Delete All";
			this.menuItemDelAll.Click += new System.EventHandler(this.menuItemDelAll_Click);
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
			this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Imaged;
			this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F);
			this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
			this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
			this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
			this.rescoImgBtnTitle.TabIndex = 0;
			// 
			// panelInputBox
			// 
			this.panelInputBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelInputBox.BackColor = System.Drawing.Color.White;
			this.panelInputBox.Controls.Add(this.rescoImgBtnSend);
			this.panelInputBox.Controls.Add(this.txtbChatBox);
			this.panelInputBox.Controls.Add(this.rescoImgBtnChatBoxBottom);
			this.panelInputBox.Controls.Add(this.rescoImgBtnChatBoxMiddle);
			this.panelInputBox.Controls.Add(this.rescoImgBtnChatBoxTop);
			this.panelInputBox.Location = new System.Drawing.Point(4, 594);
			this.panelInputBox.Name = "panelInputBox";
			this.panelInputBox.Size = new System.Drawing.Size(472, 102);
			// 
			// rescoImgBtnSend
			// 
			this.rescoImgBtnSend.AutoTransparent = false;
			this.rescoImgBtnSend.BorderEnabled = true;
			this.rescoImgBtnSend.Font = new System.Drawing.Font("Tahoma", 11F);
			this.rescoImgBtnSend.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnSend.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnSend.Location = new System.Drawing.Point(377, 8);
			this.rescoImgBtnSend.Name = "rescoImgBtnSend";
			this.rescoImgBtnSend.Size = new System.Drawing.Size(86, 86);
			this.rescoImgBtnSend.TabIndex = 4;
			this.rescoImgBtnSend.Click += new System.EventHandler(this.rescoImgBtnSend_Click);
			// 
			// txtbChatBox
			// 
			this.txtbChatBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtbChatBox.BackColor = System.Drawing.Color.White;
			this.txtbChatBox.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtbChatBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.txtbChatBox.Location = new System.Drawing.Point(16, 17);
			this.txtbChatBox.Multiline = true;
			this.txtbChatBox.Name = "txtbChatBox";
			this.txtbChatBox.Size = new System.Drawing.Size(349, 68);
			this.txtbChatBox.TabIndex = 3;
			this.txtbChatBox.GotFocus += new System.EventHandler(this.txtbChatBox_GotFocus);
			this.txtbChatBox.LostFocus += new System.EventHandler(this.txtbChatBox_LostFocus);
			// 
			// rescoImgBtnChatBoxBottom
			// 
			this.rescoImgBtnChatBoxBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rescoImgBtnChatBoxBottom.AutoTransparent = false;
			this.rescoImgBtnChatBoxBottom.BackColor = System.Drawing.Color.White;
			this.rescoImgBtnChatBoxBottom.BorderEnabled = true;
			this.rescoImgBtnChatBoxBottom.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Imaged;
			this.rescoImgBtnChatBoxBottom.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnChatBoxBottom.Location = new System.Drawing.Point(0, 86);
			this.rescoImgBtnChatBoxBottom.Name = "rescoImgBtnChatBoxBottom";
			this.rescoImgBtnChatBoxBottom.Size = new System.Drawing.Size(472, 16);
			this.rescoImgBtnChatBoxBottom.TabIndex = 2;
			// 
			// rescoImgBtnChatBoxMiddle
			// 
			this.rescoImgBtnChatBoxMiddle.AutoTransparent = false;
			this.rescoImgBtnChatBoxMiddle.BackColor = System.Drawing.Color.White;
			this.rescoImgBtnChatBoxMiddle.BorderEnabled = true;
			this.rescoImgBtnChatBoxMiddle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Imaged;
			this.rescoImgBtnChatBoxMiddle.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnChatBoxMiddle.Location = new System.Drawing.Point(0, 50);
			this.rescoImgBtnChatBoxMiddle.Name = "rescoImgBtnChatBoxMiddle";
			this.rescoImgBtnChatBoxMiddle.Size = new System.Drawing.Size(472, 36);
			this.rescoImgBtnChatBoxMiddle.TabIndex = 1;
			// 
			// rescoImgBtnChatBoxTop
			// 
			this.rescoImgBtnChatBoxTop.AutoTransparent = false;
			this.rescoImgBtnChatBoxTop.BackColor = System.Drawing.Color.White;
			this.rescoImgBtnChatBoxTop.BorderEnabled = true;
			this.rescoImgBtnChatBoxTop.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Imaged;
			this.rescoImgBtnChatBoxTop.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnChatBoxTop.Location = new System.Drawing.Point(0, 0);
			this.rescoImgBtnChatBoxTop.Name = "rescoImgBtnChatBoxTop";
			this.rescoImgBtnChatBoxTop.Size = new System.Drawing.Size(472, 50);
			this.rescoImgBtnChatBoxTop.TabIndex = 0;
			// 
			// inputPanel1
			// 
			this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
			// 
			// timerSendSMS
			// 
			this.timerSendSMS.Interval = 2000;
			// 
			// bdrPanelBody
			// 
			this.bdrPanelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
			this.bdrPanelBody.Controls.Add(this.rescoImgBtnAdd);
			this.bdrPanelBody.Controls.Add(this.bdrPanelAdvList);
			this.bdrPanelBody.Controls.Add(this.txtbxInputSearch);
			this.bdrPanelBody.Controls.Add(this.rescoImgBtnFixedLine);
			this.bdrPanelBody.Controls.Add(this.rescoImgBtnInternal);
			this.bdrPanelBody.Controls.Add(this.rescoImgBtnSearch);
			this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
			this.bdrPanelBody.Name = "bdrPanelBody";
			this.bdrPanelBody.Size = new System.Drawing.Size(472, 522);
			// 
			// rescoImgBtnAdd
			// 
			this.rescoImgBtnAdd.AutoTransparent = false;
			this.rescoImgBtnAdd.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnAdd.BorderEnabled = true;
			this.rescoImgBtnAdd.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAdd.ForeColorPressed = System.Drawing.Color.Transparent;
			this.rescoImgBtnAdd.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnAdd.Location = new System.Drawing.Point(335, 61);
			this.rescoImgBtnAdd.Name = "rescoImgBtnAdd";
			this.rescoImgBtnAdd.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAdd.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAdd.Size = new System.Drawing.Size(63, 44);
			this.rescoImgBtnAdd.TabIndex = 10;
			this.rescoImgBtnAdd.Click += new System.EventHandler(this.rescoImgBtnAdd_Click);
			// 
			// bdrPanelAdvList
			// 
			this.bdrPanelAdvList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.bdrPanelAdvList.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
			this.bdrPanelAdvList.Controls.Add(this.rescoGridDestinationList);
			this.bdrPanelAdvList.Location = new System.Drawing.Point(0, 118);
			this.bdrPanelAdvList.Name = "bdrPanelAdvList";
			this.bdrPanelAdvList.Size = new System.Drawing.Size(472, 403);
			// 
			// rescoGridDestinationList
			// 
			this.rescoGridDestinationList.AllowResize = false;
			this.rescoGridDestinationList.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.rescoGridDestinationList.AlternatingForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.rescoGridDestinationList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rescoGridDestinationList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.rescoGridDestinationList.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.rescoGridDestinationList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rescoGridDestinationList.ColumnHeaderHeight = 59;
			this.rescoGridDestinationList.ColumnResizeSensitivity = 4;
			this.rescoGridDestinationList.Columns.Add(this.columnSMSDestNo);
			this.rescoGridDestinationList.Columns.Add(this.columnSMSDestName);
			this.rescoGridDestinationList.Columns.Add(this.columnSMSDestPhone);
			this.rescoGridDestinationList.Columns.Add(this.columnSMSDestResult);
			this.rescoGridDestinationList.Font = new System.Drawing.Font("Tahoma", 10F);
			this.rescoGridDestinationList.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.rescoGridDestinationList.FullRowSelect = true;
			this.rescoGridDestinationList.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.rescoGridDestinationList.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.rescoGridDestinationList.HeaderForeColor = System.Drawing.Color.FromArgb(((System.Byte)(148)), ((System.Byte)(148)), ((System.Byte)(148)));
			this.rescoGridDestinationList.Location = new System.Drawing.Point(1, 1);
			this.rescoGridDestinationList.Name = "rescoGridDestinationList";
			this.rescoGridDestinationList.RowHeaderWidth = 0;
			this.rescoGridDestinationList.RowHeight = 60;
			this.rescoGridDestinationList.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.rescoGridDestinationList.ScrollHeight = 24;
			this.rescoGridDestinationList.ScrollWidth = 24;
			this.rescoGridDestinationList.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.rescoGridDestinationList.SelectionForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.rescoGridDestinationList.ShowToolTips = true;
			this.rescoGridDestinationList.Size = new System.Drawing.Size(470, 401);
			style1.Font = new System.Drawing.Font("Tahoma", 10F);
			style1.Name = "styleSMSDestBodyNormal";
			style1.TextAlignment = Resco.Controls.SmartGrid.Alignment.VCenterLeft;
			this.rescoGridDestinationList.Styles.Add(style1);
			this.rescoGridDestinationList.TabIndex = 0;
			this.rescoGridDestinationList.TouchScrolling = true;
			// 
			// columnSMSDestNo
			// 
			this.columnSMSDestNo.Alignment = Resco.Controls.SmartGrid.Alignment.VCenterLeft;
			this.columnSMSDestNo.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Content;
			this.columnSMSDestNo.DataMember = "number";
			this.columnSMSDestNo.HeaderText = "No";
			this.columnSMSDestNo.Name = "columnSMSDestNo";
			this.columnSMSDestNo.Style = "styleSMSDestBodyNormal";
			this.columnSMSDestNo.Width = 60;
			// 
			// columnSMSDestName
			// 
			this.columnSMSDestName.Alignment = Resco.Controls.SmartGrid.Alignment.VCenterLeft;
			this.columnSMSDestName.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
			this.columnSMSDestName.DataMember = "name";
			this.columnSMSDestName.HeaderText = "Name";
			this.columnSMSDestName.Name = "columnSMSDestName";
			this.columnSMSDestName.Style = "styleSMSDestBodyNormal";
			this.columnSMSDestName.Width = 147;
			// 
			// columnSMSDestPhone
			// 
			this.columnSMSDestPhone.Alignment = Resco.Controls.SmartGrid.Alignment.VCenterLeft;
			this.columnSMSDestPhone.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Content;
			this.columnSMSDestPhone.DataMember = "phone";
			this.columnSMSDestPhone.HeaderText = "Phone";
			this.columnSMSDestPhone.Name = "columnSMSDestPhone";
			this.columnSMSDestPhone.Style = "styleSMSDestBodyNormal";
			this.columnSMSDestPhone.Width = 141;
			// 
			// columnSMSDestResult
			// 
			this.columnSMSDestResult.Alignment = Resco.Controls.SmartGrid.Alignment.VCenterLeft;
			this.columnSMSDestResult.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Content;
			this.columnSMSDestResult.DataMember = "result";
			this.columnSMSDestResult.HeaderText = "Result";
			this.columnSMSDestResult.Name = "columnSMSDestResult";
			this.columnSMSDestResult.Style = "styleSMSDestBodyNormal";
			this.columnSMSDestResult.Width = 120;
			// 
			// txtbxInputSearch
			// 
			this.txtbxInputSearch.BackColor = System.Drawing.Color.White;
			this.txtbxInputSearch.Font = new System.Drawing.Font("Tahoma", 11F);
			this.txtbxInputSearch.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.txtbxInputSearch.Location = new System.Drawing.Point(7, 60);
			this.txtbxInputSearch.Name = "txtbxInputSearch";
			this.txtbxInputSearch.Size = new System.Drawing.Size(324, 48);
			this.txtbxInputSearch.TabIndex = 9;
			// 
			// rescoImgBtnFixedLine
			// 
			this.rescoImgBtnFixedLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.rescoImgBtnFixedLine.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Border;
			this.rescoImgBtnFixedLine.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.rescoImgBtnFixedLine.ForeColorPressed = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.rescoImgBtnFixedLine.ImageAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.rescoImgBtnFixedLine.Location = new System.Drawing.Point(220, 15);
			this.rescoImgBtnFixedLine.Name = "rescoImgBtnFixedLine";
			this.rescoImgBtnFixedLine.Size = new System.Drawing.Size(178, 34);
			this.rescoImgBtnFixedLine.TabIndex = 8;
			this.rescoImgBtnFixedLine.TextDefault = "Fixed Line";
			this.rescoImgBtnFixedLine.TextLocation = new System.Drawing.Point(35, -1);
			this.rescoImgBtnFixedLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnFixedLine_MouseDown);
			// 
			// rescoImgBtnInternal
			// 
			this.rescoImgBtnInternal.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
			this.rescoImgBtnInternal.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Border;
			this.rescoImgBtnInternal.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.rescoImgBtnInternal.ForeColorPressed = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.rescoImgBtnInternal.ImageAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.rescoImgBtnInternal.Location = new System.Drawing.Point(16, 15);
			this.rescoImgBtnInternal.Name = "rescoImgBtnInternal";
			this.rescoImgBtnInternal.Size = new System.Drawing.Size(175, 34);
			this.rescoImgBtnInternal.TabIndex = 6;
			this.rescoImgBtnInternal.TextDefault = "Internal";
			this.rescoImgBtnInternal.TextLocation = new System.Drawing.Point(35, -1);
			this.rescoImgBtnInternal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnInternal_MouseDown);
			// 
			// rescoImgBtnSearch
			// 
			this.rescoImgBtnSearch.AutoTransparent = false;
			this.rescoImgBtnSearch.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnSearch.BorderEnabled = true;
			this.rescoImgBtnSearch.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnSearch.ForeColorPressed = System.Drawing.Color.Transparent;
			this.rescoImgBtnSearch.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnSearch.Location = new System.Drawing.Point(402, 61);
			this.rescoImgBtnSearch.Name = "rescoImgBtnSearch";
			this.rescoImgBtnSearch.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnSearch.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnSearch.Size = new System.Drawing.Size(63, 44);
			this.rescoImgBtnSearch.TabIndex = 5;
			this.rescoImgBtnSearch.Click += new System.EventHandler(this.rescoImgBtnSearch_Click);
			// 
			// FormSMS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(480, 696);
			this.ControlBox = false;
			this.Controls.Add(this.panelTitle);
			this.Controls.Add(this.panelInputBox);
			this.Controls.Add(this.bdrPanelBody);
			this.ForeColor = System.Drawing.Color.Black;
			this.Location = new System.Drawing.Point(0, 52);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "FormSMS";
			this.Text = "FormSMS";
			this.Load += new System.EventHandler(this.FormSMS_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSMS_Closing);
			this.panelTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
			this.panelInputBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSend)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxMiddle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxTop)).EndInit();
			this.bdrPanelBody.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAdd)).EndInit();
			this.bdrPanelAdvList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnFixedLine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnInternal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSearch)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
