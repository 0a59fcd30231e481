#pragma warning disable 1591

namespace Sage.ELNETIA.PJMoveJobsData {
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Data.Common;
    using System.Collections;
    using Sage.Data.ELNETIA;
    
    
    public partial class StoredProcedures {
        
        /// <summary>
        /// Deletes one meeting-minutes item row through a single ExecuteNonQuery call; the caller
        /// passes every column as it was read, and the bridge reports the number of rows removed
        /// through recordsaffected.
        /// </summary>
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMeetingMinutesItems_DELETE [!Double:MIMID:Original:@Original_MIMID], [!String:MISEQ:Original:@Original_MISEQ], [!Double:MIID:Original:@Original_MIID], [!Double:MIJOB:Original:@Original_MIJOB], [!String:MINUM:Original:@Original_MINUM], [!String:MITOPIC:Original:@Original_MITOPIC], [!String:MISPEC:Original:@Original_MISPEC], [!String:MISUBJ:Original:@Original_MISUBJ], [!String:MIDESC:Original:@Original_MIDESC], [!String:MIURG:Original:@Original_MIURG], [!String:MIMISC:Original:@Original_MIMISC], [!DateTime:MIOPNDT:Original:@Original_MIOPNDT], [!DateTime:MIDUEDT:Original:@Original_MIDUEDT], [!Boolean:MICLOSD:Original:@Original_MICLOSD], [!DateTime:MICLSDT:Original:@Original_MICLSDT], [!Boolean:MINEW:Original:@Original_MINEW], [!String:MIOPSTP:Original:@Original_MIOPSTP], [!DateTime:MIDTSTP:Original:@Original_MIDTSTP], [!DateTime:MITMSTP:Original:@Original_MITMSTP]")]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllMeetingMinutesItems_DELETE (@Original_MIMID System.Double, @Original_MISEQ System.String, @Original_MIID System.Double, @Original_MIJOB System.Double, @Original_MINUM System.String, @Original_MITOPIC System.String, @Original_MISPEC System.String, @Original_MISUBJ System.String, @Original_MIDESC System.String, @Original_MIURG System.String, @Original_MIMISC System.String, @Original_MIOPNDT System.DateTime, @Original_MIDUEDT System.DateTime, @Original_MICLOSD System.Boolean, @Original_MICLSDT System.DateTime, @Original_MINEW System.Boolean, @Original_MIOPSTP System.String, @Original_MIDTSTP System.DateTime, @Original_MITMSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_MEETING_MINUTES_ITEM WHERE MIMID=@Original_MIMID and MISEQ=@Original_MISEQ and MIOPSTP=@Original_MIOPSTP and MIDTSTP=@Original_MIDTSTP and MITMSTP=@Original_MITMSTP and _PUSHDOWN_=2")]
        [StoredProcedureAliasInformation(new string[] {
                }, new string[] {
                }, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ITEM"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ITEM"})]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MEETING_MINUTES_ITEM")]
        public static void spAllMeetingMinutesItems_DELETE(double __paramOriginal_MIMID, string __paramOriginal_MISEQ, double __paramOriginal_MIID, double __paramOriginal_MIJOB, string __paramOriginal_MINUM, string __paramOriginal_MITOPIC, string __paramOriginal_MISPEC, string __paramOriginal_MISUBJ, string __paramOriginal_MIDESC, string __paramOriginal_MIURG, string __paramOriginal_MIMISC, object __paramOriginal_MIOPNDT, object __paramOriginal_MIDUEDT, bool __paramOriginal_MICLOSD, object __paramOriginal_MICLSDT, bool __paramOriginal_MINEW, string __paramOriginal_MIOPSTP, object __paramOriginal_MIDTSTP, object __paramOriginal_MITMSTP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // A null bridge is rejected with StoredProcedureException before any parameter work,
            // so nothing reaches the database.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Keys carry the __paramOriginal_ prefix because the filter string below names the
            // values that way, as in "MIMID = __paramOriginal_MIMID"; a key and its token in the
            // filter must stay spelled alike. Hashtable.Add throws on a duplicate key, so each
            // name may appear only once.
            Hashtable paramsIn = new Hashtable();
            paramsIn.Add("__paramOriginal_MIMID", __paramOriginal_MIMID);
            paramsIn.Add("__paramOriginal_MISEQ", __paramOriginal_MISEQ);
            paramsIn.Add("__paramOriginal_MIID", __paramOriginal_MIID);
            paramsIn.Add("__paramOriginal_MIJOB", __paramOriginal_MIJOB);
            paramsIn.Add("__paramOriginal_MINUM", __paramOriginal_MINUM);
            paramsIn.Add("__paramOriginal_MITOPIC", __paramOriginal_MITOPIC);
            paramsIn.Add("__paramOriginal_MISPEC", __paramOriginal_MISPEC);
            paramsIn.Add("__paramOriginal_MISUBJ", __paramOriginal_MISUBJ);
            paramsIn.Add("__paramOriginal_MIDESC", __paramOriginal_MIDESC);
            paramsIn.Add("__paramOriginal_MIURG", __paramOriginal_MIURG);
            paramsIn.Add("__paramOriginal_MIMISC", __paramOriginal_MIMISC);
            // Date arguments are boxed objects and go in unconverted here, unlike in the insert,
            // so null or DBNull reaches the bridge exactly as given.
            paramsIn.Add("__paramOriginal_MIOPNDT", __paramOriginal_MIOPNDT);
            paramsIn.Add("__paramOriginal_MIDUEDT", __paramOriginal_MIDUEDT);
            paramsIn.Add("__paramOriginal_MICLOSD", __paramOriginal_MICLOSD);
            paramsIn.Add("__paramOriginal_MICLSDT", __paramOriginal_MICLSDT);
            paramsIn.Add("__paramOriginal_MINEW", __paramOriginal_MINEW);
            paramsIn.Add("__paramOriginal_MIOPSTP", __paramOriginal_MIOPSTP);
            paramsIn.Add("__paramOriginal_MIDTSTP", __paramOriginal_MIDTSTP);
            paramsIn.Add("__paramOriginal_MITMSTP", __paramOriginal_MITMSTP);
            // The bridge call writes recordsaffected again through its own out parameter, so the
            // value seen by the caller is whatever the bridge reports.
            recordsaffected = 0;
            // The filter matches on MIMID, MISEQ and the three MIOPSTP, MIDTSTP and MITMSTP stamp
            // columns, plus the _PUSHDOWN_ = 2 term copied from the procedure text. For example,
            // if a row was read with MIMID 12 and MISEQ "A" and another writer has since changed
            // its MIDTSTP, the filter no longer matches and the bridge should report 0 rows
            // affected. The null argument fills the second parameter table slot, which the insert
            // uses for its column values.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_MEETING_MINUTES_ITEM", " MIMID = __paramOriginal_MIMID   AND   MISEQ = __paramOriginal_MISEQ   AND   " +
                    "MIOPSTP = __paramOriginal_MIOPSTP   AND   " +
                    "MIDTSTP = __paramOriginal_MIDTSTP   AND   " +
                    "MITMSTP = __paramOriginal_MITMSTP   AND   _PUSHDOWN_ = 2 ", paramsIn, null, Sage.Data.ELNETIA.QueryType.NonQuery, out recordsaffected);
        }
        
        /// <summary>
        /// Inserts one meeting-minutes item row, including MIRWID, __NOTES__ and __LINKS__, and
        /// returns whatever table the bridge fills in response, or null when that table has no
        /// columns.
        /// </summary>
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMeetingMinutesItems_INSERT [!Double:MIMID:Default:@MIMID], [!String:MISEQ:Default:@MISEQ], [!Double:MIID:Default:@MIID], [!Double:MIJOB:Default:@MIJOB], [!String:MINUM:Default:@MINUM], [!String:MITOPIC:Default:@MITOPIC], [!String:MISPEC:Default:@MISPEC], [!String:MISUBJ:Default:@MISUBJ], [!String:MIDESC:Default:@MIDESC], [!String:MIURG:Default:@MIURG], [!String:MIMISC:Default:@MIMISC], [!DateTime:MIOPNDT:Default:@MIOPNDT], [!DateTime:MIDUEDT:Default:@MIDUEDT], [!Boolean:MICLOSD:Default:@MICLOSD], [!DateTime:MICLSDT:Default:@MICLSDT], [!Boolean:MINEW:Default:@MINEW], [!String:MIOPSTP:Default:@MIOPSTP], [!DateTime:MIDTSTP:Default:@MIDTSTP], [!DateTime:MITMSTP:Default:@MITMSTP], [!String:MIRWID:Default:@MIRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllMeetingMinutesItems_INSERT (@MIMID System.Double, @MISEQ System.String, @MIID System.Double, @MIJOB System.Double, @MINUM System.String, @MITOPIC System.String, @MISPEC System.String, @MISUBJ System.String, @MIDESC System.String, @MIURG System.String, @MIMISC System.String, @MIOPNDT System.DateTime, @MIDUEDT System.DateTime, @MICLOSD System.Boolean, @MICLSDT System.DateTime, @MINEW System.Boolean, @MIOPSTP System.String, @MIDTSTP System.DateTime, @MITMSTP System.DateTime, @MIRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJD_DOCUMENT_MEETING_MINUTES_ITEM (MIMID, MISEQ, MIID, MIJOB, MINUM, MITOPIC, MISPEC, MISUBJ, MIDESC, MIURG, MIMISC, MIOPNDT, MIDUEDT, MICLOSD, MICLSDT, MINEW, MIOPSTP, MIDTSTP, MITMSTP, MIRWID, __NOTES__, __LINKS__) VALUES(@MIMID, @MISEQ, @MIID, @MIJOB, @MINUM, @MITOPIC, @MISPEC, @MISUBJ, @MIDESC, @MIURG, @MIMISC, @MIOPNDT, @MIDUEDT, @MICLOSD, @MICLSDT, @MINEW, @MIOPSTP, @MIDTSTP, @MITMSTP, @MIRWID, @__NOTES__, @__LINKS__)")]
        [StoredProcedureAliasInformation(new string[] {
                }, new string[] {
                }, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ITEM"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ITEM"})]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MEETING_MINUTES_ITEM")]
        public static System.Data.DataTable spAllMeetingMinutesItems_INSERT(double __paramMIMID, string __paramMISEQ, double __paramMIID, double __paramMIJOB, string __paramMINUM, string __paramMITOPIC, string __paramMISPEC, string __paramMISUBJ, string __paramMIDESC, string __paramMIURG, string __paramMIMISC, object __paramMIOPNDT, object __paramMIDUEDT, bool __paramMICLOSD, object __paramMICLSDT, bool __paramMINEW, string __paramMIOPSTP, object __paramMIDTSTP, object __paramMITMSTP, string __paramMIRWID, string __param__NOTES__, string __param__LINKS__, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Set before any Hashtable work so the out parameter is defined even if the bridge
            // call is never reached.
            recordsaffected = 0;
            Hashtable paramsIn = new Hashtable();
            // Unlike the delete, these keys are the bare column names, the same names as the
            // column list in the INSERT text, because this table carries the values to be written.
            paramsIn.Add("MIMID", __paramMIMID);
            paramsIn.Add("MISEQ", __paramMISEQ);
            paramsIn.Add("MIID", __paramMIID);
            paramsIn.Add("MIJOB", __paramMIJOB);
            paramsIn.Add("MINUM", __paramMINUM);
            paramsIn.Add("MITOPIC", __paramMITOPIC);
            paramsIn.Add("MISPEC", __paramMISPEC);
            paramsIn.Add("MISUBJ", __paramMISUBJ);
            paramsIn.Add("MIDESC", __paramMIDESC);
            paramsIn.Add("MIURG", __paramMIURG);
            paramsIn.Add("MIMISC", __paramMIMISC);
            // Each date is normalised the same way: null and DBNull pass through unchanged so the
            // column can be left empty, while anything else goes through Convert.ToDateTime. For
            // example, a boxed DateTime keeps its value, a string is parsed under the current
            // culture, and an unparseable string throws FormatException before the bridge is
            // called.
            paramsIn.Add("MIOPNDT", ((((__paramMIOPNDT == null) 
                            || (__paramMIOPNDT is System.DBNull)) ? __paramMIOPNDT : Convert.ToDateTime(__paramMIOPNDT))));
            paramsIn.Add("MIDUEDT", ((((__paramMIDUEDT == null) 
                            || (__paramMIDUEDT is System.DBNull)) ? __paramMIDUEDT : Convert.ToDateTime(__paramMIDUEDT))));
            // Booleans, doubles and strings are stored as given; only the five date arguments get
            // the null-aware conversion.
            paramsIn.Add("MICLOSD", __paramMICLOSD);
            paramsIn.Add("MICLSDT", ((((__paramMICLSDT == null) 
                            || (__paramMICLSDT is System.DBNull)) ? __paramMICLSDT : Convert.ToDateTime(__paramMICLSDT))));
            paramsIn.Add("MINEW", __paramMINEW);
            paramsIn.Add("MIOPSTP", __paramMIOPSTP);
            paramsIn.Add("MIDTSTP", ((((__paramMIDTSTP == null) 
                            || (__paramMIDTSTP is System.DBNull)) ? __paramMIDTSTP : Convert.ToDateTime(__paramMIDTSTP))));
            paramsIn.Add("MITMSTP", ((((__paramMITMSTP == null) 
                            || (__paramMITMSTP is System.DBNull)) ? __paramMITMSTP : Convert.ToDateTime(__paramMITMSTP))));
            paramsIn.Add("MIRWID", __paramMIRWID);
            paramsIn.Add("__NOTES__", __param__NOTES__);
            paramsIn.Add("__LINKS__", __param__LINKS__);
            // A second table holds the same arguments under __param-prefixed names, with the date
            // arguments left as the raw objects passed in rather than the converted values.
            Hashtable paramsOut = new Hashtable();
            paramsOut.Add("__paramMIMID", __paramMIMID);
            paramsOut.Add("__paramMISEQ", __paramMISEQ);
            paramsOut.Add("__paramMIID", __paramMIID);
            paramsOut.Add("__paramMIJOB", __paramMIJOB);
            paramsOut.Add("__paramMINUM", __paramMINUM);
            paramsOut.Add("__paramMITOPIC", __paramMITOPIC);
            paramsOut.Add("__paramMISPEC", __paramMISPEC);
            paramsOut.Add("__paramMISUBJ", __paramMISUBJ);
            paramsOut.Add("__paramMIDESC", __paramMIDESC);
            paramsOut.Add("__paramMIURG", __paramMIURG);
            paramsOut.Add("__paramMIMISC", __paramMIMISC);
            paramsOut.Add("__paramMIOPNDT", __paramMIOPNDT);
            paramsOut.Add("__paramMIDUEDT", __paramMIDUEDT);
            paramsOut.Add("__paramMICLOSD", __paramMICLOSD);
            paramsOut.Add("__paramMICLSDT", __paramMICLSDT);
            paramsOut.Add("__paramMINEW", __paramMINEW);
            paramsOut.Add("__paramMIOPSTP", __paramMIOPSTP);
            paramsOut.Add("__paramMIDTSTP", __paramMIDTSTP);
            paramsOut.Add("__paramMITMSTP", __paramMITMSTP);
            paramsOut.Add("__paramMIRWID", __paramMIRWID);
            paramsOut.Add("__param__NOTES__", __param__NOTES__);
            paramsOut.Add("__param__LINKS__", __param__LINKS__);
            // An empty DataTable is handed to the bridge to fill with any result of the insert.
            DataTable table = new DataTable();
            // The prefixed table goes in the first parameter slot and the column-keyed table in
            // the second, the reverse of the delete; the filter is empty and the query type is
            // Scalar rather than NonQuery. Swapping the two Hashtables would change which key set
            // the bridge sees in each slot.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_MEETING_MINUTES_ITEM", "", paramsOut, paramsIn, Sage.Data.ELNETIA.QueryType.Scalar, table, out recordsaffected);
            // A table that came back with no columns is reported as null, so callers must check
            // for null before reading rows.
            if ((table.Columns.Count > 0)) {
                return table;
            }
            return null;
        }
        
        /// <summary>
        /// Reads every attendee row whose MAID equals the given meeting-minutes ID and wraps the
        /// resulting table in a new DataSet.
        /// </summary>
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spMeetingMinutesAttendeesForMeetingMinutes [!Double:meetingMinutesID:Default:@meetingMinutesID]")]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spMeetingMinutesAttendeesForMeetingMinutes (@meetingMinutesID System.Double) AS SELECT * FROM PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE WHERE MAID=@meetingMinutesID  and _PUSHDOWN_=2")]
        [StoredProcedureAliasInformation(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE"})]
        [StoredProcedureColumns(new string[] {
                "*"})]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE")]
        public static DataSet spMeetingMinutesAttendeesForMeetingMinutes(double __parammeetingMinutesID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // The field list, output table and order-by table stay empty; they are passed only
            // because ExecuteScan takes them, and no ordering is requested.
            DataSet dataSet = new DataSet();
            StringCollection strFieldsIn = new StringCollection();
            Hashtable paramsIn = new Hashtable();
            // The key matches the __parammeetingMinutesID token in the filter, which is compared
            // against MAID.
            paramsIn.Add("__parammeetingMinutesID", __parammeetingMinutesID);
            Hashtable paramsOut = new Hashtable();
            Hashtable orderby = new Hashtable();
            recordsaffected = 0;
            System.Data.DataTable dataTable = null;
            // Filters on MAID and the _PUSHDOWN_ = 2 term from the procedure text, with the
            // default lock action and an empty final argument.
            dataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE", " MAID = __parammeetingMinutesID   AND   " +
                    "_PUSHDOWN_ = 2 ", paramsIn, paramsOut, strFieldsIn, orderby, Sage.Data.ELNETIA.LockAction.Default, "");
            // The scanned table becomes Tables[0] of the returned DataSet, which the lines below
            // rely on.
            dataSet.Tables.Add(dataTable);
            // Only when a table came back is the row count copied into recordsaffected; for
            // example, a meeting with three attendee rows yields 3. Setting Sort to an empty
            // string leaves the default view in the order the rows were returned.
            if ((dataTable != null)) {
                dataSet.Tables[0].DefaultView.Sort = "";
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            return dataSet;
        }
        
        /// <summary>
        /// Reads the whole attendee table with no filter: unlike the per-meeting read, neither a
        /// MAID condition nor the _PUSHDOWN_ term is sent.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllMeetingMinutesAttendees () AS SELECT * FROM PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMeetingMinutesAttendees ")]
        [StoredProcedureAliasInformation(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE"})]
        [StoredProcedureColumns(new string[] {
                "*"})]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE")]
        public static DataSet spAllMeetingMinutesAttendees(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet dataSet = new DataSet();
            StringCollection strFieldsIn = new StringCollection();
            Hashtable paramsIn = new Hashtable();
            Hashtable paramsOut = new Hashtable();
            Hashtable orderby = new Hashtable();
            recordsaffected = 0;
            System.Data.DataTable dataTable = null;
            // An empty filter string asks the bridge for every row, so the result size grows with
            // the whole table.
            dataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE", "", paramsIn, paramsOut, strFieldsIn, orderby, Sage.Data.ELNETIA.LockAction.Default, "");
            dataSet.Tables.Add(dataTable);
            if ((dataTable != null)) {
                // recordsaffected becomes the total number of attendee rows returned, and the view
                // is left unsorted.
                dataSet.Tables[0].DefaultView.Sort = "";
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            return dataSet;
        }
        
        /// <summary>
        /// Deletes one attendee row through ExecuteNonQuery using the values the caller read
        /// earlier; here the sequence column MASEQ is a double, whereas the item table's MISEQ is a
        /// string.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllMeetingMinutesAttendees_DELETE (@Original_MAID System.Double, @Original_MASEQ System.Double, @Original_MAJOB System.Double, @Original_MARGATT System.Boolean, @Original_MAATTD System.Boolean, @Original_MACMMNT System.String, @Original_MAOPSTP System.String, @Original_MADTSTP System.DateTime, @Original_MATMSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE WHERE MAID=@Original_MAID and MASEQ=@Original_MASEQ and MAOPSTP=@Original_MAOPSTP and MADTSTP=@Original_MADTSTP and MATMSTP=@Original_MATMSTP  and _PUSHDOWN_=2")]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMeetingMinutesAttendees_DELETE [!Double:MAID:Original:@Original_MAID], [!Double:MASEQ:Original:@Original_MASEQ], [!Double:MAJOB:Original:@Original_MAJOB], [!Boolean:MARGATT:Original:@Original_MARGATT], [!Boolean:MAATTD:Original:@Original_MAATTD], [!String:MACMMNT:Original:@Original_MACMMNT], [!String:MAOPSTP:Original:@Original_MAOPSTP], [!DateTime:MADTSTP:Original:@Original_MADTSTP], [!DateTime:MATMSTP:Original:@Original_MATMSTP]")]
        [StoredProcedureAliasInformation(new string[] {
                }, new string[] {
                }, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE"})]
        public static void spAllMeetingMinutesAttendees_DELETE(double __paramOriginal_MAID, double __paramOriginal_MASEQ, double __paramOriginal_MAJOB, bool __paramOriginal_MARGATT, bool __paramOriginal_MAATTD, string __paramOriginal_MACMMNT, string __paramOriginal_MAOPSTP, object __paramOriginal_MADTSTP, object __paramOriginal_MATMSTP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            Hashtable paramsIn = new Hashtable();
            // All nine original values are keyed with the __paramOriginal_ prefix that the filter
            // below uses, and the two dates go in unconverted.
            paramsIn.Add("__paramOriginal_MAID", __paramOriginal_MAID);
            paramsIn.Add("__paramOriginal_MASEQ", __paramOriginal_MASEQ);
            paramsIn.Add("__paramOriginal_MAJOB", __paramOriginal_MAJOB);
            paramsIn.Add("__paramOriginal_MARGATT", __paramOriginal_MARGATT);
            paramsIn.Add("__paramOriginal_MAATTD", __paramOriginal_MAATTD);
            paramsIn.Add("__paramOriginal_MACMMNT", __paramOriginal_MACMMNT);
            paramsIn.Add("__paramOriginal_MAOPSTP", __paramOriginal_MAOPSTP);
            paramsIn.Add("__paramOriginal_MADTSTP", __paramOriginal_MADTSTP);
            paramsIn.Add("__paramOriginal_MATMSTP", __paramOriginal_MATMSTP);
            // The bridge call assigns recordsaffected again through its own out parameter.
            recordsaffected = 0;
            // The filter matches on MAID, MASEQ and the MAOPSTP, MADTSTP and MATMSTP stamp columns
            // plus _PUSHDOWN_ = 2, so a row whose stamps changed after it was read is not matched
            // and the reported count stays 0.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE", " MAID = __paramOriginal_MAID   AND   MASEQ = __paramOriginal_MASEQ   AND   " +
                    "MAOPSTP = __paramOriginal_MAOPSTP   AND   " +
                    "MADTSTP = __paramOriginal_MADTSTP   AND   " +
                    "MATMSTP = __paramOriginal_MATMSTP   AND   _PUSHDOWN_ = 2 ", paramsIn, null, Sage.Data.ELNETIA.QueryType.NonQuery, out recordsaffected);
        }
        
        /// <summary>
        /// Inserts one attendee row with the ten columns named in the INSERT text, without the
        /// notes and links columns the item insert carries, and returns the bridge's result table
        /// or null.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllMeetingMinutesAttendees_INSERT (@MAID System.Double, @MASEQ System.Double, @MAJOB System.Double, @MARGATT System.Boolean, @MAATTD System.Boolean, @MACMMNT System.String, @MAOPSTP System.String, @MADTSTP System.DateTime, @MATMSTP System.DateTime, @MARWID System.String) AS INSERT INTO PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE (MAID, MASEQ, MAJOB, MARGATT, MAATTD, MACMMNT, MAOPSTP, MADTSTP, MATMSTP, MARWID) VALUES(@MAID, @MASEQ, @MAJOB, @MARGATT, @MAATTD, @MACMMNT, @MAOPSTP, @MADTSTP, @MATMSTP, @MARWID)")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllMeetingMinutesAttendees_INSERT [!Double:MAID:Default:@MAID], [!Double:MASEQ:Default:@MASEQ], [!Double:MAJOB:Default:@MAJOB], [!Boolean:MARGATT:Default:@MARGATT], [!Boolean:MAATTD:Default:@MAATTD], [!String:MACMMNT:Default:@MACMMNT], [!String:MAOPSTP:Default:@MAOPSTP], [!DateTime:MADTSTP:Default:@MADTSTP], [!DateTime:MATMSTP:Default:@MATMSTP], [!String:MARWID:Default:@MARWID]")]
        [StoredProcedureAliasInformation(new string[] {
                }, new string[] {
                }, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE"})]
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE")]
        public static System.Data.DataTable spAllMeetingMinutesAttendees_INSERT(double __paramMAID, double __paramMASEQ, double __paramMAJOB, bool __paramMARGATT, bool __paramMAATTD, string __paramMACMMNT, string __paramMAOPSTP, object __paramMADTSTP, object __paramMATMSTP, string __paramMARWID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Set first so the out parameter always has a value before the Hashtables are built.
            recordsaffected = 0;
            Hashtable paramsIn = new Hashtable();
            // Column-named keys hold the values to write, following the INSERT column list.
            paramsIn.Add("MAID", __paramMAID);
            paramsIn.Add("MASEQ", __paramMASEQ);
            paramsIn.Add("MAJOB", __paramMAJOB);
            paramsIn.Add("MARGATT", __paramMARGATT);
            paramsIn.Add("MAATTD", __paramMAATTD);
            paramsIn.Add("MACMMNT", __paramMACMMNT);
            paramsIn.Add("MAOPSTP", __paramMAOPSTP);
            // As in the item insert, null and DBNull pass through so the date column can stay
            // empty; any other value is converted with Convert.ToDateTime, which throws for a
            // string it cannot parse or a type it cannot convert.
            paramsIn.Add("MADTSTP", ((((__paramMADTSTP == null) 
                            || (__paramMADTSTP is System.DBNull)) ? __paramMADTSTP : Convert.ToDateTime(__paramMADTSTP))));
            paramsIn.Add("MATMSTP", ((((__paramMATMSTP == null) 
                            || (__paramMATMSTP is System.DBNull)) ? __paramMATMSTP : Convert.ToDateTime(__paramMATMSTP))));
            paramsIn.Add("MARWID", __paramMARWID);
            // The prefixed copy keeps the two dates as raw objects, not the converted values used
            // above.
            Hashtable paramsOut = new Hashtable();
            paramsOut.Add("__paramMAID", __paramMAID);
            paramsOut.Add("__paramMASEQ", __paramMASEQ);
            paramsOut.Add("__paramMAJOB", __paramMAJOB);
            paramsOut.Add("__paramMARGATT", __paramMARGATT);
            paramsOut.Add("__paramMAATTD", __paramMAATTD);
            paramsOut.Add("__paramMACMMNT", __paramMACMMNT);
            paramsOut.Add("__paramMAOPSTP", __paramMAOPSTP);
            paramsOut.Add("__paramMADTSTP", __paramMADTSTP);
            paramsOut.Add("__paramMATMSTP", __paramMATMSTP);
            paramsOut.Add("__paramMARWID", __paramMARWID);
            DataTable table = new DataTable();
            // Same argument order as the item insert: the prefixed table first, the column-keyed
            // table second, an empty filter and QueryType.Scalar, filling the supplied table.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE", "", paramsOut, paramsIn, Sage.Data.ELNETIA.QueryType.Scalar, table, out recordsaffected);
            // A column-less result is returned as null, so a caller that reads the result without
            // checking will fail on null.
            if ((table.Columns.Count > 0)) {
                return table;
            }
            return null;
        }
        
        /// <summary>
        /// Reads every custom-field row whose MCID equals the given meeting-minutes ID, following
        /// the same scan and DataSet pattern as the per-meeting attendee read.
        /// </summary>
        [StoredProcedureTableNameAttribute("PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spMeetingMinutesCustomFieldsForMeetingMinutes [!Double:meetingMinutesID:Default:@meetingMinutesID]")]
        [StoredProcedureColumns(new string[] {
                "*"})]
        [StoredProcedureAliasInformation(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS"}, new string[] {
                "PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS"})]
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spMeetingMinutesCustomFieldsForMeetingMinutes (@meetingMinutesID System.Double) AS SELECT * FROM PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS WHERE MCID=@meetingMinutesID and _PUSHDOWN_=2")]
        public static DataSet spMeetingMinutesCustomFieldsForMeetingMinutes(double __parammeetingMinutesID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet dataSet = new DataSet();
            StringCollection strFieldsIn = new StringCollection();
            Hashtable paramsIn = new Hashtable();
            // The single key matches the __parammeetingMinutesID token in the filter below, which
            // is compared against MCID rather than MAID.
            paramsIn.Add("__parammeetingMinutesID", __parammeetingMinutesID);
            Hashtable paramsOut = new Hashtable();
            Hashtable orderby = new Hashtable();
            recordsaffected = 0;
            System.Data.DataTable dataTable = null;
            // MCID is compared with the ID together with the _PUSHDOWN_ = 2 term; the order-by
            // table is empty, so no ordering is requested.
            dataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS", " MCID = __parammeetingMinutesID   AND   " +
                    "_PUSHDOWN_ = 2 ", paramsIn, paramsOut, strFieldsIn, orderby, Sage.Data.ELNETIA.LockAction.Default, "");
            dataSet.Tables.Add(dataTable);
            if ((dataTable != null)) {
                dataSet.Tables[0].DefaultView.Sort = "";
                // recordsaffected reports how many custom-field rows the scan returned; for
                // example, a meeting with no custom-field rows yields 0.
                recordsaffected = dataSet.Tables[0].Rows.Count;
            }
            return dataSet;
        }
    }
}
