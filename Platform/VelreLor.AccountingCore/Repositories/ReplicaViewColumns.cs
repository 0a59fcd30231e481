using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Sage.Data.ELNETIA.Provider;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The columns of the SQL replica view of a store table (named <c>FILE__TABLE</c>, e.g.
    /// <c>PJF_FIELDREPORTS__FIELD_REPORT</c> for <c>PJF_FIELDREPORTS_FIELD_REPORT</c>): the view names each
    /// column after the entity member the repositories keep it in.
    /// </summary>
    public static class ReplicaViewColumns
    {
        private static List<ColumnMap> _maps;

        /// <summary>
        /// An empty table of the view's columns, each typed as its entity member; null when no repository
        /// keeps an entity in the store table.
        /// </summary>
        public static DataTable CreateTable(string viewName)
        {
            string tableName = viewName.Replace("__", "_");
            ColumnMap map = Maps().Where(m => string.Equals(m.TableName, tableName, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(m => m.Columns.Count()).FirstOrDefault();
            DataTable store = map == null ? null : Schema.CreateTable(map.TableName);
            if (store == null)
            {
                return null;
            }

            var view = new DataTable(viewName);
            foreach (KeyValuePair<string, string> column in map.Columns.Where(c => c.Value.IndexOf('.') < 0 && store.Columns.Contains(c.Key)))
            {
                if (!view.Columns.Contains(column.Value))
                {
                    view.Columns.Add(column.Value, ColumnMap.MemberType(map.EntityType, column.Value));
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
