/*
 * Static methods on the partial StoredProcedures class read and write three tables (transmittal
 * custom fields, RFIs and RFI custom fields) through an IDataBridge that the caller passes in.
 * Each read method builds a parameter map that is empty or has one entry. It hands ExecuteScan a
 * table name and a filter string with LockNone, puts the resulting DataTable into a new DataSet
 * and reports the row count through recordsaffected. The delete and insert methods instead load
 * every column value into Hashtables and call ExecuteNonQuery with QueryType.Delete or
 * QueryType.Insert. The methods keep no fields between calls, so their results depend only on
 * their arguments and the bridge.
 */
namespace Sage.ELNETIA.PJMoveJobsData
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using Sage.Data.ELNETIA;
    
    
    public partial class StoredProcedures
    {
        
        #region  spTransmittalCustomFieldsForTransmittal

        /// <summary>
        /// Reads the custom-field rows of one transmittal. The WHERE clause in the original-query
        /// attribute and the filter string passed to ExecuteScan below state the same condition, so
        /// a change to one should be made to the other.
        /// </summary>
        [StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS"}, new string[] {
                "PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS"})]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsD" +
            "ata.StoredProcedures;spTransmittalCustomFieldsForTransmittal [!Double:transmitta" +
            "lID:Default:@transmittalID]")]
        [StoredProcedureColumns(new string[] {
                "*"})]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spTransmittalCustomFieldsForTransmittal (@transmittalID Sy" +
            "stem.Double) AS SELECT * FROM PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS WHERE TCID=" +
            "@transmittalID and _PUSHDOWN_=2")]
        [StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS")]
        public static System.Data.DataSet spTransmittalCustomFieldsForTransmittal(double __paramtransmittalID, IDataBridge dbconnection, out int recordsaffected)
        {
            // A missing bridge raises StoredProcedureException instead of a NullReferenceException
            // at the scan. The method exits before recordsaffected is assigned, which the language
            // allows only because it throws.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet returnValue = new DataSet();

            DataTable _returnValue = null;
            // No column names are added, so ExecuteScan receives an empty selection list.
            StringCollection selectedColumns = new StringCollection();

            Hashtable inputParameters = new Hashtable();
            // The key is spelled exactly as the token in the filter text below (TCID =
            // __paramtransmittalID). Keep the two identical, or the value no longer reaches the
            // condition.
            inputParameters.Add("__paramtransmittalID", __paramtransmittalID);
            
            // This select reads a single table, so the output and join maps stay empty and are
            // passed only because ExecuteScan takes them.
            Hashtable outputParameters = new Hashtable();
            Hashtable joinPredicates = new Hashtable();

            // Set before the scan so the out parameter has a value on the normal return path.
            recordsaffected = 0;

            // For a transmittal ID of 42, this returns the rows with TCID 42 and _PUSHDOWN_ 2. A
            // row with TCID 42 and any other _PUSHDOWN_ value is left out. LockNone means the scan
            // takes no lock.
            _returnValue = dbconnection.ExecuteScan("PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS", " TCID = __paramtransmittalID   AND   _PUSHDOWN_ = 2 ", inputParameters, outputParameters, selectedColumns, joinPredicates, LockAction.LockNone, String.Empty);
            // The scanned table becomes Tables[0], the index used by the two lines below.
            returnValue.Tables.Add(_returnValue);

            if (_returnValue != null)
            {
                // Clearing the default view's sort leaves rows in the order the scan produced them
                // for anything bound to the view.
                returnValue.Tables[0].DefaultView.Sort = "";
                // The reported count is the number of rows read. For example, three matching rows
                // give recordsaffected = 3.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }

            // A new DataSet is built on every call and handed to the caller; nothing here keeps a
            // reference to it.
            return returnValue;
        }
        #endregion

        #region  spTransmittalCustomFieldsSchema

        /// <summary>
        /// Follows the same scan pattern as the per-transmittal read, but takes no arguments. Its
        /// condition is the fixed text of the original query's WHERE clause, copied verbatim into
        /// the filter string.
        /// </summary>
        [StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS"}, new string[] {
                "PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS"})]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsD" +
            "ata.StoredProcedures;spTransmittalCustomFieldsSchema ")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spTransmittalCustomFieldsSchema () AS SELECT * FROM PJD_DO" +
            "CUMENT_TRANSMITTAL_CUSTOM_FIELDS WHERE _RNF_=0,0")]
        [StoredProcedureColumns(new string[] {
                "*"})]
        public static System.Data.DataSet spTransmittalCustomFieldsSchema(IDataBridge dbconnection, out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet returnValue = new DataSet();

            DataTable _returnValue = null;
            StringCollection selectedColumns = new StringCollection();

            // The condition contains no parameter token, so this map stays empty.
            Hashtable inputParameters = new Hashtable();
            
            Hashtable outputParameters = new Hashtable();
            Hashtable joinPredicates = new Hashtable();

            recordsaffected = 0;

            // Same call shape as the other reads, with the fixed condition and no locking.
            _returnValue = dbconnection.ExecuteScan("PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS", " _RNF_ = 0,0 ", inputParameters, outputParameters, selectedColumns, joinPredicates, LockAction.LockNone, String.Empty);
            returnValue.Tables.Add(_returnValue);

            if (_returnValue != null)
            {
                returnValue.Tables[0].DefaultView.Sort = "";
                // The count is whatever number of rows the fixed condition yields.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }

            return returnValue;
        }
        #endregion

        #region  spRFIsForJob

        /// <summary>
        /// Reads the RFI rows of one job. RJOB must equal the job ID and _PUSHDOWN_ must be 2, as
        /// in the original-query attribute.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsD" +
            "ata.StoredProcedures;spRFIsForJob [!Double:jobID:Default:@jobID]")]
        [StoredProcedureTableName("PJD_DOCUMENT_RFI")]
        [StoredProcedureColumns(new string[] {
                "*"})]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spRFIsForJob (@jobID System.Double) AS SELECT * FROM PJD_DO" +
            "CUMENT_RFI WHERE RJOB=@jobID and _PUSHDOWN_=2")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_RFI"}, new string[] {
                "PJD_DOCUMENT_RFI"})]
        public static System.Data.DataSet spRFIsForJob(double __paramjobID, IDataBridge dbconnection, out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet returnValue = new DataSet();

            DataTable _returnValue = null;
            StringCollection selectedColumns = new StringCollection();

            Hashtable inputParameters = new Hashtable();
            // The key matches the __paramjobID token in the filter string; renaming either breaks
            // the condition.
            inputParameters.Add("__paramjobID", __paramjobID);
            
            Hashtable outputParameters = new Hashtable();
            Hashtable joinPredicates = new Hashtable();

            recordsaffected = 0;

            // For job ID 7, this returns the rows with RJOB 7 and _PUSHDOWN_ 2, so RFIs of job 7
            // carrying another _PUSHDOWN_ value are not included. The comparison is on a double,
            // so the ID must equal the stored RJOB value exactly.
            _returnValue = dbconnection.ExecuteScan("PJD_DOCUMENT_RFI", " RJOB = __paramjobID   AND   _PUSHDOWN_ = 2 ", inputParameters, outputParameters, selectedColumns, joinPredicates, LockAction.LockNone, String.Empty);
            returnValue.Tables.Add(_returnValue);

            if (_returnValue != null)
            {
                returnValue.Tables[0].DefaultView.Sort = "";
                // The row count of the job's RFIs is what the caller sees in recordsaffected.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }

            return returnValue;
        }
        #endregion

        #region  spAllRFIs

        /// <summary>
        /// Reads the whole RFI table. Unlike spRFIsForJob, the original query has no WHERE clause,
        /// and the body passes no condition either.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsD" +
            "ata.StoredProcedures;spAllRFIs ")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllRFIs () AS SELECT * FROM PJD_DOCUMENT_RFI")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_RFI"}, new string[] {
                "PJD_DOCUMENT_RFI"})]
        [StoredProcedureTableName("PJD_DOCUMENT_RFI")]
        [StoredProcedureColumns(new string[] {
                "*"})]
        public static System.Data.DataSet spAllRFIs(IDataBridge dbconnection, out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet returnValue = new DataSet();

            DataTable _returnValue = null;
            StringCollection selectedColumns = new StringCollection();

            Hashtable inputParameters = new Hashtable();
            
            Hashtable outputParameters = new Hashtable();
            Hashtable joinPredicates = new Hashtable();

            recordsaffected = 0;

            // The empty filter string puts no condition on the scan. Every row of PJD_DOCUMENT_RFI
            // comes back, whatever its job or _PUSHDOWN_ value, and all of them are held in the
            // single returned DataTable.
            _returnValue = dbconnection.ExecuteScan("PJD_DOCUMENT_RFI", "", inputParameters, outputParameters, selectedColumns, joinPredicates, LockAction.LockNone, String.Empty);
            returnValue.Tables.Add(_returnValue);

            if (_returnValue != null)
            {
                returnValue.Tables[0].DefaultView.Sort = "";
                // Equals the number of RFI rows the scan read from the table.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }

            return returnValue;
        }
        #endregion

        #region  spAllRFIs_DELETE

        /// <summary>
        /// Deletes one RFI row identified by the values read earlier, passed as 28 Original_
        /// arguments. The date-time arguments are typed object, so a caller can pass null or
        /// DBNull.Value for an empty date; here they go into the map unchanged, with no conversion.
        /// </summary>
        [StoredProcedureTableName("PJD_DOCUMENT_RFI")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllRFIs_DELETE (@Original_RID System.Double, @Original_RJO" +
            "B System.Double, @Original_RNUM System.String, @Original_RDATE System.DateTime, " +
            "@Original_RCLOSE System.Boolean, @Original_RSUB System.String, @Original_RURGEN " +
            "System.String, @Original_RDRAW System.String, @Original_RSS System.String, @Orig" +
            "inal_RQUEST System.String, @Original_RREQDT System.DateTime, @Original_RRECNUM S" +
            "ystem.String, @Original_RSCHIMP System.Boolean, @Original_RTIME System.String, @" +
            "Original_RCOST System.Boolean, @Original_RAMT System.String, @Original_RANS Syst" +
            "em.String, @Original_RSTAT System.String, @Original_RANSDT System.DateTime, @Ori" +
            "ginal_RRETDT System.DateTime, @Original_RFWDDT System.DateTime, @Original_RCC Sy" +
            "stem.String, @Original_RFRWD System.String, @Original_RSRTNUM System.String, @Or" +
            "iginal_RCEID System.Double, @Original_ROPSTMP System.String, @Original_RDTSTMP S" +
            "ystem.DateTime, @Original_RTMSTMP System.DateTime) AS DELETE FROM PJD_DOCUMENT_RF" +
            "I WHERE RID=@Original_RID and ROPSTMP=@Original_ROPSTMP and RDTSTMP=@Original_RD" +
            "TSTMP and RTMSTMP=@Original_RTMSTMP and _PUSHDOWN_=2")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsD" +
            "ata.StoredProcedures;spAllRFIs_DELETE [!Double:RID:Original:@Original_RID], [!Do" +
            "uble:RJOB:Original:@Original_RJOB], [!String:RNUM:Original:@Original_RNUM], [!Da" +
            "teTime:RDATE:Original:@Original_RDATE], [!Boolean:RCLOSE:Original:@Original_RCLO" +
            "SE], [!String:RSUB:Original:@Original_RSUB], [!String:RURGEN:Original:@Original_" +
            "RURGEN], [!String:RDRAW:Original:@Original_RDRAW], [!String:RSS:Original:@Origin" +
            "al_RSS], [!String:RQUEST:Original:@Original_RQUEST], [!DateTime:RREQDT:Original:" +
            "@Original_RREQDT], [!String:RRECNUM:Original:@Original_RRECNUM], [!Boolean:RSCHI" +
            "MP:Original:@Original_RSCHIMP], [!String:RTIME:Original:@Original_RTIME], [!Bool" +
            "ean:RCOST:Original:@Original_RCOST], [!String:RAMT:Original:@Original_RAMT], [!S" +
            "tring:RANS:Original:@Original_RANS], [!String:RSTAT:Original:@Original_RSTAT], [" +
            "!DateTime:RANSDT:Original:@Original_RANSDT], [!DateTime:RRETDT:Original:@Origina" +
            "l_RRETDT], [!DateTime:RFWDDT:Original:@Original_RFWDDT], [!String:RCC:Original:@O" +
            "riginal_RCC], [!String:RFRWD:Original:@Original_RFRWD], [!String:RSRTNUM:Origina" +
            "l:@Original_RSRTNUM], [!Double:RCEID:Original:@Original_RCEID], [!String:ROPSTMP:" +
            "Original:@Original_ROPSTMP], [!DateTime:RDTSTMP:Original:@Original_RDTSTMP], [!Da" +
            "teTime:RTMSTMP:Original:@Original_RTMSTMP]")]
        [StoredProcedureAliasInformationAttribute(new string[0], new string[0], new string[] {
                "PJD_DOCUMENT_RFI"}, new string[] {
                "PJD_DOCUMENT_RFI"})]
        public static void spAllRFIs_DELETE(double __paramOriginal_RID, double __paramOriginal_RJOB, System.String __paramOriginal_RNUM, object __paramOriginal_RDATE, System.Boolean __paramOriginal_RCLOSE, System.String __paramOriginal_RSUB, System.String __paramOriginal_RURGEN, System.String __paramOriginal_RDRAW, System.String __paramOriginal_RSS, System.String __paramOriginal_RQUEST, object __paramOriginal_RREQDT, System.String __paramOriginal_RRECNUM, System.Boolean __paramOriginal_RSCHIMP, System.String __paramOriginal_RTIME, System.Boolean __paramOriginal_RCOST, System.String __paramOriginal_RAMT, System.String __paramOriginal_RANS, System.String __paramOriginal_RSTAT, object __paramOriginal_RANSDT, object __paramOriginal_RRETDT, object __paramOriginal_RFWDDT, System.String __paramOriginal_RCC, System.String __paramOriginal_RFRWD, System.String __paramOriginal_RSRTNUM, double __paramOriginal_RCEID, System.String __paramOriginal_ROPSTMP, object __paramOriginal_RDTSTMP, object __paramOriginal_RTMSTMP, IDataBridge dbconnection, out int recordsaffected)
        {
            // Checked before any map is built, so a null bridge costs nothing and raises the same
            // exception as the reads.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Each original value is keyed by its parameter name, the same __paramOriginal_
            // spelling the condition below uses. Hashtable.Add would throw on a repeated key, so
            // every key must stay distinct.
            Hashtable inputParameters = new Hashtable();
            inputParameters.Add("__paramOriginal_RID", __paramOriginal_RID);
            inputParameters.Add("__paramOriginal_RJOB", __paramOriginal_RJOB);
            inputParameters.Add("__paramOriginal_RNUM", __paramOriginal_RNUM);
            inputParameters.Add("__paramOriginal_RDATE", __paramOriginal_RDATE);
            inputParameters.Add("__paramOriginal_RCLOSE", __paramOriginal_RCLOSE);
            inputParameters.Add("__paramOriginal_RSUB", __paramOriginal_RSUB);
            inputParameters.Add("__paramOriginal_RURGEN", __paramOriginal_RURGEN);
            inputParameters.Add("__paramOriginal_RDRAW", __paramOriginal_RDRAW);
            inputParameters.Add("__paramOriginal_RSS", __paramOriginal_RSS);
            inputParameters.Add("__paramOriginal_RQUEST", __paramOriginal_RQUEST);
            inputParameters.Add("__paramOriginal_RREQDT", __paramOriginal_RREQDT);
            inputParameters.Add("__paramOriginal_RRECNUM", __paramOriginal_RRECNUM);
            inputParameters.Add("__paramOriginal_RSCHIMP", __paramOriginal_RSCHIMP);
            inputParameters.Add("__paramOriginal_RTIME", __paramOriginal_RTIME);
            inputParameters.Add("__paramOriginal_RCOST", __paramOriginal_RCOST);
            inputParameters.Add("__paramOriginal_RAMT", __paramOriginal_RAMT);
            inputParameters.Add("__paramOriginal_RANS", __paramOriginal_RANS);
            inputParameters.Add("__paramOriginal_RSTAT", __paramOriginal_RSTAT);
            inputParameters.Add("__paramOriginal_RANSDT", __paramOriginal_RANSDT);
            inputParameters.Add("__paramOriginal_RRETDT", __paramOriginal_RRETDT);
            inputParameters.Add("__paramOriginal_RFWDDT", __paramOriginal_RFWDDT);
            inputParameters.Add("__paramOriginal_RCC", __paramOriginal_RCC);
            inputParameters.Add("__paramOriginal_RFRWD", __paramOriginal_RFRWD);
            inputParameters.Add("__paramOriginal_RSRTNUM", __paramOriginal_RSRTNUM);
            inputParameters.Add("__paramOriginal_RCEID", __paramOriginal_RCEID);
            // RID and the three stamp columns, ROPSTMP, RDTSTMP and RTMSTMP, are the values the
            // condition below compares against.
            inputParameters.Add("__paramOriginal_ROPSTMP", __paramOriginal_ROPSTMP);
            inputParameters.Add("__paramOriginal_RDTSTMP", __paramOriginal_RDTSTMP);
            inputParameters.Add("__paramOriginal_RTMSTMP", __paramOriginal_RTMSTMP);
            
            // Set here, then assigned again through the out argument of ExecuteNonQuery.
            recordsaffected = 0;

            // A row is deleted only when its RID and all three stamp columns still equal the
            // values read earlier and its _PUSHDOWN_ is 2. If the stamps changed after the row was
            // read, nothing matches and no row is deleted, so callers should check
            // recordsaffected. No output map is needed, so null is passed in that position.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_RFI", " RID = __paramOriginal_RID   AND   ROPSTMP = __paramOriginal_ROPSTMP   AND   RDTSTMP = __paramOriginal_RDTSTMP   AND   RTMSTMP = __paramOriginal_RTMSTMP   AND   _PUSHDOWN_ = 2 ", inputParameters, null, QueryType.Delete, out recordsaffected);

        }
        #endregion

        #region  spAllRFIs_INSERT

        /// <summary>
        /// Adds one RFI row. It writes the 31 columns of the original INSERT, which include RRWID,
        /// __NOTES__ and __LINKS__; the delete takes none of these three. The call returns a
        /// DataTable rather than a DataSet.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllRFIs_INSERT (@RID System.Double, @RJOB System.Double, " +
            "@RNUM System.String, @RDATE System.DateTime, @RCLOSE System.Boolean, @RSUB Syste" +
            "m.String, @RURGEN System.String, @RDRAW System.String, @RSS System.String, @RQUE" +
            "ST System.String, @RREQDT System.DateTime, @RRECNUM System.String, @RSCHIMP Syste" +
            "m.Boolean, @RTIME System.String, @RCOST System.Boolean, @RAMT System.String, @RAN" +
            "S System.String, @RSTAT System.String, @RANSDT System.DateTime, @RRETDT System.Da" +
            "teTime, @RFWDDT System.DateTime, @RCC System.String, @RFRWD System.String, @RSRTN" +
            "UM System.String, @RCEID System.Double, @ROPSTMP System.String, @RDTSTMP System.D" +
            "ateTime, @RTMSTMP System.DateTime, @RRWID System.String, @__NOTES__ System.String" +
            ", @__LINKS__ System.String) AS INSERT INTO PJD_DOCUMENT_RFI (RID, RJOB, RNUM, RDA" +
            "TE, RCLOSE, RSUB, RURGEN, RDRAW, RSS, RQUEST, RREQDT, RRECNUM, RSCHIMP, RTIME, RC" +
            "OST, RAMT, RANS, RSTAT, RANSDT, RRETDT, RFWDDT, RCC, RFRWD, RSRTNUM, RCEID, ROPST" +
            "MP, RDTSTMP, RTMSTMP, RRWID, __NOTES__, __LINKS__) VALUES(@RID, @RJOB, @RNUM, @RD" +
            "ATE, @RCLOSE, @RSUB, @RURGEN, @RDRAW, @RSS, @RQUEST, @RREQDT, @RRECNUM, @RSCHIMP," +
            " @RTIME, @RCOST, @RAMT, @RANS, @RSTAT, @RANSDT, @RRETDT, @RFWDDT, @RCC, @RFRWD, @" +
            "RSRTNUM, @RCEID, @ROPSTMP, @RDTSTMP, @RTMSTMP, @RRWID, @__NOTES__, @__LINKS__)")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsD" +
            "ata.StoredProcedures;spAllRFIs_INSERT [!Double:RID:Default:@RID], [!Double:RJOB:D" +
            "efault:@RJOB], [!String:RNUM:Default:@RNUM], [!DateTime:RDATE:Default:@RDATE], [" +
            "!Boolean:RCLOSE:Default:@RCLOSE], [!String:RSUB:Default:@RSUB], [!String:RURGEN:" +
            "Default:@RURGEN], [!String:RDRAW:Default:@RDRAW], [!String:RSS:Default:@RSS], [!" +
            "String:RQUEST:Default:@RQUEST], [!DateTime:RREQDT:Default:@RREQDT], [!String:RREC" +
            "NUM:Default:@RRECNUM], [!Boolean:RSCHIMP:Default:@RSCHIMP], [!String:RTIME:Defaul" +
            "t:@RTIME], [!Boolean:RCOST:Default:@RCOST], [!String:RAMT:Default:@RAMT], [!String" +
            ":RANS:Default:@RANS], [!String:RSTAT:Default:@RSTAT], [!DateTime:RANSDT:Default:@" +
            "RANSDT], [!DateTime:RRETDT:Default:@RRETDT], [!DateTime:RFWDDT:Default:@RFWDDT], [" +
            "!String:RCC:Default:@RCC], [!String:RFRWD:Default:@RFRWD], [!String:RSRTNUM:Defau" +
            "lt:@RSRTNUM], [!Double:RCEID:Default:@RCEID], [!String:ROPSTMP:Default:@ROPSTMP]," +
            " [!DateTime:RDTSTMP:Default:@RDTSTMP], [!DateTime:RTMSTMP:Default:@RTMSTMP], [!Str" +
            "ing:RRWID:Default:@RRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LIN" +
            "KS__:Default:@__LINKS__]")]
        [StoredProcedureTableName("PJD_DOCUMENT_RFI")]
        [StoredProcedureAliasInformationAttribute(new string[0], new string[0], new string[] {
                "PJD_DOCUMENT_RFI"}, new string[] {
                "PJD_DOCUMENT_RFI"})]
        public static System.Data.DataTable spAllRFIs_INSERT(double __paramRID, double __paramRJOB, System.String __paramRNUM, object __paramRDATE, System.Boolean __paramRCLOSE, System.String __paramRSUB, System.String __paramRURGEN, System.String __paramRDRAW, System.String __paramRSS, System.String __paramRQUEST, object __paramRREQDT, System.String __paramRRECNUM, System.Boolean __paramRSCHIMP, System.String __paramRTIME, System.Boolean __paramRCOST, System.String __paramRAMT, System.String __paramRANS, System.String __paramRSTAT, object __paramRANSDT, object __paramRRETDT, object __paramRFWDDT, System.String __paramRCC, System.String __paramRFRWD, System.String __paramRSRTNUM, double __paramRCEID, System.String __paramROPSTMP, object __paramRDTSTMP, object __paramRTMSTMP, System.String __paramRRWID, System.String __param__NOTES__, System.String __param__LINKS__, IDataBridge dbconnection, out int recordsaffected)
        {
            // Same null-bridge guard as the other methods, raised before recordsaffected or any
            // map is touched.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Set before the maps are built, then assigned again by the out argument of
            // ExecuteNonQuery.
            recordsaffected = 0;

            // Keys in this map are the bare column names (RID, RJOB and so on). The read and
            // delete maps use __param-prefixed names instead.
            Hashtable inputParameters = new Hashtable();
            inputParameters.Add("RID", __paramRID);
            inputParameters.Add("RJOB", __paramRJOB);
            inputParameters.Add("RNUM", __paramRNUM);
            // Null and DBNull pass through untouched so the date column can be left empty. Any
            // other value goes through Convert.ToDateTime: a boxed DateTime is kept as it is and a
            // date string is parsed. An unparsable string throws FormatException, and an object
            // that cannot convert throws InvalidCastException, both before anything is written.
            inputParameters.Add("RDATE", (__paramRDATE == null || (__paramRDATE is System.DBNull) ? __paramRDATE : System.Convert.ToDateTime(__paramRDATE)));
            inputParameters.Add("RCLOSE", __paramRCLOSE);
            inputParameters.Add("RSUB", __paramRSUB);
            inputParameters.Add("RURGEN", __paramRURGEN);
            inputParameters.Add("RDRAW", __paramRDRAW);
            inputParameters.Add("RSS", __paramRSS);
            inputParameters.Add("RQUEST", __paramRQUEST);
            // The same pass-through or convert rule applies to every object-typed date argument.
            // Each one is converted on its own, so a bad value in any of them stops the insert.
            inputParameters.Add("RREQDT", (__paramRREQDT == null || (__paramRREQDT is System.DBNull) ? __paramRREQDT : System.Convert.ToDateTime(__paramRREQDT)));
            inputParameters.Add("RRECNUM", __paramRRECNUM);
            inputParameters.Add("RSCHIMP", __paramRSCHIMP);
            inputParameters.Add("RTIME", __paramRTIME);
            inputParameters.Add("RCOST", __paramRCOST);
            inputParameters.Add("RAMT", __paramRAMT);
            inputParameters.Add("RANS", __paramRANS);
            inputParameters.Add("RSTAT", __paramRSTAT);
            inputParameters.Add("RANSDT", (__paramRANSDT == null || (__paramRANSDT is System.DBNull) ? __paramRANSDT : System.Convert.ToDateTime(__paramRANSDT)));
            inputParameters.Add("RRETDT", (__paramRRETDT == null || (__paramRRETDT is System.DBNull) ? __paramRRETDT : System.Convert.ToDateTime(__paramRRETDT)));
            inputParameters.Add("RFWDDT", (__paramRFWDDT == null || (__paramRFWDDT is System.DBNull) ? __paramRFWDDT : System.Convert.ToDateTime(__paramRFWDDT)));
            inputParameters.Add("RCC", __paramRCC);
            inputParameters.Add("RFRWD", __paramRFRWD);
            inputParameters.Add("RSRTNUM", __paramRSRTNUM);
            inputParameters.Add("RCEID", __paramRCEID);
            inputParameters.Add("ROPSTMP", __paramROPSTMP);
            // The two stamp dates follow the same rule. The delete later compares against them
            // together with ROPSTMP and RID.
            inputParameters.Add("RDTSTMP", (__paramRDTSTMP == null || (__paramRDTSTMP is System.DBNull) ? __paramRDTSTMP : System.Convert.ToDateTime(__paramRDTSTMP)));
            inputParameters.Add("RTMSTMP", (__paramRTMSTMP == null || (__paramRTMSTMP is System.DBNull) ? __paramRTMSTMP : System.Convert.ToDateTime(__paramRTMSTMP)));
            inputParameters.Add("RRWID", __paramRRWID);
            inputParameters.Add("__NOTES__", __param__NOTES__);
            // __NOTES__ and __LINKS__ are plain strings stored under their column names, with no
            // conversion.
            inputParameters.Add("__LINKS__", __param__LINKS__);
            
            // The second map holds the same 31 values under __param-prefixed keys. The date
            // arguments appear here exactly as received, without the DateTime conversion applied
            // to the first map.
            Hashtable outputParameters = new Hashtable();
            outputParameters.Add("__paramRID", __paramRID);
            outputParameters.Add("__paramRJOB", __paramRJOB);
            outputParameters.Add("__paramRNUM", __paramRNUM);
            outputParameters.Add("__paramRDATE", __paramRDATE);
            outputParameters.Add("__paramRCLOSE", __paramRCLOSE);
            outputParameters.Add("__paramRSUB", __paramRSUB);
            outputParameters.Add("__paramRURGEN", __paramRURGEN);
            outputParameters.Add("__paramRDRAW", __paramRDRAW);
            outputParameters.Add("__paramRSS", __paramRSS);
            outputParameters.Add("__paramRQUEST", __paramRQUEST);
            outputParameters.Add("__paramRREQDT", __paramRREQDT);
            outputParameters.Add("__paramRRECNUM", __paramRRECNUM);
            outputParameters.Add("__paramRSCHIMP", __paramRSCHIMP);
            outputParameters.Add("__paramRTIME", __paramRTIME);
            outputParameters.Add("__paramRCOST", __paramRCOST);
            outputParameters.Add("__paramRAMT", __paramRAMT);
            outputParameters.Add("__paramRANS", __paramRANS);
            outputParameters.Add("__paramRSTAT", __paramRSTAT);
            outputParameters.Add("__paramRANSDT", __paramRANSDT);
            outputParameters.Add("__paramRRETDT", __paramRRETDT);
            outputParameters.Add("__paramRFWDDT", __paramRFWDDT);
            outputParameters.Add("__paramRCC", __paramRCC);
            outputParameters.Add("__paramRFRWD", __paramRFRWD);
            outputParameters.Add("__paramRSRTNUM", __paramRSRTNUM);
            outputParameters.Add("__paramRCEID", __paramRCEID);
            outputParameters.Add("__paramROPSTMP", __paramROPSTMP);
            outputParameters.Add("__paramRDTSTMP", __paramRDTSTMP);
            outputParameters.Add("__paramRTMSTMP", __paramRTMSTMP);
            outputParameters.Add("__paramRRWID", __paramRRWID);
            outputParameters.Add("__param__NOTES__", __param__NOTES__);
            // Both maps now hold 31 entries, one per column in the original INSERT.
            outputParameters.Add("__param__LINKS__", __param__LINKS__);

            // Created empty before the call; the column check below decides whether the caller
            // gets this table or null.
            DataTable _returnValue = new DataTable();
            // The filter is empty because an insert has no condition. The prefixed map goes in the
            // third argument and the column-keyed map in the fourth. Their keys differ, so
            // swapping them would change which names ExecuteNonQuery sees.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_RFI", "", outputParameters, inputParameters, QueryType.Insert, _returnValue, out recordsaffected);            

            // If the table has no columns after the call, the method returns null. Callers must
            // handle a null result even when recordsaffected reports a written row.
            if (_returnValue.Columns.Count > 0)
            {
                return _returnValue;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region  spRFICustomFieldsForRFI

        /// <summary>
        /// Reads the custom-field rows of one RFI. RCID must equal the RFI ID and _PUSHDOWN_ must
        /// be 2, matching the original-query attribute.
        /// </summary>
        [StoredProcedureColumns(new string[] {
                "*"})]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsD" +
            "ata.StoredProcedures;spRFICustomFieldsForRFI [!Double:RFIID:Default:@RFIID]")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_RFI_CUSTOM_FIELDS"}, new string[] {
                "PJD_DOCUMENT_RFI_CUSTOM_FIELDS"})]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spRFICustomFieldsForRFI (@RFIID System.Double) AS SELECT *" +
            " FROM PJD_DOCUMENT_RFI_CUSTOM_FIELDS WHERE RCID=@RFIID and _PUSHDOWN_=2")]
        [StoredProcedureTableName("PJD_DOCUMENT_RFI_CUSTOM_FIELDS")]
        public static System.Data.DataSet spRFICustomFieldsForRFI(double __paramRFIID, IDataBridge dbconnection, out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet returnValue = new DataSet();

            DataTable _returnValue = null;
            StringCollection selectedColumns = new StringCollection();

            Hashtable inputParameters = new Hashtable();
            // The key matches the __paramRFIID token in the filter string below; the two must be
            // renamed together.
            inputParameters.Add("__paramRFIID", __paramRFIID);
            
            Hashtable outputParameters = new Hashtable();
            Hashtable joinPredicates = new Hashtable();

            recordsaffected = 0;

            // For an RFI ID of 15, this returns the rows with RCID 15 and _PUSHDOWN_ 2, read
            // without locks. A custom-field row with another _PUSHDOWN_ value is skipped.
            _returnValue = dbconnection.ExecuteScan("PJD_DOCUMENT_RFI_CUSTOM_FIELDS", " RCID = __paramRFIID   AND   _PUSHDOWN_ = 2 ", inputParameters, outputParameters, selectedColumns, joinPredicates, LockAction.LockNone, String.Empty);
            returnValue.Tables.Add(_returnValue);

            if (_returnValue != null)
            {
                returnValue.Tables[0].DefaultView.Sort = "";
                // The count of custom-field rows for that RFI is what comes back in
                // recordsaffected.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }

            return returnValue;
        }
        #endregion

        #region  spRFICustomFieldsSchema

        /// <summary>
        /// Works like spTransmittalCustomFieldsSchema, but reads the RFI custom-field table. It
        /// takes no arguments and copies the original query's condition verbatim into the filter
        /// string.
        /// </summary>
        [StoredProcedureColumns(new string[] {
                "*"})]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_RFI_CUSTOM_FIELDS"}, new string[] {
                "PJD_DOCUMENT_RFI_CUSTOM_FIELDS"})]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsD" +
            "ata.StoredProcedures;spRFICustomFieldsSchema ")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spRFICustomFieldsSchema () AS SELECT * FROM PJD_DOCUMENT_RF" +
            "I_CUSTOM_FIELDS WHERE _RNF_=0,0")]
        [StoredProcedureTableName("PJD_DOCUMENT_RFI_CUSTOM_FIELDS")]
        public static System.Data.DataSet spRFICustomFieldsSchema(IDataBridge dbconnection, out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet returnValue = new DataSet();

            DataTable _returnValue = null;
            StringCollection selectedColumns = new StringCollection();

            // The fixed condition names no parameter, so this map stays empty.
            Hashtable inputParameters = new Hashtable();
            
            Hashtable outputParameters = new Hashtable();
            Hashtable joinPredicates = new Hashtable();

            recordsaffected = 0;

            // The table name and condition here must match the two attributes above, which carry
            // the same text.
            _returnValue = dbconnection.ExecuteScan("PJD_DOCUMENT_RFI_CUSTOM_FIELDS", " _RNF_ = 0,0 ", inputParameters, outputParameters, selectedColumns, joinPredicates, LockAction.LockNone, String.Empty);
            returnValue.Tables.Add(_returnValue);

            if (_returnValue != null)
            {
                returnValue.Tables[0].DefaultView.Sort = "";
                // The count reflects whatever number of rows the fixed condition produced.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }

            // As in every read, the result is a fresh DataSet whose only table is the scanned one.
            return returnValue;
        }
        #endregion
    }
}
