/*
 * Carries one instant-message conversation over an MSession connection in one of three modes:
 * invitee (listening), invitor (connecting to a peer), or ad hoc client (connecting to a server
 * with m_bP2PChat off). Base-session events arrive in MIMSessionEvent, and binary-string reads go
 * to RecvCommandMessage. That method classifies each message by a prefix at position 0 or a
 * keyword at position 9, then forwards it to the shared MSessionHandler tagged with
 * m_iImFormIndex. The mode decides which side sends its profile first and whether COMMAND:SHOW
 * follows.
 */
using System;
using System.Net.Sockets;

namespace WelroRio
{
	/// <summary>
	/// MIMSession에 대한 요약 설명입니다.
	/// </summary>
	///
	//============================================================//
	// MIMSESSION_MODE
	//============================================================//
	//	0 : MIMSESSION_MODE		m_mimsm
	//
	// - Desc.
	// : Instant message session mode
	//============================================================//
	//============================================================//

	public class MIMSession : MSession
	{
		/* Variables */
		public MIMSESSION_MODE m_mimsm;
		private RcvMessageHandler m_rmh;
		private MSessionHandler m_msHandler;

		/// <summary>
		/// Identifies this conversation's form in every handler call, so the owner must set it
		/// before messages arrive.
		/// </summary>
		public int m_iImFormIndex;
		public bool m_bShouldIgnore = false;

		public MIMSession( MSessionHandler msHandler )
		{
			m_rmh = new RcvMessageHandler( MIMSessionEvent );
			m_msHandler = msHandler;
			// Set Default IP Address
			this.SetMyIPAddr("");
		}

		public MIMSession( MSessionHandler msHandler, String strMyIPAddr )
		{
			m_rmh = new RcvMessageHandler( MIMSessionEvent );
			m_msHandler = msHandler;
			// Set Default IP Address
			this.SetMyIPAddr( strMyIPAddr );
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

		public int OpenAsInvitee( int nMyPortNum )
		{
			m_mimsm = MIMSESSION_MODE.INVITEE_MODE;

			this.OpenAsServer( nMyPortNum, m_rmh );
			return 0;
		}

		public int OpenAsInvitor( int nMyPortNum, String strPeerIPAddr, int nPeerPortNum )
		{
			m_mimsm = MIMSESSION_MODE.INVITOR_MODE;

			this.OpenAsClient( nMyPortNum, strPeerIPAddr, nPeerPortNum, m_rmh );
			return 0;
		}

		/// <summary>
		/// Connects to a server instead of a peer, passes 0 as its own port, and turns m_bP2PChat
		/// off.
		/// </summary>
		public int OpenAsAdhocClient( String strServerIP, int nServerPort )
		{
			m_mimsm = MIMSESSION_MODE.ADHOC_CLIENT_MODE;

			m_bP2PChat = false;
			this.OpenAsClient( 0, strServerIP, nServerPort, m_rmh );
			return 0;
		}

		/// <summary>
		/// The order of checks matters. The prefixes BYE, KEY and CLOSE: are tested at index 0
		/// before the keywords at index 9, which follow an 8-character member ID and one more
		/// character. Anything that matches nothing is shown as chat text.
		/// </summary>
		public void RecvCommandMessage( String strData )
		{
			if( strData.IndexOf("BYE") == 0 )
			{
				MSessionTrace(">> BYE");
				// The 8 characters after BYE are the member ID of the peer who left.
				String strMemID = strData.Substring( 3, 8 );
				m_msHandler.IM_OnePeerHasLeft( m_iImFormIndex, strMemID );
			}
			else if( strData.IndexOf("KEY") == 0 )
			{
				MSessionTrace(">> KEY");
				// The 4 characters after KEY go through CCommonFunctionsLib.BinToHexString and are
				// passed on as a profile with a trailing ':'.
				String strRawKey = strData.Substring(3, 4);
				String strAsciiKey = CCommonFunctionsLib.BinToHexString(strRawKey, 4);
				m_msHandler.IM_PeerProfileRev( m_iImFormIndex, strAsciiKey + ":" );
			}
			// When received a peer status is CLOSE
			else if( strData.IndexOf("CLOSE:") == 0 )
			{
				MSessionTrace(">> CLOSE");
			}
			// When received COMMAND:
			else if( strData.IndexOf("COMMAND:") == 9 )
			{
				MSessionTrace(">> COMMAND");
				m_msHandler.IM_CommandProcessing( m_iImFormIndex, strData );
			}
			// When received RECONNECT:
			else if( strData.IndexOf("RECONNECT:") == 9 )
			{
				MSessionTrace(">> RECONNECT");

				if( m_mimsm == MIMSESSION_MODE.INVITEE_MODE )
				{
					// Only the invitee acts on this. Splitting on ')' gives three parts: ID with
					// IP, port, and room key. Each value is the rest of its part after IP(, PORT(
					// or ROOMKEY(, so a port part ending in PORT(5000 yields 5000.
					String[] strValue = strData.Split(')');
					String strMemID = strValue[0].Substring(0, 8).ToUpper();

					String strStartMark = "";
					int iStIndex = 0;
					int iEdIndex = 0;
					strStartMark = "IP(";
					iStIndex = strValue[0].IndexOf( strStartMark );
					iEdIndex = strValue[0].Length - (iStIndex+strStartMark.Length);
					String strPeerIPAddr = strValue[0].Substring( iStIndex+strStartMark.Length, iEdIndex );

					strStartMark = "PORT(";
					iStIndex = strValue[1].IndexOf( strStartMark );
					iEdIndex = strValue[1].Length - (iStIndex+strStartMark.Length);
					String strPortNum = strValue[1].Substring( iStIndex+strStartMark.Length, iEdIndex );
					strStartMark = "ROOMKEY(";
					iStIndex = strValue[2].IndexOf( strStartMark );
					iEdIndex = strValue[2].Length - (iStIndex+strStartMark.Length);
					String strRoomKey = strValue[2].Substring( iStIndex+strStartMark.Length, iEdIndex );
					m_msHandler.IMR_PrepareToJoinToAdhocFromP2P(
						m_iImFormIndex,
						strMemID,
						strPeerIPAddr, 
						Int32.Parse(strPortNum),
						strRoomKey
						);
				}
			}
				// When received a peer profile
			else if( strData.IndexOf("MYPROFILE:") == 9 )
			{
				MSessionTrace(">> MYPROFILE");

				// The invitor answers with its own profile, records the peer's, and sends
				// COMMAND:SHOW. The ad hoc client answers without SHOW. The invitee only records
				// the profile, because it sent its own on connect.
				switch(m_mimsm)
				{
					case MIMSESSION_MODE.INVITEE_MODE:
						// 내가 받은 Profile에 Invitor 를 처리하기 위해서 입력함.
						m_msHandler.IM_PeerProfileRev( m_iImFormIndex, strData );
						break;

					case MIMSESSION_MODE.INVITOR_MODE:
						m_msHandler.IM_MyProfileSend( m_iImFormIndex, this.m_mimsm );
						m_msHandler.IM_PeerProfileRev( m_iImFormIndex, strData );
						m_msHandler.IM_SendCommandMsg( m_iImFormIndex, "COMMAND:SHOW" );
						break;

					case MIMSESSION_MODE.ADHOC_CLIENT_MODE:
						m_msHandler.IM_MyProfileSend( m_iImFormIndex, this.m_mimsm );
						m_msHandler.IM_PeerProfileRev( m_iImFormIndex, strData );
						break;
				}
			}
				// None command message
			else
			{
				m_msHandler.IM_ReceivedIMMsg( m_iImFormIndex, strData );

				// Only invitees follow each chat message with COMMAND:SHOW.
				switch(m_mimsm)
				{
					case MIMSESSION_MODE.INVITEE_MODE:
						m_msHandler.IM_SendCommandMsg( m_iImFormIndex, "COMMAND:SHOW" );
						break;

					case MIMSESSION_MODE.INVITOR_MODE:
						break;

					case MIMSESSION_MODE.ADHOC_CLIENT_MODE:
						break;
				}
			}
		}

		/// <summary>
		/// Only MS_READ_BINSTR reaches RecvCommandMessage; plain string reads are traced and
		/// dropped. On connect, the invitee and the ad hoc client send their profile first, while
		/// the invitor waits for the peer's.
		/// </summary>
		public void MIMSessionEvent( MSESSION_EVENT mse, String strMsg, Byte[] byteStream, int nStreamSize )
		{
			MSessionTrace(">> MIMSessionEvent");

			switch(mse)
			{
				case MSESSION_EVENT.MS_CONNECT:
					MSessionTrace("== CONNECT");
					if( m_mimsm == MIMSESSION_MODE.INVITEE_MODE )
						m_msHandler.IM_MyProfileSend( m_iImFormIndex, m_mimsm );
					if( m_mimsm == MIMSESSION_MODE.ADHOC_CLIENT_MODE )
						m_msHandler.IM_MyProfileSend( m_iImFormIndex, m_mimsm );
					break;

				case MSESSION_EVENT.MS_DISCONNECT:
					MSessionTrace("== DISCONNECT");
					m_msHandler.IM_SessionDisconnected( m_iImFormIndex, this );
					break;

				case MSESSION_EVENT.MS_READ_STRING:
					MSessionTrace("== READ STRING");
					break;

				case MSESSION_EVENT.MS_READ_BINSTR:
					MSessionTrace("== READ BINARY STRING");
					RecvCommandMessage( strMsg );
					break;

				case MSESSION_EVENT.MS_ERROR_TRY_CONNECT:
					MSessionTrace("== FAILED TO CONNECT");
					break;
			}
		}
	}
}
