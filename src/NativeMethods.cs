using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// Reads the DPI of a window or a monitor. The Windows functions are called only on Windows;
    /// elsewhere the DPI comes from a screen Graphics.
    /// </summary>
    internal static class NativeMethods
    {
        public enum DpiType
        {
            Effective = 0,
            Angular = 1,
            Raw = 2
        }

        private const uint MonitorDefaultToNearest = 2;

        /// <summary>
        /// Available from Windows 10 version 1607. Returns the DPI, 96 at 100% scaling.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDpiForWindow(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromPoint(Point point, uint flags);

        [DllImport("shcore.dll")]
        private static extern int GetDpiForMonitor(IntPtr monitor, DpiType dpiType, out uint dpiX, out uint dpiY);

        /// <summary>
        /// The scale factor of the monitor that shows the screen, 1.0 at 96 DPI.
        /// </summary>
        public static SizeF GetMonitorDpi(Screen screen, DpiType dpiType)
        {
            // GetDpiForMonitor exists from Windows 8.1 (version 6.3).
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(6, 3))
            {
                uint dpiX;
                uint dpiY;
                IntPtr monitor = MonitorFromPoint(new Point(screen.Bounds.Left + 1, screen.Bounds.Top + 1), MonitorDefaultToNearest);
                if (GetDpiForMonitor(monitor, dpiType, out dpiX, out dpiY) == 0)
                {
                    return new SizeF(dpiX / 96f, dpiY / 96f);
                }
            }

            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return new SizeF(graphics.DpiX / 96f, graphics.DpiY / 96f);
            }
        }
    }
}
