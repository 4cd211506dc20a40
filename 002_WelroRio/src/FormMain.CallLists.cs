using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace WelroRio
{
    // FormMain members the other parts call and none defines: the tab indexes behind ChangeMenu,
    // the logs connection string, and the call tab's list fillers.
    public partial class FormMain : Form
    {
        // Tab pages in MAINTAB order.
        public const int TAB_MENU_MYINFO_IDX = (int)MAINTAB.MAINTAB_MYINFO;
        public const int TAB_MENU_PRESENCE_IDX = (int)MAINTAB.MAINTAB_PRESENCE;
        public const int TAB_MENU_CALL_IDX = (int)MAINTAB.MAINTAB_CALL;
        public const int TAB_MENU_IM_IDX = (int)MAINTAB.MAINTAB_IMLIST;
        public const int TAB_MENU_LOGS_IDX = (int)MAINTAB.MAINTAB_LOG;

        private string connetionString;

        // The member phone columns the call tab matches typed or reported numbers against.
        private static readonly string[] strPhoneColumns = new string[] {
            "desktop_phone1", "desktop_phone2", "desktop_phone3",
            "cellular_phone", "office_telephone", "home_telephone" };

        /// <summary>
        /// Each phone number a presence member has, as (member row, number).
        /// </summary>
        private IEnumerable<KeyValuePair<DataRow, string>> MemberPhones()
        {
            if (dbPresInfo == null || dbPresInfo.Tables.Count == 0)
                yield break;

            DataTable dtMembers = dbPresInfo.Tables[0];
            foreach (DataRow drMember in dtMembers.Rows)
            {
                foreach (string strColumn in strPhoneColumns)
                {
                    if (dtMembers.Columns.Contains(strColumn) && drMember[strColumn] != DBNull.Value)
                        yield return new KeyValuePair<DataRow, string>(drMember, drMember[strColumn].ToString());
                }
            }
        }

        /// <summary>
        /// Lists every presence member with a phone number whose digits contain the digits typed,
        /// one row per matching number.
        /// </summary>
        private void DisplayFilteredDialSearchResult(string strDigits)
        {
            DataTable dtResult = dbDialSearchResult.Tables[0];
            dtResult.Rows.Clear();

            foreach (KeyValuePair<DataRow, string> memberPhone in MemberPhones())
            {
                string strPhone = memberPhone.Value.Trim();
                if (strPhone.Length > 0 && CCommonFunctionsLib.FilterDigits(strPhone).Contains(strDigits))
                {
                    DataRow drResult = dtResult.NewRow();
                    drResult["FilteredSerialKey"] = Convert.ToInt32(memberPhone.Key["member_key"]);
                    drResult["FilteredName"] = memberPhone.Key["first_name"].ToString();
                    drResult["FilteredPhone"] = strPhone;
                    dtResult.Rows.Add(drResult);
                }
            }
        }

        /// <summary>
        /// Looks the call's number up among the presence members and, when one owns it, makes that
        /// member the current call destination. bPartial also accepts a member number that merely
        /// contains the digits.
        /// </summary>
        private bool FindCallInfoFromDigitsEx(string strNumber, bool bPartial)
        {
            string strDigits = CCommonFunctionsLib.FilterDigits(strNumber);
            if (strDigits.Length == 0)
                return false;
            // A party no member owns is still logged with its number.
            if (String.IsNullOrEmpty(stCurrentCallDestInfo.strPhoneNumber))
                stCurrentCallDestInfo.strPhoneNumber = strNumber;

            foreach (KeyValuePair<DataRow, string> memberPhone in MemberPhones())
            {
                DataRow drMember = memberPhone.Key;
                string strPhoneDigits = CCommonFunctionsLib.FilterDigits(memberPhone.Value);
                if (strPhoneDigits.Length == 0)
                    continue;

                if (strPhoneDigits == strDigits || (bPartial && strPhoneDigits.Contains(strDigits)))
                {
                    stCurrentCallDestInfo.iUserKey = Convert.ToInt32(drMember["member_key"]);
                    stCurrentCallDestInfo.strPeerName = drMember["first_name"].ToString();
                    stCurrentCallDestInfo.strPhoneNumber = strNumber;
                    if (drMember["im_status"] != DBNull.Value)
                        stCurrentCallDestInfo.iIMStatus = Convert.ToInt32(drMember["im_status"]);
                    if (drMember["phone_status"] != DBNull.Value)
                        stCurrentCallDestInfo.iPhoneStatus = Convert.ToInt32(drMember["phone_status"]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the party of an outgoing call (dialing or ring back) or a ringing one in the destination list.
        /// </summary>
        private void DisplayDestList(_UCTI_CALL_STATUS callStatus, string strCounterParty)
        {
            dtDestList.Rows.Clear();

            DataRow drDest = dtDestList.NewRow();
            drDest["destimstatus"] = stCurrentCallDestInfo.iIMStatus;
            drDest["destname"] = stCurrentCallDestInfo.strPeerName;
            drDest["destphone"] = strCounterParty;
            drDest["destcallstatusstring"] = CallStatusText(callStatus);
            dtDestList.Rows.Add(drDest);
        }

        /// <summary>
        /// Shows the party of a ringing call in the destination list (the list the incoming layout
        /// shows) and of a connected call in the connected list. bPeerCall is false for a
        /// conference, which has no single party.
        /// </summary>
        private void DisplayOfferingConnectedList(bool bPeerCall, _UCTI_CALL_STATUS callStatus, string strCounterParty)
        {
            if (callStatus == _UCTI_CALL_STATUS.UCTI_CALL_RINGING)
            {
                DisplayDestList(callStatus, strCounterParty);
                return;
            }
            dtConnectedList.Rows.Clear();

            DataRow drConn = dtConnectedList.NewRow();
            drConn["connimstatus"] = bPeerCall ? stCurrentCallDestInfo.iIMStatus : 9;
            drConn["connname"] = bPeerCall ? stCurrentCallDestInfo.strPeerName : "Conference";
            drConn["connphone"] = strCounterParty;
            drConn["conncallstatusstring"] = CallStatusText(callStatus);
            dtConnectedList.Rows.Add(drConn);
        }

        private static string CallStatusText(_UCTI_CALL_STATUS callStatus)
        {
            switch (callStatus)
            {
                case _UCTI_CALL_STATUS.UCTI_CALL_CONNECTED:
                    return "Dialing";
                case _UCTI_CALL_STATUS.UCTI_CALL_ALERTING:
                    return "Ring back";
                case _UCTI_CALL_STATUS.UCTI_CALL_RINGING:
                    return "Ringing";
                case _UCTI_CALL_STATUS.UCTI_CALL_ESTABLISHED:
                    return "Connected";
                default:
                    return "";
            }
        }
    }
}
