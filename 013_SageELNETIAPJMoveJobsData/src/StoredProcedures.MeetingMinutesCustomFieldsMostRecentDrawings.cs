/*
 * Each static method here runs one query for one table through an IDataBridge and hands back the
 * rows, the affected count, or both. Reads go through ExecuteScan and come back as a DataSet with
 * a single table; deletes and the insert go through ExecuteNonQuery and report their count through
 * its out argument. Every method first rejects a null bridge, then puts its arguments into a
 * Hashtable whose keys are the names used in the filter string. The attributes on each method
 * record its original query text, call path, columns, table name and alias lists. The methods
 * share no state, so no call order is needed.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;
using Sage.ELNETIA.PJMoveJobsData;

namespace Sage.ELNETIA.PJMoveJobsData {
    public partial class StoredProcedures
    {
        /// <summary>
        /// Scans PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS with the fixed filter from its
        /// attribute's query, copied in as written, and returns a DataSet holding that one table,
        /// with recordsaffected set to its row count. The method takes no query arguments, so every
        /// call sends the same request to the bridge.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spMeetingMinutesCustomFieldsSchema () AS SELECT * FROM PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS WHERE _RNF_=0,0")]
        [StoredProcedureColumnsAttribute(new [] {"*"})]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spMeetingMinutesCustomFieldsSchema ")]
        [StoredProcedureAliasInformationAttribute(new [] {"*"}, new [] {"*"}, new string[]{"PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS"}, new string[]{"PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS"})]
        public static DataSet spMeetingMinutesCustomFieldsSchema(IDataBridge dbconnection, out int recordsaffected) {
            // The check comes before any object is built, so a null bridge fails with
            // StoredProcedureException instead of a NullReferenceException at the ExecuteScan call
            // below.
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet DataSet1 = new System.Data.DataSet();
            StringCollection StrColl1 = new StringCollection();
            // ht0 carries named values that the filter string refers to; this filter names none,
            // so it stays empty. ht1, StrColl1 and ht2 are passed empty to every scan in this
            // file.
            System.Collections.Hashtable ht0 = new System.Collections.Hashtable();
            Hashtable ht1 = new System.Collections.Hashtable();
            Hashtable ht2 = new System.Collections.Hashtable();
            // As an out parameter it must be set before any return; it stays 0 when the scan gives
            // back no table.
            recordsaffected = 0;
            DataTable table = null;
            // The filter is the WHERE clause of the attribute's query rewritten with spaced
            // tokens. The trailing 0 and empty string are the same in every scan in this file.
            table = dbconnection.ExecuteScan("PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS", " _RNF_ = 0,0 " , ht0, ht1, StrColl1, ht2, 0, "");
            // The DataSet gets exactly one table, so Tables[0] below is the table the scan
            // returned.
            DataSet1.Tables.Add(table);
            if (table != null) {
                // An empty Sort leaves the default view unsorted, so its rows come in the order
                // the table holds them.
                DataSet1.Tables[0].DefaultView.Sort = ""; 
                // The count is the number of rows in the scanned table, for example 3 rows gives
                // recordsaffected = 3.
                recordsaffected = DataSet1.Tables[0].Rows.Count;
            }
            return DataSet1;
        }
        [StoredProcedureAliasInformationAttribute(new [] {"*"}, new [] {"*"}, new string[]{"PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES"}, new string[]{"PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spMostRecentMeetingMinutesForMeetingMinutes " +
        "[!Double:meetingMinutesID:Default:@meetingMinutesID]")]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spMostRecentMeetingMinutesForMeetingMinutes " +
        "(@meetingMinutesID System.Double) AS SELECT * FROM PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES WHERE MRMID=@meetingMinutesID and _PUSHDOWN_=2")]
        [StoredProcedureColumnsAttribute(new [] {"*"})]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES")]
        public static DataSet spMostRecentMeetingMinutesForMeetingMinutes(Double __parammeetingMinutesID, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet DataSet1 = new System.Data.DataSet();
            StringCollection StrColl1 = new StringCollection();
            System.Collections.Hashtable ht0 = new System.Collections.Hashtable();
            // The key is spelled exactly as the token in the filter passed to ExecuteScan below,
            // so renaming one means renaming the other. The double is boxed when stored.
            ht0.Add("__parammeetingMinutesID", __parammeetingMinutesID);
            Hashtable ht1 = new System.Collections.Hashtable();
            Hashtable ht2 = new System.Collections.Hashtable();
            recordsaffected = 0;
            DataTable table = null;
            // The id is compared as a double, so a whole-number id such as 42 is matched as 42.0.
            table = dbconnection.ExecuteScan("PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES", " MRMID = __parammeetingMinutesID   AND   _PUSHDOWN_ = 2 " , ht0, ht1, StrColl1, ht2, 0, "");
            DataSet1.Tables.Add(table);
            if (table != null) {
                // Same result shaping as the other scans: the view stays unsorted and the count is
                // the row count.
                DataSet1.Tables[0].DefaultView.Sort = ""; 
                recordsaffected = DataSet1.Tables[0].Rows.Count;
            }
            return DataSet1;
        }
        /// <summary>
        /// Returns every row of PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES. It takes no arguments,
        /// and every parameter table is empty.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllMostRecentMeetingMinutes() AS SELECT * FROM PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES")]
        [StoredProcedureAliasInformationAttribute(new [] {"*"}, new [] {"*"}, new string[]{"PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES"}, new string[]{"PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES"})]
        [StoredProcedureColumnsAttribute(new [] {"*"})]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMostRecentMeetingMinutes ")]
        public static DataSet spAllMostRecentMeetingMinutes(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet DataSet1 = new System.Data.DataSet();
            StringCollection StrColl1 = new StringCollection();
            System.Collections.Hashtable ht0 = new System.Collections.Hashtable();
            Hashtable ht1 = new System.Collections.Hashtable();
            Hashtable ht2 = new System.Collections.Hashtable();
            recordsaffected = 0;
            DataTable table = null;
            // The empty filter matches the query in the attribute, which has no WHERE clause, so
            // the whole table is scanned.
            table = dbconnection.ExecuteScan("PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES", "" , ht0, ht1, StrColl1, ht2, 0, "");
            DataSet1.Tables.Add(table);
            if (table != null) {
                // With no filter, the count is the size of the whole table as returned.
                DataSet1.Tables[0].DefaultView.Sort = ""; 
                recordsaffected = DataSet1.Tables[0].Rows.Count;
            }
            return DataSet1;
        }
        /// <summary>
        /// Deletes rows of PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES that match the original MRJOB,
        /// MRTYPE, MROPSTP, MRDTSTP and MRTMSTP values, with _PUSHDOWN_ = 2, as in the attribute's
        /// DELETE. Both date columns are typed Object, so a caller can pass null or DBNull as well
        /// as a DateTime. The count of deleted rows is the one ExecuteNonQuery writes to its out
        /// argument.
        /// </summary>
        [StoredProcedureAliasInformationAttribute(new string [] {}, new string [] {}, new string[]{ "PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES"}, new string[]{ "PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES"})]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllMostRecentMeetingMinutes_DELETE (@Original_MRJOB System.Double, @Original_MRTYPE System.String, " +
        "@Original_MRMID System.Double, @Original_MROPSTP System.String, @Original_MRDTSTP System.DateTime, @Original_MRTMSTP System.DateTime) AS " +
        "DELETE FROM PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES WHERE MRJOB=@Original_MRJOB and MRTYPE=@Original_MRTYPE and MROPSTP=@Original_MROPSTP and MRDTSTP=@Original_MRDTSTP and MRTMSTP=@Original_MRTMSTP and _PUSHDOWN_=2")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMostRecentMeetingMinutes_DELETE " +
        "[!Double:MRJOB:Original:@Original_MRJOB], [!String:MRTYPE:Original:@Original_MRTYPE], " +
        "[!Double:MRMID:Original:@Original_MRMID], [!String:MROPSTP:Original:@Original_MROPSTP], [!DateTime:MRDTSTP:Original:@Original_MRDTSTP], " +
        "[!DateTime:MRTMSTP:Original:@Original_MRTMSTP]")]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES")]
        public static void spAllMostRecentMeetingMinutes_DELETE(Double __paramOriginal_MRJOB, String __paramOriginal_MRTYPE, Double __paramOriginal_MRMID, String __paramOriginal_MROPSTP, Object __paramOriginal_MRDTSTP, Object __paramOriginal_MRTMSTP, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Keys carry the __paramOriginal_ prefix so they match the tokens in the delete
            // filter. Hashtable.Add throws on a repeated key, so each name may appear only once.
            System.Collections.Hashtable ht0 = new System.Collections.Hashtable();
            ht0.Add("__paramOriginal_MRJOB", __paramOriginal_MRJOB);
            ht0.Add("__paramOriginal_MRTYPE", __paramOriginal_MRTYPE);
            ht0.Add("__paramOriginal_MRMID", __paramOriginal_MRMID);
            ht0.Add("__paramOriginal_MROPSTP", __paramOriginal_MROPSTP);
            ht0.Add("__paramOriginal_MRDTSTP", __paramOriginal_MRDTSTP);
            ht0.Add("__paramOriginal_MRTMSTP", __paramOriginal_MRTMSTP);
            // This 0 is replaced, since ExecuteNonQuery must assign its own out argument, and
            // recordsaffected is passed as that argument.
            recordsaffected = 0;
            // For a delete the named values go in the third argument and the fourth is null. The
            // insert below uses the fourth argument for column values.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES", " MRJOB = __paramOriginal_MRJOB   AND   MRTYPE = __paramOriginal_MRTYPE   AND   MROPSTP = __paramOriginal_MROPSTP   AND   MRDTSTP = __paramOriginal_MRDTSTP   AND   MRTMSTP = __paramOriginal_MRTMSTP   AND   _PUSHDOWN_ = 2 ", ht0, null, QueryType.DELETEROW, out recordsaffected);
        }
        /// <summary>
        /// Inserts one row into PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES from seven values. It
        /// builds two tables of the same values: ht0 keyed by bare column names, and ht1 keyed by
        /// __param names. It returns the DataTable the bridge fills, or null if the bridge added no
        /// columns to it.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllMostRecentMeetingMinutes_INSERT (" +
        "@MRJOB System.Double, @MRTYPE System.String, @MRMID System.Double, @MROPSTP System.String, " +
        "@MRDTSTP System.DateTime, @MRTMSTP System.DateTime, @MRRWID System.String) " +
        "AS INSERT INTO PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES " +
        "(MRJOB, MRTYPE, MRMID, MROPSTP, MRDTSTP, MRTMSTP, MRRWID) " +
        "VALUES(@MRJOB, @MRTYPE, @MRMID, @MROPSTP, @MRDTSTP, @MRTMSTP, @MRRWID)")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMostRecentMeetingMinutes_INSERT " +
        "[!Double:MRJOB:Default:@MRJOB], [!String:MRTYPE:Default:@MRTYPE], " +
        "[!Double:MRMID:Default:@MRMID], [!String:MROPSTP:Default:@MROPSTP], [!DateTime:MRDTSTP:Default:@MRDTSTP], " +
        "[!DateTime:MRTMSTP:Default:@MRTMSTP], [!String:MRRWID:Default:@MRRWID]")]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES")]
        [StoredProcedureAliasInformationAttribute(new string [] {}, new string [] {}, new string[]{ "PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES"}, new string[]{ "PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES"})]
        public static DataTable spAllMostRecentMeetingMinutes_INSERT(Double __paramMRJOB, String __paramMRTYPE, Double __paramMRMID, String __paramMROPSTP, Object __paramMRDTSTP, Object __paramMRTMSTP, String __paramMRRWID, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Set first, like the other methods, though the call to ExecuteNonQuery below replaces
            // it through its out argument.
            recordsaffected = 0;
            // ht0 maps each column name to the value to write, and is passed as the fourth
            // argument of ExecuteNonQuery.
            Hashtable ht0 = new Hashtable();
            ht0.Add("MRJOB", __paramMRJOB);
            ht0.Add("MRTYPE", __paramMRTYPE);
            ht0.Add("MRMID", __paramMRMID);
            ht0.Add("MROPSTP", __paramMROPSTP);
            // A null or DBNull date passes through as is, so the column can be written empty; any
            // other value goes through Convert.ToDateTime. A DateTime stays the same, a string in
            // a date format is parsed, and a value that cannot be converted throws before the
            // bridge is called.
            ht0.Add("MRDTSTP", ((__paramMRDTSTP == null || __paramMRDTSTP is System.DBNull)) ? __paramMRDTSTP : System.Convert.ToDateTime(__paramMRDTSTP));
            ht0.Add("MRTMSTP", ((__paramMRTMSTP == null || __paramMRTMSTP is System.DBNull)) ? __paramMRTMSTP : System.Convert.ToDateTime(__paramMRTMSTP));
            ht0.Add("MRRWID", __paramMRRWID);

            // ht1 holds the same arguments under __param names and is passed as the third
            // argument, the slot that the delete methods fill with their filter values.
            System.Collections.Hashtable ht1 = new System.Collections.Hashtable();
            ht1.Add("__paramMRJOB", __paramMRJOB);
            ht1.Add("__paramMRTYPE", __paramMRTYPE);
            ht1.Add("__paramMRMID", __paramMRMID);
            ht1.Add("__paramMROPSTP", __paramMROPSTP);
            // Unlike ht0, the date values here are stored as given, with no conversion.
            ht1.Add("__paramMRDTSTP", __paramMRDTSTP);
            ht1.Add("__paramMRTMSTP", __paramMRTMSTP);
            ht1.Add("__paramMRRWID", __paramMRRWID);

            // An empty DataTable is handed to the bridge to fill; the method reads only its column
            // count afterwards.
            DataTable table = new DataTable();
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES", "", ht1, ht0, QueryType.INSERTROW, table, out recordsaffected);
            // A table with no columns counts as no result, so callers receive null and must check
            // for it before reading the table.
            if (table.Columns.Count > 0) {
                return table;
            }
            else {
                return null;
            }
        }
        /// <summary>
        /// Returns the rows of PJD_DOCUMENT_DRAWING whose DRJOB equals the given job id and whose
        /// _PUSHDOWN_ is 2. For example, a job id of 7 yields only rows with DRJOB 7, and
        /// recordsaffected counts them.
        /// </summary>
        [StoredProcedureColumnsAttribute(new string[]{ "*"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spDrawingsForJob [!Double:jobID:Default:@jobID]")]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spDrawingsForJob (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_DRAWING WHERE DRJOB=@jobID and _PUSHDOWN_=2")]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_DRAWING")]
        [StoredProcedureAliasInformationAttribute(new [] {"*"}, new [] {"*"}, new string[]{"PJD_DOCUMENT_DRAWING"}, new string[]{"PJD_DOCUMENT_DRAWING"})]
        public static DataSet spDrawingsForJob(Double __paramjobID, IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet DataSet1 = new System.Data.DataSet();
            StringCollection StrColl1 = new StringCollection();
            System.Collections.Hashtable ht0 = new System.Collections.Hashtable();
            // Key and filter token are both __paramjobID; they must stay spelled alike.
            ht0.Add("__paramjobID", __paramjobID);
            Hashtable ht1 = new System.Collections.Hashtable();
            Hashtable ht2 = new System.Collections.Hashtable();
            recordsaffected = 0;
            DataTable table = null;
            // The filter repeats the attribute query's WHERE clause with the @jobID parameter
            // renamed to __paramjobID.
            table = dbconnection.ExecuteScan("PJD_DOCUMENT_DRAWING", " DRJOB = __paramjobID   AND   _PUSHDOWN_ = 2 " , ht0, ht1, StrColl1, ht2, 0, "");
            DataSet1.Tables.Add(table);
            if (table != null) {
                DataSet1.Tables[0].DefaultView.Sort = ""; 
                recordsaffected = DataSet1.Tables[0].Rows.Count;
            }
            return DataSet1;
        }
        /// <summary>
        /// Returns every row of PJD_DOCUMENT_DRAWING, with the same single-table DataSet shape and
        /// row count as the other scans.
        /// </summary>
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_DRAWING")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllDrawings ")]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllDrawings () AS SELECT * FROM PJD_DOCUMENT_DRAWING")]
        [StoredProcedureColumnsAttribute(new [] {"*"})]
        [StoredProcedureAliasInformationAttribute(new [] {"*"}, new [] {"*"}, new string[]{"PJD_DOCUMENT_DRAWING"}, new string[]{"PJD_DOCUMENT_DRAWING"})]
        public static DataSet spAllDrawings(IDataBridge dbconnection, out int recordsaffected) {
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet DataSet1 = new System.Data.DataSet();
            StringCollection StrColl1 = new StringCollection();
            System.Collections.Hashtable ht0 = new System.Collections.Hashtable();
            Hashtable ht1 = new System.Collections.Hashtable();
            Hashtable ht2 = new System.Collections.Hashtable();
            recordsaffected = 0;
            DataTable table = null;
            // No filter, so the scan covers the whole table.
            table = dbconnection.ExecuteScan("PJD_DOCUMENT_DRAWING", "" , ht0, ht1, StrColl1, ht2, 0, "");
            DataSet1.Tables.Add(table);
            if (table != null) {
                // The count is the total rows returned, or 0 if the scan gave no table.
                DataSet1.Tables[0].DefaultView.Sort = ""; 
                recordsaffected = DataSet1.Tables[0].Rows.Count;
            }
            return DataSet1;
        }
        /// <summary>
        /// Deletes PJD_DOCUMENT_DRAWING rows by DRID, the three values DROSTMP, DRDSTMP and
        /// DRTSTMP, and _PUSHDOWN_ = 2, as in the attribute's DELETE. It takes 34 original values,
        /// seven of them date columns typed Object so that null or DBNull can be passed. A row
        /// whose DROSTMP, DRDSTMP or DRTSTMP no longer equals the passed value is not matched, and
        /// the count then reflects that.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllDrawings_DELETE " +
        "(@Original_DRID System.Double, @Original_DRJOB System.Double, @Original_DRDISC System.String, " +
        "@Original_DRNUM System.String, @Original_DRSORTN System.String, @Original_DRREV System.String, " +
        "@Original_DRSORTR System.String, @Original_DRSKTCH System.String, @Original_DRSORTS System.String, " +
        "@Original_DRDATE System.DateTime, @Original_DRTITLE System.String, @Original_DRCUR System.Boolean, " +
        "@Original_DRCMNTS System.String, @Original_DRCOST System.Boolean, @Original_DRAMT System.String, " +
        "@Original_DRSCHED System.Boolean, @Original_DRTIME System.String, @Original_DRSRC System.String, " +
        "@Original_DRSRCN System.String, @Original_DRSRCDT System.DateTime, @Original_DRRECDT System.DateTime, " +
        "@Original_DRPCT System.UInt16, @Original_DRSTAT System.String, @Original_DRSTDT System.DateTime, " +
        "@Original_DRAPRVD System.Boolean, @Original_DRAPDT System.DateTime, @Original_DRSIZE System.String, " +
        "@Original_DRSCALE System.String, @Original_DRAREA System.String, @Original_DRMISC1 System.String, " +
        "@Original_DRMISC2 System.String, @Original_DROSTMP System.String, @Original_DRDSTMP System.DateTime, " +
        "@Original_DRTSTMP System.DateTime) AS DELETE FROM PJD_DOCUMENT_DRAWING WHERE DRID=@Original_DRID and DROSTMP=@Original_DROSTMP and DRDSTMP=@Original_DRDSTMP and DRTSTMP=@Original_DRTSTMP and _PUSHDOWN_=2")]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_DRAWING")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllDrawings_DELETE " +
        "[!Double:DRID:Original:@Original_DRID], [!Double:DRJOB:Original:@Original_DRJOB], [!String:DRDISC:Original:@Original_DRDISC], [!String:DRNUM:Original:@Original_DRNUM], " +
        "[!String:DRSORTN:Original:@Original_DRSORTN], [!String:DRREV:Original:@Original_DRREV], [!String:DRSORTR:Original:@Original_DRSORTR], " +
        "[!String:DRSKTCH:Original:@Original_DRSKTCH], [!String:DRSORTS:Original:@Original_DRSORTS], [!DateTime:DRDATE:Original:@Original_DRDATE], [!String:DRTITLE:Original:@Original_DRTITLE], " +
        "[!Boolean:DRCUR:Original:@Original_DRCUR], [!String:DRCMNTS:Original:@Original_DRCMNTS], [!Boolean:DRCOST:Original:@Original_DRCOST], [!String:DRAMT:Original:@Original_DRAMT], " +
        "[!Boolean:DRSCHED:Original:@Original_DRSCHED], [!String:DRTIME:Original:@Original_DRTIME], [!String:DRSRC:Original:@Original_DRSRC], [!String:DRSRCN:Original:@Original_DRSRCN], " +
        "[!DateTime:DRSRCDT:Original:@Original_DRSRCDT], [!DateTime:DRRECDT:Original:@Original_DRRECDT], [!UInt16:DRPCT:Original:@Original_DRPCT], [!String:DRSTAT:Original:@Original_DRSTAT], " +
        "[!DateTime:DRSTDT:Original:@Original_DRSTDT], [!Boolean:DRAPRVD:Original:@Original_DRAPRVD], [!DateTime:DRAPDT:Original:@Original_DRAPDT], [!String:DRSIZE:Original:@Original_DRSIZE], " +
        "[!String:DRSCALE:Original:@Original_DRSCALE], [!String:DRAREA:Original:@Original_DRAREA], [!String:DRMISC1:Original:@Original_DRMISC1], [!String:DRMISC2:Original:@Original_DRMISC2], " +
        "[!String:DROSTMP:Original:@Original_DROSTMP], [!DateTime:DRDSTMP:Original:@Original_DRDSTMP], [!DateTime:DRTSTMP:Original:@Original_DRTSTMP]")]
        [StoredProcedureAliasInformationAttribute(new string [] {}, new string [] {}, new string[]{ "PJD_DOCUMENT_DRAWING"}, new string[]{ "PJD_DOCUMENT_DRAWING"})]
        public static void spAllDrawings_DELETE(Double __paramOriginal_DRID, Double __paramOriginal_DRJOB, String __paramOriginal_DRDISC, String __paramOriginal_DRNUM, String __paramOriginal_DRSORTN, String __paramOriginal_DRREV, String __paramOriginal_DRSORTR, String __paramOriginal_DRSKTCH, String __paramOriginal_DRSORTS, Object __paramOriginal_DRDATE, String __paramOriginal_DRTITLE, Boolean __paramOriginal_DRCUR, String __paramOriginal_DRCMNTS, Boolean __paramOriginal_DRCOST, String __paramOriginal_DRAMT, Boolean __paramOriginal_DRSCHED, String __paramOriginal_DRTIME, String __paramOriginal_DRSRC, String __paramOriginal_DRSRCN, Object __paramOriginal_DRSRCDT, Object __paramOriginal_DRRECDT, UInt16 __paramOriginal_DRPCT, String __paramOriginal_DRSTAT, Object __paramOriginal_DRSTDT, Boolean __paramOriginal_DRAPRVD, Object __paramOriginal_DRAPDT, String __paramOriginal_DRSIZE, String __paramOriginal_DRSCALE, String __paramOriginal_DRAREA, String __paramOriginal_DRMISC1, String __paramOriginal_DRMISC2, String __paramOriginal_DROSTMP, Object __paramOriginal_DRDSTMP, Object __paramOriginal_DRTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            // The connection is checked before the 34 values are bound, so a null bridge fails
            // without building the table.
            if (dbconnection == null) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Every argument goes in under its own __paramOriginal_ key. The keys are all
            // distinct; adding one that repeats a name would throw ArgumentException.
            System.Collections.Hashtable ht0 = new System.Collections.Hashtable();
            ht0.Add("__paramOriginal_DRID", __paramOriginal_DRID);
            ht0.Add("__paramOriginal_DRJOB", __paramOriginal_DRJOB);
            ht0.Add("__paramOriginal_DRDISC", __paramOriginal_DRDISC);
            ht0.Add("__paramOriginal_DRNUM", __paramOriginal_DRNUM);
            ht0.Add("__paramOriginal_DRSORTN", __paramOriginal_DRSORTN);
            ht0.Add("__paramOriginal_DRREV", __paramOriginal_DRREV);
            ht0.Add("__paramOriginal_DRSORTR", __paramOriginal_DRSORTR);
            ht0.Add("__paramOriginal_DRSKTCH", __paramOriginal_DRSKTCH);
            ht0.Add("__paramOriginal_DRSORTS", __paramOriginal_DRSORTS);
            // Date values are stored as passed, with no Convert.ToDateTime step like the one in
            // the insert.
            ht0.Add("__paramOriginal_DRDATE", __paramOriginal_DRDATE);
            ht0.Add("__paramOriginal_DRTITLE", __paramOriginal_DRTITLE);
            ht0.Add("__paramOriginal_DRCUR", __paramOriginal_DRCUR);
            ht0.Add("__paramOriginal_DRCMNTS", __paramOriginal_DRCMNTS);
            ht0.Add("__paramOriginal_DRCOST", __paramOriginal_DRCOST);
            ht0.Add("__paramOriginal_DRAMT", __paramOriginal_DRAMT);
            ht0.Add("__paramOriginal_DRSCHED", __paramOriginal_DRSCHED);
            ht0.Add("__paramOriginal_DRTIME", __paramOriginal_DRTIME);
            ht0.Add("__paramOriginal_DRSRC", __paramOriginal_DRSRC);
            ht0.Add("__paramOriginal_DRSRCN", __paramOriginal_DRSRCN);
            ht0.Add("__paramOriginal_DRSRCDT", __paramOriginal_DRSRCDT);
            ht0.Add("__paramOriginal_DRRECDT", __paramOriginal_DRRECDT);
            // DRPCT is a UInt16, so it is boxed as ushort, not int.
            ht0.Add("__paramOriginal_DRPCT", __paramOriginal_DRPCT);
            ht0.Add("__paramOriginal_DRSTAT", __paramOriginal_DRSTAT);
            ht0.Add("__paramOriginal_DRSTDT", __paramOriginal_DRSTDT);
            ht0.Add("__paramOriginal_DRAPRVD", __paramOriginal_DRAPRVD);
            ht0.Add("__paramOriginal_DRAPDT", __paramOriginal_DRAPDT);
            ht0.Add("__paramOriginal_DRSIZE", __paramOriginal_DRSIZE);
            ht0.Add("__paramOriginal_DRSCALE", __paramOriginal_DRSCALE);
            ht0.Add("__paramOriginal_DRAREA", __paramOriginal_DRAREA);
            ht0.Add("__paramOriginal_DRMISC1", __paramOriginal_DRMISC1);
            ht0.Add("__paramOriginal_DRMISC2", __paramOriginal_DRMISC2);
            ht0.Add("__paramOriginal_DROSTMP", __paramOriginal_DROSTMP);
            ht0.Add("__paramOriginal_DRDSTMP", __paramOriginal_DRDSTMP);
            ht0.Add("__paramOriginal_DRTSTMP", __paramOriginal_DRTSTMP);
            recordsaffected = 0;
            // Only DRID, DROSTMP, DRDSTMP, DRTSTMP and _PUSHDOWN_ appear in this filter, which
            // matches the query in the attribute. The count of deleted rows comes back through
            // recordsaffected.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_DRAWING", " DRID = __paramOriginal_DRID   AND   DROSTMP = __paramOriginal_DROSTMP   AND   DRDSTMP = __paramOriginal_DRDSTMP   AND   DRTSTMP = __paramOriginal_DRTSTMP   AND   _PUSHDOWN_ = 2 ", ht0, null, QueryType.DELETEROW, out recordsaffected);
        }
    }
}
