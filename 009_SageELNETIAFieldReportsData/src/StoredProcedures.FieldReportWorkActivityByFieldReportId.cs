/*
 * Fetches every work-activity row that belongs to the given field report, matched on the WRFRID
 * column, and returns the rows in a new DataSet. The method rejects a null connection, sets up the
 * 17 column names and a parameter table with its arguments, and runs one ExecuteScan on
 * PJF_FIELDREPORTS_WORK_ACTIVITIES whose filter compares WRFRID with the report-id key. The table
 * it returns is placed in the DataSet with its default view unsorted, and the row count is passed
 * back through recordsaffected.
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
		#region spPJFieldReportWorkActivityByFieldReportId
		/// <summary>
		/// spPJFieldReportWorkActivityByFieldReportId Stored Procedure
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWorkActivityByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWorkActivityByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT WRID,WRFRID,WRSTDT,WRENDDT,WRDESC,WREXTRA,WRCC,WRCAT,WRPCTCP,WRPRUNT,WRCUST1,WRCUST2,WRCUST3,WRCUST4,WRSTMP,WRDSTMP,WRTSTMP FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WRFRID = @FieldReportId")]
		[StoredProcedureColumns(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"})]
		[StoredProcedureAliasInformation(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureTableName("PJF_FIELDREPORTS_WORK_ACTIVITIES")]

		public static DataSet spPJFieldReportWorkActivityByFieldReportId(double __paramFieldReportId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// The bridge is the only way to the data, so a null one is turned into
			// StoredProcedureException right away.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet sPResult = new DataSet();
			// The read list matches the StoredProcedureColumns attribute: the same 17 names in the
			// same order.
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
			// The double id is boxed into the Hashtable under "__paramFieldReportId", the token
			// the filter text uses, so the key and that text must match.
			parameters.Add("__paramFieldReportId", __paramFieldReportId);
			parameters.Add("__paramWhereClause", __paramWhereClause);

			// Both maps stay empty because the alias attribute maps each column to its own name.
			Hashtable aliasNames = new Hashtable();
			Hashtable tableAndAliasnames = new Hashtable();
			// Set before the scan because C# requires an out parameter to be assigned on every
			// normal return path.
			recordsaffected = 0;
			DataTable result = null;
			// For a report id of 42, rows whose WRFRID equals 42 are selected; the comparison is
			// against a double value.
			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_WORK_ACTIVITIES" , " WRFRID = __paramFieldReportId " , parameters, aliasNames, fieldNames, tableAndAliasnames, LockAction.Default, "");
			sPResult.Tables.Add(result);

			if (result!=null)
			{
				// An empty sort string leaves the default view in scan order, and recordsaffected
				// becomes the number of rows read for that report.
				sPResult.Tables[0].DefaultView.Sort="";
				recordsaffected = sPResult.Tables[0].Rows.Count;
			}

			return sPResult;
		}
		#endregion
	}
}
