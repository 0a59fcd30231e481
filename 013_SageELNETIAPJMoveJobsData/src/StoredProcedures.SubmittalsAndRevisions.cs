/*
 * Reads and writes submittal rows and submittal revision rows through an IDataBridge; each public
 * static method stands in for one stored procedure whose SQL text, table and call string are kept
 * in its attributes. The four read methods fill a parameter table, pass empty column, address and
 * alias tables to ExecuteScan with a filter string that names those parameters, wrap the returned
 * table in a new DataSet and report its row count through recordsaffected. The delete and insert
 * methods pack their arguments into hashtables and hand them to ExecuteNonQuery with a QueryType
 * that selects the operation. Every method throws StoredProcedureException when no connection is
 * given. The methods are static and keep no fields, so nothing is carried between calls except the
 * connection the caller passes in.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

namespace Sage.ELNETIA.PJMoveJobsData
{
    public partial class StoredProcedures
    {
        /// <summary>
        /// Returns the PJD_DOCUMENT_SUBMITTAL rows whose SJOB equals the given job ID and whose
        /// _PUSHDOWN_ is 2, as the single table of a new DataSet, with recordsaffected set to the
        /// number of rows read. The attributes record the column list, the source query, the table,
        /// the call string and the alias lists for this procedure. The filter built in the body
        /// tests the same two columns as the recorded query, so a change to one should be matched
        /// in the other.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
            "*"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spSubmittalsForJob (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_SU" +
            "BMITTAL WHERE SJOB=@jobID and _PUSHDOWN_=2")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredP" +
            "rocedures;spSubmittalsForJob [!Double:jobID:Default:@jobID]")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            "*"}, new string[] {
            "*"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL"})]
        public static System.Data.DataSet spSubmittalsForJob(double __paramjobID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
            // The connection is checked before anything is built, so a missing bridge fails here
            // with StoredProcedureException and message "Bad Connection" rather than later at the
            // ExecuteScan call.
            if ((dbconnection == null))
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet dataset_PJD_DOCUMENT_SUBMITTAL = new System.Data.DataSet();
            // The column, address and alias collections are created empty and passed to the scan
            // as they are; only the parameter table carries a value for this query.
            System.Collections.Specialized.StringCollection columns_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Specialized.StringCollection();
            System.Collections.Hashtable parameters_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Hashtable();
            // The key "__paramjobID" is spelled exactly like the placeholder in the filter text
            // given to ExecuteScan below; renaming either one without the other leaves the filter
            // naming a value that is not in this table.
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramjobID", __paramjobID);
            System.Collections.Hashtable addresslist_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Hashtable();
            System.Collections.Hashtable aliases_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Hashtable();
            // recordsaffected starts at 0, so the out value stays 0 when the scan hands back no
            // table and the block below is skipped.
            recordsaffected = 0;
            System.Data.DataTable datatable_PJD_DOCUMENT_SUBMITTAL = null;
            // With jobID 42 the filter selects rows where SJOB = 42 and _PUSHDOWN_ = 2; a row for
            // job 42 with any other _PUSHDOWN_ value is not returned, nor is any row for another
            // job. The scan runs with LockAction.NoLock and an empty final argument.
            datatable_PJD_DOCUMENT_SUBMITTAL = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL", " SJOB = __paramjobID   AND   _PUSHDOWN_ = 2 ", parameters_PJD_DOCUMENT_SUBMITTAL, addresslist_PJD_DOCUMENT_SUBMITTAL, columns_PJD_DOCUMENT_SUBMITTAL, aliases_PJD_DOCUMENT_SUBMITTAL, Sage.Data.ELNETIA.LockAction.NoLock, "");
            // The DataSet is new and empty at this point, so the table added here is the one that
            // Tables[0] refers to in the block below.
            dataset_PJD_DOCUMENT_SUBMITTAL.Tables.Add(datatable_PJD_DOCUMENT_SUBMITTAL);

            if ((datatable_PJD_DOCUMENT_SUBMITTAL != null))
            {
                // Setting the view's sort to an empty string leaves DefaultView in the table's own
                // row order rather than any order set elsewhere.
                dataset_PJD_DOCUMENT_SUBMITTAL.Tables[0].DefaultView.Sort = "";
                // recordsaffected here counts rows read, not rows changed: a scan that returns 5
                // submittals for the job sets it to 5.
                recordsaffected = dataset_PJD_DOCUMENT_SUBMITTAL.Tables[0].Rows.Count;
            }
            // A new DataSet is built on each call, so results from one call are not shared with
            // the next.
            return dataset_PJD_DOCUMENT_SUBMITTAL;
        }

        /// <summary>
        /// Returns every PJD_DOCUMENT_SUBMITTAL row, with no job filter and no _PUSHDOWN_ test, as
        /// the single table of a new DataSet, with recordsaffected set to the number of rows read.
        /// The steps match spSubmittalsForJob except that no parameter is added and the filter text
        /// is empty.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredP" +
            "rocedures;spAllSubmittals ")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL")]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllSubmittals () AS SELECT * FROM PJD_DOCUMENT_SUBMITTAL")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            "*"}, new string[] {
            "*"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL"})]
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
            "*"})]
        public static System.Data.DataSet spAllSubmittals(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
            // Same guard as the other methods: a null connection throws StoredProcedureException
            // before any collection is built.
            if ((dbconnection == null))
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }

            System.Data.DataSet dataset_PJD_DOCUMENT_SUBMITTAL = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection columns_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Specialized.StringCollection();
            // The parameter table stays empty because the filter below names no placeholders.
            System.Collections.Hashtable parameters_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Hashtable();
            System.Collections.Hashtable addresslist_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Hashtable();
            System.Collections.Hashtable aliases_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Hashtable();

            recordsaffected = 0;
            System.Data.DataTable datatable_PJD_DOCUMENT_SUBMITTAL = null;
            // The empty filter string matches the recorded query, which has no WHERE clause;
            // unlike spSubmittalsForJob, rows with any _PUSHDOWN_ value and for every job come
            // back.
            datatable_PJD_DOCUMENT_SUBMITTAL = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL", "", parameters_PJD_DOCUMENT_SUBMITTAL, addresslist_PJD_DOCUMENT_SUBMITTAL, columns_PJD_DOCUMENT_SUBMITTAL, aliases_PJD_DOCUMENT_SUBMITTAL, Sage.Data.ELNETIA.LockAction.NoLock, "");
            dataset_PJD_DOCUMENT_SUBMITTAL.Tables.Add(datatable_PJD_DOCUMENT_SUBMITTAL);

            if ((datatable_PJD_DOCUMENT_SUBMITTAL != null))
            {
                // Clears any sort on the default view so it follows the order in which the scan
                // added rows.
                dataset_PJD_DOCUMENT_SUBMITTAL.Tables[0].DefaultView.Sort = "";
                // Reports the number of rows read; it stays 0 when the scan returned no table.
                recordsaffected = dataset_PJD_DOCUMENT_SUBMITTAL.Tables[0].Rows.Count;
            }
            return dataset_PJD_DOCUMENT_SUBMITTAL;
        }

        /// <summary>
        /// Deletes the PJD_DOCUMENT_SUBMITTAL row whose SID and three stamp columns SOSTMP, SDSTMP
        /// and STSTMP equal the given original values and whose _PUSHDOWN_ is 2; recordsaffected is
        /// filled by the bridge. The method takes an original value for each of 30 columns, but
        /// only SID and the three stamps decide which row matches. Date columns arrive as object so
        /// that null or DBNull can be passed for an empty date.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubmittals_DELETE " +
            "[!Double:SID:Original:@Original_SID], " +
            "[!Double:SJOB:Original:@Original_SJOB], " +
            "[!String:SSS:Original:@Original_SSS], " +
            "[!String:SNUM:Original:@Original_SNUM], " +
            "[!String:SDESC:Original:@Original_SDESC], " +
            "[!Boolean:SCLOSED:Original:@Original_SCLOSED], " +
            "[!String:SURGEN:Original:@Original_SURGEN], " +
            "[!UInt16:SITEMS:Original:@Original_SITEMS], " +
            "[!Boolean:STRSENT:Original:@Original_STRSENT], " +
            "[!Boolean:STRFORW:Original:@Original_STRFORW], " +
            "[!DateTime:SRQSTRT:Original:@Original_SRQSTRT], " +
            "[!DateTime:SRQFIN:Original:@Original_SRQFIN], " +
            "[!DateTime:SRQSITE:Original:@Original_SRQSITE], " +
            "[!DateTime:SACSTRT:Original:@Original_SACSTRT], " +
            "[!DateTime:SACFIN:Original:@Original_SACFIN], " +
            "[!DateTime:SACSITE:Original:@Original_SACSITE], " +
            "[!String:STASK:Original:@Original_STASK], " +
            "[!String:STYPE:Original:@Original_STYPE], " +
            "[!Byte:SCPSEND:Original:@Original_SCPSEND], " +
            "[!Byte:SCPFWD:Original:@Original_SCPFWD], " +
            "[!String:SSTATE:Original:@Original_SSTATE], " +
            "[!DateTime:SSTDUE:Original:@Original_SSTDUE], " +
            "[!String:SEARREV:Original:@Original_SEARREV], " +
            "[!Byte:SEAREVS:Original:@Original_SEAREVS], " +
            "[!String:SCURREV:Original:@Original_SCURREV], " +
            "[!Byte:SCURRVS:Original:@Original_SCURRVS], " +
            "[!String:SCURRST:Original:@Original_SCURRST], " +
            "[!String:SOSTMP:Original:@Original_SOSTMP], " +
            "[!DateTime:SDSTMP:Original:@Original_SDSTMP], " +
            "[!DateTime:STSTMP:Original:@Original_STSTMP]")]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllSubmittals_DELETE (@Original_SID System.Double, @Original_SJOB Sy" +
            "stem.Double, @Original_SSS System.String, @Original_SNUM System.String, @Original" +
            "_SDESC System.String, @Original_SCLOSED System.Boolean, @Original_SURGEN System.S" +
            "tring, @Original_SITEMS System.UInt16, @Original_STRSENT System.Boolean, @Origina" +
            "l_STRFORW System.Boolean, @Original_SRQSTRT System.DateTime, @Original_SRQFIN Sys" +
            "tem.DateTime, @Original_SRQSITE System.DateTime, @Original_SACSTRT System.DateTim" +
            "e, @Original_SACFIN System.DateTime, @Original_SACSITE System.DateTime, @Original" +
            "_STASK System.String, @Original_STYPE System.String, @Original_SCPSEND System.Byt" +
            "e, @Original_SCPFWD System.Byte, @Original_SSTATE System.String, @Original_SSTDUE" +
            " System.DateTime, @Original_SEARREV System.String, @Original_SEAREVS System.Byte," +
            " @Original_SCURREV System.String, @Original_SCURRVS System.Byte, @Original_SCURR" +
            "ST System.String, @Original_SOSTMP System.String, @Original_SDSTMP System.DateTim" +
            "e, @Original_STSTMP System.DateTime) AS DELETE FROM PJD_DOCUMENT_SUBMITTAL WHERE " +
            "SID=@Original_SID and SOSTMP=@Original_SOSTMP and SDSTMP=@Original_SDSTMP and STST" +
            "MP=@Original_STSTMP and _PUSHDOWN_=2")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            }, new string[] {
            }, new string[] {
            "PJD_DOCUMENT_SUBMITTAL"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL"})]
        public static void spAllSubmittals_DELETE(double __paramOriginal_SID, double __paramOriginal_SJOB, string __paramOriginal_SSS, string __paramOriginal_SNUM, string __paramOriginal_SDESC, bool __paramOriginal_SCLOSED, string __paramOriginal_SURGEN, System.UInt16 __paramOriginal_SITEMS, bool __paramOriginal_STRSENT, bool __paramOriginal_STRFORW, object __paramOriginal_SRQSTRT, object __paramOriginal_SRQFIN, object __paramOriginal_SRQSITE, object __paramOriginal_SACSTRT, object __paramOriginal_SACFIN, object __paramOriginal_SACSITE, string __paramOriginal_STASK, string __paramOriginal_STYPE, System.Byte __paramOriginal_SCPSEND, System.Byte __paramOriginal_SCPFWD, string __paramOriginal_SSTATE, object __paramOriginal_SSTDUE, string __paramOriginal_SEARREV, System.Byte __paramOriginal_SEAREVS, string __paramOriginal_SCURREV, System.Byte __paramOriginal_SCURRVS, string __paramOriginal_SCURRST, string __paramOriginal_SOSTMP, object __paramOriginal_SDSTMP, object __paramOriginal_STSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
            // A null connection throws StoredProcedureException before any parameter is packed.
            if ((dbconnection == null))
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }

            // All 30 original values go into this table under "__paramOriginal_" keys spelled as
            // in the filter text; Hashtable.Add throws on a repeated key, so each name may be
            // added only once.
            System.Collections.Hashtable parameters_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Hashtable();
            // SID is the first of the four values the filter reads; the remaining entries up to
            // SOSTMP are packed but not compared.
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SID", __paramOriginal_SID);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SJOB", __paramOriginal_SJOB);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SSS", __paramOriginal_SSS);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SNUM", __paramOriginal_SNUM);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SDESC", __paramOriginal_SDESC);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SCLOSED", __paramOriginal_SCLOSED);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SURGEN", __paramOriginal_SURGEN);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SITEMS", __paramOriginal_SITEMS);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_STRSENT", __paramOriginal_STRSENT);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_STRFORW", __paramOriginal_STRFORW);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SRQSTRT", __paramOriginal_SRQSTRT);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SRQFIN", __paramOriginal_SRQFIN);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SRQSITE", __paramOriginal_SRQSITE);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SACSTRT", __paramOriginal_SACSTRT);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SACFIN", __paramOriginal_SACFIN);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SACSITE", __paramOriginal_SACSITE);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_STASK", __paramOriginal_STASK);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_STYPE", __paramOriginal_STYPE);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SCPSEND", __paramOriginal_SCPSEND);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SCPFWD", __paramOriginal_SCPFWD);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SSTATE", __paramOriginal_SSTATE);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SSTDUE", __paramOriginal_SSTDUE);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SEARREV", __paramOriginal_SEARREV);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SEAREVS", __paramOriginal_SEAREVS);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SCURREV", __paramOriginal_SCURREV);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SCURRVS", __paramOriginal_SCURRVS);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SCURRST", __paramOriginal_SCURRST);
            // SOSTMP, SDSTMP and STSTMP are the three values besides SID that the filter compares;
            // the other 26 entries are carried in the table without taking part in the match.
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SOSTMP", __paramOriginal_SOSTMP);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_SDSTMP", __paramOriginal_SDSTMP);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__paramOriginal_STSTMP", __paramOriginal_STSTMP);
            // Set to 0 first, then replaced through the out argument of ExecuteNonQuery.
            recordsaffected = 0;
            // Every listed column must match, so a row whose SOSTMP, SDSTMP or STSTMP no longer
            // equals the value passed is left in place: a caller holding SID 7 with a STSTMP that
            // differs from the row's deletes nothing for it. In this call the parameter table
            // comes third and the fourth argument is null, whereas the insert call below puts its
            // address table third.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_SUBMITTAL", " SID = __paramOriginal_SID   AND   SOSTMP = __paramOriginal_SOSTMP   AND   SDST" +
                    "MP = __paramOriginal_SDSTMP   AND   STSTMP = __paramOriginal_STSTMP   AND   _PUSH" +
                    "DOWN_ = 2 ", parameters_PJD_DOCUMENT_SUBMITTAL, null, Sage.Data.ELNETIA.QueryType.Delete, out recordsaffected);
        }

        /// <summary>
        /// Inserts one PJD_DOCUMENT_SUBMITTAL row with a value for each of 33 columns, including
        /// SRWID, __NOTES__ and __LINKS__, which the delete does not take. It returns the DataTable
        /// that the bridge fills during the insert, or null when that table ends up with no
        /// columns; recordsaffected is filled by the bridge.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllSubmittals_INSERT (@SID System.Double, @SJOB System.Double, @SSS S" +
            "ystem.String, @SNUM System.String, @SDESC System.String, @SCLOSED System.Boolean," +
            " @SURGEN System.String, @SITEMS System.UInt16, @STRSENT System.Boolean, @STRFORW S" +
            "ystem.Boolean, @SRQSTRT System.DateTime, @SRQFIN System.DateTime, @SRQSITE System." +
            "DateTime, @SACSTRT System.DateTime, @SACFIN System.DateTime, @SACSITE System.Date" +
            "Time, @STASK System.String, @STYPE System.String, @SCPSEND System.Byte, @SCPFWD Sy" +
            "stem.Byte, @SSTATE System.String, @SSTDUE System.DateTime, @SEARREV System.String" +
            ", @SEAREVS System.Byte, @SCURREV System.String, @SCURRVS System.Byte, @SCURRST Sys" +
            "tem.String, @SOSTMP System.String, @SDSTMP System.DateTime, @STSTMP System.DateTi" +
            "me, @SRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS " +
            "INSERT INTO PJD_DOCUMENT_SUBMITTAL (SID, SJOB, SSS, SNUM, SDESC, SCLOSED, SURGEN, " +
            "SITEMS, STRSENT, STRFORW, SRQSTRT, SRQFIN, SRQSITE, SACSTRT, SACFIN, SACSITE, STAS" +
            "K, STYPE, SCPSEND, SCPFWD, SSTATE, SSTDUE, SEARREV, SEAREVS, SCURREV, SCURRVS, SCUR" +
            "RST, SOSTMP, SDSTMP, STSTMP, SRWID, __NOTES__, __LINKS__) VALUES(@SID, @SJOB, @SSS" +
            ", @SNUM, @SDESC, @SCLOSED, @SURGEN, @SITEMS, @STRSENT, @STRFORW, @SRQSTRT, @SRQFIN," +
            " @SRQSITE, @SACSTRT, @SACFIN, @SACSITE, @STASK, @STYPE, @SCPSEND, @SCPFWD, @SSTATE" +
            ", @SSTDUE, @SEARREV, @SEAREVS, @SCURREV, @SCURRVS, @SCURRST, @SOSTMP, @SDSTMP, @STS" +
            "TMP, @SRWID, @__NOTES__, @__LINKS__)")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredP" +
            "rocedures;spAllSubmittals_INSERT [!Double:SID:Default:@SID], [!Double:SJOB:Defaul" +
            "t:@SJOB], [!String:SSS:Default:@SSS], [!String:SNUM:Default:@SNUM], [!String:SDES" +
            "C:Default:@SDESC], [!Boolean:SCLOSED:Default:@SCLOSED], [!String:SURGEN:Default:@" +
            "SURGEN], [!UInt16:SITEMS:Default:@SITEMS], [!Boolean:STRSENT:Default:@STRSENT], [!" +
            "Boolean:STRFORW:Default:@STRFORW], [!DateTime:SRQSTRT:Default:@SRQSTRT], [!DateTim" +
            "e:SRQFIN:Default:@SRQFIN], [!DateTime:SRQSITE:Default:@SRQSITE], [!DateTime:SACSTR" +
            "T:Default:@SACSTRT], [!DateTime:SACFIN:Default:@SACFIN], [!DateTime:SACSITE:Defau" +
            "lt:@SACSITE], [!String:STASK:Default:@STASK], [!String:STYPE:Default:@STYPE], [!By" +
            "te:SCPSEND:Default:@SCPSEND], [!Byte:SCPFWD:Default:@SCPFWD], [!String:SSTATE:Defa" +
            "ult:@SSTATE], [!DateTime:SSTDUE:Default:@SSTDUE], [!String:SEARREV:Default:@SEARRE" +
            "V], [!Byte:SEAREVS:Default:@SEAREVS], [!String:SCURREV:Default:@SCURREV], [!Byte:SC" +
            "URRVS:Default:@SCURRVS], [!String:SCURRST:Default:@SCURRST], [!String:SOSTMP:Defau" +
            "lt:@SOSTMP], [!DateTime:SDSTMP:Default:@SDSTMP], [!DateTime:STSTMP:Default:@STSTMP" +
            "], [!String:SRWID:Default:@SRWID], [!String:__NOTES__:Default:@__NOTES__], [!Strin" +
            "g:__LINKS__:Default:@__LINKS__]")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            }, new string[] {
            }, new string[] {
            "PJD_DOCUMENT_SUBMITTAL"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL"})]
        public static System.Data.DataTable spAllSubmittals_INSERT(double __paramSID, double __paramSJOB, string __paramSSS, string __paramSNUM, string __paramSDESC, bool __paramSCLOSED, string __paramSURGEN, System.UInt16 __paramSITEMS, bool __paramSTRSENT, bool __paramSTRFORW, object __paramSRQSTRT, object __paramSRQFIN, object __paramSRQSITE, object __paramSACSTRT, object __paramSACFIN, object __paramSACSITE, string __paramSTASK, string __paramSTYPE, System.Byte __paramSCPSEND, System.Byte __paramSCPFWD, string __paramSSTATE, object __paramSSTDUE, string __paramSEARREV, System.Byte __paramSEAREVS, string __paramSCURREV, System.Byte __paramSCURRVS, string __paramSCURRST, string __paramSOSTMP, object __paramSDSTMP, object __paramSTSTMP, string __paramSRWID, string __param__NOTES__, string __param__LINKS__, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
            // A null connection throws StoredProcedureException before any value is converted.
            if ((dbconnection == null))
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }

            // recordsaffected is zeroed before the parameters are built, so an exception during
            // conversion below never reaches the insert.
            recordsaffected = 0;
            // This table is keyed by bare column names, unlike the "__param" keys used by the read
            // and delete methods, and holds the values after type conversion.
            System.Collections.Hashtable parameters_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Hashtable();
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SID", Convert.ToDouble(__paramSID));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SJOB", Convert.ToDouble(__paramSJOB));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SSS", __paramSSS);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SNUM", __paramSNUM);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SDESC", __paramSDESC);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SCLOSED", __paramSCLOSED);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SURGEN", __paramSURGEN);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SITEMS", __paramSITEMS);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("STRSENT", __paramSTRSENT);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("STRFORW", __paramSTRFORW);
            // Each date column follows the same rule: a null or DBNull value is stored as it came,
            // so an empty date stays empty, while any other value passes through
            // Convert.ToDateTime. A DateTime is kept as is, a date string is parsed, and a value
            // that cannot become a date throws before ExecuteNonQuery runs, so no row is written.
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SRQSTRT", ((((__paramSRQSTRT == null) 
                        || (__paramSRQSTRT is System.DBNull)) ? __paramSRQSTRT : Convert.ToDateTime(__paramSRQSTRT))));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SRQFIN", ((((__paramSRQFIN == null) 
                        || (__paramSRQFIN is System.DBNull)) ? __paramSRQFIN : Convert.ToDateTime(__paramSRQFIN))));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SRQSITE", ((((__paramSRQSITE == null) 
                        || (__paramSRQSITE is System.DBNull)) ? __paramSRQSITE : Convert.ToDateTime(__paramSRQSITE))));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SACSTRT", ((((__paramSACSTRT == null) 
                        || (__paramSACSTRT is System.DBNull)) ? __paramSACSTRT : Convert.ToDateTime(__paramSACSTRT))));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SACFIN", ((((__paramSACFIN == null) 
                        || (__paramSACFIN is System.DBNull)) ? __paramSACFIN : Convert.ToDateTime(__paramSACFIN))));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SACSITE", ((((__paramSACSITE == null) 
                        || (__paramSACSITE is System.DBNull)) ? __paramSACSITE : Convert.ToDateTime(__paramSACSITE))));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("STASK", __paramSTASK);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("STYPE", __paramSTYPE);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SCPSEND", __paramSCPSEND);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SCPFWD", __paramSCPFWD);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SSTATE", __paramSSTATE);
            // SSTDUE follows the same null, DBNull or Convert.ToDateTime rule as the six dates
            // above.
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SSTDUE", ((((__paramSSTDUE == null) 
                        || (__paramSSTDUE is System.DBNull)) ? __paramSSTDUE : Convert.ToDateTime(__paramSSTDUE))));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SEARREV", __paramSEARREV);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SEAREVS", __paramSEAREVS);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SCURREV", __paramSCURREV);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SCURRVS", __paramSCURRVS);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SCURRST", __paramSCURRST);
            // SOSTMP is a string and is stored as given, with no conversion.
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SOSTMP", __paramSOSTMP);
            // SDSTMP and STSTMP, two of the stamps the delete matches on, are converted by the
            // same date rule as the columns above.
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SDSTMP", ((((__paramSDSTMP == null) 
                        || (__paramSDSTMP is System.DBNull)) ? __paramSDSTMP : Convert.ToDateTime(__paramSDSTMP))));
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("STSTMP", ((((__paramSTSTMP == null) 
                        || (__paramSTSTMP is System.DBNull)) ? __paramSTSTMP : Convert.ToDateTime(__paramSTSTMP))));
            // SRWID, __NOTES__ and __LINKS__ appear only in the insert; a null string is accepted
            // as a Hashtable value, so these may be passed as null.
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("SRWID", __paramSRWID);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__NOTES__", __param__NOTES__);
            parameters_PJD_DOCUMENT_SUBMITTAL.Add("__LINKS__", __param__LINKS__);
            // The address table holds the same 33 values, unconverted, under "__param"-prefixed
            // keys; a date passed as a string sits here as that string while the parameter table
            // above holds the parsed DateTime.
            System.Collections.Hashtable addresslist_PJD_DOCUMENT_SUBMITTAL = new System.Collections.Hashtable();
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSID", __paramSID);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSJOB", __paramSJOB);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSSS", __paramSSS);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSNUM", __paramSNUM);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSDESC", __paramSDESC);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSCLOSED", __paramSCLOSED);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSURGEN", __paramSURGEN);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSITEMS", __paramSITEMS);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSTRSENT", __paramSTRSENT);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSTRFORW", __paramSTRFORW);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSRQSTRT", __paramSRQSTRT);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSRQFIN", __paramSRQFIN);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSRQSITE", __paramSRQSITE);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSACSTRT", __paramSACSTRT);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSACFIN", __paramSACFIN);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSACSITE", __paramSACSITE);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSTASK", __paramSTASK);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSTYPE", __paramSTYPE);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSCPSEND", __paramSCPSEND);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSCPFWD", __paramSCPFWD);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSSTATE", __paramSSTATE);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSSTDUE", __paramSSTDUE);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSEARREV", __paramSEARREV);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSEAREVS", __paramSEAREVS);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSCURREV", __paramSCURREV);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSCURRVS", __paramSCURRVS);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSCURRST", __paramSCURRST);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSOSTMP", __paramSOSTMP);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSDSTMP", __paramSDSTMP);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSTSTMP", __paramSTSTMP);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__paramSRWID", __paramSRWID);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__param__NOTES__", __param__NOTES__);
            addresslist_PJD_DOCUMENT_SUBMITTAL.Add("__param__LINKS__", __param__LINKS__);
            // A new, empty DataTable is handed to the bridge to fill; its column count after the
            // call decides what the method returns.
            System.Data.DataTable datatable_PJD_DOCUMENT_SUBMITTAL = new System.Data.DataTable();
            // In this overload the address table comes before the parameter table, the reverse of
            // the delete call, and the filter text is empty; swapping the two hashtables would
            // pass the "__param" keys where bare column names are placed.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_SUBMITTAL", "", addresslist_PJD_DOCUMENT_SUBMITTAL, parameters_PJD_DOCUMENT_SUBMITTAL, Sage.Data.ELNETIA.QueryType.Insert, datatable_PJD_DOCUMENT_SUBMITTAL, out recordsaffected);
            // Column count, not row count, is tested: a table the bridge left with no columns
            // makes the method return null, so callers must allow for a null result.
            if ((datatable_PJD_DOCUMENT_SUBMITTAL.Columns.Count > 0))
            {
                return datatable_PJD_DOCUMENT_SUBMITTAL;
            }
            return null;
        }

        /// <summary>
        /// Returns the PJD_DOCUMENT_SUBMITTAL_SBM_REVISION rows whose SRSUBID equals the given
        /// submittal ID and whose _PUSHDOWN_ is 2, as the single table of a new DataSet, with
        /// recordsaffected set to the number of rows read. The steps are those of
        /// spSubmittalsForJob, run against the revision table with SRSUBID in place of SJOB.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL_SBM_REVISION")]
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
            "*"})]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredP" +
            "rocedures;spSubmittalRevisionsForSubmittal [!Double:submittalID:Default:@submittal" +
            "ID]")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            "*"}, new string[] {
            "*"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL_SBM_REVISION"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL_SBM_REVISION"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spSubmittalRevisionsForSubmittal (@submittalID System.Double) AS SELE" +
            "CT * FROM PJD_DOCUMENT_SUBMITTAL_SBM_REVISION WHERE SRSUBID=@submittalID and _PUSH" +
            "DOWN_=2")]
        public static System.Data.DataSet spSubmittalRevisionsForSubmittal(double __paramsubmittalID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
            // A null connection throws StoredProcedureException before the scan is set up.
            if ((dbconnection == null))
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }

            System.Data.DataSet dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection columns_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Collections.Specialized.StringCollection();
            System.Collections.Hashtable parameters_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Collections.Hashtable();
            // The key "__paramsubmittalID" matches the placeholder in the filter text below; the
            // two must change together.
            parameters_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION.Add("__paramsubmittalID", __paramsubmittalID);
            System.Collections.Hashtable addresslist_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Collections.Hashtable();
            System.Collections.Hashtable aliases_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Collections.Hashtable();
            // Stays 0 unless the scan returns a table.
            recordsaffected = 0;
            System.Data.DataTable datatable_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = null;
            // With submittalID 12 the filter selects revisions with SRSUBID = 12 and _PUSHDOWN_ =
            // 2; revisions for other submittals, or for submittal 12 with another _PUSHDOWN_
            // value, are left out.
            datatable_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL_SBM_REVISION", " SRSUBID = __paramsubmittalID   AND   _PUSHDOWN_ = 2 ", parameters_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION, addresslist_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION, columns_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION, aliases_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION, Sage.Data.ELNETIA.LockAction.NoLock, "");
            dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION.Tables.Add(datatable_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION);

            if ((datatable_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION != null))
            {
                // Clears any sort on the default view so it keeps the scan's row order.
                dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION.Tables[0].DefaultView.Sort = "";
                // Reports the number of revision rows read, for example 3 when the submittal has
                // three matching revisions.
                recordsaffected = dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION.Tables[0].Rows.Count;
            }
            return dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION;
        }

        /// <summary>
        /// Returns every PJD_DOCUMENT_SUBMITTAL_SBM_REVISION row, with no submittal filter and no
        /// _PUSHDOWN_ test, as the single table of a new DataSet, with recordsaffected set to the
        /// number of rows read.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllSubmittalRevisions () AS SELECT * FROM PJD_DOCUMENT_SUBMITTAL_SBM_" +
            "REVISION")]
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
            "*"})]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL_SBM_REVISION")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredP" +
            "rocedures;spAllSubmittalRevisions ")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            "*"}, new string[] {
            "*"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL_SBM_REVISION"}, new string[] {
            "PJD_DOCUMENT_SUBMITTAL_SBM_REVISION"})]
        public static System.Data.DataSet spAllSubmittalRevisions(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
            // A null connection throws StoredProcedureException before any collection is built.
            if ((dbconnection == null))
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection columns_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Collections.Specialized.StringCollection();
            // Left empty because the filter below names no placeholders.
            System.Collections.Hashtable parameters_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Collections.Hashtable();
            System.Collections.Hashtable addresslist_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Collections.Hashtable();
            System.Collections.Hashtable aliases_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = new System.Collections.Hashtable();
            recordsaffected = 0;
            System.Data.DataTable datatable_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = null;
            // The empty filter matches the recorded query, which has no WHERE clause, so revisions
            // for all submittals and with any _PUSHDOWN_ value are returned.
            datatable_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL_SBM_REVISION", "", parameters_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION, addresslist_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION, columns_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION, aliases_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION, Sage.Data.ELNETIA.LockAction.NoLock, "");
            dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION.Tables.Add(datatable_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION);

            if ((datatable_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION != null))
            {
                dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION.Tables[0].DefaultView.Sort = "";
                // Reports the number of revision rows read; it stays 0 when no table came back.
                recordsaffected = dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION.Tables[0].Rows.Count;
            }
            // A new DataSet is returned on each call.
            return dataset_PJD_DOCUMENT_SUBMITTAL_SBM_REVISION;
        }
    }
}
