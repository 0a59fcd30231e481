/*
 * Reads, adds and deletes rows in three field-report tables (subcontractor hours worked, visitors,
 * and weather and site conditions) through a Sage.Data.ELNETIA.IDataBridge passed in by the
 * caller. Every method first rejects a null bridge, then packs its arguments into Hashtables keyed
 * by the names that its filter text refers to. Deletes and inserts go to the bridge's
 * ExecuteNonQuery. Selects go to ExecuteScan and come back wrapped in a new DataSet. The methods
 * are static, share no state and need no call order, and each one reports a count through its out
 * parameter recordsaffected.
 */
using System;
namespace Sage.ELNETIA.PJMoveJobsData
{
	public partial class StoredProcedures
	{
		/// <summary>
		/// Deletes subcontractor hours-worked rows whose SHWID and three stamp columns equal the
		/// values the caller read earlier, and sets recordsaffected to the count the bridge
		/// reports. All eight original values are required by the signature, but the filter on the
		/// delete call tests only SHWID, SHSTMP, SHDSTMP, SHTSTMP and _PUSHDOWN_.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubcontractorSubcontractorHoursWorked_DELETE [!Double:SHWID:Original:@Original_SHWID], [!Double:SHSUBID:Original:@Original_SHSUBID], [!String:SHWCLS:Original:@Original_SHWCLS], [!UInt16:SHHDCNT:Original:@Original_SHHDCNT], [!Double:SHHRSWD:Original:@Original_SHHRSWD], [!String:SHSTMP:Original:@Original_SHSTMP], [!DateTime:SHDSTMP:Original:@Original_SHDSTMP], [!DateTime:SHTSTMP:Original:@Original_SHTSTMP]")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllSubcontractorSubcontractorHoursWorked_DELETE (@Original_SHWID System.Double, @Original_SHSUBID System.Double, @Original_SHWCLS System.String, @Original_SHHDCNT System.UInt16, @Original_SHHRSWD System.Double, @Original_SHSTMP System.String, @Original_SHDSTMP System.DateTime, @Original_SHTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED WHERE SHWID=@Original_SHWID and SHSTMP=@Original_SHSTMP and SHDSTMP=@Original_SHDSTMP and SHTSTMP=@Original_SHTSTMP and _PUSHDOWN_=2")]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { /* Empty string array */ }, new string[] { /* Empty string array */ }, new string[] { "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}, new string[] { "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"})]
		public static void spAllSubcontractorSubcontractorHoursWorked_DELETE(double __paramOriginal_SHWID, double __paramOriginal_SHSUBID, string __paramOriginal_SHWCLS, UInt16 __paramOriginal_SHHDCNT, double __paramOriginal_SHHRSWD, string __paramOriginal_SHSTMP, object __paramOriginal_SHDSTMP, object __paramOriginal_SHTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// The same guard opens every method in this class, so a null bridge fails before any
			// collection is built or any query runs.
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			// The keys carry the __paramOriginal_ prefix because the filter string passed to the
			// delete call names values by these exact keys. Renaming a key without changing the
			// filter breaks the match. Hashtable.Add throws on a duplicate key, so each name may
			// appear only once.
			System.Collections.Hashtable __params = new System.Collections.Hashtable();
			__params.Add("__paramOriginal_SHWID", __paramOriginal_SHWID);
			__params.Add("__paramOriginal_SHSUBID", __paramOriginal_SHSUBID);
			__params.Add("__paramOriginal_SHWCLS", __paramOriginal_SHWCLS);
			__params.Add("__paramOriginal_SHHDCNT", __paramOriginal_SHHDCNT);
			__params.Add("__paramOriginal_SHHRSWD", __paramOriginal_SHHRSWD);
			__params.Add("__paramOriginal_SHSTMP", __paramOriginal_SHSTMP);
			__params.Add("__paramOriginal_SHDSTMP", __paramOriginal_SHDSTMP);
			__params.Add("__paramOriginal_SHTSTMP", __paramOriginal_SHTSTMP);
			// The bridge assigns this again through the out argument of the delete call.
			recordsaffected = 0;
			// This filter is the WHERE clause of the CREATE PROCEDURE text in the attribute, with
			// each @Original_ name swapped for its hashtable key. The values table is null because
			// a delete writes no column values. If a row with SHWID 12 has had any of its three
			// stamps changed since the caller read it, the row no longer satisfies the filter and
			// is left in place.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", " SHWID = __paramOriginal_SHWID   AND   SHSTMP = __paramOriginal_SHSTMP   AND   SHDSTMP = __paramOriginal_SHDSTMP   AND   SHTSTMP = __paramOriginal_SHTSTMP   AND   _PUSHDOWN_ = 2 ", __params, null, Sage.Data.ELNETIA.QueryType.Delete, out recordsaffected);
		}

		/// <summary>
		/// Inserts one subcontractor hours-worked row, including SHRWID, which the delete method
		/// does not take. It returns the table the bridge filled, or null when the bridge gave that
		/// table no columns. The two date arguments are typed object so that callers can pass null
		/// or DBNull as well as a DateTime.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubcontractorSubcontractorHoursWorked_INSERT [!Double:SHWID:Default:@SHWID], [!Double:SHSUBID:Default:@SHSUBID], [!String:SHWCLS:Default:@SHWCLS], [!UInt16:SHHDCNT:Default:@SHHDCNT], [!Double:SHHRSWD:Default:@SHHRSWD], [!String:SHSTMP:Default:@SHSTMP], [!DateTime:SHDSTMP:Default:@SHDSTMP], [!DateTime:SHTSTMP:Default:@SHTSTMP], [!String:SHRWID:Default:@SHRWID]")]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { /* Empty string array */ }, new string[] { /* Empty string array */ }, new string[] { "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}, new string[] { "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllSubcontractorSubcontractorHoursWorked_INSERT (@SHWID System.Double, @SHSUBID System.Double, @SHWCLS System.String, @SHHDCNT System.UInt16, @SHHRSWD System.Double, @SHSTMP System.String, @SHDSTMP System.DateTime, @SHTSTMP System.DateTime, @SHRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED (SHWID, SHSUBID, SHWCLS, SHHDCNT, SHHRSWD, SHSTMP, SHDSTMP, SHTSTMP, SHRWID) VALUES(@SHWID, @SHSUBID, @SHWCLS, @SHHDCNT, @SHHRSWD, @SHSTMP, @SHDSTMP, @SHTSTMP, @SHRWID)")]
		public static System.Data.DataTable spAllSubcontractorSubcontractorHoursWorked_INSERT(double __paramSHWID, double __paramSHSUBID, string __paramSHWCLS, UInt16 __paramSHHDCNT, double __paramSHHRSWD, string __paramSHSTMP, object __paramSHDSTMP, object __paramSHTSTMP, string __paramSHRWID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			// Two tables are built here. __hshValues, keyed by the bare column names, holds what
			// the insert writes. __params, built below, holds the same arguments under their
			// __param keys.
			System.Collections.Hashtable __hshValues = new System.Collections.Hashtable();
			__hshValues.Add("SHWID", __paramSHWID);
			__hshValues.Add("SHSUBID", __paramSHSUBID);
			__hshValues.Add("SHWCLS", __paramSHWCLS);
			__hshValues.Add("SHHDCNT", __paramSHHDCNT);
			__hshValues.Add("SHHRSWD", __paramSHHRSWD);
			__hshValues.Add("SHSTMP", __paramSHSTMP);
			// The null test comes first, so the || short-circuits and GetType is never called on
			// null. Null and DBNull are stored unchanged; anything else goes through
			// Convert.ToDateTime. A DateTime passes through as is, a string is parsed under the
			// current culture, and an unparseable string throws FormatException before the bridge
			// is called.
			__hshValues.Add("SHDSTMP", ((((__paramSHDSTMP == null)) || (((__paramSHDSTMP).GetType() == typeof(System.DBNull))))) ? (__paramSHDSTMP) : System.Convert.ToDateTime(__paramSHDSTMP));
			__hshValues.Add("SHTSTMP", ((((__paramSHTSTMP == null)) || (((__paramSHTSTMP).GetType() == typeof(System.DBNull))))) ? (__paramSHTSTMP) : System.Convert.ToDateTime(__paramSHTSTMP));
			__hshValues.Add("SHRWID", __paramSHRWID);
			// This table gets the raw date objects, not the converted values stored in
			// __hshValues, so the two tables can hold different types for the same date.
			System.Collections.Hashtable __params = new System.Collections.Hashtable();
			__params.Add("__paramSHWID", __paramSHWID);
			__params.Add("__paramSHSUBID", __paramSHSUBID);
			__params.Add("__paramSHWCLS", __paramSHWCLS);
			__params.Add("__paramSHHDCNT", __paramSHHDCNT);
			__params.Add("__paramSHHRSWD", __paramSHHRSWD);
			__params.Add("__paramSHSTMP", __paramSHSTMP);
			__params.Add("__paramSHDSTMP", __paramSHDSTMP);
			__params.Add("__paramSHTSTMP", __paramSHTSTMP);
			__params.Add("__paramSHRWID", __paramSHRWID);
			// The empty DataTable is handed to the bridge to fill. On return, if the bridge added
			// no columns, Columns.Count is 0 and the method returns null instead of an empty
			// table.
			System.Data.DataTable __spReturnDataTable = new System.Data.DataTable();
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", "", __params, __hshValues, Sage.Data.ELNETIA.QueryType.Insert, __spReturnDataTable, out recordsaffected);
			return (((__spReturnDataTable.Columns.Count > 0) ? (__spReturnDataTable) : null));
		}

		/// <summary>
		/// Returns, in a new DataSet, every visitor row whose VSFRID equals the given field-report
		/// index and whose _PUSHDOWN_ is 2. recordsaffected is set to the number of rows when the
		/// scan yields a table.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] { "*"})]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spVisitorsForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { "*"}, new string[] { "*"}, new string[] { "PJF_FIELDREPORTS_VISITOR"}, new string[] { "PJF_FIELDREPORTS_VISITOR"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spVisitorsForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_VISITOR WHERE VSFRID=@fieldReportIndex and _PUSHDOWN_=2")]
		public static System.Data.DataSet spVisitorsForFieldReport(double __paramfieldReportIndex, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet __spReturnDataSet = new System.Data.DataSet();
			// The column, order and group collections are passed to ExecuteScan empty, and nothing
			// in this method adds to them.
			System.Collections.Specialized.StringCollection __columnNames = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable __params = new System.Collections.Hashtable();
			__params.Add("__paramfieldReportIndex", __paramfieldReportIndex);
			System.Collections.Hashtable __orderList = new System.Collections.Hashtable();
			System.Collections.Hashtable __groupList = new System.Collections.Hashtable();
			// Stays 0 unless the scan below yields a table.
			recordsaffected = 0;
			/* Regular query */
			System.Data.DataTable __sp_spReturnDataTable = null;
			// The scan runs with LockAction.None. Because the DataSet was created empty just
			// above, the table added here is always Tables[0], and the following lines rely on
			// that index.
			__sp_spReturnDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_VISITOR", " VSFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 ", __params, __orderList, __columnNames, __groupList, Sage.Data.ELNETIA.LockAction.None, ""); __spReturnDataSet.Tables.Add(__sp_spReturnDataTable); if (__sp_spReturnDataTable != null)
			{
				// Clears any sort on the default view, then counts rows. A report with three
				// visitor rows gives recordsaffected 3; a report with none gives 0.
				__spReturnDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = __spReturnDataSet.Tables[0].Rows.Count;
			}
			return __spReturnDataSet;
		}

		/// <summary>
		/// Returns every row of the visitor table in a new DataSet. This follows the same steps as
		/// the by-report scan, but with no parameters and no filter.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] { "*"})]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsVisitor ")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { "*"}, new string[] { "*"}, new string[] { "PJF_FIELDREPORTS_VISITOR"}, new string[] { "PJF_FIELDREPORTS_VISITOR"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsVisitor() AS SELECT * FROM PJF_FIELDREPORTS_VISITOR")]
		public static System.Data.DataSet spAllFieldReportsVisitor(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet __spReturnDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection __columnNames = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable __params = new System.Collections.Hashtable();
			System.Collections.Hashtable __orderList = new System.Collections.Hashtable();
			System.Collections.Hashtable __groupList = new System.Collections.Hashtable();
			recordsaffected = 0;
			/* Regular query */
			System.Data.DataTable __sp_spReturnDataTable = null;
			// The filter string is empty, so unlike the by-report scan there is no VSFRID or
			// _PUSHDOWN_ condition on this call.
			__sp_spReturnDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_VISITOR", "", __params, __orderList, __columnNames, __groupList, Sage.Data.ELNETIA.LockAction.None, ""); __spReturnDataSet.Tables.Add(__sp_spReturnDataTable); if (__sp_spReturnDataTable != null)
			{
				__spReturnDataSet.Tables[0].DefaultView.Sort = "";
				// The count is the number of rows in the whole table as returned by the bridge.
				recordsaffected = __spReturnDataSet.Tables[0].Rows.Count;
			}
			return __spReturnDataSet;
		}

		/************* Delete ****************/
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { /* Empty string array */ }, new string[] { /* Empty string array */ }, new string[] { "PJF_FIELDREPORTS_VISITOR"}, new string[] { "PJF_FIELDREPORTS_VISITOR"})]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsVisitor_DELETE [!Double:VSID:Original:@Original_VSID], [!Double:VSFRID:Original:@Original_VSFRID], [!String:VSARTIM:Original:@Original_VSARTIM], [!String:VSDTTIM:Original:@Original_VSDTTIM], [!String:VSNAMES:Original:@Original_VSNAMES], [!String:VSCUST1:Original:@Original_VSCUST1], [!DateTime:VSCUST2:Original:@Original_VSCUST2], [!Boolean:VSCUST3:Original:@Original_VSCUST3], [!Double:VSCUST4:Original:@Original_VSCUST4], [!String:VSSTMP:Original:@Original_VSSTMP], [!DateTime:VSDSTMP:Original:@Original_VSDSTMP], [!DateTime:VSTSTMP:Original:@Original_VSTSTMP]")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsVisitor_DELETE (@Original_VSID System.Double, @Original_VSFRID System.Double, @Original_VSARTIM System.String, @Original_VSDTTIM System.String, @Original_VSNAMES System.String, @Original_VSCUST1 System.String, @Original_VSCUST2 System.DateTime, @Original_VSCUST3 System.Boolean, @Original_VSCUST4 System.Double, @Original_VSSTMP System.String, @Original_VSDSTMP System.DateTime, @Original_VSTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_VISITOR WHERE VSID=@Original_VSID and VSSTMP=@Original_VSSTMP and VSDSTMP=@Original_VSDSTMP and VSTSTMP=@Original_VSTSTMP and _PUSHDOWN_=2")]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		public static void spAllFieldReportsVisitor_DELETE(double __paramOriginal_VSID, double __paramOriginal_VSFRID, string __paramOriginal_VSARTIM, string __paramOriginal_VSDTTIM, string __paramOriginal_VSNAMES, string __paramOriginal_VSCUST1, object __paramOriginal_VSCUST2, bool __paramOriginal_VSCUST3, double __paramOriginal_VSCUST4, string __paramOriginal_VSSTMP, object __paramOriginal_VSDSTMP, object __paramOriginal_VSTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// Deletes visitor rows whose VSID and three stamp columns equal the values the caller
			// read, and sets recordsaffected from the bridge. The signature takes all twelve
			// original column values, including the three date values typed as object, but the
			// filter below tests only four columns and _PUSHDOWN_.
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			// Each original value is stored under its __paramOriginal_ name, and the filter string
			// refers to values by those exact keys.
			System.Collections.Hashtable __params = new System.Collections.Hashtable();
			__params.Add("__paramOriginal_VSID", __paramOriginal_VSID);
			__params.Add("__paramOriginal_VSFRID", __paramOriginal_VSFRID);
			__params.Add("__paramOriginal_VSARTIM", __paramOriginal_VSARTIM);
			__params.Add("__paramOriginal_VSDTTIM", __paramOriginal_VSDTTIM);
			__params.Add("__paramOriginal_VSNAMES", __paramOriginal_VSNAMES);
			__params.Add("__paramOriginal_VSCUST1", __paramOriginal_VSCUST1);
			__params.Add("__paramOriginal_VSCUST2", __paramOriginal_VSCUST2);
			__params.Add("__paramOriginal_VSCUST3", __paramOriginal_VSCUST3);
			__params.Add("__paramOriginal_VSCUST4", __paramOriginal_VSCUST4);
			__params.Add("__paramOriginal_VSSTMP", __paramOriginal_VSSTMP);
			__params.Add("__paramOriginal_VSDSTMP", __paramOriginal_VSDSTMP);
			__params.Add("__paramOriginal_VSTSTMP", __paramOriginal_VSTSTMP);
			// The delete call below overwrites this through its out argument.
			recordsaffected = 0;
			// Mirrors the WHERE clause in the attribute's CREATE PROCEDURE text. If a visitor
			// row's VSSTMP, VSDSTMP or VSTSTMP no longer equals the value read earlier, that row
			// is not deleted.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_VISITOR", " VSID = __paramOriginal_VSID   AND   VSSTMP = __paramOriginal_VSSTMP   AND   VSDSTMP = __paramOriginal_VSDSTMP   AND   VSTSTMP = __paramOriginal_VSTSTMP   AND   _PUSHDOWN_ = 2 ", __params, null, Sage.Data.ELNETIA.QueryType.Delete, out recordsaffected);
		}

		/// <summary>
		/// Inserts one visitor row of fifteen columns, including VSRWID, __NOTES__ and __LINKS__,
		/// which the delete method does not take. It returns the table the bridge filled, or null
		/// when that table has no columns.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsVisitor_INSERT (@VSID System.Double, @VSFRID System.Double, @VSARTIM System.String, @VSDTTIM System.String, @VSNAMES System.String, @VSCUST1 System.String, @VSCUST2 System.DateTime, @VSCUST3 System.Boolean, @VSCUST4 System.Double, @VSSTMP System.String, @VSDSTMP System.DateTime, @VSTSTMP System.DateTime, @VSRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_VISITOR (VSID, VSFRID, VSARTIM, VSDTTIM, VSNAMES, VSCUST1, VSCUST2, VSCUST3, VSCUST4, VSSTMP, VSDSTMP, VSTSTMP, VSRWID, __NOTES__, __LINKS__) VALUES(@VSID, @VSFRID, @VSARTIM, @VSDTTIM, @VSNAMES, @VSCUST1, @VSCUST2, @VSCUST3, @VSCUST4, @VSSTMP, @VSDSTMP, @VSTSTMP, @VSRWID, @__NOTES__, @__LINKS__)")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { /* Empty string array */ }, new string[] { /* Empty string array */ }, new string[] { "PJF_FIELDREPORTS_VISITOR"}, new string[] { "PJF_FIELDREPORTS_VISITOR"})]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsVisitor_INSERT [!Double:VSID:Default:@VSID], [!Double:VSFRID:Default:@VSFRID], [!String:VSARTIM:Default:@VSARTIM], [!String:VSDTTIM:Default:@VSDTTIM], [!String:VSNAMES:Default:@VSNAMES], [!String:VSCUST1:Default:@VSCUST1], [!DateTime:VSCUST2:Default:@VSCUST2], [!Boolean:VSCUST3:Default:@VSCUST3], [!Double:VSCUST4:Default:@VSCUST4], [!String:VSSTMP:Default:@VSSTMP], [!DateTime:VSDSTMP:Default:@VSDSTMP], [!DateTime:VSTSTMP:Default:@VSTSTMP], [!String:VSRWID:Default:@VSRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		public static System.Data.DataTable spAllFieldReportsVisitor_INSERT(double __paramVSID, double __paramVSFRID, string __paramVSARTIM, string __paramVSDTTIM, string __paramVSNAMES, string __paramVSCUST1, object __paramVSCUST2, bool __paramVSCUST3, double __paramVSCUST4, string __paramVSSTMP, object __paramVSDSTMP, object __paramVSTSTMP, string __paramVSRWID, string __param__NOTES__, string __param__LINKS__, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			// The insert call below reassigns this through its out argument.
			recordsaffected = 0;
			// Keyed by bare column names. These are the values the insert writes, in the same
			// column set as the INSERT statement in the attribute.
			System.Collections.Hashtable __hshValues = new System.Collections.Hashtable();
			__hshValues.Add("VSID", __paramVSID);
			__hshValues.Add("VSFRID", __paramVSFRID);
			__hshValues.Add("VSARTIM", __paramVSARTIM);
			__hshValues.Add("VSDTTIM", __paramVSDTTIM);
			__hshValues.Add("VSNAMES", __paramVSNAMES);
			__hshValues.Add("VSCUST1", __paramVSCUST1);
			// VSCUST2 follows the same date rule as the stamps: null or DBNull is kept unchanged,
			// and any other value goes through Convert.ToDateTime, which can throw before any
			// database call. VSCUST3 and VSCUST4 are a bool and a double and are stored as passed.
			__hshValues.Add("VSCUST2", ((((__paramVSCUST2 == null)) || (((__paramVSCUST2).GetType() == typeof(System.DBNull))))) ? (__paramVSCUST2) : System.Convert.ToDateTime(__paramVSCUST2));
			__hshValues.Add("VSCUST3", __paramVSCUST3);
			__hshValues.Add("VSCUST4", __paramVSCUST4);
			__hshValues.Add("VSSTMP", __paramVSSTMP);
			// Both stamp dates are converted the same way, so a string that Convert.ToDateTime
			// cannot parse stops the insert here.
			__hshValues.Add("VSDSTMP", ((((__paramVSDSTMP == null)) || (((__paramVSDSTMP).GetType() == typeof(System.DBNull))))) ? (__paramVSDSTMP) : System.Convert.ToDateTime(__paramVSDSTMP));
			__hshValues.Add("VSTSTMP", ((((__paramVSTSTMP == null)) || (((__paramVSTSTMP).GetType() == typeof(System.DBNull))))) ? (__paramVSTSTMP) : System.Convert.ToDateTime(__paramVSTSTMP));
			__hshValues.Add("VSRWID", __paramVSRWID);
			__hshValues.Add("__NOTES__", __param__NOTES__);
			__hshValues.Add("__LINKS__", __param__LINKS__);
			// The parameter table keeps the caller's unconverted objects for the three date
			// arguments.
			System.Collections.Hashtable __params = new System.Collections.Hashtable();
			__params.Add("__paramVSID", __paramVSID);
			__params.Add("__paramVSFRID", __paramVSFRID);
			__params.Add("__paramVSARTIM", __paramVSARTIM);
			__params.Add("__paramVSDTTIM", __paramVSDTTIM);
			__params.Add("__paramVSNAMES", __paramVSNAMES);
			__params.Add("__paramVSCUST1", __paramVSCUST1);
			__params.Add("__paramVSCUST2", __paramVSCUST2);
			__params.Add("__paramVSCUST3", __paramVSCUST3);
			__params.Add("__paramVSCUST4", __paramVSCUST4);
			__params.Add("__paramVSSTMP", __paramVSSTMP);
			__params.Add("__paramVSDSTMP", __paramVSDSTMP);
			__params.Add("__paramVSTSTMP", __paramVSTSTMP);
			__params.Add("__paramVSRWID", __paramVSRWID);
			__params.Add("__param__NOTES__", __param__NOTES__);
			__params.Add("__param__LINKS__", __param__LINKS__);
			System.Data.DataTable __spReturnDataTable = new System.Data.DataTable();
			// An empty filter string is passed because an insert matches no existing rows. The
			// column values travel in __hshValues.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_VISITOR", "", __params, __hshValues, Sage.Data.ELNETIA.QueryType.Insert, __spReturnDataTable, out recordsaffected);
			// A table the bridge left without columns counts as no result, so the caller gets null
			// and must test for it.
			return (((__spReturnDataTable.Columns.Count > 0) ? (__spReturnDataTable) : null));
		}

		/// <summary>
		/// Returns, in a new DataSet, the weather and site-conditions rows whose WTFRID equals the
		/// given field-report index and whose _PUSHDOWN_ is 2. recordsaffected is set to their
		/// count.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spWeatherSiteConditionsForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS WHERE WTFRID=@fieldReportIndex and _PUSHDOWN_=2")]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spWeatherSiteConditionsForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { "*"}, new string[] { "*"}, new string[] { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"}, new string[] { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] { "*"})]
		public static System.Data.DataSet spWeatherSiteConditionsForFieldReport(double __paramfieldReportIndex, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet __spReturnDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection __columnNames = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable __params = new System.Collections.Hashtable();
			// The filter on the scan refers to this value by the key __paramfieldReportIndex.
			__params.Add("__paramfieldReportIndex", __paramfieldReportIndex);
			System.Collections.Hashtable __orderList = new System.Collections.Hashtable();
			System.Collections.Hashtable __groupList = new System.Collections.Hashtable();
			// Stays 0 unless the scan yields a table.
			recordsaffected = 0;
			/* Regular query */
			System.Data.DataTable __sp_spReturnDataTable = null;
			// The filter is the attribute's WHERE clause with @fieldReportIndex replaced by its
			// hashtable key. The resulting table becomes Tables[0] of the new DataSet.
			__sp_spReturnDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", " WTFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 ", __params, __orderList, __columnNames, __groupList, Sage.Data.ELNETIA.LockAction.None, ""); __spReturnDataSet.Tables.Add(__sp_spReturnDataTable); if (__sp_spReturnDataTable != null)
			{
				__spReturnDataSet.Tables[0].DefaultView.Sort = "";
				// With no rows for the report, the DataSet still holds one table and
				// recordsaffected is 0.
				recordsaffected = __spReturnDataSet.Tables[0].Rows.Count;
			}
			return __spReturnDataSet;
		}

		/// <summary>
		/// Returns every row of the weather and site-conditions table, with no parameters and no
		/// filter, in a new DataSet.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] { "*"})]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsWeatherSiteConditions ")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { "*"}, new string[] { "*"}, new string[] { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"}, new string[] { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsWeatherSiteConditions() AS SELECT * FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
		public static System.Data.DataSet spAllFieldReportsWeatherSiteConditions(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
			}
			System.Data.DataSet __spReturnDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection __columnNames = new System.Collections.Specialized.StringCollection();
			System.Collections.Hashtable __params = new System.Collections.Hashtable();
			System.Collections.Hashtable __orderList = new System.Collections.Hashtable();
			System.Collections.Hashtable __groupList = new System.Collections.Hashtable();
			recordsaffected = 0;
			/* Regular query */
			System.Data.DataTable __sp_spReturnDataTable = null;
			// Unlike the by-report scan, no WTFRID or _PUSHDOWN_ condition is passed, so the
			// filter string is empty.
			__sp_spReturnDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", "", __params, __orderList, __columnNames, __groupList, Sage.Data.ELNETIA.LockAction.None, ""); __spReturnDataSet.Tables.Add(__sp_spReturnDataTable); if (__sp_spReturnDataTable != null)
			{
				__spReturnDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = __spReturnDataSet.Tables[0].Rows.Count;
			}
			// The DataSet is returned even when the table it holds has no rows.
			return __spReturnDataSet;
		}
	};
};
