/*
 * Shows a borderless popup with an icon, a title, body text and an OK button (plus Cancel for
 * questions), and reports the user's choice through DialogResult. Callers set the write-only
 * properties before the form loads, because the Load handler reads the icon type and timer
 * settings once to lay out buttons and start the timer. The body button's Paint handler draws both
 * texts over its background image. A timer always runs, so the popup closes itself with Cancel if
 * nobody presses a button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelroRio
{
    public partial class FormPopupBig : Form
    {
        /// <summary>
        /// Used when the closing timer is not enabled, so an unattended popup still closes after 30
        /// seconds.
        /// </summary>
        private const int iClosingTimerIntervalMax = 30000;

        private string strTitleText = String.Empty;
        private Font fontTitle = new Font("Tahoma", 14, FontStyle.Regular);
        // Opaque, as the device draws every colour (a 0xRRGGBB value alone has alpha 0).
        private SolidBrush brushTitle = new SolidBrush(Color.FromArgb(0x90, 0x90, 0x90));
        /// <summary>
        /// Coordinates are relative to the body button, which fills the form from (0,0).
        /// </summary>
        private RectangleF rectTitle = new RectangleF(104, 9, 307, 52);

        private string strBodyText = String.Empty;
        private Font fontBody = new Font("Tahoma", 12, FontStyle.Regular);
        private SolidBrush brushBody = new SolidBrush(Color.FromArgb(0x29, 0x29, 0x29));
        private RectangleF rectBody = new RectangleF(75, 83, 272, 317);

        private bool bClosingTimerOn = false;
        /// <summary>
        /// Only applied when EnableClosingTimer is true; otherwise the 30-second maximum is used.
        /// </summary>
        private int iClosingTimerInterval = 1000;

        /// <summary>
        /// Values not matched in Load fall to the default branch, which shows the alert icon.
        /// </summary>
        private ICON_TYPE iconType;

        #region public property

        /// <summary>
        /// The text shows up on the next paint of the body button, so it should be set before the
        /// form is shown.
        /// </summary>
        public string TitleText
        {
            set { strTitleText = value; }
        }

        public string BodyText
        {
            set { strBodyText = value; }
        }

        public bool EnableClosingTimer
        {
            set { bClosingTimerOn = value; }
        }

        public int ClosingTimerInterval
        {
            set { iClosingTimerInterval = value; }
        }

        /// <summary>
        /// Read only in Load; setting it afterwards does not change the icon or the buttons.
        /// </summary>
        public ICON_TYPE IconType
        {
            set { iconType = value; }
        }
        #endregion

        public FormPopupBig()
        {
            InitializeComponent();
            this.rescoImgBtnBody.Enabled = true;
            this.rescoImgBtnIcon.Enabled = true;
            this.rescoImgBtnOK.Enabled = true;
            this.rescoImgBtnCancel.Enabled = true;
        }

        private void FormPopupBig_Load(object sender, EventArgs e)
        {
            rescoImgBtnBody.ImageDefault = Properties.Resources.popup_bg_big;
            rescoImgBtnBody.BorderEnabled = false;

            rescoImgBtnOK.Visible = true;
            // Cancel is hidden unless the icon type is a question. A lone OK sits at x 129, which
            // centres a 163-wide button in the 420-wide panel: (420 - 163) / 2 = 128.5.
            rescoImgBtnCancel.Visible = false;
            switch (iconType)
            {
                case ICON_TYPE.ICONTYPE_ALERT:
                    rescoImgBtnIcon.ImageDefault = Properties.Resources.icon_alert;
                    rescoImgBtnOK.Location = new Point(129, 436);
                    break;

                case ICON_TYPE.ICONTYPE_CHECK:
                    rescoImgBtnIcon.ImageDefault = Properties.Resources.icon_check;
                    rescoImgBtnOK.Location = new Point(129, 436);
                    break;

                case ICON_TYPE.ICONTYPE_QUESTION:
                    rescoImgBtnIcon.ImageDefault = Properties.Resources.icon_question;
                    rescoImgBtnOK.Location = new Point(33, 436);
                    rescoImgBtnCancel.Location = new Point(214, 436);
                    rescoImgBtnCancel.Visible = true;
                    break;

                case ICON_TYPE.ICONTYPE_WARNING:
                    rescoImgBtnIcon.ImageDefault = Properties.Resources.icon_warning;
                    rescoImgBtnOK.Location = new Point(129, 436);
                    break;

                default:
                    rescoImgBtnIcon.ImageDefault = Properties.Resources.icon_alert;
                    rescoImgBtnOK.Location = new Point(129, 436);
                    break;
            }
            rescoImgBtnIcon.BorderEnabled = false;

            rescoImgBtnOK.ImageDefault = Properties.Resources.button_ok_no_normal;
            rescoImgBtnOK.ImagePressed = Properties.Resources.button_ok_no_touch;
            rescoImgBtnOK.BorderEnabled = false;

            // Cancel reuses the OK images; only its designer text "Cancel" tells them apart.
            rescoImgBtnCancel.ImageDefault = Properties.Resources.button_ok_no_normal;
            rescoImgBtnCancel.ImagePressed = Properties.Resources.button_ok_no_touch;
            rescoImgBtnCancel.BorderEnabled = false;

            // Replaces the designer's position of (0, 52).
            this.Location = new Point(29, 77);

            if (bClosingTimerOn)
            {
                timerClosing.Interval = iClosingTimerInterval;
            }
            else
            {
                timerClosing.Interval = iClosingTimerIntervalMax;
            }
            // Started in both cases, so the form always closes after one interval at most.
            timerClosing.Enabled = true;
        }

        private void rescoImgBtnOK_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so that a tick cannot close the form a second time and
            // overwrite OK with Cancel.
            this.timerClosing.Enabled = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void timerClosing_Tick(object sender, EventArgs e)
        {
            this.timerClosing.Enabled = false;
            // A timeout gives the same result as pressing Cancel, so the caller cannot tell the
            // two apart.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void rescoImgBtnBody_Paint(object sender, PaintEventArgs e)
        {
            // The strings are drawn after the button paints its background image, so the text sits
            // on top of it.
            Graphics g = rescoImgBtnBody.CreateGraphics();
            // Drawing into a RectangleF wraps the text within the rectangle and clips any lines
            // that do not fit.
            g.DrawString(strTitleText, fontTitle, brushTitle, rectTitle);
            g.DrawString(strBodyText, fontBody, brushBody, rectBody);
        }

        private void rescoImgBtnCancel_Click(object sender, EventArgs e)
        {
            this.timerClosing.Enabled = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
