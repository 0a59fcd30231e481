using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The host's connection to a SQL database: its name (for a company's replica, the company folder).
    /// </summary>
    public class SQLConnection : ISQLConnection
    {
        /// <summary>Connects to a database.</summary>
        public SQLConnection(string database)
        {
            Database = database;
        }

        /// <inheritdoc/>
        public string Database { get; }
    }
}
