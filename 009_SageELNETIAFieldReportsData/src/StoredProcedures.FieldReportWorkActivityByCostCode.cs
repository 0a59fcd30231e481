/*
 * Fetches every work-activity row whose WRCC cost code equals the given value and returns the rows
 * in a new DataSet. A missing connection is rejected first; then the 17 column names, a parameter
 * table and two empty name maps are built and handed to a single ExecuteScan on
 * PJF_FIELDREPORTS_WORK_ACTIVITIES. The resulting table goes into the DataSet, its default view
 * sort is cleared, and its row count is reported through recordsaffected.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
	public partial class StoredProcedures
	{
		#region spPJFieldReportWorkActivityByCostCode
		/// <summary>
		/// spPJFieldReportWorkActivityByCostCode Stored Procedure
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWorkActivityByCostCode [!String:CostCode:Default:@CostCode], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWorkActivityByCostCode (@CostCode String, @WhereClause String) AS SELECT WRID,WRFRID,WRSTDT,WRENDDT,WRDESC,WREXTRA,WRCC,WRCAT,WRPCTCP,WRPRUNT,WRCUST1,WRCUST2,WRCUST3,WRCUST4,WRSTMP,WRDSTMP,WRTSTMP FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WRCC = @CostCode")]
		[StoredProcedureColumns(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"})]
		[StoredProcedureAliasInformation(new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[]{"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureTableName("PJF_FIELDREPORTS_WORK_ACTIVITIES")]

		public static DataSet spPJFieldReportWorkActivityByCostCode(string __paramCostCode, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// Fails fast with StoredProcedureException so that ExecuteScan is never called on a
			// null bridge.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet sPResult = new DataSet();
			// The column order here follows the StoredProcedureColumns attribute; both lists must
			// be kept in step when a column changes.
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
			// The filter string refers to the cost code as "__paramCostCode", so this key and that
			// text must use the same spelling.
			parameters.Add("__paramCostCode", __paramCostCode);
			parameters.Add("__paramWhereClause", __paramWhereClause);

			// No column is renamed, because the alias attribute maps each name to itself, so both
			// maps are passed empty.
			Hashtable aliasNames = new Hashtable();
			Hashtable tableAndAliasnames = new Hashtable();
			// The out parameter is given 0 up front, as C# requires it to be assigned before a
			// normal return.
			recordsaffected = 0;
			DataTable result = null;
			// For a cost code of "100", rows are kept only where WRCC equals "100"; a row with any
			// other code is left out.
			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_WORK_ACTIVITIES" , " WRCC = __paramCostCode " , parameters, aliasNames, fieldNames, tableAndAliasnames, LockAction.Default, "");
			sPResult.Tables.Add(result);

			if (result!=null)
			{
				// An empty sort string keeps the view in the order the rows arrived, and the count
				// is the number of rows returned.
				sPResult.Tables[0].DefaultView.Sort="";
				recordsaffected = sPResult.Tables[0].Rows.Count;
			}

			return sPResult;
		}
		#endregion
	}
}
