/*
 * A control that paints a background image blended at a constant alpha onto an off-screen bitmap,
 * then draws two status icons from image lists on top of it. OnResize keeps the back buffer
 * matched to the client size. OnPaint clears the buffer, alpha-blends BackGroundImage into it
 * through GDI device contexts, copies the buffer to the screen, and then draws the IM and phone
 * icons. The icon rectangles stay empty until the location setters run, so locations should be
 * assigned before icons are expected in place.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace WelroRio
{
    public class AlphaBlendPanel : Control
    {
        private Point ptIMImgLocation = Point.Empty;
        private Point ptPhoneImgLocation = Point.Empty;
        private Rectangle rectIM = new Rectangle();
        private Rectangle rectPhone = new Rectangle();
        /// <summary>
        /// Sized to the client area. It is null while the width or height is zero, and OnPaint then
        /// only fills with BackColor.
        /// </summary>
        private Bitmap backBuffer;
        private Image imgDisplay;
        private Image imgIMStatus;
        private Image imgPhoneStatus;
        private int iIMStatusListIndex;
        private int iPhoneStatusListIndex;
        private ImageList imgIMStatusList;
        private ImageList imgPhoneStatusList;
        /// <summary>
        /// Copied into the blend's SourceConstantAlpha on every paint. The setter does not
        /// invalidate, so a change shows on the next repaint.
        /// </summary>
        private byte bTransparencyValue;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;

        public Image BackGroundImage
        {
            get { return imgDisplay; }
            set { imgDisplay = value; }
        }

        public ImageList IMStatusImageList
        {
            get { return imgIMStatusList; }
            set { imgIMStatusList = value; }
        }

        public ImageList PhoneStatusImageList
        {
            get { return imgPhoneStatusList; }
            set { imgPhoneStatusList = value; }
        }

        public int IMStatusImgListIndex
        {
            get { return iIMStatusListIndex; }
            set
            {
                iIMStatusListIndex = value;
                // Only the icon's 38x38 area is invalidated, not the whole control.
                this.Invalidate(rectIM);
            }
        }

        public int PhoneStatusImgListIndex
        {
            get { return iPhoneStatusListIndex; }
            set
            {
                iPhoneStatusListIndex = value;
                this.Invalidate(rectPhone);
            }
        }

        public Point IMImageLocation
        {
            get { return ptIMImgLocation; }
            set
            {
                // A point outside the client area is ignored and the previous location is kept.
                // With a 100x100 client, setting (120, 10) leaves the old point, and the rectangle
                // is rebuilt from that old point.
                if (ClientRectangle.Contains(value))
                    ptIMImgLocation = value;
                rectIM.X = ptIMImgLocation.X;
                rectIM.Y = ptIMImgLocation.Y;
                // The size is fixed, so every status image is scaled into a 38x38 box whatever its
                // own size.
                rectIM.Width = 38;
                rectIM.Height = 38;
            }
        }

        public Point PhoneImageLocation
        {
            get { return ptPhoneImgLocation; }
            set
            {
                if (ClientRectangle.Contains(value))
                    ptPhoneImgLocation = value;
                rectPhone.X = ptPhoneImgLocation.X;
                rectPhone.Y = ptPhoneImgLocation.Y;
                rectPhone.Width = 38;
                rectPhone.Height = 38;
            }
        }

        public byte TransparencyValue
        {
            get { return bTransparencyValue; }
            set { bTransparencyValue = value; }
        }

        public AlphaBlendPanel()
        {
            InitializeComponent();
        }

        protected override void OnResize(EventArgs e)
        {
            // The old buffer is released before a new one replaces it, so only one buffer is held
            // at a time.
            if (backBuffer != null)
            {
                backBuffer.Dispose();
                backBuffer = null;
            }

            // A minimized or zero-sized control keeps no buffer at all.
            if (this.ClientSize.Width > 0 && this.ClientSize.Height > 0)
                this.backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height, PixelFormat.Format32bppRgb);
        }

        protected void OnDrawIMStatus()
        {
            // Draws through a separate Graphics rather than the paint one. OnPaint calls this
            // after the buffer is copied, so the icon ends up on top.
            Graphics g = this.CreateGraphics();

            // With an empty list nothing is drawn. Otherwise the stored index must be valid for
            // the list.
            if (imgIMStatusList.Images.Count > 0)
            {
                imgIMStatus = imgIMStatusList.Images[iIMStatusListIndex];
                if (imgIMStatus != null)
                {
                    ImageAttributes attrb = new ImageAttributes();
                    // Pixels of exactly fuchsia are skipped, which makes that color act as
                    // transparency around the icon.
                    attrb.SetColorKey(Color.Fuchsia, Color.Fuchsia);
                    g.DrawImage(imgIMStatus, rectIM, 0, 0, imgIMStatus.Width, imgIMStatus.Height, GraphicsUnit.Pixel, attrb);

                }
            }
            g.Dispose();
        }

        protected void OnDrawPhoneStatus()
        {
            Graphics g = this.CreateGraphics();

            if (imgPhoneStatusList.Images.Count > 0)
            {
                imgPhoneStatus = imgPhoneStatusList.Images[iPhoneStatusListIndex];
                if (imgPhoneStatus != null)
                {
                    ImageAttributes attrb = new ImageAttributes();
                    attrb.SetColorKey(Color.Fuchsia, Color.Fuchsia);
                    g.DrawImage(imgPhoneStatus, rectPhone, 0, 0, imgPhoneStatus.Width, imgPhoneStatus.Height, GraphicsUnit.Pixel, attrb);

                }
            }
            g.Dispose();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (backBuffer != null)
            {
                using (Graphics g = Graphics.FromImage(this.backBuffer))
                {
                    // Clearing first lets BackColor show through where the blended image is partly
                    // transparent or does not reach.
                    g.Clear(this.BackColor);
                    // get the hdc to the images so we can call into gdidll
                    if (imgDisplay != null)
                    using (Graphics g2 = Graphics.FromImage(imgDisplay))
                    {
                        // While a device context is held, its Graphics cannot be used. Both
                        // contexts are released before the using blocks dispose their Graphics.
                        IntPtr hdcDest = g.GetHdc();
                        
                        IntPtr hdcSrc = g2.GetHdc();

                        GraphicsExt.BlendFunction blend = new GraphicsExt.BlendFunction();
                        blend.BlendOp = GraphicsExt.BlendOperation.AC_SRC_OVER;
                        blend.BlendFlags = 0;
                        blend.SourceConstantAlpha = bTransparencyValue;
                        blend.AlphaFormat = GraphicsExt.AlphaFormat.AC_SRC_OVER;
                        // The image is drawn at its own full size from the client origin without
                        // scaling. Any part larger than the buffer falls outside it.
                        GraphicsExt.AlphaBlend(hdcDest, this.ClientRectangle.Left, this.ClientRectangle.Top,
                            imgDisplay.Width, imgDisplay.Height, hdcSrc, 0, 0, imgDisplay.Width, imgDisplay.Height, blend);

                        g.ReleaseHdc(hdcDest);
                        g2.ReleaseHdc(hdcSrc);
                    }
                }

                // The finished frame goes to the screen in one draw, and the icons are painted
                // over it afterwards.
                pe.Graphics.DrawImage(this.backBuffer, 0, 0);
                this.OnDrawIMStatus();
                this.OnDrawPhoneStatus();
            }
            else
            {
                pe.Graphics.Clear(this.BackColor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here before the base control cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
