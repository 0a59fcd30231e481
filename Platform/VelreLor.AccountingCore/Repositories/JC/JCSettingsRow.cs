using System;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA.Provider;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The one row of a settings table (JCM_MASTER_SETTINGS, JCT_NEW_SETTINGS), and its counters.
    /// </summary>
    public class JCSettingsRow
    {
        private readonly CompanyStore _store;
        private readonly string _tableName;

        /// <summary>Opens a settings table of a company folder.</summary>
        public JCSettingsRow(string companyFolder, string tableName)
        {
            _store = CompanyStore.Open(companyFolder);
            _tableName = tableName;
        }

        /// <summary>A setting's value (null when the table has no row or no such column).</summary>
        public object Get(string column)
        {
            lock (_store)
            {
                DataTable table = _store.GetTable(_tableName, false);
                DataRow row = table == null ? null : table.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted);
                return row == null || !table.Columns.Contains(column) || row[column] is DBNull ? null : row[column];
            }
        }

        /// <summary>Adds one to a numeric counter and gives the new value (the row is made when missing).</summary>
        public long Increment(string column)
        {
            lock (_store)
            {
                DataTable table = _store.GetTable(_tableName, true);
                DataRow row = table.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted);
                if (row == null)
                {
                    row = table.NewRow();
                    table.Rows.Add(row);
                }

                long last;
                long.TryParse(Convert.ToString(row[column]).Trim(), out last);
                last++;
                row[column] = ColumnMap.ConvertValue(last, table.Columns[column].DataType);
                _store.Save(table);
                return last;
            }
        }
    }
}
