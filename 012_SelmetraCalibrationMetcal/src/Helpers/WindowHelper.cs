/*
 * Gives access to the application's main window and changes a window's title bar through user32.
 * It can clear style bits to drop the system menu or the minimize box, gray Close in the system
 * menu, or raise the window to the front. Every change goes through WhenHandle, which runs it at
 * once when a native handle exists and otherwise defers it to SourceInitialized.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Selmetra.Calibration.Metcal.Helpers
{
    /// <summary>
    /// The main window and the title bar changes dialogs make to themselves. The changes apply
    /// once the window has a handle.
    /// </summary>
    public static class WindowHelper
    {
        /// <summary>
        /// GWL_STYLE selects the window style word; each WS_ mask below clears one bit and keeps
        /// the rest.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;
        private const int WS_MINIMIZEBOX = 0x20000;
        private const uint SC_CLOSE = 0xF060;
        private const uint MF_BYCOMMAND = 0x0;
        private const uint MF_GRAYED = 0x1;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        public static Window MainWindow => Application.Current?.MainWindow;

        public static void RemoveControlBox(Window window)
        {
            // Without WS_SYSMENU the title bar shows no system menu or caption buttons.
            WhenHandle(window, h => SetWindowLong(h, GWL_STYLE, GetWindowLong(h, GWL_STYLE) & ~WS_SYSMENU));
        }

        public static void DisableMinimizeButton(Window window)
        {
            WhenHandle(window, h => SetWindowLong(h, GWL_STYLE, GetWindowLong(h, GWL_STYLE) & ~WS_MINIMIZEBOX));
        }

        public static void DisableCloseButton(Window window)
        {
            // MF_BYCOMMAND makes SC_CLOSE identify the item by command, and MF_GRAYED disables it.
            WhenHandle(window, h => EnableMenuItem(GetSystemMenu(h, false), SC_CLOSE, MF_BYCOMMAND | MF_GRAYED));
        }

        /// <summary>
        /// Raises the window above the others and activates it, without leaving it topmost.
        /// </summary>
        public static void BringToTop(Window window)
        {
            WhenHandle(window, h =>
            {
                // Making the window topmost lifts it above other windows; resetting it afterwards
                // keeps the new position without pinning it there.
                window.Topmost = true;
                window.Activate();
                window.Topmost = false;
            });
        }

        private static void WhenHandle(Window window, Action<IntPtr> action)
        {
            if (window == null)
            {
                return;
            }
            IntPtr handle = new WindowInteropHelper(window).Handle;
            if (handle != IntPtr.Zero)
            {
                action(handle);
                return;
            }
            // The handle is still zero here, so the handler reads it again once the native window
            // exists.
            window.SourceInitialized += (s, e) => action(new WindowInteropHelper(window).Handle);
        }
    }
}
