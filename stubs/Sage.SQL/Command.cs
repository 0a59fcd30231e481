// Stand-in for SQL Server's command and reader (Sage.SQL.Command, Sage.SQL.Reader): a stored
// procedure call on a database and the rows it returns.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Sage.SQL
{
    /// <summary>
    /// A command on a replica database.
    /// </summary>
    public class Command : IDisposable
    {
        private readonly List<SqlParameter> _parameters = new List<SqlParameter>();

        /// <summary>
        /// Creates a command on <paramref name="connection"/>.
        /// </summary>
        public Command(Connection connection)
        {
            Connection = connection;
        }

        /// <summary>
        /// The connection of the command.
        /// </summary>
        public Connection Connection { get; }

        /// <summary>
        /// The parameters added so far.
        /// </summary>
        public IReadOnlyList<SqlParameter> Parameters => _parameters;

        /// <summary>
        /// Adds the parameter <paramref name="name"/>; the caller sets its Value.
        /// </summary>
        public SqlParameter AddParameter(string name, SqlDbType type)
        {
            var parameter = new SqlParameter(name, type);
            _parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Runs the stored procedure <paramref name="procedureName"/> and reads its rows in order.
        /// </summary>
        public Reader ExecuteStoredProcedure(string procedureName, int? commandTimeout)
        {
            return new Reader(StoredProcedure.Run(Connection.Database.Name, procedureName, _parameters));
        }

        /// <summary>
        /// Runs the stored procedure <paramref name="procedureName"/>; its columns may be read in any order.
        /// </summary>
        public Reader ExecuteStoredProcedure_NonSequentialAccess(string procedureName, int? commandTimeout)
        {
            return ExecuteStoredProcedure(procedureName, commandTimeout);
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The rows a command returns.
    /// </summary>
    public class Reader : IDisposable
    {
        private readonly DataTableReader _reader;
        private readonly bool _hasRows;

        /// <summary>
        /// Reads the rows of <paramref name="table"/>.
        /// </summary>
        public Reader(DataTable table)
        {
            _hasRows = table.Rows.Count > 0;
            _reader = table.CreateDataReader();
        }

        /// <summary>
        /// Whether there is any row.
        /// </summary>
        public bool HasRows => _hasRows;

        /// <summary>
        /// Moves to the next row.
        /// </summary>
        public bool Read()
        {
            return _reader.Read();
        }

        /// <summary>
        /// The position of column <paramref name="name"/>.
        /// </summary>
        public int GetOrdinal(string name)
        {
            return _reader.GetOrdinal(name);
        }

        /// <summary>
        /// The column as a string; null for NULL.
        /// </summary>
        public string GetString(int ordinal)
        {
            return _reader.IsDBNull(ordinal) ? null : Convert.ToString(_reader.GetValue(ordinal));
        }

        /// <summary>
        /// The column as a Guid.
        /// </summary>
        public Guid GetGuid(int ordinal)
        {
            return _reader.GetGuid(ordinal);
        }

        /// <summary>
        /// The column as a Guid; null for NULL.
        /// </summary>
        public Guid? GetGuid_Nullable(int ordinal)
        {
            return _reader.IsDBNull(ordinal) ? (Guid?)null : _reader.GetGuid(ordinal);
        }

        /// <summary>
        /// The column as bytes, at most <paramref name="maxLength"/>; null for NULL.
        /// </summary>
        public byte[] GetByteArray(int ordinal, int maxLength)
        {
            if (_reader.IsDBNull(ordinal))
            {
                return null;
            }

            var bytes = (byte[])_reader.GetValue(ordinal);
            if (bytes.Length <= maxLength)
            {
                return bytes;
            }

            var cut = new byte[maxLength];
            Array.Copy(bytes, cut, maxLength);
            return cut;
        }

        /// <summary>
        /// The column as a bool; null for NULL.
        /// </summary>
        public bool? GetBoolean_Nullable(int ordinal)
        {
            return _reader.IsDBNull(ordinal) ? (bool?)null : Convert.ToBoolean(_reader.GetValue(ordinal));
        }

        /// <summary>
        /// The column as a long; null for NULL.
        /// </summary>
        public long? GetInt64_Nullable(int ordinal)
        {
            return _reader.IsDBNull(ordinal) ? (long?)null : Convert.ToInt64(_reader.GetValue(ordinal));
        }

        /// <summary>
        /// The column as a decimal; null for NULL.
        /// </summary>
        public decimal? GetDecimal_Nullable(int ordinal)
        {
            return _reader.IsDBNull(ordinal) ? (decimal?)null : Convert.ToDecimal(_reader.GetValue(ordinal));
        }

        /// <summary>
        /// The column as a DateTime; null for NULL.
        /// </summary>
        public DateTime? GetDateTime_Nullable(int ordinal)
        {
            return _reader.IsDBNull(ordinal) ? (DateTime?)null : Convert.ToDateTime(_reader.GetValue(ordinal));
        }

        /// <summary>
        /// The column as a TimeSpan; null for NULL.
        /// </summary>
        public TimeSpan? GetTimespan_Nullable(int ordinal)
        {
            return _reader.IsDBNull(ordinal) ? (TimeSpan?)null : (TimeSpan)_reader.GetValue(ordinal);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
