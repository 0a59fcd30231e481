using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Sage.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace Sage.Data.AOF
{
    /// <summary>
    /// Runs the commands of a command provider on a connection: <c>call</c> commands of stored procedures (their
    /// <c>[!Type:@name]</c> parameters filled from a working set) and plain SQL.
    /// </summary>
    public class DataAccessor
    {
        // The command providers by name: the registration of the desktop's data layer.
        private static readonly Dictionary<string, string> _providerTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "ELNETIA_PJ_DbCommands", "Sage.ELNETIA.PJMoveJobsData.CommandProvider, Sage.ELNETIA.PJMoveJobsData" },
            { "ELNETIA_FR_DbCommands", "Sage.ELNETIA.FieldReportsData.CommandProvider, Sage.ELNETIA.FieldReportsData" },
        };

        private static readonly Dictionary<string, IDbCommands> _providers = new Dictionary<string, IDbCommands>(StringComparer.OrdinalIgnoreCase);
        private readonly IConnectionInfo _connection;

        /// <summary>Creates the accessor on a connection (the connection is also the session that holds locks).</summary>
        public DataAccessor(IConnectionInfo connection)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
        }

        /// <summary>Runs a provider's command without parameters and gives its rows.</summary>
        public DataTable GetDataTable(string provider, string commandName)
        {
            return GetDataTable(provider, commandName, new WorkingSet());
        }

        /// <summary>Runs a provider's command with parameters from the working set and gives its rows.</summary>
        public DataTable GetDataTable(string provider, string commandName, WorkingSet workingSet)
        {
            return ExecuteCommandText(CommandText(provider, commandName), workingSet);
        }

        /// <summary>Runs a command text (SQL or <c>call</c>) without parameters and gives its rows.</summary>
        public DataTable GetDataTable(string commandText)
        {
            return ExecuteCommandText(commandText, new WorkingSet());
        }

        /// <summary>Writes the changed rows of a table through the _INSERT, _UPDATE and _DELETE procedures of a provider's (select) command.</summary>
        public void UpdateFromDataTable(string provider, string commandName, DataTable table)
        {
            UpdateFromDataTable(provider, commandName, table, new WorkingSet());
        }

        /// <summary>Writes the changed rows of a table through the _INSERT, _UPDATE and _DELETE procedures of a provider's (select) command.</summary>
        public void UpdateFromDataTable(string provider, string commandName, DataTable table, WorkingSet workingSet)
        {
            UpdateFromCommandText(CommandText(provider, commandName), table, workingSet);
        }

        /// <summary>Runs a provider's command that writes and gives the number of records it wrote.</summary>
        public int ExecuteNonQueryCommand(string provider, string commandName, WorkingSet workingSet)
        {
            int recordsAffected;
            Run(CommandText(provider, commandName), workingSet, out recordsAffected);
            return recordsAffected;
        }

        /// <summary>Runs a command text (SQL or <c>call</c>, parameters by @name from the working set) and gives its first table
        /// (an empty table when it gives none).</summary>
        public DataTable ExecuteCommandText(string commandText, WorkingSet workingSet)
        {
            int recordsAffected;
            DataSet result = Run(commandText, workingSet, out recordsAffected);
            return result.Tables.Count > 0 ? result.Tables[0] : new DataTable();
        }

        /// <summary>Writes the changed rows of a table through the _INSERT, _UPDATE and _DELETE procedures of a (select) <c>call</c>
        /// text, merging each select-back row; throws DBConcurrencyException when a record changed since it was read.</summary>
        public int UpdateFromCommandText(string commandText, DataTable table, WorkingSet workingSet)
        {
            if (!ProcedureCall.IsCall(commandText))
            {
                return InsertRows(commandText, table);
            }

            workingSet = workingSet ?? new WorkingSet();
            return ProcedureCall.Parse(commandText).Update(Bridge(), table, name => Value(workingSet, name));
        }

        // A plain "select * from T" writes its table's added rows into T, as a data adapter's command builder does.
        private int InsertRows(string commandText, DataTable table)
        {
            Match select = Regex.Match(commandText.Trim(), @"^select\s+\*\s+from\s+(\w+)$", RegexOptions.IgnoreCase);
            if (!select.Success || table.Rows.Cast<DataRow>().Any(r => r.RowState == DataRowState.Modified || r.RowState == DataRowState.Deleted))
            {
                throw new ArgumentException("Only a call command, or a select of a whole table for added rows, can update a table: " + commandText);
            }

            int total = 0;
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added).ToList())
            {
                Hashtable values = new Hashtable();
                foreach (DataColumn column in table.Columns)
                {
                    values[column.ColumnName] = row[column];
                }

                int affected;
                Bridge().ExecuteNonQuery(select.Groups[1].Value, string.Empty, new Hashtable(), values, QueryType.Insert, null, out affected);
                row.AcceptChanges();
                total += affected;
            }

            return total;
        }

        private DataSet Run(string commandText, WorkingSet workingSet, out int recordsAffected)
        {
            workingSet = workingSet ?? new WorkingSet();
            if (ProcedureCall.IsCall(commandText))
            {
                return ProcedureCall.Parse(commandText).Invoke(Bridge(), name => Value(workingSet, name), null, out recordsAffected);
            }

            Hashtable parameters = new Hashtable(StringComparer.OrdinalIgnoreCase);
            string sql = ProcedureCall.BindSql(commandText, name => Value(workingSet, name), parameters);
            return CommandRunner.Run(Bridge(), CommandType.Text, sql, parameters, out recordsAffected);
        }

        private DataBridge Bridge()
        {
            return new DataBridge(_connection.Database, _connection);
        }

        private static object Value(WorkingSet workingSet, string name)
        {
            if (workingSet.Contains(name))
            {
                return workingSet.GetValue(name);
            }

            if (workingSet.Contains(name.TrimStart('@')))
            {
                return workingSet.GetValue(name.TrimStart('@'));
            }

            throw new ArgumentException("The working set has no value for " + name);
        }

        private static string CommandText(string provider, string commandName)
        {
            IDbCommands commands;
            lock (_providers)
            {
                if (!_providers.TryGetValue(provider, out commands))
                {
                    string typeName;
                    if (!_providerTypes.TryGetValue(provider, out typeName))
                    {
                        throw new ArgumentException("Unknown command provider " + provider);
                    }

                    commands = (IDbCommands)Activator.CreateInstance(Type.GetType(typeName, true));
                    _providers.Add(provider, commands);
                }
            }

            string text = commands.Command(commandName);
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentException("Command provider " + provider + " has no command " + commandName);
            }

            return text;
        }
    }
}
