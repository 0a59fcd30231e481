using System;

namespace VelreLor.AccountingServices
{
    /// <summary>
    /// How a model property may be read from or written to its SQL column.
    /// </summary>
    public enum PropertyAccess
    {
        /// <summary>Neither read nor written through SQL.</summary>
        None,
        /// <summary>Read only.</summary>
        Read,
        /// <summary>Read and written.</summary>
        ReadWrite
    }

    /// <summary>
    /// Names the SQL column of a model property and how it may be used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SqlPropertyAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute for the column and access.
        /// </summary>
        public SqlPropertyAttribute(string columnName, PropertyAccess access)
        {
            ColumnName = columnName;
            Access = access;
        }

        /// <summary>The SQL column.</summary>
        public string ColumnName { get; }

        /// <summary>How the column may be used.</summary>
        public PropertyAccess Access { get; }
    }
}
