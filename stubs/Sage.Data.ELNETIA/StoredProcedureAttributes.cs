// Stand-in for the Pervasive engine client's stored-procedure metadata attributes and its exception.
using System;

namespace Sage.Data.ELNETIA
{
    /// <summary>The call text that runs a stored procedure: <c>call &lt;dll&gt;;&lt;type&gt;;&lt;method&gt; [!Type:COLUMN:Version:@name], ...</c>.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class StoredProcedureCallAttribute : Attribute
    {
        /// <summary>Creates the attribute.</summary>
        public StoredProcedureCallAttribute(string call)
        {
            Call = call;
        }

        /// <summary>The call text.</summary>
        public string Call { get; }
    }

    /// <summary>The query the procedure was generated from (long queries come in several pieces).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class StoredProcedureOriginalQueryAttribute : Attribute
    {
        /// <summary>Creates the attribute.</summary>
        public StoredProcedureOriginalQueryAttribute(string query)
        {
            Query = query;
        }

        /// <summary>The query text.</summary>
        public string Query { get; }
    }

    /// <summary>The table a procedure reads or writes.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class StoredProcedureTableNameAttribute : Attribute
    {
        /// <summary>Creates the attribute.</summary>
        public StoredProcedureTableNameAttribute(string tableName)
        {
            TableName = tableName;
        }

        /// <summary>The table name.</summary>
        public string TableName { get; }
    }

    /// <summary>The columns a procedure returns.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class StoredProcedureColumnsAttribute : Attribute
    {
        /// <summary>Creates the attribute.</summary>
        public StoredProcedureColumnsAttribute(params string[] columns)
        {
            Columns = columns;
        }

        /// <summary>The column names.</summary>
        public string[] Columns { get; }
    }

    /// <summary>The aliases of a procedure's columns and tables.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class StoredProcedureAliasInformationAttribute : Attribute
    {
        /// <summary>Creates the attribute.</summary>
        public StoredProcedureAliasInformationAttribute(string[] aliases, string[] columns, string[] tableAliases, string[] tables)
        {
            Aliases = aliases;
            Columns = columns;
            TableAliases = tableAliases;
            Tables = tables;
        }

        /// <summary>Column aliases.</summary>
        public string[] Aliases { get; }

        /// <summary>Columns.</summary>
        public string[] Columns { get; }

        /// <summary>Table aliases.</summary>
        public string[] TableAliases { get; }

        /// <summary>Tables.</summary>
        public string[] Tables { get; }
    }

    /// <summary>Thrown by a stored procedure (e.g. "Bad Connection").</summary>
    public class StoredProcedureException : Exception
    {
        /// <summary>Creates the exception.</summary>
        public StoredProcedureException(string message) : base(message)
        {
        }
    }
}
