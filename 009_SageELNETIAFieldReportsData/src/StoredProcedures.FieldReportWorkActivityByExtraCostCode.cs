/*
 * Fetches the work-activity rows that match both a given WREXTRA value and a given WRCC cost code,
 * and returns them in a new DataSet. After rejecting a null connection, it builds the 17-column
 * read list and a parameter table holding the three arguments, then runs one ExecuteScan on
 * PJF_FIELDREPORTS_WORK_ACTIVITIES with a filter that ANDs the two comparisons. The scan's table
 * is placed in the DataSet, its default view sort is cleared, and its row count goes back through
 * recordsaffected.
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
		#region spPJFieldReportWorkActivityByExtraCostCode
		/// <summary>
		/// spPJFieldReportWorkActivityByExtraCostCode Stored Procedure
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWorkActivityByExtraCostCode [!String:Extra:Default:@Extra], [!String:CostCode:Default:@CostCode], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWorkActivityByExtraCostCode (@Extra String, @CostCode String, @WhereClause String) AS SELECT WRID,WRFRID,WRSTDT,WRENDDT,WRDESC,WREXTRA,WRCC,WRCAT,WRPCTCP,WRPRUNT,WRCUST1,WRCUST2,WRCUST3,WRCUST4,WRSTMP,WRDSTMP,WRTSTMP FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WREXTRA = @Extra and WRCC = @CostCode")]
		[StoredProcedureColumns(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"})]
		[StoredProcedureAliasInformation(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureTableName("PJF_FIELDREPORTS_WORK_ACTIVITIES")]

		public static DataSet spPJFieldReportWorkActivityByExtraCostCode(string __paramExtra, string __paramCostCode, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// Checked before anything else, so a null bridge is reported as
			// StoredProcedureException rather than surfacing inside the scan.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet sPResult = new DataSet();
			// Same 17 columns, in the same order, as the StoredProcedureColumns attribute on this
			// method.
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
			// The keys "__paramExtra" and "__paramCostCode" are the tokens written in the filter
			// text, so each must be spelled exactly as it appears there.
			parameters.Add("__paramExtra", __paramExtra);
			parameters.Add("__paramCostCode", __paramCostCode);
			parameters.Add("__paramWhereClause", __paramWhereClause);

			// Passed empty because the alias attribute gives every column its own name.
			Hashtable aliasNames = new Hashtable();
			Hashtable tableAndAliasnames = new Hashtable();
			// Assigned at the start since an out parameter has to hold a value before any normal
			// return.
			recordsaffected = 0;
			DataTable result = null;
			// Both conditions must hold: with Extra "E1" and CostCode "100", a row with WREXTRA
			// "E1" but WRCC "200" is excluded, and so is one with WRCC "100" and a different
			// extra.
			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_WORK_ACTIVITIES" , " WREXTRA = __paramExtra   AND   WRCC = __paramCostCode " , parameters, aliasNames, fieldNames, tableAndAliasnames, LockAction.Default, "");
			sPResult.Tables.Add(result);

			if (result!=null)
			{
				// An empty sort string keeps the scan's row order in the default view; the row
				// count then becomes recordsaffected.
				sPResult.Tables[0].DefaultView.Sort="";
				recordsaffected = sPResult.Tables[0].Rows.Count;
			}

			return sPResult;
		}
		#endregion
	}
}
