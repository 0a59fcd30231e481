using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Sage.SQL;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the rows of a replica view (a <see cref="GuidRecord"/> class naming its store table and columns
    /// with <see cref="ReplicaTableAttribute"/> and <see cref="ReplicaColumnAttribute"/>) from the company store.
    /// </summary>
    public static class ReplicaView
    {
        /// <summary>Every row of the view in the company folder.</summary>
        public static List<TView> Read<TView>(string companyFolder)
            where TView : new()
        {
            return Replica.Rows(companyFolder, typeof(TView), null).Select(FromRow<TView>).ToList();
        }

        /// <summary>A view row from a store row: each property with a replica column takes its value.</summary>
        public static TView FromRow<TView>(DataRow row)
            where TView : new()
        {
            var view = new TView();
            foreach (PropertyInfo property in typeof(TView).GetProperties())
            {
                string column = property.GetCustomAttribute<ReplicaColumnAttribute>()?.ColumnName;
                if (column != null && property.CanWrite && row.Table.Columns.Contains(column))
                {
                    property.SetValue(view, ColumnMap.ConvertValue(row[column], property.PropertyType), null);
                }
            }

            return view;
        }
    }
}
