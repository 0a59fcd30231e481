/*
 * Static wrappers read and write the field report, equipment and event tables through an
 * IDataBridge that the caller passes in. Each write builds its parameter hashtables by hand and
 * hands them to ExecuteNonQuery. Each read calls ExecuteScan with a filter string and wraps the
 * returned table in a new DataSet. Filter strings name placeholders such as
 * __paramfieldReportIndex, and those names must match the keys added to the hashtable passed with
 * them. No state is kept between calls, every method first rejects a null connection, and every
 * method reports a count through recordsaffected.
 */
using System;
using System.Collections;


using System.Data;

using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsData
{
	/// <summary>
	/// A class to perform basic database tasks
	/// </summary>
	public partial class StoredProcedures
	{
		/// <summary>
		/// Inserts one field report row. The attribute query lists fifteen columns, and the body
		/// adds the same fifteen keys to each of its two parameter tables. Adding or removing a
		/// column means changing the attributes, the signature and both tables together.
		/// </summary>
		[StoredProcedureTableName("PJF_FIELDREPORTS_FIELD_REPORT")]

		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReports_INSERT (@FRID System.Double, @FRJOB System.String, @FRFIN System.Boolean, @FRDESC System.String, @FRDATE System.DateTime, @FRTYPE System.String, @FRNUM System.String, @FRLOG System.Boolean, @FRCRBY System.String, @FRCRDTE System.DateTime, @FRCRTME System.DateTime, @FRSTMP System.String, @FRDSTMP System.DateTime, @FRTSTMP System.DateTime, @FRRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_FIELD_REPORT (FRID, FRJOB, FRFIN, FRDESC, FRDATE, FRTYPE, FRNUM, FRLOG, FRCRBY, FRCRDTE, FRCRTME, FRSTMP, FRDSTMP, FRTSTMP, FRRWID) VALUES(@FRID, @FRJOB, @FRFIN, @FRDESC, @FRDATE, @FRTYPE, @FRNUM, @FRLOG, @FRCRBY, @FRCRDTE, @FRCRTME, @FRSTMP, @FRDSTMP, @FRTSTMP, @FRRWID)")]

		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReports_INSERT [!Double:FRID:Default:@FRID], [!String:FRJOB:Default:@FRJOB], [!Boolean:FRFIN:Default:@FRFIN], [!String:FRDESC:Default:@FRDESC], [!DateTime:FRDATE:Default:@FRDATE], [!String:FRTYPE:Default:@FRTYPE], [!String:FRNUM:Default:@FRNUM], [!Boolean:FRLOG:Default:@FRLOG], [!String:FRCRBY:Default:@FRCRBY], [!DateTime:FRCRDTE:Default:@FRCRDTE], [!DateTime:FRCRTME:Default:@FRCRTME], [!String:FRSTMP:Default:@FRSTMP], [!DateTime:FRDSTMP:Default:@FRDSTMP], [!DateTime:FRTSTMP:Default:@FRTSTMP], [!String:FRRWID:Default:@FRRWID]")]

		[StoredProcedureAliasInformation(new string[] {},new string[] {},new [] {"PJF_FIELDREPORTS_FIELD_REPORT"},new [] {"PJF_FIELDREPORTS_FIELD_REPORT"})]



		public static System.Data.DataTable spAllFieldReports_INSERT(double __paramFRID, string __paramFRJOB, bool __paramFRFIN, string __paramFRDESC, object __paramFRDATE, string __paramFRTYPE, string __paramFRNUM, bool __paramFRLOG, string __paramFRCRBY, object __paramFRCRDTE, object __paramFRCRTME, string __paramFRSTMP, object __paramFRDSTMP, object __paramFRTSTMP, string __paramFRRWID, IDataBridge dbconnection, out int recordsaffected)
		{
			// Check for valid connection.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Instantiate return value.
			recordsaffected = 0;
			// Create variables for parameters.
			Hashtable htImputableParameters = new Hashtable();
			// Keys in this table are bare column names, which is the form passed to the bridge as
			// its fourth argument. Doubles and booleans are boxed as given.
			htImputableParameters.Add("FRID", __paramFRID);
			htImputableParameters.Add("FRJOB", __paramFRJOB);
			htImputableParameters.Add("FRFIN", __paramFRFIN);
			htImputableParameters.Add("FRDESC", __paramFRDESC);
			// Date columns arrive as object so a caller can pass null or DBNull to leave the value
			// empty, and those pass through unchanged. Anything else goes through
			// Convert.ToDateTime: a DateTime stays as it is and a string is parsed. A value that
			// cannot be converted throws here, before any database call is made.
			htImputableParameters.Add("FRDATE", __paramFRDATE == null || __paramFRDATE is System.DBNull ? __paramFRDATE : Convert.ToDateTime(__paramFRDATE));
			htImputableParameters.Add("FRTYPE", __paramFRTYPE);
			htImputableParameters.Add("FRNUM", __paramFRNUM);
			htImputableParameters.Add("FRLOG", __paramFRLOG);
			htImputableParameters.Add("FRCRBY", __paramFRCRBY);
			htImputableParameters.Add("FRCRDTE", __paramFRCRDTE == null || __paramFRCRDTE is System.DBNull ? __paramFRCRDTE : Convert.ToDateTime(__paramFRCRDTE));
			htImputableParameters.Add("FRCRTME", __paramFRCRTME == null || __paramFRCRTME is System.DBNull ? __paramFRCRTME : Convert.ToDateTime(__paramFRCRTME));
			htImputableParameters.Add("FRSTMP", __paramFRSTMP);
			htImputableParameters.Add("FRDSTMP", __paramFRDSTMP == null || __paramFRDSTMP is System.DBNull ? __paramFRDSTMP : Convert.ToDateTime(__paramFRDSTMP));
			htImputableParameters.Add("FRTSTMP", __paramFRTSTMP == null || __paramFRTSTMP is System.DBNull ? __paramFRTSTMP : Convert.ToDateTime(__paramFRTSTMP));
			htImputableParameters.Add("FRRWID", __paramFRRWID);
			// The second table holds the same values under the method's own parameter names with
			// the __param prefix. Unlike the first table, it keeps the date arguments raw, without
			// conversion.
			Hashtable virtualsqlqueryparameters = new Hashtable();
			virtualsqlqueryparameters.Add("__paramFRID", __paramFRID);
			virtualsqlqueryparameters.Add("__paramFRJOB", __paramFRJOB);
			virtualsqlqueryparameters.Add("__paramFRFIN", __paramFRFIN);
			virtualsqlqueryparameters.Add("__paramFRDESC", __paramFRDESC);
			virtualsqlqueryparameters.Add("__paramFRDATE", __paramFRDATE);
			virtualsqlqueryparameters.Add("__paramFRTYPE", __paramFRTYPE);
			virtualsqlqueryparameters.Add("__paramFRNUM", __paramFRNUM);
			virtualsqlqueryparameters.Add("__paramFRLOG", __paramFRLOG);
			virtualsqlqueryparameters.Add("__paramFRCRBY", __paramFRCRBY);
			virtualsqlqueryparameters.Add("__paramFRCRDTE", __paramFRCRDTE);
			virtualsqlqueryparameters.Add("__paramFRCRTME", __paramFRCRTME);
			virtualsqlqueryparameters.Add("__paramFRSTMP", __paramFRSTMP);
			virtualsqlqueryparameters.Add("__paramFRDSTMP", __paramFRDSTMP);
			virtualsqlqueryparameters.Add("__paramFRTSTMP", __paramFRTSTMP);
			virtualsqlqueryparameters.Add("__paramFRRWID", __paramFRRWID);
			// Make the call to execute ExecuteNonQuery (like INSERT, UPDATE, DELETE).
			DataTable resultsTable = new DataTable();
			// The empty string is the filter, since an insert targets no existing row.
			// resultsTable is filled only if the bridge returns something, and recordsaffected is
			// overwritten with the bridge's count, replacing the zero set above.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_FIELD_REPORT", "", virtualsqlqueryparameters, htImputableParameters, QueryType.Insert, resultsTable, out recordsaffected);
			// Check for valid results data.
			if (resultsTable.Columns.Count > 0)
			{
				// A table with at least one column means the bridge returned data for the insert,
				// so the caller gets that table.
				return resultsTable;
			}
			// With no columns the caller receives null rather than an empty table, so callers must
			// check for null before using the result.
			return null;
		}

		/// <summary>
		/// Reads the equipment rows of one field report by matching EQFRID against the given index.
		/// The filter also requires _PUSHDOWN_ to equal 2, exactly as in the attribute query, so
		/// the two must be edited together.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spEquipmentForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]

		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"PJF_FIELDREPORTS_EQUIPMENT"},new string[] {"PJF_FIELDREPORTS_EQUIPMENT"})]

		[StoredProcedureTableName("PJF_FIELDREPORTS_EQUIPMENT")]

		[StoredProcedureColumns(new string[] {"*"})]

		[StoredProcedureOriginalQuery("CREATE PROCEDURE spEquipmentForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_EQUIPMENT WHERE EQFRID=@fieldReportIndex and _PUSHDOWN_=2")]

		/// <summary>
		/// A method to read 
		/// </summary>
		public static DataSet spEquipmentForFieldReport(double __paramfieldReportIndex, IDataBridge dbconnection, out int recordsaffected)
		{
			// Check for valid connection.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Parameters

			// Instantiate return value.
			DataSet dsResult = new DataSet();

			// Create and populate collections for specific stored procedure.
			System.Collections.Specialized.StringCollection scAliaseNames = new System.Collections.Specialized.StringCollection();
			// Holds the value for each placeholder named in the filter string, and the key here
			// must match the name written in the filter exactly.
			Hashtable htVirtualSQLParams = new Hashtable();
			htVirtualSQLParams.Add("__paramfieldReportIndex", __paramfieldReportIndex);
			Hashtable htParam = new Hashtable();
			// The plain parameter and override tables stay empty, because the only value is
			// supplied through the placeholder table.
			Hashtable htOverrideParams = new Hashtable();

			// Set to zero so the out parameter has a value, and replaced by the row count only
			// after a table comes back from the scan.
			recordsaffected = 0;
			// Create the return table variable container.
			DataTable dtReturnTable1 = null;
			// Make the the call to retreive a data table.
			dtReturnTable1 = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EQUIPMENT", " EQFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 ", htVirtualSQLParams, htParam, scAliaseNames, htOverrideParams, Sage.Data.ELNETIA.LockAction.Default, "");
			// The scanned table becomes the single table of a new DataSet, which is why Tables[0]
			// below refers to it.
			dsResult.Tables.Add(dtReturnTable1);
			// Check for valid results data.
			if (dtReturnTable1 != null)
			{
				// Assume the first table is the one we want.
				dsResult.Tables[0].DefaultView.Sort = "";
				// The sort set just above is cleared, so the default view follows the row order of
				// the scan. For a read the count is the number of rows returned; for example,
				// three matching equipment rows give a recordsaffected of 3.
				recordsaffected = dsResult.Tables[0].Rows.Count;
			}
			// Return answer table
			return dsResult;
		}

		/// <summary>
		/// Reads every equipment row with no filter, so the result grows with the whole table.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsEquipment ")]

		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"PJF_FIELDREPORTS_EQUIPMENT"},new string[] {"PJF_FIELDREPORTS_EQUIPMENT"})]

		[StoredProcedureTableName("PJF_FIELDREPORTS_EQUIPMENT")]

		[StoredProcedureColumns(new string[] {"*"})]

		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsEquipment () AS SELECT * FROM PJF_FIELDREPORTS_EQUIPMENT")]

		/// <summary>
		/// A method to read 
		/// </summary>
		public static DataSet spAllFieldReportsEquipment(IDataBridge dbconnection, out int recordsaffected)
		{
			// Check for valid connection.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			// Instantiate return value.
			DataSet dsResult = new DataSet();

			// Create and populate collections for specific stored procedure.
			System.Collections.Specialized.StringCollection scAliaseNames = new System.Collections.Specialized.StringCollection();
			// All three tables are empty because the empty filter string below has no placeholders
			// to fill.
			Hashtable htVirtualSQLParams = new Hashtable();
			Hashtable htParam = new Hashtable();
			Hashtable htOverrideParams = new Hashtable();

			recordsaffected = 0;
			// Create the return table variable container.
			DataTable dtReturnTable1 = null;
			// Make the the call to retreive a data table.
			dtReturnTable1 = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EQUIPMENT", "", htVirtualSQLParams, htParam, scAliaseNames, htOverrideParams, Sage.Data.ELNETIA.LockAction.Default, "");
			// As with the single-report read, the result is wrapped in a new DataSet as its only
			// table.
			dsResult.Tables.Add(dtReturnTable1);
			// Check for valid results data.
			if (dtReturnTable1 != null)
			{
				// Assume the first table is the one we want.
				dsResult.Tables[0].DefaultView.Sort = "";
				// Here recordsaffected equals the total number of equipment rows returned by the
				// unfiltered scan.
				recordsaffected = dsResult.Tables[0].Rows.Count;
			}
			// Return answer table
			return dsResult;
		}

		/// <summary>
		/// Deletes one equipment row only when its EQID and all three stamp columns still hold the
		/// values passed in. A row whose stamp values differ from those passed is not deleted, and
		/// the count stays 0.
		/// </summary>
		[StoredProcedureTableName("PJF_FIELDREPORTS_EQUIPMENT")]

		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsEquipment_DELETE (@Original_EQID System.Double, @Original_EQFRID System.Double, @Original_EQUIP System.String, @Original_EQDESC System.String, @Original_EQAHRS System.Double, @Original_EQIHRS System.Double, @Original_EQREAD System.Double, @Original_EQRDUOM System.String, @Original_EQOR System.String, @Original_EQCUST1 System.String, @Original_EQCUST2 System.DateTime, @Original_EQCUST3 System.Boolean, @Original_EQCUST4 System.Double, @Original_EQSTMP System.String, @Original_EQDSTMP System.DateTime, @Original_EQTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_EQUIPMENT WHERE EQID=@Original_EQID and EQSTMP=@Original_EQSTMP and EQDSTMP=@Original_EQDSTMP and EQTSTMP=@Original_EQTSTMP and _PUSHDOWN_=2")]

		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsEquipment_DELETE [!Double:EQID:Original:@Original_EQID], [!Double:EQFRID:Original:@Original_EQFRID], [!String:EQUIP:Original:@Original_EQUIP], [!String:EQDESC:Original:@Original_EQDESC], [!Double:EQAHRS:Original:@Original_EQAHRS], [!Double:EQIHRS:Original:@Original_EQIHRS], [!Double:EQREAD:Original:@Original_EQREAD], [!String:EQRDUOM:Original:@Original_EQRDUOM], [!String:EQOR:Original:@Original_EQOR], [!String:EQCUST1:Original:@Original_EQCUST1], [!DateTime:EQCUST2:Original:@Original_EQCUST2], [!Boolean:EQCUST3:Original:@Original_EQCUST3], [!Double:EQCUST4:Original:@Original_EQCUST4], [!String:EQSTMP:Original:@Original_EQSTMP], [!DateTime:EQDSTMP:Original:@Original_EQDSTMP], [!DateTime:EQTSTMP:Original:@Original_EQTSTMP]")]

		[StoredProcedureAliasInformation(new string[] {},new string[] {},new [] {"PJF_FIELDREPORTS_EQUIPMENT"},new [] {"PJF_FIELDREPORTS_EQUIPMENT"})]



		public static void spAllFieldReportsEquipment_DELETE(double __paramOriginal_EQID, double __paramOriginal_EQFRID, string __paramOriginal_EQUIP, string __paramOriginal_EQDESC, double __paramOriginal_EQAHRS, double __paramOriginal_EQIHRS, double __paramOriginal_EQREAD, string __paramOriginal_EQRDUOM, string __paramOriginal_EQOR, string __paramOriginal_EQCUST1, object __paramOriginal_EQCUST2, bool __paramOriginal_EQCUST3, double __paramOriginal_EQCUST4, string __paramOriginal_EQSTMP, object __paramOriginal_EQDSTMP, object __paramOriginal_EQTSTMP, IDataBridge dbconnection, out int recordsaffected)
		{
			// Check for valid connection.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// One table keyed by __param names serves as the placeholder table for the filter, and
			// the fourth argument of the call below is passed as null.
			Hashtable imputableParameters = new Hashtable();
			imputableParameters.Add("__paramOriginal_EQID", __paramOriginal_EQID);
			imputableParameters.Add("__paramOriginal_EQFRID", __paramOriginal_EQFRID);
			imputableParameters.Add("__paramOriginal_EQUIP", __paramOriginal_EQUIP);
			imputableParameters.Add("__paramOriginal_EQDESC", __paramOriginal_EQDESC);
			imputableParameters.Add("__paramOriginal_EQAHRS", __paramOriginal_EQAHRS);
			imputableParameters.Add("__paramOriginal_EQIHRS", __paramOriginal_EQIHRS);
			imputableParameters.Add("__paramOriginal_EQREAD", __paramOriginal_EQREAD);
			imputableParameters.Add("__paramOriginal_EQRDUOM", __paramOriginal_EQRDUOM);
			imputableParameters.Add("__paramOriginal_EQOR", __paramOriginal_EQOR);
			imputableParameters.Add("__paramOriginal_EQCUST1", __paramOriginal_EQCUST1);
			// Date arguments are added raw here, without the Convert.ToDateTime step the inserts
			// use, so they reach the bridge in whatever type the caller passed.
			imputableParameters.Add("__paramOriginal_EQCUST2", __paramOriginal_EQCUST2);
			imputableParameters.Add("__paramOriginal_EQCUST3", __paramOriginal_EQCUST3);
			imputableParameters.Add("__paramOriginal_EQCUST4", __paramOriginal_EQCUST4);
			// Only EQID and the three stamp values are named in the filter. The other Original
			// values are still added, but the filter string does not refer to them.
			imputableParameters.Add("__paramOriginal_EQSTMP", __paramOriginal_EQSTMP);
			imputableParameters.Add("__paramOriginal_EQDSTMP", __paramOriginal_EQDSTMP);
			imputableParameters.Add("__paramOriginal_EQTSTMP", __paramOriginal_EQTSTMP);
			// Zero is set first to satisfy the out parameter, and the bridge's count replaces it.
			// The filter in the call below repeats the WHERE clause of the attribute query, with
			// each @Original name replaced by its __param key, so renaming a key breaks the match.
			recordsaffected = 0;
			// Call Execute Non Query
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EQUIPMENT", " EQID = __paramOriginal_EQID   AND   EQSTMP = __paramOriginal_EQSTMP   AND   EQDSTMP = __paramOriginal_EQDSTMP   AND   EQTSTMP = __paramOriginal_EQTSTMP   AND   _PUSHDOWN_ = 2 ", imputableParameters, (Hashtable)null, QueryType.Delete, out recordsaffected);
		}

		/// <summary>
		/// Inserts one equipment row with nineteen columns, including __NOTES__ and __LINKS__,
		/// which the field report insert does not carry. The flow otherwise matches that insert
		/// step for step.
		/// </summary>
		[StoredProcedureTableName("PJF_FIELDREPORTS_EQUIPMENT")]

		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsEquipment_INSERT [!Double:EQID:Default:@EQID], [!Double:EQFRID:Default:@EQFRID], [!String:EQUIP:Default:@EQUIP], [!String:EQDESC:Default:@EQDESC], [!Double:EQAHRS:Default:@EQAHRS], [!Double:EQIHRS:Default:@EQIHRS], [!Double:EQREAD:Default:@EQREAD], [!String:EQRDUOM:Default:@EQRDUOM], [!String:EQOR:Default:@EQOR], [!String:EQCUST1:Default:@EQCUST1], [!DateTime:EQCUST2:Default:@EQCUST2], [!Boolean:EQCUST3:Default:@EQCUST3], [!Double:EQCUST4:Default:@EQCUST4], [!String:EQSTMP:Default:@EQSTMP], [!DateTime:EQDSTMP:Default:@EQDSTMP], [!DateTime:EQTSTMP:Default:@EQTSTMP], [!String:EQRWID:Default:@EQRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]

		[StoredProcedureAliasInformation(new string[] {},new string[] {},new [] {"PJF_FIELDREPORTS_EQUIPMENT"},new [] {"PJF_FIELDREPORTS_EQUIPMENT"})]

		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsEquipment_INSERT (@EQID System.Double, @EQFRID System.Double, @EQUIP System.String, @EQDESC System.String, @EQAHRS System.Double, @EQIHRS System.Double, @EQREAD System.Double, @EQRDUOM System.String, @EQOR System.String, @EQCUST1 System.String, @EQCUST2 System.DateTime, @EQCUST3 System.Boolean, @EQCUST4 System.Double, @EQSTMP System.String, @EQDSTMP System.DateTime, @EQTSTMP System.DateTime, @EQRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_EQUIPMENT (EQID, EQFRID, EQUIP, EQDESC, EQAHRS, EQIHRS, EQREAD, EQRDUOM, EQOR, EQCUST1, EQCUST2, EQCUST3, EQCUST4, EQSTMP, EQDSTMP, EQTSTMP, EQRWID, __NOTES__, __LINKS__) VALUES(@EQID, @EQFRID, @EQUIP, @EQDESC, @EQAHRS, @EQIHRS, @EQREAD, @EQRDUOM, @EQOR, @EQCUST1, @EQCUST2, @EQCUST3, @EQCUST4, @EQSTMP, @EQDSTMP, @EQTSTMP, @EQRWID, @__NOTES__, @__LINKS__)")]

		public static System.Data.DataTable spAllFieldReportsEquipment_INSERT(double __paramEQID, double __paramEQFRID, string __paramEQUIP, string __paramEQDESC, double __paramEQAHRS, double __paramEQIHRS, double __paramEQREAD, string __paramEQRDUOM, string __paramEQOR, string __paramEQCUST1, object __paramEQCUST2, bool __paramEQCUST3, double __paramEQCUST4, string __paramEQSTMP, object __paramEQDSTMP, object __paramEQTSTMP, string __paramEQRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected)
		{
			// Check for valid connection.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Instantiate return value.
			recordsaffected = 0;
			// Create variables for parameters.
			Hashtable htImputableParameters = new Hashtable();
			// Column-keyed values, as in the field report insert. Hashtable.Add throws on a
			// repeated key, so each column may appear only once.
			htImputableParameters.Add("EQID", __paramEQID);
			htImputableParameters.Add("EQFRID", __paramEQFRID);
			htImputableParameters.Add("EQUIP", __paramEQUIP);
			htImputableParameters.Add("EQDESC", __paramEQDESC);
			htImputableParameters.Add("EQAHRS", __paramEQAHRS);
			htImputableParameters.Add("EQIHRS", __paramEQIHRS);
			htImputableParameters.Add("EQREAD", __paramEQREAD);
			htImputableParameters.Add("EQRDUOM", __paramEQRDUOM);
			htImputableParameters.Add("EQOR", __paramEQOR);
			htImputableParameters.Add("EQCUST1", __paramEQCUST1);
			// EQCUST2 is the one custom column typed as a date, so it gets the same null-or-DBNull
			// check as the stamp dates. For example, DBNull.Value is stored as DBNull, while a
			// DateTime argument is stored unchanged.
			htImputableParameters.Add("EQCUST2", __paramEQCUST2 == null || __paramEQCUST2 is System.DBNull ? __paramEQCUST2 : Convert.ToDateTime(__paramEQCUST2));
			htImputableParameters.Add("EQCUST3", __paramEQCUST3);
			htImputableParameters.Add("EQCUST4", __paramEQCUST4);
			htImputableParameters.Add("EQSTMP", __paramEQSTMP);
			htImputableParameters.Add("EQDSTMP", __paramEQDSTMP == null || __paramEQDSTMP is System.DBNull ? __paramEQDSTMP : Convert.ToDateTime(__paramEQDSTMP));
			htImputableParameters.Add("EQTSTMP", __paramEQTSTMP == null || __paramEQTSTMP is System.DBNull ? __paramEQTSTMP : Convert.ToDateTime(__paramEQTSTMP));
			htImputableParameters.Add("EQRWID", __paramEQRWID);
			// The notes and links values are stored as the strings given, with no conversion, and
			// null passes through as null.
			htImputableParameters.Add("__NOTES__", __param__NOTES__);
			htImputableParameters.Add("__LINKS__", __param__LINKS__);
			// The same values are added again under __param names, with the dates left
			// unconverted.
			Hashtable virtualsqlqueryparameters = new Hashtable();
			virtualsqlqueryparameters.Add("__paramEQID", __paramEQID);
			virtualsqlqueryparameters.Add("__paramEQFRID", __paramEQFRID);
			virtualsqlqueryparameters.Add("__paramEQUIP", __paramEQUIP);
			virtualsqlqueryparameters.Add("__paramEQDESC", __paramEQDESC);
			virtualsqlqueryparameters.Add("__paramEQAHRS", __paramEQAHRS);
			virtualsqlqueryparameters.Add("__paramEQIHRS", __paramEQIHRS);
			virtualsqlqueryparameters.Add("__paramEQREAD", __paramEQREAD);
			virtualsqlqueryparameters.Add("__paramEQRDUOM", __paramEQRDUOM);
			virtualsqlqueryparameters.Add("__paramEQOR", __paramEQOR);
			virtualsqlqueryparameters.Add("__paramEQCUST1", __paramEQCUST1);
			virtualsqlqueryparameters.Add("__paramEQCUST2", __paramEQCUST2);
			virtualsqlqueryparameters.Add("__paramEQCUST3", __paramEQCUST3);
			virtualsqlqueryparameters.Add("__paramEQCUST4", __paramEQCUST4);
			virtualsqlqueryparameters.Add("__paramEQSTMP", __paramEQSTMP);
			virtualsqlqueryparameters.Add("__paramEQDSTMP", __paramEQDSTMP);
			virtualsqlqueryparameters.Add("__paramEQTSTMP", __paramEQTSTMP);
			virtualsqlqueryparameters.Add("__paramEQRWID", __paramEQRWID);
			virtualsqlqueryparameters.Add("__param__NOTES__", __param__NOTES__);
			virtualsqlqueryparameters.Add("__param__LINKS__", __param__LINKS__);
			// Make the call to execute ExecuteNonQuery (like INSERT, UPDATE, DELETE).
			DataTable resultsTable = new DataTable();
			// The argument order matches the field report insert, with the placeholder table third
			// and the column table fourth. Swapping them changes which key form the bridge sees in
			// each position.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EQUIPMENT", "", virtualsqlqueryparameters, htImputableParameters, QueryType.Insert, resultsTable, out recordsaffected);
			// Check for valid results data.
			if (resultsTable.Columns.Count > 0)
			{
				return resultsTable;
			}
			// Null is returned when the bridge added no columns, the same contract as the field
			// report insert.
			return null;
		}

		/// <summary>
		/// Reads the event rows of one field report by matching EVFRID. The body mirrors the
		/// equipment read apart from the table and column names, including the _PUSHDOWN_ term
		/// copied from the attribute query.
		/// </summary>
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"PJF_FIELDREPORTS_EVENT"},new string[] {"PJF_FIELDREPORTS_EVENT"})]

		[StoredProcedureTableName("PJF_FIELDREPORTS_EVENT")]

		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spEventsForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]

		[StoredProcedureColumns(new string[] {"*"})]

		[StoredProcedureOriginalQuery("CREATE PROCEDURE spEventsForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_EVENT WHERE EVFRID=@fieldReportIndex and _PUSHDOWN_=2")]

		/// <summary>
		/// A method to read 
		/// </summary>
		public static DataSet spEventsForFieldReport(double __paramfieldReportIndex, IDataBridge dbconnection, out int recordsaffected)
		{
			// Check for valid connection.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Parameters

			// Instantiate return value.
			DataSet dsResult = new DataSet();

			// Create and populate collections for specific stored procedure.
			System.Collections.Specialized.StringCollection scAliaseNames = new System.Collections.Specialized.StringCollection();
			Hashtable htVirtualSQLParams = new Hashtable();
			// The only placeholder, __paramfieldReportIndex, is the name used in the filter string
			// of the scan below, so the two must stay identical.
			htVirtualSQLParams.Add("__paramfieldReportIndex", __paramfieldReportIndex);
			Hashtable htParam = new Hashtable();
			Hashtable htOverrideParams = new Hashtable();

			recordsaffected = 0;
			// Create the return table variable container.
			DataTable dtReturnTable1 = null;
			// Make the the call to retreive a data table.
			dtReturnTable1 = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EVENT", " EVFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 ", htVirtualSQLParams, htParam, scAliaseNames, htOverrideParams, Sage.Data.ELNETIA.LockAction.Default, "");
			// The returned table is wrapped as the sole table of a new DataSet.
			dsResult.Tables.Add(dtReturnTable1);
			// Check for valid results data.
			if (dtReturnTable1 != null)
			{
				// Assume the first table is the one we want.
				dsResult.Tables[0].DefaultView.Sort = "";
				// The row count of the scan; for example, two events recorded for the report give
				// 2.
				recordsaffected = dsResult.Tables[0].Rows.Count;
			}
			// Return answer table
			return dsResult;
		}

		/// <summary>
		/// Reads every event row, with no filter and no placeholders.
		/// </summary>
		[StoredProcedureTableName("PJF_FIELDREPORTS_EVENT")]

		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsEvents ")]

		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"PJF_FIELDREPORTS_EVENT"},new string[] {"PJF_FIELDREPORTS_EVENT"})]

		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsEvents () AS SELECT * FROM PJF_FIELDREPORTS_EVENT")]

		[StoredProcedureColumns(new string[] {"*"})]

		/// <summary>
		/// A method to read 
		/// </summary>
		public static DataSet spAllFieldReportsEvents(IDataBridge dbconnection, out int recordsaffected)
		{
			// Check for valid connection.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			// Instantiate return value.
			DataSet dsResult = new DataSet();

			// Create and populate collections for specific stored procedure.
			System.Collections.Specialized.StringCollection scAliaseNames = new System.Collections.Specialized.StringCollection();
			// These tables stay empty, since the scan's empty filter names nothing to fill.
			Hashtable htVirtualSQLParams = new Hashtable();
			Hashtable htParam = new Hashtable();
			Hashtable htOverrideParams = new Hashtable();

			recordsaffected = 0;
			// Create the return table variable container.
			DataTable dtReturnTable1 = null;
			// Make the the call to retreive a data table.
			dtReturnTable1 = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EVENT", "", htVirtualSQLParams, htParam, scAliaseNames, htOverrideParams, Sage.Data.ELNETIA.LockAction.Default, "");
			// The returned table becomes Tables[0] of the result.
			dsResult.Tables.Add(dtReturnTable1);
			// Check for valid results data.
			if (dtReturnTable1 != null)
			{
				// Assume the first table is the one we want.
				dsResult.Tables[0].DefaultView.Sort = "";
				// The count equals all event rows returned, and the sort cleared just above keeps
				// the view in scan order.
				recordsaffected = dsResult.Tables[0].Rows.Count;
			}
			// Return answer table
			return dsResult;
		}
	}
}
