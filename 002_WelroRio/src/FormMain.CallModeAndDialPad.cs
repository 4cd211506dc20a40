/*
 * Lays out the main form for each call mode and routes dial-pad, group-call-list and call-tool
 * button presses to the call engine object ucsmCallHandler. ChangeCallMode rebuilds the whole
 * screen from a fixed layout: the digit display on top, one middle panel, the dial pad and the
 * call-tool strip, with three tool buttons per mode. It also sets DigitSendMode, which every digit
 * handler passes on with the key's character code. The group-call list handler fills and clears
 * rows of dtGroupCallList. The call-out handler later reads those rows back to build the engine's
 * group-call member list. DigitsText is shared by all of them, both as the number being dialed and
 * as a group-call status line.
 */
using System;
using System.Drawing;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Resco.Controls.AdvancedTree;
using Resco.Controls.AdvancedList;
using Resco.Controls.OutlookControls;

namespace WelroRio
{
    //////////////////////////////////////////////////////////////////////////////
    //!
    //!  @brief Main Form
    //////////////////////////////////////////////////////////////////////////////
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows exactly one middle panel and one trio of call-tool buttons for the mode iIndex and
        /// hides and disables the others. Each case sets every listed control again, so the screen
        /// never depends on the previous mode's layout. The caller's bDialpad is replaced in each
        /// case before it decides panelDialpad.Visible. As a result the dial pad shows only in
        /// idle/outgoing and conference mode.
        /// </summary>
        private void ChangeCallMode(int iIndex, bool bDialpad)
        {
            // Values above CONFERENCECALL return before any change. The screen and DigitSendMode
            // then keep the previous mode's state.
            if (iIndex > (int)CALLMODE.CONFERENCECALL)
                return;

            // Leaving group call or push-to-talk mode clears the digit display
            if (iCallModePrevious == (int)CALLMODE.GROUPCALL && iIndex != (int)CALLMODE.GROUPCALL)
            {
                DigitsText = "";
            }
            if (iCallModePrevious == (int)CALLMODE.PTTCALL && iIndex != (int)CALLMODE.PTTCALL)
            {
                DigitsText = "";
            }

            // The vertical layout is the same in every case. The display occupies the top 82
            // pixels and the middle panel starts at y=82. A short middle panel (height 117) ends
            // at 82+117=199, where the dial pad (height 343) begins and reaches 199+343=542. A
            // tall list panel (height 460) fills the same space, 82+460=542. The call-tool strip
            // always sits at y=542.
            switch (iIndex)
            {
                // Idle and outgoing share one layout: search results above the dial pad, and
                // call-out, dial-pad and backspace as the three tools.
                case (int)CALLMODE.CALLMODE_IDLE:
                case (int)CALLMODE.OUTGOING:
                    // Forced true, so the dial pad is always shown here whatever the caller asked
                    // for.
                    bDialpad = true;
                    imgBtnDigitDisplay.Visible = true;
                    imgBtnDigitDisplay.Location = new System.Drawing.Point(0, 0);
                    rescoImgBtnScrollUp.Visible = false;
                    rescoImgBtnScrollDown.Visible = false;
                    panelDialSearchResult.Visible = true;
                    // The search-result panel takes the short slot between the display and the
                    // dial pad, as worked out at the switch.
                    panelDialSearchResult.Location = new System.Drawing.Point(0, 82);
                    panelDialSearchResult.Size = new System.Drawing.Size(472, 117);
                    panelOutgoingList.Visible = false;
                    panelOutgoingList.Enabled = false;
                    panelConnectedList.Visible = false;
                    panelConnectedList.Enabled = false;
                    panelGroupCallList.Visible = false;
                    panelGroupCallList.Enabled = false;
                    panelFuncButtons.Visible = false;
                    panelFuncButtons.Enabled = false;
                    panelDialpad.Visible = bDialpad;
                    panelDialpad.Location = new System.Drawing.Point(0, 199);
                    panelDialpad.Size = new System.Drawing.Size(472, 343);
                    panelCallTools.Visible = true;
                    panelCallTools.Location = new System.Drawing.Point(0, 542);
                    rescoImgBtnCallOut.Visible = true;
                    rescoImgBtnCallOut.Enabled = true;
                    // The three tool-button slots are at x = 8, 163 and 318, 155 pixels apart.
                    // Each case puts one button in each slot and hides the rest.
                    rescoImgBtnCallOut.Location = new System.Drawing.Point(8, 7);
                    rescoImgBtnTransfer.Visible = false;
                    rescoImgBtnTransfer.Enabled = false;
                    rescoImgBtnDND.Visible = false;
                    rescoImgBtnDND.Enabled = false;
                    rescoImgBtnHold.Visible = false;
                    rescoImgBtnHold.Enabled = false;
                    rescoImgBtnDialPad.Visible = true;
                    rescoImgBtnDialPad.Enabled = true;
                    rescoImgBtnDialPad.Location = new System.Drawing.Point(163, 7);
                    rescoImgBtnBackspace.Visible = true;
                    rescoImgBtnBackspace.Enabled = true;
                    // Backspace is made visible and enabled only in this case, so digits can be
                    // deleted only while idle or outgoing.
                    rescoImgBtnBackspace.Location = new System.Drawing.Point(318, 7);

                    rescoImgBtnAnswer.Visible = false;
                    rescoImgBtnAnswer.Enabled = false;
                    rescoImgBtnHangup.Visible = false;
                    rescoImgBtnHangup.Enabled = false;
                    rescoImgBtnMon.Visible = false;
                    rescoImgBtnMon.Enabled = false;
                    // En-bloc send mode is used by the idle, outgoing, incoming and connected
                    // cases. The other four cases switch to overlap.
                    DigitSendMode = (int)DIGITSENDMODE.DIGITSEND_ENBLOC;

                    // The search is refreshed only for two or more characters: "12" filters the
                    // results, while "" or "1" leaves them as they are. Text left over from before
                    // the switch can therefore fill the panel at once.
                    if (this.DigitsText.Length > 1)
                    {
                        this.DisplayFilteredDialSearchResult(this.DigitsText);
                    }
                    break;

                // Incoming shows the outgoing list at full height. The tools are a disabled
                // transfer button, a disabled dial-pad button and answer in the right slot.
                case (int)CALLMODE.INCOMING:
                    bDialpad = false;
                    imgBtnDigitDisplay.Visible = true;
                    imgBtnDigitDisplay.Location = new System.Drawing.Point(0, 0);
                    rescoImgBtnScrollUp.Visible = false;
                    rescoImgBtnScrollDown.Visible = false;
                    panelDialSearchResult.Visible = false;
                    panelOutgoingList.Visible = true;
                    panelOutgoingList.Enabled = true;
                    panelOutgoingList.Location = new System.Drawing.Point(0, 82);
                    panelOutgoingList.Size = new System.Drawing.Size(472, 460);
                    panelConnectedList.Visible = false;
                    panelConnectedList.Enabled = false;
                    panelGroupCallList.Visible = false;
                    panelGroupCallList.Enabled = false;
                    panelFuncButtons.Visible = false;
                    panelFuncButtons.Enabled = false;
                    panelDialpad.Visible = bDialpad;
                    panelDialpad.Location = new System.Drawing.Point(0, 199);
                    panelDialpad.Size = new System.Drawing.Size(472, 343);
                    panelCallTools.Visible = true;
                    panelCallTools.Location = new System.Drawing.Point(0, 542);
                    rescoImgBtnCallOut.Visible = false;
                    rescoImgBtnCallOut.Enabled = false;
                    rescoImgBtnTransfer.Visible = true;
                    // Transfer is shown but disabled while ringing. It becomes usable only in
                    // consult-call mode.
                    rescoImgBtnTransfer.Enabled = false;
                    rescoImgBtnTransfer.Location = new System.Drawing.Point(8, 7);
                    rescoImgBtnDND.Visible = false;
                    rescoImgBtnDND.Enabled = false;
                    rescoImgBtnHold.Visible = false;
                    rescoImgBtnHold.Enabled = false;
                    rescoImgBtnDialPad.Visible = true;
                    rescoImgBtnDialPad.Enabled = false;
                    rescoImgBtnDialPad.Location = new System.Drawing.Point(163, 7);
                    rescoImgBtnBackspace.Visible = false;
                    rescoImgBtnBackspace.Enabled = false;
                    rescoImgBtnHangup.Visible = false;
                    rescoImgBtnHangup.Enabled = false;
                    rescoImgBtnAnswer.Visible = true;
                    rescoImgBtnAnswer.Enabled = true;
                    rescoImgBtnAnswer.Location = new System.Drawing.Point(318, 7);
                    rescoImgBtnMon.Visible = false;
                    rescoImgBtnMon.Enabled = false;
                    // The digit display, the search panel and the dial pad are kept out of this
                    // layout, so no digits can be entered while ringing.
                    DigitSendMode = (int)DIGITSENDMODE.DIGITSEND_ENBLOC;
                    break;

                // Connected and consult call share the same full-height connected list. They
                // differ in the tools and the send mode: here DND sits in the left slot and the
                // dial-pad button is disabled.
                case (int)CALLMODE.CONNECTED:
                    bDialpad = false;
                    imgBtnDigitDisplay.Visible = true;
                    imgBtnDigitDisplay.Location = new System.Drawing.Point(0, 0);
                    rescoImgBtnScrollUp.Visible = false;
                    rescoImgBtnScrollDown.Visible = false;
                    panelDialSearchResult.Visible = false;
                    panelOutgoingList.Visible = false;
                    panelOutgoingList.Enabled = false;
                    panelConnectedList.Visible = true;
                    panelConnectedList.Enabled = true;
                    panelConnectedList.Location = new System.Drawing.Point(0, 82);
                    panelConnectedList.Size = new System.Drawing.Size(472, 460);
                    panelGroupCallList.Visible = false;
                    panelGroupCallList.Enabled = false;
                    panelFuncButtons.Visible = false;
                    panelFuncButtons.Enabled = false;
                    panelDialpad.Visible = bDialpad;
                    panelDialpad.Location = new System.Drawing.Point(0, 199);
                    panelDialpad.Size = new System.Drawing.Size(472, 343);
                    panelCallTools.Visible = true;
                    panelCallTools.Location = new System.Drawing.Point(0, 542);
                    rescoImgBtnCallOut.Visible = false;
                    rescoImgBtnCallOut.Enabled = false;
                    rescoImgBtnTransfer.Visible = false;
                    rescoImgBtnTransfer.Enabled = false;
                    rescoImgBtnDND.Visible = true;
                    rescoImgBtnDND.Enabled = true;
                    rescoImgBtnDND.Location = new System.Drawing.Point(8, 7);
                    rescoImgBtnHold.Visible = false;
                    rescoImgBtnHold.Enabled = false;
                    rescoImgBtnDialPad.Visible = true;
                    rescoImgBtnDialPad.Enabled = false;
                    rescoImgBtnDialPad.Location = new System.Drawing.Point(163, 7);
                    rescoImgBtnBackspace.Visible = false;
                    rescoImgBtnBackspace.Enabled = false;
                    rescoImgBtnAnswer.Visible = false;
                    rescoImgBtnAnswer.Enabled = false;
                    rescoImgBtnHangup.Visible = true;
                    rescoImgBtnHangup.Enabled = true;
                    rescoImgBtnHangup.Location = new System.Drawing.Point(318, 7);
                    rescoImgBtnMon.Visible = false;
                    rescoImgBtnMon.Enabled = false;
                    DigitSendMode = (int)DIGITSENDMODE.DIGITSEND_ENBLOC;
                    break;
                // Consult call is the only connected-list layout where transfer and the dial-pad
                // button are enabled. Its digits go out in overlap mode.
                case (int)CALLMODE.CONSULTCALL:
                    bDialpad = false;
                    imgBtnDigitDisplay.Visible = true;
                    imgBtnDigitDisplay.Location = new System.Drawing.Point(0, 0);
                    rescoImgBtnScrollUp.Visible = false;
                    rescoImgBtnScrollDown.Visible = false;
                    panelDialSearchResult.Visible = false;
                    panelOutgoingList.Visible = false;
                    panelOutgoingList.Enabled = false;
                    panelConnectedList.Visible = true;
                    panelConnectedList.Enabled = true;
                    panelConnectedList.Location = new System.Drawing.Point(0, 82);
                    panelConnectedList.Size = new System.Drawing.Size(472, 460);
                    panelGroupCallList.Visible = false;
                    panelGroupCallList.Enabled = false;
                    panelFuncButtons.Visible = false;
                    panelFuncButtons.Enabled = false;
                    panelDialpad.Visible = bDialpad;
                    panelDialpad.Location = new System.Drawing.Point(0, 199);
                    panelDialpad.Size = new System.Drawing.Size(472, 343);
                    panelCallTools.Visible = true;
                    panelCallTools.Location = new System.Drawing.Point(0, 542);
                    rescoImgBtnCallOut.Visible = false;
                    rescoImgBtnCallOut.Enabled = false;
                    rescoImgBtnTransfer.Visible = true;
                    // Transfer is enabled only in this mode. The incoming case shows it disabled.
                    rescoImgBtnTransfer.Enabled = true;
                    rescoImgBtnTransfer.Location = new System.Drawing.Point(8, 7);
                    rescoImgBtnDND.Visible = false;
                    rescoImgBtnDND.Enabled = false;
                    rescoImgBtnHold.Visible = false;
                    rescoImgBtnHold.Enabled = false;
                    rescoImgBtnDialPad.Visible = true;
                    // The dial-pad button stays usable here, even though the dial pad itself
                    // starts hidden (bDialpad false).
                    rescoImgBtnDialPad.Enabled = true;
                    rescoImgBtnDialPad.Location = new System.Drawing.Point(163, 7);
                    rescoImgBtnBackspace.Visible = false;
                    rescoImgBtnBackspace.Enabled = false;
                    rescoImgBtnAnswer.Visible = false;
                    rescoImgBtnAnswer.Enabled = false;
                    rescoImgBtnHangup.Visible = true;
                    rescoImgBtnHangup.Enabled = true;
                    rescoImgBtnHangup.Location = new System.Drawing.Point(318, 7);
                    rescoImgBtnMon.Visible = false;
                    rescoImgBtnMon.Enabled = false;
                    DigitSendMode = DIGITSENDMODE.DIGITSEND_OVERLAP;
                    break;

                // Group call and push-to-talk share the group-call list panel and the tools:
                // call-out, a disabled dial-pad button and hang-up.
                case (int)CALLMODE.GROUPCALL:
                    bDialpad = false;
                    imgBtnDigitDisplay.Visible = true;
                    imgBtnDigitDisplay.Location = new System.Drawing.Point(0, 0);
                    // The display is used as a status line with no member count. The add and
                    // delete handlers of the group-call list later rewrite it with the count, for
                    // example "Group Call...(2)".
                    DigitsText = "Group Call...()";
                    rescoImgBtnScrollUp.Visible = false;
                    rescoImgBtnScrollDown.Visible = false;
                    panelDialSearchResult.Visible = false;
                    panelOutgoingList.Visible = false;
                    panelOutgoingList.Enabled = false;
                    panelConnectedList.Visible = false;
                    panelConnectedList.Enabled = false;
                    panelGroupCallList.Visible = true;
                    panelGroupCallList.Enabled = true;
                    panelGroupCallList.Location = new System.Drawing.Point(0, 82);
                    panelGroupCallList.Size = new System.Drawing.Size(472, 460);
                    panelFuncButtons.Visible = false;
                    panelFuncButtons.Enabled = false;
                    panelDialpad.Visible = bDialpad;
                    panelDialpad.Location = new System.Drawing.Point(0, 199);
                    panelDialpad.Size = new System.Drawing.Size(472, 343);
                    panelCallTools.Visible = true;
                    panelCallTools.Location = new System.Drawing.Point(0, 542);
                    rescoImgBtnCallOut.Visible = true;
                    rescoImgBtnCallOut.Enabled = true;
                    rescoImgBtnCallOut.Location = new System.Drawing.Point(8, 7);
                    rescoImgBtnTransfer.Visible = false;
                    rescoImgBtnTransfer.Enabled = false;
                    rescoImgBtnDND.Visible = false;
                    rescoImgBtnDND.Enabled = false;
                    rescoImgBtnHold.Visible = false;
                    rescoImgBtnHold.Enabled = false;
                    rescoImgBtnDialPad.Visible = true;
                    rescoImgBtnDialPad.Enabled = false;
                    rescoImgBtnDialPad.Location = new System.Drawing.Point(163, 7);
                    rescoImgBtnBackspace.Visible = false;
                    rescoImgBtnBackspace.Enabled = false;
                    rescoImgBtnAnswer.Visible = false;
                    rescoImgBtnAnswer.Enabled = false;
                    rescoImgBtnHangup.Visible = true;
                    rescoImgBtnHangup.Enabled = true;
                    rescoImgBtnHangup.Location = new System.Drawing.Point(318, 7);
                    rescoImgBtnMon.Visible = false;
                    rescoImgBtnMon.Enabled = false;
                    DigitSendMode = DIGITSENDMODE.DIGITSEND_OVERLAP;
                    break;

                // Same layout as group call; only the label in the display differs. Leaving this
                // mode clears the label again through the checks at the top.
                case (int)CALLMODE.PTTCALL:
                    bDialpad = false;
                    imgBtnDigitDisplay.Visible = true;
                    imgBtnDigitDisplay.Location = new System.Drawing.Point(0, 0);
                    DigitsText = "Push-To-Talk...()";
                    rescoImgBtnScrollUp.Visible = false;
                    rescoImgBtnScrollDown.Visible = false;
                    panelDialSearchResult.Visible = false;
                    panelOutgoingList.Visible = false;
                    panelOutgoingList.Enabled = false;
                    panelConnectedList.Visible = false;
                    panelConnectedList.Enabled = false;
                    // The same list panel as in group call is reused, so members added in one mode
                    // are still flagged in dtGroupCallList in the other.
                    panelGroupCallList.Visible = true;
                    panelGroupCallList.Enabled = true;
                    panelGroupCallList.Location = new System.Drawing.Point(0, 82);
                    panelGroupCallList.Size = new System.Drawing.Size(472, 460);
                    panelFuncButtons.Visible = false;
                    panelFuncButtons.Enabled = false;
                    panelDialpad.Visible = bDialpad;
                    panelDialpad.Location = new System.Drawing.Point(0, 199);
                    panelDialpad.Size = new System.Drawing.Size(472, 343);
                    panelCallTools.Visible = true;
                    panelCallTools.Location = new System.Drawing.Point(0, 542);
                    rescoImgBtnCallOut.Visible = true;
                    rescoImgBtnCallOut.Enabled = true;
                    rescoImgBtnCallOut.Location = new System.Drawing.Point(8, 7);
                    rescoImgBtnTransfer.Visible = false;
                    rescoImgBtnTransfer.Enabled = false;
                    rescoImgBtnDND.Visible = false;
                    rescoImgBtnDND.Enabled = false;
                    rescoImgBtnHold.Visible = false;
                    rescoImgBtnHold.Enabled = false;
                    rescoImgBtnDialPad.Visible = true;
                    rescoImgBtnDialPad.Enabled = false;
                    rescoImgBtnDialPad.Location = new System.Drawing.Point(163, 7);
                    rescoImgBtnBackspace.Visible = false;
                    rescoImgBtnBackspace.Enabled = false;
                    rescoImgBtnAnswer.Visible = false;
                    rescoImgBtnAnswer.Enabled = false;
                    rescoImgBtnHangup.Visible = true;
                    rescoImgBtnHangup.Enabled = true;
                    rescoImgBtnHangup.Location = new System.Drawing.Point(318, 7);
                    rescoImgBtnMon.Visible = false;
                    rescoImgBtnMon.Enabled = false;
                    DigitSendMode = DIGITSENDMODE.DIGITSEND_OVERLAP;
                    break;

                // Conference mode is the only case with the scroll buttons and the function-button
                // panel. The function panel takes the short slot above the dial pad, and the tools
                // are hold, a disabled dial-pad button and the monitor button.
                case (int)CALLMODE.CONFERENCECALL:
                    bDialpad = true;
                    imgBtnDigitDisplay.Visible = true;
                    imgBtnDigitDisplay.Location = new System.Drawing.Point(0, 0);
                    // The display is emptied rather than relabelled. The digit handlers skip
                    // AddDigitsText in this mode, so it stays empty while keys are pressed.
                    ClearDigitsText();
                    rescoImgBtnScrollUp.Visible = true;
                    rescoImgBtnScrollDown.Visible = true;
                    panelDialSearchResult.Visible = false;
                    panelOutgoingList.Visible = false;
                    panelOutgoingList.Enabled = false;
                    panelConnectedList.Visible = false;
                    panelConnectedList.Enabled = false;
                    panelGroupCallList.Visible = false;
                    panelGroupCallList.Enabled = false;
                    panelFuncButtons.Visible = true;
                    panelFuncButtons.Enabled = true;
                    panelFuncButtons.Location = new System.Drawing.Point(0, 82);
                    panelFuncButtons.Size = new System.Drawing.Size(472, 117);
                    panelDialpad.Visible = bDialpad;
                    panelDialpad.Location = new System.Drawing.Point(0, 199);
                    panelDialpad.Size = new System.Drawing.Size(472, 343);
                    panelCallTools.Visible = true;
                    panelCallTools.Location = new System.Drawing.Point(0, 542);
                    rescoImgBtnCallOut.Visible = false;
                    rescoImgBtnCallOut.Enabled = false;
                    rescoImgBtnTransfer.Visible = false;
                    rescoImgBtnTransfer.Enabled = false;
                    rescoImgBtnDND.Visible = false;
                    rescoImgBtnDND.Enabled = false;
                    rescoImgBtnHold.Visible = true;
                    rescoImgBtnHold.Enabled = true;
                    // Hold is placed only in this mode. Its handler flips the bHoldCall flag on
                    // each press.
                    rescoImgBtnHold.Location = new System.Drawing.Point(8, 7);
                    rescoImgBtnDialPad.Visible = true;
                    rescoImgBtnDialPad.Enabled = false;
                    rescoImgBtnDialPad.Location = new System.Drawing.Point(163, 7);
                    rescoImgBtnBackspace.Visible = false;
                    rescoImgBtnBackspace.Enabled = false;
                    rescoImgBtnAnswer.Visible = false;
                    rescoImgBtnAnswer.Enabled = false;
                    rescoImgBtnHangup.Visible = false;
                    rescoImgBtnHangup.Enabled = false;
                    rescoImgBtnMon.Visible = true;
                    rescoImgBtnMon.Enabled = true;
                    rescoImgBtnMon.Location = new System.Drawing.Point(318, 7);
                    // Overlap mode here goes with the digit handlers still sending each key to the
                    // engine, while the display stays empty.
                    DigitSendMode = DIGITSENDMODE.DIGITSEND_OVERLAP;
                    break;
            }
            // Repaints the digit display after the switch has set its visibility, position and
            // text.
            imgBtnDigitDisplay.Refresh();
        }

        /// <summary>
        /// Handles the buttons inside the group-call list rows. Add fills the first free row from a
        /// destination dialog; delete frees the clicked row. Both recount the flagged rows and
        /// write the count into DigitsText. The "added" column must hold boxed int values, because
        /// the unboxing casts throw for any other stored type.
        /// </summary>
        private void rescoAdvLstGroupCallList_ButtonClick(object sender, Resco.Controls.AdvancedList.CellEventArgs e)
        {
            switch (e.Cell.Name)
            {
                case "ButtonAddGroupMem":
                    // Members can be added only when MyPhoneStatus is none of 5, 4, 3 or 0.
                    // Otherwise a message box is shown and nothing changes.
                    if ((welroRioHandler.MyPhoneStatus != 5) &&
                        (welroRioHandler.MyPhoneStatus != 4) &&
                        (welroRioHandler.MyPhoneStatus != 3) &&
                        (welroRioHandler.MyPhoneStatus != 0))
                    {
                        // index stays -1 when no free row exists. In that case no dialog opens and
                        // the list is left as it is.
                        int index = -1, rowcount, ctr;
                        int iAddedMembers = 0;
                        rowcount = this.dtGroupCallList.Rows.Count;
                        // The loop runs from the last row to the first, so index ends at the
                        // lowest-numbered free row. It also counts rows already added. Example:
                        // added flags [1,0,1,0] give index 1 and iAddedMembers 2.
                        for (ctr = rowcount - 1; ctr >= 0; ctr--)
                        {
                            if ((int)dtGroupCallList.Rows[ctr]["added"] == 0)
                            {
                                index = ctr;
                            }
                            else
                            {
                                iAddedMembers++;
                            }
                        }

                        if (index != -1)
                        {
                            // Any dialog kept from an earlier press is disposed before a new one
                            // is made, so only one instance is held in frmGrpCallDest.
                            if (frmGrpCallDest != null)
                            {
                                frmGrpCallDest.Dispose();
                                frmGrpCallDest = null;
                            }
                            frmGrpCallDest = new FormGroupCallDestination(this);
                            frmGrpCallDest.IsDesktopPhoneOnly = false;
                            // The title is set only for group call and push-to-talk. In any other
                            // mode the dialog keeps whatever title its constructor gives it.
                            if (CallMode == (int)CALLMODE.GROUPCALL)
                            {
                                this.frmGrpCallDest.Title = multiLang.GetStringByID("frmgrpcall_grp_call_dst");
                            }
                            else if (CallMode == (int)CALLMODE.PTTCALL)
                            {
                                this.frmGrpCallDest.Title = multiLang.GetStringByID("frmgrpcall_ptt_call_dst");
                            }

                            // Only a dialog closed with OK changes the row. Cancel leaves the row
                            // free and DigitsText unchanged.
                            if (frmGrpCallDest.ShowDialog() == DialogResult.OK)
                            {
                                // The row's name and phone set here are what the call-out handler
                                // later reads from "groupcallname" and "groupcallphone" for each
                                // row flagged 1.
                                dtGroupCallList.Rows[index]["added"] = 1;
                                dtGroupCallList.Rows[index]["groupcallimstatus"] = frmGrpCallDest.SelectedIMStatus;
                                dtGroupCallList.Rows[index]["groupcallname"] = frmGrpCallDest.SelectedClientName;
                                dtGroupCallList.Rows[index]["groupcallphone"] = frmGrpCallDest.SelectedPhoneNumber;
                                dtGroupCallList.Rows[index]["groupcallcallstatusstring"] = "Ready...";

                                // Both template indexes move to 1, so the row is drawn with its
                                // filled template. The delete path sets them back to 0.
                                rescoAdvLstGroupCallList.DataRows[index].ActiveTemplateIndex = 1;
                                rescoAdvLstGroupCallList.DataRows[index].TemplateIndex = 1;

                                // The count includes the member just added. Example: two earlier
                                // members give "(3)".
                                iAddedMembers++;
                                if (CallMode == (int)CALLMODE.GROUPCALL)
                                {
                                    DigitsText = "Group Call...(" + iAddedMembers.ToString() + ")";
                                }
                                else if (CallMode == (int)CALLMODE.PTTCALL)
                                {
                                    DigitsText = "Push-To-Talk Call...(" + iAddedMembers.ToString() + ")";
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("You cannot add members in this phone status.");
                    }
                    break;
                case "ButtonDelGroupMem":
                    // The same phone-status gate as for adding applies. A refused delete shows the
                    // same message box text as a refused add.
                    if ((welroRioHandler.MyPhoneStatus != 5) &&
                        (welroRioHandler.MyPhoneStatus != 4) &&
                        (welroRioHandler.MyPhoneStatus != 3) &&
                        (welroRioHandler.MyPhoneStatus != 0))
                    {
                        // The clicked row itself (e.RowIndex) is freed: its template goes back to
                        // 0 and its flag to 0. Its name and phone stay in the table until the row
                        // is filled again.
                        e.DataRow.ActiveTemplateIndex = 0;
                        e.DataRow.TemplateIndex = 0;
                        dtGroupCallList.Rows[e.RowIndex]["added"] = 0;

                        int ctr, rowcount, iAddedMembers;

                        iAddedMembers = 0;
                        rowcount = this.dtGroupCallList.Rows.Count;
                        // The count is rebuilt from the table rather than decremented. Only rows
                        // whose flag is exactly 1 are counted.
                        for (ctr = rowcount - 1; ctr >= 0; ctr--)
                        {
                            if ((int)dtGroupCallList.Rows[ctr]["added"] == 1)
                            {
                                iAddedMembers++;
                            }
                        }

                        // Any mode other than push-to-talk, idle included, writes the group-call
                        // label.
                        if (CallMode == (int)CALLMODE.PTTCALL)
                        {
                            DigitsText = "Push-To-Talk Call...(" + iAddedMembers.ToString() + ")";
                        }
                        else
                        {
                            DigitsText = "Group Call...(" + iAddedMembers.ToString() + ")";
                        }
                    }
                    else
                    {
                        MessageBox.Show("You cannot add members in this phone status.");
                    }
                    break;
            }
        }

        // For dialpad buttons
        private void rescoImgBtnDigit1_Click(object sender, EventArgs e)
        {
            // Every key handler follows the same pattern. Outside conference mode the character is
            // appended to the display. The key is then always passed to the engine with the
            // current DigitSendMode and the key's ASCII code (49 is '1').
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("1");
            }
            // OnPressDigitButton returning false only shows a message box. The display keeps the
            // appended digit either way.
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 49))
            {
                MessageBox.Show("DialDigit 1 failed");
            }
        }

        private void rescoImgBtnDigit2_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("2");
            }
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 50))
            {
                MessageBox.Show("DialDigit 2 failed");
            }
        }

        private void rescoImgBtnDigit3_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("3");
            }
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 51))
            {
                MessageBox.Show("DialDigit 3 failed");
            }
        }

        private void rescoImgBtnDigit4_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("4");
            }
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 52))
            {
                MessageBox.Show("DialDigit 4 failed");
            }
        }

        private void rescoImgBtnDigit5_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("5");
            }
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 53))
            {
                MessageBox.Show("DialDigit 5 failed");
            }
        }

        private void rescoImgBtnDigit6_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("6");
            }
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 54))
            {
                MessageBox.Show("DialDigit 6 failed");
            }
        }

        private void rescoImgBtnDigit7_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("7");
            }
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 55))
            {
                MessageBox.Show("DialDigit 7 failed");
            }
        }

        private void rescoImgBtnDigit8_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("8");
            }
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 56))
            {
                MessageBox.Show("DialDigit 8 failed");
            }
        }

        private void rescoImgBtnDigit9_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("9");
            }
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 57))
            {
                MessageBox.Show("DialDigit 9 failed");
            }
        }

        private void rescoImgBtnDigit0_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("0");
            }
            // 48 is the ASCII code of '0', the lowest of the ten digit codes 48 to 57.
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 48))
            {
                MessageBox.Show("DialDigit 0 failed");
            }
        }

        private void rescoImgBtnDigitAsterisk_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("*");
            }
            // '*' and '#' are sent as ASCII 42 and 35 in the same way as digits.
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 42))
            {
                MessageBox.Show("DialDigit * failed");
            }
        }

        private void rescoImgBtnDigitPound_Click(object sender, EventArgs e)
        {
            if (CallMode != (int)CALLMODE.CONFERENCECALL)
            {
                AddDigitsText("#");
            }
            if (!ucsmCallHandler.OnPressDigitButton((int)DigitSendMode, 35))
            {
                MessageBox.Show("DialDigit # failed");
            }
        }

        // The call tools: call out dials the digits shown (in group-call mode: starts the group call of the
        // added members), answer, hang up, hold (again: unhold), back space.
        private void rescoImgBtnCallOut_Click(object sender, EventArgs e)
        {
            // In every mode other than group call, push-to-talk included, the displayed text is
            // handed to FuncMakeCall as the number. In idle or outgoing mode that text is the
            // dialed digits.
            if (CallMode != (int)CALLMODE.GROUPCALL)
            {
                FuncMakeCall(DigitsText);
                return;
            }
            // The engine's member list is made anew, numbered as AddGroupCallMember numbers it.
            ucsmCallHandler.DeleteGroupCallMember();
            foreach (System.Data.DataRow r in dtGroupCallList.Rows)
            {
                if ((int)r["added"] == 1)
                {
                    // Each flagged row becomes a station target with its stored name and the phone
                    // number passed through MakeDialingString. Rows with flag 0 are skipped, even
                    // if they still hold data from an earlier delete.
                    ucsmCallHandler.AddGroupCallMember(GROUPCALL_TARGET_TYPE.CONF_TARGET_STN, (string)r["groupcallname"], MakeDialingString((string)r["groupcallphone"]));
                }
            }
            // The group call is started only after the whole member list has been rebuilt. With no
            // flagged rows it is started with an empty list.
            ucsmCallHandler.StartGroupCall();
        }

        /// <summary>
        /// The answer button is shown and enabled only in the incoming layout.
        /// </summary>
        private void rescoImgBtnAnswer_Click(object sender, EventArgs e)
        {
            ucsmCallHandler.OnAnswerCall();
        }

        // Group-call mode with no call in progress (none started, or the engine refused it) is left
        // for idle: only a call's end leaves it otherwise.
        private void rescoImgBtnHangup_Click(object sender, EventArgs e)
        {
            // uiCallStatusBefore is compared as the idle status of _UCTI_CALL_STATUS. In
            // group-call mode with any other status, and in every other mode, the press goes to
            // the engine as a normal hang-up.
            if (CallMode == (int)CALLMODE.GROUPCALL && uiCallStatusBefore == (uint)_UCTI_CALL_STATUS.UCTI_CALL_IDLE)
                CallMode = (int)CALLMODE.CALLMODE_IDLE;
            else
                ucsmCallHandler.OnHangupCall();
        }

        /// <summary>
        /// Holds the state reached by the last hold-button press; false means the next press puts
        /// the call on hold. Only the hold handler changes it.
        /// </summary>
        private bool bHoldCall;

        private void rescoImgBtnHold_Click(object sender, EventArgs e)
        {
            // The assignment flips bHoldCall first and then branches on its new value. The first
            // press sends hold and the second sends unhold. The flag flips whatever the engine
            // call does.
            if (bHoldCall = !bHoldCall)
                ucsmCallHandler.OnHoldCall();
            else
                ucsmCallHandler.OnUnHoldCall();
        }

        private void rescoImgBtnBackspace_Click(object sender, EventArgs e)
        {
            // The backspace button is enabled only in the idle and outgoing layouts, so this
            // removes dialed digits rather than a group-call label.
            DelDigitsText();
        }
    }


}
