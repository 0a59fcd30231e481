using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Sage.Diagnostics;

namespace Sage.ELNETIA.ComboDataProviders
{
	/// <summary>
	/// An <see cref="IComparer"/> and <see cref="IComparer{T}"/> that uses lookup tables.
	/// </summary>
	/// <typeparam name="T">The type of object that this comparer compares.</typeparam>
	/// <typeparam name="Y">The type of value that will be used to compare objects.</typeparam>
	/// <remarks>
	/// <para>
	/// This comparer is useful in scenarios where sorting is required, but the sort values are located in a different <see cref="DataTable"/>.
	/// Instead of dynamically loading the sort value for an object or explicitly merging the two tables, this comparer can be constructed
	/// ahead of sorting and used in place of <see cref="Comparer"/> and <see cref="Comparer{T}"/> in calls to <see cref="Array.Sort"/>
	/// and similar APIs. Rows added to the lookup table afterwards are picked up as well.
	/// </para>
	/// <para>
	/// This comparer cannot be used with a <see cref="SortedDictionary{K,V}"/> or <see cref="SortedList{K,V}"/> as dictionary key comparer.
	/// </para>
	/// </remarks>
	public class FRLookupComparer<T, Y> : IComparer, IComparer<T>
		where Y : IComparable
	{
		#region Private Fields

		/// <summary>
		/// Each id maps to its sort value. A duplicate id in the table keeps the last row's value.
		/// </summary>
		private Dictionary<T, Y> lookupHash = new Dictionary<T, Y>();
		private string _idColumn = string.Empty;
		private string _sortValueColumn = string.Empty;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="FRLookupComparer{T,Y}"/> class.
		/// </summary>
		/// <param name="lookupTable">The table that will supply the lookup values.</param>
		/// <param name="idColumn">The column within <paramref name="lookupTable"/> that will supply the items to be compared.</param>
		/// <param name="sortValueColumn">The column within <paramref name="lookupTable"/> that will supply the values to use when comparing.</param>
		public FRLookupComparer(DataTable lookupTable, string idColumn, string sortValueColumn)
		{
			ArgumentValidator.ValidateNonNullReference(lookupTable, "lookupTable", "LookupComparer");
			ArgumentValidator.ValidateNonEmptyString(idColumn, "idColumn", "LookupComparer");
			ArgumentValidator.ValidateNonEmptyString(sortValueColumn, "sortValueColumn", "LookupComparer");
			
			foreach (DataRow row in lookupTable.Rows)
			{
				// Convert.ChangeType throws on DBNull or on a value that cannot convert, so every
				// row needs both columns filled with convertible values.
				T id = (T)Convert.ChangeType(row[idColumn], typeof(T));
				Y sortValue = (Y)Convert.ChangeType(row[sortValueColumn], typeof(Y));
				lookupHash[id] = sortValue;
			}

			_idColumn = idColumn;
			_sortValueColumn = sortValueColumn;
			// The handler keeps the comparer reachable for as long as the table is, and it is
			// never detached. Only Add actions are tracked, so edited or deleted rows keep their
			// old sort values.
			lookupTable.RowChanged += new DataRowChangeEventHandler(lookupTable_RowChanged);
		}

		private void lookupTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Add)
			{
				T id = (T)Convert.ChangeType(e.Row[_idColumn], typeof(T));
				Y sortValue = (Y)Convert.ChangeType(e.Row[_sortValueColumn], typeof(Y));
				lookupHash[id] = sortValue;
			}
		}

		#region IComparer<T> Members

		/// <summary>
		/// Compares two objects.
		/// </summary>
		/// <param name="x">The first object.</param>
		/// <param name="y">The second object.</param>
		public int Compare(T x, T y)
		{
			// An id missing from the lookup throws KeyNotFoundException, and a null id throws
			// ArgumentNullException.
			Y valueX = lookupHash[x];
			Y valueY = lookupHash[y];
			
			// A null sort value throws here, because CompareTo is called on valueX.
			return valueX.CompareTo(valueY);
		}

		#endregion
		#region IComparer Members

		/// <summary>
		/// Compares two objects.
		/// </summary>
		/// <param name="x">The first object.</param>
		/// <param name="y">The second object.</param>
		public int Compare(object x, object y)
		{
			// The untyped overload converts first, so for example an int 5 passed where T is
			// string looks up "5".
			Y valueX = lookupHash[(T)Convert.ChangeType(x, typeof(T))];
			Y valueY = lookupHash[(T)Convert.ChangeType(y, typeof(T))];
			
			return valueX.CompareTo(valueY);
		}

		#endregion
	}
}
