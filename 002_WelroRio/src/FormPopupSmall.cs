/*
 * A borderless popup draws a title and body text over a stretched background image, with an icon
 * and an OK button, plus a Cancel button for questions. Callers set TitleText, BodyText, IconType,
 * EnableClosingTimer and ClosingTimerInterval before showing the form, because the Load handler
 * reads the last three to pick the icon, the button layout and the timer interval. The body
 * button's Paint handler draws both strings on each repaint. The form closes with OK when OK is
 * pressed, and with Cancel when Cancel is pressed or the timer fires first.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion
using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;

namespace WelroRio
{
    public partial class FormPopupSmall : Form
    {
        #region Constructors

        public FormPopupSmall()
        {
            InitializeComponent();

            rescoImgBtnBody.Enabled = true;
            rescoImgBtnIcon.Enabled = true;
            rescoImgBtnOK.Enabled = true;
            rescoImgBtnCancel.Enabled = true;
        }
        #endregion

        private void FormPopupSmall_Load(object sender, EventArgs e)
        {
            this.rescoImgBtnBody.ImageDefault = Properties.Resources.popup_bg;
            this.rescoImgBtnBody.BorderEnabled = false;

            this.rescoImgBtnOK.Visible = true;
            this.rescoImgBtnCancel.Visible = false;

            // Any value not listed falls into the alert branch. One-button layouts centre OK at
            // x=129. The question layout puts two 163-wide buttons at 33–196 and 214–377, so both
            // fit inside the 420-wide panel.
            switch (iconType)
            {
                case ICON_TYPE.ICONTYPE_ALERT:
                default:
                    this.rescoImgBtnIcon.ImageDefault = Properties.Resources.icon_alert;
                    this.rescoImgBtnOK.Location = new Point(129, 249);
                    break;
                case ICON_TYPE.ICONTYPE_CHECK:
                    this.rescoImgBtnIcon.ImageDefault = Properties.Resources.icon_check;
                    this.rescoImgBtnOK.Location = new Point(129, 249);
                    break;
                case ICON_TYPE.ICONTYPE_QUESTION:
                    this.rescoImgBtnIcon.ImageDefault = Properties.Resources.icon_question;
                    this.rescoImgBtnOK.Location = new Point(33, 249);
                    this.rescoImgBtnCancel.Location = new Point(214, 249);
                    this.rescoImgBtnCancel.Visible = true;
                    break;
                case ICON_TYPE.ICONTYPE_WARNING:
                    this.rescoImgBtnIcon.ImageDefault = Properties.Resources.icon_warning;
                    this.rescoImgBtnOK.Location = new Point(129, 249);
                    break;
            }

            this.rescoImgBtnIcon.BorderEnabled = false;

            this.rescoImgBtnOK.ImageDefault = Properties.Resources.button_ok_no_normal;
            this.rescoImgBtnOK.ImagePressed = Properties.Resources.button_ok_no_touch;
            this.rescoImgBtnOK.BorderEnabled = false;
            this.rescoImgBtnCancel.ImageDefault = Properties.Resources.button_ok_no_normal;
            this.rescoImgBtnCancel.ImagePressed = Properties.Resources.button_ok_no_touch;
            this.rescoImgBtnCancel.BorderEnabled = false;

            // This fixed screen position replaces the designer's (0, 52) once the form loads.
            this.Location = new Point(29, 225);
            // The timer runs in both branches, so the popup always closes itself. For example,
            // EnableClosingTimer=true with ClosingTimerInterval=2000 closes with Cancel after 2 s.
            // With the timer switched off, it closes after 30 s.
            if (bClosingTimerOn)  //for Complete & Error Messages
            {
                timerClosing.Interval = iClosingTimerInterval;
            }
            else  //for Confirmation messages, the maximum interval is used. 
            {
                timerClosing.Interval = iClosingTimerIntervalMax;
            }

            // The timer is started only here, so the countdown begins at load.
            timerClosing.Enabled = true;
        }

        #region on paint
        
        private void rescoImgBtnBody_Paint(object sender, PaintEventArgs e)
        {
            // Both strings are drawn on every repaint, the title to the right of the icon and the
            // body below both.
            Graphics g = this.rescoImgBtnBody.CreateGraphics();
            g.DrawString(strTitleText, fontTitle, brushTitle, rectTitle);
            g.DrawString(strBodyText, fontBody, brushBody, rectBody);
        }
        #endregion

        #region Properity
        
        /// <summary>
        /// There is no getter; the value is read only when the body button paints.
        /// </summary>
        public string TitleText
        {
            set
            {
                strTitleText = value;
            }
        }

        private string strTitleText = string.Empty;
        private Font fontTitle = new Font("Tahoma", 14.0f, FontStyle.Regular);   
        /// <summary>
        /// A grey of 144.
        /// </summary>
        // Opaque, as the device draws every colour (an RGB value alone has alpha 0).
        private SolidBrush brushTitle = new SolidBrush(Color.FromArgb(144, 144, 144));
        /// <summary>
        /// Starts at x=104, clear of the icon, which spans 9–66.
        /// </summary>
        private RectangleF rectTitle = new RectangleF(104,9,307,52);

        
        public string BodyText
        {
            set
            {
                strBodyText = value;
            }
        }

        /// <summary>
        /// This 30 s interval is used whenever EnableClosingTimer is false.
        /// </summary>
        private const int iClosingTimerIntervalMax = 30000;

        public bool EnableClosingTimer
        {
            set
            {
                this.bClosingTimerOn = value;
            }
        }

        /// <summary>
        /// Milliseconds; used only when EnableClosingTimer is true.
        /// </summary>
        public int ClosingTimerInterval
        {
            set
            {
                this.iClosingTimerInterval = value;
            }
        }

        public ICON_TYPE IconType
        {
            set
            {
                this.iconType = value;
            }
        }

        private string strBodyText = string.Empty;
        private bool bClosingTimerOn;
        private int iClosingTimerInterval = 1000;  //Millionseconds
        private ICON_TYPE iconType;
        private Font fontBody = new Font("Tahoma", 12.0f, FontStyle.Regular);
        /// <summary>
        /// A dark grey of 41.
        /// </summary>
        private SolidBrush brushBody = new SolidBrush(Color.FromArgb(41, 41, 41));
        private RectangleF rectBody = new RectangleF(45, 83, 332, 150);
        #endregion Properity


        #region Event Handlers

        /// <summary>
        /// Stops the timer first so that it cannot fire again after the user has chosen.
        /// </summary>
        private void rescoImgBtnOK_Click(object sender, EventArgs e)
        {
            this.timerClosing.Enabled = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// A timeout reports Cancel, the same result the Cancel button gives.
        /// </summary>
        private void timerClosing_Tick(object sender, EventArgs e)
        {
            this.timerClosing.Enabled = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        /// <summary>
        /// Stops the timer and closes with Cancel, matching a timeout.
        /// </summary>
        private void rescoImgBtnCancel_Click(object sender, EventArgs e)
        {
            this.timerClosing.Enabled = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
