using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// One table of a company data folder as the repositories read and write it: rows found by their key
    /// columns, a duplicate key refused with a <see cref="ConstraintException"/>, a write to a row that is
    /// gone refused with a <see cref="DataConflictWithObjectException"/>. Writes reach the data file at once,
    /// or on commit inside a transaction of the folder.
    /// </summary>
    public class PervasiveTable
    {
        private readonly CompanyStore _store;

        /// <summary>Opens a table of a company data folder, found by its key columns.</summary>
        public PervasiveTable(string companyFolder, string tableName, params string[] keyColumns)
        {
            _store = CompanyStore.Open(companyFolder);
            TableName = tableName;
            KeyColumns = keyColumns;
        }

        /// <summary>The table's name.</summary>
        public string TableName { get; }

        /// <summary>The columns of the primary key.</summary>
        public string[] KeyColumns { get; }

        /// <summary>The table's rows (none when no data file holds the table).</summary>
        public List<DataRow> Rows()
        {
            lock (_store)
            {
                DataTable table = _store.GetTable(TableName, false);
                return table == null ? new List<DataRow>() : table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
            }
        }

        /// <summary>The names of the table's columns (the schema's when no data file holds it yet).</summary>
        public IEnumerable<DataColumn> Columns()
        {
            lock (_store)
            {
                DataTable table = _store.GetTable(TableName, false) ?? Schema.CreateTable(TableName);
                return table == null ? Enumerable.Empty<DataColumn>() : table.Columns.Cast<DataColumn>().ToList();
            }
        }

        /// <summary>The row with the key values (in the order of <see cref="KeyColumns"/>), or null.</summary>
        public DataRow Find(params object[] key)
        {
            return Rows().FirstOrDefault(r => Matches(r, key));
        }

        /// <summary>Adds a row of column values (numbers and flags not given at zero); throws <see cref="ConstraintException"/> when its key stands already.</summary>
        public void Insert(IDictionary<string, object> values)
        {
            lock (_store)
            {
                object[] key = KeyColumns.Select(c => values.ContainsKey(c) ? values[c] : null).ToArray();
                if (Find(key) != null)
                {
                    throw new ConstraintException("Duplicate key in " + TableName + ": " + string.Join(", ", key));
                }

                DataTable table = _store.GetTable(TableName, true);
                DataRow row = table.NewRow();
                // The numbers and flags the values leave out are zero (false), as in the rows the engine adds.
                foreach (DataColumn column in table.Columns.Cast<DataColumn>().Where(c => c.DataType.IsPrimitive || c.DataType == typeof(decimal)))
                {
                    row[column] = Activator.CreateInstance(column.DataType);
                }

                Fill(row, values);
                table.Rows.Add(row);
                _store.Save(table);
            }
        }

        /// <summary>Writes column values to the row of their key; throws <see cref="DataConflictWithObjectException"/> when it is gone.</summary>
        public void Update(IDictionary<string, object> values)
        {
            lock (_store)
            {
                DataRow row = Find(KeyColumns.Select(c => values.ContainsKey(c) ? values[c] : null).ToArray());
                if (row == null)
                {
                    throw new DataConflictWithObjectException("The " + TableName + " record was removed by another user.");
                }

                Fill(row, values);
                _store.Save(row.Table);
            }
        }

        /// <summary>Removes the rows that match; returns how many.</summary>
        public int Delete(Func<DataRow, bool> match)
        {
            lock (_store)
            {
                List<DataRow> rows = Rows().Where(match).ToList();
                if (rows.Count > 0)
                {
                    DataTable table = rows[0].Table;
                    rows.ForEach(r => r.Delete());
                    _store.Save(table);
                }

                return rows.Count;
            }
        }

        /// <summary>Removes the row with the key values; returns whether there was one.</summary>
        public bool Delete(params object[] key)
        {
            return Delete(r => Matches(r, key)) > 0;
        }

        /// <summary>Whether two column values are the same (texts ignoring trailing blanks).</summary>
        public static bool SameValue(object stored, object value)
        {
            if (stored == null || stored is DBNull)
            {
                return value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0);
            }

            if (stored is string || value is string || stored is Guid || value is Guid)
            {
                // A contact id is a Guid's text, matched in either case.
                Guid storedId, id;
                if (Guid.TryParse(Convert.ToString(stored), out storedId) && Guid.TryParse(Convert.ToString(value), out id))
                {
                    return storedId == id;
                }

                return string.Equals(Convert.ToString(stored).TrimEnd(), Convert.ToString(value).TrimEnd(), StringComparison.Ordinal);
            }

            if (stored is DateTime || value is DateTime)
            {
                return Convert.ToDateTime(stored).Equals(Convert.ToDateTime(value));
            }

            return Convert.ToDouble(stored).Equals(Convert.ToDouble(value));
        }

        private bool Matches(DataRow row, object[] key)
        {
            for (int i = 0; i < KeyColumns.Length; i++)
            {
                if (!SameValue(row[KeyColumns[i]], key[i]))
                {
                    return false;
                }
            }

            return true;
        }

        private static void Fill(DataRow row, IDictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> value in values)
            {
                if (row.Table.Columns.Contains(value.Key))
                {
                    Type type = row.Table.Columns[value.Key].DataType;
                    row[value.Key] = value.Value == null ? (object)DBNull.Value : ColumnMap.ConvertValue(value.Value, type);
                }
            }
        }
    }
}
