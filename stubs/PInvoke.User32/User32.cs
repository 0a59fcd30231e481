// Stand-in for user32.dll's window calls (FindWindow, SendMessage, PostMessage, SetForegroundWindow, IsIconic,
// ShowWindow), which exist only on Windows. Top-level windows that other programs look for register their class
// here; the register is a folder shared by the programs of this machine (%TEMP%/user32-windows): one file per
// window class holding "<process id> <handle>". A message sent or posted to a window is appended to the file
// <handle>.queue in that folder, which the window's program reads with ReadMessages, and is raised in this
// program by MessagePosted.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace PInvoke
{
    /// <summary>
    /// The window calls of user32.
    /// </summary>
    public static class User32
    {
        /// <summary>Raised in this program for each message sent or posted to a window (handle, message, wParam, lParam).</summary>
        public static event Action<IntPtr, uint, long, long> MessagePosted;

        private static string Folder
        {
            get
            {
                string folder = Path.Combine(Path.GetTempPath(), "user32-windows");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Registers a top-level window of this program under its class name, so that FindWindow finds it.
        /// </summary>
        public static void RegisterWindow(string className, IntPtr handle)
        {
            File.WriteAllText(Path.Combine(Folder, className), Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture) + " " + handle.ToInt64().ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Removes a window class registered by this program.</summary>
        public static void UnregisterWindow(string className)
        {
            File.Delete(Path.Combine(Folder, className));
        }

        /// <summary>
        /// The handle of the running top-level window of a class (the window name is not compared), or zero.
        /// </summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            string path = Path.Combine(Folder, className ?? string.Empty);
            if (!File.Exists(path))
            {
                return IntPtr.Zero;
            }

            string[] values = File.ReadAllText(path).Split(' ');
            int processId;
            long handle;
            if (values.Length != 2 || !int.TryParse(values[0], out processId) || !long.TryParse(values[1], out handle) || !IsRunning(processId))
            {
                return IntPtr.Zero;
            }

            return new IntPtr(handle);
        }

        /// <summary>Sends a message to a window; gives 0.</summary>
        public static long SendMessage(IntPtr hWnd, uint msg, long wParam, long lParam)
        {
            PostMessage(hWnd, msg, wParam, lParam);
            return 0;
        }

        /// <summary>Posts a message to a window; false for a zero handle.</summary>
        public static bool PostMessage(IntPtr hWnd, uint msg, long wParam, long lParam)
        {
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }

            File.AppendAllText(QueuePath(hWnd), string.Join(" ", msg, wParam, lParam) + Environment.NewLine);
            MessagePosted?.Invoke(hWnd, msg, wParam, lParam);
            return true;
        }

        /// <summary>
        /// Takes the messages queued for a window of this program, oldest first (message, wParam, lParam).
        /// </summary>
        public static IList<long[]> ReadMessages(IntPtr hWnd)
        {
            List<long[]> messages = new List<long[]>();
            string path = QueuePath(hWnd);
            if (!File.Exists(path))
            {
                return messages;
            }

            string taken = path + "." + Guid.NewGuid().ToString("N");
            File.Move(path, taken);
            foreach (string line in File.ReadAllLines(taken))
            {
                string[] values = line.Split(' ');
                if (values.Length == 3)
                {
                    messages.Add(new[] { long.Parse(values[0], CultureInfo.InvariantCulture), long.Parse(values[1], CultureInfo.InvariantCulture), long.Parse(values[2], CultureInfo.InvariantCulture) });
                }
            }

            File.Delete(taken);
            return messages;
        }

        /// <summary>Brings a window to the front; false for a zero handle.</summary>
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            return hWnd != IntPtr.Zero;
        }

        /// <summary>Whether a window is minimized: the windows here are never minimized.</summary>
        public static bool IsIconic(IntPtr hWnd)
        {
            return false;
        }

        /// <summary>Shows a window in a state; false for a zero handle.</summary>
        public static bool ShowWindow(IntPtr hWnd, int command)
        {
            return hWnd != IntPtr.Zero;
        }

        private static string QueuePath(IntPtr hWnd)
        {
            return Path.Combine(Folder, hWnd.ToInt64().ToString(CultureInfo.InvariantCulture) + ".queue");
        }

        private static bool IsRunning(int processId)
        {
            try
            {
                return !Process.GetProcessById(processId).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
