using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Sage.Data.ELNETIA.Provider;
using Sage.SQL;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The columns of the SQL replica view of a store table (named <c>FILE__TABLE</c>, e.g.
    /// <c>PJF_FIELDREPORTS__FIELD_REPORT</c> for <c>PJF_FIELDREPORTS_FIELD_REPORT</c>): the view names each
    /// column after the entity member the repositories keep it in.
    /// </summary>
    public static class ReplicaViewColumns
    {
        // The replica's own row version column, which no store column holds.
        private const string RowVersion = "Row_Version";

        private static List<ColumnMap> _maps;

        /// <summary>
        /// An empty table of the view's columns, each typed as its entity member (the view's name and the store
        /// table's match ignoring underscores: <c>PJD_DOCUMENT__ADDON</c> copies <c>PJD_DOCUMENT_ADD_ON</c>); a view
        /// no repository keeps gives the replica columns of its replica view class (<c>PJD_DOCUMENT__DRAWING_Thin</c>);
        /// null when there is neither.
        /// </summary>
        public static DataTable CreateTable(string viewName)
        {
            string tableName = viewName.Replace("_", string.Empty);
            ColumnMap map = Maps().Where(m => string.Equals(m.TableName.Replace("_", string.Empty), tableName, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(m => m.Columns.Count()).FirstOrDefault();
            DataTable store = map == null ? null : Schema.CreateTable(map.TableName);
            if (store == null)
            {
                return ReplicaClassView(viewName);
            }

            var view = new DataTable(viewName);
            foreach (KeyValuePair<string, string> column in map.Columns.Where(c => c.Value.IndexOf('.') < 0 && store.Columns.Contains(c.Key)))
            {
                if (!view.Columns.Contains(column.Value))
                {
                    DataColumn added = view.Columns.Add(column.Value, ColumnMap.MemberType(map.EntityType, column.Value));
                    CopyDefinition(store.Columns[column.Key], added);
                }
            }

            if (ColumnMap.Property(map.EntityType, RowVersion) != null && !view.Columns.Contains(RowVersion))
            {
                view.Columns.Add(RowVersion, typeof(string));
            }

            return view;
        }

        /// <summary>
        /// Gives a view column the definition of the store column it copies: the store table and column
        /// (extended properties <c>Table</c> and <c>Column</c>, for the data dictionary) and the column's number format.
        /// </summary>
        public static void CopyDefinition(DataColumn store, DataColumn view)
        {
            foreach (object key in store.ExtendedProperties.Keys)
            {
                view.ExtendedProperties[key] = store.ExtendedProperties[key];
            }

            view.ExtendedProperties["Table"] = store.Table.TableName;
            view.ExtendedProperties["Column"] = store.ColumnName;
        }

        private static DataTable ReplicaClassView(string viewName)
        {
            Type type = typeof(ColumnMap).Assembly.GetTypes().FirstOrDefault(t => t.Name.StartsWith(viewName + "_", StringComparison.OrdinalIgnoreCase)
                && t.GetCustomAttribute<ReplicaTableAttribute>() != null);
            DataTable store = type == null ? null : Schema.CreateTable(type.GetCustomAttribute<ReplicaTableAttribute>().TableName);
            if (store == null)
            {
                return null;
            }

            var view = new DataTable(viewName);
            foreach (PropertyInfo property in type.GetProperties())
            {
                ReplicaColumnAttribute replica = property.GetCustomAttribute<ReplicaColumnAttribute>();
                if (replica != null && store.Columns.Contains(replica.ColumnName))
                {
                    CopyDefinition(store.Columns[replica.ColumnName], view.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType));
                }
            }

            return view;
        }

        private static List<ColumnMap> Maps()
        {
            return _maps ?? (_maps = typeof(ColumnMap).Assembly.GetTypes()
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(ColumnMap) && !t.ContainsGenericParameters))
                .Select(f => (ColumnMap)f.GetValue(null)).ToList());
        }
    }
}
