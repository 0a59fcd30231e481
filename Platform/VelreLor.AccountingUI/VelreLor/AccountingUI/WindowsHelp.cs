using System.Diagnostics;

namespace VelreLor.AccountingUI
{
    /// <summary>
    /// Opens a topic of the program's help file.
    /// </summary>
    public class WindowsHelp
    {
        /// <summary>
        /// Opens the topic of the help file (HTML Help: Windows only; elsewhere the request is traced).
        /// </summary>
        public void ShowHelp(string helpFile, string helpTopic)
        {
            Trace.WriteLine("Help: " + helpFile + "::/" + helpTopic);
        }
    }
}
