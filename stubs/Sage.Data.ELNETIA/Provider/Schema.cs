// Stand-in for the Pervasive engine's data dictionary: the columns and types of every table, read from the
// schema file shipped beside this assembly (ELNETIA.schema.txt), and the rule that names a table's data file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace Sage.Data.ELNETIA.Provider
{
    /// <summary>The columns and types of the tables, and the data file each table lives in.</summary>
    public static class Schema
    {
        /// <summary>The name of the schema file beside the assembly.</summary>
        public const string FileName = "ELNETIA.schema.txt";

        private static Dictionary<string, List<KeyValuePair<string, Type>>> _tables;

        // The number formats the dictionary gives numeric columns ("TABLE.COLUMN" -> "7.2" or "-5.1").
        private static readonly Dictionary<string, string> _numberFormats = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The names of the tables the schema lists.</summary>
        public static IEnumerable<string> TableNames
        {
            get
            {
                return Tables.Keys;
            }
        }

        private static Dictionary<string, List<KeyValuePair<string, Type>>> Tables
        {
            get
            {
                if (_tables == null)
                {
                    // The file beside the assembly as shipped (CodeBase: test runners load a shadow copy).
                    string folder = Path.GetDirectoryName(new Uri(typeof(Schema).Assembly.CodeBase).LocalPath);
                    _tables = Load(Path.Combine(folder, FileName));
                }

                return _tables;
            }
        }

        /// <summary>
        /// A new empty table with the schema's columns (null when the schema does not list it). A numeric column
        /// with a number format in the schema carries it in its extended properties: <c>Digits</c> (all digits),
        /// <c>Decimals</c> and <c>Signed</c> (whether it may be negative).
        /// </summary>
        public static DataTable CreateTable(string tableName)
        {
            List<KeyValuePair<string, Type>> columns;
            return Tables.TryGetValue(tableName, out columns) ? NewTable(tableName, columns) : null;
        }

        /// <summary>
        /// New empty tables of those a company's own data dictionary defines: a file of the schema file's form and
        /// name in the company's control folder <c>PVData/ts_ctl</c> (none when the company has none).
        /// </summary>
        public static IEnumerable<DataTable> CompanyTables(string folder)
        {
            string path = Path.Combine(folder, "PVData", "ts_ctl", FileName);
            return File.Exists(path) ? Load(path).Select(t => NewTable(t.Key, t.Value)) : Enumerable.Empty<DataTable>();
        }

        /// <summary>The data file a table lives in: <c>PFX_BASE_RECORD</c> lives in <c>base.pfx</c>.</summary>
        public static string DataFileOf(string tableName)
        {
            string[] parts = tableName.Split('_');
            if (parts.Length < 3 || parts[0].Length == 0 || parts[1].Length == 0)
            {
                throw new ArgumentException("Not a table name of the form PFX_BASE_RECORD: " + tableName);
            }

            return (parts[1] + "." + parts[0]).ToLowerInvariant();
        }

        /// <summary>The prefix of the tables a data file holds: <c>base.pfx</c> holds <c>PFX_BASE_</c>.</summary>
        public static string TablePrefixOf(string fileName)
        {
            string name = Path.GetFileName(fileName);
            int dot = name.LastIndexOf('.');
            if (dot <= 0)
            {
                throw new ArgumentException("Not a data file name of the form base.pfx: " + fileName);
            }

            return (name.Substring(dot + 1) + "_" + name.Substring(0, dot) + "_").ToUpperInvariant();
        }

        /// <summary>The type a schema type name stands for (String, Double, Int16, UInt16, Int32, UInt32, Byte, Boolean, DateTime, Decimal, Guid, TimeSpan, Byte[]).</summary>
        public static Type TypeOf(string name)
        {
            Type type = Type.GetType("System." + name, false, true);
            if (type == null || !(type.IsPrimitive || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal) || type == typeof(Guid) || type == typeof(TimeSpan) || type == typeof(byte[])))
            {
                throw new ArgumentException("Unknown column type " + name);
            }

            return type;
        }

        private static DataTable NewTable(string tableName, IEnumerable<KeyValuePair<string, Type>> columns)
        {
            DataTable table = new DataTable(tableName.ToUpperInvariant());
            foreach (KeyValuePair<string, Type> column in columns)
            {
                DataColumn added = table.Columns.Add(column.Key, column.Value);
                string format;
                if (_numberFormats.TryGetValue(tableName + "." + column.Key, out format))
                {
                    string[] parts = format.TrimStart('-').Split('.');
                    added.ExtendedProperties["Digits"] = int.Parse(parts[0]);
                    added.ExtendedProperties["Decimals"] = parts.Length > 1 ? int.Parse(parts[1]) : 0;
                    added.ExtendedProperties["Signed"] = format.StartsWith("-", StringComparison.Ordinal);
                }
            }

            return table;
        }

        // Each line: TABLE_NAME COLUMN:Type COLUMN:Type ...; '#' starts a comment; a table may stand on several lines.
        // A numeric column may add its number format: COLUMN:Double:7.2 (7 digits, 2 of them decimals, not negative),
        // COLUMN:Double:-5.1 (5 digits, 1 decimal, may be negative).
        private static Dictionary<string, List<KeyValuePair<string, Type>>> Load(string path)
        {
            var tables = new Dictionary<string, List<KeyValuePair<string, Type>>>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }

                string[] words = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                var columns = new List<KeyValuePair<string, Type>>();
                for (int i = 1; i < words.Length; i++)
                {
                    string[] parts = words[i].Split(':');
                    columns.Add(new KeyValuePair<string, Type>(parts[0], TypeOf(parts[1])));
                    if (parts.Length > 2)
                    {
                        _numberFormats[words[0] + "." + parts[0]] = parts[2];
                    }
                }

                // A table named again on a later line gets that line's further columns.
                List<KeyValuePair<string, Type>> known;
                if (tables.TryGetValue(words[0], out known))
                {
                    known.AddRange(columns.Where(c => !known.Any(k => string.Equals(k.Key, c.Key, StringComparison.OrdinalIgnoreCase))));
                    continue;
                }

                tables[words[0]] = columns;
            }

            return tables;
        }
    }
}
