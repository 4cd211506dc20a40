// Stand-in for Microsoft.WindowsCE.Forms.MessageWindow and Message: a hidden window whose handle
// (Hwnd) is given to other code, and whose messages reach the virtual WndProc on the thread that
// created the window (the UI thread).
// Under Mono no native SendMessage reaches the window, so the libraries that post to it (managed
// stand-ins for the native ones) deliver through MessageWindow.SendMessage, which looks the window
// up by Hwnd and runs WndProc on its thread, waiting until it returns (an LParam such as a
// COPYDATASTRUCT is only valid during the call).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public IntPtr HWnd { get; set; }
        public int Msg { get; set; }
        public IntPtr WParam { get; set; }
        public IntPtr LParam { get; set; }
        public IntPtr Result { get; set; }

        public static Message Create(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
        {
            Message m = new Message();
            m.HWnd = hWnd;
            m.Msg = msg;
            m.WParam = wparam;
            m.LParam = lparam;
            return m;
        }
    }

    public class MessageWindow
    {
        private static readonly Dictionary<IntPtr, MessageWindow> windows = new Dictionary<IntPtr, MessageWindow>();

        private readonly Receiver receiver;

        public MessageWindow()
        {
            receiver = new Receiver(this);
            IntPtr handle = receiver.Handle;
            lock (windows)
                windows[handle] = this;
        }

        public IntPtr Hwnd
        {
            get { return receiver.Handle; }
        }

        // Default processing: nothing beyond what the hidden window itself does.
        protected virtual void WndProc(ref Message m)
        {
        }

        // Delivers m to the window whose Hwnd is m.HWnd, on that window's thread, and returns once
        // its WndProc has run; m.Result then holds what WndProc set.
        public static void SendMessage(ref Message m)
        {
            MessageWindow target;
            lock (windows)
            {
                if (!windows.TryGetValue(m.HWnd, out target))
                    return;
            }
            if (target.receiver.InvokeRequired)
            {
                object[] args = new object[] { m };
                target.receiver.Invoke(new DispatchHandler(target.Dispatch), args);
                m = (Message)args[0];
            }
            else
            {
                target.WndProc(ref m);
            }
        }

        private delegate void DispatchHandler(ref Message m);

        private void Dispatch(ref Message m)
        {
            WndProc(ref m);
        }

        // The hidden window: what the window system sends to it goes on to the owner's WndProc.
        private class Receiver : Control
        {
            private readonly MessageWindow owner;

            public Receiver(MessageWindow owner)
            {
                this.owner = owner;
                Visible = false;
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                Message ce = Message.Create(m.HWnd, m.Msg, m.WParam, m.LParam);
                owner.WndProc(ref ce);
                base.WndProc(ref m);
            }
        }
    }
}
