// Stand-in for the estimating program (PEWin.exe). "PEWin /register" writes the installation's registry entry
// (HKLM\SOFTWARE\WOW6432Node\Sage\Estimating\20.1, InstallationPath = this folder, where the plug-in stand-in lies),
// "/unregister" removes it; "PEWin NOCHAIN <user> <password> <estimate>" opens the estimating window.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PEWin
{
    /// <summary>
    /// The program's start.
    /// </summary>
    public static class Program
    {
        /// <summary>The version this installation registers.</summary>
        public const string Version = "20.1";

        private const string VersionKey = @"SOFTWARE\WOW6432Node\Sage\Estimating\" + Version;

        /// <summary>Registers the installation, removes it, or opens the window.</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Contains("/register"))
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(VersionKey))
                {
                    key.SetValue("InstallationPath", AppDomain.CurrentDomain.BaseDirectory);
                }

                Console.WriteLine("Registered " + Version + " in " + AppDomain.CurrentDomain.BaseDirectory);
                return 0;
            }

            if (args.Contains("/unregister"))
            {
                Registry.LocalMachine.DeleteSubKeyTree(VersionKey, false);
                return 0;
            }

            string estimate = args.Length > 3 && args[0] == "NOCHAIN" ? args[3] : args.LastOrDefault();
            Application.Run(new EstimatingWindow(estimate));
            return 0;
        }
    }
}
