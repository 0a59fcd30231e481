/*
 * These static methods carry out operations on two tables through an IDataBridge. They delete and
 * insert correspondence-log rows, and they scan or delete field-report rows. Each method first
 * rejects a null bridge with a StoredProcedureException. It then packs its arguments into
 * Hashtables and passes the table name, a filter string and those tables to the bridge, which
 * fills the result and the out count. The attributes above each method hold SQL text, a table name
 * and a call string with typed column bindings, but no method body reads them. The methods share
 * no state, and each call builds its own tables.
 */
namespace Sage.ELNETIA.PJMoveJobsData {
    using System;
    using System.Data;
    using System.Collections;
    using Sage.Data.ELNETIA;

    public partial class StoredProcedures {

        /// <summary>
        /// The SQL text in this attribute takes all 27 original column values but filters only on
        /// CID, COPSTP, CDTSTP, CTMSTP and _PUSHDOWN_=2. The filter string built in the method body
        /// below matches that same set, so a change to one should be made in both.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllCorrespondenceLogs_DELETE (@Original_CID System.Double, @Original_CJOB System.Double, @Original_CDATE System.DateTime, @Original_CTIME System.DateTime, @Original_CFILE System.String, @Original_CFROM System.String, @Original_CTO System.String, @Original_CCC System.String, @Original_CSUBJ System.String, @Original_CSTATUS System.String, @Original_CDUEBY System.DateTime, @Original_CURGEN System.String, @Original_CCOMPLE System.DateTime, @Original_CRESOL System.String, @Original_CCORTYP System.String, @Original_CSNTVIA System.String, @Original_CCOMM System.String, @Original_CSS System.String, @Original_CSRC System.Int16, @Original_CTOS System.String, @Original_CCCS System.String, @Original_CSUBJS System.String, @Original_CRESOLS System.String, @Original_CCOMMS System.String, @Original_COPSTP System.String, @Original_CDTSTP System.DateTime, @Original_CTMSTP System.DateTime) AS DELETE FROM PJC_CORRESPONDENCE_CORRESPONDENCE_LOG WHERE CID=@Original_CID and COPSTP=@Original_COPSTP and CDTSTP=@Original_CDTSTP and CTMSTP=@Original_CTMSTP and _PUSHDOWN_=2")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJC_CORRESPONDENCE_CORRESPONDENCE_LOG")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllCorrespondenceLogs_DELETE [!Double:CID:Original:@Original_CID], [!Double:CJOB:Original:@Original_CJOB], [!DateTime:CDATE:Original:@Original_CDATE], [!DateTime:CTIME:Original:@Original_CTIME], [!String:CFILE:Original:@Original_CFILE], [!String:CFROM:Original:@Original_CFROM], [!String:CTO:Original:@Original_CTO], [!String:CCC:Original:@Original_CCC], [!String:CSUBJ:Original:@Original_CSUBJ], [!String:CSTATUS:Original:@Original_CSTATUS], [!DateTime:CDUEBY:Original:@Original_CDUEBY], [!String:CURGEN:Original:@Original_CURGEN], [!DateTime:CCOMPLE:Original:@Original_CCOMPLE], [!String:CRESOL:Original:@Original_CRESOL], [!String:CCORTYP:Original:@Original_CCORTYP], [!String:CSNTVIA:Original:@Original_CSNTVIA], [!String:CCOMM:Original:@Original_CCOMM], [!String:CSS:Original:@Original_CSS], [!Int16:CSRC:Original:@Original_CSRC], [!String:CTOS:Original:@Original_CTOS], [!String:CCCS:Original:@Original_CCCS], [!String:CSUBJS:Original:@Original_CSUBJS], [!String:CRESOLS:Original:@Original_CRESOLS], [!String:CCOMMS:Original:@Original_CCOMMS], [!String:COPSTP:Original:@Original_COPSTP], [!DateTime:CDTSTP:Original:@Original_CDTSTP], [!DateTime:CTMSTP:Original:@Original_CTMSTP]")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                    "PJC_CORRESPONDENCE_CORRESPONDENCE_LOG"}, new string[] {
                    "PJC_CORRESPONDENCE_CORRESPONDENCE_LOG"})]
        public static void spAllCorrespondenceLogs_DELETE(double __paramOriginal_CID, double __paramOriginal_CJOB, object __paramOriginal_CDATE, object __paramOriginal_CTIME, string __paramOriginal_CFILE, string __paramOriginal_CFROM, string __paramOriginal_CTO, string __paramOriginal_CCC, string __paramOriginal_CSUBJ, string __paramOriginal_CSTATUS, object __paramOriginal_CDUEBY, string __paramOriginal_CURGEN, object __paramOriginal_CCOMPLE, string __paramOriginal_CRESOL, string __paramOriginal_CCORTYP, string __paramOriginal_CSNTVIA, string __paramOriginal_CCOMM, string __paramOriginal_CSS, short __paramOriginal_CSRC, string __paramOriginal_CTOS, string __paramOriginal_CCCS, string __paramOriginal_CSUBJS, string __paramOriginal_CRESOLS, string __paramOriginal_CCOMMS, string __paramOriginal_COPSTP, object __paramOriginal_CDTSTP, object __paramOriginal_CTMSTP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // A null bridge throws before anything else runs, so recordsaffected is never assigned
            // on that path and the caller gets the exception instead.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            // The keys here must be spelled exactly like the placeholder names in sCommand,
            // because the filter refers to values only by these names. Hashtable.Add throws on a
            // repeated key, so every key has to stay unique. Only four of the 27 keys appear in
            // the filter; the rest are passed along but no filter token names them.
            Hashtable ___params = new Hashtable();
            ___params.Add("__paramOriginal_CID", __paramOriginal_CID);
            ___params.Add("__paramOriginal_CJOB", __paramOriginal_CJOB);
            ___params.Add("__paramOriginal_CDATE", __paramOriginal_CDATE);
            ___params.Add("__paramOriginal_CTIME", __paramOriginal_CTIME);
            ___params.Add("__paramOriginal_CFILE", __paramOriginal_CFILE);
            ___params.Add("__paramOriginal_CFROM", __paramOriginal_CFROM);
            ___params.Add("__paramOriginal_CTO", __paramOriginal_CTO);
            ___params.Add("__paramOriginal_CCC", __paramOriginal_CCC);
            ___params.Add("__paramOriginal_CSUBJ", __paramOriginal_CSUBJ);
            ___params.Add("__paramOriginal_CSTATUS", __paramOriginal_CSTATUS);
            ___params.Add("__paramOriginal_CDUEBY", __paramOriginal_CDUEBY);
            ___params.Add("__paramOriginal_CURGEN", __paramOriginal_CURGEN);
            ___params.Add("__paramOriginal_CCOMPLE", __paramOriginal_CCOMPLE);
            ___params.Add("__paramOriginal_CRESOL", __paramOriginal_CRESOL);
            ___params.Add("__paramOriginal_CCORTYP", __paramOriginal_CCORTYP);
            ___params.Add("__paramOriginal_CSNTVIA", __paramOriginal_CSNTVIA);
            ___params.Add("__paramOriginal_CCOMM", __paramOriginal_CCOMM);
            ___params.Add("__paramOriginal_CSS", __paramOriginal_CSS);
            ___params.Add("__paramOriginal_CSRC", __paramOriginal_CSRC);
            ___params.Add("__paramOriginal_CTOS", __paramOriginal_CTOS);
            ___params.Add("__paramOriginal_CCCS", __paramOriginal_CCCS);
            ___params.Add("__paramOriginal_CSUBJS", __paramOriginal_CSUBJS);
            ___params.Add("__paramOriginal_CRESOLS", __paramOriginal_CRESOLS);
            ___params.Add("__paramOriginal_CCOMMS", __paramOriginal_CCOMMS);
            ___params.Add("__paramOriginal_COPSTP", __paramOriginal_COPSTP);
            ___params.Add("__paramOriginal_CDTSTP", __paramOriginal_CDTSTP);
            ___params.Add("__paramOriginal_CTMSTP", __paramOriginal_CTMSTP);
            // The out parameter is set to 0 here, and ExecuteNonQuery then writes its own count
            // into it, because it is passed straight through as the bridge's out argument.
            recordsaffected = 0;
            // A row matches only when its CID and its three stamp columns still equal the values
            // the caller read, and _PUSHDOWN_ is 2. If a row was rewritten and its COPSTP, CDTSTP
            // or CTMSTP changed, this filter no longer matches it, so the row is left in place.
            string sCommand = " CID = __paramOriginal_CID   AND   COPSTP = __paramOriginal_COPSTP   AND   CDTSTP = __paramOriginal_CDTSTP   AND   CTMSTP = __paramOriginal_CTMSTP   AND   _PUSHDOWN_ = 2 ";
            // Null is passed as the column-value table because a delete assigns no columns.
            // QueryType.DELETE tells the bridge which operation to run with the filter and
            // parameters.
            dbconnection.ExecuteNonQuery("PJC_CORRESPONDENCE_CORRESPONDENCE_LOG", sCommand, ___params, null, QueryType.DELETE, out recordsaffected);
        }

        /// <summary>
        /// The insert names 30 columns: the same 27 as the delete plus CRWID, __NOTES__ and
        /// __LINKS__. Each of these has a matching parameter in the method below.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllCorrespondenceLogs_INSERT (@CID System.Double, @CJOB System.Double, @CDATE System.DateTime, @CTIME System.DateTime, @CFILE System.String, @CFROM System.String, @CTO System.String, @CCC System.String, @CSUBJ System.String, @CSTATUS System.String, @CDUEBY System.DateTime, @CURGEN System.String, @CCOMPLE System.DateTime, @CRESOL System.String, @CCORTYP System.String, @CSNTVIA System.String, @CCOMM System.String, @CSS System.String, @CSRC System.Int16, @CTOS System.String, @CCCS System.String, @CSUBJS System.String, @CRESOLS System.String, @CCOMMS System.String, @COPSTP System.String, @CDTSTP System.DateTime, @CTMSTP System.DateTime, @CRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJC_CORRESPONDENCE_CORRESPONDENCE_LOG (CID, CJOB, CDATE, CTIME, CFILE, CFROM, CTO, CCC, CSUBJ, CSTATUS, CDUEBY, CURGEN, CCOMPLE, CRESOL, CCORTYP, CSNTVIA, CCOMM, CSS, CSRC, CTOS, CCCS, CSUBJS, CRESOLS, CCOMMS, COPSTP, CDTSTP, CTMSTP, CRWID, __NOTES__, __LINKS__) VALUES(@CID, @CJOB, @CDATE, @CTIME, @CFILE, @CFROM, @CTO, @CCC, @CSUBJ, @CSTATUS, @CDUEBY, @CURGEN, @CCOMPLE, @CRESOL, @CCORTYP, @CSNTVIA, @CCOMM, @CSS, @CSRC, @CTOS, @CCCS, @CSUBJS, @CRESOLS, @CCOMMS, @COPSTP, @CDTSTP, @CTMSTP, @CRWID, @__NOTES__, @__LINKS__)")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllCorrespondenceLogs_INSERT [!Double:CID:Default:@CID], [!Double:CJOB:Default:@CJOB], [!DateTime:CDATE:Default:@CDATE], [!DateTime:CTIME:Default:@CTIME], [!String:CFILE:Default:@CFILE], [!String:CFROM:Default:@CFROM], [!String:CTO:Default:@CTO], [!String:CCC:Default:@CCC], [!String:CSUBJ:Default:@CSUBJ], [!String:CSTATUS:Default:@CSTATUS], [!DateTime:CDUEBY:Default:@CDUEBY], [!String:CURGEN:Default:@CURGEN], [!DateTime:CCOMPLE:Default:@CCOMPLE], [!String:CRESOL:Default:@CRESOL], [!String:CCORTYP:Default:@CCORTYP], [!String:CSNTVIA:Default:@CSNTVIA], [!String:CCOMM:Default:@CCOMM], [!String:CSS:Default:@CSS], [!Int16:CSRC:Default:@CSRC], [!String:CTOS:Default:@CTOS], [!String:CCCS:Default:@CCCS], [!String:CSUBJS:Default:@CSUBJS], [!String:CRESOLS:Default:@CRESOLS], [!String:CCOMMS:Default:@CCOMMS], [!String:COPSTP:Default:@COPSTP], [!DateTime:CDTSTP:Default:@CDTSTP], [!DateTime:CTMSTP:Default:@CTMSTP], [!String:CRWID:Default:@CRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                    "PJC_CORRESPONDENCE_CORRESPONDENCE_LOG"}, new string[] {
                    "PJC_CORRESPONDENCE_CORRESPONDENCE_LOG"})]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJC_CORRESPONDENCE_CORRESPONDENCE_LOG")]
        public static System.Data.DataTable spAllCorrespondenceLogs_INSERT(double __paramCID, double __paramCJOB, object __paramCDATE, object __paramCTIME, string __paramCFILE, string __paramCFROM, string __paramCTO, string __paramCCC, string __paramCSUBJ, string __paramCSTATUS, object __paramCDUEBY, string __paramCURGEN, object __paramCCOMPLE, string __paramCRESOL, string __paramCCORTYP, string __paramCSNTVIA, string __paramCCOMM, string __paramCSS, short __paramCSRC, string __paramCTOS, string __paramCCCS, string __paramCSUBJS, string __paramCRESOLS, string __paramCCOMMS, string __paramCOPSTP, object __paramCDTSTP, object __paramCTMSTP, string __paramCRWID, string __param__NOTES__, string __param__LINKS__, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // Same null-bridge check as the delete. It throws before either Hashtable is built.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            // columnParams maps bare column names to the values that will be written. It is kept
            // separate from ___params, which uses the "__param"-prefixed names, and the bridge
            // receives both.
            Hashtable columnParams = new Hashtable();
            // Each value is boxed in its parameter's own type, the exact type the column expects:
            // double, short or string.
            columnParams.Add("CID", __paramCID);
            columnParams.Add("CJOB", __paramCJOB);
            // Date parameters are typed object so that callers can pass null or DBNull, which go
            // through unchanged. Any other value goes through Convert.ToDateTime: a DateTime is
            // returned as is, a string is parsed with the current culture, and an unparsable
            // string or unconvertible type throws before the bridge is called.
            columnParams.Add("CDATE", __paramCDATE == null || __paramCDATE is System.DBNull ? __paramCDATE : Convert.ToDateTime(__paramCDATE));
            // CTIME follows the same null-or-convert rule as CDATE. A bad value here therefore
            // also throws before any row is written.
            columnParams.Add("CTIME", __paramCTIME == null || __paramCTIME is System.DBNull ? __paramCTIME : Convert.ToDateTime(__paramCTIME));
            columnParams.Add("CFILE", __paramCFILE);
            columnParams.Add("CFROM", __paramCFROM);
            columnParams.Add("CTO", __paramCTO);
            columnParams.Add("CCC", __paramCCC);
            columnParams.Add("CSUBJ", __paramCSUBJ);
            columnParams.Add("CSTATUS", __paramCSTATUS);
            // CDUEBY uses the same rule, so a due date that is left empty stays null or DBNull
            // rather than becoming a default DateTime.
            columnParams.Add("CDUEBY", __paramCDUEBY == null || __paramCDUEBY is System.DBNull ? __paramCDUEBY : Convert.ToDateTime(__paramCDUEBY));
            columnParams.Add("CURGEN", __paramCURGEN);
            // CCOMPLE follows the same null-or-convert rule. An incomplete entry can therefore be
            // inserted with DBNull in this column.
            columnParams.Add("CCOMPLE", __paramCCOMPLE == null || __paramCCOMPLE is System.DBNull ? __paramCCOMPLE : Convert.ToDateTime(__paramCCOMPLE));
            columnParams.Add("CRESOL", __paramCRESOL);
            columnParams.Add("CCORTYP", __paramCCORTYP);
            columnParams.Add("CSNTVIA", __paramCSNTVIA);
            columnParams.Add("CCOMM", __paramCCOMM);
            columnParams.Add("CSS", __paramCSS);
            columnParams.Add("CSRC", __paramCSRC);
            columnParams.Add("CTOS", __paramCTOS);
            columnParams.Add("CCCS", __paramCCCS);
            columnParams.Add("CSUBJS", __paramCSUBJS);
            columnParams.Add("CRESOLS", __paramCRESOLS);
            columnParams.Add("CCOMMS", __paramCCOMMS);
            columnParams.Add("COPSTP", __paramCOPSTP);
            // CDTSTP and CTMSTP are converted the same way. The delete above matches rows on these
            // two columns plus COPSTP, so whatever is stored here is what a later delete must pass
            // back to hit this row.
            columnParams.Add("CDTSTP", __paramCDTSTP == null || __paramCDTSTP is System.DBNull ? __paramCDTSTP : Convert.ToDateTime(__paramCDTSTP));
            columnParams.Add("CTMSTP", __paramCTMSTP == null || __paramCTMSTP is System.DBNull ? __paramCTMSTP : Convert.ToDateTime(__paramCTMSTP));
            columnParams.Add("CRWID", __paramCRWID);
            columnParams.Add("__NOTES__", __param__NOTES__);
            columnParams.Add("__LINKS__", __param__LINKS__);
            // This table holds the raw, unconverted arguments, including date values exactly as
            // the caller gave them. Because the insert's filter string is empty, no key here is
            // referenced by a filter token.
            Hashtable ___params = new Hashtable();
            ___params.Add("__paramCID", __paramCID);
            ___params.Add("__paramCJOB", __paramCJOB);
            ___params.Add("__paramCDATE", __paramCDATE);
            ___params.Add("__paramCTIME", __paramCTIME);
            ___params.Add("__paramCFILE", __paramCFILE);
            ___params.Add("__paramCFROM", __paramCFROM);
            ___params.Add("__paramCTO", __paramCTO);
            ___params.Add("__paramCCC", __paramCCC);
            ___params.Add("__paramCSUBJ", __paramCSUBJ);
            ___params.Add("__paramCSTATUS", __paramCSTATUS);
            ___params.Add("__paramCDUEBY", __paramCDUEBY);
            ___params.Add("__paramCURGEN", __paramCURGEN);
            ___params.Add("__paramCCOMPLE", __paramCCOMPLE);
            ___params.Add("__paramCRESOL", __paramCRESOL);
            ___params.Add("__paramCCORTYP", __paramCCORTYP);
            ___params.Add("__paramCSNTVIA", __paramCSNTVIA);
            ___params.Add("__paramCCOMM", __paramCCOMM);
            ___params.Add("__paramCSS", __paramCSS);
            ___params.Add("__paramCSRC", __paramCSRC);
            ___params.Add("__paramCTOS", __paramCTOS);
            ___params.Add("__paramCCCS", __paramCCCS);
            ___params.Add("__paramCSUBJS", __paramCSUBJS);
            ___params.Add("__paramCRESOLS", __paramCRESOLS);
            ___params.Add("__paramCCOMMS", __paramCCOMMS);
            ___params.Add("__paramCOPSTP", __paramCOPSTP);
            ___params.Add("__paramCDTSTP", __paramCDTSTP);
            ___params.Add("__paramCTMSTP", __paramCTMSTP);
            ___params.Add("__paramCRWID", __paramCRWID);
            ___params.Add("__param__NOTES__", __param__NOTES__);
            ___params.Add("__param__LINKS__", __param__LINKS__);
            // An empty DataTable is handed to the bridge so it can fill in whatever it returns
            // from the insert. Whether any columns are added depends entirely on the bridge.
            DataTable table = new DataTable();
            // The filter string is empty because an insert has no WHERE clause. The values to
            // write travel in columnParams, and QueryType.INSERT selects the operation.
            dbconnection.ExecuteNonQuery("PJC_CORRESPONDENCE_CORRESPONDENCE_LOG", "", ___params, columnParams, QueryType.INSERT, table, out recordsaffected);
            // When the bridge added no columns, the method returns null rather than an empty
            // table. Callers must therefore check for null before reading the result.
            if ((table.Columns.Count > 0)) {
                return table;
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// The SQL in these attributes selects every column of rows whose FRJOB equals the given
        /// job number and whose _PUSHDOWN_ is 2. The method body builds the same condition as a
        /// filter string.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
                    "*"})]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FIELD_REPORT")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spFieldReportsForJob [!String:jobNum:Default:@jobNum]")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                    "*"}, new string[] {
                    "*"}, new string[] {
                    "PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {
                    "PJF_FIELDREPORTS_FIELD_REPORT"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spFieldReportsForJob (@jobNum System.String) AS SELECT * FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRJOB=@jobNum and _PUSHDOWN_=2")]
        public static System.Data.DataSet spFieldReportsForJob(string __paramjobNum, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // A null bridge throws here. Without a bridge no scan can run and no DataSet is built.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet outputSet = new System.Data.DataSet();
            // The column list, sort expressions and order-by names all stay empty. This method
            // therefore supplies no column choice, sort or ordering of its own to the scan.
            System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
            Hashtable ___params = new Hashtable();
            ___params.Add("__paramjobNum", __paramjobNum);
            Hashtable sortExps = new Hashtable();
            Hashtable orderbyNames = new Hashtable();
            recordsaffected = 0;
            DataTable results__0 = null;
            // The job number is matched as a string against FRJOB, and only rows with _PUSHDOWN_
            // equal to 2 qualify.
            string sCommand = " FRJOB = __paramjobNum   AND   _PUSHDOWN_ = 2 ";
            // The scan gets the filter, the single job-number parameter, the empty collections and
            // default(LockAction), which is that enum's zero-valued member.
            results__0 = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", sCommand, ___params, sortExps, columns, orderbyNames, default(Sage.Data.ELNETIA.LockAction), "");
            // The scan result becomes the DataSet's first table, which is the one that Tables[0]
            // refers to below.
            outputSet.Tables.Add(results__0);
            if (results__0 != null) {
                // Setting the default view's sort to an empty string leaves the view in the order
                // of the table's rows.
                outputSet.Tables[0].DefaultView.Sort = "";
                // recordsaffected is the number of rows scanned in, not a change count. For
                // example, a job with 3 field reports yields 3, and it stays 0 if the result is
                // null.
                recordsaffected = outputSet.Tables[0].Rows.Count;
            }
            return outputSet;
        }

        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                    "*"}, new string[] {
                    "*"}, new string[] {
                    "PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {
                    "PJF_FIELDREPORTS_FIELD_REPORT"})]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FIELD_REPORT")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReports ")]
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
                    "*"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReports () AS SELECT * FROM PJF_FIELDREPORTS_FIELD_REPORT")]
        public static System.Data.DataSet spAllFieldReports(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // Same null-bridge check as the other methods. Nothing is scanned when it fails.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet outputSet = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
            Hashtable ___params = new Hashtable();
            Hashtable sortExps = new Hashtable();
            Hashtable orderbyNames = new Hashtable();
            recordsaffected = 0;
            DataTable results__0 = null;
            // The empty filter has no FRJOB or _PUSHDOWN_ term, unlike spFieldReportsForJob, so
            // the scan is not narrowed to one job.
            string sCommand = "";
            // The call is the same as in spFieldReportsForJob except for the empty filter and
            // empty parameter table. Both methods therefore shape their DataSet identically.
            results__0 = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", sCommand, ___params, sortExps, columns, orderbyNames, default(Sage.Data.ELNETIA.LockAction), "");
            outputSet.Tables.Add(results__0);
            if (results__0 != null) {
                outputSet.Tables[0].DefaultView.Sort = "";
                // The count is the row total of the returned table. For example, a table holding
                // 12 field reports of any job gives 12.
                recordsaffected = outputSet.Tables[0].Rows.Count;
            }
            return outputSet;
        }

        /// <summary>
        /// These attributes carry 14 original field-report values, two of them Boolean (FRFIN and
        /// FRLOG). The SQL matches on FRID, the three stamp columns and _PUSHDOWN_=2.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                    "PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {
                    "PJF_FIELDREPORTS_FIELD_REPORT"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReports_DELETE (@Original_FRID System.Double, @Original_FRJOB System.String, @Original_FRFIN System.Boolean, @Original_FRDESC System.String, @Original_FRDATE System.DateTime, @Original_FRTYPE System.String, @Original_FRNUM System.String, @Original_FRLOG System.Boolean, @Original_FRCRBY System.String, @Original_FRCRDTE System.DateTime, @Original_FRCRTME System.DateTime, @Original_FRSTMP System.String, @Original_FRDSTMP System.DateTime, @Original_FRTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRID=@Original_FRID and FRSTMP=@Original_FRSTMP and FRDSTMP=@Original_FRDSTMP and FRTSTMP=@Original_FRTSTMP and _PUSHDOWN_=2")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FIELD_REPORT")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReports_DELETE [!Double:FRID:Original:@Original_FRID], [!String:FRJOB:Original:@Original_FRJOB], [!Boolean:FRFIN:Original:@Original_FRFIN], [!String:FRDESC:Original:@Original_FRDESC], [!DateTime:FRDATE:Original:@Original_FRDATE], [!String:FRTYPE:Original:@Original_FRTYPE], [!String:FRNUM:Original:@Original_FRNUM], [!Boolean:FRLOG:Original:@Original_FRLOG], [!String:FRCRBY:Original:@Original_FRCRBY], [!DateTime:FRCRDTE:Original:@Original_FRCRDTE], [!DateTime:FRCRTME:Original:@Original_FRCRTME], [!String:FRSTMP:Original:@Original_FRSTMP], [!DateTime:FRDSTMP:Original:@Original_FRDSTMP], [!DateTime:FRTSTMP:Original:@Original_FRTSTMP]")]
        public static void spAllFieldReports_DELETE(double __paramOriginal_FRID, string __paramOriginal_FRJOB, bool __paramOriginal_FRFIN, string __paramOriginal_FRDESC, object __paramOriginal_FRDATE, string __paramOriginal_FRTYPE, string __paramOriginal_FRNUM, bool __paramOriginal_FRLOG, string __paramOriginal_FRCRBY, object __paramOriginal_FRCRDTE, object __paramOriginal_FRCRTME, string __paramOriginal_FRSTMP, object __paramOriginal_FRDSTMP, object __paramOriginal_FRTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // Same null-bridge check as the correspondence-log delete. It throws before any
            // parameter is packed.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            // As in the correspondence-log delete, each key must match its placeholder spelling in
            // sCommand. All 14 values are passed, but only four are referenced by the filter.
            Hashtable ___params = new Hashtable();
            ___params.Add("__paramOriginal_FRID", __paramOriginal_FRID);
            ___params.Add("__paramOriginal_FRJOB", __paramOriginal_FRJOB);
            ___params.Add("__paramOriginal_FRFIN", __paramOriginal_FRFIN);
            ___params.Add("__paramOriginal_FRDESC", __paramOriginal_FRDESC);
            ___params.Add("__paramOriginal_FRDATE", __paramOriginal_FRDATE);
            ___params.Add("__paramOriginal_FRTYPE", __paramOriginal_FRTYPE);
            ___params.Add("__paramOriginal_FRNUM", __paramOriginal_FRNUM);
            ___params.Add("__paramOriginal_FRLOG", __paramOriginal_FRLOG);
            ___params.Add("__paramOriginal_FRCRBY", __paramOriginal_FRCRBY);
            ___params.Add("__paramOriginal_FRCRDTE", __paramOriginal_FRCRDTE);
            ___params.Add("__paramOriginal_FRCRTME", __paramOriginal_FRCRTME);
            ___params.Add("__paramOriginal_FRSTMP", __paramOriginal_FRSTMP);
            ___params.Add("__paramOriginal_FRDSTMP", __paramOriginal_FRDSTMP);
            ___params.Add("__paramOriginal_FRTSTMP", __paramOriginal_FRTSTMP);
            // recordsaffected starts at 0 and is then overwritten by the bridge through the out
            // argument below.
            recordsaffected = 0;
            // A row is deleted only when FRID and all three stamp columns (FRSTMP, FRDSTMP,
            // FRTSTMP) still match and _PUSHDOWN_ is 2. A report whose stamps changed after it was
            // read is not matched.
            string sCommand = " FRID = __paramOriginal_FRID   AND   FRSTMP = __paramOriginal_FRSTMP   AND   FRDSTMP = __paramOriginal_FRDSTMP   AND   FRTSTMP = __paramOriginal_FRTSTMP   AND   _PUSHDOWN_ = 2 ";
            // Null is passed for column values since a delete writes none. The bridge receives the
            // filter, the keyed originals and QueryType.DELETE.
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_FIELD_REPORT", sCommand, ___params, null, QueryType.DELETE, out recordsaffected);
        }
    }
}
