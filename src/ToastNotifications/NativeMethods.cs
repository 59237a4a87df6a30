using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ToastNotifications
{
    /// <summary>
    /// Win32 entry points used for the pop-up notices: focus handling, animated show and hide, and
    /// rounded window shapes.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32", CallingConvention = CallingConvention.Winapi)]
        internal static extern IntPtr GetForegroundWindow();
        [DllImport("user32", CallingConvention = CallingConvention.Winapi)]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32", CallingConvention = CallingConvention.Winapi)]
        internal static extern bool AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);
        /// <summary>
        /// Returns a region handle; it stays valid only until released, so ownership must pass to a
        /// window or be freed.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        internal static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );
    }

}
