using System;
using System.Collections.Specialized;
using System.Data;
using Sage.Business.ELNETIA;
using Sage.Data.ELNETIA;

namespace Sage.AOF
{
    /// <summary>
    /// Makes a table of the working set's DataSet ready to edit: when it has no row, adds a new one (so saving
    /// it creates the record) with each column's default value.
    /// </summary>
    public class RowManagementAgent : Agent
    {
        /// <summary>The stored table the rows belong to.</summary>
        public string SourceTableName { get; set; }

        /// <summary>The working set key of the DataSet.</summary>
        public string DataSet { get; set; }

        /// <summary>The table of the DataSet.</summary>
        public string TableName { get; set; }

        /// <inheritdoc/>
        protected override void OnActivate()
        {
            DataTable table = ((DataSet)workingSet.GetValue(DataSet)).Tables[TableName];
            if (table.Rows.Count == 0)
            {
                table.Rows.Add(table.NewRow());
            }
        }
    }

    /// <summary>
    /// Formats the masked columns of a table of the working set's DataSet with the company's masks (by the
    /// stored table's column), keeping rows that were unchanged unchanged.
    /// </summary>
    public class FormattingAgent : Agent
    {
        /// <summary>The stored table whose column masks apply.</summary>
        public string SourceTableName { get; set; }

        /// <summary>The working set key of the DataSet.</summary>
        public string DataSetWorkingSetName { get; set; }

        /// <summary>The table of the DataSet.</summary>
        public string DataTableWorkingSetName { get; set; }

        /// <inheritdoc/>
        protected override void OnActivate()
        {
            DataTable table = ((DataSet)workingSet.GetValue(DataSetWorkingSetName)).Tables[DataTableWorkingSetName];
            FormattingService formatter = workingSet.Contains(WorkingSetConnectionKeys.AccountingConnection)
                ? new FormattingService((AccountingConnectionInfo)workingSet.GetValue(WorkingSetConnectionKeys.AccountingConnection))
                : new FormattingService();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }

                bool unchanged = row.RowState == DataRowState.Unchanged;
                foreach (DataColumn column in table.Columns)
                {
                    if (column.DataType == typeof(string) && !row.IsNull(column))
                    {
                        string value = (string)row[column];
                        string formatted = formatter.FormatText(SourceTableName, column.ColumnName, value);
                        if (formatted != value)
                        {
                            row[column] = formatted;
                        }
                    }
                }

                if (unchanged)
                {
                    row.AcceptChanges();
                }
            }
        }
    }
}
