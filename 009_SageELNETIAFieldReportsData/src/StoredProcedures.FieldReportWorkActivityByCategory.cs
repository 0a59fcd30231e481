/*
 * Fetches every work-activity row whose WRCAT column equals the given category and returns the
 * rows in a new DataSet. The method rejects a missing connection, lists the 17 columns to read,
 * stores the arguments in a parameter table, and runs one ExecuteScan on
 * PJF_FIELDREPORTS_WORK_ACTIVITIES with a filter that names the category key. The returned table
 * is wrapped in the DataSet, its default view is left unsorted, and the row count is passed back
 * through recordsaffected.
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
		#region spPJFieldReportWorkActivityByCategory
		/// <summary>
		/// spPJFieldReportWorkActivityByCategory Stored Procedure
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWorkActivityByCategory [!String:Category:Default:@Category], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWorkActivityByCategory (@Category String, @WhereClause String) AS SELECT WRID,WRFRID,WRSTDT,WRENDDT,WRDESC,WREXTRA,WRCC,WRCAT,WRPCTCP,WRPRUNT,WRCUST1,WRCUST2,WRCUST3,WRCUST4,WRSTMP,WRDSTMP,WRTSTMP FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WRCAT = @Category")]
		[StoredProcedureColumns(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"})]
		[StoredProcedureAliasInformation(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureTableName("PJF_FIELDREPORTS_WORK_ACTIVITIES")]

		public static DataSet spPJFieldReportWorkActivityByCategory(string __paramCategory, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// The null check comes first, so no collections are built for a call that cannot reach
			// the data source.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet sPResult = new DataSet();
			// The 17 names match the StoredProcedureColumns attribute in content and order; a
			// column added to one list should be added to the other.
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
			// Each key is the name the filter text uses to refer to the value, so
			// "__paramCategory" here must match the spelling in the ExecuteScan filter.
			parameters.Add("__paramCategory", __paramCategory);
			parameters.Add("__paramWhereClause", __paramWhereClause);

			// Both maps stay empty because the alias attribute gives every column its own name, so
			// no renaming is needed.
			Hashtable aliasNames = new Hashtable();
			Hashtable tableAndAliasnames = new Hashtable();
			// Set before the scan because an out parameter must be assigned on every path that
			// returns normally.
			recordsaffected = 0;
			DataTable result = null;
			// With a category of "X", only rows whose WRCAT equals "X" satisfy the filter;
			// LockAction.Default is passed with an empty final argument.
			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_WORK_ACTIVITIES" , " WRCAT = __paramCategory " , parameters, aliasNames, fieldNames, tableAndAliasnames, LockAction.Default, "");
			sPResult.Tables.Add(result);

			if (result!=null)
			{
				// Clearing the sort makes the default view follow the scan's row order;
				// recordsaffected then becomes the number of rows read.
				sPResult.Tables[0].DefaultView.Sort="";
				recordsaffected = sPResult.Tables[0].Rows.Count;
			}

			return sPResult;
		}
		#endregion
	}
}
