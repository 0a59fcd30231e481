// Stand-in for SQL Server (Sage.SQL.Server): the server of the replica databases. A database
// name is the path of the company data folder the replica copies, so the replica reads the same
// store as the Pervasive stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using Sage.PersistentStorage.Interfaces;

namespace Sage.SQL
{
    /// <summary>
    /// The SQL server holding the replica databases.
    /// </summary>
    public class Server : IServer
    {
        /// <summary>
        /// Opens the database <paramref name="database"/>.
        /// </summary>
        public Database GetDatabase(string database)
        {
            return new Database(database);
        }

        /// <summary>
        /// Whether the replica of <paramref name="database"/> can be read: the replica is the
        /// company folder itself, so it is ready as soon as the folder exists.
        /// </summary>
        public bool IsReadyForStaticDataObservation(string database)
        {
            return !string.IsNullOrEmpty(database) && Directory.Exists(database);
        }

        /// <inheritdoc />
        public void UsingWithDeadLockRetryTransaction(string database, Action<Transaction> work)
        {
            if (work == null)
            {
                throw new ArgumentNullException(nameof(work));
            }

            using (Database db = GetDatabase(database))
            using (Connection connection = db.CreateConnection())
            using (Transaction transaction = connection.BeginTransaction())
            {
                work(transaction);
            }
        }

        /// <inheritdoc />
        public bool AskNameCheckedForTableName(string database, string tableName)
        {
            throw new NotImplementedException("AskName table lookup is filled by the report service issue.");
        }

        /// <inheritdoc />
        public IEnumerable<string> GetNamedFilesByExtension(string database, string extension, bool useSpecificTable)
        {
            throw new NotImplementedException("Named-file lookup is filled by the report service issue.");
        }
    }
}
