/*
 * Wraps four table operations as static methods that each take a data bridge and report a row
 * count through an out parameter: an insert into PJD_DOCUMENT_DRAWING, two scans of
 * PJD_DOCUMENT_CHANGE_REQUEST (one filtered by job, one unfiltered) and a delete from that table.
 * Each method first rejects a null bridge by throwing StoredProcedureException. It then packs its
 * arguments into Hashtables keyed by name and hands them to ExecuteNonQuery or ExecuteScan,
 * together with a table name and a filter string. The attributes on each method keep the
 * equivalent SQL text, the target table and the call signature beside the code. The class holds no
 * state between calls, so the methods can be called in any order, and none of them closes or
 * disposes the bridge it is given.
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
		#region spAllDrawings_INSERT
		/// <summary>
		/// Inserts one row built from all the given column values and returns whatever result table
		/// the bridge fills, or null when the bridge adds no columns. Date-typed arguments are
		/// taken as object so that null or DBNull can be passed for an empty date. Every other
		/// argument is a value type or string and is passed through unchanged.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllDrawings_INSERT (@DRID System.Double, @DRJOB System.Double, @DRDISC System.String, @DRNUM System.String, @DRSORTN System.String, @DRREV System.String, @DRSORTR System.String, @DRSKTCH System.String, @DRSORTS System.String, @DRDATE System.DateTime, @DRTITLE System.String, @DRCUR System.Boolean, @DRCMNTS System.String, @DRCOST System.Boolean, @DRAMT System.String, @DRSCHED System.Boolean, @DRTIME System.String, @DRSRC System.String, @DRSRCN System.String, @DRSRCDT System.DateTime, @DRRECDT System.DateTime, @DRPCT System.UInt16, @DRSTAT System.String, @DRSTDT System.DateTime, @DRAPRVD System.Boolean, @DRAPDT System.DateTime, @DRSIZE System.String, @DRSCALE System.String, @DRAREA System.String, @DRMISC1 System.String, @DRMISC2 System.String, @DROSTMP System.String, @DRDSTMP System.DateTime, @DRTSTMP System.DateTime, @DRRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJD_DOCUMENT_DRAWING (DRID, DRJOB, DRDISC, DRNUM, DRSORTN, DRREV, DRSORTR, DRSKTCH, DRSORTS, DRDATE, DRTITLE, DRCUR, DRCMNTS, DRCOST, DRAMT, DRSCHED, DRTIME, DRSRC, DRSRCN, DRSRCDT, DRRECDT, DRPCT, DRSTAT, DRSTDT, DRAPRVD, DRAPDT, DRSIZE, DRSCALE, DRAREA, DRMISC1, DRMISC2, DROSTMP, DRDSTMP, DRTSTMP, DRRWID, __NOTES__, __LINKS__) VALUES(@DRID, @DRJOB, @DRDISC, @DRNUM, @DRSORTN, @DRREV, @DRSORTR, @DRSKTCH, @DRSORTS, @DRDATE, @DRTITLE, @DRCUR, @DRCMNTS, @DRCOST, @DRAMT, @DRSCHED, @DRTIME, @DRSRC, @DRSRCN, @DRSRCDT, @DRRECDT, @DRPCT, @DRSTAT, @DRSTDT, @DRAPRVD, @DRAPDT, @DRSIZE, @DRSCALE, @DRAREA, @DRMISC1, @DRMISC2, @DROSTMP, @DRDSTMP, @DRTSTMP, @DRRWID, @__NOTES__, @__LINKS__)")]
		[StoredProcedureTableName("PJD_DOCUMENT_DRAWING")]
		[StoredProcedureAliasInformation(new string[] {},new string[] {},new string[] {"PJD_DOCUMENT_DRAWING"},new string[] {"PJD_DOCUMENT_DRAWING"})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllDrawings_INSERT [!Double:DRID:Default:@DRID], [!Double:DRJOB:Default:@DRJOB], [!String:DRDISC:Default:@DRDISC], [!String:DRNUM:Default:@DRNUM], [!String:DRSORTN:Default:@DRSORTN], [!String:DRREV:Default:@DRREV], [!String:DRSORTR:Default:@DRSORTR], [!String:DRSKTCH:Default:@DRSKTCH], [!String:DRSORTS:Default:@DRSORTS], [!DateTime:DRDATE:Default:@DRDATE], [!String:DRTITLE:Default:@DRTITLE], [!Boolean:DRCUR:Default:@DRCUR], [!String:DRCMNTS:Default:@DRCMNTS], [!Boolean:DRCOST:Default:@DRCOST], [!String:DRAMT:Default:@DRAMT], [!Boolean:DRSCHED:Default:@DRSCHED], [!String:DRTIME:Default:@DRTIME], [!String:DRSRC:Default:@DRSRC], [!String:DRSRCN:Default:@DRSRCN], [!DateTime:DRSRCDT:Default:@DRSRCDT], [!DateTime:DRRECDT:Default:@DRRECDT], [!UInt16:DRPCT:Default:@DRPCT], [!String:DRSTAT:Default:@DRSTAT], [!DateTime:DRSTDT:Default:@DRSTDT], [!Boolean:DRAPRVD:Default:@DRAPRVD], [!DateTime:DRAPDT:Default:@DRAPDT], [!String:DRSIZE:Default:@DRSIZE], [!String:DRSCALE:Default:@DRSCALE], [!String:DRAREA:Default:@DRAREA], [!String:DRMISC1:Default:@DRMISC1], [!String:DRMISC2:Default:@DRMISC2], [!String:DROSTMP:Default:@DROSTMP], [!DateTime:DRDSTMP:Default:@DRDSTMP], [!DateTime:DRTSTMP:Default:@DRTSTMP], [!String:DRRWID:Default:@DRRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		public static System.Data.DataTable spAllDrawings_INSERT(double __paramDRID, double __paramDRJOB, string __paramDRDISC, string __paramDRNUM, string __paramDRSORTN, string __paramDRREV, string __paramDRSORTR, string __paramDRSKTCH, string __paramDRSORTS, System.Object __paramDRDATE, string __paramDRTITLE, bool __paramDRCUR, string __paramDRCMNTS, bool __paramDRCOST, string __paramDRAMT, bool __paramDRSCHED, string __paramDRTIME, string __paramDRSRC, string __paramDRSRCN, System.Object __paramDRSRCDT, System.Object __paramDRRECDT, ushort __paramDRPCT, string __paramDRSTAT, System.Object __paramDRSTDT, bool __paramDRAPRVD, System.Object __paramDRAPDT, string __paramDRSIZE, string __paramDRSCALE, string __paramDRAREA, string __paramDRMISC1, string __paramDRMISC2, string __paramDROSTMP, System.Object __paramDRDSTMP, System.Object __paramDRTSTMP, string __paramDRRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected)
		{
			// Checked before any parameter work, so a missing bridge fails at once and nothing is
			// sent. recordsaffected is not assigned on this path because the method leaves by
			// exception.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}




			// The bridge call below assigns this again through its own out parameter, so the 0
			// only holds until that call returns.
			recordsaffected = 0;

			// Keys here are the bare column names from the INSERT column list, unlike the
			// __param-prefixed keys used by the other methods. Hashtable.Add throws on a repeated
			// key, so each column may appear only once.
			Hashtable parameterTable = new Hashtable();
			parameterTable.Add("DRID", __paramDRID);
			parameterTable.Add("DRJOB", __paramDRJOB);
			parameterTable.Add("DRDISC", __paramDRDISC);
			parameterTable.Add("DRNUM", __paramDRNUM);
			parameterTable.Add("DRSORTN", __paramDRSORTN);
			parameterTable.Add("DRREV", __paramDRREV);
			parameterTable.Add("DRSORTR", __paramDRSORTR);
			parameterTable.Add("DRSKTCH", __paramDRSKTCH);
			parameterTable.Add("DRSORTS", __paramDRSORTS);
			// Dates arrive as object. Null and DBNull pass through unchanged to mean no date, and
			// anything else goes through Convert.ToDateTime. A DateTime is kept as it is, and a
			// string in a format the current culture accepts is parsed into a DateTime. An
			// unparsable string throws FormatException here, before the bridge is ever called.
			parameterTable.Add("DRDATE", ((__paramDRDATE == null) || (__paramDRDATE is DBNull)) ? __paramDRDATE :  Convert.ToDateTime(__paramDRDATE));
			parameterTable.Add("DRTITLE", __paramDRTITLE);
			parameterTable.Add("DRCUR", __paramDRCUR);
			parameterTable.Add("DRCMNTS", __paramDRCMNTS);
			parameterTable.Add("DRCOST", __paramDRCOST);
			parameterTable.Add("DRAMT", __paramDRAMT);
			parameterTable.Add("DRSCHED", __paramDRSCHED);
			parameterTable.Add("DRTIME", __paramDRTIME);
			parameterTable.Add("DRSRC", __paramDRSRC);
			parameterTable.Add("DRSRCN", __paramDRSRCN);
			// Uses the same null/DBNull pass-through and conversion as DRDATE. The pattern repeats
			// for DRRECDT, DRSTDT, DRAPDT, DRDSTMP and DRTSTMP, and a new date column should
			// follow it.
			parameterTable.Add("DRSRCDT", ((__paramDRSRCDT == null) || (__paramDRSRCDT is DBNull)) ? __paramDRSRCDT :  Convert.ToDateTime(__paramDRSRCDT));
			parameterTable.Add("DRRECDT", ((__paramDRRECDT == null) || (__paramDRRECDT is DBNull)) ? __paramDRRECDT :  Convert.ToDateTime(__paramDRRECDT));
			// DRPCT is a ushort, so the type itself limits the value to 0 through 65535 and no
			// negative value can reach this table.
			parameterTable.Add("DRPCT", __paramDRPCT);
			parameterTable.Add("DRSTAT", __paramDRSTAT);
			parameterTable.Add("DRSTDT", ((__paramDRSTDT == null) || (__paramDRSTDT is DBNull)) ? __paramDRSTDT :  Convert.ToDateTime(__paramDRSTDT));
			parameterTable.Add("DRAPRVD", __paramDRAPRVD);
			parameterTable.Add("DRAPDT", ((__paramDRAPDT == null) || (__paramDRAPDT is DBNull)) ? __paramDRAPDT :  Convert.ToDateTime(__paramDRAPDT));
			parameterTable.Add("DRSIZE", __paramDRSIZE);
			parameterTable.Add("DRSCALE", __paramDRSCALE);
			parameterTable.Add("DRAREA", __paramDRAREA);
			parameterTable.Add("DRMISC1", __paramDRMISC1);
			parameterTable.Add("DRMISC2", __paramDRMISC2);
			parameterTable.Add("DROSTMP", __paramDROSTMP);
			parameterTable.Add("DRDSTMP", ((__paramDRDSTMP == null) || (__paramDRDSTMP is DBNull)) ? __paramDRDSTMP :  Convert.ToDateTime(__paramDRDSTMP));
			parameterTable.Add("DRTSTMP", ((__paramDRTSTMP == null) || (__paramDRTSTMP is DBNull)) ? __paramDRTSTMP :  Convert.ToDateTime(__paramDRTSTMP));
			parameterTable.Add("DRRWID", __paramDRRWID);
			parameterTable.Add("__NOTES__", __param__NOTES__);
			parameterTable.Add("__LINKS__", __param__LINKS__);

			// A second table, keyed by the C# parameter names, holds the same values. Here the
			// date arguments are left as passed, not run through Convert.ToDateTime. A date given
			// as a string therefore sits here as that string, while parameterTable holds the
			// parsed DateTime.
			Hashtable outParameterTable = new Hashtable();
			outParameterTable.Add("__paramDRID", __paramDRID);
			outParameterTable.Add("__paramDRJOB", __paramDRJOB);
			outParameterTable.Add("__paramDRDISC", __paramDRDISC);
			outParameterTable.Add("__paramDRNUM", __paramDRNUM);
			outParameterTable.Add("__paramDRSORTN", __paramDRSORTN);
			outParameterTable.Add("__paramDRREV", __paramDRREV);
			outParameterTable.Add("__paramDRSORTR", __paramDRSORTR);
			outParameterTable.Add("__paramDRSKTCH", __paramDRSKTCH);
			outParameterTable.Add("__paramDRSORTS", __paramDRSORTS);
			outParameterTable.Add("__paramDRDATE", __paramDRDATE);
			outParameterTable.Add("__paramDRTITLE", __paramDRTITLE);
			outParameterTable.Add("__paramDRCUR", __paramDRCUR);
			outParameterTable.Add("__paramDRCMNTS", __paramDRCMNTS);
			outParameterTable.Add("__paramDRCOST", __paramDRCOST);
			outParameterTable.Add("__paramDRAMT", __paramDRAMT);
			outParameterTable.Add("__paramDRSCHED", __paramDRSCHED);
			outParameterTable.Add("__paramDRTIME", __paramDRTIME);
			outParameterTable.Add("__paramDRSRC", __paramDRSRC);
			outParameterTable.Add("__paramDRSRCN", __paramDRSRCN);
			outParameterTable.Add("__paramDRSRCDT", __paramDRSRCDT);
			outParameterTable.Add("__paramDRRECDT", __paramDRRECDT);
			outParameterTable.Add("__paramDRPCT", __paramDRPCT);
			outParameterTable.Add("__paramDRSTAT", __paramDRSTAT);
			outParameterTable.Add("__paramDRSTDT", __paramDRSTDT);
			outParameterTable.Add("__paramDRAPRVD", __paramDRAPRVD);
			outParameterTable.Add("__paramDRAPDT", __paramDRAPDT);
			outParameterTable.Add("__paramDRSIZE", __paramDRSIZE);
			outParameterTable.Add("__paramDRSCALE", __paramDRSCALE);
			outParameterTable.Add("__paramDRAREA", __paramDRAREA);
			outParameterTable.Add("__paramDRMISC1", __paramDRMISC1);
			outParameterTable.Add("__paramDRMISC2", __paramDRMISC2);
			outParameterTable.Add("__paramDROSTMP", __paramDROSTMP);
			outParameterTable.Add("__paramDRDSTMP", __paramDRDSTMP);
			outParameterTable.Add("__paramDRTSTMP", __paramDRTSTMP);
			outParameterTable.Add("__paramDRRWID", __paramDRRWID);
			outParameterTable.Add("__param__NOTES__", __param__NOTES__);
			outParameterTable.Add("__param__LINKS__", __param__LINKS__);




			// A fresh, empty table is handed to the bridge to receive any result, so nothing from
			// an earlier call can leak into this one.
			DataTable resultTable = new DataTable();
			// The filter argument is empty because an insert targets no existing rows.
			// QueryType.SqlInsert selects the operation, and the bridge sets recordsaffected.
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_DRAWING", "", outParameterTable, parameterTable, QueryType.SqlInsert, resultTable, out recordsaffected);

			// Columns rather than rows are tested, so a result that has a schema but zero rows is
			// still returned. A table the bridge left untouched yields null instead.
			if (resultTable.Columns.Count > 0)
			{
					return resultTable;
			}
			// Callers must handle this null, which signals that the insert produced no result
			// columns.
			return null;

		}
		#endregion







		#region spChangeRequestsForJob
		/// <summary>
		/// Returns every column of the change-request rows whose CEJOBID equals jobID and whose
		/// _PUSHDOWN_ equals 2. The rows come back as the first table of a new DataSet, and
		/// recordsaffected is set to the row count.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spChangeRequestsForJob (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_CHANGE_REQUEST WHERE CEJOBID=@jobID and _PUSHDOWN_=2")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spChangeRequestsForJob [!Double:jobID:Default:@jobID]")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureTableName("PJD_DOCUMENT_CHANGE_REQUEST")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"PJD_DOCUMENT_CHANGE_REQUEST"},new string[] {"PJD_DOCUMENT_CHANGE_REQUEST"})]
		public static DataSet spChangeRequestsForJob(double __paramjobID, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			// Each call builds its own DataSet, so no table is shared with other calls and the
			// caller owns the result.
			DataSet returnTables = new DataSet();

			// The alias collection, the out-parameter table and the sort table all stay empty. The
			// scan therefore asks for no column aliasing, returns no out values and sets no
			// ordering.
			StringCollection resultAlias = new StringCollection();
			Hashtable parametersTable = new Hashtable();
			// The key matches the name __paramjobID that appears in the filter text below. Keep
			// the two identical when changing either.
			parametersTable.Add("__paramjobID", __paramjobID);
			Hashtable outparametersTable = new Hashtable();
			Hashtable sortTable = new Hashtable();
			recordsaffected = 0;

			DataTable dbDataTable = null;


			// The filter keeps rows where CEJOBID equals the passed job ID and _PUSHDOWN_ equals
			// 2. For jobID 42, only rows with CEJOBID 42 and _PUSHDOWN_ 2 come back.
			// LockAction.NONE asks for no lock on the scanned rows.
			dbDataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_REQUEST", " CEJOBID = __paramjobID   AND   _PUSHDOWN_ = 2 ", parametersTable, outparametersTable, resultAlias, sortTable, LockAction.NONE, "");

			// The scanned table is added before the null check below, so it becomes Tables[0] of
			// the returned set.
			returnTables.Tables.Add(dbDataTable);

			// The view and the count are touched only for a non-null scan result. When this block
			// is skipped, recordsaffected keeps the 0 set earlier.
			if (dbDataTable != null)
			{
				// An empty Sort string leaves the default view with no sort expression, so it
				// lists rows in the table's own order.
				returnTables.Tables[0].DefaultView.Sort = "";
				// The count is the number of rows returned. A scan yielding 5 matching rows
				// reports 5, and an empty table reports 0.
				recordsaffected = returnTables.Tables[0].Rows.Count;
			}

			return returnTables;
		}
		#endregion





		#region spAllChangeRequests
		/// <summary>
		/// Performs the same scan as spChangeRequestsForJob but with an empty filter and no
		/// parameters, so every row of PJD_DOCUMENT_CHANGE_REQUEST is returned whatever its CEJOBID
		/// or _PUSHDOWN_.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllChangeRequests () AS SELECT * FROM PJD_DOCUMENT_CHANGE_REQUEST")]
		[StoredProcedureAliasInformation(new string[] {"*"},new string[] {"*"},new string[] {"PJD_DOCUMENT_CHANGE_REQUEST"},new string[] {"PJD_DOCUMENT_CHANGE_REQUEST"})]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureTableName("PJD_DOCUMENT_CHANGE_REQUEST")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeRequests ")]
		public static DataSet spAllChangeRequests(IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}


			DataSet returnTables = new DataSet();

			StringCollection resultAlias = new StringCollection();
			Hashtable parametersTable = new Hashtable();
			Hashtable outparametersTable = new Hashtable();
			Hashtable sortTable = new Hashtable();
			recordsaffected = 0;

			DataTable dbDataTable = null;


			// With an empty filter and an empty parameter table there is nothing to bind. The
			// whole table comes back as one DataTable held in memory.
			dbDataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_REQUEST", "", parametersTable, outparametersTable, resultAlias, sortTable, LockAction.NONE, "");

			// As in the filtered scan, the result becomes Tables[0] of a DataSet created for this
			// call alone.
			returnTables.Tables.Add(dbDataTable);

			if (dbDataTable != null)
			{
				returnTables.Tables[0].DefaultView.Sort = "";
				// Here recordsaffected is the total row count of the table as scanned, not a count
				// of changed rows.
				recordsaffected = returnTables.Tables[0].Rows.Count;
			}

			return returnTables;
		}
		#endregion




		#region spAllChangeRequests_DELETE
		/// <summary>
		/// Deletes the change-request row whose CEID and three stamp columns (CEOPSTP, CEDTSTP,
		/// CETMSTP) equal the given values, and only if its _PUSHDOWN_ is 2. All the original
		/// column values are accepted and passed on, but the filter names only those four. The
		/// other values can differ from the stored row without changing which row is matched.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllChangeRequests_DELETE (@Original_CEID System.Double, @Original_CETYPE System.Int16, @Original_CEJOBID System.Double, @Original_CECNT System.String, @Original_CECNI System.String, @Original_CEJOB System.String, @Original_CEEXTRA System.String, @Original_CECOID System.Double, @Original_CENUM System.String, @Original_CESORTN System.String, @Original_CESEQ System.Double, @Original_CEDESC System.String, @Original_CEDATE System.DateTime, @Original_CESRC System.String, @Original_CESRCNM System.String, @Original_CERFIID System.Double, @Original_CESCDIM System.String, @Original_CESCOPE System.String, @Original_CESVDT System.DateTime, @Original_CESTAT System.Int16, @Original_CEPSTAT System.Int16, @Original_CETST System.Int16, @Original_CEPTST System.Int16, @Original_CEPRMET System.Int16, @Original_CETOTES System.Double, @Original_CETOTPR System.Double, @Original_CENIPR System.Double, @Original_CEP1PR System.Double, @Original_CEP2PR System.Double, @Original_CEP3PR System.Double, @Original_CEAPPR System.Double, @Original_CEDUEDT System.DateTime, @Original_CEURGEN System.String, @Original_CESTDT System.DateTime, @Original_CERFC System.String, @Original_CEAPDT System.DateTime, @Original_CECMPDT System.DateTime, @Original_CEINTRN System.Boolean, @Original_CESS System.String, @Original_CEREF System.String, @Original_CEESTST System.Int16, @Original_CEESTDT System.DateTime, @Original_CEPESDT System.DateTime, @Original_CEMBOX System.Boolean, @Original_CEMDT System.DateTime, @Original_CEMTXT System.String, @Original_CEMLST System.String, @Original_CEMAMT System.Double, @Original_CECC System.String, @Original_CEEPATH System.String, @Original_CEOPSTP System.String, @Original_CEDTSTP System.DateTime, @Original_CETMSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_CHANGE_REQUEST WHERE CEID=@Original_CEID and CEOPSTP=@Original_CEOPSTP and CEDTSTP=@Original_CEDTSTP and CETMSTP=@Original_CETMSTP and _PUSHDOWN_=2")]
		[StoredProcedureAliasInformation(new string[] {},new string[] {},new string[] {"PJD_DOCUMENT_CHANGE_REQUEST"},new string[] {"PJD_DOCUMENT_CHANGE_REQUEST"})]
		[StoredProcedureTableName("PJD_DOCUMENT_CHANGE_REQUEST")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeRequests_DELETE [!Double:CEID:Original:@Original_CEID], [!Int16:CETYPE:Original:@Original_CETYPE], [!Double:CEJOBID:Original:@Original_CEJOBID], [!String:CECNT:Original:@Original_CECNT], [!String:CECNI:Original:@Original_CECNI], [!String:CEJOB:Original:@Original_CEJOB], [!String:CEEXTRA:Original:@Original_CEEXTRA], [!Double:CECOID:Original:@Original_CECOID], [!String:CENUM:Original:@Original_CENUM], [!String:CESORTN:Original:@Original_CESORTN], [!Double:CESEQ:Original:@Original_CESEQ], [!String:CEDESC:Original:@Original_CEDESC], [!DateTime:CEDATE:Original:@Original_CEDATE], [!String:CESRC:Original:@Original_CESRC], [!String:CESRCNM:Original:@Original_CESRCNM], [!Double:CERFIID:Original:@Original_CERFIID], [!String:CESCDIM:Original:@Original_CESCDIM], [!String:CESCOPE:Original:@Original_CESCOPE], [!DateTime:CESVDT:Original:@Original_CESVDT], [!Int16:CESTAT:Original:@Original_CESTAT], [!Int16:CEPSTAT:Original:@Original_CEPSTAT], [!Int16:CETST:Original:@Original_CETST], [!Int16:CEPTST:Original:@Original_CEPTST], [!Int16:CEPRMET:Original:@Original_CEPRMET], [!Double:CETOTES:Original:@Original_CETOTES], [!Double:CETOTPR:Original:@Original_CETOTPR], [!Double:CENIPR:Original:@Original_CENIPR], [!Double:CEP1PR:Original:@Original_CEP1PR], [!Double:CEP2PR:Original:@Original_CEP2PR], [!Double:CEP3PR:Original:@Original_CEP3PR], [!Double:CEAPPR:Original:@Original_CEAPPR], [!DateTime:CEDUEDT:Original:@Original_CEDUEDT], [!String:CEURGEN:Original:@Original_CEURGEN], [!DateTime:CESTDT:Original:@Original_CESTDT], [!String:CERFC:Original:@Original_CERFC], [!DateTime:CEAPDT:Original:@Original_CEAPDT], [!DateTime:CECMPDT:Original:@Original_CECMPDT], [!Boolean:CEINTRN:Original:@Original_CEINTRN], [!String:CESS:Original:@Original_CESS], [!String:CEREF:Original:@Original_CEREF], [!Int16:CEESTST:Original:@Original_CEESTST], [!DateTime:CEESTDT:Original:@Original_CEESTDT], [!DateTime:CEPESDT:Original:@Original_CEPESDT], [!Boolean:CEMBOX:Original:@Original_CEMBOX], [!DateTime:CEMDT:Original:@Original_CEMDT], [!String:CEMTXT:Original:@Original_CEMTXT], [!String:CEMLST:Original:@Original_CEMLST], [!Double:CEMAMT:Original:@Original_CEMAMT], [!String:CECC:Original:@Original_CECC], [!String:CEEPATH:Original:@Original_CEEPATH], [!String:CEOPSTP:Original:@Original_CEOPSTP], [!DateTime:CEDTSTP:Original:@Original_CEDTSTP], [!DateTime:CETMSTP:Original:@Original_CETMSTP]")]
		public static void spAllChangeRequests_DELETE(double __paramOriginal_CEID, short __paramOriginal_CETYPE, double __paramOriginal_CEJOBID, string __paramOriginal_CECNT, string __paramOriginal_CECNI, string __paramOriginal_CEJOB, string __paramOriginal_CEEXTRA, double __paramOriginal_CECOID, string __paramOriginal_CENUM, string __paramOriginal_CESORTN, double __paramOriginal_CESEQ, string __paramOriginal_CEDESC, System.Object __paramOriginal_CEDATE, string __paramOriginal_CESRC, string __paramOriginal_CESRCNM, double __paramOriginal_CERFIID, string __paramOriginal_CESCDIM, string __paramOriginal_CESCOPE, System.Object __paramOriginal_CESVDT, short __paramOriginal_CESTAT, short __paramOriginal_CEPSTAT, short __paramOriginal_CETST, short __paramOriginal_CEPTST, short __paramOriginal_CEPRMET, double __paramOriginal_CETOTES, double __paramOriginal_CETOTPR, double __paramOriginal_CENIPR, double __paramOriginal_CEP1PR, double __paramOriginal_CEP2PR, double __paramOriginal_CEP3PR, double __paramOriginal_CEAPPR, System.Object __paramOriginal_CEDUEDT, string __paramOriginal_CEURGEN, System.Object __paramOriginal_CESTDT, string __paramOriginal_CERFC, System.Object __paramOriginal_CEAPDT, System.Object __paramOriginal_CECMPDT, bool __paramOriginal_CEINTRN, string __paramOriginal_CESS, string __paramOriginal_CEREF, short __paramOriginal_CEESTST, System.Object __paramOriginal_CEESTDT, System.Object __paramOriginal_CEPESDT, bool __paramOriginal_CEMBOX, System.Object __paramOriginal_CEMDT, string __paramOriginal_CEMTXT, string __paramOriginal_CEMLST, double __paramOriginal_CEMAMT, string __paramOriginal_CECC, string __paramOriginal_CEEPATH, string __paramOriginal_CEOPSTP, System.Object __paramOriginal_CEDTSTP, System.Object __paramOriginal_CETMSTP, IDataBridge dbconnection, out int recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			// Keys use the __paramOriginal_ prefix, the same names the delete filter below refers
			// to. Unlike the insert, date values are stored as passed with no Convert.ToDateTime
			// step, so the bridge receives whatever object the caller gave, including null or
			// DBNull.
			Hashtable parameterTable = new Hashtable();
			parameterTable.Add("__paramOriginal_CEID", __paramOriginal_CEID);
			parameterTable.Add("__paramOriginal_CETYPE", __paramOriginal_CETYPE);
			parameterTable.Add("__paramOriginal_CEJOBID", __paramOriginal_CEJOBID);
			parameterTable.Add("__paramOriginal_CECNT", __paramOriginal_CECNT);
			parameterTable.Add("__paramOriginal_CECNI", __paramOriginal_CECNI);
			parameterTable.Add("__paramOriginal_CEJOB", __paramOriginal_CEJOB);
			parameterTable.Add("__paramOriginal_CEEXTRA", __paramOriginal_CEEXTRA);
			parameterTable.Add("__paramOriginal_CECOID", __paramOriginal_CECOID);
			parameterTable.Add("__paramOriginal_CENUM", __paramOriginal_CENUM);
			parameterTable.Add("__paramOriginal_CESORTN", __paramOriginal_CESORTN);
			parameterTable.Add("__paramOriginal_CESEQ", __paramOriginal_CESEQ);
			parameterTable.Add("__paramOriginal_CEDESC", __paramOriginal_CEDESC);
			parameterTable.Add("__paramOriginal_CEDATE", __paramOriginal_CEDATE);
			parameterTable.Add("__paramOriginal_CESRC", __paramOriginal_CESRC);
			parameterTable.Add("__paramOriginal_CESRCNM", __paramOriginal_CESRCNM);
			parameterTable.Add("__paramOriginal_CERFIID", __paramOriginal_CERFIID);
			parameterTable.Add("__paramOriginal_CESCDIM", __paramOriginal_CESCDIM);
			parameterTable.Add("__paramOriginal_CESCOPE", __paramOriginal_CESCOPE);
			parameterTable.Add("__paramOriginal_CESVDT", __paramOriginal_CESVDT);
			parameterTable.Add("__paramOriginal_CESTAT", __paramOriginal_CESTAT);
			parameterTable.Add("__paramOriginal_CEPSTAT", __paramOriginal_CEPSTAT);
			parameterTable.Add("__paramOriginal_CETST", __paramOriginal_CETST);
			parameterTable.Add("__paramOriginal_CEPTST", __paramOriginal_CEPTST);
			parameterTable.Add("__paramOriginal_CEPRMET", __paramOriginal_CEPRMET);
			parameterTable.Add("__paramOriginal_CETOTES", __paramOriginal_CETOTES);
			parameterTable.Add("__paramOriginal_CETOTPR", __paramOriginal_CETOTPR);
			parameterTable.Add("__paramOriginal_CENIPR", __paramOriginal_CENIPR);
			parameterTable.Add("__paramOriginal_CEP1PR", __paramOriginal_CEP1PR);
			parameterTable.Add("__paramOriginal_CEP2PR", __paramOriginal_CEP2PR);
			parameterTable.Add("__paramOriginal_CEP3PR", __paramOriginal_CEP3PR);
			parameterTable.Add("__paramOriginal_CEAPPR", __paramOriginal_CEAPPR);
			parameterTable.Add("__paramOriginal_CEDUEDT", __paramOriginal_CEDUEDT);
			parameterTable.Add("__paramOriginal_CEURGEN", __paramOriginal_CEURGEN);
			parameterTable.Add("__paramOriginal_CESTDT", __paramOriginal_CESTDT);
			parameterTable.Add("__paramOriginal_CERFC", __paramOriginal_CERFC);
			parameterTable.Add("__paramOriginal_CEAPDT", __paramOriginal_CEAPDT);
			parameterTable.Add("__paramOriginal_CECMPDT", __paramOriginal_CECMPDT);
			parameterTable.Add("__paramOriginal_CEINTRN", __paramOriginal_CEINTRN);
			parameterTable.Add("__paramOriginal_CESS", __paramOriginal_CESS);
			parameterTable.Add("__paramOriginal_CEREF", __paramOriginal_CEREF);
			parameterTable.Add("__paramOriginal_CEESTST", __paramOriginal_CEESTST);
			parameterTable.Add("__paramOriginal_CEESTDT", __paramOriginal_CEESTDT);
			parameterTable.Add("__paramOriginal_CEPESDT", __paramOriginal_CEPESDT);
			parameterTable.Add("__paramOriginal_CEMBOX", __paramOriginal_CEMBOX);
			parameterTable.Add("__paramOriginal_CEMDT", __paramOriginal_CEMDT);
			parameterTable.Add("__paramOriginal_CEMTXT", __paramOriginal_CEMTXT);
			parameterTable.Add("__paramOriginal_CEMLST", __paramOriginal_CEMLST);
			parameterTable.Add("__paramOriginal_CEMAMT", __paramOriginal_CEMAMT);
			parameterTable.Add("__paramOriginal_CECC", __paramOriginal_CECC);
			parameterTable.Add("__paramOriginal_CEEPATH", __paramOriginal_CEEPATH);
			// These three stamps, together with CEID at the top of the table, are the only values
			// the filter compares. If any of them no longer equals the stored row, nothing is
			// deleted.
			parameterTable.Add("__paramOriginal_CEOPSTP", __paramOriginal_CEOPSTP);
			parameterTable.Add("__paramOriginal_CEDTSTP", __paramOriginal_CEDTSTP);
			parameterTable.Add("__paramOriginal_CETMSTP", __paramOriginal_CETMSTP);



			// Reset before the delete so the out parameter is definite; the bridge call assigns
			// its own count through it.
			recordsaffected = 0;

			// No out-parameter table is needed for a delete. The null is cast to Hashtable so the
			// compiler can pick the matching ExecuteNonQuery form, which here takes no result
			// table. recordsaffected tells the caller whether a row matched: 1 when the given CEID
			// and stamps equal a stored row with _PUSHDOWN_ 2, and 0 when any stamp differs or the
			// row is gone.
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_CHANGE_REQUEST", " CEID = __paramOriginal_CEID   AND   CEOPSTP = __paramOriginal_CEOPSTP   AND   CEDTSTP = __paramOriginal_CEDTSTP   AND   CETMSTP = __paramOriginal_CETMSTP   AND   _PUSHDOWN_ = 2 ", parameterTable, (Hashtable) null, QueryType.SqlDelete, out recordsaffected);
		}
		#endregion








	}
}
