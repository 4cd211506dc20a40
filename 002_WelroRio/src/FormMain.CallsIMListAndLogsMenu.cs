/*
 * Runs on the main form's UI thread to handle phone-system callbacks and menu actions: LCD and
 * conference updates, group-call status, scheduled dialing, placing and transferring calls, the IM
 * session list and the call/message log grid. Public callbacks that can arrive on other threads
 * first call themselves again through Invoke, so every control and DataTable update happens on the
 * form's thread. Every outgoing number goes through MakeDialingString, which uses the shared
 * stDialRule settings to build the string that ucsmCallHandler dials. IM rows keep per-row string
 * arrays that UpdateIMList, DeleteIMList, the blink timer and the row buttons read and rewrite.
 * After each delete or search, the log grid is refilled from the logs table in userconfig.sdf.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Resco.Controls.AdvancedTree;
using Resco.Controls.AdvancedList;
using Resco.Controls.AdvancedComboBox;
using Microsoft.WindowsCE.Forms;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.Common;
using WelroRio.datastore.userconfigDataSetTableAdapters;
using WelroRio.Properties;
using zLib;
using Resco.Controls.CommonControls;

namespace WelroRio
{
    public partial class FormMain : Form
    {                

        /// <summary>
        /// Moves to the UI thread. Then, only while CallMode is 6, it clears the digit text and
        /// refreshes imgBtnDigitDisplay, so that its Paint handler redraws both LCD lines from
        /// ucsmCallHandler.
        /// </summary>
        public void RcvPhoneLCD()
        {
            // InvokeRequired is true when the call comes from a non-UI thread. The method then
            // runs itself again on the form's thread, and the early return keeps the first pass
            // from touching any controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnRcvPhoneLCD(RcvPhoneLCD), new object[] { });
                return;
            }
            if (CallMode == 6)
            {
                ClearDigitsText();            
                imgBtnDigitDisplay.Refresh();
            }
        }

        /// <summary>
        /// Passes a conference-room entry to frmConfRoom when that form exists. When it is null,
        /// the information is dropped, not queued.
        /// </summary>
        public void RcvConfRoomInfo(string strRoomNo, string strRoomCreator, UInt32 uiConfRoomStatus, UInt32 uiConfMemberCount)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnRcvConfRoomInfo(RcvConfRoomInfo), new object[] { strRoomNo, strRoomCreator, uiConfRoomStatus, uiConfMemberCount });
                return;
            }

            if (frmConfRoom != null)
            {
                frmConfRoom.AddConfRoom(strRoomNo, strRoomCreator, uiConfRoomStatus, uiConfMemberCount);
            }

        }
        /// <summary>
        /// Sets the groupcallcallstatusstring column of dtGroupCallList from a device status. An
        /// iConfIndex of -1 or 255 applies to the whole conference and 0 is ignored. Values from 1
        /// to Rows.Count are one-based row numbers, so iConfIndex 3 updates Rows[2]; larger indexes
        /// change nothing.
        /// </summary>
        public void RcvGroupCallInfo(int iConfIndex, int iType, int iDevStatus, int iCallStatus, string strTelNumber)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnRcvGroupCallInfo(RcvGroupCallInfo), new object[] { iConfIndex, iType, iDevStatus, iCallStatus, strTelNumber });
                return;
            }

            // For conference-wide events, only the two end/cancel statuses do anything. They mark
            // every row whose added column is 1 as Disconnected; rows not added keep their text,
            // and all other statuses are ignored.
            if (iConfIndex == -1 || iConfIndex == 255)
            {
                switch ((GROUPCALL_STATUS)iDevStatus)
                {
                    case GROUPCALL_STATUS.COMMON_VP_RES_CONFEND_13:
                        {
                            for (int i = 0; i < dtGroupCallList.Rows.Count; i++)
                            {
                                DataRow r = dtGroupCallList.Rows[i];
                                // added is unboxed straight to int, so the column must hold int
                                // values for this cast to succeed.
                                if ((int)r["added"] == 1)
                                {
                                    r["groupcallcallstatusstring"] = "Disconnected";
                                }
                            }
                            break;
                        }
                    case GROUPCALL_STATUS.COMMON_VP_RES_CONFGROUP_CANCEL_28:
                        {
                            for (int i = 0; i < dtGroupCallList.Rows.Count; i++)
                            {
                                DataRow r = dtGroupCallList.Rows[i];
                                if ((int)r["added"] == 1)
                                {
                                    r["groupcallcallstatusstring"] = "Disconnected";
                                }
                            }
                            break;
                        }
                }
            }
            else if (iConfIndex == 0)
            {
                return;
            }
            else if (iConfIndex <= dtGroupCallList.Rows.Count)
            {
                // Starts as Unknown, so a status the switch does not list still overwrites the row
                // with Unknown instead of leaving the old text.
                string strCallStatus = "Unknown";
                DataRow r = dtGroupCallList.Rows[iConfIndex - 1];
                // Two status codes map to each of Connected, Dialing and Busy, and seven map to
                // Disconnected.
                switch ((GROUPCALL_STATUS)iDevStatus)
                {
                    case GROUPCALL_STATUS.COMMON_VP_RES_ICMANSWER_06: //Connected
                    case GROUPCALL_STATUS.COMMON_VP_RES_COANSWER_10:
                        {
                            strCallStatus = "Connected";
                            break;
                        }
                    case GROUPCALL_STATUS.COMMON_VP_RES_ICMACK_04: //Dialing
                    case GROUPCALL_STATUS.COMMON_VP_RES_COACK_08:
                        {
                            strCallStatus = "Dialing";
                            break;
                        }
                    case GROUPCALL_STATUS.COMMON_VP_RES_ICMNACK_05://Busy
                    case GROUPCALL_STATUS.COMMON_VP_RES_CONACK_09:
                        {
                            strCallStatus = "Busy";
                            break;
                        }
                    case GROUPCALL_STATUS.COMMON_VP_RES_ICMREL_07://Disconnected
                    case GROUPCALL_STATUS.COMMON_VP_RES_COREL_11:
                    case GROUPCALL_STATUS.COMMON_VP_RES_INVALID_12:
                    case GROUPCALL_STATUS.COMMON_VP_RES_STN_OUT_OF_SERVICE_STATE_14:
                    case GROUPCALL_STATUS.COMMON_VP_RES_STN_IDLE_STATE_15:
                    case GROUPCALL_STATUS.COMMOM_VP_RES_CO_OUT_OF_SERVICE_STATE_23:
                    case GROUPCALL_STATUS.COMMOM_VP_RES_CO_IDLE_STATE_24:
                        {
                            strCallStatus = "Disconnected";
                            break;
                        }
                }
                r["groupcallcallstatusstring"] = strCallStatus;
            }

        }


        private void imgBtnDigitDisplay_Paint(object sender, PaintEventArgs e)
        {
            if (CallMode == 6)
            {
                LogFont lf = new LogFont();
                lf.PitchAndFamily = LogFontPitchAndFamily.Fixed;
                lf.Width = 12;
                lf.Height = 30;
                // The font size is lf.Height in pixels, so changing lf.Height resizes the LCD
                // text.
                System.Drawing.Font printFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, lf.Height, System.Drawing.GraphicsUnit.Pixel);
                System.Drawing.SolidBrush bruTextColor = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                float x = 10;
                float y = 10;
                float width = 472;
                float height = 82;
                System.Drawing.RectangleF drawRect = new System.Drawing.RectangleF(x, y, width, height);
                // Both lines are fetched fresh on every paint, so RcvPhoneLCD only has to trigger
                // Refresh for new LCD text to appear.
                string strDigit = ucsmCallHandler.GetLcdDisplayInfo(0) + Environment.NewLine + ucsmCallHandler.GetLcdDisplayInfo(1);
                e.Graphics.DrawString(strDigit, printFont, bruTextColor, drawRect);
            }
        }

        /// <summary>
        /// On each tick, looks in the scheduledial table for an entry due in the current minute and
        /// dials it after a confirmation popup.
        /// </summary>
        private void timerScheduledDial_Tick(object sender, EventArgs e)
        {
            // The timer stays stopped for the whole check and restarts at the end. This keeps a
            // tick from re-entering while the modal popup below waits, which can last up to its
            // 30-second closing timer.
            timerScheduledDial.Enabled = false;
            // Runs only when the handler exists, reports that a call can be made, and
            // MyPhoneStatus is not 0, 3, 4 or 5. Otherwise the table is not read on this tick.
            if (welroRioHandler != null && welroRioHandler.IsPossibleMakeCall && welroRioHandler.MyPhoneStatus != 5 && welroRioHandler.MyPhoneStatus != 4 && welroRioHandler.MyPhoneStatus != 3 && welroRioHandler.MyPhoneStatus != 0)
            {
                DebugTrace("Need to check any scheduled dial.");
                // A new data set and adapter are built on every tick and disposed after the loop,
                // so changes to scheduled dials are picked up on the next tick.
                dsScheduleDial2 = new WelroRio.datastore.userconfigDataSet();
                adptScheduleDial2 = new scheduledialTableAdapter();
                // Fill loads every scheduledial row; the check for a due entry happens in memory.
                adptScheduleDial2.Fill(dsScheduleDial2.scheduledial);
                if (dsScheduleDial2.scheduledial.Count > 0)
                {
                    DebugTrace("Scheduled Dial : " + dsScheduleDial2.scheduledial.Count);
                    foreach (DataRow r in dsScheduleDial2.scheduledial.Rows)
                    {
                        // schedule_date and schedule_time are joined with a space and parsed with
                        // the current culture. Text that does not parse makes DateTime.Parse
                        // throw.
                        DateTime scheDial = DateTime.Parse(((r["schedule_date"]).ToString()) + " " + r["schedule_time"]);
                        DateTime nowDial = DateTime.Now;
                        // Matching is to the minute, so an entry for 14:05 matches any tick from
                        // 14:05:00 to 14:05:59.
                        if (scheDial.Year == nowDial.Year && scheDial.Month == nowDial.Month && scheDial.Date == nowDial.Date && scheDial.Hour == nowDial.Hour && scheDial.Minute == nowDial.Minute)
                        {
                            DebugTrace("Dial - " + scheDial.ToShortDateString() + " " + scheDial.ToShortTimeString());
                            // Any earlier small popup is disposed first, so only one frmPopupSmall
                            // instance exists.
                            if (frmPopupSmall != null)
                            {
                                frmPopupSmall.Dispose();
                                frmPopupSmall = null;
                            }
                            frmPopupSmall = new FormPopupSmall();
                            frmPopupSmall.IconType = ICON_TYPE.ICONTYPE_QUESTION;
                            frmPopupSmall.TitleText = "Scheduled Dial";
                            frmPopupSmall.BodyText = "Dial to " + ((r["schedule_name"]).ToString()) + "(" + ((r["dialnumber"]).ToString()) + ")";
                            frmPopupSmall.ClosingTimerInterval = 30000;
                            frmPopupSmall.EnableClosingTimer = true;
                            // Only an OK result dials; any other dialog result skips the call.
                            if (frmPopupSmall.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                FuncMakeCall((r["dialnumber"]).ToString());
                            }
                            // At most one due entry is handled per tick, whether or not it was
                            // dialed.
                            break;

                        }
                    }
                }
                dsScheduleDial2.scheduledial.Dispose();
                dsScheduleDial2.Dispose();
                adptScheduleDial2.Dispose();

            }
            timerScheduledDial.Enabled = true;
        }

        #region "FuncMakeCall"
        /// <summary>
        /// Moves to the UI thread and converts the number with the default MakeDialingString
        /// overload, which adds the CO and PBX access codes as the rules allow. It then asks
        /// ucsmCallHandler to place the call.
        /// </summary>
        public void FuncMakeCall(string strDialNumber)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnFuncMakeCall(FuncMakeCall), new object[] { strDialNumber });
                return;
            }
            string strDialingString = MakeDialingString(strDialNumber);
            ucsmCallHandler.OnMakeCall(strDialingString);
        }
        #endregion


        #region "Transfer"
        /// <summary>
        /// Converts the number the same way as FuncMakeCall, but passes the result to
        /// ucsmCallHandler.OnTransferCall.
        /// </summary>
        public void FuncTransferCall(string strDialNumber)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnFuncTransferCall(FuncTransferCall), new object[] { strDialNumber });
                return;
            }
            string strDialingString = MakeDialingString(strDialNumber);
            ucsmCallHandler.OnTransferCall(strDialingString);
        }
        #endregion

        #region "Miscellaneous"
        /// <summary>
        /// Default overload: no CO line, access codes in use, and the LDAP flag set to false.
        /// </summary>
        public string MakeDialingString(string strNumber)
        {
            return MakeDialingString(strNumber, "", true, false);
        }

        /// <summary>
        /// Builds the string that is actually dialed, using the stDialRule settings. A non-empty
        /// strCoLine returns the CO access code plus the number at once. A number that FilterDigits
        /// leaves unchanged goes through the non-standard CO call rules. Any other number is split
        /// into country or area code plus subscriber part, then rebuilt with the access,
        /// international and long-distance codes.
        /// </summary>
        public string MakeDialingString(string strNumber, string strCoLine, bool bUseCoAccessCode, bool bNumberFromLDAP)
        {
            string strDialingNumber = "";

            string strCountryCode = "";
            string strAreaCode = "";
            string strDid = "";

            // The rule values are copied into locals, so blanking them below affects only this
            // call.
            string strCOAcsCode = stDialRule.strCOAcsCode;
            string strPBXCode = stDialRule.strPBXCode;
            string strAreaCodeFromRule = stDialRule.strAreaCode;
            string strCountryCodeFromRule = stDialRule.strCountryCode;
            string strIntnlCode = stDialRule.strIntnlCode;
            string strLongDistCode = stDialRule.strLongDistCode;
            bool bEnbDialSameArea = false;
            if (stDialRule.iEnbDialSameArea == 1)
            {
                bEnbDialSameArea = true;
            }

            strNumber = strNumber.Trim();
            // When bUseCoAccessCode is false, both access codes become empty, and every later
            // concatenation of them adds nothing.
            if (bUseCoAccessCode == false)
            {
                strCOAcsCode = "";
                strPBXCode = "";
            }

            if (strCoLine != "")
            {
                strDialingNumber = strCOAcsCode + "" + strNumber;
                return strDialingNumber;
            }
            else
            {
                // Numbers that FilterDigits returns unchanged skip all splitting; their result
                // depends only on the non-standard call rules.
                if (CCommonFunctionsLib.FilterDigits(strNumber) == strNumber)
                {
                    bool bEnbNonstdCall = false;
                    if (stDialRule.iEnbNonstdCoCall == 1)
                    {
                        bEnbNonstdCall = true;
                    }

                    bool bEnbPxDgt = false;
                    if (stDialRule.iEnbCoCallWithPrfxDgt == 1)
                    {
                        bEnbPxDgt = true;
                    }

                    bool bEnbFollNumOfDgt = false;
                    if (stDialRule.iEnbFollowNumOfDgt == 1)
                    {
                        bEnbFollNumOfDgt = true;
                    }

                    // With non-standard CO calls enabled, the codes are added on a prefix match or
                    // when the digit-count rule holds. If neither applies, strDialingNumber is
                    // still empty and the empty string is returned. With the option disabled, the
                    // number is returned as typed.
                    if (bEnbNonstdCall == true)
                    {
                        if (bEnbPxDgt == true)
                        {
                            // Tries strPrefix1 to strPrefix3 in order and returns on the first
                            // non-empty prefix that starts the number. For example, prefixes 9,
                            // empty and 00 with number 9012, CO code 0 and no PBX code give 09012.
                            string strPx = "";
                            int iPx = 3;
                            for (int ij = 0; ij < iPx; ij++)
                            {
                                switch (ij)
                                {
                                    case 0:
                                        strPx = stDialRule.strPrefix1;
                                        break;;
                                    case 1:
                                        strPx = stDialRule.strPrefix2;
                                        break;;
                                    case 2:
                                        strPx = stDialRule.strPrefix3;
                                        break;;
                                    default:
                                        strPx = string.Empty;
                                        break;;
                                }
                                // The length check keeps Substring from throwing when the number
                                // is shorter than the prefix.
                                if (strPx != "" && strNumber.Length >= strPx.Length && strPx == strNumber.Substring(0, strPx.Length))
                                {
                                    strDialingNumber = strCOAcsCode + strPBXCode + strNumber;
                                    return strDialingNumber;
                                }
                            }
                        }

                        // The digit count is a minimum. With iNumOfDgts 7, a 7- or 10-digit number
                        // gets the codes and a 6-digit one does not; with 0, every number
                        // qualifies.
                        int iNumOfDgts = stDialRule.iNumOfDgts;
                        if (bEnbFollNumOfDgt == true && strNumber.Length >= iNumOfDgts)
                        {
                            strDialingNumber = strCOAcsCode + strPBXCode + strNumber;
                        }
                    }
                    else
                    {
                        strDialingNumber = strNumber;
                    }
                    return strDialingNumber;
                }
                else
                {
                    // International form: the leading + is removed, and the rest is split on
                    // hyphens, parentheses and spaces with empty pieces dropped. Three or more
                    // pieces give country, area and subscriber number; fewer give country and
                    // subscriber only. For example, +82 (2) 123-4567 gives country 82, area 2 and
                    // number 1234567.
                    if (strNumber.StartsWith("+")) // strNumber == "+", +123 45-6-7890(+123 is D or A or ext?, 6 is area code, 45-6-7890 is NSN )
                    {
                        strNumber = strNumber.Remove(0, 1);
                        string[] strNInfo = strNumber.Split(new char[] { '-', '(', ')', ' ' });
                        // Two passes: the first counts empty pieces so strNewNInfo can be sized
                        // exactly, and the second copies the non-empty pieces in order.
                        int iNullCount = 0;
                        int ij;
                        for (ij = 0; ij < strNInfo.Length; ij++)
                        {
                            if (strNInfo[ij] == "")
                            {
                                iNullCount++;
                            }
                        }
                        int iCnt = 0;
                        string[] strNewNInfo = new string[strNInfo.Length - iNullCount];
                        for (ij = 0; ij < strNInfo.Length; ij++)
                        {
                            if (strNInfo[ij] != "")
                            {
                                strNewNInfo[iCnt++] = strNInfo[ij];
                            }
                        }
                        int iNSNStart = 0;
                        if (strNewNInfo.Length > 2)
                        {
                            strCountryCode = strNewNInfo[0];
                            strAreaCode = strNewNInfo[1];
                            iNSNStart = 2;
                        }
                        else
                        {
                            // With exactly two pieces, +82 1234567 gives country 82, no area code
                            // and number 1234567. With no pieces, both codes are empty.
                            strCountryCode = strNewNInfo.Length > 0 ? strNewNInfo[0] : "";
                            strAreaCode = "";
                            iNSNStart = 1;
                        }
                        strNumber = "";
                        for (ij = iNSNStart; ij < strNewNInfo.Length; ij++)
                        {
                            strNumber += strNewNInfo[ij];
                        }
                    }
                    else // strNumber == "123 45-6-7890" ( area code, A or ext/company code, NSN )
                    {
                        // Local form: the first non-empty piece is always taken as the area code
                        // and the rest is joined as the number. So 031 555-1234 gives area 031 and
                        // number 5551234.
                        string[] strNInfo = strNumber.Split(new char[] { '-', '(', ')', ' ' });
                        int iNullCount = 0;
                        int ij;
                        for (ij = 0; ij < strNInfo.Length; ij++)
                        {
                            if (strNInfo[ij] == "")
                            {
                                iNullCount++;
                            }
                        }
                        int iCnt = 0;
                        string[] strNewNInfo = new string[strNInfo.Length - iNullCount];
                        for (ij = 0; ij < strNInfo.Length; ij++)
                        {
                            if (strNInfo[ij] != "")
                            {
                                strNewNInfo[iCnt++] = strNInfo[ij];
                            }
                        }

                        int iNSNStart = 0;
                        strCountryCode = "";
                        strAreaCode = strNewNInfo.Length > 0 ? strNewNInfo[0] : "";
                        iNSNStart = 1;
                        strNumber = "";
                        for (ij = iNSNStart; ij < strNewNInfo.Length; ij++)
                        {
                            strNumber += strNewNInfo[ij];
                        }
                    }
                }
                //CO Acc code + PBX Acc Code
                if (strCountryCode != "" || strAreaCode != "")
                {
                    // Both split paths set a non-empty country or area code unless no part is left
                    // after splitting, so a formatted number gets the CO and PBX codes here. Both codes are empty when
                    // bUseCoAccessCode is false.
                    strDialingNumber = strDialingNumber + strCOAcsCode + strPBXCode;
                }

                /*
                ** Beyond National - Intl code is added.
                */
                if (strCountryCode != "" && strCountryCode != strCountryCodeFromRule)
                {
                    // The international code plus the country code are added only when the country
                    // differs from the configured one. A number in the home country adds neither.
                    strDialingNumber = strDialingNumber + strIntnlCode + strCountryCode;
                }

                /*
                ** Dialing another Exchange in National or current exchange area.
                */
                if (strAreaCode != "" && strAreaCode != strAreaCodeFromRule)
                {
                    // A different area code is preceded by the long-distance code when one is
                    // configured. For example, with rule area 02 and long-distance code 0, area
                    // 031 adds 0031.
                    if (strLongDistCode != "")
                    {
                        strDialingNumber = strDialingNumber + strLongDistCode + strAreaCode;
                    }
                    else
                    {
                        strDialingNumber = strDialingNumber + strAreaCode;
                    }
                }
                else if (bEnbDialSameArea == true)
                {
                    // Reached when the area code is empty or equals the rule's; the area code is
                    // dialed only if same-area dialing is enabled. With rule area 02 and the
                    // option off, 02 555-1234 dials just the access codes and 5551234.
                    strDialingNumber = strDialingNumber + strAreaCode;
                }
                else if (strCountryCode != "" && strCountryCode != strCountryCodeFromRule)
                {
                    // A foreign number whose area code is empty or matches the local one still
                    // gets its area code appended after the country code.
                    strDialingNumber = strDialingNumber + strAreaCode;
                }
            }

            // Only the split path reaches this line, because the CO-line and digit-only paths
            // return earlier. For +82 (2) 123-4567 with home country 82, home area 2, same-area
            // dialing off, CO code 9 and no PBX code, the result is 91234567.
            strDialingNumber += strNumber;
            return strDialingNumber;
        }
        #endregion

        #region RcvHangupCallResult
        /// <summary>
        /// After a successful hangup with a dial-override number pending, schedules that number to
        /// be dialed one second later. A failed hangup or a missing number does nothing.
        /// </summary>
        public void RcvHangupCallResult(bool bHangupCallResult, int iReason)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnRcvHangupCallResult(RcvHangupCallResult), new object[] { bHangupCallResult, iReason });
                return;
            }

            if (bHangupCallResult == true)
            {
                if (bDialOverride == true && strDialOverridePhoneNumber != string.Empty)
                {
                    // Any earlier override timer is disposed first, so at most one delayed dial is
                    // pending.
                    if (timerDialOverride != null)
                    {
                        timerDialOverride.Dispose();
                        timerDialOverride = null;
                    }
                    // A Windows Forms timer ticks on the UI thread, so the delayed FuncMakeCall
                    // runs without needing Invoke.
                    timerDialOverride = new System.Windows.Forms.Timer();
                    timerDialOverride.Interval = 1000;
                    timerDialOverride.Tick += new EventHandler(timerDialOverride_Tick);
                    timerDialOverride.Enabled = true;
                    // The flag is cleared at once, so a repeated hangup result cannot start a
                    // second timer. The number itself is kept for the tick.
                    bDialOverride = false;
                }
            }
        }


        /// <summary>
        /// Fires once: the number is dialed before it is cleared, and then the timer is disabled so
        /// it does not tick again.
        /// </summary>
        private void timerDialOverride_Tick(object sender, EventArgs e)
        {            
            FuncMakeCall(strDialOverridePhoneNumber);
            bDialOverride = false;
            strDialOverridePhoneNumber = string.Empty;
            timerDialOverride.Enabled = false;

        }
        #endregion

        #region "for IM list"
        /// <summary>
        /// Empties the rows of the IM list control only; it does not call ucsmSessionHandler.
        /// </summary>
        private void ClearIMListTab()
        {
            rescoAdvLstIMList.DataRows.Clear();
        }
        /// <summary>
        /// Each IM row holds five strings: [0] blink phase "0" or "-1", [1] display text, [2]
        /// received time, [3] blink flag ON or OFF, and [4] session index. A row with the same
        /// session index is updated in place and forced to ON, whatever bBlink says. Otherwise a
        /// new row is added, unless the list already holds MAX_IM_COUNT rows, in which case the
        /// message is not listed.
        /// </summary>
        public void UpdateIMList(string strSessionIndex, string strDisplayInfo, DateTime dtReceived, bool bBlink)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnUpdateIMList(UpdateIMList), new object[] { strSessionIndex, strDisplayInfo, dtReceived, bBlink });
                return;
            }
                        
            int iRCount = rescoAdvLstIMList.DataRows.Count;
            for (int ij = 0; ij < iRCount; ij++)//update same session
            {
                Row r = rescoAdvLstIMList.DataRows[ij];
                ICollection c = r.StringData;
                // GetData fills the array taken from StringData, and the casts assume it is a
                // string array with at least five slots.
                r.GetData((object[])c);
                if (((string[])c)[4] == strSessionIndex)
                {
                    ((string[])c)[1] = strDisplayInfo;
                    ((string[])c)[2] = dtReceived.ToString();
                    ((string[])c)[3] = "ON";
                    r.SetData(c);                   
                    return;
                }
            }

            if (iRCount >= MAX_IM_COUNT)//do not add if max count
            {
                return;
            }

            Row rr = new Row();
            if (bBlink == true)
            {
                rr.StringData = new string[] { "0", strDisplayInfo, dtReceived.ToString(), "ON", strSessionIndex };  //initial value
            }
            else
            {
                rr.StringData = new string[] { "0", strDisplayInfo, dtReceived.ToString(), "OFF", strSessionIndex };  //initial value
            }
            // New rows use template index 1 and start in phase 0.
            rr.SelectedTemplateIndex = 1;
            rescoAdvLstIMList.DataRows.Add(rr);
            return;
        }
        /// <summary>
        /// Removes the first row whose slot 4 equals the session index. If no row matches, nothing
        /// changes.
        /// </summary>
        public void DeleteIMList(string strSessionIndex)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnDeleteIMList(DeleteIMList), new object[] { strSessionIndex });
                return;
            }

            int iRCount = rescoAdvLstIMList.DataRows.Count;
            for (int ij = 0; ij < iRCount; ij++)
            {
                Row r = rescoAdvLstIMList.DataRows[ij];
                ICollection c = r.StringData;
                r.GetData((object[])c);
                if (((string[])c)[4] == strSessionIndex)
                {
                    rescoAdvLstIMList.DataRows[ij].Delete();
                    return;
                }
            }
        }

        #region "blink timer"
        /// <summary>
        /// On every ON row, toggles slot 0 between 0 and -1, giving one full blink cycle per two
        /// ticks. OFF rows go back to 0, so a row whose blinking has stopped does not stay in the
        /// -1 phase.
        /// </summary>
        private void timerBlink_Tick(object sender, EventArgs e)
        {
            foreach (Row r in rescoAdvLstIMList.DataRows)
            {
                ICollection c = r.StringData;
                r.GetData((object[])c);
                if (((string[])c)[3] == "ON")
                {
                    if (((string[])c)[0] == "0")
                    {
                        ((string[])c)[0] = "-1";                        
                    }
                    else
                    {
                        ((string[])c)[0] = "0";                        
                    }
                }
                else
                {
                    if (((string[])c)[0] == "-1")
                    {
                        ((string[])c)[0] = "0";                       
                    }
                }
                r.SetData(c);
            }
        }
        #endregion

        /// <summary>
        /// Handles the two button cells in both their normal and selected templates. Enter stops
        /// the row's blinking, selects the row and shows the IM window for the session in slot 4.
        /// Term ends that session, removes the row and moves the selection to a neighbouring row.
        /// </summary>
        private void rescoAdvLstIMList_ButtonClick(object sender, Resco.Controls.AdvancedList.CellEventArgs e)
        {
            switch (e.Cell.Name)
            {
                case ("CellIMListIMEnter"):
                case ("CellIMListIMEnterSelected"):
                    {
                        ICollection dataT = e.DataRow.StringData;
                        // Setting slot 3 to OFF lets the next blink tick reset slot 0 to 0, which
                        // ends the blink.
                        e.DataRow.GetData((object[])dataT);
                        ((string[])dataT)[3] = "OFF";
                        e.DataRow.SetData(dataT);
                        rescoAdvLstIMList.DataRows[e.RowIndex].Selected = true;
                        // Slot 4 must hold an integer that is a valid index into m_frmIM;
                        // int.Parse throws on anything else.
                        int iSess = int.Parse(((string[])dataT)[4]);
                        ucsmSessionHandler.m_frmIM[iSess].ShowIMWindow();
                        break;
                    }
                case ("CellIMListIMTerm"):
                case ("CellIMListIMTermSelected"):
                    {
                        ICollection dataT = e.DataRow.StringData;
                        e.DataRow.GetData((object[])dataT);
                        int iSess = int.Parse(((string[])dataT)[4]);
                        // The session is terminated before its row is deleted. The selection step
                        // below still uses e.RowIndex, the position of the deleted row.
                        ucsmSessionHandler.IM_TerminateIMSession(iSess);
                        rescoAdvLstIMList.DataRows[e.RowIndex].Delete();

                        // Keeps a selection after removal: the row that slid into the same index
                        // is chosen, or the previous row when the last one was removed. For
                        // example, removing index 2 of 3 rows selects index 1, and removing the
                        // only row selects nothing.
                        if (rescoAdvLstIMList.DataRows.Count > e.RowIndex)
                        {
                            rescoAdvLstIMList.DataRows[e.RowIndex].Selected = true;
                        }
                        else if (rescoAdvLstIMList.DataRows.Count == e.RowIndex && e.RowIndex != 0)
                        {
                            rescoAdvLstIMList.DataRows[e.RowIndex - 1].Selected = true;
                        }
                        break;
                    }

            }
        }

        /// <summary>
        /// Ends every IM session through ucsmSessionHandler.
        /// </summary>
        private void mnuItmIMListCloseAll_Click(object sender, EventArgs e)
        {
            ucsmSessionHandler.IM_ClearAllSession();
            return;
        }


        #endregion

        #region "IM List Link Options"
        /// <summary>
        /// Recreates the template selector each time, disposing any previous instance first. It
        /// then shows the selector modeless, with frmIMTemplateSel_Closed attached to its Closed
        /// event.
        /// </summary>
        private void mnuItmIMListEditTemplate_Click(object sender, EventArgs e)
        {
            if (frmIMTemplateSel != null)
            {
                frmIMTemplateSel.Dispose();
                frmIMTemplateSel = null;
            }
            frmIMTemplateSel = new FormIMTemplateSel(false);
            frmIMTemplateSel.Closed += new EventHandler(frmIMTemplateSel_Closed);
            frmIMTemplateSel.Show();

        }
        #endregion

        #region "for Logs List"
        /// <summary>
        /// Clears the grid rows and sets the filter back to DISPLAY_ALL without reading the
        /// database.
        /// </summary>
        private void ClearLogTab()
        {
            rescoGridLogs.Rows.Clear();
            logsCurrentDisplay = LOGS_DISPLAY_TYPE.DISPLAY_ALL;
        }

        #region "Logs List Link Options"
        /// <summary>
        /// Each view menu item stores its filter in logsCurrentDisplay before reloading, so the
        /// chosen view stays recorded after the grid is filled.
        /// </summary>
        private void mnuItmLogsViewCall_Click(object sender, EventArgs e)
        {
            logsCurrentDisplay = LOGS_DISPLAY_TYPE.DISPLAY_CALL;
            LoadLogsFromDB(logsCurrentDisplay);
        }

        private void mnuItmLogsViewIM_Click(object sender, EventArgs e)
        {
            logsCurrentDisplay = LOGS_DISPLAY_TYPE.DISPLAY_IM;
            LoadLogsFromDB(logsCurrentDisplay);
        }

        private void mnuItmLogsViewFileSend_Click(object sender, EventArgs e)
        {
            logsCurrentDisplay = LOGS_DISPLAY_TYPE.DISPLAY_FILESEND;
            LoadLogsFromDB(logsCurrentDisplay);
        }
        private void mnuItmLogsViewSMS_Click(object sender, EventArgs e)
        {
            logsCurrentDisplay = LOGS_DISPLAY_TYPE.DISPLAY_SMS;
            LoadLogsFromDB(logsCurrentDisplay);
        }
        private void mnuItmLogsViewNote_Click(object sender, EventArgs e)
        {
            logsCurrentDisplay = LOGS_DISPLAY_TYPE.DISPLAY_NOTE;
            LoadLogsFromDB(logsCurrentDisplay);
        }
        private void mnuItmLogsViewMissedCall_Click(object sender, EventArgs e)
        {
            logsCurrentDisplay = LOGS_DISPLAY_TYPE.DISPLAY_MISSEDCALL;
            LoadLogsFromDB(logsCurrentDisplay);
        }
        private void mnuItmLogsViewAll_Click(object sender, EventArgs e)
        {
            logsCurrentDisplay = LOGS_DISPLAY_TYPE.DISPLAY_ALL;
            LoadLogsFromDB(logsCurrentDisplay);
        }


        #endregion

        /// <summary>
        /// Maps a log type to an image index for the grid; for example, LOG_FSEND gives 11 and
        /// LOG_MISSED_CALL gives 5. LOG_IM and LOG_CHATROOM share index 4. The types listed with 0
        /// give the same result as the default for unlisted values.
        /// </summary>
        private int GetLogImageIndex(LOG_TYPE logType)
        {
            int iImageIndex = 0;
            switch (logType)
            {
                case LOG_TYPE.LOG_IC: //"Received Call"
                    iImageIndex = 1;
                    break;
                case LOG_TYPE.LOG_OG: //"Dialed Call"
                    iImageIndex = 2;
                    break;
                case LOG_TYPE.LOG_CONF://"conference" 
                    iImageIndex = 3;
                    break;
                case LOG_TYPE.LOG_IM://"messaging, IM standard" 
                    iImageIndex = 4;
                    break;
                case LOG_TYPE.LOG_SHARE://"sharing"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_FSEND://"file send"
                    iImageIndex = 11;
                    break;
                case LOG_TYPE.LOG_WEBPUSH://"push url"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_VIDEO://"video"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_CHATROOM://"IM chatting room"
                    iImageIndex = 4;
                    break;
                case LOG_TYPE.LOG_FRECEIVE://"file receive"
                    iImageIndex = 10;
                    break;
                case LOG_TYPE.LOG_SMSSEND://"sms send"
                    iImageIndex = 9;
                    break;
                case LOG_TYPE.LOG_SMSRECEIVE://"sms receive"
                    iImageIndex = 8;
                    break;
                case LOG_TYPE.LOG_NOTE_SEND://"SMS Email Send"
                    iImageIndex = 7;
                    break;
                case LOG_TYPE.LOG_NOTE_RCV://"SMS Email Receive"
                    iImageIndex = 6;
                    break;
                case LOG_TYPE.LOG_MISSED_CALL://"missed call history"
                    iImageIndex = 5;
                    break;
                case LOG_TYPE.LOG_ADMIN_MSG://"Admin Message"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_ICR://"ICR call"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_ICR_FAIL://"ICR Failed call"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_WHITE_BOARD://"ICR whiteboard"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_SHARE_DESK://"ICR share desktop"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_PRESENTATION://"ICR presentation"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_RMONITOR_RCV://"Remote monitoring rcv"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_RMONITOR_SEND://"Remote monitoring send"
                    iImageIndex = 0;
                    break;
                case LOG_TYPE.LOG_MEMO://"Secretary & Exec Memo"
                    iImageIndex = 0;
                    break;
                default:
                    iImageIndex = 0;
                    break;
            }
            return iImageIndex;
        }

        /// <summary>
        /// Deletes the selected log row by its history_key. It then refills the grid with the 50
        /// newest remaining rows, ordered by dateinf and then timeinf, both descending.
        /// </summary>
        private void mnuItmLogsDelete_Click(object sender, EventArgs e)
        {
            if (rescoGridLogs.Rows != null && rescoGridLogs.Rows.Count > 0)
            {
                // A RowIndex of -1 skips both the delete and the reload.
                int iSelCell = rescoGridLogs.SelectedCell.RowIndex;
                if (iSelCell != -1)
                {
                    // history_key must be an int in the bound data for this cast to succeed. The
                    // value is formatted straight into the DELETE text.
                    int iHistoryKey = (int)rescoGridLogs.Rows[iSelCell]["history_key"];

                    string strConnInfo = string.Format(@"Data Source={0}\datastore\userconfig.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True", strAppPath);
                    SqlCeConnection myConnection = new SqlCeConnection(strConnInfo);
                    myConnection.Open();
                    string strQuery = string.Format("DELETE FROM logs WHERE history_key={0}", iHistoryKey);
                    SqlCeCommand myCommand = new SqlCeCommand(strQuery, myConnection);
                    myCommand.ExecuteNonQuery();

                    // Opening the connection and running the DELETE happen outside the try block,
                    // so only failures while filling and binding are shown in a message box.
                    SqlCeDataAdapter myDataAdapter = new SqlCeDataAdapter("SELECT TOP (50) * FROM logs ORDER BY dateinf DESC, timeinf DESC", myConnection);
                    try
                    {
                        DataSet myDataSet = new DataSet();
                        myDataAdapter.Fill(myDataSet, "logs");
                        rescoGridLogs.Rows.Clear();
                        rescoGridLogs.DataSource = myDataSet.Tables[0].DefaultView;
                        rescoGridLogs.Update();
                        myDataSet.Dispose();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        myDataAdapter.Dispose();
                    }
                    myConnection.Close();
                }
            }
        }
        /// <summary>
        /// Runs only when the grid shows rows. Removes every row of the logs table, then does the
        /// same top-50 reload as a single delete, which leaves the grid bound to an empty view.
        /// </summary>
        private void mnuItmLogsDelAll_Click(object sender, EventArgs e)
        {
            if (rescoGridLogs.Rows != null && rescoGridLogs.Rows.Count > 0)
            {
                string strConnInfo = string.Format(@"Data Source={0}\datastore\userconfig.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True", strAppPath);
                SqlCeConnection myConnection = new SqlCeConnection(strConnInfo);
                myConnection.Open();
                string strQuery = string.Format("DELETE FROM logs");
                SqlCeCommand myCommand = new SqlCeCommand(strQuery, myConnection);
                myCommand.ExecuteNonQuery();
        
                SqlCeDataAdapter myDataAdapter = new SqlCeDataAdapter("SELECT TOP (50) * FROM logs ORDER BY dateinf DESC, timeinf DESC", myConnection);
                try
                {
                    DataSet myDataSet = new DataSet();
                    myDataAdapter.Fill(myDataSet, "logs");
                    rescoGridLogs.Rows.Clear();
                    rescoGridLogs.DataSource = myDataSet.Tables[0].DefaultView;
                    rescoGridLogs.Update();
                    myDataSet.Dispose();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                finally
                {
                    myDataAdapter.Dispose();
                }
                myConnection.Close();
            }
        }
        #endregion

        #region "Shared methods"

        public void LoadLogsFromDB(string strSearchInput)
        {
            string strConnInfo;
            SqlCeConnection myConnection;

            strConnInfo = string.Format(@"Data Source={0}\datastore\userconfig.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True", strAppPath);

            myConnection = new SqlCeConnection(strConnInfo);

            // The six LIKE tests are joined with OR, so a hit in any one column is enough. ORDER
            // BY is applied to the filtered rows, and TOP keeps the first 50.
            string strQuery = "SELECT TOP (50) * FROM logs WHERE dateinf LIKE @search1";
            strQuery += " OR timeinf LIKE @search2";
            strQuery += " OR datetime LIKE @search3";
            strQuery += " OR first_name LIKE @search4";
            strQuery += " OR numberinf LIKE @search5";
            strQuery += " OR contents LIKE @search6";
            strQuery += " ORDER BY dateinf DESC, timeinf DESC;";

            myConnection.Open();

            SqlCeDataAdapter myDataAdapter = new SqlCeDataAdapter(strQuery, myConnection);
            string strSearchPattern = "%" + strSearchInput + "%";
            // The input is passed as a parameter value instead of being pasted into the SQL. Quote
            // characters in it are therefore matched literally, but % and _ still act as LIKE
            // wildcards.
            for (int ij = 1; ij <= 6; ij++)
            {
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@search" + ij, strSearchPattern);
            }
            try
            {
                DataSet myDataSet = new DataSet();
                myDataAdapter.Fill(myDataSet, "logs");
                rescoGridLogs.Rows.Clear();
                rescoGridLogs.DataSource = myDataSet.Tables[0].DefaultView;
                rescoGridLogs.Update();
                myDataSet.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed in the finally block, so it is released even when Fill
                // or binding throws.
                myDataAdapter.Dispose();
                myConnection.Close();
            }
        }
        #endregion
    }
}
