// Stand-in for the Pervasive "Accounting Data" ADO.NET provider (tsDbConnection, tsDbCommand, tsDbDataParameter)
// over the company-folder store of this stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.Data.ELNETIA.Provider;

namespace Sage.Data.ELNETIA
{
    /// <summary>A connection to a company data folder; the connection string names the folder with <c>dbq=</c>.</summary>
    public class tsDbConnection : IDbConnection
    {
        private ConnectionState _state = ConnectionState.Closed;

        /// <summary>The connection string: <c>provider=Accounting Data;dbq=&lt;folder&gt;;uid=..;pwd=..</c>.</summary>
        public string ConnectionString { get; set; }

        /// <summary>The company data folder the connection string names.</summary>
        public string Database
        {
            get
            {
                return ConnectionStrings.Folder(ConnectionString);
            }
        }

        /// <summary>Always 0.</summary>
        public int ConnectionTimeout
        {
            get
            {
                return 0;
            }
        }

        /// <summary>Open or closed.</summary>
        public ConnectionState State
        {
            get
            {
                return _state;
            }
        }

        /// <summary>Opens the connection: the folder must exist.</summary>
        public void Open()
        {
            if (!System.IO.Directory.Exists(Database))
            {
                throw new System.IO.DirectoryNotFoundException("Company data folder not found: " + Database);
            }

            _state = ConnectionState.Open;
        }

        /// <summary>Closes the connection.</summary>
        public void Close()
        {
            _state = ConnectionState.Closed;
        }

        /// <summary>Creates a command on this connection.</summary>
        public tsDbCommand CreateCommand()
        {
            return new tsDbCommand { Connection = this };
        }

        IDbCommand IDbConnection.CreateCommand()
        {
            return CreateCommand();
        }

        /// <summary>Not supported here: transactions on a company folder are PervasiveTransaction objects.</summary>
        public IDbTransaction BeginTransaction()
        {
            throw new NotSupportedException("Use a PervasiveTransaction on the company folder.");
        }

        /// <summary>Not supported here: transactions on a company folder are PervasiveTransaction objects.</summary>
        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            return BeginTransaction();
        }

        /// <summary>Points the connection at another company data folder.</summary>
        public void ChangeDatabase(string databaseName)
        {
            ConnectionString = "provider=Accounting Data;dbq=" + databaseName + ";";
        }

        /// <summary>Closes the connection.</summary>
        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>A command: plain SQL (<c>SELECT cols FROM T [WHERE ..]</c>, <c>DELETE FROM T WHERE ..</c>), a
    /// <c>call</c> of a stored procedure, or a system procedure (sp_getTableNames, sp_getFieldDefinitions).</summary>
    public class tsDbCommand : IDbCommand
    {
        private readonly tsDbParameterCollection _parameters = new tsDbParameterCollection();

        /// <summary>The command text.</summary>
        public string CommandText { get; set; }

        /// <summary>Always 0.</summary>
        public int CommandTimeout { get; set; }

        /// <summary>Text or StoredProcedure.</summary>
        public CommandType CommandType { get; set; } = CommandType.Text;

        /// <summary>The connection.</summary>
        public tsDbConnection Connection { get; set; }

        IDbConnection IDbCommand.Connection
        {
            get
            {
                return Connection;
            }

            set
            {
                Connection = (tsDbConnection)value;
            }
        }

        /// <summary>The parameters.</summary>
        public tsDbParameterCollection Parameters
        {
            get
            {
                return _parameters;
            }
        }

        IDataParameterCollection IDbCommand.Parameters
        {
            get
            {
                return _parameters;
            }
        }

        /// <summary>Not used.</summary>
        public IDbTransaction Transaction { get; set; }

        /// <summary>Not used.</summary>
        public UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>Runs the command and gives its result as a DataSet (one table named after the table read).</summary>
        public DataSet Execute(out int recordsAffected)
        {
            Hashtable values = new Hashtable(StringComparer.OrdinalIgnoreCase);
            foreach (tsDbDataParameter parameter in _parameters)
            {
                values[parameter.ParameterName] = parameter.Value;
            }

            return CommandRunner.Run(new DataBridge(Connection.Database, Connection), CommandType, CommandText, values, out recordsAffected);
        }

        /// <summary>Runs the command and gives the number of rows written.</summary>
        public int ExecuteNonQuery()
        {
            int recordsAffected;
            Execute(out recordsAffected);
            return recordsAffected;
        }

        /// <summary>Runs the command and reads its first table.</summary>
        public IDataReader ExecuteReader()
        {
            int recordsAffected;
            DataSet result = Execute(out recordsAffected);
            return result.Tables.Count > 0 ? result.Tables[0].CreateDataReader() : new DataTable().CreateDataReader();
        }

        /// <summary>Runs the command and reads its first table.</summary>
        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            return ExecuteReader();
        }

        /// <summary>Runs the command and gives the first cell of its first table (null when empty).</summary>
        public object ExecuteScalar()
        {
            int recordsAffected;
            DataSet result = Execute(out recordsAffected);
            return result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0 && result.Tables[0].Columns.Count > 0
                ? result.Tables[0].Rows[0][0]
                : null;
        }

        /// <summary>Does nothing.</summary>
        public void Prepare()
        {
        }

        /// <summary>Does nothing.</summary>
        public void Cancel()
        {
        }

        /// <summary>Creates a parameter.</summary>
        public IDbDataParameter CreateParameter()
        {
            return new tsDbDataParameter(null, null);
        }

        /// <summary>Does nothing.</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>A named parameter value of a command.</summary>
    public class tsDbDataParameter : IDbDataParameter
    {
        /// <summary>Creates the parameter with its name (e.g. <c>@TableName</c>) and value.</summary>
        public tsDbDataParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        /// <summary>The name.</summary>
        public string ParameterName { get; set; }

        /// <summary>The value.</summary>
        public object Value { get; set; }

        /// <summary>Not used.</summary>
        public DbType DbType { get; set; }

        /// <summary>Input.</summary>
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        /// <summary>True.</summary>
        public bool IsNullable
        {
            get
            {
                return true;
            }
        }

        /// <summary>Not used.</summary>
        public string SourceColumn { get; set; }

        /// <summary>Not used.</summary>
        public DataRowVersion SourceVersion { get; set; }

        /// <summary>Not used.</summary>
        public byte Precision { get; set; }

        /// <summary>Not used.</summary>
        public byte Scale { get; set; }

        /// <summary>Not used.</summary>
        public int Size { get; set; }
    }

    /// <summary>The parameters of a <see cref="tsDbCommand"/>.</summary>
    public class tsDbParameterCollection : System.Collections.ObjectModel.Collection<tsDbDataParameter>, IDataParameterCollection
    {
        /// <summary>The parameter with a name.</summary>
        public object this[string parameterName]
        {
            get
            {
                return Find(parameterName);
            }

            set
            {
                RemoveAt(parameterName);
                Add((tsDbDataParameter)value);
            }
        }

        /// <summary>Whether a parameter has the name.</summary>
        public bool Contains(string parameterName)
        {
            return Find(parameterName) != null;
        }

        /// <summary>The index of the parameter with the name (-1 when none).</summary>
        public int IndexOf(string parameterName)
        {
            return IndexOf(Find(parameterName));
        }

        /// <summary>Removes the parameter with the name.</summary>
        public void RemoveAt(string parameterName)
        {
            tsDbDataParameter parameter = Find(parameterName);
            if (parameter != null)
            {
                Remove(parameter);
            }
        }

        private tsDbDataParameter Find(string parameterName)
        {
            foreach (tsDbDataParameter parameter in this)
            {
                if (string.Equals(parameter.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                {
                    return parameter;
                }
            }

            return null;
        }
    }
}
