/*
 * Exposes stored-procedure entry points for three field-report tables (events, extras and journal
 * entries) as static methods that turn their parameters into calls on an IDataBridge. Deletes and
 * inserts go through ExecuteNonQuery with a QueryType, while the read procedures go through
 * ExecuteScan and wrap the returned table in a new DataSet. Each method first rejects a null
 * bridge, then builds Hashtables that map parameter or column names to values, and reports a row
 * count through its out parameter. The attributes on each method record the call string, the
 * target table, the alias lists and the procedure's SQL text. No state is shared between calls.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;
namespace Sage.ELNETIA.PJMoveJobsData
{
public partial class StoredProcedures
{
	/// <summary>
	/// Deletes event rows matched on EVID and the three stamp columns EVSTMP, EVDSTMP and EVTSTMP,
	/// plus _PUSHDOWN_ = 2, as in the WHERE clause of the query attribute. The other original
	/// values are accepted and placed in the input map, but the filter string does not name them,
	/// so they do not affect which rows are removed.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsEvents_DELETE [!Double:EVID:Original:@Original_EVID], [!Double:EVFRID:Original:@Original_EVFRID], [!String:EVTYPE:Original:@Original_EVTYPE], [!String:EVFRTME:Original:@Original_EVFRTME], [!String:EVTOTME:Original:@Original_EVTOTME], [!String:EVEQUIP:Original:@Original_EVEQUIP], [!String:EVEQDES:Original:@Original_EVEQDES], [!String:EVCUST1:Original:@Original_EVCUST1], [!DateTime:EVCUST2:Original:@Original_EVCUST2], [!Boolean:EVCUST3:Original:@Original_EVCUST3], [!Double:EVCUST4:Original:@Original_EVCUST4], [!String:EVSTMP:Original:@Original_EVSTMP], [!DateTime:EVDSTMP:Original:@Original_EVDSTMP], [!DateTime:EVTSTMP:Original:@Original_EVTSTMP]")]
	[StoredProcedureTableName("PJF_FIELDREPORTS_EVENT")]
	[StoredProcedureAliasInformation(new string[]{}, new string[] {}, new string[] { "PJF_FIELDREPORTS_EVENT"}, new string[] {"PJF_FIELDREPORTS_EVENT"})]
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsEvents_DELETE (@Original_EVID System.Double, @Original_EVFRID System.Double, @Original_EVTYPE System.String, @Original_EVFRTME System.String, @Original_EVTOTME System.String, @Original_EVEQUIP System.String, @Original_EVEQDES System.String, @Original_EVCUST1 System.String, @Original_EVCUST2 System.DateTime, @Original_EVCUST3 System.Boolean, @Original_EVCUST4 System.Double, @Original_EVSTMP System.String, @Original_EVDSTMP System.DateTime, @Original_EVTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_EVENT WHERE EVID=@Original_EVID and EVSTMP=@Original_EVSTMP and EVDSTMP=@Original_EVDSTMP and EVTSTMP=@Original_EVTSTMP and _PUSHDOWN_=2")]
	public static void spAllFieldReportsEvents_DELETE(double __paramOriginal_EVID, double __paramOriginal_EVFRID, string __paramOriginal_EVTYPE, string __paramOriginal_EVFRTME, string __paramOriginal_EVTOTME, string __paramOriginal_EVEQUIP, string __paramOriginal_EVEQDES, string __paramOriginal_EVCUST1, object __paramOriginal_EVCUST2, bool __paramOriginal_EVCUST3, double __paramOriginal_EVCUST4, string __paramOriginal_EVSTMP, object __paramOriginal_EVDSTMP, object __paramOriginal_EVTSTMP, IDataBridge dbconnection, out int recordsaffected)
	{
		// A null bridge is rejected before any map is built, so nothing reaches the data layer and
		// the caller gets a StoredProcedureException instead of a failure on the later call.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// Keys here are the same names the filter string below uses as placeholders, so renaming a
		// key or a placeholder alone would leave that filter term without its value. Hashtable.Add
		// throws on a duplicate key, so each name may appear only once. The date values are stored
		// as given, with no conversion.
		Hashtable __inputXRef = new Hashtable();
		__inputXRef.Add("__paramOriginal_EVID", __paramOriginal_EVID);
		__inputXRef.Add("__paramOriginal_EVFRID", __paramOriginal_EVFRID);
		__inputXRef.Add("__paramOriginal_EVTYPE", __paramOriginal_EVTYPE);
		__inputXRef.Add("__paramOriginal_EVFRTME", __paramOriginal_EVFRTME);
		__inputXRef.Add("__paramOriginal_EVTOTME", __paramOriginal_EVTOTME);
		__inputXRef.Add("__paramOriginal_EVEQUIP", __paramOriginal_EVEQUIP);
		__inputXRef.Add("__paramOriginal_EVEQDES", __paramOriginal_EVEQDES);
		__inputXRef.Add("__paramOriginal_EVCUST1", __paramOriginal_EVCUST1);
		__inputXRef.Add("__paramOriginal_EVCUST2", __paramOriginal_EVCUST2);
		__inputXRef.Add("__paramOriginal_EVCUST3", __paramOriginal_EVCUST3);
		__inputXRef.Add("__paramOriginal_EVCUST4", __paramOriginal_EVCUST4);
		__inputXRef.Add("__paramOriginal_EVSTMP", __paramOriginal_EVSTMP);
		__inputXRef.Add("__paramOriginal_EVDSTMP", __paramOriginal_EVDSTMP);
		__inputXRef.Add("__paramOriginal_EVTSTMP", __paramOriginal_EVTSTMP);
		// Starts at zero; the bridge call then writes its own count through the same out
		// parameter.
		recordsaffected = 0;
		// Runs as QueryType.Delete against PJF_FIELDREPORTS_EVENT, passing null in the position
		// where the insert path passes its column-keyed map. Because the filter also compares the
		// three stamps, a row whose current stamp values differ from the ones passed in is left in
		// place even when EVID matches.
		dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EVENT", " EVID = __paramOriginal_EVID   AND   EVSTMP = __paramOriginal_EVSTMP   AND   EVDSTMP = __paramOriginal_EVDSTMP   AND   EVTSTMP = __paramOriginal_EVTSTMP   AND   _PUSHDOWN_ = 2 ", __inputXRef, null, Sage.Data.ELNETIA.QueryType.Delete, out recordsaffected);
	}
	/// <summary>
	/// Inserts one event row using the seventeen columns listed in the query attribute, including
	/// EVRWID, __NOTES__ and __LINKS__, which the delete does not take. The result is a DataTable
	/// only when the bridge put at least one column into it, otherwise null.
	/// </summary>
	[StoredProcedureTableName("PJF_FIELDREPORTS_EVENT")]
	[StoredProcedureAliasInformation(new string[]{}, new string[] {}, new string[] { "PJF_FIELDREPORTS_EVENT"}, new string[] {"PJF_FIELDREPORTS_EVENT"})]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsEvents_INSERT [!Double:EVID:Default:@EVID], [!Double:EVFRID:Default:@EVFRID], [!String:EVTYPE:Default:@EVTYPE], [!String:EVFRTME:Default:@EVFRTME], [!String:EVTOTME:Default:@EVTOTME], [!String:EVEQUIP:Default:@EVEQUIP], [!String:EVEQDES:Default:@EVEQDES], [!String:EVCUST1:Default:@EVCUST1], [!DateTime:EVCUST2:Default:@EVCUST2], [!Boolean:EVCUST3:Default:@EVCUST3], [!Double:EVCUST4:Default:@EVCUST4], [!String:EVSTMP:Default:@EVSTMP], [!DateTime:EVDSTMP:Default:@EVDSTMP], [!DateTime:EVTSTMP:Default:@EVTSTMP], [!String:EVRWID:Default:@EVRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsEvents_INSERT (@EVID System.Double, @EVFRID System.Double, @EVTYPE System.String, @EVFRTME System.String, @EVTOTME System.String, @EVEQUIP System.String, @EVEQDES System.String, @EVCUST1 System.String, @EVCUST2 System.DateTime, @EVCUST3 System.Boolean, @EVCUST4 System.Double, @EVSTMP System.String, @EVDSTMP System.DateTime, @EVTSTMP System.DateTime, @EVRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_EVENT (EVID, EVFRID, EVTYPE, EVFRTME, EVTOTME, EVEQUIP, EVEQDES, EVCUST1, EVCUST2, EVCUST3, EVCUST4, EVSTMP, EVDSTMP, EVTSTMP, EVRWID, __NOTES__, __LINKS__) VALUES(@EVID, @EVFRID, @EVTYPE, @EVFRTME, @EVTOTME, @EVEQUIP, @EVEQDES, @EVCUST1, @EVCUST2, @EVCUST3, @EVCUST4, @EVSTMP, @EVDSTMP, @EVTSTMP, @EVRWID, @__NOTES__, @__LINKS__)")]
	public static DataTable spAllFieldReportsEvents_INSERT(double __paramEVID, double __paramEVFRID, string __paramEVTYPE, string __paramEVFRTME, string __paramEVTOTME, string __paramEVEQUIP, string __paramEVEQDES, string __paramEVCUST1, object __paramEVCUST2, bool __paramEVCUST3, double __paramEVCUST4, string __paramEVSTMP, object __paramEVDSTMP, object __paramEVTSTMP, string __paramEVRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected)
	{
		// Same null-bridge guard as the delete: nothing is built or sent when the connection is
		// missing.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		recordsaffected = 0;
		// Column-keyed map: each key is a column of PJF_FIELDREPORTS_EVENT and holds the value to
		// write, after the date conversions applied below.
		Hashtable __inputXRef = new Hashtable();
		__inputXRef.Add("EVID", __paramEVID);
		__inputXRef.Add("EVFRID", __paramEVFRID);
		__inputXRef.Add("EVTYPE", __paramEVTYPE);
		__inputXRef.Add("EVFRTME", __paramEVFRTME);
		__inputXRef.Add("EVTOTME", __paramEVTOTME);
		__inputXRef.Add("EVEQUIP", __paramEVEQUIP);
		__inputXRef.Add("EVEQDES", __paramEVEQDES);
		__inputXRef.Add("EVCUST1", __paramEVCUST1);
		// Date columns arrive as object. A null or DBNull passes through untouched; anything else
		// goes through Convert.ToDateTime, so a DateTime is kept as it is and a string is parsed,
		// and a value that cannot be converted throws here, before the insert runs.
		__inputXRef.Add("EVCUST2", __paramEVCUST2 == null || __paramEVCUST2 is DBNull ? __paramEVCUST2 : Convert.ToDateTime(__paramEVCUST2));
		__inputXRef.Add("EVCUST3", __paramEVCUST3);
		__inputXRef.Add("EVCUST4", __paramEVCUST4);
		__inputXRef.Add("EVSTMP", __paramEVSTMP);
		// The same null-or-DBNull rule as EVCUST2 applies to both stamp dates, EVDSTMP here and
		// EVTSTMP on the next line.
		__inputXRef.Add("EVDSTMP", __paramEVDSTMP == null || __paramEVDSTMP is DBNull ? __paramEVDSTMP : Convert.ToDateTime(__paramEVDSTMP));
		__inputXRef.Add("EVTSTMP", __paramEVTSTMP == null || __paramEVTSTMP is DBNull ? __paramEVTSTMP : Convert.ToDateTime(__paramEVTSTMP));
		__inputXRef.Add("EVRWID", __paramEVRWID);
		__inputXRef.Add("__NOTES__", __param__NOTES__);
		__inputXRef.Add("__LINKS__", __param__LINKS__);
		// Second map keyed by the parameter names rather than the column names, holding the raw
		// values without the date conversion; both maps are handed to the bridge.
		Hashtable __default = new Hashtable();
		__default.Add("__paramEVID", __paramEVID);
		__default.Add("__paramEVFRID", __paramEVFRID);
		__default.Add("__paramEVTYPE", __paramEVTYPE);
		__default.Add("__paramEVFRTME", __paramEVFRTME);
		__default.Add("__paramEVTOTME", __paramEVTOTME);
		__default.Add("__paramEVEQUIP", __paramEVEQUIP);
		__default.Add("__paramEVEQDES", __paramEVEQDES);
		__default.Add("__paramEVCUST1", __paramEVCUST1);
		__default.Add("__paramEVCUST2", __paramEVCUST2);
		__default.Add("__paramEVCUST3", __paramEVCUST3);
		__default.Add("__paramEVCUST4", __paramEVCUST4);
		__default.Add("__paramEVSTMP", __paramEVSTMP);
		__default.Add("__paramEVDSTMP", __paramEVDSTMP);
		__default.Add("__paramEVTSTMP", __paramEVTSTMP);
		__default.Add("__paramEVRWID", __paramEVRWID);
		__default.Add("__param__NOTES__", __param__NOTES__);
		__default.Add("__param__LINKS__", __param__LINKS__);
		// Created empty and passed to the bridge to fill; its column count afterwards decides what
		// the method returns.
		DataTable __resultSet = new DataTable();
		// An empty filter string is passed since an insert selects no existing rows. Argument
		// order differs from the delete call: the parameter-keyed map comes before the
		// column-keyed one, followed by the result table.
		dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EVENT", "", __default, __inputXRef, Sage.Data.ELNETIA.QueryType.Insert, __resultSet, out recordsaffected);
		// Example: if the bridge adds no columns, Columns.Count is 0 and the caller receives null
		// rather than an empty table, so a caller must check for null before reading the result.
		if (__resultSet.Columns.Count > 0) { return __resultSet; } else { return null; }
	}
	/// <summary>
	/// Reads the extra rows whose EXFRID equals the given field-report index and whose _PUSHDOWN_
	/// is 2. They come back as the one table of a new DataSet, with the number of rows in
	/// recordsaffected.
	/// </summary>
	[StoredProcedureAliasInformation(new string[]{"*"}, new string[] {"*"}, new string[] { "PJF_FIELDREPORTS_EXTRA"}, new string[] {"PJF_FIELDREPORTS_EXTRA"})]
	[StoredProcedureTableName("PJF_FIELDREPORTS_EXTRA")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spExtrasForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spExtrasForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_EXTRA WHERE EXFRID=@fieldReportIndex and _PUSHDOWN_=2")]
	[StoredProcedureColumns(new string[] {"*"})]
	public static DataSet spExtrasForFieldReport(double __paramfieldReportIndex, IDataBridge dbconnection, out int recordsaffected)
	{
		// Make sure we were passed a connection
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		DataSet __resultDataSet = new DataSet();
		// The select clauses, output map and pushdown map stay empty; only the input map carries a
		// value into the scan.
		StringCollection __selectClauses = new StringCollection();
		Hashtable __inputXRef = new Hashtable();
		// Keyed by the same name the filter below uses as its placeholder, so the two must change
		// together.
		__inputXRef.Add("__paramfieldReportIndex", __paramfieldReportIndex);
		Hashtable __outputXRef = new Hashtable();
		Hashtable __pushdownXRef = new Hashtable();
		recordsaffected = 0;
		DataTable __records = null;
		// The scan requests no lock (LockAction.None) and passes an empty final string, as every
		// scan in this class does.
		__records = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EXTRA", " EXFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 ", __inputXRef, __outputXRef, __selectClauses, __pushdownXRef, Sage.Data.ELNETIA.LockAction.None, "");
		// The returned table is added to the DataSet before the null check below, so a non-null
		// result is always present as Tables[0].
		__resultDataSet.Tables.Add(__records);
		// Make sure no errors occured while acquiring the records
		if (__records != null)
		{
			// An empty Sort string clears any sort on the default view, so the view keeps the row
			// order the scan returned.
			__resultDataSet.Tables[0].DefaultView.Sort = "";
			// Example: a scan that matches three extras gives recordsaffected 3; when __records is
			// null the count stays at the zero set before the scan.
			recordsaffected = __resultDataSet.Tables[0].Rows.Count;
		}
		// Return the ADO.NET dataset and output parameters
		return __resultDataSet;
	}
	/// <summary>
	/// Same shape as spExtrasForFieldReport but with an empty filter and an empty input map, so it
	/// reads every row of PJF_FIELDREPORTS_EXTRA with no EXFRID or _PUSHDOWN_ condition.
	/// </summary>
	[StoredProcedureAliasInformation(new string[]{"*"}, new string[] {"*"}, new string[] { "PJF_FIELDREPORTS_EXTRA"}, new string[] {"PJF_FIELDREPORTS_EXTRA"})]
	[StoredProcedureTableName("PJF_FIELDREPORTS_EXTRA")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsExtras ")]
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsExtras () AS SELECT * FROM PJF_FIELDREPORTS_EXTRA")]
	[StoredProcedureColumns(new string[] {"*"})]
	public static DataSet spAllFieldReportsExtras(IDataBridge dbconnection, out int recordsaffected)
	{
		// Make sure we were passed a connection
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		DataSet __resultDataSet = new DataSet();
		StringCollection __selectClauses = new StringCollection();
		Hashtable __inputXRef = new Hashtable();
		Hashtable __outputXRef = new Hashtable();
		Hashtable __pushdownXRef = new Hashtable();
		recordsaffected = 0;
		DataTable __records = null;
		// The empty filter string asks for all rows; no placeholder needs a value, which is why
		// the input map is left empty.
		__records = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EXTRA", "", __inputXRef, __outputXRef, __selectClauses, __pushdownXRef, Sage.Data.ELNETIA.LockAction.None, "");
		__resultDataSet.Tables.Add(__records);
		// Make sure no errors occured while acquiring the records
		if (__records != null)
		{
			__resultDataSet.Tables[0].DefaultView.Sort = "";
			// With no filter, the count is the full number of rows the scan returned for the
			// table.
			recordsaffected = __resultDataSet.Tables[0].Rows.Count;
		}
		// Return the ADO.NET dataset and output parameters
		return __resultDataSet;
	}
	/// <summary>
	/// Deletes extra rows matched on EXID and the stamp columns EXSTMP, EXDSTMP and EXTSTMP plus
	/// _PUSHDOWN_ = 2. As in the event delete, the remaining original values go into the map but
	/// are not named in the filter.
	/// </summary>
	[StoredProcedureTableName("PJF_FIELDREPORTS_EXTRA")]
	[StoredProcedureAliasInformation(new string[]{}, new string[] {}, new string[] { "PJF_FIELDREPORTS_EXTRA"}, new string[] {"PJF_FIELDREPORTS_EXTRA"})]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsExtras_DELETE [!Double:EXID:Original:@Original_EXID], [!Double:EXFRID:Original:@Original_EXFRID], [!String:EXTYPE:Original:@Original_EXTYPE], [!String:EXIDNUM:Original:@Original_EXIDNUM], [!String:EXDESC:Original:@Original_EXDESC], [!String:EXCUST1:Original:@Original_EXCUST1], [!DateTime:EXCUST2:Original:@Original_EXCUST2], [!Boolean:EXCUST3:Original:@Original_EXCUST3], [!Double:EXCUST4:Original:@Original_EXCUST4], [!String:EXSTMP:Original:@Original_EXSTMP], [!DateTime:EXDSTMP:Original:@Original_EXDSTMP], [!DateTime:EXTSTMP:Original:@Original_EXTSTMP]")]
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsExtras_DELETE (@Original_EXID System.Double, @Original_EXFRID System.Double, @Original_EXTYPE System.String, @Original_EXIDNUM System.String, @Original_EXDESC System.String, @Original_EXCUST1 System.String, @Original_EXCUST2 System.DateTime, @Original_EXCUST3 System.Boolean, @Original_EXCUST4 System.Double, @Original_EXSTMP System.String, @Original_EXDSTMP System.DateTime, @Original_EXTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_EXTRA WHERE EXID=@Original_EXID and EXSTMP=@Original_EXSTMP and EXDSTMP=@Original_EXDSTMP and EXTSTMP=@Original_EXTSTMP and _PUSHDOWN_=2")]
	public static void spAllFieldReportsExtras_DELETE(double __paramOriginal_EXID, double __paramOriginal_EXFRID, string __paramOriginal_EXTYPE, string __paramOriginal_EXIDNUM, string __paramOriginal_EXDESC, string __paramOriginal_EXCUST1, object __paramOriginal_EXCUST2, bool __paramOriginal_EXCUST3, double __paramOriginal_EXCUST4, string __paramOriginal_EXSTMP, object __paramOriginal_EXDSTMP, object __paramOriginal_EXTSTMP, IDataBridge dbconnection, out int recordsaffected)
	{
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		// Keys carry the __paramOriginal_ prefix used by the filter placeholders. The date values
		// stay as given objects here, unlike the insert, which converts them.
		Hashtable __inputXRef = new Hashtable();
		__inputXRef.Add("__paramOriginal_EXID", __paramOriginal_EXID);
		__inputXRef.Add("__paramOriginal_EXFRID", __paramOriginal_EXFRID);
		__inputXRef.Add("__paramOriginal_EXTYPE", __paramOriginal_EXTYPE);
		__inputXRef.Add("__paramOriginal_EXIDNUM", __paramOriginal_EXIDNUM);
		__inputXRef.Add("__paramOriginal_EXDESC", __paramOriginal_EXDESC);
		__inputXRef.Add("__paramOriginal_EXCUST1", __paramOriginal_EXCUST1);
		__inputXRef.Add("__paramOriginal_EXCUST2", __paramOriginal_EXCUST2);
		__inputXRef.Add("__paramOriginal_EXCUST3", __paramOriginal_EXCUST3);
		__inputXRef.Add("__paramOriginal_EXCUST4", __paramOriginal_EXCUST4);
		__inputXRef.Add("__paramOriginal_EXSTMP", __paramOriginal_EXSTMP);
		__inputXRef.Add("__paramOriginal_EXDSTMP", __paramOriginal_EXDSTMP);
		__inputXRef.Add("__paramOriginal_EXTSTMP", __paramOriginal_EXTSTMP);
		// Zeroed first; the bridge call writes the final count through the same out parameter.
		recordsaffected = 0;
		// Runs as QueryType.Delete with null in place of a column-keyed map; a row whose stamps
		// differ from the passed values does not match and stays in the table.
		dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EXTRA", " EXID = __paramOriginal_EXID   AND   EXSTMP = __paramOriginal_EXSTMP   AND   EXDSTMP = __paramOriginal_EXDSTMP   AND   EXTSTMP = __paramOriginal_EXTSTMP   AND   _PUSHDOWN_ = 2 ", __inputXRef, null, Sage.Data.ELNETIA.QueryType.Delete, out recordsaffected);
	}
	/// <summary>
	/// Inserts one row into PJF_FIELDREPORTS_EXTRA with the fifteen columns from the query
	/// attribute, following the same two-map pattern and null-or-table return as the event insert.
	/// </summary>
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsExtras_INSERT [!Double:EXID:Default:@EXID], [!Double:EXFRID:Default:@EXFRID], [!String:EXTYPE:Default:@EXTYPE], [!String:EXIDNUM:Default:@EXIDNUM], [!String:EXDESC:Default:@EXDESC], [!String:EXCUST1:Default:@EXCUST1], [!DateTime:EXCUST2:Default:@EXCUST2], [!Boolean:EXCUST3:Default:@EXCUST3], [!Double:EXCUST4:Default:@EXCUST4], [!String:EXSTMP:Default:@EXSTMP], [!DateTime:EXDSTMP:Default:@EXDSTMP], [!DateTime:EXTSTMP:Default:@EXTSTMP], [!String:EXRWID:Default:@EXRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
	[StoredProcedureTableName("PJF_FIELDREPORTS_EXTRA")]
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsExtras_INSERT (@EXID System.Double, @EXFRID System.Double, @EXTYPE System.String, @EXIDNUM System.String, @EXDESC System.String, @EXCUST1 System.String, @EXCUST2 System.DateTime, @EXCUST3 System.Boolean, @EXCUST4 System.Double, @EXSTMP System.String, @EXDSTMP System.DateTime, @EXTSTMP System.DateTime, @EXRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_EXTRA (EXID, EXFRID, EXTYPE, EXIDNUM, EXDESC, EXCUST1, EXCUST2, EXCUST3, EXCUST4, EXSTMP, EXDSTMP, EXTSTMP, EXRWID, __NOTES__, __LINKS__) VALUES(@EXID, @EXFRID, @EXTYPE, @EXIDNUM, @EXDESC, @EXCUST1, @EXCUST2, @EXCUST3, @EXCUST4, @EXSTMP, @EXDSTMP, @EXTSTMP, @EXRWID, @__NOTES__, @__LINKS__)")]
	[StoredProcedureAliasInformation(new string[]{}, new string[] {}, new string[] { "PJF_FIELDREPORTS_EXTRA"}, new string[] {"PJF_FIELDREPORTS_EXTRA"})]
	public static DataTable spAllFieldReportsExtras_INSERT(double __paramEXID, double __paramEXFRID, string __paramEXTYPE, string __paramEXIDNUM, string __paramEXDESC, string __paramEXCUST1, object __paramEXCUST2, bool __paramEXCUST3, double __paramEXCUST4, string __paramEXSTMP, object __paramEXDSTMP, object __paramEXTSTMP, string __paramEXRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected)
	{
		// Rejects a null bridge before any map is built.
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		recordsaffected = 0;
		// Column-keyed map for the extra row; key names must match the table's column names.
		Hashtable __inputXRef = new Hashtable();
		__inputXRef.Add("EXID", __paramEXID);
		__inputXRef.Add("EXFRID", __paramEXFRID);
		__inputXRef.Add("EXTYPE", __paramEXTYPE);
		__inputXRef.Add("EXIDNUM", __paramEXIDNUM);
		__inputXRef.Add("EXDESC", __paramEXDESC);
		__inputXRef.Add("EXCUST1", __paramEXCUST1);
		// EXCUST2, EXDSTMP and EXTSTMP keep null and DBNull as given and convert anything else
		// with Convert.ToDateTime, so a string that cannot be parsed throws before the bridge is
		// called.
		__inputXRef.Add("EXCUST2", __paramEXCUST2 == null || __paramEXCUST2 is DBNull ? __paramEXCUST2 : Convert.ToDateTime(__paramEXCUST2));
		__inputXRef.Add("EXCUST3", __paramEXCUST3);
		__inputXRef.Add("EXCUST4", __paramEXCUST4);
		__inputXRef.Add("EXSTMP", __paramEXSTMP);
		__inputXRef.Add("EXDSTMP", __paramEXDSTMP == null || __paramEXDSTMP is DBNull ? __paramEXDSTMP : Convert.ToDateTime(__paramEXDSTMP));
		__inputXRef.Add("EXTSTMP", __paramEXTSTMP == null || __paramEXTSTMP is DBNull ? __paramEXTSTMP : Convert.ToDateTime(__paramEXTSTMP));
		__inputXRef.Add("EXRWID", __paramEXRWID);
		__inputXRef.Add("__NOTES__", __param__NOTES__);
		__inputXRef.Add("__LINKS__", __param__LINKS__);
		// Parameter-keyed copy of the same values, holding the raw date objects without the
		// conversion applied above.
		Hashtable __default = new Hashtable();
		__default.Add("__paramEXID", __paramEXID);
		__default.Add("__paramEXFRID", __paramEXFRID);
		__default.Add("__paramEXTYPE", __paramEXTYPE);
		__default.Add("__paramEXIDNUM", __paramEXIDNUM);
		__default.Add("__paramEXDESC", __paramEXDESC);
		__default.Add("__paramEXCUST1", __paramEXCUST1);
		__default.Add("__paramEXCUST2", __paramEXCUST2);
		__default.Add("__paramEXCUST3", __paramEXCUST3);
		__default.Add("__paramEXCUST4", __paramEXCUST4);
		__default.Add("__paramEXSTMP", __paramEXSTMP);
		__default.Add("__paramEXDSTMP", __paramEXDSTMP);
		__default.Add("__paramEXTSTMP", __paramEXTSTMP);
		__default.Add("__paramEXRWID", __paramEXRWID);
		__default.Add("__param__NOTES__", __param__NOTES__);
		__default.Add("__param__LINKS__", __param__LINKS__);
		// Handed to the bridge to fill; only a table with columns is returned to the caller.
		DataTable __resultSet = new DataTable();
		// Same argument order as the event insert: table name, empty filter, parameter-keyed map,
		// column-keyed map, QueryType.Insert, result table and count.
		dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EXTRA", "", __default, __inputXRef, Sage.Data.ELNETIA.QueryType.Insert, __resultSet, out recordsaffected);
		// Returns null when the bridge left the result table without columns, so callers must test
		// for null.
		if (__resultSet.Columns.Count > 0) { return __resultSet; } else { return null; }
	}
	/// <summary>
	/// Returns the journal-entry rows whose JFRID equals the given index and whose _PUSHDOWN_ is 2,
	/// built the same way as spExtrasForFieldReport but against PJF_FIELDREPORTS_JOURNAL_ENTRY.
	/// </summary>
	[StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spJournalEntriesForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_JOURNAL_ENTRY WHERE JFRID=@fieldReportIndex and _PUSHDOWN_=2")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spJournalEntriesForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]
	[StoredProcedureColumns(new string[] {"*"})]
	[StoredProcedureAliasInformation(new string[]{"*"}, new string[] {"*"}, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY"}, new string[] {"PJF_FIELDREPORTS_JOURNAL_ENTRY"})]
	public static DataSet spJournalEntriesForFieldReport(double __paramfieldReportIndex, IDataBridge dbconnection, out int recordsaffected)
	{
		// Make sure we were passed a connection
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		DataSet __resultDataSet = new DataSet();
		StringCollection __selectClauses = new StringCollection();
		Hashtable __inputXRef = new Hashtable();
		// The key matches the __paramfieldReportIndex placeholder in the filter below.
		__inputXRef.Add("__paramfieldReportIndex", __paramfieldReportIndex);
		Hashtable __outputXRef = new Hashtable();
		Hashtable __pushdownXRef = new Hashtable();
		recordsaffected = 0;
		DataTable __records = null;
		// The filter compares JFRID, not the EXFRID column used by the extras lookup; the other
		// maps and the select clauses are passed empty.
		__records = dbconnection.ExecuteScan("PJF_FIELDREPORTS_JOURNAL_ENTRY", " JFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 ", __inputXRef, __outputXRef, __selectClauses, __pushdownXRef, Sage.Data.ELNETIA.LockAction.None, "");
		__resultDataSet.Tables.Add(__records);
		// Make sure no errors occured while acquiring the records
		if (__records != null)
		{
			// Clearing the sort keeps the rows in scan order for any caller that reads the default
			// view.
			__resultDataSet.Tables[0].DefaultView.Sort = "";
			// The out count is the number of journal entries found for that index, or zero when
			// the scan returned no table.
			recordsaffected = __resultDataSet.Tables[0].Rows.Count;
		}
		// Return the ADO.NET dataset and output parameters
		return __resultDataSet;
	}
	/// <summary>
	/// Reads every row of PJF_FIELDREPORTS_JOURNAL_ENTRY with an empty filter and an empty input
	/// map, returning them in a new DataSet with the row count.
	/// </summary>
	[StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
	[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsJournalEntries () AS SELECT * FROM PJF_FIELDREPORTS_JOURNAL_ENTRY")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsJournalEntries ")]
	[StoredProcedureColumns(new string[] {"*"})]
	[StoredProcedureAliasInformation(new string[]{"*"}, new string[] {"*"}, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY"}, new string[] {"PJF_FIELDREPORTS_JOURNAL_ENTRY"})]
	public static DataSet spAllFieldReportsJournalEntries(IDataBridge dbconnection, out int recordsaffected)
	{
		// Make sure we were passed a connection
		if (dbconnection == null)
		{
			throw new StoredProcedureException("Bad Connection");
		}
		DataSet __resultDataSet = new DataSet();
		StringCollection __selectClauses = new StringCollection();
		Hashtable __inputXRef = new Hashtable();
		Hashtable __outputXRef = new Hashtable();
		Hashtable __pushdownXRef = new Hashtable();
		recordsaffected = 0;
		DataTable __records = null;
		// No filter, lock or extra clauses are given, so the scan covers the whole journal-entry
		// table.
		__records = dbconnection.ExecuteScan("PJF_FIELDREPORTS_JOURNAL_ENTRY", "", __inputXRef, __outputXRef, __selectClauses, __pushdownXRef, Sage.Data.ELNETIA.LockAction.None, "");
		__resultDataSet.Tables.Add(__records);
		// Make sure no errors occured while acquiring the records
		if (__records != null)
		{
			__resultDataSet.Tables[0].DefaultView.Sort = "";
			// Example: a table holding ten journal entries gives recordsaffected 10.
			recordsaffected = __resultDataSet.Tables[0].Rows.Count;
		}
		// Return the ADO.NET dataset and output parameters
		return __resultDataSet;
	}
}
}
