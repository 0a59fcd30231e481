// Stand-in for the generated stored procedures of SQL Server's GLOBAL database. A procedure named
// [Schema].[Table¦Op¦Column¦...] works on the store table GLB_<SCHEMA>_<TABLE> of the database's folder
// (data file <schema>.glb): op T writes the rows of the table-valued @items (a row matching an existing
// one on the named columns replaces it), D deletes the rows matching the named columns' parameters, B
// reads them (@_Skip, @_Take). The column CurrentUser stands for column User holding the logged-on user.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace Sage.SQL
{
    /// <summary>
    /// Runs a generated stored procedure on the store of a database.
    /// </summary>
    public static class StoredProcedure
    {
        private const string CurrentUser = "CurrentUser";

        /// <summary>
        /// Runs <paramref name="procedureName"/> on the database <paramref name="database"/> (a folder) with
        /// <paramref name="parameters"/> and gives the rows it returns.
        /// </summary>
        public static DataTable Run(string database, string procedureName, IEnumerable<SqlParameter> parameters)
        {
            string[] names = procedureName.Replace("[", string.Empty).Replace("]", string.Empty).Split('.');
            string[] parts = names[names.Length - 1].Split('¦');
            if (names.Length != 2 || parts.Length < 2)
            {
                throw new ArgumentException("Not a generated stored procedure: " + procedureName);
            }

            Directory.CreateDirectory(database);
            CompanyStore store = CompanyStore.Open(database);
            DataTable table = store.GetTable(("GLB_" + names[0] + "_" + parts[0]).ToUpperInvariant(), true);
            Dictionary<string, object> values = parameters.ToDictionary(p => p.ParameterName.TrimStart('@'), p => p.Value, StringComparer.OrdinalIgnoreCase);
            List<string> keys = parts.Skip(2).Select(c => c == CurrentUser ? "User" : c).ToList();
            if (parts.Contains(CurrentUser))
            {
                values["User"] = ELNETIASessionFactory.GetELNETIASession().UserName;
            }

            var result = table.Clone();
            lock (store)
            {
                switch (parts[1])
                {
                    case "T":
                        foreach (DataRow item in ((DataTable)values["items"]).Rows)
                        {
                            if (parts.Contains(CurrentUser))
                            {
                                item["User"] = values["User"];
                            }

                            DataRow row = Matching(table, keys, c => item[c]).FirstOrDefault() ?? table.Rows.Add();
                            object id = row["_Id"];
                            foreach (DataColumn column in table.Columns)
                            {
                                row[column] = item.Table.Columns.Contains(column.ColumnName) ? StoreValue(item[column.ColumnName]) : row[column];
                            }

                            row["_Id"] = !(row["_Id"] is DBNull) ? row["_Id"] : id is DBNull ? Guid.NewGuid() : id;
                            row["_RowVersion"] = BitConverter.GetBytes(DateTime.UtcNow.Ticks);
                            result.ImportRow(row);
                        }

                        store.Save(table);
                        break;
                    case "D":
                        foreach (DataRow row in Matching(table, keys, c => values[c]).ToList())
                        {
                            row.Delete();
                        }

                        store.Save(table);
                        break;
                    case "B":
                        object skip, take;
                        IEnumerable<DataRow> rows = Matching(table, keys, c => values[c])
                            .Skip(values.TryGetValue("_Skip", out skip) ? Convert.ToInt32(skip) : 0);
                        foreach (DataRow row in rows.Take(values.TryGetValue("_Take", out take) ? Convert.ToInt32(take) : int.MaxValue))
                        {
                            result.ImportRow(row);
                        }

                        break;
                    default:
                        throw new NotSupportedException("Stored procedure operation " + parts[1] + " of " + procedureName);
                }
            }

            return result;
        }

        // The rows whose named columns equal the given values (NULL matches NULL; text ignores case and trailing blanks).
        private static IEnumerable<DataRow> Matching(DataTable table, List<string> keys, Func<string, object> valueOf)
        {
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted
                && keys.All(k => string.Equals(Text(r[k]), Text(StoreValue(valueOf(k))), StringComparison.OrdinalIgnoreCase)));
        }

        private static string Text(object value)
        {
            return value is DBNull || value == null ? null : Convert.ToString(value).TrimEnd();
        }

        // A SQL type's value (SqlDateTime, SqlBytes) as the store keeps it.
        private static object StoreValue(object value)
        {
            var nullable = value as INullable;
            if (nullable != null && nullable.IsNull)
            {
                return DBNull.Value;
            }

            if (value is SqlDateTime)
            {
                return ((SqlDateTime)value).Value;
            }

            return value is SqlBytes ? ((SqlBytes)value).Value : value ?? DBNull.Value;
        }
    }
}
