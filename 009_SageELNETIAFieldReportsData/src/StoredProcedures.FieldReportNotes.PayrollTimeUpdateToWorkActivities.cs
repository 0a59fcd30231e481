/*
 * Reads and writes the notes column of four field report tables through an IDataBridge. Each
 * update method puts the new notes into a column-to-value map and puts its parameters into a
 * literal map. It then asks the bridge for an update and returns the affected-row count through
 * recordsaffected. Each select method lists the columns to read, maps __NOTES__ to the alias Notes
 * and asks the bridge for a scan. It returns the rows in a DataSet together with their count. The
 * attributes on each method record its call form, the SQL it carries out, its column aliases and
 * its table.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData {

	
	public partial class StoredProcedures {

		#region Stored Procedure FieldReportPayrollTimeUpdateNotes
		/// <summary>
		/// Sets __NOTES__ on the PJF_FIELDREPORTS_PAYROLL_TIME rows whose PRID equals the given
		/// value. It returns the bridge's result table only when the bridge gave that table
		/// columns, and otherwise returns null.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportPayrollTimeUpdateNotes [!Double:PRID:Default:@PRID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE FieldReportPayrollTimeUpdateNotes( @PRID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_PAYROLL_TIME SET __NOTES__=@__NOTES__ WHERE PRID=@PRID")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"}, new string[] {"PJF_FIELDREPORTS_PAYROLL_TIME"})]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_PAYROLL_TIME")]
		public static DataTable FieldReportPayrollTimeUpdateNotes(double __paramPRID,string __param__NOTES__,IDataBridge dbconnection, out int recordsaffected) {
		// A null bridge is rejected at the start with a StoredProcedureException instead of
		// failing later at the bridge call.
		if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
		}
		// The out parameter must be assigned on every path; the bridge call below writes the real
		// count into it.
		recordsaffected = 0;
		Hashtable __calculatedColumnMap = new Hashtable();

				// The keys of this map name the columns to set, and here __NOTES__ is the only
				// column that receives the new text.
				__calculatedColumnMap.Add("__NOTES__",__param__NOTES__);

		Hashtable __literalMap = new Hashtable();
			// The key __paramPRID is the same name written in the filter text below, so the key
			// and the filter must be renamed together.
			__literalMap.Add("__paramPRID",__paramPRID);
			__literalMap.Add("__param__NOTES__",__param__NOTES__);

DataTable result = new DataTable();
			// The filter limits the update to matching rows, and the bridge writes any output into
			// result instead of returning it.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_PAYROLL_TIME", " PRID = __paramPRID "
			, __literalMap, __calculatedColumnMap, QueryType.Update, result, out recordsaffected);
			
			// A result with no columns means the bridge produced no data, so callers get null
			// instead of an empty table.
			if (result.Columns.Count > 0) {
				return result;
			}
			else {
				return null;
			}

		}
		#endregion
		#region Stored Procedure FieldReportSubcontractorSelectNotes
		/// <summary>
		/// Reads SUBID and __NOTES__ from PJF_FIELDREPORTS_SUBCONTRACTOR for one SUBID and returns
		/// them in a one-table DataSet. The notes column is aliased to Notes, matching the recorded
		/// SELECT.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportSubcontractorSelectNotes [!Double:SUBID:Default:@SUBID]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE FieldReportSubcontractorSelectNotes( @SUBID System.Double) AS SELECT SUBID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_SUBCONTRACTOR WHERE SUBID=@SUBID")]
		[StoredProcedureAliasInformationAttribute(new string[] {"SUBID","Notes"}, new string[] {"SUBID","__NOTES__"}, new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR")]
		[StoredProcedureColumnsAttribute(new string[] {"SUBID","__NOTES__"}) ]
		public static DataSet  FieldReportSubcontractorSelectNotes (double __paramSUBID,IDataBridge dbconnection, out int recordsaffected) {
		if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
		}
		DataSet retDS = new DataSet();
			StringCollection columnDefinitions = new StringCollection();
			
				// Only the columns listed here are requested from the scan.
				columnDefinitions.Add("SUBID");
				columnDefinitions.Add("__NOTES__");
	
			Hashtable __literalMap = new Hashtable();
			// This key matches the __paramSUBID placeholder in the filter text passed to
			// ExecuteScan.
			__literalMap.Add("__paramSUBID",__paramSUBID);

		Hashtable calculatedFieldsMap = new Hashtable();
		Hashtable aliasToColumnMap = new Hashtable();
			
			// Maps the stored column __NOTES__ to the Notes alias that callers read, as in the AS
			// Notes of the recorded query.
			aliasToColumnMap.Add("__NOTES__","Notes");
			
		recordsaffected = 0;

			DataTable result = null;

			// Nothing is computed in this query, so calculatedFieldsMap is passed empty.
			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_SUBCONTRACTOR", " SUBID = __paramSUBID ", __literalMap, calculatedFieldsMap, columnDefinitions, aliasToColumnMap, LockAction.Default, "");

			retDS.Tables.Add(result);

			if (result != null) {
				// An empty Sort string leaves the default view unsorted, so the rows keep the
				// order the scan returned.
				retDS.Tables[0].DefaultView.Sort = "";
				// Here recordsaffected is the number of rows read. For example, it is 1 when one
				// subcontractor matches and 0 when none does.
				recordsaffected = retDS.Tables[0].Rows.Count;
			}

			return retDS;
		}
		#endregion
		#region Stored Procedure FieldReportSubcontractorUpdateNotes
		/// <summary>
		/// Sets __NOTES__ on the PJF_FIELDREPORTS_SUBCONTRACTOR rows whose SUBID equals the given
		/// value. It returns the bridge's result table or null, in the same way as the payroll time
		/// update.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportSubcontractorUpdateNotes [!Double:SUBID:Default:@SUBID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE FieldReportSubcontractorUpdateNotes( @SUBID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_SUBCONTRACTOR SET __NOTES__=@__NOTES__ WHERE SUBID=@SUBID")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR")]
		public static DataTable FieldReportSubcontractorUpdateNotes(double __paramSUBID,string __param__NOTES__,IDataBridge dbconnection, out int recordsaffected) {
		// A null bridge is rejected before any map is built.
		if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
		}
		recordsaffected = 0;
		Hashtable __calculatedColumnMap = new Hashtable();

				// Only __NOTES__ is written, and SUBID is used only to choose the rows.
				__calculatedColumnMap.Add("__NOTES__",__param__NOTES__);

		Hashtable __literalMap = new Hashtable();
			// The key __paramSUBID is the same name written in the filter text, so the two must
			// change together.
			__literalMap.Add("__paramSUBID",__paramSUBID);
			__literalMap.Add("__param__NOTES__",__param__NOTES__);

DataTable result = new DataTable();
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_SUBCONTRACTOR", " SUBID = __paramSUBID "
			, __literalMap, __calculatedColumnMap, QueryType.Update, result, out recordsaffected);
			
			// The result table is returned only if the bridge gave it a schema; otherwise the
			// method returns null.
			if (result.Columns.Count > 0) {
				return result;
			}
			else {
				return null;
			}

		}
		#endregion
		#region Stored Procedure FieldReportVisitorSelectNotes
		/// <summary>
		/// Reads VSID and __NOTES__ from PJF_FIELDREPORTS_VISITOR for one VSID, aliasing the notes
		/// column to Notes. The row count is returned through recordsaffected.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportVisitorSelectNotes [!Double:VSID:Default:@VSID]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE FieldReportVisitorSelectNotes( @VSID System.Double) AS SELECT VSID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_VISITOR WHERE VSID=@VSID")]
		[StoredProcedureAliasInformationAttribute(new string[] {"VSID","Notes"}, new string[] {"VSID","__NOTES__"}, new string[] {"PJF_FIELDREPORTS_VISITOR"}, new string[] {"PJF_FIELDREPORTS_VISITOR"})]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		[StoredProcedureColumnsAttribute(new string[] {"VSID","__NOTES__"}) ]
		public static DataSet  FieldReportVisitorSelectNotes (double __paramVSID,IDataBridge dbconnection, out int recordsaffected) {
		if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
		}
		DataSet retDS = new DataSet();
			StringCollection columnDefinitions = new StringCollection();
			
				columnDefinitions.Add("VSID");
				columnDefinitions.Add("__NOTES__");
	
			Hashtable __literalMap = new Hashtable();
			// This key matches the __paramVSID placeholder in the scan filter.
			__literalMap.Add("__paramVSID",__paramVSID);

		Hashtable calculatedFieldsMap = new Hashtable();
		Hashtable aliasToColumnMap = new Hashtable();
			
			// The Notes alias here must stay in step with the Notes alias named in the method's
			// alias attribute.
			aliasToColumnMap.Add("__NOTES__","Notes");
			
		recordsaffected = 0;

			DataTable result = null;

			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_VISITOR", " VSID = __paramVSID ", __literalMap, calculatedFieldsMap, columnDefinitions, aliasToColumnMap, LockAction.Default, "");

			retDS.Tables.Add(result);

			if (result != null) {
				// Clearing the sort keeps the default view in scan order.
				retDS.Tables[0].DefaultView.Sort = "";
				// The count is taken from the returned rows, so a VSID that matches nothing gives
				// 0.
				recordsaffected = retDS.Tables[0].Rows.Count;
			}

			return retDS;
		}
		#endregion
		#region Stored Procedure FieldReportVisitorUpdateNotes
		/// <summary>
		/// Sets __NOTES__ on the PJF_FIELDREPORTS_VISITOR rows whose VSID equals the given value.
		/// The changed-row count comes back through recordsaffected.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportVisitorUpdateNotes [!Double:VSID:Default:@VSID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE FieldReportVisitorUpdateNotes( @VSID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_VISITOR SET __NOTES__=@__NOTES__ WHERE VSID=@VSID")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_VISITOR"}, new string[] {"PJF_FIELDREPORTS_VISITOR"})]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		public static DataTable FieldReportVisitorUpdateNotes(double __paramVSID,string __param__NOTES__,IDataBridge dbconnection, out int recordsaffected) {
		if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
		}
		recordsaffected = 0;
		Hashtable __calculatedColumnMap = new Hashtable();

				// The new notes text is the only column value written by this update.
				__calculatedColumnMap.Add("__NOTES__",__param__NOTES__);

		Hashtable __literalMap = new Hashtable();
			// The key __paramVSID is the same name written in the filter text below.
			__literalMap.Add("__paramVSID",__paramVSID);
			__literalMap.Add("__param__NOTES__",__param__NOTES__);

DataTable result = new DataTable();
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_VISITOR", " VSID = __paramVSID "
			, __literalMap, __calculatedColumnMap, QueryType.Update, result, out recordsaffected);
			
			// A result with no columns means the bridge returned no data, and the method then
			// returns null.
			if (result.Columns.Count > 0) {
				return result;
			}
			else {
				return null;
			}

		}
		#endregion
		#region Stored Procedure FieldReportWorkActivitiesSelectNotes
		/// <summary>
		/// Reads WRID and __NOTES__ from PJF_FIELDREPORTS_WORK_ACTIVITIES for one WRID and returns
		/// them in a one-table DataSet. The notes column is aliased to Notes.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportWorkActivitiesSelectNotes [!Double:WRID:Default:@WRID]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE FieldReportWorkActivitiesSelectNotes( @WRID System.Double) AS SELECT WRID, __NOTES__ AS Notes FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WRID=@WRID")]
		[StoredProcedureAliasInformationAttribute(new string[] {"WRID","Notes"}, new string[] {"WRID","__NOTES__"}, new string[] {"PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[] {"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_WORK_ACTIVITIES")]
		[StoredProcedureColumnsAttribute(new string[] {"WRID","__NOTES__"}) ]
		public static DataSet  FieldReportWorkActivitiesSelectNotes (double __paramWRID,IDataBridge dbconnection, out int recordsaffected) {
		if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
		}
		DataSet retDS = new DataSet();
			StringCollection columnDefinitions = new StringCollection();
			
				columnDefinitions.Add("WRID");
				columnDefinitions.Add("__NOTES__");
	
			Hashtable __literalMap = new Hashtable();
			// This key matches the __paramWRID placeholder in the scan filter.
			__literalMap.Add("__paramWRID",__paramWRID);

		Hashtable calculatedFieldsMap = new Hashtable();
		Hashtable aliasToColumnMap = new Hashtable();
			
			// Callers see the notes under Notes, not under the stored column name __NOTES__.
			aliasToColumnMap.Add("__NOTES__","Notes");
			
		recordsaffected = 0;

			DataTable result = null;

			result = dbconnection.ExecuteScan("PJF_FIELDREPORTS_WORK_ACTIVITIES", " WRID = __paramWRID ", __literalMap, calculatedFieldsMap, columnDefinitions, aliasToColumnMap, LockAction.Default, "");

			retDS.Tables.Add(result);

			if (result != null) {
				retDS.Tables[0].DefaultView.Sort = "";
				// recordsaffected is the number of rows read, so it is 0 when no work activity has
				// the given WRID.
				recordsaffected = retDS.Tables[0].Rows.Count;
			}

			return retDS;
		}
		#endregion
		#region Stored Procedure FieldReportWorkActivitiesUpdateNotes
		/// <summary>
		/// Sets __NOTES__ on the PJF_FIELDREPORTS_WORK_ACTIVITIES rows whose WRID equals the given
		/// value. It returns the bridge's result table when that table has columns, and null
		/// otherwise.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;FieldReportWorkActivitiesUpdateNotes [!Double:WRID:Default:@WRID], [!String:__NOTES__:Default:@__NOTES__]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE FieldReportWorkActivitiesUpdateNotes( @WRID System.Double, @__NOTES__ System.String) AS UPDATE PJF_FIELDREPORTS_WORK_ACTIVITIES SET __NOTES__=@__NOTES__ WHERE WRID=@WRID")]
		[StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {"PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[] {"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_WORK_ACTIVITIES")]
		public static DataTable FieldReportWorkActivitiesUpdateNotes(double __paramWRID,string __param__NOTES__,IDataBridge dbconnection, out int recordsaffected) {
		if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
		}
		recordsaffected = 0;
		Hashtable __calculatedColumnMap = new Hashtable();

				// Only __NOTES__ receives the new text, and WRID only chooses the rows.
				__calculatedColumnMap.Add("__NOTES__",__param__NOTES__);

		Hashtable __literalMap = new Hashtable();
			// The key __paramWRID is the same name written in the filter text, so the key and the
			// filter must be renamed together.
			__literalMap.Add("__paramWRID",__paramWRID);
			__literalMap.Add("__param__NOTES__",__param__NOTES__);

DataTable result = new DataTable();
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_WORK_ACTIVITIES", " WRID = __paramWRID "
			, __literalMap, __calculatedColumnMap, QueryType.Update, result, out recordsaffected);
			
			// An empty schema leads to a null return instead of an empty table.
			if (result.Columns.Count > 0) {
				return result;
			}
			else {
				return null;
			}

		}
		#endregion
	}
}
