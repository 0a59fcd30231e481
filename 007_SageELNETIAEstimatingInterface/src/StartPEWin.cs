/*
 * Brings up a desktop application window of class "PrecisionFrame" and hands it an estimate to
 * load through the local message board. If no such window exists, Start launches the executable
 * named in settings and polls for the window. Start then registers an EstimatingMessageTarget
 * under a new GUID id and sends an XML message carrying that id. Dispose removes that target, so
 * it belongs after Start. Failures are shown to the user in message boxes instead of being thrown
 * to the caller.
 */
namespace Sage.ELNETIA.EstimatingInterface
{
    using Sage.EstUserAccountControl.Settings;
    using Sage.Business.ELNETIA;
    using Sage.ELNETIA.EstimatingInterface.Resources;
    using Messaging;
    using PInvoke;
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Exposed to COM under the ProgId and Guid shown, so COM clients can create it and call Start.
    /// </summary>
    [ComVisible(true), AutomationProxy(true), ProgId("StartPEWin"), Guid("A834B98C-CDF1-4b2f-AE7D-CDBAC35DABD2")]
    public class StartPEWin : IStartPEWin, IDisposable
    {
        private FormattingService fs = new FormattingService();
        /// <summary>
        /// Custom window message posted only after a receiver has accepted the XML message.
        /// </summary>
        private const uint PEWIN_MESSAGE_ID = 0x6a7;
        /// <summary>
        /// Custom window message sent, and waited on, before the window is restored and brought to
        /// the front.
        /// </summary>
        private const uint PEWIN_MESSAGE_START_ID = 0x6a8;
        /// <summary>
        /// 9 is the Win32 SW_RESTORE command, which un-minimizes the window.
        /// </summary>
        private const int RESTORE_CMD = 9;
        /// <summary>
        /// Set by Start, and read by Dispose when it removes the target from the cache.
        /// </summary>
        private EstimatingMessageTarget mt;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The order is: find or launch the window, signal it, bring it forward, register the reply
        /// target, send the XML with retries, then post the final signal.
        /// </summary>
        public void Start(string estimateToLoad, bool newEstimate, IntPtr owner, IntPtr frame, string userId, string password)
        {
            try
            {
                bool windowFound = false;
                IntPtr hwnd = User32.FindWindow("PrecisionFrame", null);
                if (hwnd != IntPtr.Zero)
                {
                    windowFound = true;
                }
                if (!windowFound)
                {
                    string fileName = EstimatingSettings.Settings.GetSettingsByName("PEWin").GetFullPathExe();
                    Path.ChangeExtension(Path.GetFileName(fileName), null);
                    Process process = new Process {
                        StartInfo = { FileName = fileName }
                    };
                    // Each value is quoted and escaped, so that spaces or quotes in user id,
                    // password or estimate path keep them as single arguments after NOCHAIN.
                    string arguments = string.Format("NOCHAIN \"{0}\" \"{1}\" \"{2}\"", EscapeArgument(userId), EscapeArgument(password), EscapeArgument(estimateToLoad));
                    process.StartInfo.Arguments = arguments;
                    process.Start();
                    // After the launch the window is polled up to five more times, one second
                    // apart, which gives the process about five seconds to create it.
                    int waits = 0;
                    hwnd = User32.FindWindow("PrecisionFrame", null);
                    while ((hwnd == IntPtr.Zero) && (waits < 5))
                    {
                        Thread.Sleep(0x3e8);
                        hwnd = User32.FindWindow("PrecisionFrame", null);
                        waits++;
                    }
                    windowFound = hwnd != IntPtr.Zero;
                }
                if (windowFound)
                {
                    NativeMethods.SendMessage(hwnd, PEWIN_MESSAGE_START_ID, 0L, 0L);
                    if (NativeMethods.IsIconic(hwnd))
                    {
                        NativeMethods.ShowWindow(hwnd, RESTORE_CMD);
                    }
                    NativeMethods.SetForegroundWindow(hwnd);
                    // The same id goes into the XML message, which ties the message to the target
                    // registered just below.
                    string mtId = Guid.NewGuid().ToString();
                    this.mt = new EstimatingMessageTarget(mtId, owner, frame);
                    Sage.Messaging.SystemMessageBoardFactory.LocalMessageBoardTargetCache.AddRunningTarget(Strings.EstMessageId, this.mt);
                    XmlDocument document = new XmlDocument();
                    string changeRequestCustomDescription = this.fs.ReplaceDescriptions(Strings.ChangeRequestCustomDescription);
                    // The format slots are filled, in order, with the estimate path, "true" or
                    // "false", the formatted description and the target id.
                    string innerXml = string.Format(CultureInfo.CurrentCulture, Strings.MessageFormat, new object[] { estimateToLoad, newEstimate ? "true" : "false", changeRequestCustomDescription, mtId });
                    // Every '&' becomes "&amp;" so that LoadXml accepts values containing
                    // ampersands.
                    innerXml = ReplaceXMLSpecialCharacters(innerXml);
                    document.LoadXml(innerXml);
                    MessageResponseCollection messages = null;
                    int sends = 0;
                    // Retries until at least one receiver accepts, with up to 11 sends and a
                    // one-second pause after each failure. sends is above 10 only when all attempts
                    // failed.
                    do
                    {
                        messages = new MessageResponseCollection(Sage.Messaging.SystemMessageBoardFactory.LocalMessageBoardChannel.SendMessage(new MessageTypeDescriptor(Strings.PjMessageId).Xml, document.OuterXml));
                        if (messages.SuccessCount == 0)
                        {
                            Thread.Sleep(0x3e8);
                        }
                        sends++;
                    }
                    while ((messages.SuccessCount == 0) && (sends <= 10));
                    if (sends > 10)
                    {
                        MessageBox.Show(null, Strings.ErrorUnableToStart, Strings.ErrorMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                    }
                    else
                    {
                        // PostMessage returns without waiting for the window to handle the
                        // message.
                        NativeMethods.PostMessage(hwnd, PEWIN_MESSAGE_ID, 0L, 0L);
                    }
                }
                else
                {
                    MessageBox.Show(null, Strings.ErrorUnableToStart, Strings.ErrorMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                }
            }
            catch (Exception exception)
            {
                // Any exception from the steps above, including malformed XML in LoadXml, is
                // reported here together with its message.
                MessageBox.Show(null, Strings.ErrorUnableToSendMessage + exception.Message, Strings.ErrorMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// Only the managed path does work; with disposing false nothing is removed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Sage.Messaging.SystemMessageBoardFactory.LocalMessageBoardTargetCache.RemoveRunningTarget(Strings.EstMessageId, this.mt);
            }
        }

        /// <summary>
        /// Escapes a value for use inside double quotes on a Windows command line. Backslashes are
        /// counted and written out only when the next character is known. Before a quote they are
        /// doubled and one more is added to escape the quote: a\"b becomes a\\\"b. Before other
        /// characters they stay as they are. Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder builder = new StringBuilder();
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                {
                    // For example, with one pending backslash this writes three backslashes and
                    // then the quote.
                    builder.Append('\\', (backslashes * 2) + 1);
                }
                else
                {
                    builder.Append('\\', backslashes);
                }
                builder.Append(ch);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so they cannot escape the closing quote the caller
            // adds: C:\dir\ becomes C:\dir\\.
            builder.Append('\\', backslashes * 2);
            return builder.ToString();
        }

        /// <summary>
        /// Only '&amp;' is escaped; for example, "a&amp;b" becomes "a&amp;amp;b".
        /// </summary>
        private static string ReplaceXMLSpecialCharacters(string xmlText)
        {
            // Searching resumes at i + 1, so the '&' just inserted by "&amp;" is not matched
            // again.
            for (int i = xmlText.IndexOf("&"); i != -1; i = xmlText.IndexOf("&", i + 1))
            {
                xmlText = xmlText.Substring(0, i) + "&amp;" + xmlText.Substring(i + 1);
            }
            return xmlText;
        }
    }
}
