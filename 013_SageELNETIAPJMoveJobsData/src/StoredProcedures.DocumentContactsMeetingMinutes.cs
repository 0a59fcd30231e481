using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsData
{
	public partial class StoredProcedures
	{
		/// <summary>Stored Procedure - PJD_DOCUMENT_DOCUMENT_CONTACT</summary>
		/// <param name="__paramDID">Mapped from column DID</param>
		/// <param name="__paramDCTYPE">Mapped from column DCTYPE</param>
		/// <param name="__paramDSEQ">Mapped from column DSEQ</param>
		/// <param name="__paramDCID">Mapped from column DCID</param>
		/// <param name="__paramDDJOB">Mapped from column DDJOB</param>
		/// <param name="__paramDDTYPE">Mapped from column DDTYPE</param>
		/// <param name="__paramDDTID">Mapped from column DDTID</param>
		/// <param name="__paramDDRID">Mapped from column DDRID</param>
		/// <param name="__paramDDSID">Mapped from column DDSID</param>
		/// <param name="__paramDDMID">Mapped from column DDMID</param>
		/// <param name="__paramDDMIID">Mapped from column DDMIID</param>
		/// <param name="__paramDDMAID">Mapped from column DDMAID</param>
		/// <param name="__paramDDDRID">Mapped from column DDDRID</param>
		/// <param name="__paramDDCID">Mapped from column DDCID</param>
		/// <param name="__paramDDCEID">Mapped from column DDCEID</param>
		/// <param name="__paramDDCEDID">Mapped from column DDCEDID</param>
		/// <param name="__paramDDCOID">Mapped from column DDCOID</param>
		/// <param name="__paramDDCCID">Mapped from column DDCCID</param>
		/// <param name="__paramDDCCDID">Mapped from column DDCCDID</param>
		/// <param name="__paramDDFRID">Mapped from column DDFRID</param>
		/// <param name="__paramDDFEQID">Mapped from column DDFEQID</param>
		/// <param name="__paramDDFEVID">Mapped from column DDFEVID</param>
		/// <param name="__paramDDFEXID">Mapped from column DDFEXID</param>
		/// <param name="__paramDDFRLID">Mapped from column DDFRLID</param>
		/// <param name="__paramDDFRMID">Mapped from column DDFRMID</param>
		/// <param name="__paramDDFSBID">Mapped from column DDFSBID</param>
		/// <param name="__paramDDFRVID">Mapped from column DDFRVID</param>
		/// <param name="__paramDDFWAID">Mapped from column DDFWAID</param>
		/// <param name="__paramDOSTMP">Mapped from column DOSTMP</param>
		/// <param name="__paramDDSTMP">Mapped from column DDSTMP</param>
		/// <param name="__paramDTSTMP">Mapped from column DTSTMP</param>
		/// <param name="__paramDRWID">Mapped from column DRWID</param>
		/// <param name="dbconnection">The connected database to use for the query.</param>
		/// <param name="recordsaffected">The number of records affected by the query.</param>
		/// <returns>The result table, or null if it has no columns.</returns>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllDocumentContacts_INSERT [!Double:DID:Default:@DID], [!Int16:DCTYPE:Default:@DCTYPE], [!UInt32:DSEQ:Default:@DSEQ], [!String:DCID:Default:@DCID], [!Double:DDJOB:Default:@DDJOB], [!Int16:DDTYPE:Default:@DDTYPE], [!Double:DDTID:Default:@DDTID], [!Double:DDRID:Default:@DDRID], [!Double:DDSID:Default:@DDSID], [!Double:DDMID:Default:@DDMID], [!Double:DDMIID:Default:@DDMIID], [!Double:DDMAID:Default:@DDMAID], [!Double:DDDRID:Default:@DDDRID], [!Double:DDCID:Default:@DDCID], [!Double:DDCEID:Default:@DDCEID], [!Double:DDCEDID:Default:@DDCEDID], [!Double:DDCOID:Default:@DDCOID], [!Double:DDCCID:Default:@DDCCID], [!Double:DDCCDID:Default:@DDCCDID], [!Double:DDFRID:Default:@DDFRID], [!Double:DDFEQID:Default:@DDFEQID], [!Double:DDFEVID:Default:@DDFEVID], [!Double:DDFEXID:Default:@DDFEXID], [!Double:DDFRLID:Default:@DDFRLID], [!Double:DDFRMID:Default:@DDFRMID], [!Double:DDFSBID:Default:@DDFSBID], [!Double:DDFRVID:Default:@DDFRVID], [!Double:DDFWAID:Default:@DDFWAID], [!String:DOSTMP:Default:@DOSTMP], [!DateTime:DDSTMP:Default:@DDSTMP], [!DateTime:DTSTMP:Default:@DTSTMP], [!String:DRWID:Default:@DRWID]")]
		[StoredProcedureAliasInformation(new string[] {  }, new string[] {  }, new string[] { "PJD_DOCUMENT_DOCUMENT_CONTACT" }, new string[] { "PJD_DOCUMENT_DOCUMENT_CONTACT" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllDocumentContacts_INSERT (@DID System.Double, @DCTYPE System.Int16, @DSEQ System.UInt32, @DCID System.String, @DDJOB System.Double, @DDTYPE System.Int16, @DDTID System.Double, @DDRID System.Double, @DDSID System.Double, @DDMID System.Double, @DDMIID System.Double, @DDMAID System.Double, @DDDRID System.Double, @DDCID System.Double, @DDCEID System.Double, @DDCEDID System.Double, @DDCOID System.Double, @DDCCID System.Double, @DDCCDID System.Double, @DDFRID System.Double, @DDFEQID System.Double, @DDFEVID System.Double, @DDFEXID System.Double, @DDFRLID System.Double, @DDFRMID System.Double, @DDFSBID System.Double, @DDFRVID System.Double, @DDFWAID System.Double, @DOSTMP System.String, @DDSTMP System.DateTime, @DTSTMP System.DateTime, @DRWID System.String) AS INSERT INTO PJD_DOCUMENT_DOCUMENT_CONTACT (DID, DCTYPE, DSEQ, DCID, DDJOB, DDTYPE, DDTID, DDRID, DDSID, DDMID, DDMIID, DDMAID, DDDRID, DDCID, DDCEID, DDCEDID, DDCOID, DDCCID, DDCCDID, DDFRID, DDFEQID, DDFEVID, DDFEXID, DDFRLID, DDFRMID, DDFSBID, DDFRVID, DDFWAID, DOSTMP, DDSTMP, DTSTMP, DRWID) VALUES(@DID, @DCTYPE, @DSEQ, @DCID, @DDJOB, @DDTYPE, @DDTID, @DDRID, @DDSID, @DDMID, @DDMIID, @DDMAID, @DDDRID, @DDCID, @DDCEID, @DDCEDID, @DDCOID, @DDCCID, @DDCCDID, @DDFRID, @DDFEQID, @DDFEVID, @DDFEXID, @DDFRLID, @DDFRMID, @DDFSBID, @DDFRVID, @DDFWAID, @DOSTMP, @DDSTMP, @DTSTMP, @DRWID)")]
		[StoredProcedureTableName("PJD_DOCUMENT_DOCUMENT_CONTACT")]
		public static System.Data.DataTable spAllDocumentContacts_INSERT(double __paramDID, System.Int16 __paramDCTYPE, System.UInt32 __paramDSEQ, string __paramDCID, double __paramDDJOB, System.Int16 __paramDDTYPE, double __paramDDTID, double __paramDDRID, double __paramDDSID, double __paramDDMID, double __paramDDMIID, double __paramDDMAID, double __paramDDDRID, double __paramDDCID, double __paramDDCEID, double __paramDDCEDID, double __paramDDCOID, double __paramDDCCID, double __paramDDCCDID, double __paramDDFRID, double __paramDDFEQID, double __paramDDFEVID, double __paramDDFEXID, double __paramDDFRLID, double __paramDDFRMID, double __paramDDFSBID, double __paramDDFRVID, double __paramDDFWAID, string __paramDOSTMP, object __paramDDSTMP, object __paramDTSTMP, string __paramDRWID, IDataBridge dbconnection, out int recordsaffected)
		{
			// A missing connection fails at once with StoredProcedureException, before any
			// parameter is converted or any row is touched.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			
			// Set before the parameters are built so the out value is defined on every path that
			// returns normally.
			recordsaffected = 0;

			// Build parameter lists
			System.Collections.Hashtable parametervalues = new System.Collections.Hashtable();
			System.Collections.Hashtable parameterdefaultvalues = new System.Collections.Hashtable();
			parametervalues.Add("DID", __paramDID);
			parametervalues.Add("DCTYPE", __paramDCTYPE);
			// DSEQ is unsigned 32-bit, so a negative sequence cannot be passed. Values range from
			// 0 to 4294967295.
			parametervalues.Add("DSEQ", __paramDSEQ);
			parametervalues.Add("DCID", __paramDCID);
			parametervalues.Add("DDJOB", __paramDDJOB);
			parametervalues.Add("DDTYPE", __paramDDTYPE);
			parametervalues.Add("DDTID", __paramDDTID);
			parametervalues.Add("DDRID", __paramDDRID);
			parametervalues.Add("DDSID", __paramDDSID);
			parametervalues.Add("DDMID", __paramDDMID);
			parametervalues.Add("DDMIID", __paramDDMIID);
			parametervalues.Add("DDMAID", __paramDDMAID);
			parametervalues.Add("DDDRID", __paramDDDRID);
			parametervalues.Add("DDCID", __paramDDCID);
			parametervalues.Add("DDCEID", __paramDDCEID);
			parametervalues.Add("DDCEDID", __paramDDCEDID);
			parametervalues.Add("DDCOID", __paramDDCOID);
			parametervalues.Add("DDCCID", __paramDDCCID);
			parametervalues.Add("DDCCDID", __paramDDCCDID);
			parametervalues.Add("DDFRID", __paramDDFRID);
			parametervalues.Add("DDFEQID", __paramDDFEQID);
			parametervalues.Add("DDFEVID", __paramDDFEVID);
			parametervalues.Add("DDFEXID", __paramDDFEXID);
			parametervalues.Add("DDFRLID", __paramDDFRLID);
			parametervalues.Add("DDFRMID", __paramDDFRMID);
			parametervalues.Add("DDFSBID", __paramDDFSBID);
			parametervalues.Add("DDFRVID", __paramDDFRVID);
			parametervalues.Add("DDFWAID", __paramDDFWAID);
			parametervalues.Add("DOSTMP", __paramDOSTMP);
			
			// Null and DBNull are passed through untouched so the column can be stored empty. Any
			// other value goes through Convert.ToDateTime, so a DateTime or a parseable date
			// string works, but an unparseable string throws FormatException and a non-convertible
			// type throws InvalidCastException before anything is written.
			parametervalues.Add("DDSTMP", (__paramDDSTMP == null || __paramDDSTMP is System.DBNull) ? __paramDDSTMP : System.Convert.ToDateTime(__paramDDSTMP));
			
			
			// Same conversion rule as DDSTMP: null or DBNull passes through, and anything else
			// must convert to DateTime or the call throws.
			parametervalues.Add("DTSTMP", (__paramDTSTMP == null || __paramDTSTMP is System.DBNull) ? __paramDTSTMP : System.Convert.ToDateTime(__paramDTSTMP));
			
			
			parametervalues.Add("DRWID", __paramDRWID);
			// The second table is keyed by the C# parameter names, not the column names. It holds
			// the raw arguments, so the date values stored here are the caller's originals and not
			// the converted DateTime values placed in the first table. Both tables are handed to
			// the bridge, so keep them in step whenever a column is added or removed.
			parameterdefaultvalues.Add("__paramDID", __paramDID);
			parameterdefaultvalues.Add("__paramDCTYPE", __paramDCTYPE);
			parameterdefaultvalues.Add("__paramDSEQ", __paramDSEQ);
			parameterdefaultvalues.Add("__paramDCID", __paramDCID);
			parameterdefaultvalues.Add("__paramDDJOB", __paramDDJOB);
			parameterdefaultvalues.Add("__paramDDTYPE", __paramDDTYPE);
			parameterdefaultvalues.Add("__paramDDTID", __paramDDTID);
			parameterdefaultvalues.Add("__paramDDRID", __paramDDRID);
			parameterdefaultvalues.Add("__paramDDSID", __paramDDSID);
			parameterdefaultvalues.Add("__paramDDMID", __paramDDMID);
			parameterdefaultvalues.Add("__paramDDMIID", __paramDDMIID);
			parameterdefaultvalues.Add("__paramDDMAID", __paramDDMAID);
			parameterdefaultvalues.Add("__paramDDDRID", __paramDDDRID);
			parameterdefaultvalues.Add("__paramDDCID", __paramDDCID);
			parameterdefaultvalues.Add("__paramDDCEID", __paramDDCEID);
			parameterdefaultvalues.Add("__paramDDCEDID", __paramDDCEDID);
			parameterdefaultvalues.Add("__paramDDCOID", __paramDDCOID);
			parameterdefaultvalues.Add("__paramDDCCID", __paramDDCCID);
			parameterdefaultvalues.Add("__paramDDCCDID", __paramDDCCDID);
			parameterdefaultvalues.Add("__paramDDFRID", __paramDDFRID);
			parameterdefaultvalues.Add("__paramDDFEQID", __paramDDFEQID);
			parameterdefaultvalues.Add("__paramDDFEVID", __paramDDFEVID);
			parameterdefaultvalues.Add("__paramDDFEXID", __paramDDFEXID);
			parameterdefaultvalues.Add("__paramDDFRLID", __paramDDFRLID);
			parameterdefaultvalues.Add("__paramDDFRMID", __paramDDFRMID);
			parameterdefaultvalues.Add("__paramDDFSBID", __paramDDFSBID);
			parameterdefaultvalues.Add("__paramDDFRVID", __paramDDFRVID);
			parameterdefaultvalues.Add("__paramDDFWAID", __paramDDFWAID);
			parameterdefaultvalues.Add("__paramDOSTMP", __paramDOSTMP);
			parameterdefaultvalues.Add("__paramDDSTMP", __paramDDSTMP);
			parameterdefaultvalues.Add("__paramDTSTMP", __paramDTSTMP);
			parameterdefaultvalues.Add("__paramDRWID", __paramDRWID);

			// Execute
			System.Data.DataTable result = new System.Data.DataTable();
			// The insert passes the table keyed by parameter name before the table keyed by column
			// name. The empty filter string reflects that an INSERT targets no existing row.
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_DOCUMENT_CONTACT", "", 
				parameterdefaultvalues, parametervalues, QueryType.INSERT, result, out recordsaffected);

			// Return the data table, if there is one
			if (result.Columns.Count > 0)
				return result;

			// A null return means the bridge produced no columns for the insert. Callers must
			// check for null before using the result, and should use recordsaffected to learn
			// whether the row was added.
			return null;
		}
		/// <summary>Stored Procedure - spMeetingMinutesForJob </summary>
		/// <param name="__paramjobID">Mapped from column MJOB</param>
		/// <param name="dbconnection">The connected database to use for the query.</param>
		/// <param name="recordsaffected">The number of records affected by the query.</param>
		/// <returns>All rows from all tables specified in the query.</returns>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spMeetingMinutesForJob [!Double:jobID:Default:@jobID]")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spMeetingMinutesForJob (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_MEETING_MINUTES WHERE MJOB=@jobID and _PUSHDOWN_=2")]
		[StoredProcedureColumns(new string[] { "*" })]
		[StoredProcedureTableName("PJD_DOCUMENT_MEETING_MINUTES")]
		public static System.Data.DataSet spMeetingMinutesForJob(double __paramjobID, IDataBridge dbconnection, out int recordsaffected)
		{
			// Checked first so that no DataSet is built for a call that cannot run.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			
			// Create DataSet and TableList
			System.Data.DataSet dataset = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection tablelist = new System.Collections.Specialized.StringCollection();

			// Build Parameter Lists
			System.Collections.Hashtable parametervalues = new System.Collections.Hashtable();
			// The key must equal the name used inside query1, "__paramjobID", because the filter
			// refers to the value by that name.
			parametervalues.Add("__paramjobID", __paramjobID);
			System.Collections.Hashtable parameterdefaultvalues = new System.Collections.Hashtable();
			System.Collections.Hashtable lockinfos = new System.Collections.Hashtable();

			// Build Queries
			string query1 = 
" MJOB = __paramjobID   AND   _PUSHDOWN_ = 2 ";

			// Set defaults
			recordsaffected = 0;

			// Execute query #1
			System.Data.DataTable result1 = null;
			// The scan is run with an empty lock table and the default LockAction, so the rows are
			// read for copying and are not held for later update.
			result1 = dbconnection.ExecuteScan("PJD_DOCUMENT_MEETING_MINUTES", query1,
				parametervalues, parameterdefaultvalues, tablelist, lockinfos, default(LockAction), "");
			dataset.Tables.Add(result1);
			if (result1 != null) {
				// Clearing the sort leaves the view in the order the scan returned rows. No
				// ordering by id or date should be assumed.
				dataset.Tables[0].DefaultView.Sort = "";
				// For reads, recordsaffected is the number of rows returned, so a job with no
				// meeting minutes gives 0 and an empty table, not an error.
				recordsaffected = dataset.Tables[0].Rows.Count;
			}

			// Return select
			return dataset;
		}
		/// <param name="dbconnection">The connected database to use for the query.</param>
		/// <param name="recordsaffected">The number of records affected by the query.</param>
		/// <returns>All rows from all tables specified in the query.</returns>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMeetingMinutes ")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllMeetingMinutes () AS SELECT * FROM PJD_DOCUMENT_MEETING_MINUTES")]
		[StoredProcedureColumns(new string[] { "*" })]
		[StoredProcedureTableName("PJD_DOCUMENT_MEETING_MINUTES")]
		public static System.Data.DataSet spAllMeetingMinutes(IDataBridge dbconnection, out int recordsaffected)
		{
			// Same guard as the other reads: a null bridge throws instead of returning an empty
			// set.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			
			// Create DataSet and TableList
			System.Data.DataSet dataset = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection tablelist = new System.Collections.Specialized.StringCollection();

			// Build Parameter Lists
			System.Collections.Hashtable parametervalues = new System.Collections.Hashtable();
			System.Collections.Hashtable parameterdefaultvalues = new System.Collections.Hashtable();
			System.Collections.Hashtable lockinfos = new System.Collections.Hashtable();

			// Build Queries
			string query1 = 
"";

			// Set defaults
			recordsaffected = 0;

			// Execute query #1
			System.Data.DataTable result1 = null;
			result1 = dbconnection.ExecuteScan("PJD_DOCUMENT_MEETING_MINUTES", query1,
				parametervalues, parameterdefaultvalues, tablelist, lockinfos, default(LockAction), "");
			dataset.Tables.Add(result1);
			if (result1 != null) {
				dataset.Tables[0].DefaultView.Sort = "";
				// The count is the full table size here, for example 0 on an empty table or 250 if
				// the table holds 250 rows.
				recordsaffected = dataset.Tables[0].Rows.Count;
			}

			// Return select
			return dataset;
		}
		/// <summary>Stored Procedure - PJD_DOCUMENT_MEETING_MINUTES</summary>
		/// <param name="__paramOriginal_MID">Mapped from column MID</param>
		/// <param name="__paramOriginal_MJOB">Mapped from column MJOB</param>
		/// <param name="__paramOriginal_MTYPE">Mapped from column MTYPE</param>
		/// <param name="__paramOriginal_MNUM">Mapped from column MNUM</param>
		/// <param name="__paramOriginal_MDATE">Mapped from column MDATE</param>
		/// <param name="__paramOriginal_MPURPOS">Mapped from column MPURPOS</param>
		/// <param name="__paramOriginal_MLOC">Mapped from column MLOC</param>
		/// <param name="__paramOriginal_MSTTM">Mapped from column MSTTM</param>
		/// <param name="__paramOriginal_MEDTM">Mapped from column MEDTM</param>
		/// <param name="__paramOriginal_MNXTDT">Mapped from column MNXTDT</param>
		/// <param name="__paramOriginal_MNXTTM">Mapped from column MNXTTM</param>
		/// <param name="__paramOriginal_MCCFLD">Mapped from column MCCFLD</param>
		/// <param name="__paramOriginal_MSRTNUM">Mapped from column MSRTNUM</param>
		/// <param name="__paramOriginal_MOPSTP">Mapped from column MOPSTP</param>
		/// <param name="__paramOriginal_MDTSTP">Mapped from column MDTSTP</param>
		/// <param name="__paramOriginal_MTMSTP">Mapped from column MTMSTP</param>
		/// <param name="dbconnection">The connected database to use for the query.</param>
		/// <param name="recordsaffected">The number of records affected by the query.</param>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMeetingMinutes_DELETE [!Double:MID:Original:@Original_MID], [!Double:MJOB:Original:@Original_MJOB], [!String:MTYPE:Original:@Original_MTYPE], [!String:MNUM:Original:@Original_MNUM], [!DateTime:MDATE:Original:@Original_MDATE], [!String:MPURPOS:Original:@Original_MPURPOS], [!String:MLOC:Original:@Original_MLOC], [!DateTime:MSTTM:Original:@Original_MSTTM], [!DateTime:MEDTM:Original:@Original_MEDTM], [!DateTime:MNXTDT:Original:@Original_MNXTDT], [!DateTime:MNXTTM:Original:@Original_MNXTTM], [!String:MCCFLD:Original:@Original_MCCFLD], [!String:MSRTNUM:Original:@Original_MSRTNUM], [!String:MOPSTP:Original:@Original_MOPSTP], [!DateTime:MDTSTP:Original:@Original_MDTSTP], [!DateTime:MTMSTP:Original:@Original_MTMSTP]")]
		[StoredProcedureAliasInformation(new string[] {  }, new string[] {  }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllMeetingMinutes_DELETE (@Original_MID System.Double, @Original_MJOB System.Double, @Original_MTYPE System.String, @Original_MNUM System.String, @Original_MDATE System.DateTime, @Original_MPURPOS System.String, @Original_MLOC System.String, @Original_MSTTM System.DateTime, @Original_MEDTM System.DateTime, @Original_MNXTDT System.DateTime, @Original_MNXTTM System.DateTime, @Original_MCCFLD System.String, @Original_MSRTNUM System.String, @Original_MOPSTP System.String, @Original_MDTSTP System.DateTime, @Original_MTMSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_MEETING_MINUTES WHERE MID=@Original_MID and MOPSTP=@Original_MOPSTP and MDTSTP=@Original_MDTSTP and MTMSTP=@Original_MTMSTP and _PUSHDOWN_=2")]
		[StoredProcedureTableName("PJD_DOCUMENT_MEETING_MINUTES")]
		public static void spAllMeetingMinutes_DELETE(double __paramOriginal_MID, double __paramOriginal_MJOB, string __paramOriginal_MTYPE, string __paramOriginal_MNUM, object __paramOriginal_MDATE, string __paramOriginal_MPURPOS, string __paramOriginal_MLOC, object __paramOriginal_MSTTM, object __paramOriginal_MEDTM, object __paramOriginal_MNXTDT, object __paramOriginal_MNXTTM, string __paramOriginal_MCCFLD, string __paramOriginal_MSRTNUM, string __paramOriginal_MOPSTP, object __paramOriginal_MDTSTP, object __paramOriginal_MTMSTP, IDataBridge dbconnection, out int recordsaffected)
		{
			// Deletes one meeting-minutes row only if it still carries the stamps the caller last
			// read. The filter matches on MID, MOPSTP, MDTSTP and MTMSTP alone, so if another
			// writer has changed the row since it was read, nothing is deleted and recordsaffected
			// stays 0. Callers should treat 0 as "changed or already gone", not as success.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			
			// Build parameter lists
			System.Collections.Hashtable parametervalues = new System.Collections.Hashtable();
			// The keys here must match the names used in the filter string passed to
			// ExecuteNonQuery below, because that filter refers to each value by its key. Renaming
			// a key without changing the filter breaks the match. Only the four keys the filter
			// uses (MID, MOPSTP, MDTSTP, MTMSTP) affect which row is deleted; the other values are
			// passed along but are not compared.
			parametervalues.Add("__paramOriginal_MID", __paramOriginal_MID);
			parametervalues.Add("__paramOriginal_MJOB", __paramOriginal_MJOB);
			parametervalues.Add("__paramOriginal_MTYPE", __paramOriginal_MTYPE);
			parametervalues.Add("__paramOriginal_MNUM", __paramOriginal_MNUM);
			parametervalues.Add("__paramOriginal_MDATE", __paramOriginal_MDATE);
			parametervalues.Add("__paramOriginal_MPURPOS", __paramOriginal_MPURPOS);
			parametervalues.Add("__paramOriginal_MLOC", __paramOriginal_MLOC);
			parametervalues.Add("__paramOriginal_MSTTM", __paramOriginal_MSTTM);
			parametervalues.Add("__paramOriginal_MEDTM", __paramOriginal_MEDTM);
			parametervalues.Add("__paramOriginal_MNXTDT", __paramOriginal_MNXTDT);
			parametervalues.Add("__paramOriginal_MNXTTM", __paramOriginal_MNXTTM);
			parametervalues.Add("__paramOriginal_MCCFLD", __paramOriginal_MCCFLD);
			parametervalues.Add("__paramOriginal_MSRTNUM", __paramOriginal_MSRTNUM);
			parametervalues.Add("__paramOriginal_MOPSTP", __paramOriginal_MOPSTP);
			parametervalues.Add("__paramOriginal_MDTSTP", __paramOriginal_MDTSTP);
			parametervalues.Add("__paramOriginal_MTMSTP", __paramOriginal_MTMSTP);

			// Set defaults
			recordsaffected = 0;

			// Execute
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_MEETING_MINUTES", 
" MID = __paramOriginal_MID   AND   MOPSTP = __paramOriginal_MOPSTP   AND   MDTSTP = __paramOriginal_MDTSTP   AND   MTMSTP = __paramOriginal_MTMSTP   AND   _PUSHDOWN_ = 2 ", 
					parametervalues, null, QueryType.DELETE, out recordsaffected);
		}
		/// <summary>Stored Procedure - PJD_DOCUMENT_MEETING_MINUTES</summary>
		/// <param name="__paramMID">Mapped from column MID</param>
		/// <param name="__paramMJOB">Mapped from column MJOB</param>
		/// <param name="__paramMTYPE">Mapped from column MTYPE</param>
		/// <param name="__paramMNUM">Mapped from column MNUM</param>
		/// <param name="__paramMDATE">Mapped from column MDATE</param>
		/// <param name="__paramMPURPOS">Mapped from column MPURPOS</param>
		/// <param name="__paramMLOC">Mapped from column MLOC</param>
		/// <param name="__paramMSTTM">Mapped from column MSTTM</param>
		/// <param name="__paramMEDTM">Mapped from column MEDTM</param>
		/// <param name="__paramMNXTDT">Mapped from column MNXTDT</param>
		/// <param name="__paramMNXTTM">Mapped from column MNXTTM</param>
		/// <param name="__paramMCCFLD">Mapped from column MCCFLD</param>
		/// <param name="__paramMSRTNUM">Mapped from column MSRTNUM</param>
		/// <param name="__paramMOPSTP">Mapped from column MOPSTP</param>
		/// <param name="__paramMDTSTP">Mapped from column MDTSTP</param>
		/// <param name="__paramMTMSTP">Mapped from column MTMSTP</param>
		/// <param name="__paramMRWID">Mapped from column MRWID</param>
		/// <param name="__param__NOTES__">Mapped from column __NOTES__</param>
		/// <param name="__param__LINKS__">Mapped from column __LINKS__</param>
		/// <param name="dbconnection">The connected database to use for the query.</param>
		/// <param name="recordsaffected">The number of records affected by the query.</param>
		/// <returns>The result table, or null if it has no columns.</returns>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMeetingMinutes_INSERT [!Double:MID:Default:@MID], [!Double:MJOB:Default:@MJOB], [!String:MTYPE:Default:@MTYPE], [!String:MNUM:Default:@MNUM], [!DateTime:MDATE:Default:@MDATE], [!String:MPURPOS:Default:@MPURPOS], [!String:MLOC:Default:@MLOC], [!DateTime:MSTTM:Default:@MSTTM], [!DateTime:MEDTM:Default:@MEDTM], [!DateTime:MNXTDT:Default:@MNXTDT], [!DateTime:MNXTTM:Default:@MNXTTM], [!String:MCCFLD:Default:@MCCFLD], [!String:MSRTNUM:Default:@MSRTNUM], [!String:MOPSTP:Default:@MOPSTP], [!DateTime:MDTSTP:Default:@MDTSTP], [!DateTime:MTMSTP:Default:@MTMSTP], [!String:MRWID:Default:@MRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		[StoredProcedureAliasInformation(new string[] {  }, new string[] {  }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllMeetingMinutes_INSERT (@MID System.Double, @MJOB System.Double, @MTYPE System.String, @MNUM System.String, @MDATE System.DateTime, @MPURPOS System.String, @MLOC System.String, @MSTTM System.DateTime, @MEDTM System.DateTime, @MNXTDT System.DateTime, @MNXTTM System.DateTime, @MCCFLD System.String, @MSRTNUM System.String, @MOPSTP System.String, @MDTSTP System.DateTime, @MTMSTP System.DateTime, @MRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJD_DOCUMENT_MEETING_MINUTES (MID, MJOB, MTYPE, MNUM, MDATE, MPURPOS, MLOC, MSTTM, MEDTM, MNXTDT, MNXTTM, MCCFLD, MSRTNUM, MOPSTP, MDTSTP, MTMSTP, MRWID, __NOTES__, __LINKS__) VALUES(@MID, @MJOB, @MTYPE, @MNUM, @MDATE, @MPURPOS, @MLOC, @MSTTM, @MEDTM, @MNXTDT, @MNXTTM, @MCCFLD, @MSRTNUM, @MOPSTP, @MDTSTP, @MTMSTP, @MRWID, @__NOTES__, @__LINKS__)")]
		[StoredProcedureTableName("PJD_DOCUMENT_MEETING_MINUTES")]
		public static System.Data.DataTable spAllMeetingMinutes_INSERT(double __paramMID, double __paramMJOB, string __paramMTYPE, string __paramMNUM, object __paramMDATE, string __paramMPURPOS, string __paramMLOC, object __paramMSTTM, object __paramMEDTM, object __paramMNXTDT, object __paramMNXTTM, string __paramMCCFLD, string __paramMSRTNUM, string __paramMOPSTP, object __paramMDTSTP, object __paramMTMSTP, string __paramMRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected)
		{
			// Checked before the date conversions below, so a bad connection is reported even when
			// a date argument would also fail.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			
			// Set before the parameters are built so the out value is defined on every path that
			// returns normally.
			recordsaffected = 0;

			// Build parameter lists
			System.Collections.Hashtable parametervalues = new System.Collections.Hashtable();
			System.Collections.Hashtable parameterdefaultvalues = new System.Collections.Hashtable();
			parametervalues.Add("MID", __paramMID);
			parametervalues.Add("MJOB", __paramMJOB);
			parametervalues.Add("MTYPE", __paramMTYPE);
			parametervalues.Add("MNUM", __paramMNUM);
			
			// Same rule as for every date and time column in this insert: null or DBNull is kept
			// as is, and anything else must convert to DateTime or the insert fails before it
			// reaches the database. The parameter is typed object so callers can pass DBNull for
			// an empty date.
			parametervalues.Add("MDATE", (__paramMDATE == null || __paramMDATE is System.DBNull) ? __paramMDATE : System.Convert.ToDateTime(__paramMDATE));
			
			
			parametervalues.Add("MPURPOS", __paramMPURPOS);
			parametervalues.Add("MLOC", __paramMLOC);
			
			parametervalues.Add("MSTTM", (__paramMSTTM == null || __paramMSTTM is System.DBNull) ? __paramMSTTM : System.Convert.ToDateTime(__paramMSTTM));
			
			
			parametervalues.Add("MEDTM", (__paramMEDTM == null || __paramMEDTM is System.DBNull) ? __paramMEDTM : System.Convert.ToDateTime(__paramMEDTM));
			
			
			parametervalues.Add("MNXTDT", (__paramMNXTDT == null || __paramMNXTDT is System.DBNull) ? __paramMNXTDT : System.Convert.ToDateTime(__paramMNXTDT));
			
			
			parametervalues.Add("MNXTTM", (__paramMNXTTM == null || __paramMNXTTM is System.DBNull) ? __paramMNXTTM : System.Convert.ToDateTime(__paramMNXTTM));
			
			
			parametervalues.Add("MCCFLD", __paramMCCFLD);
			parametervalues.Add("MSRTNUM", __paramMSRTNUM);
			parametervalues.Add("MOPSTP", __paramMOPSTP);
			
			// The stamp columns MOPSTP, MDTSTP and MTMSTP stored here are the ones the delete
			// later compares against. A row written with empty stamps can only be deleted by a
			// caller that supplies matching values.
			parametervalues.Add("MDTSTP", (__paramMDTSTP == null || __paramMDTSTP is System.DBNull) ? __paramMDTSTP : System.Convert.ToDateTime(__paramMDTSTP));
			
			
			parametervalues.Add("MTMSTP", (__paramMTMSTP == null || __paramMTMSTP is System.DBNull) ? __paramMTMSTP : System.Convert.ToDateTime(__paramMTMSTP));
			
			
			parametervalues.Add("MRWID", __paramMRWID);
			// The notes and links columns are written with the row. They are not part of the
			// listed delete columns, so they play no part in matching a row for deletion.
			parametervalues.Add("__NOTES__", __param__NOTES__);
			parametervalues.Add("__LINKS__", __param__LINKS__);
			// These keys follow the C# parameter names, with the "__param" prefix, while the first
			// table uses the bare column names. Both sets must list the same columns as the INSERT
			// in the attribute above. Each Hashtable.Add throws ArgumentException on a repeated
			// key, so a column must appear only once in each table.
			parameterdefaultvalues.Add("__paramMID", __paramMID);
			parameterdefaultvalues.Add("__paramMJOB", __paramMJOB);
			parameterdefaultvalues.Add("__paramMTYPE", __paramMTYPE);
			parameterdefaultvalues.Add("__paramMNUM", __paramMNUM);
			parameterdefaultvalues.Add("__paramMDATE", __paramMDATE);
			parameterdefaultvalues.Add("__paramMPURPOS", __paramMPURPOS);
			parameterdefaultvalues.Add("__paramMLOC", __paramMLOC);
			parameterdefaultvalues.Add("__paramMSTTM", __paramMSTTM);
			parameterdefaultvalues.Add("__paramMEDTM", __paramMEDTM);
			parameterdefaultvalues.Add("__paramMNXTDT", __paramMNXTDT);
			parameterdefaultvalues.Add("__paramMNXTTM", __paramMNXTTM);
			parameterdefaultvalues.Add("__paramMCCFLD", __paramMCCFLD);
			parameterdefaultvalues.Add("__paramMSRTNUM", __paramMSRTNUM);
			parameterdefaultvalues.Add("__paramMOPSTP", __paramMOPSTP);
			parameterdefaultvalues.Add("__paramMDTSTP", __paramMDTSTP);
			parameterdefaultvalues.Add("__paramMTMSTP", __paramMTMSTP);
			parameterdefaultvalues.Add("__paramMRWID", __paramMRWID);
			parameterdefaultvalues.Add("__param__NOTES__", __param__NOTES__);
			parameterdefaultvalues.Add("__param__LINKS__", __param__LINKS__);

			// Execute
			System.Data.DataTable result = new System.Data.DataTable();
			// As in the document-contact insert, the parameter-name table goes first and the
			// column-name table second, with an empty filter. If the bridge leaves recordsaffected
			// unset, the 0 assigned earlier remains.
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_MEETING_MINUTES", "", 
				parameterdefaultvalues, parametervalues, QueryType.INSERT, result, out recordsaffected);

			// Return the data table, if there is one
			if (result.Columns.Count > 0)
				return result;

			// Returns null when the insert yields no result columns, so callers must not
			// dereference the result without a check.
			return null;
		}
		/// <summary>Stored Procedure - spMeetingMinutesItemsForMeetingMinutes </summary>
		/// <param name="__parammeetingMinutesID">Mapped from column MIMID</param>
		/// <param name="dbconnection">The connected database to use for the query.</param>
		/// <param name="recordsaffected">The number of records affected by the query.</param>
		/// <returns>All rows from all tables specified in the query.</returns>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spMeetingMinutesItemsForMeetingMinutes [!Double:meetingMinutesID:Default:@meetingMinutesID]")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES_ITEM" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES_ITEM" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spMeetingMinutesItemsForMeetingMinutes (@meetingMinutesID System.Double) AS SELECT * FROM PJD_DOCUMENT_MEETING_MINUTES_ITEM WHERE MIMID=@meetingMinutesID and _PUSHDOWN_=2")]
		[StoredProcedureColumns(new string[] { "*" })]
		[StoredProcedureTableName("PJD_DOCUMENT_MEETING_MINUTES_ITEM")]
		public static System.Data.DataSet spMeetingMinutesItemsForMeetingMinutes(double __parammeetingMinutesID, IDataBridge dbconnection, out int recordsaffected)
		{
			// A null bridge throws here and never reaches the scan.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			
			// Create DataSet and TableList
			System.Data.DataSet dataset = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection tablelist = new System.Collections.Specialized.StringCollection();

			// Build Parameter Lists
			System.Collections.Hashtable parametervalues = new System.Collections.Hashtable();
			parametervalues.Add("__parammeetingMinutesID", __parammeetingMinutesID);
			System.Collections.Hashtable parameterdefaultvalues = new System.Collections.Hashtable();
			System.Collections.Hashtable lockinfos = new System.Collections.Hashtable();

			// Build Queries
			string query1 = 
" MIMID = __parammeetingMinutesID   AND   _PUSHDOWN_ = 2 ";

			// Set defaults
			recordsaffected = 0;

			// Execute query #1
			System.Data.DataTable result1 = null;
			result1 = dbconnection.ExecuteScan("PJD_DOCUMENT_MEETING_MINUTES_ITEM", query1,
				parametervalues, parameterdefaultvalues, tablelist, lockinfos, default(LockAction), "");
			dataset.Tables.Add(result1);
			if (result1 != null) {
				dataset.Tables[0].DefaultView.Sort = "";
				// The count is the number of items found for the meeting. A meeting with no items
				// gives 0.
				recordsaffected = dataset.Tables[0].Rows.Count;
			}

			// Return select
			return dataset;
		}
		/// <param name="dbconnection">The connected database to use for the query.</param>
		/// <param name="recordsaffected">The number of records affected by the query.</param>
		/// <returns>All rows from all tables specified in the query.</returns>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMeetingMinutesItems ")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES_ITEM" }, new string[] { "PJD_DOCUMENT_MEETING_MINUTES_ITEM" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllMeetingMinutesItems() AS SELECT * FROM PJD_DOCUMENT_MEETING_MINUTES_ITEM")]
		[StoredProcedureColumns(new string[] { "*" })]
		[StoredProcedureTableName("PJD_DOCUMENT_MEETING_MINUTES_ITEM")]
		public static System.Data.DataSet spAllMeetingMinutesItems(IDataBridge dbconnection, out int recordsaffected)
		{
			// A null bridge throws here and never reaches the scan.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			
			// Create DataSet and TableList
			System.Data.DataSet dataset = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection tablelist = new System.Collections.Specialized.StringCollection();

			// Build Parameter Lists
			System.Collections.Hashtable parametervalues = new System.Collections.Hashtable();
			System.Collections.Hashtable parameterdefaultvalues = new System.Collections.Hashtable();
			System.Collections.Hashtable lockinfos = new System.Collections.Hashtable();

			// Build Queries
			string query1 = 
"";

			// Set defaults
			recordsaffected = 0;

			// Execute query #1
			System.Data.DataTable result1 = null;
			result1 = dbconnection.ExecuteScan("PJD_DOCUMENT_MEETING_MINUTES_ITEM", query1,
				parametervalues, parameterdefaultvalues, tablelist, lockinfos, default(LockAction), "");
			dataset.Tables.Add(result1);
			if (result1 != null) {
				dataset.Tables[0].DefaultView.Sort = "";
				// The count covers every item row in the table.
				recordsaffected = dataset.Tables[0].Rows.Count;
			}

			// Return select
			return dataset;
		}
	}
}
