/*
 * Exposes the form's handlers, datasets and status fields as properties, so other code can reach
 * them through the form. Most properties only return a field or a handler's flag. DigitSendMode
 * stores its enum value as an int field. The setters for CallMode, SelectedLDAPInfo and DigitsText
 * do extra work: switching the call mode, saving the chosen server, and trimming the digit
 * display.
 */
using System.Windows.Forms;
using Resco.Controls.OutlookControls;

namespace WelroRio
{
    public partial class FormMain : Form
    {
        #region +++ TEST RENSAFEN +++
        public DIGITSENDMODE DigitSendMode
        {
            get { return (DIGITSENDMODE)iDigitSendMode; }
            set { iDigitSendMode = (int)value; }
        }

        public int CallMode
        {
            get { return iCallMode; }
            set 
            {
                iCallMode = value;
                // iCallModePrevious is updated only after this call, so it still holds the earlier
                // mode while ChangeCallMode runs.
                ChangeCallMode(value, bDialpad);
                iCallModePrevious = value;
            }
        }
        #endregion

        #region SIP USER INFORMATION
        public bool SIPLoginState
        {
            get { return welroRioHandler.LogInState; }
        }
        #endregion

        #region LDAP USER INFORMATION
        public LDAPInfo SelectedLDAPInfo
        {
            get { return stSelLDAPInfo; }
            set 
            { 
                stSelLDAPInfo = value;

                // The options are saved to the database only when the server name actually
                // changes, so assigning the same server again writes nothing.
                if (stGenOption.strSelectedLDAPServer != stSelLDAPInfo.strServerName)
                {
                    stGenOption.strSelectedLDAPServer = stSelLDAPInfo.strServerName;
                    ucsDBHandler.SaveGeneralOptionToDB(ref stGenOption);
                }
            }
        }        
        #endregion

        public string DigitsText
        {
            get { return strDigitsText; }
            set 
            { 
                strDigitsText = value;
                // Only the last 22 characters are shown, while strDigitsText keeps the full text.
                // For example, 25 digits give Substring(3, 22), which shows characters 4 to 25.
                if (strDigitsText.Length > 22)
                    imgBtnDigitDisplay.TextDefault = 
                        strDigitsText.Substring(strDigitsText.Length - 22, 22);
                
                else
                    imgBtnDigitDisplay.TextDefault = strDigitsText; 
            }
        }

        public RensafenDllHandler CallHandler
        {
            get { return ucsmCallHandler; }
        }

        public UCClientHandler SIPHandler
        {
            get { return welroRioHandler; }
        }

        public WebServiceHandler WebHandler
        {
            get { return ucsWebService; }
        }

        public UCClientDBHandler DataBaseHandler
        {
            get { return ucsDBHandler; }
        }

        public bool CallLoginState
        {
            get { return ucsmCallHandler.CallLoginState; }
        }

        public System.Data.DataSet AllPresMemeberDataSet
        {
            get { return dbPresInfo; }
        }

        public System.Data.DataSet AllUserPictureDataSet
        {
            get { return dbAllPicInfo; }
        }
    }
}
