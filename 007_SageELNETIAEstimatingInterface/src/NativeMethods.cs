using System;
using PInvoke;

namespace Sage.ELNETIA.EstimatingInterface
{
    /// <summary>
    /// The window calls of user32 this part makes.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>Brings a window to the front.</summary>
        internal static bool SetForegroundWindow(IntPtr hWnd)
        {
            return User32.SetForegroundWindow(hWnd);
        }

        /// <summary>Posts a message to a window.</summary>
        internal static bool PostMessage(IntPtr hWnd, uint msg, long wParam, long lParam)
        {
            return User32.PostMessage(hWnd, msg, wParam, lParam);
        }

        /// <summary>Sends a message to a window.</summary>
        internal static long SendMessage(IntPtr hWnd, uint msg, long wParam, long lParam)
        {
            return User32.SendMessage(hWnd, msg, wParam, lParam);
        }

        /// <summary>Whether a window is minimized.</summary>
        internal static bool IsIconic(IntPtr hWnd)
        {
            return User32.IsIconic(hWnd);
        }

        /// <summary>Shows a window in a state (9 restores it).</summary>
        internal static bool ShowWindow(IntPtr hWnd, int command)
        {
            return User32.ShowWindow(hWnd, command);
        }
    }
}
