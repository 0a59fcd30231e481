// Stand-in for the vendor's online licence server: the answer to a request.

namespace LicenseServer
{
    /// <summary>
    /// The licence server's answer to one request.
    /// </summary>
    public class LicenseServerAnswer
    {
        /// <summary>
        /// Creates an answer.
        /// </summary>
        public LicenseServerAnswer(bool granted, string message)
        {
            Granted = granted;
            Message = message;
        }

        /// <summary>
        /// True when the server granted the request.
        /// </summary>
        public bool Granted { get; }

        /// <summary>
        /// The server's message (the reason of a refusal).
        /// </summary>
        public string Message { get; }
    }
}
