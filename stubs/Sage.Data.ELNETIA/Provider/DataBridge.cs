// Stand-in for the Pervasive engine's bridge: scans, writes, select-back, record locks and data files
// of one session on a company folder's store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA.Transactional;

namespace Sage.Data.ELNETIA.Provider
{
    /// <summary>The bridge of one session (the lock owner) to a company folder.</summary>
    public class DataBridge : IDataBridge
    {
        // (folder|table|record) -> the session holding the lock.
        private static readonly Dictionary<string, object> _locks = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly CompanyStore _store;
        private readonly object _owner;

        /// <summary>Creates the bridge of a session on a company folder; the owner identifies the session for locks.</summary>
        public DataBridge(string folder, object owner)
        {
            _store = CompanyStore.Open(folder);
            _owner = owner ?? this;
        }

        /// <summary>The store of the company folder.</summary>
        public CompanyStore Store
        {
            get
            {
                return _store;
            }
        }

        /// <inheritdoc/>
        public DataTable ExecuteScan(string tables, string filter, Hashtable parameters, Hashtable unused,
            StringCollection columns, Hashtable columnAliases, LockAction lockAction, string orderBy)
        {
            parameters = parameters ?? new Hashtable();
            string[] names = (parameters.ContainsKey(tables) ? (string)parameters[tables] : tables)
                .Split(',').Select(n => n.Trim()).ToArray();
            DataTable[] sources = names.Select(n => _store.GetTable(n, false) ?? Schema.CreateTable(n)).ToArray();
            for (int i = 0; i < names.Length; i++)
            {
                if (sources[i] == null)
                {
                    throw new DataException("Unknown table " + names[i]);
                }
            }

            Filter parsed = Filter.Parse(filter, parameters);
            DataTable wide = Widen(sources);
            var kept = new List<DataRow[]>();
            foreach (DataRow[] row in Product(sources))
            {
                if (parsed.Test(name => Column(wide, sources, name), column => Value(wide, row, column)))
                {
                    kept.Add(row);
                }
            }

            foreach (DataRow[] row in kept)
            {
                wide.Rows.Add(row.SelectMany(r => r.ItemArray).ToArray());
            }

            if (lockAction == LockAction.LOCK)
            {
                Lock(sources[0], kept.Select(r => r[0]));
            }
            else if (lockAction == LockAction.UNLOCK)
            {
                Unlock(names[0]);
            }

            DataRow[] ordered = Order(wide, sources, orderBy);
            if (parsed.First.HasValue)
            {
                int first = Math.Max(parsed.First.Value, 0);
                ordered = ordered.Skip(first).Take(Math.Max(parsed.Last.Value - first + 1, 0)).ToArray();
            }

            return Project(wide, sources, ordered, columns, columnAliases, names[0]);
        }

        /// <inheritdoc/>
        public void ExecuteNonQuery(string table, string filter, Hashtable parameters, Hashtable columnValues,
            QueryType queryType, out int recordsAffected)
        {
            DataTable stored = _store.GetTable(table, false);
            recordsAffected = 0;
            if (stored == null)
            {
                Filter.Parse(filter, parameters);
                return;
            }

            foreach (DataRow row in Matching(stored, filter, parameters))
            {
                CheckLock(stored, row);
                row.Delete();
                recordsAffected++;
            }

            if (recordsAffected > 0)
            {
                _store.Save(stored);
            }
        }

        /// <inheritdoc/>
        public void ExecuteNonQuery(string table, string filter, Hashtable parameters, Hashtable columnValues,
            QueryType queryType, DataTable selectBack, out int recordsAffected)
        {
            DataTable stored = _store.GetTable(table, true);
            List<DataRow> written;
            if (string.IsNullOrWhiteSpace(filter))
            {
                DataRow row = stored.NewRow();
                foreach (DataColumn column in stored.Columns)
                {
                    row[column] = Values.Stored(null, column.DataType);
                }

                Assign(row, columnValues);
                stored.Rows.Add(row);
                written = new List<DataRow> { row };
            }
            else
            {
                written = Matching(stored, filter, parameters);
                foreach (DataRow row in written)
                {
                    CheckLock(stored, row);
                    Assign(row, columnValues);
                }
            }

            recordsAffected = written.Count;
            if (written.Count > 0)
            {
                _store.Save(stored);
                if (selectBack != null && selectBack.Columns.Count > 0)
                {
                    DataRow back = selectBack.NewRow();
                    foreach (DataColumn column in selectBack.Columns)
                    {
                        if (stored.Columns.Contains(column.ColumnName))
                        {
                            back[column] = Values.Coerce(written[0][column.ColumnName], column.DataType);
                        }
                    }

                    selectBack.Rows.Add(back);
                }
            }
        }

        /// <inheritdoc/>
        public string GetTableName(string fileName, string recordKey)
        {
            return Schema.TablePrefixOf(fileName) + recordKey.ToUpperInvariant();
        }

        /// <inheritdoc/>
        public void CreateFile(string fileName, string fileType, int option)
        {
            if (!Schema.TablePrefixOf(fileName).StartsWith(fileType + "_", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("File " + fileName + " is not of type " + fileType);
            }

            _store.CreateFile(fileName, true);
        }

        private List<DataRow> Matching(DataTable stored, string filter, Hashtable parameters)
        {
            Filter parsed = Filter.Parse(filter, parameters);
            DataTable[] sources = { stored };
            return stored.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted)
                .Where(r => parsed.Test(name => Column(stored, sources, name), column => r[column]))
                .ToList();
        }

        private static void Assign(DataRow row, Hashtable columnValues)
        {
            foreach (DictionaryEntry entry in columnValues ?? new Hashtable())
            {
                string name = (string)entry.Key;
                if (!row.Table.Columns.Contains(name))
                {
                    throw new DataException("Table " + row.Table.TableName + " has no column " + name);
                }

                DataColumn column = row.Table.Columns[name];
                row[column] = Values.Stored(entry.Value, column.DataType);
            }
        }

        // One table: its own columns. A join: TABLE.COLUMN for every column of every table.
        private static DataTable Widen(DataTable[] sources)
        {
            DataTable wide = new DataTable(sources[0].TableName);
            foreach (DataTable source in sources)
            {
                foreach (DataColumn column in source.Columns)
                {
                    wide.Columns.Add(sources.Length == 1 ? column.ColumnName : source.TableName + "." + column.ColumnName, column.DataType);
                }
            }

            return wide;
        }

        private static IEnumerable<DataRow[]> Product(DataTable[] sources)
        {
            IEnumerable<DataRow[]> rows = new[] { new DataRow[0] };
            foreach (DataTable source in sources)
            {
                DataRow[] live = source.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray();
                rows = rows.SelectMany(prefix => live.Select(r => prefix.Concat(new[] { r }).ToArray())).ToList();
            }

            return rows;
        }

        // Resolves a filter, sort or projection name: COLUMN, TABLE.COLUMN, or in a join a COLUMN that one table holds.
        private static DataColumn Column(DataTable wide, DataTable[] sources, string name)
        {
            if (wide.Columns.Contains(name))
            {
                return wide.Columns[name];
            }

            int dot = name.IndexOf('.');
            if (dot > 0 && sources.Length == 1 && string.Equals(name.Substring(0, dot), sources[0].TableName, StringComparison.OrdinalIgnoreCase)
                && wide.Columns.Contains(name.Substring(dot + 1)))
            {
                return wide.Columns[name.Substring(dot + 1)];
            }

            DataColumn[] found = wide.Columns.Cast<DataColumn>()
                .Where(c => c.ColumnName.EndsWith("." + name, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (found.Length != 1)
            {
                throw new DataException("Unknown column " + name + " in " + string.Join(",", sources.Select(s => s.TableName)));
            }

            return found[0];
        }

        private static object Value(DataTable wide, DataRow[] row, DataColumn column)
        {
            int index = wide.Columns.IndexOf(column);
            foreach (DataRow part in row)
            {
                if (index < part.Table.Columns.Count)
                {
                    return part[index];
                }

                index -= part.Table.Columns.Count;
            }

            throw new IndexOutOfRangeException(column.ColumnName);
        }

        private static DataRow[] Order(DataTable wide, DataTable[] sources, string orderBy)
        {
            if (string.IsNullOrWhiteSpace(orderBy))
            {
                return wide.Rows.Cast<DataRow>().ToArray();
            }

            var sort = new List<string>();
            foreach (string part in orderBy.Split(','))
            {
                string[] words = part.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                sort.Add("[" + Column(wide, sources, words[0]).ColumnName + "]" + (words.Length > 1 ? " " + words[1] : string.Empty));
            }

            DataView view = new DataView(wide) { Sort = string.Join(", ", sort) };
            return view.Cast<DataRowView>().Select(v => v.Row).ToArray();
        }

        private static DataTable Project(DataTable wide, DataTable[] sources, DataRow[] rows, StringCollection columns,
            Hashtable columnAliases, string tableName)
        {
            List<DataColumn> picked = columns == null || columns.Count == 0 || (columns.Count == 1 && columns[0] == "*")
                ? wide.Columns.Cast<DataColumn>().ToList()
                : columns.Cast<string>().Select(c => Column(wide, sources, c.Trim())).ToList();
            DataTable result = new DataTable(tableName);
            foreach (DataColumn column in picked)
            {
                string name = column.ColumnName;
                string requested = columns != null ? columns.Cast<string>().FirstOrDefault(c => Column(wide, sources, c.Trim()) == column) : null;
                object alias = Alias(columnAliases, requested) ?? Alias(columnAliases, name);
                result.Columns.Add(alias != null ? (string)alias : name, column.DataType);
            }

            foreach (DataRow row in rows)
            {
                result.Rows.Add(picked.Select(c => row[c]).ToArray());
            }

            result.AcceptChanges();
            return result;
        }

        private static object Alias(Hashtable columnAliases, string name)
        {
            if (columnAliases == null || name == null)
            {
                return null;
            }

            foreach (DictionaryEntry entry in columnAliases)
            {
                if (string.Equals((string)entry.Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    return entry.Value;
                }
            }

            return null;
        }

        private string LockKey(DataTable stored, DataRow row)
        {
            return _store.Folder + "|" + stored.TableName.ToUpperInvariant() + "|" + string.Join("\u0001", row.ItemArray.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
        }

        private void Lock(DataTable stored, IEnumerable<DataRow> rows)
        {
            string table = stored.TableName;
            lock (_locks)
            {
                List<string> keys = rows.Select(r => LockKey(stored, r)).ToList();
                foreach (string key in keys)
                {
                    object holder;
                    if (_locks.TryGetValue(key, out holder) && holder != _owner)
                    {
                        throw new TSMarshalDataException(tsErrorCodes.IN_USE, table, "The record of " + table + " is locked by another session.");
                    }
                }

                foreach (string key in keys)
                {
                    _locks[key] = _owner;
                }
            }
        }

        private void Unlock(string table)
        {
            string prefix = _store.Folder + "|" + table.ToUpperInvariant() + "|";
            lock (_locks)
            {
                foreach (string key in _locks.Where(l => l.Value == _owner && l.Key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)).Select(l => l.Key).ToList())
                {
                    _locks.Remove(key);
                }
            }
        }

        private void CheckLock(DataTable stored, DataRow row)
        {
            object holder;
            lock (_locks)
            {
                if (_locks.TryGetValue(LockKey(stored, row), out holder) && holder != _owner)
                {
                    throw new TSMarshalDataException(tsErrorCodes.IN_USE, stored.TableName, "The record of " + stored.TableName + " is locked by another session.");
                }
            }
        }
    }
}
