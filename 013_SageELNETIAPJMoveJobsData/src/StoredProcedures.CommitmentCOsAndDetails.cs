/*
 * Reads, inserts and deletes rows of the commitment CO table and its detail table by handing a
 * table name, a filter expression and parameter hashtables to an IDataBridge. Each read calls
 * ExecuteScan, places the returned DataTable in a new DataSet and reports its row count through
 * recordsaffected. The insert and delete call ExecuteNonQuery with a QueryType and pass
 * recordsaffected on as its out argument. Each filter names its parameters with the same strings
 * used as hashtable keys, such as __paramjobID, so the two must stay spelled alike. The methods
 * share no state, and each throws StoredProcedureException when given a null connection.
 */
namespace Sage.ELNETIA.PJMoveJobsData {
    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Specialized;
    using Sage.Data.ELNETIA;
    using Sage.ELNETIA.PJMoveJobsData;


    // --- Begin generated code ---

    public partial class StoredProcedures {
        
        /// <summary>
        /// Query for Commitment CO's to the passed in Job ID. 
        /// </summary>
        [StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO")]
        [StoredProcedureColumns(new string[] {
                "*"})]
        [StoredProcedureAliasInformation(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_COMMITMENT_CO"}, new string[] {
                "PJD_DOCUMENT_COMMITMENT_CO"})]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spCommitmentCOForJobID (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_COMMITMENT_CO WHERE CCJOB=@jobID")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCommitmentCOForJobID [!Double:jobID:Default:@jobID]")]
		public static System.Data.DataSet spCommitmentCOForJobID(System.Double __paramjobID, IDataBridge dbconnection, out int recordsaffected) {
			// The guard throws before recordsaffected is assigned. C# allows this because the
			// method then exits by exception, so the caller gets neither a DataSet nor a count.
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			
			//
			//	Set up data retrieval to column level
			//
			DataSet ds = new DataSet();
			// No entries are ever added, so ExecuteScan receives an empty column list, while the
			// column attribute above carries only "*".
			StringCollection columnInfo = new StringCollection();
			
			//
			//	Set up the query parameters
			//
			Hashtable queryParameters = new Hashtable();
			// This key must stay identical to the __paramjobID token in the filter passed to
			// ExecuteScan. The double travels in this hashtable and is never spliced into the
			// filter text. Hashtable.Add throws ArgumentException if the same key is added twice.
			queryParameters.Add("__paramjobID", __paramjobID);
			
			// Both of these stay empty for this read; they are passed because ExecuteScan takes
			// them as arguments.
			Hashtable primaryKeyValues = new Hashtable();
			Hashtable additionalSQLQueryValues = new Hashtable();
			// Set before the scan so the out parameter has a value even when the row count below
			// is skipped.
			recordsaffected = 0;
			DataTable result = null;
			
			// Scans with LockAction.None. For a jobID of 42 the filter text still reads CCJOB =
			// __paramjobID, and the 42 reaches the bridge only through queryParameters.
			result = dbconnection.ExecuteScan("PJD_DOCUMENT_COMMITMENT_CO", " CCJOB = __paramjobID ", queryParameters, primaryKeyValues, columnInfo, additionalSQLQueryValues, LockAction.None, "");
			
			// The scanned table becomes Tables[0] of a fresh DataSet, which the following lines
			// rely on. DataTableCollection.Add throws ArgumentException for a table that already
			// belongs to another DataSet, so ExecuteScan must return one that is not attached
			// elsewhere.
			ds.Tables.Add(result);
			if (result != null){
				// An empty Sort string leaves the default view unsorted, so it lists rows in the
				// order the table holds them.
				ds.Tables[0].DefaultView.Sort = "";

				// Counts the returned rows. A job with three CO rows yields 3, and a job with none
				// yields 0 alongside an empty table.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			
			// The method keeps no reference to the DataSet, so the caller alone decides its
			// lifetime.
			return ds;
		}


        /// <summary>
        /// Query all commitment CO's. 
        /// </summary>
        [StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO")]
        [StoredProcedureColumns(new string[] {
                "*"})]
        [StoredProcedureAliasInformation(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_COMMITMENT_CO"}, new string[] {
                "PJD_DOCUMENT_COMMITMENT_CO"})]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllCommitmentCOs () AS SELECT * FROM PJD_DOCUMENT_COMMITMENT_CO")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllCommitmentCOs ")]
        public static System.Data.DataSet spAllCommitmentCOs(IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			
			//
			//	Set up data retrieval to column level
			//
			DataSet ds = new DataSet();
			StringCollection columnInfo = new StringCollection();
			
			//
			//	Set up the query parameters
			//
			Hashtable queryParameters = new Hashtable();
			
			// The queryParameters hashtable above stays empty because the filter passed to
			// ExecuteScan has no tokens to fill.
			Hashtable primaryKeyValues = new Hashtable();
			Hashtable additionalSQLQueryValues = new Hashtable();
			recordsaffected = 0;
			DataTable result = null;
			
			// The empty filter mirrors the attribute query, which has no WHERE clause, so every
			// row of the table comes back and is held in memory in one DataTable.
			result = dbconnection.ExecuteScan("PJD_DOCUMENT_COMMITMENT_CO", "", queryParameters, primaryKeyValues, columnInfo, additionalSQLQueryValues, LockAction.None, "");
			
			ds.Tables.Add(result);
			if (result != null){
				ds.Tables[0].DefaultView.Sort = "";

				// Here the count is the total number of CO rows in the table, not a per-job
				// figure.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			
			return ds;
		}
		
        /// <summary>
		/// Delete a commitment from the CO/VO table
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllCommitmentCOs_DELETE [!Double:CCID:Original:@Original_CCID], [!Double:CCJOB:Original:@Original_CCJOB], [!String:CCJOBID:Original:@Original_CCJOBID], [!Double:CCCIND:Original:@Original_CCCIND], [!String:CCC:Original:@Original_CCC], [!String:CCCVEND:Original:@Original_CCCVEND], [!String:CCDESC:Original:@Original_CCDESC], [!String:CCNUM:Original:@Original_CCNUM], [!String:CCSORTN:Original:@Original_CCSORTN], [!DateTime:CCDATE:Original:@Original_CCDATE], [!String:CCSCHIM:Original:@Original_CCSCHIM], [!DateTime:CCRCDAT:Original:@Original_CCRCDAT], [!String:CCSCOPE:Original:@Original_CCSCOPE], [!DateTime:CCSDATE:Original:@Original_CCSDATE], [!String:CCMTEXT:Original:@Original_CCMTEXT], [!Int16:CCSTAT:Original:@Original_CCSTAT], [!Boolean:CCREACT:Original:@Original_CCREACT], [!Boolean:CCRCOMM:Original:@Original_CCRCOMM], [!Double:CCTOTAL:Original:@Original_CCTOTAL], [!DateTime:CCRCOMD:Original:@Original_CCRCOMD], [!DateTime:CCRCOMT:Original:@Original_CCRCOMT], [!Double:CCNIAMT:Original:@Original_CCNIAMT], [!Double:CCPAMT:Original:@Original_CCPAMT], [!Double:CCAAMT:Original:@Original_CCAAMT], [!Int16:CCPSTAT:Original:@Original_CCPSTAT], [!Int16:CCASTAT:Original:@Original_CCASTAT], [!String:CCOSTP:Original:@Original_CCOSTP], [!DateTime:CCDSTP:Original:@Original_CCDSTP], [!DateTime:CCTSTP:Original:@Original_CCTSTP]")]
		[StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO")]
		[StoredProcedureAliasInformation(new string[] {
				}, new string[] {
				}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO"}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO"})]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllCommitmentCOs_DELETE (@Original_CCID System.Double, @Original_CCJOB System.Double, @Original_CCJOBID System.String, @Original_CCCIND System.Double, @Original_CCC System.String, @Original_CCCVEND System.String, @Original_CCDESC System.String, @Original_CCNUM System.String, @Original_CCSORTN System.String, @Original_CCDATE System.DateTime, @Original_CCSCHIM System.String, @Original_CCRCDAT System.DateTime, @Original_CCSCOPE System.String, @Original_CCSDATE System.DateTime, @Original_CCMTEXT System.String, @Original_CCSTAT System.Int16, @Original_CCREACT System.Boolean, @Original_CCRCOMM System.Boolean, @Original_CCTOTAL System.Double, @Original_CCRCOMD System.DateTime, @Original_CCRCOMT System.DateTime, @Original_CCNIAMT System.Double, @Original_CCPAMT System.Double, @Original_CCAAMT System.Double, @Original_CCPSTAT System.Int16, @Original_CCASTAT System.Int16, @Original_CCOSTP System.String, @Original_CCDSTP System.DateTime, @Original_CCTSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_COMMITMENT_CO WHERE CCID=@Original_CCID and CCOSTP=@Original_CCOSTP and CCDSTP=@Original_CCDSTP and CCTSTP=@Original_CCTSTP and _PUSHDOWN_=2")]
        public static void spAllCommitmentCOs_DELETE(System.Double __paramOriginal_CCID, System.Double __paramOriginal_CCJOB, System.String __paramOriginal_CCJOBID, System.Double __paramOriginal_CCCIND, System.String __paramOriginal_CCC, System.String __paramOriginal_CCCVEND, System.String __paramOriginal_CCDESC, System.String __paramOriginal_CCNUM, System.String __paramOriginal_CCSORTN, System.Object __paramOriginal_CCDATE, System.String __paramOriginal_CCSCHIM, System.Object __paramOriginal_CCRCDAT, System.String __paramOriginal_CCSCOPE, System.Object __paramOriginal_CCSDATE, System.String __paramOriginal_CCMTEXT, System.Int16 __paramOriginal_CCSTAT, System.Boolean __paramOriginal_CCREACT, System.Boolean __paramOriginal_CCRCOMM, System.Double __paramOriginal_CCTOTAL, System.Object __paramOriginal_CCRCOMD, System.Object __paramOriginal_CCRCOMT, System.Double __paramOriginal_CCNIAMT, System.Double __paramOriginal_CCPAMT, System.Double __paramOriginal_CCAAMT, System.Int16 __paramOriginal_CCPSTAT, System.Int16 __paramOriginal_CCASTAT, System.String __paramOriginal_CCOSTP, System.Object __paramOriginal_CCDSTP, System.Object __paramOriginal_CCTSTP, IDataBridge dbconnection, out int recordsaffected) {
			// The parameter values are not inspected before this check, so a null connection fails
			// the same way whatever values were passed.
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			
			//
			//	Initialize parameter lists
			//
			Hashtable queryKeys = new Hashtable();
			
			// Setup parameters --------------------------
			queryKeys.Add("__paramOriginal_CCID", __paramOriginal_CCID);
			// queryKeys receives all 29 original values, yet the delete filter text refers only to
			// CCID, CCOSTP, CCDSTP and CCTSTP. It never mentions the other 25, starting with this
			// one.
			queryKeys.Add("__paramOriginal_CCJOB", __paramOriginal_CCJOB);
			queryKeys.Add("__paramOriginal_CCJOBID", __paramOriginal_CCJOBID);
			queryKeys.Add("__paramOriginal_CCCIND", __paramOriginal_CCCIND);
			queryKeys.Add("__paramOriginal_CCC", __paramOriginal_CCC);
			queryKeys.Add("__paramOriginal_CCCVEND", __paramOriginal_CCCVEND);
			queryKeys.Add("__paramOriginal_CCDESC", __paramOriginal_CCDESC);
			queryKeys.Add("__paramOriginal_CCNUM", __paramOriginal_CCNUM);
			queryKeys.Add("__paramOriginal_CCSORTN", __paramOriginal_CCSORTN);
			// The date originals arrive as object, so a caller can pass a DateTime, DBNull or
			// null. Unlike in the insert, they go into queryKeys without conversion.
			queryKeys.Add("__paramOriginal_CCDATE", __paramOriginal_CCDATE);
			queryKeys.Add("__paramOriginal_CCSCHIM", __paramOriginal_CCSCHIM);
			queryKeys.Add("__paramOriginal_CCRCDAT", __paramOriginal_CCRCDAT);
			queryKeys.Add("__paramOriginal_CCSCOPE", __paramOriginal_CCSCOPE);
			queryKeys.Add("__paramOriginal_CCSDATE", __paramOriginal_CCSDATE);
			queryKeys.Add("__paramOriginal_CCMTEXT", __paramOriginal_CCMTEXT);
			queryKeys.Add("__paramOriginal_CCSTAT", __paramOriginal_CCSTAT);
			queryKeys.Add("__paramOriginal_CCREACT", __paramOriginal_CCREACT);
			queryKeys.Add("__paramOriginal_CCRCOMM", __paramOriginal_CCRCOMM);
			queryKeys.Add("__paramOriginal_CCTOTAL", __paramOriginal_CCTOTAL);
			queryKeys.Add("__paramOriginal_CCRCOMD", __paramOriginal_CCRCOMD);
			queryKeys.Add("__paramOriginal_CCRCOMT", __paramOriginal_CCRCOMT);
			queryKeys.Add("__paramOriginal_CCNIAMT", __paramOriginal_CCNIAMT);
			queryKeys.Add("__paramOriginal_CCPAMT", __paramOriginal_CCPAMT);
			queryKeys.Add("__paramOriginal_CCAAMT", __paramOriginal_CCAAMT);
			queryKeys.Add("__paramOriginal_CCPSTAT", __paramOriginal_CCPSTAT);
			queryKeys.Add("__paramOriginal_CCASTAT", __paramOriginal_CCASTAT);
			// CCOSTP, CCDSTP and CCTSTP join CCID in the filter. If any of the three passed values
			// differs from what the stored row holds, the filter matches nothing and no row is
			// deleted.
			queryKeys.Add("__paramOriginal_CCOSTP", __paramOriginal_CCOSTP);
			queryKeys.Add("__paramOriginal_CCDSTP", __paramOriginal_CCDSTP);
			// The filter also requires _PUSHDOWN_ = 2, but that 2 is literal text in the filter
			// string, so it needs no entry in queryKeys.
			queryKeys.Add("__paramOriginal_CCTSTP", __paramOriginal_CCTSTP);
			//
			// End of setup parameters ---------------------------
			//
			
			recordsaffected = 0;
			//	
			//	Call execute
			//
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_COMMITMENT_CO", 
				" CCID = __paramOriginal_CCID" + 
				"   AND   CCOSTP = __paramOriginal_CCOSTP" + 
				"   AND   CCDSTP = __paramOriginal_CCDSTP" + 
				"   AND   CCTSTP = __paramOriginal_CCTSTP" + 
				"   AND   _PUSHDOWN_ = 2 ", 
				queryKeys, 
				(Hashtable)null, // Default target column mappings
				QueryType.Delete, 
				out recordsaffected);
		}
		
       /// <summary>
		/// Insert a commitment into the CO/VO table
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllCommitmentCOs_INSERT [!Double:CCID:Default:@CCID], [!Double:CCJOB:Default:@CCJOB], [!String:CCJOBID:Default:@CCJOBID], [!Double:CCCIND:Default:@CCCIND], [!String:CCC:Default:@CCC], [!String:CCCVEND:Default:@CCCVEND], [!String:CCDESC:Default:@CCDESC], [!String:CCNUM:Default:@CCNUM], [!String:CCSORTN:Default:@CCSORTN], [!DateTime:CCDATE:Default:@CCDATE], [!String:CCSCHIM:Default:@CCSCHIM], [!DateTime:CCRCDAT:Default:@CCRCDAT], [!String:CCSCOPE:Default:@CCSCOPE], [!DateTime:CCSDATE:Default:@CCSDATE], [!String:CCMTEXT:Default:@CCMTEXT], [!Int16:CCSTAT:Default:@CCSTAT], [!Boolean:CCREACT:Default:@CCREACT], [!Boolean:CCRCOMM:Default:@CCRCOMM], [!Double:CCTOTAL:Default:@CCTOTAL], [!DateTime:CCRCOMD:Default:@CCRCOMD], [!DateTime:CCRCOMT:Default:@CCRCOMT], [!Double:CCNIAMT:Default:@CCNIAMT], [!Double:CCPAMT:Default:@CCPAMT], [!Double:CCAAMT:Default:@CCAAMT], [!Int16:CCPSTAT:Default:@CCPSTAT], [!Int16:CCASTAT:Default:@CCASTAT], [!String:CCOSTP:Default:@CCOSTP], [!DateTime:CCDSTP:Default:@CCDSTP], [!DateTime:CCTSTP:Default:@CCTSTP], [!String:CCRWID:Default:@CCRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		[StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO")]
		[StoredProcedureAliasInformation(new string[] {
				}, new string[] {
				}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO"}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO"})]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllCommitmentCOs_INSERT (@CCID System.Double, @CCJOB System.Double, @CCJOBID System.String, @CCCIND System.Double, @CCC System.String, @CCCVEND System.String, @CCDESC System.String, @CCNUM System.String, @CCSORTN System.String, @CCDATE System.DateTime, @CCSCHIM System.String, @CCRCDAT System.DateTime, @CCSCOPE System.String, @CCSDATE System.DateTime, @CCMTEXT System.String, @CCSTAT System.Int16, @CCREACT System.Boolean, @CCRCOMM System.Boolean, @CCTOTAL System.Double, @CCRCOMD System.DateTime, @CCRCOMT System.DateTime, @CCNIAMT System.Double, @CCPAMT System.Double, @CCAAMT System.Double, @CCPSTAT System.Int16, @CCASTAT System.Int16, @CCOSTP System.String, @CCDSTP System.DateTime, @CCTSTP System.DateTime, @CCRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJD_DOCUMENT_COMMITMENT_CO (CCID, CCJOB, CCJOBID, CCCIND, CCC, CCCVEND, CCDESC, CCNUM, CCSORTN, CCDATE, CCSCHIM, CCRCDAT, CCSCOPE, CCSDATE, CCMTEXT, CCSTAT, CCREACT, CCRCOMM, CCTOTAL, CCRCOMD, CCRCOMT, CCNIAMT, CCPAMT, CCAAMT, CCPSTAT, CCASTAT, CCOSTP, CCDSTP, CCTSTP, CCRWID, __NOTES__, __LINKS__) VALUES(@CCID, @CCJOB, @CCJOBID, @CCCIND, @CCC, @CCCVEND, @CCDESC, @CCNUM, @CCSORTN, @CCDATE, @CCSCHIM, @CCRCDAT, @CCSCOPE, @CCSDATE, @CCMTEXT, @CCSTAT, @CCREACT, @CCRCOMM, @CCTOTAL, @CCRCOMD, @CCRCOMT, @CCNIAMT, @CCPAMT, @CCAAMT, @CCPSTAT, @CCASTAT, @CCOSTP, @CCDSTP, @CCTSTP, @CCRWID, @__NOTES__, @__LINKS__)")]
		public static System.Data.DataTable spAllCommitmentCOs_INSERT(System.Double __paramCCID, System.Double __paramCCJOB, System.String __paramCCJOBID, System.Double __paramCCCIND, System.String __paramCCC, System.String __paramCCCVEND, System.String __paramCCDESC, System.String __paramCCNUM, System.String __paramCCSORTN, System.Object __paramCCDATE, System.String __paramCCSCHIM, System.Object __paramCCRCDAT, System.String __paramCCSCOPE, System.Object __paramCCSDATE, System.String __paramCCMTEXT, System.Int16 __paramCCSTAT, System.Boolean __paramCCREACT, System.Boolean __paramCCRCOMM, System.Double __paramCCTOTAL, System.Object __paramCCRCOMD, System.Object __paramCCRCOMT, System.Double __paramCCNIAMT, System.Double __paramCCPAMT, System.Double __paramCCAAMT, System.Int16 __paramCCPSTAT, System.Int16 __paramCCASTAT, System.String __paramCCOSTP, System.Object __paramCCDSTP, System.Object __paramCCTSTP, System.String __paramCCRWID, System.String __param__NOTES__, System.String __param__LINKS__, IDataBridge dbconnection, out int recordsaffected) {
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			// ExecuteNonQuery assigns this again through its out argument, so the value the caller
			// finally sees is the one the bridge sets.
			recordsaffected = 0;
			
			//
			//	Initialize parameter lists
			//
			Hashtable columnMappings = new Hashtable();
			
			// Setup parameters -------------------
			//
			//	Insert parameters - take the actual table.column destination names
			//	and map them to our sproc parameters
			//
			columnMappings.Add("CCID", __paramCCID);
			// columnMappings is keyed by destination column name, so each key must match a column
			// of PJD_DOCUMENT_COMMITMENT_CO exactly. Adding the same column twice throws
			// ArgumentException.
			columnMappings.Add("CCJOB", __paramCCJOB);
			columnMappings.Add("CCJOBID", __paramCCJOBID);
			columnMappings.Add("CCCIND", __paramCCCIND);
			columnMappings.Add("CCC", __paramCCC);
			columnMappings.Add("CCCVEND", __paramCCCVEND);
			columnMappings.Add("CCDESC", __paramCCDESC);
			columnMappings.Add("CCNUM", __paramCCNUM);
			columnMappings.Add("CCSORTN", __paramCCSORTN);
			// Null and DBNull pass through unchanged. Any other value goes through
			// Convert.ToDateTime, which returns a DateTime as is and parses a string with the
			// current culture. A string that fails to parse throws FormatException, and a type
			// with no DateTime conversion throws InvalidCastException, both before the bridge is
			// called.
			columnMappings.Add("CCDATE", ((__paramCCDATE == null) || (__paramCCDATE is System.DBNull)) ? __paramCCDATE : (System.Object)System.Convert.ToDateTime(__paramCCDATE));
			columnMappings.Add("CCSCHIM", __paramCCSCHIM);
			// Same null-or-convert rule as CCDATE; the same holds for every date column that
			// follows.
			columnMappings.Add("CCRCDAT", ((__paramCCRCDAT == null) || (__paramCCRCDAT is System.DBNull)) ? __paramCCRCDAT : (System.Object)System.Convert.ToDateTime(__paramCCRCDAT));
			columnMappings.Add("CCSCOPE", __paramCCSCOPE);
			columnMappings.Add("CCSDATE", ((__paramCCSDATE == null) || (__paramCCSDATE is System.DBNull)) ? __paramCCSDATE : (System.Object)System.Convert.ToDateTime(__paramCCSDATE));
			columnMappings.Add("CCMTEXT", __paramCCMTEXT);
			columnMappings.Add("CCSTAT", __paramCCSTAT);
			columnMappings.Add("CCREACT", __paramCCREACT);
			columnMappings.Add("CCRCOMM", __paramCCRCOMM);
			columnMappings.Add("CCTOTAL", __paramCCTOTAL);
			columnMappings.Add("CCRCOMD", ((__paramCCRCOMD == null) || (__paramCCRCOMD is System.DBNull)) ? __paramCCRCOMD : (System.Object)System.Convert.ToDateTime(__paramCCRCOMD));
			columnMappings.Add("CCRCOMT", ((__paramCCRCOMT == null) || (__paramCCRCOMT is System.DBNull)) ? __paramCCRCOMT : (System.Object)System.Convert.ToDateTime(__paramCCRCOMT));
			columnMappings.Add("CCNIAMT", __paramCCNIAMT);
			columnMappings.Add("CCPAMT", __paramCCPAMT);
			columnMappings.Add("CCAAMT", __paramCCAAMT);
			columnMappings.Add("CCPSTAT", __paramCCPSTAT);
			columnMappings.Add("CCASTAT", __paramCCASTAT);
			columnMappings.Add("CCOSTP", __paramCCOSTP);
			// CCDSTP and CCTSTP are matched by the delete filter together with CCID and CCOSTP. A
			// later delete finds this row only if it passes values equal to what ends up stored
			// for these four columns.
			columnMappings.Add("CCDSTP", ((__paramCCDSTP == null) || (__paramCCDSTP is System.DBNull)) ? __paramCCDSTP : (System.Object)System.Convert.ToDateTime(__paramCCDSTP));
			columnMappings.Add("CCTSTP", ((__paramCCTSTP == null) || (__paramCCTSTP is System.DBNull)) ? __paramCCTSTP : (System.Object)System.Convert.ToDateTime(__paramCCTSTP));
			// CCRWID, __NOTES__ and __LINKS__ are mapped here but have no counterpart among the
			// delete method's parameters.
			columnMappings.Add("CCRWID", __paramCCRWID);
			columnMappings.Add("__NOTES__", __param__NOTES__);
			columnMappings.Add("__LINKS__", __param__LINKS__);
			
			//
			//	Set up the query parameters
			//
			Hashtable queryParameters = new Hashtable();
			// queryParameters holds the same 32 values under __param-prefixed keys, with the date
			// objects left unconverted. The insert passes an empty filter, so no filter token
			// refers to these keys.
			queryParameters.Add("__paramCCID", __paramCCID);
			queryParameters.Add("__paramCCJOB", __paramCCJOB);
			queryParameters.Add("__paramCCJOBID", __paramCCJOBID);
			queryParameters.Add("__paramCCCIND", __paramCCCIND);
			queryParameters.Add("__paramCCC", __paramCCC);
			queryParameters.Add("__paramCCCVEND", __paramCCCVEND);
			queryParameters.Add("__paramCCDESC", __paramCCDESC);
			queryParameters.Add("__paramCCNUM", __paramCCNUM);
			queryParameters.Add("__paramCCSORTN", __paramCCSORTN);
			queryParameters.Add("__paramCCDATE", __paramCCDATE);
			queryParameters.Add("__paramCCSCHIM", __paramCCSCHIM);
			queryParameters.Add("__paramCCRCDAT", __paramCCRCDAT);
			queryParameters.Add("__paramCCSCOPE", __paramCCSCOPE);
			queryParameters.Add("__paramCCSDATE", __paramCCSDATE);
			queryParameters.Add("__paramCCMTEXT", __paramCCMTEXT);
			queryParameters.Add("__paramCCSTAT", __paramCCSTAT);
			queryParameters.Add("__paramCCREACT", __paramCCREACT);
			queryParameters.Add("__paramCCRCOMM", __paramCCRCOMM);
			queryParameters.Add("__paramCCTOTAL", __paramCCTOTAL);
			queryParameters.Add("__paramCCRCOMD", __paramCCRCOMD);
			queryParameters.Add("__paramCCRCOMT", __paramCCRCOMT);
			queryParameters.Add("__paramCCNIAMT", __paramCCNIAMT);
			queryParameters.Add("__paramCCPAMT", __paramCCPAMT);
			queryParameters.Add("__paramCCAAMT", __paramCCAAMT);
			queryParameters.Add("__paramCCPSTAT", __paramCCPSTAT);
			queryParameters.Add("__paramCCASTAT", __paramCCASTAT);
			queryParameters.Add("__paramCCOSTP", __paramCCOSTP);
			queryParameters.Add("__paramCCDSTP", __paramCCDSTP);
			queryParameters.Add("__paramCCTSTP", __paramCCTSTP);
			queryParameters.Add("__paramCCRWID", __paramCCRWID);
			queryParameters.Add("__param__NOTES__", __param__NOTES__);
			queryParameters.Add("__param__LINKS__", __param__LINKS__);
			//
			// End of setup parameters ---------------------
			//
			
			DataTable retVal = new DataTable();
			//	
			//	Call execute
			//
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_COMMITMENT_CO", 
				"", 
				queryParameters, 
				columnMappings, 
				QueryType.Insert, 
				retVal, 
				out recordsaffected);

			// retVal is returned only if ExecuteNonQuery gave it columns; an empty, untouched
			// DataTable becomes null. Callers must therefore check for null, and that check tells
			// them nothing about recordsaffected.
			if (retVal.Columns.Count > 0){
				return retVal;
			}
			else{
				return null;		
			}
		}
		
		/// <summary>
		/// Query for Commitment CO detail records for the passed in jobID.
		/// The arguments will be passed into the queryparams, 
		/// and the query will be built off those.
		/// </summary>
		[StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO_DETAIL")]
		[StoredProcedureColumns(new string[] {
				"*"})]
		[StoredProcedureAliasInformation(new string[] {
				"*"}, new string[] {
				"*"}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"})]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCommitmentCODetailForJobID (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_COMMITMENT_CO_DETAIL WHERE CCDJID=@jobID and _PUSHDOWN_=2")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCommitmentCODetailForJobID [!Double:jobID:Default:@jobID]")]
		public static System.Data.DataSet spCommitmentCODetailForJobID(System.Double __paramjobID, IDataBridge dbconnection, out int recordsaffected) {
			
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			
			//
			//	Set up data retrieval to column level
			//
			DataSet ds = new DataSet();
			StringCollection columnInfo = new StringCollection();
			
			//
			//	Set up the query parameters
			//
			Hashtable queryParameters = new Hashtable();
			// Only the job ID is a parameter. The 2 compared with _PUSHDOWN_ is literal filter
			// text and needs no key.
			queryParameters.Add("__paramjobID", __paramjobID);
			
			Hashtable primaryKeyValues = new Hashtable();
			Hashtable additionalSQLQueryValues = new Hashtable();
			recordsaffected = 0;
			DataTable result = null;
			
			// Detail rows are selected through CCDJID rather than CCJOB as in the CO read, and
			// only rows whose _PUSHDOWN_ equals 2 come back. A detail row for the job with any
			// other value there is left out and not counted.
			result = dbconnection.ExecuteScan("PJD_DOCUMENT_COMMITMENT_CO_DETAIL", " CCDJID = __paramjobID" + "   AND   _PUSHDOWN_ = 2 ", queryParameters, primaryKeyValues, columnInfo, additionalSQLQueryValues, LockAction.None, "");
			
			ds.Tables.Add(result);
			if (result != null){
				ds.Tables[0].DefaultView.Sort = "";

				// The count covers only the rows that passed both conditions.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			
			return ds;
		}

		/// <summary>
		/// Query for Commitment CO Detail records for the passed in commitmentCOID.
		/// The arguments will be passed into the queryparams, 
		/// and the query will be built off those.	
		/// </summary>
		[StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO_DETAIL")]
		[StoredProcedureColumns(new string[] {
				"*"})]
		[StoredProcedureAliasInformation(new string[] {
				"*"}, new string[] {
				"*"}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"})]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCommitmentCODetailForCommitmentCO (@commitmentCOID System.Double) AS SELECT * FROM PJD_DOCUMENT_COMMITMENT_CO_DETAIL WHERE CCDCCID=@commitmentCOID and _PUSHDOWN_=2")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCommitmentCODetailForCommitmentCO [!Double:commitmentCOID:Default:@commitmentCOID]")]
		public static System.Data.DataSet spCommitmentCODetailForCommitmentCO(System.Double __paramcommitmentCOID, IDataBridge dbconnection, out int recordsaffected) {
			
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			
			//
			//	Set up data retrieval to column level
			//
			DataSet ds = new DataSet();
			StringCollection columnInfo = new StringCollection();
			
			//
			//	Set up the query parameters
			//
			Hashtable queryParameters = new Hashtable();
			// The key __paramcommitmentCOID must match the token of the same name in the filter
			// passed to ExecuteScan.
			queryParameters.Add("__paramcommitmentCOID", __paramcommitmentCOID);
			
			Hashtable primaryKeyValues = new Hashtable();
			Hashtable additionalSQLQueryValues = new Hashtable();
			recordsaffected = 0;
			DataTable result = null;
			
			// Selects detail rows whose CCDCCID equals the passed value, again restricted to
			// _PUSHDOWN_ = 2. An ID with no matching detail rows gives a row count of 0.
			result = dbconnection.ExecuteScan("PJD_DOCUMENT_COMMITMENT_CO_DETAIL", " CCDCCID = __paramcommitmentCOID" + "   AND   _PUSHDOWN_ = 2 ", queryParameters, primaryKeyValues, columnInfo, additionalSQLQueryValues, LockAction.None, "");
			
			ds.Tables.Add(result);
			if (result != null){
				ds.Tables[0].DefaultView.Sort = "";

				recordsaffected = ds.Tables[0].Rows.Count;
			}
			
			return ds;
		}
		
		/// <summary>
		/// Query for commitment CO detail records. 
		/// </summary>
		[StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO_DETAIL")]
		[StoredProcedureColumns(new string[] {
				"*"})]
		[StoredProcedureAliasInformation(new string[] {
				"*"}, new string[] {
				"*"}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"}, new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO_DETAIL"})]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllCommitmentCODetails () AS SELECT * FROM PJD_DOCUMENT_COMMITMENT_CO_DETAIL")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllCommitmentCODetails ")]
		public static System.Data.DataSet spAllCommitmentCODetails(IDataBridge dbconnection, out int recordsaffected) {
			
			if (dbconnection == null) {
				throw new StoredProcedureException("Bad Connection");
			}
			
			//
			//	Set up data retrieval to column level
			//
			DataSet ds = new DataSet();
			StringCollection columnInfo = new StringCollection();
			
			//
			//	Set up the query parameters
			//
			Hashtable queryParameters = new Hashtable();
			
			Hashtable primaryKeyValues = new Hashtable();
			Hashtable additionalSQLQueryValues = new Hashtable();
			recordsaffected = 0;
			DataTable result = null;
			
			// Unlike the two filtered detail reads, this one passes no _PUSHDOWN_ condition,
			// matching its attribute query. Rows with any _PUSHDOWN_ value are returned and
			// counted.
			result = dbconnection.ExecuteScan("PJD_DOCUMENT_COMMITMENT_CO_DETAIL", "", queryParameters, primaryKeyValues, columnInfo, additionalSQLQueryValues, LockAction.None, "");
			
			ds.Tables.Add(result);
			if (result != null){
				ds.Tables[0].DefaultView.Sort = "";

				// Because of that, this count can exceed the sum of the per-job counts from
				// spCommitmentCODetailForJobID, which counts only rows with _PUSHDOWN_ equal to 2.
				recordsaffected = ds.Tables[0].Rows.Count;
			}
			
			return ds;
		}
	}
}
// End generated code -------------------
