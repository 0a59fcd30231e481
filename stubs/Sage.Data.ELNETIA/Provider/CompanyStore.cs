// Stand-in for the Pervasive engine's data files: each data file of a company folder (master.pjm, ts.ctl, ...)
// is a file of the same name holding that file's tables as DataSet XML.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Data.ELNETIA.Interfaces;

namespace Sage.Data.ELNETIA.Provider
{
    /// <summary>The tables of one company folder, loaded from and written to its data files.</summary>
    public class CompanyStore : IDataStore
    {
        private const string DataSetName = "ELNETIADataFile";
        private static readonly Dictionary<string, CompanyStore> _stores = new Dictionary<string, CompanyStore>(StringComparer.Ordinal);
        private readonly Dictionary<string, DataSet> _files = new Dictionary<string, DataSet>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, DateTime> _loaded = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _dirty = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private int _transactions;

        private CompanyStore(string folder)
        {
            Folder = folder;
        }

        /// <summary>The company data folder.</summary>
        public string Folder { get; }

        /// <summary>Whether a transaction defers the writes.</summary>
        public bool InTransaction
        {
            get
            {
                return _transactions > 0;
            }
        }

        /// <summary>The store of a company folder (one per folder in the process).</summary>
        public static CompanyStore Open(string folder)
        {
            string full = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
            lock (_stores)
            {
                CompanyStore store;
                if (!_stores.TryGetValue(full, out store))
                {
                    if (!Directory.Exists(full))
                    {
                        throw new DirectoryNotFoundException("Company data folder not found: " + full);
                    }

                    store = new CompanyStore(full);
                    _stores.Add(full, store);
                }

                return store;
            }
        }

        /// <summary>The path of a data file in the folder: an existing file whose name matches ignoring case, else the name as given.</summary>
        public string PathOf(string fileName)
        {
            string match = Directory.GetFiles(Folder)
                .FirstOrDefault(f => string.Equals(Path.GetFileName(f), fileName, StringComparison.OrdinalIgnoreCase));
            return match ?? Path.Combine(Folder, fileName);
        }

        /// <summary>The tables of a data file (loaded again when the file changed on disk); null when the file does not exist.</summary>
        public DataSet GetFile(string fileName)
        {
            string path = PathOf(fileName);
            DataSet data;
            _files.TryGetValue(fileName, out data);
            if (data != null && (InTransaction || _dirty.Contains(fileName)))
            {
                return data;
            }

            if (!File.Exists(path))
            {
                _files.Remove(fileName);
                return null;
            }

            DateTime written = File.GetLastWriteTimeUtc(path);
            DateTime loaded;
            if (data == null || !_loaded.TryGetValue(fileName, out loaded) || loaded != written)
            {
                data = new DataSet(DataSetName);
                if (new FileInfo(path).Length > 0)
                {
                    data.ReadXml(path, XmlReadMode.ReadSchema);
                    data.AcceptChanges();
                }

                _files[fileName] = data;
                _loaded[fileName] = written;
            }

            return data;
        }

        /// <summary>The names of the tables of every data file in the folder.</summary>
        public IEnumerable<string> TableNames()
        {
            foreach (string path in Directory.GetFiles(Folder))
            {
                if (IsDataFile(path))
                {
                    foreach (DataTable table in GetFile(Path.GetFileName(path)).Tables)
                    {
                        yield return table.TableName;
                    }
                }
            }
        }

        /// <inheritdoc/>
        public DataTable GetTable(string tableName, bool create)
        {
            string fileName = Schema.DataFileOf(tableName);
            DataSet data = GetFile(fileName);
            if (data != null && data.Tables.Contains(tableName))
            {
                return data.Tables[tableName];
            }

            if (!create)
            {
                return null;
            }

            DataTable table = Schema.CreateTable(tableName);
            if (table == null)
            {
                throw new DataException("Unknown table " + tableName);
            }

            if (data == null)
            {
                data = new DataSet(DataSetName);
                _files[fileName] = data;
            }

            data.Tables.Add(table);
            return table;
        }

        /// <summary>
        /// Creates a data file holding the empty tables of its prefix that the schema or the company's own data
        /// dictionary defines; an existing file is left as it is. Created as the engine's CREATE FILE creates it
        /// (<paramref name="withRecords"/>), its one-record settings and processing control tables hold their one record.
        /// </summary>
        public void CreateFile(string fileName, bool withRecords = false)
        {
            if (File.Exists(PathOf(fileName)))
            {
                return;
            }

            string prefix = Schema.TablePrefixOf(fileName);
            DataSet data = new DataSet(DataSetName);
            foreach (DataTable table in Schema.TableNames.Select(Schema.CreateTable).Concat(Schema.CompanyTables(Folder))
                .Where(t => t.TableName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)))
            {
                string name = table.TableName;
                if (data.Tables.Contains(name))
                {
                    continue;
                }

                data.Tables.Add(table);
                if (withRecords && (name.EndsWith("_SETTINGS", StringComparison.OrdinalIgnoreCase) || name.EndsWith("_PROCESSING_CONTROLS", StringComparison.OrdinalIgnoreCase)))
                {
                    table.Rows.Add(table.NewRow());
                }
            }

            _files[fileName] = data;
            Write(fileName, Path.Combine(Folder, fileName));
        }

        /// <inheritdoc/>
        public void Save(DataTable table)
        {
            string fileName = Schema.DataFileOf(table.TableName);
            if (InTransaction)
            {
                _dirty.Add(fileName);
                return;
            }

            Write(fileName, PathOf(fileName));
        }

        /// <summary>Starts a transaction: writes are kept in memory until it ends.</summary>
        public void BeginTransaction()
        {
            _transactions++;
        }

        /// <summary>Ends a transaction: on commit the changed data files are written, else the changes are dropped.</summary>
        public void EndTransaction(bool commit)
        {
            _transactions--;
            if (_transactions > 0)
            {
                return;
            }

            foreach (string fileName in _dirty.ToList())
            {
                if (commit)
                {
                    Write(fileName, PathOf(fileName));
                }
                else
                {
                    _files.Remove(fileName);
                }
            }

            _dirty.Clear();
        }

        private void Write(string fileName, string path)
        {
            DataSet data = _files[fileName];
            data.AcceptChanges();
            data.WriteXml(path, XmlWriteMode.WriteSchema);
            _loaded[fileName] = File.GetLastWriteTimeUtc(path);
        }

        private static bool IsDataFile(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                char[] head = new char[200];
                int read = reader.Read(head, 0, head.Length);
                return new string(head, 0, read).Contains("<" + DataSetName);
            }
        }
    }
}
