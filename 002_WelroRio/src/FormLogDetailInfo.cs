/*
 * Handles the log detail dialog's close menu and user-info button, closing with OK and, when a
 * destination user key was set, asking the main form to show that user's info.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelroRio
{
    public partial class FormLogDetailInfo : Form
    {
        private void menuItemClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void rescoImgBtnUserInfo_Click(object sender, EventArgs e)
        {
            // -1 is the field's initial value, kept when DestUserKey was never assigned.
            if (this.iDestUserKey == -1) {
                MessageBox.Show("No detail information");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.frmMainWnd.ShowSharedUserInfo(this.iDestUserKey.ToString());
        }

        private void FormLogDetailInfo_Closing(object sender, CancelEventArgs e)
        {
        }
    }
}
