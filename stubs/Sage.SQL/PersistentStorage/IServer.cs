// Stand-in for SQL Server's storage interface (Sage.PersistentStorage.Interfaces.IServer): the
// server that runs work in a transaction of a named replica database.
using System;
using System.Collections.Generic;
using Sage.SQL;

namespace Sage.PersistentStorage.Interfaces
{
    /// <summary>
    /// A SQL server holding the replica databases.
    /// </summary>
    public interface IServer
    {
        /// <summary>
        /// Runs <paramref name="work"/> in a transaction of <paramref name="database"/>, again when
        /// the server chose it as a deadlock victim.
        /// </summary>
        void UsingWithDeadLockRetryTransaction(string database, Action<Transaction> work);

        /// <summary>
        /// Whether the AskName report parameter <paramref name="tableName"/> names a table of
        /// <paramref name="database"/>.
        /// </summary>
        bool AskNameCheckedForTableName(string database, string tableName);

        /// <summary>
        /// The names of the named files of <paramref name="database"/> with the given extension.
        /// </summary>
        IEnumerable<string> GetNamedFilesByExtension(string database, string extension, bool useSpecificTable);
    }
}
