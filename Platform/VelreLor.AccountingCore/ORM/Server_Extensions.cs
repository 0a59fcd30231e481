// The generated SQL layer's helpers over the server (Sage.BISQL): running work in a replica
// database transaction.
using System;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace Sage.BISQL
{
    /// <summary>
    /// Helpers over an <see cref="IServer"/>.
    /// </summary>
    public static class Server_Extensions
    {
        /// <summary>
        /// Runs <paramref name="work"/> in a transaction of <paramref name="database"/> on
        /// <paramref name="server"/>, again when the server chose it as a deadlock victim.
        /// </summary>
        public static void UsingWithDeadLockRetryTransaction(IServer server, string database, Action<Transaction> work)
        {
            if (server == null)
            {
                throw new ArgumentNullException(nameof(server));
            }

            server.UsingWithDeadLockRetryTransaction(database, work);
        }
    }
}
