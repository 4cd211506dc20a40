using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace WelroRio
{
    /// <summary>
    /// A panel that can draw a simple border around wrapped controls.
    /// </summary>
    public partial class BorderPanel : Panel
    {
        private System.ComponentModel.IContainer components;

        private Color colorBorder = Color.Black;

        public Color BorderColor
        {
            get
            {
                return this.colorBorder;
            }
            set
            {
                // No invalidate happens here, so a new colour shows only on the next paint.
                this.colorBorder = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the BorderPanel class.
        /// </summary>
        public BorderPanel ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paints the border around the pannel
        /// </summary>
        /// <param name="e">Paint event arguments that contain the graphics device.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The whole client area is filled with BackColor before the border is drawn, so each
            // paint starts from a plain background.
            e.Graphics.Clear(this.BackColor);
            using (Pen borderColor = new Pen(this.colorBorder))
            {
                // DrawRectangle with a one-pixel pen covers width + 1 pixels, so a 100x50 panel is
                // outlined from (0,0) to (99,49).
                Rectangle borderRect = new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                e.Graphics.DrawRectangle(borderColor, borderRect);
            }
        }
    }
}
