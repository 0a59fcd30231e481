using System;
using System.Windows.Forms;
using Sage.Diagnostics;

namespace Sage.Windows.Forms.ELNETIA.Shared
{
    /// <summary>
    /// The desktop's standard handling of an error a task meets: the error is written to the event log under the
    /// task's context and shown to the user.
    /// </summary>
    public class StandardExceptionHandler
    {
        private readonly string _context;

        /// <summary>
        /// Creates the handler for what the task was doing (e.g. "Trying to lock Move Jobs task").
        /// </summary>
        public StandardExceptionHandler(string context)
        {
            _context = context;
        }

        /// <summary>
        /// Logs the error and shows it to the user; gives true, the error being dealt with.
        /// </summary>
        public bool HandleException(Exception exception)
        {
            EventLogger.WriteMessage(_context, exception.ToString(), MessageType.Error);
            MessageBox.Show(exception.Message, _context, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }
    }
}
