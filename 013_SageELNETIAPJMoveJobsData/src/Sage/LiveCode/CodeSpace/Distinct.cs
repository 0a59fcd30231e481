using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;

namespace Sage.LiveCode.CodeSpace
{
	/// <summary>
	/// Duplicates are removed only from a DataSet that holds exactly one table.
	/// </summary>
	class Distinct
	{
		/// <summary>
		/// Process the dataset and remove duplicate rows.
		/// </summary>
		/// <param name="dataSet"></param>
		/// <returns></returns>
		public static DataSet ApplyDistinct( DataSet dataSet )
		{
			DataSet retVal = dataSet;

			// Zero or several tables come back unchanged, as the same instance.
			if ( dataSet.Tables.Count != 1 )
			{
				return dataSet;
			}

			try
			{
				DataTable dataTable = dataSet.Tables[0];


				OrderedDictionary rowHash = new OrderedDictionary();
				object[] itemArray;
				string hashkey;

				foreach ( DataRow dataRow in dataTable.Rows )
				{
					itemArray = dataRow.ItemArray;
					hashkey = "";
					foreach ( object o in itemArray )
					{
						// The key joins each value's ToString with a \x01 separator, so rows whose
						// printed values match are treated as equal. For example, values 1 and "1"
						// in the same column collide. A DBNull prints as an empty string, so it
						// matches an empty string.
						hashkey += String.Format( "{0}\x01", o.ToString() );
					}
					if ( ! rowHash.Contains( hashkey ) )
					{
						// The first row seen for each key is kept, and later duplicates are
						// dropped.
						rowHash.Add( hashkey, dataRow );
					}
				}

				DataTable distinctTable = new DataTable( dataTable.TableName );
				// Clone copies the schema without rows, which replaces the table built on the line
				// above.
				distinctTable = dataTable.Clone();

				// The distinct rows keep the input order of their first occurrence.
				foreach ( DataRow dataRow in rowHash.Values )
				{
					distinctTable.Rows.Add( dataRow.ItemArray );
				}

				DataSet distData = new DataSet();
				distData.Tables.Add( distinctTable );
				retVal = distData;
			}
			catch
			{
				// Cannot do distinct; return what came over.
			}

			return retVal;
		}
	}
}
