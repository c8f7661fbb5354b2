/*
 * Wraps a few Win32 calls made through P/Invoke for the WPF windows: one rewrites a window's
 * extended style, one synthesizes a key press and release, and one turns a GDI+ Bitmap into a WPF
 * BitmapSource. The helpers are static and keep no state between calls.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using IO = System.IO;

namespace iControl
{
    class Shared
    {
        /// <summary>
        /// Source: http://stackoverflow.com/questions/357076/best-way-to-hide-a-window-from-the-alt-tab-program-switcher
        /// </summary>
        public const int GWL_EXSTYLE = -20;
        public const int WS_EX_TOOLWINDOW = 0x00000080;
        public const int WS_EX_APPWINDOW = 0x00040000;

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr window, int index, int value);

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr window, int index);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Flag value that marks a keybd_event call as a key release; a flag of zero marks a press.
        /// </summary>
        private const uint KEYEVENTF_KEYUP = 0x0002;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte virtualKey, byte scanCode, uint flags, UIntPtr extraInfo);

        /// <summary>
        /// Presses and releases a key system-wide, as if it were typed. The system's own volume
        /// keys step the master volume and toggle its mute.
        /// </summary>
        public static void PressKey(System.Windows.Forms.Keys key)
        {
            // The byte cast keeps only the virtual key code, so modifier bits are dropped:
            // Keys.Control | Keys.A (0x20041) sends 0x41.
            keybd_event((byte)key, 0, 0, UIntPtr.Zero);
            keybd_event((byte)key, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }

        public static void HideWindowFromCtrlAltDelete(Window window)
        {
            var wndHelper = new WindowInteropHelper(window).Handle;
            // Read-modify-write: the OR sets the tool-window bit 0x80 and the AND clears the
            // app-window bit 0x40000, leaving all other style bits as they were.
            SetWindowLong(wndHelper, GWL_EXSTYLE, (GetWindowLong(wndHelper, GWL_EXSTYLE) | WS_EX_TOOLWINDOW) & ~WS_EX_APPWINDOW);
        }

        /// <summary>
        /// Converts a bitmap to bitmap source for use in images
        /// 
        /// Source: http://www.pinvoke.net/default.aspx/gdi32.deleteobject
        /// </summary>
        /// <param name="source">bitmap to convert</param>
        /// <returns></returns>
        public static System.Windows.Media.Imaging.BitmapSource ConvertToBitmapSource(Bitmap source)
        {
            IntPtr hBitmap = source.GetHbitmap();
            try
            {
                // Int32Rect.Empty takes the whole bitmap, and the size options keep the source's
                // width and height.
                return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                   hBitmap,
                   IntPtr.Zero,
                   Int32Rect.Empty,
                   BitmapSizeOptions.FromWidthAndHeight(source.Width, source.Height));
            }
            finally
            {
                // Runs on success or exception, so each call frees the GDI bitmap that GetHbitmap
                // created.
                DeleteObject(hBitmap);
            }
        }
    }
}
