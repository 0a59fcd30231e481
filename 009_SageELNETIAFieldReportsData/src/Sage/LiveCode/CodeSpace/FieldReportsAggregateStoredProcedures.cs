/*
 * Post-processes a query result held in a DataSet. Distinct.ApplyDistinct builds a text key from
 * each row of the single table and returns a new DataSet that keeps only the first row for each
 * key. Each Aggregates method reads the first table and computes one value: an average, a sum, a
 * row count, a minimum or a maximum. It then calls UpdateDataSetWithValue, which replaces the
 * caller's tables with a one-row, one-column table named after the aggregate, such as AVG_RESULTS.
 * Because the DataSet is rewritten in place, a later aggregate call on the same DataSet sees only
 * that result table and not the source rows.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;

namespace Sage.LiveCode.CodeSpace
{
	class Distinct
	{
		/// <summary>
		/// Returns the input DataSet itself when it does not hold exactly one table, or when any
		/// step throws. Otherwise it returns a new DataSet and leaves the input's tables as they
		/// were.
		/// </summary>
		public static DataSet ApplyDistinct(DataSet dataSet) {
			DataSet returnDS = dataSet;

			if (dataSet.Tables.Count != 1)
				return dataSet;

			try {
				DataTable sourceTable = dataSet.Tables[0];

				OrderedDictionary dataTableValuesMap = new OrderedDictionary();

				foreach (DataRow row in sourceTable.Rows) {
					object[] valuesArray = row.ItemArray;   // Get all the values in the row
					String stringRepresentationFromRow = "";

					// Iterate through all the entries of the array and increment the string
					foreach (object obj in valuesArray) {
						// Each value's text is followed by a separator character, so the key is
						// the row's values in column order. For example, two rows (1, "a") and (1,
						// "a") build the same key.
						stringRepresentationFromRow += String.Format("{0}\x001", obj.ToString());
					}

					// Only the first row with a given key is stored, so later rows with the same
					// key are dropped.
					if (!dataTableValuesMap.Contains(stringRepresentationFromRow))
						dataTableValuesMap.Add(stringRepresentationFromRow, row);
				}

				DataTable resultTable = new DataTable(sourceTable.TableName);
				// The clone copies the columns but no rows. Rows are added again from their value
				// arrays because a DataRow cannot belong to two tables.
				resultTable = sourceTable.Clone();

				// The kept rows come out in the order they were first seen in the source.
				foreach (DataRow row in dataTableValuesMap.Values) {
					resultTable.Rows.Add(row.ItemArray);
				}

				DataSet dsNew = new DataSet();
				dsNew.Tables.Add(resultTable);

				returnDS = dsNew;
			}
			catch {  }

			return returnDS;
		}
	}

	class Aggregates
	{
		public Aggregates()
		{
		}

		/// <summary>
		/// AVG_RESULTS is written as 0 when there is no table, the column is missing or the column
		/// type is not numeric. Null cells are skipped and are not counted, so values 2, null and 4
		/// give 6 / 2 = 3.
		/// </summary>
		public static void AVG(DataSet dataSet, string fieldName) {
			if (dataSet.Tables.Count == 0) {
				UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), 0);
				return;
			}

			DataTable dt = dataSet.Tables[0];
			DataColumn dColumn = dt.Columns[fieldName];

			if (dColumn == null) {
				UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), 0);
				return;
			}

			if (!IsNumberType(dColumn.DataType)) {
				UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), 0);
				return;
			}

			double average = 0.0;

			if (dt.Rows.Count > 0) {
				int valueCount = 0;
				foreach (DataRow dRow in dt.Rows) {
					if (dRow.IsNull(fieldName))
						continue;
					// Every non-null cell must convert to double. A value that cannot be converted
					// throws out of this method.
					double convertedValue = (double)Convert.ChangeType(dRow[fieldName], typeof(double));
					average += convertedValue;
					valueCount++;
				}
				// With no rows, or with only null cells, valueCount stays 0 and the average stays
				// 0, so there is no division by zero.
				if (valueCount > 0)
					average /= valueCount;
			}

			UpdateDataSetWithValue(dataSet, "AVG_RESULTS", typeof(double), average);
		}

		/// <summary>
		/// Makes the same checks as AVG. Null cells are skipped, so 2, null and 4 sum to 6, and an
		/// empty or all-null column sums to 0.
		/// </summary>
		public static void SUM(DataSet dataSet, string fieldName) {
			if (dataSet.Tables.Count == 0) {
				UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), 0);
				return;
			}

			DataTable dt = dataSet.Tables[0];
			DataColumn dColumn = dt.Columns[fieldName];

			if (dColumn == null) {
				UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), 0);
				return;
			}

			if (!IsNumberType(dColumn.DataType)) {
				UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), 0);
				return;
			}

			double sum = 0.0;
			foreach (DataRow dRow in dt.Rows) {
				if (dRow.IsNull(fieldName))
					continue;
				double convertedValue = (double)Convert.ChangeType(dRow[fieldName], typeof(double));
				sum += convertedValue;
			}

			UpdateDataSetWithValue(dataSet, "SUM_RESULTS", typeof(double), sum);
		}

		/// <summary>
		/// Counts every row of the first table, including rows with null cells. With no table the
		/// count is 0.
		/// </summary>
		public static void COUNT(DataSet dataSet) {
			if (dataSet.Tables.Count == 0) {
				UpdateDataSetWithValue(dataSet, "COUNT_RESULTS", typeof(int), 0);
				return;
			}

			DataTable dt = dataSet.Tables[0];
			int retVal = dt.Rows.Count;

			UpdateDataSetWithValue(dataSet, "COUNT_RESULTS", typeof(int), retVal);
		}

		/// <summary>
		/// Collects the non-null cells, sorts them by their default comparison and takes the first
		/// one. The result column takes the source column's type, so 7, 3 and 5 give 3 in that
		/// type. No table, no column or no values give an int 0.
		/// </summary>
		public static void MIN(DataSet dataSet, string selectField) {
			if (dataSet.Tables.Count == 0) {
				UpdateDataSetWithValue(dataSet, "MIN_RESULTS", typeof(int), 0);
				return;
			}
			
			DataTable dt = dataSet.Tables[0];
			DataColumn dColumn = dt.Columns[selectField];

			if (dColumn == null) {
				UpdateDataSetWithValue(dataSet, "MIN_RESULTS", typeof(int), 0);
				return;
			}

			ArrayList tmpList = new ArrayList();
			foreach (DataRow dRow in dt.Rows)
				if (!dRow.IsNull(selectField))
					tmpList.Add(dRow[selectField]);

			tmpList.Sort();

			if (tmpList.Count > 0) {
				UpdateDataSetWithValue(dataSet, "MIN_RESULTS", dColumn.DataType, tmpList[0]);
				return;
			}

			UpdateDataSetWithValue(dataSet, "MIN_RESULTS", typeof(int), 0);
		}

		/// <summary>
		/// Works like MIN but takes the last sorted element, so 7, 3 and 5 give 7.
		/// </summary>
		public static void MAX(DataSet dataSet, string selectField) {
			if (dataSet.Tables.Count == 0) {
				UpdateDataSetWithValue(dataSet, "MAX_RESULTS", typeof(int), 0);
				return;
			}
			
			DataTable dt = dataSet.Tables[0];
			DataColumn dColumn = dt.Columns[selectField];

			if (dColumn == null) {
				UpdateDataSetWithValue(dataSet, "MAX_RESULTS", typeof(int), 0);
				return;
			}

			ArrayList tmpList = new ArrayList();
			foreach (DataRow dRow in dt.Rows)
				if (!dRow.IsNull(selectField))
					tmpList.Add(dRow[selectField]);

			tmpList.Sort();

			if (tmpList.Count > 0) {
				UpdateDataSetWithValue(dataSet, "MAX_RESULTS", dColumn.DataType, tmpList[tmpList.Count-1]);
				return;
			}

			UpdateDataSetWithValue(dataSet, "MAX_RESULTS", typeof(int), 0);
		}

		/// <summary>
		/// Removes every table in the DataSet before adding the one-row result, so the source rows
		/// are gone after any aggregate call.
		/// </summary>
		private static void UpdateDataSetWithValue(DataSet dataSet, String columnName, Type type, object aggregateValue) {
			dataSet.Tables.Clear();
			DataTable dt = new DataTable();
			dt.Columns.Add(columnName, type);
			dt.Rows.Add(new object[] { aggregateValue });
			dataSet.Tables.Add(dt);
		}

		/// <summary>
		/// Only these types count as numeric for AVG and SUM. Any other column type
		/// yields 0.
		/// </summary>
		private static bool IsNumberType(Type t) {
			bool isType = false;
	
			if (t == typeof(double) || 
				t == typeof(decimal) ||
				t == typeof(uint) || 
				t == typeof(int) || 
				t == typeof(ushort) || 
				t == typeof(ulong) || 
				t == typeof(short) || 
				t == typeof(long) || 
				t == typeof(float) ||
				t == typeof(byte) ||
				t == typeof(char)
				)
				isType = true;

			return isType;
			}

	}
}
