using System;
using System.Collections;
using System.Data;

namespace Sage.LiveCode.CodeSpace
{
    //Contains CSD and CSDE code wrappers for count, avg, sum, min, max standard aggregate functions.

    /// <summary>
    /// Used for computing aggregates
    /// </summary>
    internal class Aggregates
    {
        #region Business Rules

        /// <summary>
        /// Computes average of a column
        /// </summary>
        /// <param name="dataSet">Source Database</param>
        /// <param name="fieldName">Name of field to aggregate</param>
        public static void AVG(DataSet dataSet, string fieldName)
        {
            if (dataSet.Tables.Count == 0)
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), 0);

                return;
            }

            DataTable dataTable = dataSet.Tables[0];
            DataColumn dataColumn = dataTable.Columns[fieldName];
            if (dataColumn == null)
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), 0);
                return;
            }

            // A column whose type is not in the numeric list reports 0 rather than its
            // average.
            if (!IsNumberType(dataColumn.DataType))
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), 0);
                return;
            }

            double sum = 0.0;
            if (dataTable.Rows.Count != 0)
            {
                int count = 0;
                foreach (DataRow currRow in dataTable.Rows)
                {
                    // A null cell in the column is skipped and not counted.
                    if (currRow.IsNull(fieldName))
                    {
                        continue;
                    }
                    double value = (double)Convert.ChangeType(currRow[fieldName], typeof(double));
                    sum = sum + value;
                    count++;
                }
                // Divides by the non-null cells, e.g. values 2, 4, 9 give 15 / 3 = 5. The count
                // check keeps a column of nulls at 0 rather than NaN.
                if (count != 0)
                {
                    sum = sum / count;
                }
            }

            Aggregates.UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), sum);
        }
        public static void SUM(DataSet dataSet, string fieldName)
        {
            if (dataSet.Tables.Count == 0)
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), 0);
                return;
            }

            DataTable dataTable = dataSet.Tables[0];
            DataColumn dataColumn = dataTable.Columns[fieldName];

            if (dataColumn == null)
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), 0);
                return;
            }

            if (!IsNumberType(dataColumn.DataType))
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), 0);
                return;
            }

            double sum = 0.0;
            foreach (DataRow currRow in dataTable.Rows)
            {
                if (currRow.IsNull(fieldName))
                {
                    continue;
                }
                // Each cell goes through Convert.ChangeType to double. Large long or ulong values
                // can lose precision in the sum.
                double value = (double)Convert.ChangeType(currRow[fieldName], typeof(double));
                sum = sum + value;
            }

            Aggregates.UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), sum);
        }

        /// <summary>
        /// Computes count of rows
        /// </summary>
        /// <param name="dataSet">Source Database</param>
        public static void COUNT(DataSet dataSet)
        {
            if (dataSet.Tables.Count == 0)
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "COUNT_RESULTS", typeof(int), 0);
                return;
            }
            DataTable dataTable = dataSet.Tables[0];
            // Counts all rows regardless of any column, so no field name is needed.
            int count = dataTable.Rows.Count;

            Aggregates.UpdateDataSetWithValue(dataSet, "COUNT_RESULTS", typeof(int), count);
        }

        /// <summary>
        /// Computes minimum of a column
        /// </summary>
        /// <param name="dataSet">Source Database</param>
        /// <param name="selectField">Name of field to aggregate</param>
        public static void MIN(DataSet dataSet, string selectField)
        {
            if (dataSet.Tables.Count == 0)
            {
                // The empty case reports an int zero, which may differ from the column's type in
                // the non-empty case.
                Aggregates.UpdateDataSetWithValue(dataSet, "MIN_RESULTS", typeof(int), 0);
                return;
            }
            DataTable dataTable = dataSet.Tables[0];
            DataColumn dataColumn = dataTable.Columns[selectField];

            if (dataColumn == null)
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "MIN_RESULTS", typeof(int), 0);
                return;
            }

            ArrayList list = new ArrayList();
            foreach (DataRow currRow in dataTable.Rows)
            {
                if (!currRow.IsNull(selectField))
                {
                    list.Add(currRow[selectField]);
                }
            }
            // ArrayList.Sort compares the boxed cell values, so all cells must be mutually
            // comparable. Null cells are left out, as AVG and SUM leave them.
            list.Sort();

            if (list.Count != 0)
            {
                // Unlike the fallback zero, the result column takes the source column's type, so
                // callers see that type only when rows exist.
                Aggregates.UpdateDataSetWithValue(dataSet, "MIN_RESULTS", dataColumn.DataType, list[0]);
            }
            else
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "MIN_RESULTS", typeof(int), 0);
            }
        }

        /// <summary>
        /// Computes maximum of a column
        /// </summary>
        /// <param name="dataSet">Source Database</param>
        /// <param name="selectField">Name of field to aggregate</param>
        public static void MAX(DataSet dataSet, string selectField)
        {
            if (dataSet.Tables.Count == 0)
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "MAX_RESULTS", typeof(int), 0);
                return;
            }

            DataTable dataTable = dataSet.Tables[0];
            DataColumn dataColumn = dataTable.Columns[selectField];

            if (dataColumn == null)
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "MAX_RESULTS", typeof(int), 0);
                return;
            }

            ArrayList list = new ArrayList();
            foreach (DataRow currRow in dataTable.Rows)
            {
                if (!currRow.IsNull(selectField))
                {
                    list.Add(currRow[selectField]);
                }
            }
            list.Sort();

            if (list.Count != 0)
            {
                // After the ascending sort the maximum is the last element, e.g. 3, 7, 5 sorts to
                // 3, 5, 7 and yields 7.
                Aggregates.UpdateDataSetWithValue(dataSet, "MAX_RESULTS", dataColumn.DataType, list[list.Count - 1]);
            }
            else
            {
                Aggregates.UpdateDataSetWithValue(dataSet, "MAX_RESULTS", typeof(int), 0);
            }
        }
        #endregion Business Rules

        #region Private Methods
        /// <summary>
        /// Every public aggregate ends here, so the caller's DataSet always comes back with exactly
        /// one table holding one row and one column.
        /// </summary>
        private static void UpdateDataSetWithValue(DataSet dataSet, string columnName, Type type, object aggregateValue)
        {
            // Clearing drops the source table, so any data the caller still needs from it must be
            // read before the aggregate runs.
            dataSet.Tables.Clear(); // Without this line the result set will contain 2 tables
            DataTable spResultTable = new DataTable();

            spResultTable.Columns.Add(columnName, type);

            // The object array must hold one value to match the single column added above.
            spResultTable.Rows.Add(new object[] { aggregateValue });

            dataSet.Tables.Add(spResultTable);
        }

        /// <summary>
        /// Only the listed types count as numbers. Char is included, so a char column is
        /// summed by its character code.
        /// </summary>
        private static bool IsNumberType(System.Type t)
        {
            bool isNumberType = false;
            if (t == typeof(double) ||
                t == typeof(uint) ||
                t == typeof(int) ||
                t == typeof(ushort) ||
                t == typeof(ulong) ||
                t == typeof(short) ||
                t == typeof(long) ||
                t == typeof(float) ||
                t == typeof(byte) ||
                t == typeof(decimal) ||
                t == typeof(char))
            {
                isNumberType = true;
            }

            return isNumberType;
        }

        #endregion Private Methods
    }
}
