// Stand-in for SQL Server's database handle (Sage.SQL.Database, Connection, Transaction): a
// replica database, named by the path of the company data folder it copies.
using System;

namespace Sage.SQL
{
    /// <summary>
    /// A replica database.
    /// </summary>
    public class Database : IDisposable
    {
        /// <summary>
        /// Opens the database <paramref name="name"/> (the company data folder).
        /// </summary>
        public Database(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The database name: the company data folder.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Opens a connection to the database.
        /// </summary>
        public Connection CreateConnection()
        {
            return new Connection(this);
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A connection to a replica database.
    /// </summary>
    public class Connection : IDisposable
    {
        /// <summary>
        /// Opens a connection to <paramref name="database"/>.
        /// </summary>
        public Connection(Database database)
        {
            Database = database;
        }

        /// <summary>
        /// The database connected to.
        /// </summary>
        public Database Database { get; }

        /// <summary>
        /// Creates a command on the connection.
        /// </summary>
        public Command CreateCommand()
        {
            return new Command(this);
        }

        /// <summary>
        /// Begins a transaction on the connection.
        /// </summary>
        public Transaction BeginTransaction()
        {
            return new Transaction(this);
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A transaction of a replica database.
    /// </summary>
    public class Transaction : IDisposable
    {
        /// <summary>
        /// Begins a transaction on <paramref name="connection"/>.
        /// </summary>
        public Transaction(Connection connection)
        {
            Connection = connection;
        }

        /// <summary>
        /// The connection of the transaction.
        /// </summary>
        public Connection Connection { get; }

        /// <summary>
        /// Creates a command in the transaction.
        /// </summary>
        public Command CreateCommand()
        {
            return new Command(Connection);
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }
    }
}
