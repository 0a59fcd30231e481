using System;
using System.IO;
using Sage.ELNETIA.Business.JC.Desktop;
using Sage.UI.AppShell;

namespace Start
{
    /// <summary>Commands of part 004 (the JC commitment change-order task policy of the desktop shell).</summary>
    internal static class JCDesktopCommands
    {
        /// <summary>
        /// jc-cco-policy [other company folder]: loads the policy into the shell for the session's company and user and
        /// prints its value and description; with another folder, opens that company (DATA_FOLDER_CHANGED) and prints
        /// the new value.
        /// </summary>
        [Command("jc-cco-policy", "[other company folder]")]
        private static int JCCCOPolicy(string[] args)
        {
            if (Program.CompanyFolder == null)
            {
                throw new ArgumentException("jc-cco-policy needs the company data folder (--company).");
            }

            AppShell shell = new AppShell();
            shell.SetData("DataFolder", Program.CompanyFolder);
            shell.SetData("UserID", Program.UserName);
            jcCCOTaskPolicy policy = new jcCCOTaskPolicy();
            shell.AddPolicy(policy);
            Print(shell, policy, Program.CompanyFolder);
            if (args.Length > 0)
            {
                string other = Path.GetFullPath(args[0]);
                shell.ChangeDataFolder(other);
                Print(shell, policy, other);
            }

            return 0;
        }

        private static void Print(AppShell shell, jcCCOTaskPolicy policy, string folder)
        {
            bool on = shell.IsOn(policy);
            Console.WriteLine(folder + ": " + on + " (" + policy.GetPolicyDescription(on) + ")");
        }
    }
}
