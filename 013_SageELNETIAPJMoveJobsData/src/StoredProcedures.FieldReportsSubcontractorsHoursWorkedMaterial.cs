/*
 * Reads and writes rows of the field-report subcontractor, subcontractor hours-worked and material
 * tables through an IDataBridge, with one static method per query. Each method first rejects a
 * null bridge with StoredProcedureException. It then puts its arguments into Hashtables keyed by
 * the names its filter string uses, and passes table name, filter and tables to the bridge. Reads
 * call ExecuteScan, wrap the returned DataTable in a new DataSet and report its row count; deletes
 * and inserts call ExecuteNonQuery, which sets recordsaffected. The methods keep no state of their
 * own between calls, and the attributes on each method record the call text, table, columns and
 * the query text that the body reproduces.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;
namespace Sage.ELNETIA.PJMoveJobsData {
	public partial class StoredProcedures {
		/// <summary>
		/// Returns the hours-worked rows whose SHSUBID equals the given index and whose _PUSHDOWN_
		/// is 2, the same condition as the query text in the attribute below. The result is a new
		/// DataSet holding the scanned table as Tables[0], and recordsaffected carries that table's
		/// row count, so a subcontractor with no hours-worked rows yields a count of 0.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] { "*" })]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spSubcontractorsHoursWorkedForSubcontractor [!Double:subcontractorIndex:Default:@subcontractorIndex]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new String[] {
				"*"}, new String[] {
				"*"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spSubcontractorsHoursWorkedForSubcontractor (@subcontractorIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED WHERE SHSUBID=@subcontractorIndex and _PUSHDOWN_=2")]
		public static DataSet spSubcontractorsHoursWorkedForSubcontractor(double __paramsubcontractorIndex, IDataBridge dbconnection, out int recordsaffected) {
			// A null bridge fails here before any DataSet or parameter table is built, so no scan
			// is attempted.
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			// The DataSet is created fresh on each call and belongs to the caller once it is
			// returned.
			DataSet set = new DataSet();
			// The string collection, the key table and the column-hint table are passed to
			// ExecuteScan empty; nothing in this method fills them.
			StringCollection collection = new StringCollection();
			Hashtable wHERE_parameters = new Hashtable();
			// The filter string below refers to this value by the token __paramsubcontractorIndex,
			// so the key here and the token there have to stay spelled the same.
			wHERE_parameters.Add("__paramsubcontractorIndex", __paramsubcontractorIndex);
			Hashtable keysParameters = new Hashtable();
			Hashtable columnHints = new Hashtable();
			// As an out parameter it needs a value on every path; 0 stands unless a table comes
			// back.
			recordsaffected = 0;
			DataTable table = null;
			// The filter is the query's WHERE clause with @subcontractorIndex replaced by its
			// __param key, and the scan is made with LockAction.NO_LOCK.
			table = dbconnection.ExecuteScan("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", " SHSUBID = __paramsubcontractorIndex   AND   _PUSHDOWN_ = 2 ", wHERE_parameters, keysParameters, collection, columnHints, LockAction.NO_LOCK, "");
			set.Tables.Add(table);
			// Rows are counted only when the bridge returned a table.
			if (table != null) {
				// An empty Sort string leaves the default view in the table's own row order.
				set.Tables[0].DefaultView.Sort = "";
				// For a read the count is the number of rows returned; three matching rows give
				// recordsaffected = 3.
				recordsaffected = set.Tables[0].Rows.Count;
			}
			return set;
		}

		/// <summary>
		/// Returns every row of the hours-worked table. The filter passed to ExecuteScan is empty
		/// and no WHERE parameters are added, which matches the unfiltered SELECT in the query
		/// attribute; the remaining steps are those of the per-subcontractor read above.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubcontractorSubcontractorHoursWorked ")]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new String[] {
				"*"}, new String[] {
				"*"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllSubcontractorSubcontractorHoursWorked () AS SELECT * FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] { "*" })]
		public static DataSet spAllSubcontractorSubcontractorHoursWorked(IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet set = new DataSet();
			StringCollection collection = new StringCollection();
			// Stays empty because the empty filter names no parameters.
			Hashtable wHERE_parameters = new Hashtable();
			Hashtable keysParameters = new Hashtable();
			Hashtable columnHints = new Hashtable();
			recordsaffected = 0;
			DataTable table = null;
			// No _PUSHDOWN_ condition is given here, unlike the filtered reads in this class.
			table = dbconnection.ExecuteScan("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", "", wHERE_parameters, keysParameters, collection, columnHints, LockAction.NO_LOCK, "");
			set.Tables.Add(table);
			if (table != null) {
				set.Tables[0].DefaultView.Sort = "";
				// The count here is the size of the whole table as the bridge returned it.
				recordsaffected = set.Tables[0].Rows.Count;
			}
			return set;
		}

		/// <summary>
		/// Returns the subcontractor rows attached to one field report, where SFRID equals the
		/// given index and _PUSHDOWN_ is 2. It has the same steps and the same result shape as the
		/// hours-worked read by subcontractor; only the table, the column and the parameter key
		/// differ.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new String[] {
				"*"}, new String[] {
				"*"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR")]
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] { "*" })]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spSubcontractorsForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spSubcontractorsForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_SUBCONTRACTOR WHERE SFRID=@fieldReportIndex and _PUSHDOWN_=2")]
		public static DataSet spSubcontractorsForFieldReport(double __paramfieldReportIndex, IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet set = new DataSet();
			StringCollection collection = new StringCollection();
			Hashtable wHERE_parameters = new Hashtable();
			// The key must match the __paramfieldReportIndex token in the filter below.
			wHERE_parameters.Add("__paramfieldReportIndex", __paramfieldReportIndex);
			Hashtable keysParameters = new Hashtable();
			Hashtable columnHints = new Hashtable();
			recordsaffected = 0;
			DataTable table = null;
			// This WHERE clause is derived from the attribute's query text, so a change to one
			// needs the same change in the other.
			table = dbconnection.ExecuteScan("PJF_FIELDREPORTS_SUBCONTRACTOR", " SFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 ", wHERE_parameters, keysParameters, collection, columnHints, LockAction.NO_LOCK, "");
			set.Tables.Add(table);
			if (table != null) {
				set.Tables[0].DefaultView.Sort = "";
				// recordsaffected reports rows read, one per subcontractor entry on the report.
				recordsaffected = set.Tables[0].Rows.Count;
			}
			return set;
		}

		/// <summary>
		/// Full-table read of the subcontractor table with an empty filter. The DataSet holds the
		/// one scanned table, and recordsaffected holds its row count.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsSubcontractor () AS SELECT * FROM PJF_FIELDREPORTS_SUBCONTRACTOR")]
		[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] { "*" })]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsSubcontractor ")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new String[] {
				"*"}, new String[] {
				"*"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
		public static DataSet spAllFieldReportsSubcontractor(IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet set = new DataSet();
			StringCollection collection = new StringCollection();
			// No WHERE parameters are needed because the filter below is empty.
			Hashtable wHERE_parameters = new Hashtable();
			Hashtable keysParameters = new Hashtable();
			Hashtable columnHints = new Hashtable();
			recordsaffected = 0;
			DataTable table = null;
			// The table name is the only selection made; every row the bridge returns is kept.
			table = dbconnection.ExecuteScan("PJF_FIELDREPORTS_SUBCONTRACTOR", "", wHERE_parameters, keysParameters, collection, columnHints, LockAction.NO_LOCK, "");
			set.Tables.Add(table);
			if (table != null) {
				set.Tables[0].DefaultView.Sort = "";
				recordsaffected = set.Tables[0].Rows.Count;
			}
			return set;
		}

		/// <summary>
		/// Deletes the subcontractor row whose SUBID and three stamp columns SSTAMP, SDSTAMP and
		/// STSTAMP equal the original values the caller read, with _PUSHDOWN_ = 2. Because the
		/// stamps are part of the match, a row whose stamp values no longer equal the ones passed
		/// matches nothing and is left in place. Nothing is returned; the bridge reports the count
		/// through recordsaffected.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsSubcontractor_DELETE (@Original_SUBID System.Double, @Original_SFRID System.Double, @Original_STRADE System.String, @Original_SCUST1 System.String, @Original_SCUST2 System.DateTime, @Original_SCUST3 System.Boolean, @Original_SCUST4 System.Double, @Original_SSTAMP System.String, @Original_SDSTAMP System.DateTime, @Original_STSTAMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_SUBCONTRACTOR WHERE SUBID=@Original_SUBID and SSTAMP=@Original_SSTAMP and SDSTAMP=@Original_SDSTAMP and STSTAMP=@Original_STSTAMP and _PUSHDOWN_=2")]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsSubcontractor_DELETE [!Double:SUBID:Original:@Original_SUBID], [!Double:SFRID:Original:@Original_SFRID], [!String:STRADE:Original:@Original_STRADE], [!String:SCUST1:Original:@Original_SCUST1], [!DateTime:SCUST2:Original:@Original_SCUST2], [!Boolean:SCUST3:Original:@Original_SCUST3], [!Double:SCUST4:Original:@Original_SCUST4], [!String:SSTAMP:Original:@Original_SSTAMP], [!DateTime:SDSTAMP:Original:@Original_SDSTAMP], [!DateTime:STSTAMP:Original:@Original_STSTAMP]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new String[] {
				}, new String[] {
				}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
		public static void spAllFieldReportsSubcontractor_DELETE(double __paramOriginal_SUBID, double __paramOriginal_SFRID, string __paramOriginal_STRADE, string __paramOriginal_SCUST1, object __paramOriginal_SCUST2, bool __paramOriginal_SCUST3, double __paramOriginal_SCUST4, string __paramOriginal_SSTAMP, object __paramOriginal_SDSTAMP, object __paramOriginal_STSTAMP, IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			// All ten original values go into the table under __paramOriginal_ keys, while the
			// filter refers only to the SUBID key and the three stamp keys.
			Hashtable wHERE_parameters = new Hashtable();
			wHERE_parameters.Add("__paramOriginal_SUBID", __paramOriginal_SUBID);
			wHERE_parameters.Add("__paramOriginal_SFRID", __paramOriginal_SFRID);
			wHERE_parameters.Add("__paramOriginal_STRADE", __paramOriginal_STRADE);
			wHERE_parameters.Add("__paramOriginal_SCUST1", __paramOriginal_SCUST1);
			// Date values arrive as object and are stored as given, without the DateTime
			// conversion that the insert methods apply.
			wHERE_parameters.Add("__paramOriginal_SCUST2", __paramOriginal_SCUST2);
			wHERE_parameters.Add("__paramOriginal_SCUST3", __paramOriginal_SCUST3);
			wHERE_parameters.Add("__paramOriginal_SCUST4", __paramOriginal_SCUST4);
			wHERE_parameters.Add("__paramOriginal_SSTAMP", __paramOriginal_SSTAMP);
			wHERE_parameters.Add("__paramOriginal_SDSTAMP", __paramOriginal_SDSTAMP);
			wHERE_parameters.Add("__paramOriginal_STSTAMP", __paramOriginal_STSTAMP);
			// Assigned before the call so the out parameter has a value; ExecuteNonQuery then sets
			// it through its own out argument.
			recordsaffected = 0;
			// The fourth argument, which the inserts fill with column values, is null for a
			// delete, and QueryType.DELETE selects the operation.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_SUBCONTRACTOR", " SUBID = __paramOriginal_SUBID   AND   SSTAMP = __paramOriginal_SSTAMP   AND   SDSTAMP = __paramOriginal_SDSTAMP   AND   STSTAMP = __paramOriginal_STSTAMP   AND   _PUSHDOWN_ = 2 ", wHERE_parameters, null, QueryType.DELETE, out recordsaffected);
		}

		/// <summary>
		/// Inserts one subcontractor row with all thirteen columns, including SRWID, __NOTES__ and
		/// __LINKS__. It returns the DataTable the bridge filled, or null when the bridge added no
		/// columns to it. Every value is passed twice: keyed by column name for the row itself, and
		/// keyed by __param name.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new String[] {
				}, new String[] {
				}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new String[] {
				"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsSubcontractor_INSERT (@SUBID System.Double, @SFRID System.Double, @STRADE System.String, @SCUST1 System.String, @SCUST2 System.DateTime, @SCUST3 System.Boolean, @SCUST4 System.Double, @SSTAMP System.String, @SDSTAMP System.DateTime, @STSTAMP System.DateTime, @SRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_SUBCONTRACTOR (SUBID, SFRID, STRADE, SCUST1, SCUST2, SCUST3, SCUST4, SSTAMP, SDSTAMP, STSTAMP, SRWID, __NOTES__, __LINKS__) VALUES(@SUBID, @SFRID, @STRADE, @SCUST1, @SCUST2, @SCUST3, @SCUST4, @SSTAMP, @SDSTAMP, @STSTAMP, @SRWID, @__NOTES__, @__LINKS__)")]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR")]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsSubcontractor_INSERT [!Double:SUBID:Default:@SUBID], [!Double:SFRID:Default:@SFRID], [!String:STRADE:Default:@STRADE], [!String:SCUST1:Default:@SCUST1], [!DateTime:SCUST2:Default:@SCUST2], [!Boolean:SCUST3:Default:@SCUST3], [!Double:SCUST4:Default:@SCUST4], [!String:SSTAMP:Default:@SSTAMP], [!DateTime:SDSTAMP:Default:@SDSTAMP], [!DateTime:STSTAMP:Default:@STSTAMP], [!String:SRWID:Default:@SRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		public static DataTable spAllFieldReportsSubcontractor_INSERT(double __paramSUBID, double __paramSFRID, string __paramSTRADE, string __paramSCUST1, object __paramSCUST2, bool __paramSCUST3, double __paramSCUST4, string __paramSSTAMP, object __paramSDSTAMP, object __paramSTSTAMP, string __paramSRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			// Set first so the out parameter is assigned even though the bridge sets it again
			// later.
			recordsaffected = 0;
			// These keys are the column names of the target table, and the three date columns are
			// normalised before they are stored.
			Hashtable insertParameters = new Hashtable();
			insertParameters.Add("SUBID", __paramSUBID);
			insertParameters.Add("SFRID", __paramSFRID);
			insertParameters.Add("STRADE", __paramSTRADE);
			insertParameters.Add("SCUST1", __paramSCUST1);
			// Null and DBNull pass through unchanged, so a missing date reaches the bridge as null
			// or DBNull. Any other value goes through Convert.ToDateTime: a DateTime stays as it
			// is, a date string is parsed, and a value that cannot convert throws before the
			// bridge is called.
			insertParameters.Add("SCUST2", __paramSCUST2 == null || __paramSCUST2 is System.DBNull ? __paramSCUST2 : System.Convert.ToDateTime(__paramSCUST2));
			insertParameters.Add("SCUST3", __paramSCUST3);
			insertParameters.Add("SCUST4", __paramSCUST4);
			insertParameters.Add("SSTAMP", __paramSSTAMP);
			// The same null, DBNull or conversion rule applies to the SDSTAMP stamp.
			insertParameters.Add("SDSTAMP", __paramSDSTAMP == null || __paramSDSTAMP is System.DBNull ? __paramSDSTAMP : System.Convert.ToDateTime(__paramSDSTAMP));
			// The same rule applies to STSTAMP; a bad value here also throws before anything is
			// written.
			insertParameters.Add("STSTAMP", __paramSTSTAMP == null || __paramSTSTAMP is System.DBNull ? __paramSTSTAMP : System.Convert.ToDateTime(__paramSTSTAMP));
			insertParameters.Add("SRWID", __paramSRWID);
			insertParameters.Add("__NOTES__", __param__NOTES__);
			insertParameters.Add("__LINKS__", __param__LINKS__);
			// Repeats every argument under its __param name without the date conversion, so the
			// SCUST2 and stamp entries keep the caller's original objects.
			Hashtable nonSQLParameters = new Hashtable();
			nonSQLParameters.Add("__paramSUBID", __paramSUBID);
			nonSQLParameters.Add("__paramSFRID", __paramSFRID);
			nonSQLParameters.Add("__paramSTRADE", __paramSTRADE);
			nonSQLParameters.Add("__paramSCUST1", __paramSCUST1);
			nonSQLParameters.Add("__paramSCUST2", __paramSCUST2);
			nonSQLParameters.Add("__paramSCUST3", __paramSCUST3);
			nonSQLParameters.Add("__paramSCUST4", __paramSCUST4);
			nonSQLParameters.Add("__paramSSTAMP", __paramSSTAMP);
			nonSQLParameters.Add("__paramSDSTAMP", __paramSDSTAMP);
			nonSQLParameters.Add("__paramSTSTAMP", __paramSTSTAMP);
			nonSQLParameters.Add("__paramSRWID", __paramSRWID);
			nonSQLParameters.Add("__param__NOTES__", __param__NOTES__);
			nonSQLParameters.Add("__param__LINKS__", __param__LINKS__);
			// A new, empty table is handed to the bridge, which may add columns and rows to it
			// during the insert.
			DataTable table = new DataTable();
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_SUBCONTRACTOR", "", nonSQLParameters, insertParameters, QueryType.INSERT, table, out recordsaffected);
			// If the bridge added no columns, null is returned instead of the empty table, so
			// callers must check for null.
			if (table.Columns.Count > 0) {
				return table;
			}
			return null;
		}

		/// <summary>
		/// Deletes a material row matched on MTID and the three stamp columns MTSTMP, MTDSTMP and
		/// MTTSTMP, with _PUSHDOWN_ = 2. A row whose stamps differ from the values passed is not
		/// matched. It works like the subcontractor delete, but with fifteen original values
		/// instead of ten.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_MATERIAL")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsMaterial_DELETE (@Original_MTID System.Double, @Original_MTFRID System.Double, @Original_MTTNUM System.String, @Original_MTRDDTM System.String, @Original_MTQTY System.Double, @Original_MTQTUOM System.String, @Original_MTDESC System.String, @Original_MTPO System.String, @Original_MTCUST1 System.String, @Original_MTCUST2 System.DateTime, @Original_MTCUST3 System.Boolean, @Original_MTCUST4 System.Double, @Original_MTSTMP System.String, @Original_MTDSTMP System.DateTime, @Original_MTTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_MATERIAL WHERE MTID=@Original_MTID and MTSTMP=@Original_MTSTMP and MTDSTMP=@Original_MTDSTMP and MTTSTMP=@Original_MTTSTMP and _PUSHDOWN_=2")]
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsMaterial_DELETE [!Double:MTID:Original:@Original_MTID], [!Double:MTFRID:Original:@Original_MTFRID], [!String:MTTNUM:Original:@Original_MTTNUM], [!String:MTRDDTM:Original:@Original_MTRDDTM], [!Double:MTQTY:Original:@Original_MTQTY], [!String:MTQTUOM:Original:@Original_MTQTUOM], [!String:MTDESC:Original:@Original_MTDESC], [!String:MTPO:Original:@Original_MTPO], [!String:MTCUST1:Original:@Original_MTCUST1], [!DateTime:MTCUST2:Original:@Original_MTCUST2], [!Boolean:MTCUST3:Original:@Original_MTCUST3], [!Double:MTCUST4:Original:@Original_MTCUST4], [!String:MTSTMP:Original:@Original_MTSTMP], [!DateTime:MTDSTMP:Original:@Original_MTDSTMP], [!DateTime:MTTSTMP:Original:@Original_MTTSTMP]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new String[] {
				}, new String[] {
				}, new String[] {
				"PJF_FIELDREPORTS_MATERIAL"}, new String[] {
				"PJF_FIELDREPORTS_MATERIAL"})]
		public static void spAllFieldReportsMaterial_DELETE(double __paramOriginal_MTID, double __paramOriginal_MTFRID, string __paramOriginal_MTTNUM, string __paramOriginal_MTRDDTM, double __paramOriginal_MTQTY, string __paramOriginal_MTQTUOM, string __paramOriginal_MTDESC, string __paramOriginal_MTPO, string __paramOriginal_MTCUST1, object __paramOriginal_MTCUST2, bool __paramOriginal_MTCUST3, double __paramOriginal_MTCUST4, string __paramOriginal_MTSTMP, object __paramOriginal_MTDSTMP, object __paramOriginal_MTTSTMP, IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			// Every original value is keyed by its __paramOriginal_ name, but only the MTID key
			// and the three stamp keys appear in the filter below.
			Hashtable wHERE_parameters = new Hashtable();
			wHERE_parameters.Add("__paramOriginal_MTID", __paramOriginal_MTID);
			wHERE_parameters.Add("__paramOriginal_MTFRID", __paramOriginal_MTFRID);
			wHERE_parameters.Add("__paramOriginal_MTTNUM", __paramOriginal_MTTNUM);
			wHERE_parameters.Add("__paramOriginal_MTRDDTM", __paramOriginal_MTRDDTM);
			wHERE_parameters.Add("__paramOriginal_MTQTY", __paramOriginal_MTQTY);
			wHERE_parameters.Add("__paramOriginal_MTQTUOM", __paramOriginal_MTQTUOM);
			wHERE_parameters.Add("__paramOriginal_MTDESC", __paramOriginal_MTDESC);
			wHERE_parameters.Add("__paramOriginal_MTPO", __paramOriginal_MTPO);
			wHERE_parameters.Add("__paramOriginal_MTCUST1", __paramOriginal_MTCUST1);
			wHERE_parameters.Add("__paramOriginal_MTCUST2", __paramOriginal_MTCUST2);
			wHERE_parameters.Add("__paramOriginal_MTCUST3", __paramOriginal_MTCUST3);
			wHERE_parameters.Add("__paramOriginal_MTCUST4", __paramOriginal_MTCUST4);
			wHERE_parameters.Add("__paramOriginal_MTSTMP", __paramOriginal_MTSTMP);
			// The date stamps are added as the objects the caller passed, with no conversion.
			wHERE_parameters.Add("__paramOriginal_MTDSTMP", __paramOriginal_MTDSTMP);
			wHERE_parameters.Add("__paramOriginal_MTTSTMP", __paramOriginal_MTTSTMP);
			// Given a value before the call, as an out parameter requires.
			recordsaffected = 0;
			// QueryType.DELETE with a null fourth argument and this filter removes only rows that
			// satisfy all five conditions at once.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_MATERIAL", " MTID = __paramOriginal_MTID   AND   MTSTMP = __paramOriginal_MTSTMP   AND   MTDSTMP = __paramOriginal_MTDSTMP   AND   MTTSTMP = __paramOriginal_MTTSTMP   AND   _PUSHDOWN_ = 2 ", wHERE_parameters, null, QueryType.DELETE, out recordsaffected);
		}

		/// <summary>
		/// Inserts one material row with all eighteen columns and returns the DataTable the bridge
		/// filled, or null when it has no columns. The steps are the same as the subcontractor
		/// insert: the values are added once under column names and once under __param names, and
		/// then one ExecuteNonQuery call is made.
		/// </summary>
		[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsMaterial_INSERT [!Double:MTID:Default:@MTID], [!Double:MTFRID:Default:@MTFRID], [!String:MTTNUM:Default:@MTTNUM], [!String:MTRDDTM:Default:@MTRDDTM], [!Double:MTQTY:Default:@MTQTY], [!String:MTQTUOM:Default:@MTQTUOM], [!String:MTDESC:Default:@MTDESC], [!String:MTPO:Default:@MTPO], [!String:MTCUST1:Default:@MTCUST1], [!DateTime:MTCUST2:Default:@MTCUST2], [!Boolean:MTCUST3:Default:@MTCUST3], [!Double:MTCUST4:Default:@MTCUST4], [!String:MTSTMP:Default:@MTSTMP], [!DateTime:MTDSTMP:Default:@MTDSTMP], [!DateTime:MTTSTMP:Default:@MTTSTMP], [!String:MTRWID:Default:@MTRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new String[] {
				}, new String[] {
				}, new String[] {
				"PJF_FIELDREPORTS_MATERIAL"}, new String[] {
				"PJF_FIELDREPORTS_MATERIAL"})]
		[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_MATERIAL")]
		[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsMaterial_INSERT (@MTID System.Double, @MTFRID System.Double, @MTTNUM System.String, @MTRDDTM System.String, @MTQTY System.Double, @MTQTUOM System.String, @MTDESC System.String, @MTPO System.String, @MTCUST1 System.String, @MTCUST2 System.DateTime, @MTCUST3 System.Boolean, @MTCUST4 System.Double, @MTSTMP System.String, @MTDSTMP System.DateTime, @MTTSTMP System.DateTime, @MTRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_MATERIAL (MTID, MTFRID, MTTNUM, MTRDDTM, MTQTY, MTQTUOM, MTDESC, MTPO, MTCUST1, MTCUST2, MTCUST3, MTCUST4, MTSTMP, MTDSTMP, MTTSTMP, MTRWID, __NOTES__, __LINKS__) VALUES(@MTID, @MTFRID, @MTTNUM, @MTRDDTM, @MTQTY, @MTQTUOM, @MTDESC, @MTPO, @MTCUST1, @MTCUST2, @MTCUST3, @MTCUST4, @MTSTMP, @MTDSTMP, @MTTSTMP, @MTRWID, @__NOTES__, @__LINKS__)")]
		public static DataTable spAllFieldReportsMaterial_INSERT(double __paramMTID, double __paramMTFRID, string __paramMTTNUM, string __paramMTRDDTM, double __paramMTQTY, string __paramMTQTUOM, string __paramMTDESC, string __paramMTPO, string __paramMTCUST1, object __paramMTCUST2, bool __paramMTCUST3, double __paramMTCUST4, string __paramMTSTMP, object __paramMTDSTMP, object __paramMTTSTMP, string __paramMTRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			Hashtable insertParameters = new Hashtable();
			insertParameters.Add("MTID", __paramMTID);
			insertParameters.Add("MTFRID", __paramMTFRID);
			insertParameters.Add("MTTNUM", __paramMTTNUM);
			// MTRDDTM is declared as a string, so it is stored as given and gets none of the
			// DateTime handling applied below.
			insertParameters.Add("MTRDDTM", __paramMTRDDTM);
			insertParameters.Add("MTQTY", __paramMTQTY);
			insertParameters.Add("MTQTUOM", __paramMTQTUOM);
			insertParameters.Add("MTDESC", __paramMTDESC);
			insertParameters.Add("MTPO", __paramMTPO);
			insertParameters.Add("MTCUST1", __paramMTCUST1);
			// Null and DBNull pass through, and any other value goes through Convert.ToDateTime,
			// so an unconvertible MTCUST2 throws before the insert.
			insertParameters.Add("MTCUST2", __paramMTCUST2 == null || __paramMTCUST2 is System.DBNull ? __paramMTCUST2 : System.Convert.ToDateTime(__paramMTCUST2));
			insertParameters.Add("MTCUST3", __paramMTCUST3);
			insertParameters.Add("MTCUST4", __paramMTCUST4);
			insertParameters.Add("MTSTMP", __paramMTSTMP);
			// The same conversion rule applies to the MTDSTMP stamp.
			insertParameters.Add("MTDSTMP", __paramMTDSTMP == null || __paramMTDSTMP is System.DBNull ? __paramMTDSTMP : System.Convert.ToDateTime(__paramMTDSTMP));
			// The same conversion rule applies to the MTTSTMP stamp.
			insertParameters.Add("MTTSTMP", __paramMTTSTMP == null || __paramMTTSTMP is System.DBNull ? __paramMTTSTMP : System.Convert.ToDateTime(__paramMTTSTMP));
			insertParameters.Add("MTRWID", __paramMTRWID);
			insertParameters.Add("__NOTES__", __param__NOTES__);
			insertParameters.Add("__LINKS__", __param__LINKS__);
			// The raw arguments are keyed by __param names here, with the date objects left
			// unconverted.
			Hashtable nonSQLParameters = new Hashtable();
			nonSQLParameters.Add("__paramMTID", __paramMTID);
			nonSQLParameters.Add("__paramMTFRID", __paramMTFRID);
			nonSQLParameters.Add("__paramMTTNUM", __paramMTTNUM);
			nonSQLParameters.Add("__paramMTRDDTM", __paramMTRDDTM);
			nonSQLParameters.Add("__paramMTQTY", __paramMTQTY);
			nonSQLParameters.Add("__paramMTQTUOM", __paramMTQTUOM);
			nonSQLParameters.Add("__paramMTDESC", __paramMTDESC);
			nonSQLParameters.Add("__paramMTPO", __paramMTPO);
			nonSQLParameters.Add("__paramMTCUST1", __paramMTCUST1);
			nonSQLParameters.Add("__paramMTCUST2", __paramMTCUST2);
			nonSQLParameters.Add("__paramMTCUST3", __paramMTCUST3);
			nonSQLParameters.Add("__paramMTCUST4", __paramMTCUST4);
			nonSQLParameters.Add("__paramMTSTMP", __paramMTSTMP);
			nonSQLParameters.Add("__paramMTDSTMP", __paramMTDSTMP);
			nonSQLParameters.Add("__paramMTTSTMP", __paramMTTSTMP);
			nonSQLParameters.Add("__paramMTRWID", __paramMTRWID);
			nonSQLParameters.Add("__param__NOTES__", __param__NOTES__);
			nonSQLParameters.Add("__param__LINKS__", __param__LINKS__);
			// An empty table for the bridge to fill; its columns decide the return value below.
			DataTable table = new DataTable();
			// The empty filter string means the insert is not limited by any WHERE condition.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_MATERIAL", "", nonSQLParameters, insertParameters, QueryType.INSERT, table, out recordsaffected);
			// With no columns added by the bridge, the caller gets null rather than an empty
			// table.
			if (table.Columns.Count > 0) {
				return table;
			}
			return null;
		}
	}
}
