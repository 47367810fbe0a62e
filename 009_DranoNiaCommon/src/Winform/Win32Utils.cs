/*
 * P/Invoke wrappers for user32 and gdi32. One adds the no-activate extended style to a window so
 * that clicking it does not take focus, and the other frees a GDI object handle. Both return
 * without doing anything unless the platform is Windows NT.
 */
using System.Runtime.InteropServices;

namespace Fenratra.Winform.Com.Utils
{
    public static class Win32Utils
    {
        /// <summary>
        /// Index of the extended window style, used with GetWindowLong and SetWindowLong.
        /// </summary>
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_NOACTIVATE = 0x08000000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// 窗体不获取焦点（只在 Windows 上有这个窗口样式）
        /// </summary>
        public static void SetFormNoFocus(IntPtr handle)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }

            // Reads the current extended style and ORs in the flag, so the existing style bits
            // stay set.
            SetWindowLong(handle, GWL_EXSTYLE, GetWindowLong(handle, GWL_EXSTYLE) | WS_EX_NOACTIVATE);
        }

        /// <summary>
        /// 释放GDI对象句柄（只在 Windows 上有 gdi32）
        /// </summary>
        public static void DeleteGdiObject(IntPtr handle)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }

            // After this call the handle is released and must not be used again.
            DeleteObject(handle);
        }
    }
}
