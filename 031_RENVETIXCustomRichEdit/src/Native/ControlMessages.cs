namespace RENVETIX.CustomRichEdit.Native
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Sends window messages to a control's native window (SendMessageW), with the parameter kinds
    /// that the rich edit messages take.
    /// </summary>
    public static class ControlMessages
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW")]
        private static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW")]
        private static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, [MarshalAs(UnmanagedType.IUnknown)] out object lParam);

        public static int SendMessage(this Control control, int msg, int wParam, IntPtr lParam)
        {
            return (int)SendMessage(new HandleRef(control, control.Handle), msg, (IntPtr)wParam, lParam);
        }

        public static int SendMessage(this Control control, int msg, int wParam, long lParam)
        {
            return control.SendMessage(msg, wParam, (IntPtr)lParam);
        }

        public static int SendMessage(this Control control, int msg, int wParam, uint lParam)
        {
            return control.SendMessage(msg, wParam, (IntPtr)lParam);
        }

        /// <summary>
        /// For messages that hand back an interface pointer through lParam, such as
        /// EM_GETOLEINTERFACE.
        /// </summary>
        public static int SendMessage(this Control control, int msg, int wParam, out object lParam)
        {
            return (int)SendMessage(new HandleRef(control, control.Handle), msg, (IntPtr)wParam, out lParam);
        }
    }
}
