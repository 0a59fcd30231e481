/*
 * Fetches the work-activity rows whose WREXTRA, WRCC and WRCAT columns all equal the three given
 * values, and returns them in a new DataSet. The method rejects a null connection, builds the
 * 17-column read list and a parameter table with all four arguments, and runs a single ExecuteScan
 * on PJF_FIELDREPORTS_WORK_ACTIVITIES whose filter joins the three comparisons with AND. The
 * result table is added to the DataSet, its default view is left unsorted, and its row count is
 * reported through recordsaffected.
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
		#region spPJFieldReportWorkActivityByExtraCostCodeCategory
		/// <summary>
		/// spPJFieldReportWorkActivityByExtraCostCodeCategory Stored Procedure
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWorkActivityByExtraCostCodeCategory [!String:Extra:Default:@Extra], [!String:CostCode:Default:@CostCode], [!String:Category:Default:@Category], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWorkActivityByExtraCostCodeCategory (@Extra String, @CostCode String, @Category String, @WhereClause String) AS SELECT WRID,WRFRID,WRSTDT,WRENDDT,WRDESC,WREXTRA,WRCC,WRCAT,WRPCTCP,WRPRUNT,WRCUST1,WRCUST2,WRCUST3,WRCUST4,WRSTMP,WRDSTMP,WRTSTMP FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WREXTRA = @Extra and WRCC = @CostCode and WRCAT = @Category")]
		[StoredProcedureColumns(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"})]
		[StoredProcedureAliasInformation(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureTableName("PJF_FIELDREPORTS_WORK_ACTIVITIES")]

		public static DataSet spPJFieldReportWorkActivityByExtraCostCodeCategory(string __paramExtra, string __paramCostCode, string __paramCategory, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// Guards the single use of the bridge below; a null connection ends the call with
			// StoredProcedureException.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet sPResult = new DataSet();
			// The 17 column names follow the StoredProcedureColumns attribute in order; edits to
			// the columns must be made in both places.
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
			// Three of these keys, "__paramExtra", "__paramCostCode" and "__paramCategory", appear
			// by name in the filter text, so each key must match its spelling there exactly.
			parameters.Add("__paramExtra", __paramExtra);
			parameters.Add("__paramCostCode", __paramCostCode);
			parameters.Add("__paramCategory", __paramCategory);
			parameters.Add("__paramWhereClause", __paramWhereClause);

			// Left empty because every column keeps its own name according to the alias attribute.
			Hashtable aliasNames = new Hashtable();
			Hashtable tableAndAliasnames = new Hashtable();
			// An out parameter must be set before the method returns, so the count starts at 0.
			recordsaffected = 0;
			DataTable result = null;
			// A row is returned only when all three match: with Extra "E1", CostCode "100" and
			// Category "X", a row with "E1" and "100" but category "Y" is excluded.
			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_WORK_ACTIVITIES" , " WREXTRA = __paramExtra   AND   WRCC = __paramCostCode   AND   WRCAT = __paramCategory " , parameters, aliasNames, fieldNames, tableAndAliasnames, LockAction.Default, "");
			sPResult.Tables.Add(result);

			if (result!=null)
			{
				// Clearing the sort keeps rows in the order the scan returned them; the count is
				// the number of rows in that table.
				sPResult.Tables[0].DefaultView.Sort="";
				recordsaffected = sPResult.Tables[0].Rows.Count;
			}

			return sPResult;
		}
		#endregion
	}
}
