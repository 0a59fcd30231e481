/*
 * Fetches every work-activity row whose WREXTRA column equals the given value and returns the rows
 * in a new DataSet. The method validates the connection, collects the 17 columns to read, records
 * its arguments in a parameter table, and runs one ExecuteScan on PJF_FIELDREPORTS_WORK_ACTIVITIES
 * whose filter refers to the extra key. The scan's table is added to the DataSet, its default view
 * is left unsorted, and recordsaffected receives its row count.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
	/// <summary>
	/// Summary description for Stored Procedures.
	/// </summary>
	public partial class StoredProcedures
	{
		#region spPJFieldReportWorkActivityByExtra
		/// <summary>
		/// spPJFieldReportWorkActivityByExtra Stored Procedure
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWorkActivityByExtra [!String:Extra:Default:@Extra], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWorkActivityByExtra (@Extra String, @WhereClause String) AS SELECT WRID,WRFRID,WRSTDT,WRENDDT,WRDESC,WREXTRA,WRCC,WRCAT,WRPCTCP,WRPRUNT,WRCUST1,WRCUST2,WRCUST3,WRCUST4,WRSTMP,WRDSTMP,WRTSTMP FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WREXTRA = @Extra")]
		[StoredProcedureColumns(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"})]
		[StoredProcedureAliasInformation(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureTableName("PJF_FIELDREPORTS_WORK_ACTIVITIES")]

		public static DataSet spPJFieldReportWorkActivityByExtra(string __paramExtra, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// A null connection stops the call here with StoredProcedureException, before any
			// lookup work is set up.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet sPResult = new DataSet();
			// These 17 names repeat the StoredProcedureColumns attribute in the same order; a
			// change to one list belongs in the other too.
			StringCollection fieldNames = new StringCollection();
			fieldNames.Add("WRID");
			fieldNames.Add("WRFRID");
			fieldNames.Add("WRSTDT");
			fieldNames.Add("WRENDDT");
			fieldNames.Add("WRDESC");
			fieldNames.Add("WREXTRA");
			fieldNames.Add("WRCC");
			fieldNames.Add("WRCAT");
			fieldNames.Add("WRPCTCP");
			fieldNames.Add("WRPRUNT");
			fieldNames.Add("WRCUST1");
			fieldNames.Add("WRCUST2");
			fieldNames.Add("WRCUST3");
			fieldNames.Add("WRCUST4");
			fieldNames.Add("WRSTMP");
			fieldNames.Add("WRDSTMP");
			fieldNames.Add("WRTSTMP");

			Hashtable parameters = new Hashtable();
			// "__paramExtra" is the token the filter text uses for this value, so the key must
			// stay spelled the same in both places.
			parameters.Add("__paramExtra", __paramExtra);
			parameters.Add("__paramWhereClause", __paramWhereClause);

			// Both maps stay empty because every column is aliased to its own name in the
			// attribute above.
			Hashtable aliasNames = new Hashtable();
			Hashtable tableAndAliasnames = new Hashtable();
			// Given a value first because an out parameter must be definitely assigned before the
			// method can return.
			recordsaffected = 0;
			DataTable result = null;
			// With an extra of "E1", the filter keeps only rows whose WREXTRA is "E1"; the lock
			// mode is the default one.
			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_WORK_ACTIVITIES" , " WREXTRA = __paramExtra " , parameters, aliasNames, fieldNames, tableAndAliasnames, LockAction.Default, "");
			sPResult.Tables.Add(result);

			if (result!=null)
			{
				// Clearing the sort leaves the rows in scan order; the count reported is the
				// number of rows read, not rows changed.
				sPResult.Tables[0].DefaultView.Sort="";
				recordsaffected = sPResult.Tables[0].Rows.Count;
			}

			return sPResult;
		}
		#endregion
	}
}
