/*
 * Runs one side of a single-file transfer over an MSession connection, as sender or receiver
 * depending on whether OpenAsSender or OpenAsReceiver was called. Base-session events reach
 * MFileSendSessionEvent, which routes text lines to RecvCommandMessage and byte chunks to
 * RecvCommandMessageFileStream. The sender offers the file with FILESEND on connect, waits for
 * FILERECV, streams the file on a worker thread, and closes when FILEREND comes back. The receiver
 * writes chunks into a Temp_ file and answers FILEREND when a null chunk ends the stream. Either
 * side can stop early with FILESTOP, and every status change goes to the shared MSessionHandler
 * through the two Notify methods.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WelroRio
{
	/// <summary>
	/// MFileSendSession에 대한 요약 설명입니다.
	/// </summary>
	///
	//============================================================//
	// MFSSESSION_MODE
	//============================================================//
	//	0 : MFSSESSION_MODE		m_mfssm
	//
	// - Desc.
	// : File send session mode
	//============================================================//
	//============================================================//

	class MFileSendSession : MSession
	{
		/* Variables */
		public enum MREFINE_FS_MSG {
			/// <summary>
			/// The first five values are handled only by NotifySendingProgress and the last five
			/// only by NotifyReceivingProgress; each method ignores values that belong to the
			/// other.
			/// </summary>
			RF_FS_SEND_STARTED = 0,
			RF_FS_SEND_PROGRESS,
			RF_FS_SEND_CANCELED_BY_ME,
			FS_FS_SEND_CANCELED_BY_OTHER,
			RF_FS_SEND_COMPLETED,
			RF_FS_RECEIVE_STARTED_WITH,
			RF_FS_RECEIVE_PROGRESS,
			RF_FS_RECEIVE_CANCELED_BY_ME,
			FS_FS_RECEIVE_CANCELED_BY_OTHER,
			RF_FS_RECEIVE_COMPLETED,
		};

		/// <summary>
		/// Set by OpenAsSender or OpenAsReceiver before the connection opens. Every step method and
		/// both Notify methods return at once unless this matches their side.
		/// </summary>
		private MFSSESSION_MODE m_mfssm;
		private RcvMessageHandler m_rmh;

		int m_nTimeOutIndWait = 30000;
		String m_strFileNameWithFullPath = "";

		/// <summary>
		/// Worker running SendFileStreamProcess. m_fsSendActived both guards starting and stopping
		/// and keeps the worker's loop running, so clearing it ends the loop after the current
		/// chunk.
		/// </summary>
		private Thread m_fsSendThread;
		private bool m_fsSendActived = false;
		/// <summary>
		/// Reused for every chunk, so at most 1024 bytes go out per chunk.
		/// </summary>
		private Byte[] m_fsStreambuffer = new Byte[1024];

		private String m_strReceivedFileName = "";
		private String m_strTempReceivedFileNameWithPath = "";
		private System.IO.FileStream m_receivedFileStream;
		/// <summary>
		/// Total size from the FILESEND line and bytes written so far; their ratio gives the
		/// receive percentage.
		/// </summary>
		private int m_nTotalFileSizeToRev = 0;
		private int m_nReceivedSizeSum = 0;
		private MSessionHandler m_msHandler;

		/// <summary>
		/// Binds MFileSendSessionEvent as the handler that is later passed to OpenAsServer or
		/// OpenAsClient.
		/// </summary>
		public MFileSendSession( MSessionHandler msHandler )
		{
			m_rmh = new RcvMessageHandler( MFileSendSessionEvent );
			m_msHandler = msHandler;
			// Set Default IP Address
			this.SetMyIPAddr("");
		}

		public MFileSendSession( MSessionHandler msHandler, String strMyIPAddr )
		{
			m_rmh = new RcvMessageHandler( MFileSendSessionEvent );
			m_msHandler = msHandler;
			// Set Default IP Address
			this.SetMyIPAddr( strMyIPAddr );
		}

		/// <summary>
		/// Scans backward for the last '/' and returns what follows it. For example, "a/b/c.txt"
		/// finds '/' at index 3 and returns "c.txt". A path with no '/' returns "", as does one
		/// ending in '/'. Only '/' is treated as a separator.
		/// </summary>
		public String ExtractFileNameOnly(String strFileNameWithFullPath)
		{
			String strFileName = "";

			for(int i=strFileNameWithFullPath.Length; i>0; i--)
			{
				if(strFileNameWithFullPath.Substring(i-1, 1) == "/")
				{
					strFileName = strFileNameWithFullPath.Substring(i, strFileNameWithFullPath.Length - i);
					return strFileName;
				}
			}

			return "";
		}

		public void Close()
		{
			base.Close();
		}

		public void Dispose()
		{
			m_rmh = null;
			base.Dispose();
		}

		/// <summary>
		/// Opens the temp file that received chunks go into. The folder comes from the main window
		/// and the name is Temp_ plus the announced name with any path removed, so folder C:/in and
		/// name x.doc give C:/in/Temp_x.doc. A stream left open from an earlier transfer is closed
		/// first, and FileMode.Create truncates an existing file. RecvCommandMessage catches
		/// failures here and cancels the transfer.
		/// </summary>
		public void R_MakeFilePrepare_01()
		{
			System.Text.StringBuilder strReceiveFilePath = new System.Text.StringBuilder();
			strReceiveFilePath.Remove( 0, strReceiveFilePath.Length );
			m_msHandler.m_frmMainWnd.GetRcvFileFolderInfo( ref strReceiveFilePath );

			String strFileNameOnly = System.IO.Path.GetFileName( m_strReceivedFileName );
			m_strTempReceivedFileNameWithPath = strReceiveFilePath.ToString() +
										"/Temp_" +
										strFileNameOnly;
			if( m_receivedFileStream != null )
			{
				m_receivedFileStream.Close();
				m_receivedFileStream = null;
			}
			m_receivedFileStream = new System.IO.FileStream( m_strTempReceivedFileNameWithPath, System.IO.FileMode.Create, System.IO.FileAccess.Write );
			strReceiveFilePath = null;
		}

		/// <summary>
		/// Requires R_MakeFilePrepare_01 to have opened the stream; writes nStreamSize bytes from
		/// the start of the chunk.
		/// </summary>
		public void R_MakeFileAddStream_02(Byte[] byteStream, int nStreamSize)
		{
			m_receivedFileStream.Write( byteStream, 0, nStreamSize );
		}

		/// <summary>
		/// Flushes and closes the temp file. The field still holds the closed stream until the next
		/// prepare or cancel replaces it.
		/// </summary>
		public void R_MakeFileComplete_03()
		{
			m_receivedFileStream.Flush();
			m_receivedFileStream.Close();
		}

		/// <summary>
		/// Closes the temp stream when a transfer ends early and does nothing if no stream is open.
		/// </summary>
		public void R_MakeFileCancel_ANY()
		{
			if( m_receivedFileStream != null )
			{
				m_receivedFileStream.Close();
				m_receivedFileStream = null;
			}
		}

		/// <summary>
		/// Each message is traced and forwarded to the handler. Both cancel messages also stop the
		/// worker and close and dispose the session, while completion only closes and disposes it.
		/// </summary>
		public void NotifySendingProgress( MREFINE_FS_MSG rffsSendMsg, String strMsg, int nValue )
		{
			if( m_mfssm != MFSSESSION_MODE.SENDER_MODE )
			{
				return;
			}

			switch(rffsSendMsg)
			{
				case MREFINE_FS_MSG.RF_FS_SEND_STARTED:
					MSessionTrace("RF_FS_SEND_STARTED");
					m_msHandler.FS_UpdateFSSelectMemberStatus( "Sending" );
					break;

				case MREFINE_FS_MSG.RF_FS_SEND_PROGRESS:
					MSessionTrace("RF_FS_SEND_PROGRESS -> " + nValue.ToString() + "%");
					m_msHandler.FS_UpdateFSSedingProgress( strMsg, nValue );
					break;

				case MREFINE_FS_MSG.RF_FS_SEND_CANCELED_BY_ME:
					MSessionTrace("RF_FS_SEND_CANCELED_BY_ME");
					m_msHandler.FS_UpdateFSSelectMemberStatus( "CancelByMe" );
					this.FileSendThreadStart( false );
					this.Close();
					this.Dispose();
					break;

				case MREFINE_FS_MSG.FS_FS_SEND_CANCELED_BY_OTHER:
					MSessionTrace("FS_FS_SEND_CANCELED_BY_OTHER");
					m_msHandler.FS_UpdateFSSelectMemberStatus( "CancelByPeer" );
					// Errors from teardown are caught so that a cancel from the peer does not
					// escape the event handler; the status is simply reported again.
					try
					{
						this.FileSendThreadStart( false );
						this.Close();
						this.Dispose();
					}
					catch( Exception )
					{
						m_msHandler.FS_UpdateFSSelectMemberStatus( "CancelByPeer" );
					}
					break;

				case MREFINE_FS_MSG.RF_FS_SEND_COMPLETED:
					MSessionTrace("RF_FS_SEND_COMPLETED");
					m_msHandler.FS_UpdateFSSelectMemberStatus( "Completed" );
					// Close errors are ignored because Completed has already been reported.
					try
					{
						this.Close();
						this.Dispose();
					}
					catch( Exception )
					{
					}
					break;
			}
		}

		/// <summary>
		/// For RF_FS_RECEIVE_CANCELED_BY_ME, nValue 0 means the user cancelled and any other value
		/// means an automatic cancel for lack of disk space. Unlike the sender side, nothing here
		/// closes the session.
		/// </summary>
		public void NotifyReceivingProgress( MREFINE_FS_MSG rffsRevMsg, String strMsg, int nValue )
		{
			if( m_mfssm != MFSSESSION_MODE.RECEIVER_MODE )
			{
				return;
			}

			switch(rffsRevMsg)
			{
				case MREFINE_FS_MSG.RF_FS_RECEIVE_STARTED_WITH:
					MSessionTrace("RF_FS_RECEIVE_STARTED_WITH FileName = " + strMsg + ",Size = " + nValue.ToString() );
					m_msHandler.FR_UpdateFRFileNameAndSize( strMsg, nValue.ToString() );
					m_msHandler.FR_UpdateFRStatus( "Started" );
					break;

				case MREFINE_FS_MSG.RF_FS_RECEIVE_PROGRESS:
					MSessionTrace("RF_FS_RECEIVE_PROGRESS -> " + nValue.ToString() + "%");
					m_msHandler.FR_UpdateFRReceiveProgress( strMsg, nValue );
					break;

				case MREFINE_FS_MSG.RF_FS_RECEIVE_CANCELED_BY_ME:
					MSessionTrace("RF_FS_RECEIVE_CANCELED_BY_ME");
					if( nValue == 0 )
					{
						m_msHandler.FR_UpdateFRStatus( "CancelByMe" );
					}
					else
					{
						m_msHandler.FR_UpdateFRStatus( "CancelByMemory" );
					}
					break;

				case MREFINE_FS_MSG.FS_FS_RECEIVE_CANCELED_BY_OTHER:
					MSessionTrace("FS_FS_RECEIVE_CANCELED_BY_OTHER");
					m_msHandler.FR_UpdateFRStatus( "CancelByPeer" );
					break;

				case MREFINE_FS_MSG.RF_FS_RECEIVE_COMPLETED:
					MSessionTrace("RF_FS_RECEIVE_COMPLETED");
					// Passes both the announced name and the temp path, so the handler can pair
					// the file with the name the sender gave.
					m_msHandler.FR_UpdateFRStatus( "Completed" );
					// To PopUp received file message
					m_msHandler.FR_HereIsReceivedFile( m_strReceivedFileName, m_strTempReceivedFileNameWithPath );
					break;
			}
		}

		/// <summary>
		/// First sender step, run on MS_CONNECT. Sends one line laid out as
		/// FILESEND:1*name&lt;size&gt;*, so a 2048-byte /d/a.txt gives
		/// FILESEND:1*a.txt&lt;2048&gt;*. The receiver's RecvCommandMessage parses this exact
		/// layout, and the length travels as an int.
		/// </summary>
		public void S_SendFileListCommand_STEP_01()
		{
			if( m_mfssm != MFSSESSION_MODE.SENDER_MODE )
			{
				return;
			}

			String strFileNameOnly = this.ExtractFileNameOnly( m_strFileNameWithFullPath );

			System.IO.FileInfo fInfo = new FileInfo( m_strFileNameWithFullPath );
			int nSize = (int)fInfo.Length;
			fInfo = null;
			
			String strCommand = "FILESEND:1" +
								"*" +
								strFileNameOnly +
								"<" +
								((Int32)nSize).ToString() +
								">*" ;
			this.SendMessage( MSEND_MSG_TYPE.MSMT_STRING_WRITELN, strCommand, true );
		}

		/// <summary>
		/// Sent only after the temp file opens; FILERECV:1 makes the sender start its worker
		/// thread.
		/// </summary>
		public void R_SendFileListCommandAnswer_STEP_01()
		{
			if( m_mfssm != MFSSESSION_MODE.RECEIVER_MODE )
			{
				return;
			}
			this.SendMessage( MSEND_MSG_TYPE.MSMT_STRING_WRITELN, "FILERECV:1", true );
		}

		/// <summary>
		/// Writes STRING9 and then FILESTOP: straight to the connection, then reports the cancel
		/// locally, which stops the worker and closes this session.
		/// </summary>
		public void S_SendCancelCommand_STEP_ANY()
		{
			if( m_mfssm != MFSSESSION_MODE.SENDER_MODE )
			{
				return;
			}
			// Sending
			this.SendMessageDirectWriteLine( "STRING9" );
			this.SendMessageDirectWriteLine( "FILESTOP:" );
			NotifySendingProgress( MREFINE_FS_MSG.RF_FS_SEND_CANCELED_BY_ME, "", 0 );
		}

		/// <summary>
		/// Sends the same two lines as the sender's cancel. bAutoForLackOfSize picks the status
		/// shown: true passes 1, which shows CancelByMemory.
		/// </summary>
		public void R_SendCancelCommand_STEP_ANY(bool bAutoForLackOfSize)
		{
			if( m_mfssm != MFSSESSION_MODE.RECEIVER_MODE )
			{
				return;
			}
			// Receiving
			this.SendMessageDirectWriteLine( "STRING9" );
			this.SendMessageDirectWriteLine( "FILESTOP:" );

			if( bAutoForLackOfSize == false )
			{
				NotifyReceivingProgress( MREFINE_FS_MSG.RF_FS_RECEIVE_CANCELED_BY_ME, "", 0 );
			}
			else
			{
				NotifyReceivingProgress( MREFINE_FS_MSG.RF_FS_RECEIVE_CANCELED_BY_ME, "", 1 );
			}
		}

		/// <summary>
		/// Tells the receiver how many bytes follow, as STREAM plus the size; for example, 2048
		/// gives STREAM2048.
		/// </summary>
		public void S_SendFileSizeInfo_STEP_02( int nFileSize )
		{
			if( m_mfssm != MFSSESSION_MODE.SENDER_MODE )
			{
				return;
			}

			String strFileSize = "";
			strFileSize = String.Format("STREAM{0}", nFileSize);
			this.SendMessageDirectWriteLine( strFileSize );
		}

		public void S_SendFileStream_STEP_03( int nSize, Byte[] bStreamBuffer )
		{
			if( m_mfssm != MFSSESSION_MODE.SENDER_MODE )
			{
				return;
			}

			this.SendMessageDirectWriteLine( nSize.ToString() );
			this.SendMessageDirectWrite( bStreamBuffer, nSize );
		}

		/// <summary>
		/// Last receiver step; FILEREND: makes the sender report completion and close.
		/// </summary>
		public void R_ReceivedFileComplete_STEP_02()
		{
			if( m_mfssm != MFSSESSION_MODE.RECEIVER_MODE )
			{
				return;
			}
			this.SendMessage( MSEND_MSG_TYPE.MSMT_STRING_WRITELN, "FILEREND:", true );
		}

		/// <summary>
		/// m_fsSendActived guards both directions, so a start while running and a stop while idle
		/// both return without effect. Starting aborts any leftover thread object before creating a
		/// new one; stopping clears the flag and aborts the worker.
		/// </summary>
		private void FileSendThreadStart(bool bStart)
		{
			if( bStart == true )
			{
				MSessionTrace(">> FileSendThreadStart -> true");
				if( m_fsSendActived == true )
				{
					return;
				}

				m_fsSendActived = true;
				if( m_fsSendThread != null )
				{
					m_fsSendThread.Abort();
					m_fsSendThread = null;
				}
				m_fsSendThread = new Thread( new ThreadStart( this.SendFileStreamProcess ) );
				m_fsSendThread.Start();
			}
			else
			{
				MSessionTrace(">> FileSendThreadStart -> false");
				if( m_fsSendActived == false )
				{
					return;
				}
				m_fsSendActived = false;
				m_fsSendThread.Abort();
				m_fsSendThread = null;
			}
		}

		/// <summary>
		/// Sends the STREAM size line, then loops: read up to 1024 bytes, send them, sleep 10 ms
		/// and report progress. The loop ends when the bytes read equal the file length or the flag
		/// is cleared. The percentage uses long math, so 3072 of 10240 gives 30, and an empty file
		/// reports 100. The flag is cleared on every exit so that a later start is allowed.
		/// </summary>
		private void SendFileStreamProcess()
		{
			try
			{
				MSessionTrace(">> SendFileStreamProcess");

				int nSumReadByte = 0;
				int nReadByte = 0;
				int nTotalFileSize = 0;

				System.IO.FileStream fStream = new FileStream( m_strFileNameWithFullPath, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read );

				System.IO.FileInfo fInfo = new FileInfo( m_strFileNameWithFullPath );
				nTotalFileSize = (int)fInfo.Length;

				// Sending the length of file
				this.S_SendFileSizeInfo_STEP_02( nTotalFileSize );
				NotifySendingProgress( MREFINE_FS_MSG.RF_FS_SEND_PROGRESS, "", 0 );

				while( m_fsSendActived )
				{
					Array.Clear( m_fsStreambuffer, 0, m_fsStreambuffer.Length );
					nReadByte = fStream.Read( m_fsStreambuffer, 0, m_fsStreambuffer.Length );
					if( nReadByte != 0 )
					{
						this.S_SendFileStream_STEP_03( nReadByte, m_fsStreambuffer );
					}
					nSumReadByte = nSumReadByte + nReadByte;

					Thread.Sleep(10);

					NotifySendingProgress( MREFINE_FS_MSG.RF_FS_SEND_PROGRESS, nSumReadByte.ToString() + "/" + nTotalFileSize.ToString(), nTotalFileSize > 0 ? (int)(((long)nSumReadByte*100) / nTotalFileSize) : 100 );
					
					// The length is read once before the loop, and the transfer ends only on an
					// exact match with it.
					if( nTotalFileSize == nSumReadByte )
					{
						break;
					}
				}

				fStream.Close();
				fStream = null;
				fInfo = null;
			}
			catch (SocketException e)
			{
				MSessionTrace( e.Message + " " + e.NativeErrorCode.ToString() );
			}
			catch( Exception e )
			{
				MSessionTrace( e.Message );
				m_fsSendActived = false;
			}

			m_fsSendActived = false;
		}

		/// <summary>
		/// A non-null chunk is appended to the temp file and progress is reported; for example,
		/// 4096 of 16384 bytes gives 25. A null chunk marks the end of the stream: the file is
		/// closed, completion is shown, and FILEREND: is sent back. A total of zero reports 100.
		/// </summary>
		public void RecvCommandMessageFileStream(Byte[] byteStream, int nStreamSize)
		{
			// When Byte[] is' not null
			if( byteStream != null )
			{
				int nPercent = 0;

				m_nReceivedSizeSum = m_nReceivedSizeSum+nStreamSize;
				nPercent = m_nTotalFileSizeToRev > 0 ? (int)(((long)m_nReceivedSizeSum*100)/m_nTotalFileSizeToRev) : 100;

				// Make File							
				this.R_MakeFileAddStream_02( byteStream, nStreamSize );
					
				// Update Status
				this.NotifyReceivingProgress( MREFINE_FS_MSG.RF_FS_RECEIVE_PROGRESS,
					m_nReceivedSizeSum.ToString() + "/" + m_nTotalFileSizeToRev.ToString(),
					nPercent );
			}
				// When Byte[] is null
			else
			{
				// Complete receiving file
				this.R_MakeFileComplete_03();
					
				// Change Msg
				this.NotifyReceivingProgress( MREFINE_FS_MSG.RF_FS_RECEIVE_COMPLETED, "", 0 );
					
				// Complete		
				this.R_ReceivedFileComplete_STEP_02();
			}
		}

		/// <summary>
		/// Takes the text before the first ':' as the command and ignores lines without a colon.
		/// Receiver mode acts on FILESEND and FILESTOP, sender mode on FILERECV, FILEREND and
		/// FILESTOP; all other commands are dropped.
		/// </summary>
		public void RecvCommandMessage(String strData)
		{
			String strCommand = "";
			int nIndex = strData.IndexOf(':');
			if( nIndex >= 0 )
			{
				strCommand = strData.Substring( 0, nIndex );
			}
			else
			{
				return;
			}

			// Receive Only
			switch(m_mfssm)
			{
				case MFSSESSION_MODE.RECEIVER_MODE:
					if( strCommand == "FILESEND" )
					{
						// FILESEND:1<FileName(FileSize)>
						int nFileNumber = System.Convert.ToInt32( strData.Substring(nIndex+1, 1) );

						// Only one file per offer is accepted. The count is the single character
						// after the colon, and a larger count is refused with FILESTOP.
						if( nFileNumber > 1 )
						{
							this.R_SendCancelCommand_STEP_ANY( false );
							MessageBox.Show( FormMain.multiLang.GetStringByID( "fs_number_should_be_one" ) );
							break;
						}
						// The name is the text between the first '*' and the first '<', and the
						// size is the text between '<' and '>'. So FILESEND:1*a.txt<2048>* gives
						// a.txt and 2048.
						int nSt = strData.IndexOf('*');
						int nEd = strData.IndexOf('<');
						String strFileName = strData.Substring( nSt+1, nEd-nSt-1 );
						nSt = strData.IndexOf('<');
						nEd = strData.IndexOf('>');
						int nFileSize = System.Convert.ToInt32( strData.Substring( nSt+1, nEd-nSt-1 ) );

						// Save useful info. for later sending
						m_strReceivedFileName = strFileName;
						m_nTotalFileSizeToRev = nFileSize;
						m_nReceivedSizeSum = 0;

						this.NotifyReceivingProgress( MREFINE_FS_MSG.RF_FS_RECEIVE_STARTED_WITH, strFileName, nFileSize );

						// avalable disk size checking
						if( m_msHandler.m_frmFileReceive.IsThereAvalableDiskSpace( nFileSize ) == false )
						{
							// Too little disk space triggers an automatic cancel, shown as
							// CancelByMemory.
							this.R_SendCancelCommand_STEP_ANY( true );
							break;
						}

						try
						{
							// Making File								
							this.R_MakeFilePrepare_01();
						}
						catch( Exception )
						{
							// The temp file could not be created, for example because the receive
							// folder is missing; cancel and tell the user.
							this.R_SendCancelCommand_STEP_ANY( false );
							MessageBox.Show( FormMain.multiLang.GetStringByID( "fs_path_is_not_existed" ) );
							break;
						}
						
						// Receive File					
						this.R_SendFileListCommandAnswer_STEP_01();
					}
					else if( strCommand == "FILESTOP" )
					{
						// The status is updated first, then the temp stream is closed.
						this.NotifyReceivingProgress( MREFINE_FS_MSG.FS_FS_RECEIVE_CANCELED_BY_OTHER, "", 0 );
						this.R_MakeFileCancel_ANY();
					}
					break;

				case MFSSESSION_MODE.SENDER_MODE:
					if( strCommand == "FILERECV" )
					{
						int nFileCount = -1;
						// The character after the colon is passed as nValue, which
						// NotifySendingProgress does not read for the start message.
						nFileCount = System.Convert.ToInt32( strData.Substring(nIndex+1, 1) );

						this.NotifySendingProgress( MREFINE_FS_MSG.RF_FS_SEND_STARTED, "", nFileCount );
						this.FileSendThreadStart( true );
					}
					else if( strCommand == "FILEREND" )
					{
						this.NotifySendingProgress( MREFINE_FS_MSG.RF_FS_SEND_COMPLETED, "", 0 );
					}
					else if( strCommand == "FILESTOP" )
					{
						this.NotifySendingProgress( MREFINE_FS_MSG.FS_FS_SEND_CANCELED_BY_OTHER, "", 0 );
						// NotifySendingProgress has already cleared the flag for this message, so
						// this stop returns early.
						this.FileSendThreadStart( false );
					}
					break;
			}
		}

		/// <summary>
		/// The mode is set before listening so that the first event is routed to the receiver
		/// branch; the method always returns 0.
		/// </summary>
		public int OpenAsReceiver( int nMyPortNum )
		{
			m_mfssm = MFSSESSION_MODE.RECEIVER_MODE;
			this.OpenAsServer( nMyPortNum, m_rmh );
			return 0;
		}

		/// <summary>
		/// Stores the path that S_SendFileListCommand_STEP_01 and the worker read, then connects;
		/// the MS_CONNECT event handled below starts the exchange.
		/// </summary>
		public int OpenAsSender(
			int nMyPortNum, 
			String strPeerIPAddr, 
			int nPeerPortNum,
			String strFileNameWithFullPath)
		{
			m_mfssm = MFSSESSION_MODE.SENDER_MODE;
			m_strFileNameWithFullPath = strFileNameWithFullPath;
			this.OpenAsClient( nMyPortNum, strPeerIPAddr, nPeerPortNum, m_rmh );
			return 0;
		}

		/// <summary>
		/// The receiver turns text lines and byte streams into protocol steps. On a disconnect
		/// before the receive form shows completion, it marks the transfer as cancelled by the peer
		/// and closes the temp file. The sender sends its FILESEND offer on connect and reacts only
		/// to text lines; stream events are not dispatched in sender mode.
		/// </summary>
		public void MFileSendSessionEvent( MSESSION_EVENT mse, String strMsg, Byte[] byteStream, int nStreamSize )
		{
			MSessionTrace(">> MFileSendSessionEvent");

			switch(this.m_mfssm)
			{
				case MFSSESSION_MODE.RECEIVER_MODE:
					switch(mse)
					{
						case MSESSION_EVENT.MS_CONNECT:
							MSessionTrace("== CONNECT");
							break;

						case MSESSION_EVENT.MS_DISCONNECT:
							MSessionTrace("== DISCONNECT");
							if( !m_msHandler.m_frmFileReceive.m_bCompleteStatus )
							{
								m_msHandler.FR_UpdateFRStatus( "CancelByPeer" );
								this.R_MakeFileCancel_ANY();
							}
							break;

						case MSESSION_EVENT.MS_READ_STRING:
							MSessionTrace("== READ STRING");
							RecvCommandMessage( strMsg );
							break;

						case MSESSION_EVENT.MS_READ_BINSTR:
							MSessionTrace("== READ BINARY STRING");
							break;

						case MSESSION_EVENT.MS_READ_STREAM:
							MSessionTrace("== READ STREAM");
							RecvCommandMessageFileStream( byteStream, nStreamSize );
							break;

						case MSESSION_EVENT.MS_ERROR_TRY_CONNECT:
							MSessionTrace("== FAILED TO CONNECT");
							break;
					}
					break;

				case MFSSESSION_MODE.SENDER_MODE:
					switch(mse)
					{
						case MSESSION_EVENT.MS_CONNECT:
							MSessionTrace("== CONNECT");
							this.S_SendFileListCommand_STEP_01();
							break;

						case MSESSION_EVENT.MS_DISCONNECT:
							MSessionTrace("== DISCONNECT");
							break;

						case MSESSION_EVENT.MS_READ_STRING:
							MSessionTrace("== READ STRING");
							RecvCommandMessage( strMsg );
							break;

						case MSESSION_EVENT.MS_READ_BINSTR:
							MSessionTrace("== READ BINARY STRING");
							break;

						case MSESSION_EVENT.MS_ERROR_TRY_CONNECT:
							MSessionTrace("== FAILED TO CONNECT");
							break;
					}
					break;
			}
		}
	}
}
