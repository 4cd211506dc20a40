// Stand-in for Resco.Controls.OutlookControls.ImageButton (and its Alignment enum): a WinForms
// button that draws its default or pressed image and its text plainly, keeps a checked state for
// the check/radio/state styles and raises the ordinary Control events (Click, MouseDown, ...).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.OutlookControls
{
    // The first nine values follow the nine places row by row; the client also casts 3 to it.
    public enum Alignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight,
                            Left, Right, LeftTop, LeftCenter }

    public class ImageButton : Control, ISupportInitialize
    {
        // The client casts 3 and 4 to it as well; the order has no meaning beyond the styles below.
        public enum ButtonType { Button, Text, Image, ImageText, ImageLeft, TextOnImage, Center, HeaderTruncateImageLeft,
            CheckBox, Checkbox, Radio, StateButton, UseImages, Imaged, NoImage, Border, Stretching, SetHeight, Picture, Label,
            TextOnPicture, COLOR, DropDownList, StartScreen, ButtonGroupSelector, REMP4ImageButton4, REMP4RadioButton4 }

        private bool pressed, initializing, autoTransparent, borderEnabled = true, isChecked;
        private ButtonType style;
        private Color borderColor = Color.Black, focusedBackColor, focusedColor, foreColorPressed, pressedBackColor, pressedBorderColor;
        private Alignment? imageAlignment;
        private Alignment textAlignment = Alignment.MiddleCenter;
        private Image imageDefault, imagePressed, imageVgaDefault, imageVgaPressed;
        private int imageIndexDefault = -1;
        private ImageList imageList;
        private Point? imageLocation, textLocation;
        private string textDefault;

        // Drawn straight to the window, with no back buffer: what a Paint handler draws there itself
        // (CreateGraphics, the popups' title and text) stays on top, as on the device. Each tap is a
        // click, as on the device: a quick second press is no double click (see OnMouseUp).
        public ImageButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
        }

        public bool AutoTransparent { get { return autoTransparent; } set { autoTransparent = value; Changed(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Changed(); } }
        public bool BorderEnabled { get { return borderEnabled; } set { borderEnabled = value; Changed(); } }
        public ButtonType ButtonStyle { get { return style; } set { style = value; Changed(); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; Changed(); } }
        public Color FocusedBackColor { get { return focusedBackColor; } set { focusedBackColor = value; Changed(); } }
        public Color FocusedColor { get { return focusedColor; } set { focusedColor = value; Changed(); } }
        public Color ForeColorPressed { get { return foreColorPressed; } set { foreColorPressed = value; Changed(); } }
        public Alignment ImageAlignment { get { return imageAlignment ?? Alignment.MiddleCenter; } set { imageAlignment = value; Changed(); } }
        public Image ImageDefault { get { return imageDefault; } set { imageDefault = value; Changed(); } }
        public Image ImagePressed { get { return imagePressed; } set { imagePressed = value; Changed(); } }
        public int ImageIndexDefault { get { return imageIndexDefault; } set { imageIndexDefault = value; Changed(); } }
        public ImageList ImageList { get { return imageList; } set { imageList = value; Changed(); } }
        public Point ImageLocation { get { return imageLocation ?? Point.Empty; } set { imageLocation = value; Changed(); } }
        public Image ImageVgaDefault { get { return imageVgaDefault; } set { imageVgaDefault = value; Changed(); } }
        public Image ImageVgaPressed { get { return imageVgaPressed; } set { imageVgaPressed = value; Changed(); } }
        public Color PressedBackColor { get { return pressedBackColor; } set { pressedBackColor = value; Changed(); } }
        public Color PressedBorderColor { get { return pressedBorderColor; } set { pressedBorderColor = value; Changed(); } }
        public Alignment TextAlignment { get { return textAlignment; } set { textAlignment = value; Changed(); } }
        public string TextDefault { get { return textDefault; } set { textDefault = value; Changed(); } }
        public Point TextLocation { get { return textLocation ?? Point.Empty; } set { textLocation = value; Changed(); } }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Invalidate(); }

        private void Changed() { if (!initializing) Invalidate(); }

        private bool IsCheck { get { return style == ButtonType.CheckBox || style == ButtonType.Checkbox || style == ButtonType.StateButton; } }
        private bool IsRadio { get { return style == ButtonType.Radio || style == ButtonType.REMP4RadioButton4; } }

        private static ContentAlignment Place(Alignment a)
        {
            switch (a)
            {
                case Alignment.Left: case Alignment.LeftCenter: return ContentAlignment.MiddleLeft;
                case Alignment.Right: return ContentAlignment.MiddleRight;
                case Alignment.LeftTop: return ContentAlignment.TopLeft;
                default: return Draw.Place((int)a);
            }
        }

        // A press flips Checked on every button but the radio styles (the client reads it back from
        // check boxes of the Button, ImageLeft and ImageText styles too), before the client's
        // MouseDown and Click handlers run, so they read the new state or set their own.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { pressed = true; if (!IsRadio) isChecked = !isChecked; Invalidate(); }
            base.OnMouseDown(e);
        }

        // Mono's X11 driver makes a second press within the double-click time at the same point of a
        // window a double click, on whichever control it lands, and then raises no Click (Clicks is 2):
        // that press is a click too.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            if (e.Button == MouseButtons.Left && e.Clicks > 1 && ClientRectangle.Contains(e.Location)) OnClick(e);
            base.OnMouseUp(e);
        }

        // Radio styles take the checked state (clearing radio siblings) before the client's Click
        // handler runs, so the handler reads the new state.
        protected override void OnClick(EventArgs e)
        {
            if (IsRadio)
            {
                if (Parent != null)
                    foreach (Control c in Parent.Controls)
                    {
                        ImageButton b = c as ImageButton;
                        if (b != null && b != this && b.IsRadio) b.Checked = false;
                    }
                Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            bool down = pressed || ((IsCheck || IsRadio) && isChecked);
            Color back = down && !pressedBackColor.IsEmpty ? pressedBackColor : Focused && !focusedBackColor.IsEmpty ? focusedBackColor : BackColor;
            if (!autoTransparent) Draw.Fill(g, back, r);

            Image img = down ? (imageVgaPressed ?? imagePressed) : null;
            if (img == null) img = imageVgaDefault ?? imageDefault ?? Draw.FromList(imageList, imageIndexDefault);
            if (imageLocation.HasValue)
                Draw.Image(g, img, new Rectangle(imageLocation.Value, img == null ? Size.Empty : img.Size), null, Color.Empty);
            else
                Draw.Image(g, img, r, imageAlignment.HasValue ? Place(imageAlignment.Value) : (ContentAlignment?)null, Color.Empty);

            string text = textDefault ?? Text;
            Color fore = !Enabled ? SystemColors.GrayText : down && !foreColorPressed.IsEmpty ? foreColorPressed : ForeColor;
            if (textLocation.HasValue)
                Draw.Text(g, text, Font, fore, new Rectangle(textLocation.Value, new Size(r.Width - textLocation.Value.X, r.Height - textLocation.Value.Y)), ContentAlignment.TopLeft, false);
            else
                Draw.Text(g, text, Font, fore, r, Place(textAlignment), false);

            if (borderEnabled)
                Draw.Frame(g, down && !pressedBorderColor.IsEmpty ? pressedBorderColor : Focused && !focusedColor.IsEmpty ? focusedColor : borderColor, r);
            base.OnPaint(e);
        }
    }
}
