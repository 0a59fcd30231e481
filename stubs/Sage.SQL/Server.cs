// Stand-in for SQL Server (Sage.SQL.Server): the server of the replica databases. A database
// name is the path of the company data folder the replica copies, so the replica reads the same
// store as the Pervasive stand-in.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Data.ELNETIA.Provider;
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
            DataRow location = FileLocations(database).FirstOrDefault(r => string.Equals(Convert.ToString(r["FILEABR"]).Trim(), tableName, StringComparison.OrdinalIgnoreCase));
            return location != null && !(location["ASKNAME"] is DBNull) && (bool)location["ASKNAME"];
        }

        /// <inheritdoc />
        public IEnumerable<string> GetNamedFilesByExtension(string database, string extension, bool useSpecificTable)
        {
            // A file type whose location asks for a name is looked for in the location's folder, else in the company folder.
            DataRow location = FileLocations(database).FirstOrDefault(r => string.Equals(Convert.ToString(r["FILEABR"]).Trim(), extension, StringComparison.OrdinalIgnoreCase));
            string folder = useSpecificTable && location != null && !string.IsNullOrWhiteSpace(Convert.ToString(location["DATAPTH"])) ? Convert.ToString(location["DATAPTH"]).Trim() : database;
            return Directory.GetFiles(folder).Where(f => string.Equals(Path.GetExtension(f), "." + extension, StringComparison.OrdinalIgnoreCase))
                .Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
        }

        // The file locations of the company's control file (CTL_TS_FILE_LOCATIONS: FILEABR the file type, ASKNAME, DATAPTH).
        private static IEnumerable<DataRow> FileLocations(string database)
        {
            DataTable locations = CompanyStore.Open(database).GetTable("CTL_TS_FILE_LOCATIONS", false);
            return locations == null ? Enumerable.Empty<DataRow>() : locations.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
        }
    }
}
