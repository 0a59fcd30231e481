// Stand-in for SQL Server's generated record base (Sage.SQL.GuidRecord): a row of a table or
// view of the replica database, keyed by a Guid and stamped with a row version.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Sage.PersistentStorage.Interfaces;

namespace Sage.SQL
{
    /// <summary>
    /// A row of a replica table or view, with its Guid key and row version.
    /// </summary>
    public abstract class GuidRecord : IPOCOCommon
    {
        /// <summary>
        /// The row's key.
        /// </summary>
        public Guid _Id { get; set; }

        /// <summary>
        /// The row's version stamp.
        /// </summary>
        public byte[] _RowVersion { get; set; }

        /// <summary>
        /// The SQL column names of the row's table or view, in column order.
        /// </summary>
        public abstract IList<string> SQLColumnNamesList { get; }

        /// <summary>
        /// The column names of a record type: the key and row version, then the public instance
        /// properties the type declares, in declaration order.
        /// </summary>
        protected static List<string> ColumnNamesOf(Type recordType)
        {
            var names = new List<string> { nameof(_Id), nameof(_RowVersion) };
            names.AddRange(recordType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .OrderBy(p => p.MetadataToken)
                .Select(p => p.Name));
            return names;
        }
    }
}
