// Stand-in for Microsoft.WindowsCE.Forms.InputPanel (the Windows Mobile soft keyboard).
// A desktop has no soft keyboard: the panel always reports itself disabled, with empty bounds,
// and never raises EnabledChanged.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        // Showing the keyboard is asked for on every text box focus; there is none to show.
        public bool Enabled
        {
            get { return false; }
            set { }
        }

        public Rectangle Bounds
        {
            get { return Rectangle.Empty; }
        }

        public event EventHandler EnabledChanged
        {
            add { }
            remove { }
        }
    }
}
