using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Sage.SQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// A SQL repository over the replica views of the company's database: a view's rows are read from the store
    /// table its <see cref="ReplicaTableAttribute"/> names, each property from the column its
    /// <see cref="ReplicaColumnAttribute"/> names. A repository of another view derives from this class.
    /// </summary>
    public abstract class ReplicaRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        protected ReplicaRepository(ISQLConnection connection)
        {
            Database = connection.Database;
        }

        /// <summary>The database (the company folder the replica copies).</summary>
        protected string Database { get; }

        /// <summary>The rows of a view that match, in the store's order.</summary>
        protected List<TView> Read<TView>(Func<TView, bool> match)
            where TView : GuidRecord, new()
        {
            PropertyInfo[] properties = typeof(TView).GetProperties().Where(p => p.GetCustomAttribute<ReplicaColumnAttribute>() != null).ToArray();
            return Replica.Rows(Database, typeof(TView), null).Select(row =>
            {
                var view = new TView();
                foreach (PropertyInfo property in properties)
                {
                    string column = property.GetCustomAttribute<ReplicaColumnAttribute>().ColumnName;
                    if (row.Table.Columns.Contains(column))
                    {
                        object value = row[column] is string ? ((string)row[column]).TrimEnd() : row[column];
                        property.SetValue(view, ColumnMap.ConvertValue(value, property.PropertyType), null);
                    }
                }

                return view;
            }).Where(match).ToList();
        }

        /// <summary>Whether two texts are the same, ignoring trailing blanks.</summary>
        protected static bool Same(string stored, string value)
        {
            return PervasiveTable.SameValue(stored, value);
        }
    }
}
