// Stand-in for Microsoft.WindowsCE.Forms.MessageWindow and Message: a hidden window whose handle
// (Hwnd) is given to other code, and whose messages reach the virtual WndProc on the thread that
// created the window (the UI thread).
// Messages sent to an Hwnd come through the coredll stand-in's SendMessage (stubs/native/coredll.c),
// from managed code or from the native libraries' own threads: the first MessageWindow registers
// Deliver with coredll_SetWindowTarget, and SendMessage calls it. Deliver looks the window up by
// Hwnd and runs WndProc on its thread, waiting until it returns (an LParam such as a
// COPYDATASTRUCT is only valid during the call); WndProc's Result is SendMessage's return value.
// Sent to a text box instead, the edit control's line messages (EM_GETLINECOUNT, EM_LINEINDEX,
// EM_LINELENGTH: how the box wraps its text) are answered from the TextBox.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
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

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr WindowTarget(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        // Held for as long as the program runs: native code keeps calling it.
        private static readonly WindowTarget target = Deliver;

        [DllImport("coredll.dll")]
        private static extern void coredll_SetWindowTarget(WindowTarget target);

        static MessageWindow()
        {
            try
            {
                coredll_SetWindowTarget(target);
            }
            catch (DllNotFoundException)
            {
                // Without the coredll library only MessageWindow.SendMessage reaches the windows.
            }
        }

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

        // What coredll's SendMessage calls. An exception from WndProc goes where WinForms sends
        // one thrown in a window procedure (Application.ThreadException), not into native code.
        private static IntPtr Deliver(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            TextBoxBase box = Control.FromHandle(hWnd) as TextBoxBase;
            if (box != null)
                return (IntPtr)EditLines(box, msg, wParam.ToInt32());
            Message m = Message.Create(hWnd, msg, wParam, lParam);
            try
            {
                SendMessage(ref m);
            }
            catch (Exception e)
            {
                Application.OnThreadException(e);
            }
            return m.Result;
        }

        private const int EM_GETLINECOUNT = 186, EM_LINEINDEX = 187, EM_LINELENGTH = 193;

        // The box's lines as it wraps them, by the index of each line's first character.
        private static int EditLines(TextBoxBase box, int msg, int wParam)
        {
            List<int> starts = new List<int> { 0 };
            for (int next; (next = box.GetFirstCharIndexFromLine(starts.Count)) > starts[starts.Count - 1]; )
                starts.Add(next);
            switch (msg)
            {
                case EM_GETLINECOUNT:
                    return starts.Count;
                case EM_LINEINDEX:
                    return wParam >= 0 && wParam < starts.Count ? starts[wParam] : -1;
                case EM_LINELENGTH:
                    int line = Math.Max(starts.FindLastIndex(start => start <= wParam), 0);
                    return (line + 1 < starts.Count ? starts[line + 1] : box.TextLength) - starts[line];
            }
            return 0;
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
