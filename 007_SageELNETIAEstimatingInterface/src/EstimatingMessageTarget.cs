using Sage.Messaging;
using System;
using System.Security.Permissions;
using Sage.ELNETIA.EstimatingInterface.Resources;

namespace Sage.ELNETIA.EstimatingInterface
{
    /// <summary>
    /// Handles messages from Estimator.
    /// </summary>
    public class EstimatingMessageTarget : MarshalByRefObject, IMessageTargetWithReturn
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public EstimatingMessageTarget(string id, IntPtr owner, IntPtr pjFrame)
        {
            // id is compared with each message argument; owner receives the posted message and
            // pjFrame is brought forward.
            m_pjID = id;
            m_ownerDialog = owner;
            m_pjMainFrame = pjFrame;
        }

        /// <summary>
        /// This ensures that this object stays alive.  The basic MarshalByRefObject class kills
        /// the object every 5 minutes if not in use.
        /// REF:
        /// http://www.simple-talk.com/dotnet/net-framework/the-dangers-of-marshalbyrefobject-in-.net-remoting/
        /// http://www.codeproject.com/Tips/304103/Avoid-5-minutes-surrogate-object-removal-in-net-re
        /// </summary>
        /// <returns></returns>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // Null gives an infinite lease so the remoting object is not collected while idle.
            return null;
        }

        /// <summary>
        /// Receives messages from Estimator.
        /// </summary>
        /// <param name="xmlTypeDescriptor">The message type has been determined by client-side serailization.</param>
        /// <param name="argument">Some sort of that we can test in ReceiveMessage to indicate a certain message.</param>
        /// <returns>Message response.</returns>
        public string ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            // A message has been received - note that it should come in on a seperate thread.
            if (((string)argument) == m_pjID)
            {
                // BringWindowToTop, after the connections window has been closed, works sometimes,
                // but not all time.  Hence the extra kick using SetForegroundWindow, and if this fails
                // duplicate it so there is confidence (with a log entry).
                if (!NativeMethods.SetForegroundWindow(m_pjMainFrame))
                {
                    // A failed first attempt is logged, then retried once; the second failure is
                    // only logged, and processing still goes on.
                    System.Diagnostics.EventLog.WriteEntry("Sage", "PJ FOREGROUND - RETRY", System.Diagnostics.EventLogEntryType.Information);
                    // Second time this doesn't work?  Do it again.
                    if (!NativeMethods.SetForegroundWindow(m_pjMainFrame))
                    {
                        System.Diagnostics.EventLog.WriteEntry("Sage", "PJ FOREGROUND - FAILED", System.Diagnostics.EventLogEntryType.Information);
                    }
                }

                // Send the messaqe to check out the license. This has to be asynchonous to not hang the application.
                NativeMethods.PostMessage(m_ownerDialog, userMessageId, 0, 0);

                // Send a response to the sender.  Get the XML descriptor from a 'generic' type: SuccessResponse.
                MessageResponse msgResponse = new SuccessResponse(Strings.EstMessageId);
                return (msgResponse.Xml);
            }

            // Do the same for the error response.
            MessageResponse msgErrorResponse = new ErrorResponse();
            string errMsgResponseString = msgErrorResponse.Xml;

            return (errMsgResponseString);
        }

        /// <summary>
        /// The pwindow handle of owner top level window.  This instance launches the Modeless dialog.
        /// </summary>
        private IntPtr m_ownerDialog;

        /// <summary>
        /// The window handle of PJ main frame.
        /// </summary>
        private IntPtr m_pjMainFrame;

        /// <summary>
        /// The message to post indicating that we are to call back and import an estimate.
        /// </summary>
        private const int userMessageId = 1037; // WM_USER + 13. WM_USER + nn is a user-defined message.

        /// <summary>
        /// Caller's specific instance of the COM interface.
        /// </summary>
        private string m_pjID = "";
    }
}
