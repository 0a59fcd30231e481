// Stand-in for SQL Server's replica of the company data: a view of the replica database reads
// the table of the company store it copies (the Pervasive stand-in's data files), with its
// columns named by the attributes below.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Sage.Data.ELNETIA.Provider;

namespace Sage.SQL
{
    /// <summary>
    /// Names the company store table a replica view copies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ReplicaTableAttribute : Attribute
    {
        /// <summary>
        /// Names the store table <paramref name="tableName"/>.
        /// </summary>
        public ReplicaTableAttribute(string tableName)
        {
            TableName = tableName;
        }

        /// <summary>
        /// The store table.
        /// </summary>
        public string TableName { get; }
    }

    /// <summary>
    /// Names the store column a view column or indexed column copies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ReplicaColumnAttribute : Attribute
    {
        /// <summary>
        /// Names the store column <paramref name="columnName"/>.
        /// </summary>
        public ReplicaColumnAttribute(string columnName)
        {
            ColumnName = columnName;
        }

        /// <summary>
        /// The store column.
        /// </summary>
        public string ColumnName { get; }
    }

    /// <summary>
    /// Reads replica views from the company store.
    /// </summary>
    public static class Replica
    {
        /// <summary>
        /// The store column behind an indexed column (an enum member); null when none is named.
        /// </summary>
        public static string ColumnOf(Enum indexedColumn)
        {
            FieldInfo field = indexedColumn.GetType().GetField(indexedColumn.ToString());
            return field?.GetCustomAttribute<ReplicaColumnAttribute>()?.ColumnName;
        }

        /// <summary>
        /// The rows of the store table behind the view <paramref name="viewType"/> in the company
        /// folder <paramref name="database"/> that meet <paramref name="criteria"/>.
        /// </summary>
        public static IEnumerable<DataRow> Rows(string database, Type viewType, WhereTerms criteria)
        {
            string tableName = viewType.GetCustomAttribute<ReplicaTableAttribute>()?.TableName;
            if (tableName == null)
            {
                throw new NotSupportedException("The replica has no store table behind the view " + viewType.Name + ".");
            }

            DataTable table = CompanyStore.Open(database).GetTable(tableName, false);
            if (table == null)
            {
                return Enumerable.Empty<DataRow>();
            }

            List<WhereTerm> terms = criteria?.ToList() ?? new List<WhereTerm>();
            foreach (WhereTerm term in terms)
            {
                if (term.ReplicaColumn == null || !table.Columns.Contains(term.ReplicaColumn))
                {
                    throw new NotSupportedException("The replica view " + viewType.Name + " has no store column behind " + term.Column + ".");
                }
            }

            bool all = criteria == null || criteria.DyadicOperator == DyadicOperator.And;
            return table.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted)
                .Where(r => terms.Count == 0 || (all ? terms.All(t => Meets(r, t)) : terms.Any(t => Meets(r, t))))
                .ToList();
        }

        private static bool Meets(DataRow row, WhereTerm term)
        {
            DataColumn column = row.Table.Columns[term.ReplicaColumn];
            object stored = row[column];
            bool storedNull = stored == null || stored == DBNull.Value;
            bool valueNull = term.Value == null || term.Value == DBNull.Value;
            if (storedNull || valueNull)
            {
                bool same = storedNull && valueNull;
                return term.Comparison == ComparisonOperator.Equals ? same
                    : term.Comparison == ComparisonOperator.NotEquals && !same;
            }

            int order = Compare(stored, Convert.ChangeType(term.Value, column.DataType, CultureInfo.InvariantCulture));
            switch (term.Comparison)
            {
                case ComparisonOperator.Equals:
                    return order == 0;
                case ComparisonOperator.NotEquals:
                    return order != 0;
                case ComparisonOperator.LessThan:
                    return order < 0;
                case ComparisonOperator.LessThanOrEquals:
                    return order <= 0;
                case ComparisonOperator.GreaterThan:
                    return order > 0;
                default:
                    return order >= 0;
            }
        }

        /// <summary>
        /// SQL Server's comparison: text ignores case and trailing blanks.
        /// </summary>
        private static int Compare(object stored, object value)
        {
            string text = stored as string;
            if (text != null)
            {
                return string.Compare(text.TrimEnd(), ((string)value).TrimEnd(), StringComparison.OrdinalIgnoreCase);
            }

            return ((IComparable)stored).CompareTo(value);
        }
    }
}
