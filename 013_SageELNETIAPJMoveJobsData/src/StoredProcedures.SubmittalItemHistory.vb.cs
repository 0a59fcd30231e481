 // Type: Sage.ELNETIA.PJMoveJobsData.StoredProcedures
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Sage.Data.ELNETIA;


namespace Sage.ELNETIA.PJMoveJobsData
{
    public partial class StoredProcedures
    {

        // Methods
        [StoredProcedureTableName("PJD_DOCUMENT_SUBMITTAL_SBM_REVISION"), StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubmittalRevisions_DELETE [!Double:SRSUBID:Original:@Original_SRSUBID], [!Byte:SRSEQ:Original:@Original_SRSEQ], [!String:SRREV:Original:@Original_SRREV], [!DateTime:SRRECDU:Original:@Original_SRRECDU], [!DateTime:SRRECDA:Original:@Original_SRRECDA], [!Byte:SRCPREC:Original:@Original_SRCPREC], [!DateTime:SRSENT:Original:@Original_SRSENT], [!Byte:SRCPSNT:Original:@Original_SRCPSNT], [!DateTime:SRRETDU:Original:@Original_SRRETDU], [!DateTime:SRRETDA:Original:@Original_SRRETDA], [!Byte:SRCPRET:Original:@Original_SRCPRET], [!String:SRSTAT:Original:@Original_SRSTAT], [!DateTime:SRFWDDA:Original:@Original_SRFWDDA], [!Byte:SRCPFWD:Original:@Original_SRCPFWD], [!String:SRREM:Original:@Original_SRREM], [!DateTime:SRSTART:Original:@Original_SRSTART], [!DateTime:SREND:Original:@Original_SREND], [!String:SROSTMP:Original:@Original_SROSTMP], [!DateTime:SRDSTMP:Original:@Original_SRDSTMP], [!DateTime:SRTSTMP:Original:@Original_SRTSTMP]")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllSubmittalRevisions_DELETE (@Original_SRSUBID System.Double, @Original_SRSEQ System.Byte, @Original_SRREV System.String, @Original_SRRECDU System.DateTime, @Original_SRRECDA System.DateTime, @Original_SRCPREC System.Byte, @Original_SRSENT System.DateTime, @Original_SRCPSNT System.Byte, @Original_SRRETDU System.DateTime, @Original_SRRETDA System.DateTime, @Original_SRCPRET System.Byte, @Original_SRSTAT System.String, @Original_SRFWDDA System.DateTime, @Original_SRCPFWD System.Byte, @Original_SRREM System.String, @Original_SRSTART System.DateTime, @Original_SREND System.DateTime, @Original_SROSTMP System.String, @Original_SRDSTMP System.DateTime, @Original_SRTSTMP System.DateTime) AS DELETE FROM PJD_DOCUMENT_SUBMITTAL_SBM_REVISION WHERE SRSUBID=@Original_SRSUBID and SRSEQ=@Original_SRSEQ and SROSTMP=@Original_SROSTMP and SRDSTMP=@Original_SRDSTMP and SRTSTMP=@Original_SRTSTMP and _PUSHDOWN_=2")]
        [StoredProcedureAliasInformation(new string[0], new string[0], new string[] { "PJD_DOCUMENT_SUBMITTAL_SBM_REVISION" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_SBM_REVISION" })]
        public static void spAllSubmittalRevisions_DELETE(double __paramOriginal_SRSUBID, byte __paramOriginal_SRSEQ, string __paramOriginal_SRREV, object __paramOriginal_SRRECDU, object __paramOriginal_SRRECDA, byte __paramOriginal_SRCPREC, object __paramOriginal_SRSENT, byte __paramOriginal_SRCPSNT, object __paramOriginal_SRRETDU, object __paramOriginal_SRRETDA, byte __paramOriginal_SRCPRET, string __paramOriginal_SRSTAT, object __paramOriginal_SRFWDDA, byte __paramOriginal_SRCPFWD, string __paramOriginal_SRREM, object __paramOriginal_SRSTART, object __paramOriginal_SREND, string __paramOriginal_SROSTMP, object __paramOriginal_SRDSTMP, object __paramOriginal_SRTSTMP, IDataBridge dbconnection, out int recordsaffected)
        {

            // A null bridge is rejected before any parameter table is built, so callers get a
            // StoredProcedureException rather than a NullReferenceException from the
            // ExecuteNonQuery call further down.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Keys here must match, character for character, the placeholder names written in the
            // filter string passed to ExecuteNonQuery below (for example
            // "__paramOriginal_SRSUBID"), because the filter refers to the values only by these
            // names.
            Hashtable originalParameters = new Hashtable();

            // SRSUBID is compared by exact double equality in the filter, so 1234.0 matches a
            // stored 1234 but a value off by a rounding step would match nothing.
            originalParameters.Add("__paramOriginal_SRSUBID", __paramOriginal_SRSUBID);
            originalParameters.Add("__paramOriginal_SRSEQ", __paramOriginal_SRSEQ);
            // From SRREV through SREND, these values travel in the same table, but the filter text
            // names only SRSUBID, SRSEQ, SROSTMP, SRDSTMP and SRTSTMP, so these entries do not
            // narrow which rows are deleted.
            originalParameters.Add("__paramOriginal_SRREV", __paramOriginal_SRREV);
            originalParameters.Add("__paramOriginal_SRRECDU", __paramOriginal_SRRECDU);
            originalParameters.Add("__paramOriginal_SRRECDA", __paramOriginal_SRRECDA);
            originalParameters.Add("__paramOriginal_SRCPREC", __paramOriginal_SRCPREC);
            originalParameters.Add("__paramOriginal_SRSENT", __paramOriginal_SRSENT);
            originalParameters.Add("__paramOriginal_SRCPSNT", __paramOriginal_SRCPSNT);
            originalParameters.Add("__paramOriginal_SRRETDU", __paramOriginal_SRRETDU);
            originalParameters.Add("__paramOriginal_SRRETDA", __paramOriginal_SRRETDA);
            originalParameters.Add("__paramOriginal_SRCPRET", __paramOriginal_SRCPRET);
            originalParameters.Add("__paramOriginal_SRSTAT", __paramOriginal_SRSTAT);
            originalParameters.Add("__paramOriginal_SRFWDDA", __paramOriginal_SRFWDDA);
            originalParameters.Add("__paramOriginal_SRCPFWD", __paramOriginal_SRCPFWD);
            originalParameters.Add("__paramOriginal_SRREM", __paramOriginal_SRREM);
            originalParameters.Add("__paramOriginal_SRSTART", __paramOriginal_SRSTART);
            originalParameters.Add("__paramOriginal_SREND", __paramOriginal_SREND);
            // The three stamp columns sit in the filter next to SRSUBID and SRSEQ; if any of them
            // no longer holds the value passed here, no row matches and recordsaffected comes back
            // as 0 instead of an error being raised.
            originalParameters.Add("__paramOriginal_SROSTMP", __paramOriginal_SROSTMP);
            // Date values are stored exactly as the caller passed them, with no Convert.ToDateTime
            // step as in the insert method, so null, DBNull or a string reach the bridge
            // unchanged.
            originalParameters.Add("__paramOriginal_SRDSTMP", __paramOriginal_SRDSTMP);
            originalParameters.Add("__paramOriginal_SRTSTMP", __paramOriginal_SRTSTMP);
            // Starts the count at 0; the bridge call then assigns the real count through the same
            // out argument.
            recordsaffected = 0;

            // Delete call: the new-values table is null because a delete carries no new row, and
            // the filter repeats the WHERE clause from the CREATE PROCEDURE text on the attribute,
            // including the literal "_PUSHDOWN_ = 2" term.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_SUBMITTAL_SBM_REVISION",
             " SRSUBID = __paramOriginal_SRSUBID   AND   SRSEQ = __paramOriginal_SRSEQ   AND   SROSTMP = __paramOriginal_SROSTMP   AND   SRDSTMP = __paramOriginal_SRDSTMP   AND   SRTSTMP = __paramOriginal_SRTSTMP   AND   _PUSHDOWN_ = 2 ",  originalParameters, null, QueryType.Delete, out recordsaffected);
        }

        /// <summary>
        /// Each bracketed entry in the call text pairs a column with its .NET type and the @
        /// parameter of the CREATE PROCEDURE text; this insert lists 21 columns, one more than the
        /// delete above, the extra one being SRRWID.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubmittalRevisions_INSERT [!Double:SRSUBID:Default:@SRSUBID], [!Byte:SRSEQ:Default:@SRSEQ], [!String:SRREV:Default:@SRREV], [!DateTime:SRRECDU:Default:@SRRECDU], [!DateTime:SRRECDA:Default:@SRRECDA], [!Byte:SRCPREC:Default:@SRCPREC], [!DateTime:SRSENT:Default:@SRSENT], [!Byte:SRCPSNT:Default:@SRCPSNT], [!DateTime:SRRETDU:Default:@SRRETDU], [!DateTime:SRRETDA:Default:@SRRETDA], [!Byte:SRCPRET:Default:@SRCPRET], [!String:SRSTAT:Default:@SRSTAT], [!DateTime:SRFWDDA:Default:@SRFWDDA], [!Byte:SRCPFWD:Default:@SRCPFWD], [!String:SRREM:Default:@SRREM], [!DateTime:SRSTART:Default:@SRSTART], [!DateTime:SREND:Default:@SREND], [!String:SROSTMP:Default:@SROSTMP], [!DateTime:SRDSTMP:Default:@SRDSTMP], [!DateTime:SRTSTMP:Default:@SRTSTMP], [!String:SRRWID:Default:@SRRWID]")]
        [StoredProcedureAliasInformation(new string[0], new string[0], new string[] { "PJD_DOCUMENT_SUBMITTAL_SBM_REVISION" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_SBM_REVISION" }), StoredProcedureOriginalQuery("CREATE PROCEDURE spAllSubmittalRevisions_INSERT (@SRSUBID System.Double, @SRSEQ System.Byte, @SRREV System.String, @SRRECDU System.DateTime, @SRRECDA System.DateTime, @SRCPREC System.Byte, @SRSENT System.DateTime, @SRCPSNT System.Byte, @SRRETDU System.DateTime, @SRRETDA System.DateTime, @SRCPRET System.Byte, @SRSTAT System.String, @SRFWDDA System.DateTime, @SRCPFWD System.Byte, @SRREM System.String, @SRSTART System.DateTime, @SREND System.DateTime, @SROSTMP System.String, @SRDSTMP System.DateTime, @SRTSTMP System.DateTime, @SRRWID System.String) AS INSERT INTO PJD_DOCUMENT_SUBMITTAL_SBM_REVISION (SRSUBID, SRSEQ, SRREV, SRRECDU, SRRECDA, SRCPREC, SRSENT, SRCPSNT, SRRETDU, SRRETDA, SRCPRET, SRSTAT, SRFWDDA, SRCPFWD, SRREM, SRSTART, SREND, SROSTMP, SRDSTMP, SRTSTMP, SRRWID) VALUES(@SRSUBID, @SRSEQ, @SRREV, @SRRECDU, @SRRECDA, @SRCPREC, @SRSENT, @SRCPSNT, @SRRETDU, @SRRETDA, @SRCPRET, @SRSTAT, @SRFWDDA, @SRCPFWD, @SRREM, @SRSTART, @SREND, @SROSTMP, @SRDSTMP, @SRTSTMP, @SRRWID)")]
        [StoredProcedureTableName("PJD_DOCUMENT_SUBMITTAL_SBM_REVISION")]
        public static DataTable spAllSubmittalRevisions_INSERT(double __paramSRSUBID, byte __paramSRSEQ, string __paramSRREV, object __paramSRRECDU, object __paramSRRECDA, byte __paramSRCPREC, object __paramSRSENT, byte __paramSRCPSNT, object __paramSRRETDU, object __paramSRRETDA, byte __paramSRCPRET, string __paramSRSTAT, object __paramSRFWDDA, byte __paramSRCPFWD, string __paramSRREM, object __paramSRSTART, object __paramSREND, string __paramSROSTMP, object __paramSRDSTMP, object __paramSRTSTMP, string __paramSRRWID, IDataBridge dbconnection, out int recordsaffected)
        {
            // Same guard as in the delete: without a bridge nothing can run, so the method fails
            // fast.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Set to 0 up front; ExecuteNonQuery overwrites it through its out argument.
            recordsaffected = 0;
            // newParameters is keyed by bare column names (no "__param" prefix) and holds the row
            // values to insert, with date columns normalized below.
            Hashtable newParameters = new Hashtable();

            newParameters.Add("SRSUBID", __paramSRSUBID);
            newParameters.Add("SRSEQ", __paramSRSEQ);
            newParameters.Add("SRREV", __paramSRREV);
            // Date columns are typed object so callers can pass null or DBNull; those pass through
            // untouched, anything else goes through Convert.ToDateTime, so a boxed DateTime is
            // returned as is, a parsable string becomes a DateTime, and an unparsable string
            // throws FormatException before the bridge is called.
            newParameters.Add("SRRECDU", ((__paramSRRECDU == null) || (__paramSRRECDU is System.DBNull)) ? __paramSRRECDU : System.Convert.ToDateTime(__paramSRRECDU));
            newParameters.Add("SRRECDA", ((__paramSRRECDA == null) || (__paramSRRECDA is System.DBNull)) ? __paramSRRECDA : System.Convert.ToDateTime(__paramSRRECDA));
            // Byte counters go in without conversion; the byte parameter type already limits them
            // to 0 through 255.
            newParameters.Add("SRCPREC", __paramSRCPREC);
            newParameters.Add("SRSENT", ((__paramSRSENT == null) || (__paramSRSENT is System.DBNull)) ? __paramSRSENT : System.Convert.ToDateTime(__paramSRSENT));
            newParameters.Add("SRCPSNT", __paramSRCPSNT);
            newParameters.Add("SRRETDU", ((__paramSRRETDU == null) || (__paramSRRETDU is System.DBNull)) ? __paramSRRETDU : System.Convert.ToDateTime(__paramSRRETDU));
            newParameters.Add("SRRETDA", ((__paramSRRETDA == null) || (__paramSRRETDA is System.DBNull)) ? __paramSRRETDA : System.Convert.ToDateTime(__paramSRRETDA));
            newParameters.Add("SRCPRET", __paramSRCPRET);
            newParameters.Add("SRSTAT", __paramSRSTAT);
            newParameters.Add("SRFWDDA", ((__paramSRFWDDA == null) || (__paramSRFWDDA is System.DBNull)) ? __paramSRFWDDA : System.Convert.ToDateTime(__paramSRFWDDA));
            newParameters.Add("SRCPFWD", __paramSRCPFWD);
            newParameters.Add("SRREM", __paramSRREM);
            newParameters.Add("SRSTART", ((__paramSRSTART == null) || (__paramSRSTART is System.DBNull)) ? __paramSRSTART : System.Convert.ToDateTime(__paramSRSTART));
            newParameters.Add("SREND", ((__paramSREND == null) || (__paramSREND is System.DBNull)) ? __paramSREND : System.Convert.ToDateTime(__paramSREND));
            newParameters.Add("SROSTMP", __paramSROSTMP);
            newParameters.Add("SRDSTMP", ((__paramSRDSTMP == null) || (__paramSRDSTMP is System.DBNull)) ? __paramSRDSTMP : System.Convert.ToDateTime(__paramSRDSTMP));
            newParameters.Add("SRTSTMP", ((__paramSRTSTMP == null) || (__paramSRTSTMP is System.DBNull)) ? __paramSRTSTMP : System.Convert.ToDateTime(__paramSRTSTMP));
            // SRRWID is the one column only the insert carries; it is passed as the caller's
            // string, null included.
            newParameters.Add("SRRWID", __paramSRRWID);

            // This second table uses the "__param"-prefixed names and keeps the caller's raw
            // values, so dates here are not converted: a string stays a string even though its
            // counterpart in newParameters is a DateTime.
            Hashtable originalParameters = new Hashtable();

            originalParameters.Add("__paramSRSUBID", __paramSRSUBID);
            originalParameters.Add("__paramSRSEQ", __paramSRSEQ);
            originalParameters.Add("__paramSRREV", __paramSRREV);
            originalParameters.Add("__paramSRRECDU", __paramSRRECDU);
            originalParameters.Add("__paramSRRECDA", __paramSRRECDA);
            originalParameters.Add("__paramSRCPREC", __paramSRCPREC);
            originalParameters.Add("__paramSRSENT", __paramSRSENT);
            originalParameters.Add("__paramSRCPSNT", __paramSRCPSNT);
            originalParameters.Add("__paramSRRETDU", __paramSRRETDU);
            originalParameters.Add("__paramSRRETDA", __paramSRRETDA);
            originalParameters.Add("__paramSRCPRET", __paramSRCPRET);
            originalParameters.Add("__paramSRSTAT", __paramSRSTAT);
            originalParameters.Add("__paramSRFWDDA", __paramSRFWDDA);
            originalParameters.Add("__paramSRCPFWD", __paramSRCPFWD);
            originalParameters.Add("__paramSRREM", __paramSRREM);
            originalParameters.Add("__paramSRSTART", __paramSRSTART);
            originalParameters.Add("__paramSREND", __paramSREND);
            originalParameters.Add("__paramSROSTMP", __paramSROSTMP);
            originalParameters.Add("__paramSRDSTMP", __paramSRDSTMP);
            originalParameters.Add("__paramSRTSTMP", __paramSRTSTMP);
            originalParameters.Add("__paramSRRWID", __paramSRRWID);

            // An empty table is handed to the bridge; whether any columns appear in it afterwards
            // depends entirely on what ExecuteNonQuery writes into it.
            DataTable resultTable = new DataTable();

            // The filter is an empty string because an insert matches no existing rows; the bridge
            // receives both the original and new value tables along with QueryType.Insert.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_SUBMITTAL_SBM_REVISION",
            "",  
            originalParameters, newParameters, QueryType.Insert, resultTable, out recordsaffected);

            // A table with no columns is treated as "no result": if the bridge adds none, the
            // caller receives null rather than an empty DataTable, so callers must check for null.
            if (resultTable.Columns.Count > 0)
            {
                return resultTable;
            }
            return null;
        }

        /// <summary>
        /// Reads the totals rows of one job: the single double argument is matched against STNUM,
        /// and the column list "*" returns every column of the table.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spSubmittalTotalsByJobForJob (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB WHERE STNUM=@jobID and _PUSHDOWN_=2"), StoredProcedureTableName("PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spSubmittalTotalsByJobForJob [!Double:jobID:Default:@jobID]")]
        [StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB" }), StoredProcedureColumns(new string[] { "*" })]
        public static DataSet spSubmittalTotalsByJobForJob(double __paramjobID, IDataBridge dbconnection, out int recordsaffected)
        {
            // Guard against a missing bridge, as in the other methods.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // The DataSet only wraps the single scanned table, which ends up as Tables[0].
            DataSet set = new DataSet();
            // No ordering columns are requested, which matches clearing DefaultView.Sort after the
            // scan.
            StringCollection orderbycols = new StringCollection();
            Hashtable hashtable = new Hashtable();

            // The key "__paramjobID" is the placeholder the filter string below refers to.
            hashtable.Add("__paramjobID", __paramjobID);
            // Lock and placeholder tables are passed empty, so the scan runs with
            // LockAction.Default and no forced locks.
            Hashtable forcelocks = new Hashtable();
            Hashtable placeholders = new Hashtable();
            recordsaffected = 0;
            DataTable table2 = null;

            // Filter keeps rows whose STNUM equals the job value exactly; a job passed as 1001.0
            // selects only rows stored with STNUM 1001.
            table2 = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB",
            " STNUM = __paramjobID   AND   _PUSHDOWN_ = 2 ",  
             hashtable, forcelocks, orderbycols, placeholders, LockAction.Default, "");

    		// The scanned table becomes Tables[0]; the lines below read it back through that
    		// index.
    		set.Tables.Add(table2);
            if (table2 != null)
            {
                // Sort is cleared so the view keeps the order the scan returned, and the count
                // reported is simply the number of rows, e.g. 3 rows gives recordsaffected 3.
                set.Tables[0].DefaultView.Sort = "";
                recordsaffected = set.Tables[0].Rows.Count;
            }
            return set;
        }

        /// <summary>
        /// Unfiltered variant of the read above: no arguments besides the bridge, and the whole
        /// totals table is returned.
        /// </summary>
        [StoredProcedureTableName("PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB"), StoredProcedureColumns(new string[] { "*" })]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubmittalTotalsByJob ")]
        [StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB" }), StoredProcedureOriginalQuery("CREATE PROCEDURE spAllSubmittalTotalsByJob() AS SELECT * FROM PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB")]
        public static DataSet spAllSubmittalTotalsByJob(IDataBridge dbconnection, out int recordsaffected)
        {
            // Same bridge guard as the filtered read.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet set = new DataSet();
            StringCollection orderbycols = new StringCollection();
            // The parameter table stays empty because the filter below names no placeholders.
            Hashtable hashtable = new Hashtable();
            Hashtable forcelocks = new Hashtable();
            Hashtable placeholders = new Hashtable();
            recordsaffected = 0;
            DataTable table2 = null;

            // An empty filter string puts no condition on the scan, so every row of the totals
            // table is read.
            table2 = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB",
            "",  
             hashtable, forcelocks, orderbycols, placeholders, LockAction.Default, "");

    		set.Tables.Add(table2);
            if (table2 != null)
            {
                set.Tables[0].DefaultView.Sort = "";
                // recordsaffected is the full row count of the table, since nothing was filtered
                // out.
                recordsaffected = set.Tables[0].Rows.Count;
            }
            return set;
        }

        /// <summary>
        /// Deletes a totals row: STNUM plus the three stamp columns form the filter, while STNSUB,
        /// STSUB and STAPPRV are passed along but not matched on.
        /// </summary>
        [StoredProcedureTableName("PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB"), StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubmittalTotalsByJob_DELETE [!Double:STNUM:Original:@Original_STNUM], [!UInt16:STNSUB:Original:@Original_STNSUB], [!UInt16:STSUB:Original:@Original_STSUB], [!UInt16:STAPPRV:Original:@Original_STAPPRV], [!String:STOSTMP:Original:@Original_STOSTMP], [!DateTime:STDSTMP:Original:@Original_STDSTMP], [!DateTime:STTSTMP:Original:@Original_STTSTMP]")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllSubmittalTotalsByJob_DELETE (@Original_STNUM System.Double, @Original_STNSUB System.UInt16, @Original_STSUB System.UInt16, @Original_STAPPRV System.UInt16, @Original_STOSTMP System.String, @Original_STDSTMP System.DateTime, @Original_STTSTMP System.DateTime) AS DELETE FROM PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB WHERE STNUM=@Original_STNUM and STOSTMP=@Original_STOSTMP and STDSTMP=@Original_STDSTMP and STTSTMP=@Original_STTSTMP and _PUSHDOWN_=2")]
        [StoredProcedureAliasInformation(new string[0], new string[0], new string[] { "PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB" })]
        public static void spAllSubmittalTotalsByJob_DELETE(double __paramOriginal_STNUM, ushort __paramOriginal_STNSUB, ushort __paramOriginal_STSUB, ushort __paramOriginal_STAPPRV, string __paramOriginal_STOSTMP, object __paramOriginal_STDSTMP, object __paramOriginal_STTSTMP, IDataBridge dbconnection, out int recordsaffected)
        {

            // Reject a missing bridge before building parameters.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Keys mirror the "__paramOriginal_" placeholders in the filter; the three ushort
            // counts are included in the table even though the filter does not reference them.
            Hashtable originalParameters = new Hashtable();

            originalParameters.Add("__paramOriginal_STNUM", __paramOriginal_STNUM);
            originalParameters.Add("__paramOriginal_STNSUB", __paramOriginal_STNSUB);
            originalParameters.Add("__paramOriginal_STSUB", __paramOriginal_STSUB);
            originalParameters.Add("__paramOriginal_STAPPRV", __paramOriginal_STAPPRV);
            originalParameters.Add("__paramOriginal_STOSTMP", __paramOriginal_STOSTMP);
            // Stamp dates are stored raw, so whatever type the caller passed is what the filter
            // compares against STDSTMP and STTSTMP.
            originalParameters.Add("__paramOriginal_STDSTMP", __paramOriginal_STDSTMP);
            originalParameters.Add("__paramOriginal_STTSTMP", __paramOriginal_STTSTMP);
            // Initial value only; the delete call assigns the final count through the out
            // argument.
            recordsaffected = 0;

            // A stale stamp or an unknown STNUM matches no row, and the call reports 0 affected
            // rows rather than failing.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB",
             " STNUM = __paramOriginal_STNUM   AND   STOSTMP = __paramOriginal_STOSTMP   AND   STDSTMP = __paramOriginal_STDSTMP   AND   STTSTMP = __paramOriginal_STTSTMP   AND   _PUSHDOWN_ = 2 ",  originalParameters, null, QueryType.Delete, out recordsaffected);
        }

        /// <summary>
        /// Insert counterpart for the totals table: eight columns, the delete's seven plus STRWID.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubmittalTotalsByJob_INSERT [!Double:STNUM:Default:@STNUM], [!UInt16:STNSUB:Default:@STNSUB], [!UInt16:STSUB:Default:@STSUB], [!UInt16:STAPPRV:Default:@STAPPRV], [!String:STOSTMP:Default:@STOSTMP], [!DateTime:STDSTMP:Default:@STDSTMP], [!DateTime:STTSTMP:Default:@STTSTMP], [!String:STRWID:Default:@STRWID]")]
        [StoredProcedureAliasInformation(new string[0], new string[0], new string[] { "PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB" }), StoredProcedureOriginalQuery("CREATE PROCEDURE spAllSubmittalTotalsByJob_INSERT (@STNUM System.Double, @STNSUB System.UInt16, @STSUB System.UInt16, @STAPPRV System.UInt16, @STOSTMP System.String, @STDSTMP System.DateTime, @STTSTMP System.DateTime, @STRWID System.String) AS INSERT INTO PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB (STNUM, STNSUB, STSUB, STAPPRV, STOSTMP, STDSTMP, STTSTMP, STRWID) VALUES(@STNUM, @STNSUB, @STSUB, @STAPPRV, @STOSTMP, @STDSTMP, @STTSTMP, @STRWID)")]
        [StoredProcedureTableName("PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB")]
        public static DataTable spAllSubmittalTotalsByJob_INSERT(double __paramSTNUM, ushort __paramSTNSUB, ushort __paramSTSUB, ushort __paramSTAPPRV, string __paramSTOSTMP, object __paramSTDSTMP, object __paramSTTSTMP, string __paramSTRWID, IDataBridge dbconnection, out int recordsaffected)
        {
            // Same bridge guard as the other methods.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Starts at 0 until the bridge reports the insert count.
            recordsaffected = 0;
            // Column-named table with the values for the new totals row.
            Hashtable newParameters = new Hashtable();

            // The three counts are ushort, so each is limited to 0 through 65535 before it reaches
            // the bridge.
            newParameters.Add("STNUM", __paramSTNUM);
            newParameters.Add("STNSUB", __paramSTNSUB);
            newParameters.Add("STSUB", __paramSTSUB);
            newParameters.Add("STAPPRV", __paramSTAPPRV);
            newParameters.Add("STOSTMP", __paramSTOSTMP);
            // Same date normalization as the revision insert: null or DBNull pass through, other
            // values go through Convert.ToDateTime and may throw on input it cannot convert.
            newParameters.Add("STDSTMP", ((__paramSTDSTMP == null) || (__paramSTDSTMP is System.DBNull)) ? __paramSTDSTMP : System.Convert.ToDateTime(__paramSTDSTMP));
            newParameters.Add("STTSTMP", ((__paramSTTSTMP == null) || (__paramSTTSTMP is System.DBNull)) ? __paramSTTSTMP : System.Convert.ToDateTime(__paramSTTSTMP));
            newParameters.Add("STRWID", __paramSTRWID);

            // Prefixed names with unconverted caller values, built the same way as in the revision
            // insert.
            Hashtable originalParameters = new Hashtable();

            originalParameters.Add("__paramSTNUM", __paramSTNUM);
            originalParameters.Add("__paramSTNSUB", __paramSTNSUB);
            originalParameters.Add("__paramSTSUB", __paramSTSUB);
            originalParameters.Add("__paramSTAPPRV", __paramSTAPPRV);
            originalParameters.Add("__paramSTOSTMP", __paramSTOSTMP);
            originalParameters.Add("__paramSTDSTMP", __paramSTDSTMP);
            originalParameters.Add("__paramSTTSTMP", __paramSTTSTMP);
            originalParameters.Add("__paramSTRWID", __paramSTRWID);

            // Filled, if at all, by the bridge during the insert.
            DataTable resultTable = new DataTable();

            // Empty filter: the insert targets no existing row.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB",
            "",  
            originalParameters, newParameters, QueryType.Insert, resultTable, out recordsaffected);

            // A result is returned only when the bridge added columns; otherwise the caller gets
            // null.
            if (resultTable.Columns.Count > 0)
            {
                return resultTable;
            }
            return null;
        }

        /// <summary>
        /// Per-job read of the spec-section table; note the job column here is SSTNUM, not the
        /// STNUM used by the totals table.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spSubmittalBySpecSectionForJob (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION WHERE SSTNUM=@jobID and _PUSHDOWN_=2"), StoredProcedureColumns(new string[] { "*" })]
        [StoredProcedureTableName("PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spSubmittalBySpecSectionForJob [!Double:jobID:Default:@jobID]")]
        [StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION" })]
        public static DataSet spSubmittalBySpecSectionForJob(double __paramjobID, IDataBridge dbconnection, out int recordsaffected)
        {
            // Guard against a missing bridge.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet set = new DataSet();
            StringCollection orderbycols = new StringCollection();
            Hashtable hashtable = new Hashtable();

            // The placeholder name matches the "__paramjobID" token in the filter below.
            hashtable.Add("__paramjobID", __paramjobID);
            Hashtable forcelocks = new Hashtable();
            Hashtable placeholders = new Hashtable();
            recordsaffected = 0;
            DataTable table2 = null;

            // Rows are kept only when SSTNUM equals the job value exactly and the literal
            // "_PUSHDOWN_ = 2" term holds.
            table2 = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION",
            " SSTNUM = __paramjobID   AND   _PUSHDOWN_ = 2 ",  
             hashtable, forcelocks, orderbycols, placeholders, LockAction.Default, "");

    		set.Tables.Add(table2);
            if (table2 != null)
            {
                // Sort is cleared, keeping scan order; recordsaffected becomes the number of
                // matching rows.
                set.Tables[0].DefaultView.Sort = "";
                recordsaffected = set.Tables[0].Rows.Count;
            }
            return set;
        }

        /// <summary>
        /// Returns the whole spec-section table with no filter and no parameters.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubmittalBySpecSection ")]
        [StoredProcedureTableName("PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION"), StoredProcedureOriginalQuery("CREATE PROCEDURE spAllSubmittalBySpecSection () AS SELECT * FROM PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION")]
        [StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION" }, new string[] { "PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION" }), StoredProcedureColumns(new string[] { "*" })]
        public static DataSet spAllSubmittalBySpecSection(IDataBridge dbconnection, out int recordsaffected)
        {
            // Same bridge guard.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet set = new DataSet();
            StringCollection orderbycols = new StringCollection();
            Hashtable hashtable = new Hashtable();
            Hashtable forcelocks = new Hashtable();
            Hashtable placeholders = new Hashtable();
            recordsaffected = 0;
            DataTable table2 = null;

            // The empty filter reads every row, so recordsaffected below is the table's total row
            // count.
            table2 = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION",
            "",  
             hashtable, forcelocks, orderbycols, placeholders, LockAction.Default, "");

    		set.Tables.Add(table2);
            if (table2 != null)
            {
                set.Tables[0].DefaultView.Sort = "";
                // For example, a table holding 12 rows reports 12.
                recordsaffected = set.Tables[0].Rows.Count;
            }
            return set;
        }
    }



}
