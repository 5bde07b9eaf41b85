/*
 * Declares two user32 window functions and their flag constants, which are used to restore a
 * minimized report window and bring it to the front.
 */
using System;
using System.Runtime.InteropServices;

namespace Vector.ReportViewer.Application.SecurityLibrary
{
    class NativeMethods
    {
        // SetWindowPos flags
        internal const int SWP_FRAMECHANGED = 0x0020;

        internal const int SWP_NOSIZE = 0x0001;
        internal const int SWP_NOMOVE = 0x0002;
        internal const int SWP_SHOWWINDOW = 0x0040;
        internal const int SWP_NOACTIVATE = 0x0010;
        internal const int SWP_NOOWNERZORDER = 0x200;
        internal const int SWP_NOREPOSITION = 0x200;
        internal const int SWP_NOZORDER = 0x0004;

        /// <summary>
        /// This is the ShowWindow command that restores a minimized or maximized window to its
        /// normal size and position.
        /// </summary>
        internal const int SW_RESTORE = 9;


        #region dll imports
        [DllImport("user32.dll")]
        internal static extern Int32 ShowWindow(IntPtr hWnd, uint Msg);

        /// <summary>
        /// The flags combine by bitwise OR. When SWP_NOSIZE and SWP_NOMOVE are set, the position
        /// and size arguments are ignored.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern IntPtr SetWindowPos(IntPtr hWnd, Int32 hWndInsertAfter, Int32 x, Int32 Y, Int32 cx, Int32 cy, Int32 wFlags);
        #endregion
    }
}
