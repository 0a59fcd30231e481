// Stand-in for the vendor's online licence server, which cannot be had: it refuses every request
// (phone home, registration lookup, deauthorization, support tools, version hash), so no licence,
// use or entitlement is ever granted here.
using System.Collections.Generic;

namespace LicenseServer
{
    /// <summary>
    /// Sends the licence administration's requests to the licence server.
    /// </summary>
    public class LicenseServerClient
    {
        /// <summary>
        /// Sends a request: the operation and the fields that go with it (system id, registration, uses asked for).
        /// The server refuses it.
        /// </summary>
        public LicenseServerAnswer Send(string operation, IDictionary<string, string> fields)
        {
            string system = fields != null && fields.ContainsKey("SystemId") ? fields["SystemId"] : string.Empty;
            return new LicenseServerAnswer(false, "The licence server refused the request '" + operation + "' of system '" + system + "'.");
        }
    }
}
