using System;
using System.Data;
using System.Globalization;

namespace Sage.Business.AOF
{
    /// <summary>
    /// A view of the child rows of a parent row: the rows of a table of the parent's DataSet whose key column
    /// holds the parent's key.
    /// </summary>
    public class SortableDataView
    {
        /// <summary>Creates the view of a table's rows whose child key equals the parent row's key.</summary>
        public SortableDataView(DataRow parentRow, string parentKeyColumn, string tableName, string childKeyColumn, string sort, DataViewRowState rowState)
        {
            DataTable table = parentRow.Table.DataSet.Tables[tableName];
            object key = parentRow[parentKeyColumn];
            string filter = key == DBNull.Value
                ? string.Format(CultureInfo.InvariantCulture, "[{0}] IS NULL", childKeyColumn)
                : string.Format(CultureInfo.InvariantCulture, "[{0}] = {1}", childKeyColumn, Literal(key));
            UnderlyingDataView = new DataView(table, filter, sort, rowState);
        }

        /// <summary>The view.</summary>
        public DataView UnderlyingDataView { get; private set; }

        private static string Literal(object value)
        {
            IFormattable number = value as IFormattable;
            if (value is string || number == null || value is DateTime)
            {
                return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
            }

            return number.ToString(null, CultureInfo.InvariantCulture);
        }
    }
}
