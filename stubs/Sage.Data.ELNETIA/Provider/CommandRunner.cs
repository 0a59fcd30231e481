// Stand-in for the Pervasive "Accounting Data" provider: runs the commands of a tsDbCommand on a company folder:
// plain SQL (SELECT cols FROM T [WHERE ..], DELETE FROM T [WHERE ..]), call <dll>;<type>;<method> [..],
// and the system procedures sp_getTableNames and sp_getFieldDefinitions.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sage.Data.ELNETIA.Provider
{
    /// <summary>Runs a command on a company folder.</summary>
    public static class CommandRunner
    {
        /// <summary>Runs the command through a session's bridge and gives its result.</summary>
        public static DataSet Run(DataBridge bridge, CommandType commandType, string commandText, Hashtable parameters, out int recordsAffected)
        {
            parameters = parameters ?? new Hashtable();
            recordsAffected = 0;
            string text = (commandText ?? string.Empty).Trim();
            if (commandType == CommandType.StoredProcedure && text.Equals("sp_getTableNames", StringComparison.OrdinalIgnoreCase))
            {
                DataTable names = new DataTable("TableNames");
                names.Columns.Add("TABLE_NAME", typeof(string));
                foreach (string name in bridge.Store.TableNames())
                {
                    names.Rows.Add(name);
                }

                recordsAffected = names.Rows.Count;
                return Wrap(names);
            }

            if (commandType == CommandType.StoredProcedure && text.Equals("sp_getFieldDefinitions", StringComparison.OrdinalIgnoreCase))
            {
                string tableName = (string)Parameter(parameters, "@TableName");
                DataTable table = bridge.Store.GetTable(tableName, false) ?? Schema.CreateTable(tableName);
                if (table == null)
                {
                    throw new DataException("Unknown table " + tableName);
                }

                DataTable fields = new DataTable("FieldDefinitions");
                fields.Columns.Add("Name", typeof(string));
                fields.Columns.Add("Type", typeof(string));
                foreach (DataColumn column in table.Columns)
                {
                    fields.Rows.Add(column.ColumnName, column.DataType.Name);
                }

                recordsAffected = fields.Rows.Count;
                return Wrap(fields);
            }

            if (ProcedureCall.IsCall(text))
            {
                return ProcedureCall.Parse(text).Invoke(bridge, name => Parameter(parameters, name), null, out recordsAffected);
            }

            Match select = Regex.Match(text, @"^select\s+(.+?)\s+from\s+(\w+)(?:\s+where\s+(.+))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (select.Success)
            {
                StringCollection columns = new StringCollection();
                if (select.Groups[1].Value.Trim() != "*")
                {
                    columns.AddRange(select.Groups[1].Value.Split(',').Select(c => c.Trim()).ToArray());
                }

                DataTable rows = bridge.ExecuteScan(select.Groups[2].Value, select.Groups[3].Value, parameters, new Hashtable(),
                    columns, new Hashtable(), LockAction.None, string.Empty);
                recordsAffected = rows.Rows.Count;
                return Wrap(rows);
            }

            Match delete = Regex.Match(text, @"^delete\s+from\s+(\w+)(?:\s+where\s+(.+))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (delete.Success)
            {
                bridge.ExecuteNonQuery(delete.Groups[1].Value, delete.Groups[2].Value, parameters, null, QueryType.Delete, out recordsAffected);
                return new DataSet();
            }

            throw new SyntaxErrorException("The engine does not run this command: " + text);
        }

        private static DataSet Wrap(DataTable table)
        {
            DataSet data = new DataSet();
            data.Tables.Add(table);
            return data;
        }

        private static object Parameter(Hashtable parameters, string name)
        {
            foreach (DictionaryEntry entry in parameters)
            {
                string key = entry.Key.ToString();
                if (key.Equals(name, StringComparison.OrdinalIgnoreCase) || ("@" + key).Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return entry.Value is IDataParameter ? ((IDataParameter)entry.Value).Value : entry.Value;
                }
            }

            throw new ArgumentException("The command has no value for " + name);
        }
    }
}
