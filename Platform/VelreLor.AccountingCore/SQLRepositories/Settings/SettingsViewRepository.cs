using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Sage.Data.ELNETIA;
using Sage.SQL;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads a module's settings view: the replica copies the settings record (the one row of the module's
    /// settings table in the company store), each view column from the store column its
    /// <see cref="ReplicaColumnAttribute"/> or the repository names.
    /// </summary>
    public abstract class SettingsViewRepository
    {
        private readonly string _folder;

        /// <summary>Reads the settings of the host's data folder.</summary>
        protected SettingsViewRepository(IVirtualDataFolder dataFolder)
        {
            _folder = dataFolder.Folder;
        }

        /// <summary>
        /// The view of the settings record of a table (null when the company has none); <paramref name="columns"/>
        /// names the store column of a view column as "Property:COLUMN".
        /// </summary>
        protected TView Read<TView>(string tableName, params string[] columns)
            where TView : GuidRecord, new()
        {
            DataRow row = new PervasiveTable(_folder, tableName).Rows().FirstOrDefault();
            if (row == null)
            {
                return null;
            }

            var view = new TView();
            foreach (PropertyInfo property in typeof(TView).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                string column = property.GetCustomAttribute<ReplicaColumnAttribute>()?.ColumnName
                    ?? columns.Where(c => c.StartsWith(property.Name + ":", StringComparison.Ordinal)).Select(c => c.Substring(property.Name.Length + 1)).FirstOrDefault();
                if (column != null && row.Table.Columns.Contains(column) && property.CanWrite)
                {
                    property.SetValue(view, ColumnMap.ConvertValue(row[column], property.PropertyType), null);
                }
            }

            return view;
        }
    }
}
