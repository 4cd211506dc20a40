/*
 * Collects a note for one target user and hands it to the client handler to send. The caller
 * builds the dialog with a UCClientHandler, then sets UserKey, UserName and optionally Title. The
 * Title and UserName setters write into the title button and label, while UserKey is only stored
 * for the send call. Send passes the trimmed text, with the local date and time, to the handler if
 * it reports being logged in. Send and Close both end the dialog with DialogResult.OK.
 */
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace WelroRio
{
    public partial class FormLeaveNote : Form
    {
        private string strTitle = "";
        private string strUserName = "";
        private string strUserKey = "";

        /// <summary>
        /// Skin images and localized strings are set after InitializeComponent, so they replace
        /// designer defaults such as "Close" and "Target User :". The handler argument becomes the
        /// field that rescoImgBtnSend_Click reads, so it must not be null when Send is pressed.
        /// </summary>
        public FormLeaveNote(UCClientHandler ucsSIPHandle)
        {
            InitializeComponent();

           imageButtonTitleImage.Enabled = true;
           imageButtonTitleImage.ImageVgaDefault = global::WelroRio.Properties.Resources.sub_bar_bg_1;
           imageButtonTitleImage.BorderEnabled = false;

           rescoImgBtnChatBoxTop.ImageVgaDefault = global::WelroRio.Properties.Resources.chatting_box_top;
           rescoImgBtnChatBoxTop.BorderEnabled = false;
           rescoImgBtnChatBoxMiddle.ImageVgaDefault = global::WelroRio.Properties.Resources.chatting_box_middle;
           rescoImgBtnChatBoxMiddle.BorderEnabled = false;
           rescoImgBtnChatBoxBottom.ImageVgaDefault = global::WelroRio.Properties.Resources.chatting_box_buttom;
           rescoImgBtnChatBoxBottom.BorderEnabled = false;
           txtbChatBox.BorderStyle = BorderStyle.None;
          
           rescoImgBtnSend.ImageVgaDefault = global::WelroRio.Properties.Resources.bt_chatting_send_normal;
           rescoImgBtnSend.ImageVgaPressed = global::WelroRio.Properties.Resources.bt_chatting_send_touch;
           rescoImgBtnSend.BorderEnabled = false;

           ucsClientHandler = ucsSIPHandle;

           imageButtonTitleImage.TextDefault = FormMain.multiLang.GetStringByID("frmleavenote_title");
           lblLabelTargetUser.Text = FormMain.multiLang.GetStringByID("frmleavenote_field_targetuser");
           rescoImgBtnSend.TextDefault = FormMain.multiLang.GetStringByID("frmleavenote_field_send");
           menuItemClose.Text = FormMain.multiLang.GetStringByID("common_close");
        }

        private void FormLeaveNote_Load(object sender, System.EventArgs e)
        {
            txtbChatBox.SelectAll();
        }

        // Title  
        public string Title
        {
            get
            {
                return strTitle;
            }
            set
            {
                strTitle = value;
                imageButtonTitleImage.TextDefault = strTitle;
            }
        }

        // User Key
        public string UserKey
        {
            get
            {
                return strUserKey;
            }
            set
            {
                strUserKey = value;
            }
        }

        // User Name
        public string UserName
        {
            get
            {
                return strUserName;
            }
            set
            {
                strUserName = value;
                lblTargetUser.Text = strUserName;
            }
        }

        // event 
        private void menuItemClose_Click(object sender, System.EventArgs e)
        {
            inputPanel1.Enabled = false;
            DialogResult = DialogResult.OK;
        }
       
        // 傳送 leave note [Start]
        private void rescoImgBtnSend_Click(object sender, System.EventArgs e)
        {
            // If the handler is not logged in, nothing is sent and the text is discarded, but the
            // dialog still closes with OK, so callers cannot tell the two cases apart from the
            // result.
            if (ucsClientHandler.LogInState)
            {
                System.DateTime dtTime = System.DateTime.Now;
                // Month and day are padded to two digits but the time parts are not: month 3, day
                // 2 at 9:05:03 gives a date ending "-03-02" and a time of "9:5:3".
                string strDate = dtTime.Year + "-" + string.Format("{0:d2}", dtTime.Month) + "-" + string.Format("{0:d2}", dtTime.Day);
                string strTime = dtTime.Hour + ":" + dtTime.Minute + ":" + dtTime.Second;
                ucsClientHandler.SendIMLeaveNoteReq(strUserKey, strDate, strTime, txtbChatBox.Text.Trim());
            }

            DialogResult = DialogResult.OK;
        }
        // 傳送 leave note [End]

        private void FormLeaveNote_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the image buttons are disposed here; the input panel belongs to the components
            // container, which Dispose releases.
            imageButtonTitleImage.Dispose();
         
            rescoImgBtnChatBoxTop.Dispose();
            rescoImgBtnChatBoxMiddle.Dispose();
            rescoImgBtnChatBoxBottom.Dispose();

            rescoImgBtnSend.Dispose();
        }

        private void txtbChatBox_GotFocus(object sender, System.EventArgs e)
        {
            // The soft keyboard is enabled only while the chat box has focus; LostFocus and Close
            // turn it off.
            inputPanel1.Enabled = true;
        }

        private void txtbChatBox_LostFocus(object sender, System.EventArgs e)
        {
            inputPanel1.Enabled = false;
        }
    }
}
