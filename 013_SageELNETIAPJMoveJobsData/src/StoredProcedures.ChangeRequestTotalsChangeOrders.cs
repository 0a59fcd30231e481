/*
 * Wraps five data operations on two tables as static methods, each taking an IDataBridge
 * connection and reporting a row count through an out parameter. Every method rejects a null
 * bridge first. It then packs its arguments into Hashtables keyed by the placeholder names that
 * appear in a filter string. Finally it hands the table name, the filter and those tables to the
 * bridge's ExecuteNonQuery or ExecuteScan. The two deletes match rows on an ID, three further
 * columns and _PUSHDOWN_ = 2; the insert builds a second, column-keyed table and converts its two
 * date arguments; the two reads return the scanned table inside a new DataSet. The methods use
 * only locals, so they share no state and can be called in any order.
 */
namespace Sage.ELNETIA.PJMoveJobsData {
    
    
    public partial class StoredProcedures {
        
        /// <summary>
        /// Sets up the structures used by the spAllChangeRequestTotals_Delete procedure
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_CHANGE_REQUEST_TOTAL")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeRequestTotals_DELETE [!Double:CETID:Original:@Original_CETID], [!Double:CETTEST:Original:@Original_CETTEST], [!Double:CETTPCE:Original:@Original_CETTPCE], [!Double:CETTLE:Original:@Original_CETTLE], [!Double:CETTME:Original:@Original_CETTME], [!Double:CETTSE:Original:@Original_CETTSE], [!Double:CETTEE:Original:@Original_CETTEE], [!Double:CETTOE:Original:@Original_CETTOE], [!Double:CETTOTE:Original:@Original_CETTOTE], [!Double:CETSE:Original:@Original_CETSE], [!Double:CETTLP:Original:@Original_CETTLP], [!Double:CETTMP:Original:@Original_CETTMP], [!Double:CETTSP:Original:@Original_CETTSP], [!Double:CETTEP:Original:@Original_CETTEP], [!Double:CETTOP:Original:@Original_CETTOP], [!Double:CETTOTP:Original:@Original_CETTOTP], [!Double:CETSP:Original:@Original_CETSP], [!Double:CETTAC:Original:@Original_CETTAC], [!Double:CETTAP:Original:@Original_CETTAP], [!String:CETOSTP:Original:@Original_CETOSTP], [!DateTime:CETDSTP:Original:@Original_CETDSTP], [!DateTime:CETTSTP:Original:@Original_CETTSTP]")]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllChangeRequestTotals_DELETE (@Original_CETID System.Double, @Original_CETTEST System.Double, @Original_CETTPCE System.Double, @Original_CETTLE System.Double, @Original_CETTME System.Double, @Original_CETTSE System.Double, @Original_CETTEE System.Double, @Original_CETTOE System.Double, @Original_CETTOTE System.Double, @Original_CETSE System.Double, @Original_CETTLP System.Double, @Original_CETTMP System.Double, @Original_CETTSP System.Double, @Original_CETTEP System.Double, @Original_CETTOP System.Double, @Original_CETTOTP System.Double, @Original_CETSP System.Double, @Original_CETTAC System.Double, @Original_CETTAP System.Double, @Original_CETOSTP System.String, @Original_CETDSTP System.DateTime, @Original_CETTSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_CHANGE_REQUEST_TOTAL WHERE CETID=@Original_CETID and CETOSTP=@Original_CETOSTP and CETDSTP=@Original_CETDSTP and CETTSTP=@Original_CETTSTP and _PUSHDOWN_=2")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
        }, new string[] {
        }, new string[] {
                "PJD_DOCUMENT_CHANGE_REQUEST_TOTAL"}, new string[] {
                "PJD_DOCUMENT_CHANGE_REQUEST_TOTAL"})]
        public static void spAllChangeRequestTotals_DELETE(double __paramOriginal_CETID, double __paramOriginal_CETTEST, double __paramOriginal_CETTPCE, double __paramOriginal_CETTLE, double __paramOriginal_CETTME, double __paramOriginal_CETTSE, double __paramOriginal_CETTEE, double __paramOriginal_CETTOE, double __paramOriginal_CETTOTE, double __paramOriginal_CETSE, double __paramOriginal_CETTLP, double __paramOriginal_CETTMP, double __paramOriginal_CETTSP, double __paramOriginal_CETTEP, double __paramOriginal_CETTOP, double __paramOriginal_CETTOTP, double __paramOriginal_CETSP, double __paramOriginal_CETTAC, double __paramOriginal_CETTAP, string __paramOriginal_CETOSTP, object __paramOriginal_CETDSTP, object __paramOriginal_CETTSTP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // Removes change request total rows whose CETID, CETOSTP, CETDSTP and CETTSTP still
            // equal the caller's original values. The null check runs before any other work. A
            // missing bridge therefore surfaces as a StoredProcedureException with the message
            // "Bad Connection" rather than as a NullReferenceException at the ExecuteNonQuery
            // call.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            // Each key must match, character for character, a placeholder name written in the
            // filter passed below; renaming a key leaves its placeholder without a value. All 22
            // original values are added, but the filter text names only CETID, CETOSTP, CETDSTP
            // and CETTSTP, so the other entries do not narrow the match. Hashtable.Add throws
            // ArgumentException on a repeated key, so each name may appear only once.
            System.Collections.Hashtable __sqlParm = new System.Collections.Hashtable();
            __sqlParm.Add("__paramOriginal_CETID", __paramOriginal_CETID);
            __sqlParm.Add("__paramOriginal_CETTEST", __paramOriginal_CETTEST);
            __sqlParm.Add("__paramOriginal_CETTPCE", __paramOriginal_CETTPCE);
            __sqlParm.Add("__paramOriginal_CETTLE", __paramOriginal_CETTLE);
            __sqlParm.Add("__paramOriginal_CETTME", __paramOriginal_CETTME);
            __sqlParm.Add("__paramOriginal_CETTSE", __paramOriginal_CETTSE);
            __sqlParm.Add("__paramOriginal_CETTEE", __paramOriginal_CETTEE);
            __sqlParm.Add("__paramOriginal_CETTOE", __paramOriginal_CETTOE);
            __sqlParm.Add("__paramOriginal_CETTOTE", __paramOriginal_CETTOTE);
            __sqlParm.Add("__paramOriginal_CETSE", __paramOriginal_CETSE);
            __sqlParm.Add("__paramOriginal_CETTLP", __paramOriginal_CETTLP);
            __sqlParm.Add("__paramOriginal_CETTMP", __paramOriginal_CETTMP);
            __sqlParm.Add("__paramOriginal_CETTSP", __paramOriginal_CETTSP);
            __sqlParm.Add("__paramOriginal_CETTEP", __paramOriginal_CETTEP);
            __sqlParm.Add("__paramOriginal_CETTOP", __paramOriginal_CETTOP);
            __sqlParm.Add("__paramOriginal_CETTOTP", __paramOriginal_CETTOTP);
            __sqlParm.Add("__paramOriginal_CETSP", __paramOriginal_CETSP);
            __sqlParm.Add("__paramOriginal_CETTAC", __paramOriginal_CETTAC);
            __sqlParm.Add("__paramOriginal_CETTAP", __paramOriginal_CETTAP);
            __sqlParm.Add("__paramOriginal_CETOSTP", __paramOriginal_CETOSTP);
            // Both date arguments are typed object and go in as given, without the null/DBNull
            // check and Convert.ToDateTime step that the insert applies. Null, DBNull or a boxed
            // DateTime all reach the bridge unchanged.
            __sqlParm.Add("__paramOriginal_CETDSTP", __paramOriginal_CETDSTP);
            __sqlParm.Add("__paramOriginal_CETTSTP", __paramOriginal_CETTSTP);
            // The out parameter starts at 0 here; the bridge's own out argument then supplies the
            // count that the caller receives.
            recordsaffected = 0;
            // The filter is a text expression over column names and the Hashtable keys, and it
            // always adds the constant condition _PUSHDOWN_ = 2. In the fourth argument slot,
            // where the insert passes its column-keyed values, the delete passes null.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_CHANGE_REQUEST_TOTAL", " CETID = __paramOriginal_CETID   AND   CETOSTP = __paramOriginal_CETOSTP   AND   CETDSTP = __paramOriginal_CETDSTP   AND   CETTSTP = __paramOriginal_CETTSTP   AND   _PUSHDOWN_ = 2 ", ((System.Collections.Hashtable)(__sqlParm)), null, Sage.Data.ELNETIA.QueryType.Delete, out recordsaffected);
        }

        /// <summary>
        /// Sets up the structures used by the spAllChangeRequestTotals_Insert procedure
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllChangeRequestTotals_INSERT (@CETID System.Double, @CETTEST System.Double, @CETTPCE System.Double, @CETTLE System.Double, @CETTME System.Double, @CETTSE System.Double, @CETTEE System.Double, @CETTOE System.Double, @CETTOTE System.Double, @CETSE System.Double, @CETTLP System.Double, @CETTMP System.Double, @CETTSP System.Double, @CETTEP System.Double, @CETTOP System.Double, @CETTOTP System.Double, @CETSP System.Double, @CETTAC System.Double, @CETTAP System.Double, @CETOSTP System.String, @CETDSTP System.DateTime, @CETTSTP System.DateTime, @CETRWID System.String) AS INSERT INTO PJD_DOCUMENT_CHANGE_REQUEST_TOTAL (CETID, CETTEST, CETTPCE, CETTLE, CETTME, CETTSE, CETTEE, CETTOE, CETTOTE, CETSE, CETTLP, CETTMP, CETTSP, CETTEP, CETTOP, CETTOTP, CETSP, CETTAC, CETTAP, CETOSTP, CETDSTP, CETTSTP, CETRWID) VALUES(@CETID, @CETTEST, @CETTPCE, @CETTLE, @CETTME, @CETTSE, @CETTEE, @CETTOE, @CETTOTE, @CETSE, @CETTLP, @CETTMP, @CETTSP, @CETTEP, @CETTOP, @CETTOTP, @CETSP, @CETTAC, @CETTAP, @CETOSTP, @CETDSTP, @CETTSTP, @CETRWID)")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeRequestTotals_INSERT [!Double:CETID:Default:@CETID], [!Double:CETTEST:Default:@CETTEST], [!Double:CETTPCE:Default:@CETTPCE], [!Double:CETTLE:Default:@CETTLE], [!Double:CETTME:Default:@CETTME], [!Double:CETTSE:Default:@CETTSE], [!Double:CETTEE:Default:@CETTEE], [!Double:CETTOE:Default:@CETTOE], [!Double:CETTOTE:Default:@CETTOTE], [!Double:CETSE:Default:@CETSE], [!Double:CETTLP:Default:@CETTLP], [!Double:CETTMP:Default:@CETTMP], [!Double:CETTSP:Default:@CETTSP], [!Double:CETTEP:Default:@CETTEP], [!Double:CETTOP:Default:@CETTOP], [!Double:CETTOTP:Default:@CETTOTP], [!Double:CETSP:Default:@CETSP], [!Double:CETTAC:Default:@CETTAC], [!Double:CETTAP:Default:@CETTAP], [!String:CETOSTP:Default:@CETOSTP], [!DateTime:CETDSTP:Default:@CETDSTP], [!DateTime:CETTSTP:Default:@CETTSTP], [!String:CETRWID:Default:@CETRWID]")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
        }, new string[] {
        }, new string[] {
                "PJD_DOCUMENT_CHANGE_REQUEST_TOTAL"}, new string[] {
                "PJD_DOCUMENT_CHANGE_REQUEST_TOTAL"})]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_CHANGE_REQUEST_TOTAL")]
        public static System.Data.DataTable spAllChangeRequestTotals_INSERT(double __paramCETID, double __paramCETTEST, double __paramCETTPCE, double __paramCETTLE, double __paramCETTME, double __paramCETTSE, double __paramCETTEE, double __paramCETTOE, double __paramCETTOTE, double __paramCETSE, double __paramCETTLP, double __paramCETTMP, double __paramCETTSP, double __paramCETTEP, double __paramCETTOP, double __paramCETTOTP, double __paramCETSP, double __paramCETTAC, double __paramCETTAP, string __paramCETOSTP, object __paramCETDSTP, object __paramCETTSTP, string __paramCETRWID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // Adds one change request total row from the 23 column arguments. It returns the
            // DataTable the bridge fills, or null when that table ends up with no columns. As in
            // the other methods, a null bridge is rejected before any parameter table is built.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            // Setting the count first gives the out parameter a value before the bridge call; the
            // bridge's out argument overwrites it afterwards.
            recordsaffected = 0;
            // This is the first of two parameter tables. It travels as the bridge's fourth
            // argument, the same slot where the deletes pass null.
            System.Collections.Hashtable __sqlParm = new System.Collections.Hashtable();
            // These entries are keyed by column name and give the values the insert writes.
            __sqlParm.Add("CETID", __paramCETID);
            __sqlParm.Add("CETTEST", __paramCETTEST);
            __sqlParm.Add("CETTPCE", __paramCETTPCE);
            __sqlParm.Add("CETTLE", __paramCETTLE);
            __sqlParm.Add("CETTME", __paramCETTME);
            __sqlParm.Add("CETTSE", __paramCETTSE);
            __sqlParm.Add("CETTEE", __paramCETTEE);
            __sqlParm.Add("CETTOE", __paramCETTOE);
            __sqlParm.Add("CETTOTE", __paramCETTOTE);
            __sqlParm.Add("CETSE", __paramCETSE);
            __sqlParm.Add("CETTLP", __paramCETTLP);
            __sqlParm.Add("CETTMP", __paramCETTMP);
            __sqlParm.Add("CETTSP", __paramCETTSP);
            __sqlParm.Add("CETTEP", __paramCETTEP);
            __sqlParm.Add("CETTOP", __paramCETTOP);
            __sqlParm.Add("CETTOTP", __paramCETTOTP);
            __sqlParm.Add("CETSP", __paramCETSP);
            __sqlParm.Add("CETTAC", __paramCETTAC);
            __sqlParm.Add("CETTAP", __paramCETTAP);
            __sqlParm.Add("CETOSTP", __paramCETOSTP);
            // Dates are converted only in this column-keyed table. Null and DBNull pass through
            // untouched, because Convert.ToDateTime would turn null into DateTime.MinValue and
            // throws InvalidCastException on DBNull. Any other value is converted: a boxed
            // DateTime comes back unchanged, a string is parsed with the current culture, and an
            // unconvertible value throws before the bridge is ever called.
            __sqlParm.Add("CETDSTP", ((((__paramCETDSTP == null) 
							|| (__paramCETDSTP is System.DBNull)) 
							? __paramCETDSTP : ((System.DateTime)(System.Convert.ToDateTime(__paramCETDSTP))))));
            // The second date follows the same rule; for example, DBNull.Value is stored as
            // DBNull, not as DateTime.MinValue.
            __sqlParm.Add("CETTSTP", ((((__paramCETTSTP == null) 
							|| (__paramCETTSTP is System.DBNull)) 
							? __paramCETTSTP : ((System.DateTime)(System.Convert.ToDateTime(__paramCETTSTP))))));
            __sqlParm.Add("CETRWID", __paramCETRWID);
            // The second table repeats every argument under its __param-prefixed name, with both
            // dates in their raw, unconverted form. It is passed as the third argument, the slot
            // that holds the filter parameters in the deletes. Each value therefore reaches the
            // bridge twice, and the two copies of a date can differ in type: a string here but a
            // DateTime in the column-keyed table.
            System.Collections.Hashtable __insertSqlParm = new System.Collections.Hashtable();
            __insertSqlParm.Add("__paramCETID", __paramCETID);
            __insertSqlParm.Add("__paramCETTEST", __paramCETTEST);
            __insertSqlParm.Add("__paramCETTPCE", __paramCETTPCE);
            __insertSqlParm.Add("__paramCETTLE", __paramCETTLE);
            __insertSqlParm.Add("__paramCETTME", __paramCETTME);
            __insertSqlParm.Add("__paramCETTSE", __paramCETTSE);
            __insertSqlParm.Add("__paramCETTEE", __paramCETTEE);
            __insertSqlParm.Add("__paramCETTOE", __paramCETTOE);
            __insertSqlParm.Add("__paramCETTOTE", __paramCETTOTE);
            __insertSqlParm.Add("__paramCETSE", __paramCETSE);
            __insertSqlParm.Add("__paramCETTLP", __paramCETTLP);
            __insertSqlParm.Add("__paramCETTMP", __paramCETTMP);
            __insertSqlParm.Add("__paramCETTSP", __paramCETTSP);
            __insertSqlParm.Add("__paramCETTEP", __paramCETTEP);
            __insertSqlParm.Add("__paramCETTOP", __paramCETTOP);
            __insertSqlParm.Add("__paramCETTOTP", __paramCETTOTP);
            __insertSqlParm.Add("__paramCETSP", __paramCETSP);
            __insertSqlParm.Add("__paramCETTAC", __paramCETTAC);
            __insertSqlParm.Add("__paramCETTAP", __paramCETTAP);
            __insertSqlParm.Add("__paramCETOSTP", __paramCETOSTP);
            __insertSqlParm.Add("__paramCETDSTP", __paramCETDSTP);
            __insertSqlParm.Add("__paramCETTSTP", __paramCETTSTP);
            __insertSqlParm.Add("__paramCETRWID", __paramCETRWID);
            // An empty DataTable is handed to the bridge to be filled. The filter argument is an
            // empty string, matching the original INSERT text, which has no WHERE clause.
            System.Data.DataTable retv = new System.Data.DataTable();
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_CHANGE_REQUEST_TOTAL", "", ((System.Collections.Hashtable)(__insertSqlParm)), ((System.Collections.Hashtable)(__sqlParm)), Sage.Data.ELNETIA.QueryType.Insert, ((System.Data.DataTable)(retv)), out recordsaffected);
            // Column count, not row count, decides the result. A table the bridge gave at least
            // one column is returned even with zero rows, while a table with no columns yields
            // null, so callers must check for null.
            if ((retv.Columns.Count > 0)) {
                return retv;
            }
            return null;
        }

        /// <summary>
        /// Sets up the structures used by the spChangeOrdersForJob procedure
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
                "*"})]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_CHANGE_ORDER"}, new string[] {
                "PJD_DOCUMENT_CHANGE_ORDER"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spChangeOrdersForJob (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_CHANGE_ORDER WHERE COJOBID=@jobID and _PUSHDOWN_=2")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_CHANGE_ORDER")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spChangeOrdersForJob [!Double:jobID:Default:@jobID]")]
        public static System.Data.DataSet spChangeOrdersForJob(double __paramjobID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // Reads the change order rows for one job. Only the job ID goes into the pushdown
            // table, under the key that the filter text names. The projection, embedded pushdown
            // and ordering collections stay empty, LockAction.None is passed, and the last
            // argument is an empty string.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet retvalue = new System.Data.DataSet();
            // The projection is left empty, in line with the SELECT * of the original query and
            // the "*" column list in the attributes.
            System.Collections.Specialized.StringCollection __projectionTable = new System.Collections.Specialized.StringCollection();
            System.Collections.Hashtable __pushDownParm = new System.Collections.Hashtable();
            __pushDownParm.Add("__paramjobID", __paramjobID);
            System.Collections.Hashtable __embeddedPushDown = new System.Collections.Hashtable();
            System.Collections.Hashtable __orderTable = new System.Collections.Hashtable();
            // The count stays 0 when the scan returns no table; otherwise it becomes the table's
            // row count below.
            recordsaffected = 0;
            System.Data.DataTable __tempTable = null;
            // The filter compares COJOBID with the job ID and also requires _PUSHDOWN_ = 2, so a
            // row must satisfy both to be returned. The job ID is a double, so the equality test
            // needs the exact stored value.
            __tempTable = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_ORDER", " COJOBID = __paramjobID   AND   _PUSHDOWN_ = 2 ", ((System.Collections.Hashtable)(__pushDownParm)), __embeddedPushDown, ((System.Collections.Specialized.StringCollection)(__projectionTable)), __orderTable, Sage.Data.ELNETIA.LockAction.None, "");
            // The scanned table becomes the only table of a fresh DataSet, which is why the lines
            // below can index it as Tables[0].
            retvalue.Tables.Add(__tempTable);
            if ((__tempTable != null)) {
                // An empty sort string leaves the default view in the table's own row order. The
                // count is then taken from the rows; for example, a job with three change orders
                // gives recordsaffected = 3.
                retvalue.Tables[0].DefaultView.Sort = "";
                recordsaffected = retvalue.Tables[0].Rows.Count;
            }
            return retvalue;
        }

        /// <summary>
        /// Sets up the structures used by the spAllChangeOrders procedure
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
                "*"})]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJD_DOCUMENT_CHANGE_ORDER"}, new string[] {
                "PJD_DOCUMENT_CHANGE_ORDER"})]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_CHANGE_ORDER")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeOrders ")]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllChangeOrders () AS SELECT * FROM PJD_DOCUMENT_CHANGE_ORDER")]
        public static System.Data.DataSet spAllChangeOrders(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // Runs the same scan as the job lookup, but with an empty filter and an empty pushdown
            // table, so the whole of PJD_DOCUMENT_CHANGE_ORDER is read. Unlike the job lookup, no
            // _PUSHDOWN_ = 2 condition is applied, which matches the original query text.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet retvalue = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection __projectionTable = new System.Collections.Specialized.StringCollection();
            System.Collections.Hashtable __pushDownParm = new System.Collections.Hashtable();
            System.Collections.Hashtable __embeddedPushDown = new System.Collections.Hashtable();
            System.Collections.Hashtable __orderTable = new System.Collections.Hashtable();
            recordsaffected = 0;
            System.Data.DataTable __tempTable = null;
            __tempTable = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_ORDER", "", ((System.Collections.Hashtable)(__pushDownParm)), __embeddedPushDown, ((System.Collections.Specialized.StringCollection)(__projectionTable)), __orderTable, Sage.Data.ELNETIA.LockAction.None, "");
            retvalue.Tables.Add(__tempTable);
            if ((__tempTable != null)) {
                retvalue.Tables[0].DefaultView.Sort = "";
                // The count covers the whole table here; an empty table that is still returned
                // gives 0.
                recordsaffected = retvalue.Tables[0].Rows.Count;
            }
            return retvalue;
        }

        /// <summary>
        /// Sets up the structures used by the spAllChangeOrders_Delete procedure
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_CHANGE_ORDER")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeOrders_DELETE [!Double:COID:Original:@Original_COID], [!Double:COJOBID:Original:@Original_COJOBID], [!String:COJOB:Original:@Original_COJOB], [!String:CONUM:Original:@Original_CONUM], [!String:COSORTN:Original:@Original_COSORTN], [!String:CODESC:Original:@Original_CODESC], [!DateTime:CODATE:Original:@Original_CODATE], [!DateTime:COEDATE:Original:@Original_COEDATE], [!String:COCN:Original:@Original_COCN], [!String:COCNI:Original:@Original_COCNI], [!String:COSCHED:Original:@Original_COSCHED], [!DateTime:COREVDT:Original:@Original_COREVDT], [!Int16:COSTAT:Original:@Original_COSTAT], [!Boolean:COREACT:Original:@Original_COREACT], [!Boolean:COPSTAP:Original:@Original_COPSTAP], [!DateTime:COPADAT:Original:@Original_COPADAT], [!DateTime:COPATIM:Original:@Original_COPATIM], [!Double:COTPRIC:Original:@Original_COTPRIC], [!String:COOPSTP:Original:@Original_COOPSTP], [!DateTime:CODTSTP:Original:@Original_CODTSTP], [!DateTime:COTMSTP:Original:@Original_COTMSTP]")]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllChangeOrders_DELETE (@Original_COID System.Double, @Original_COJOBID System.Double, @Original_COJOB System.String, @Original_CONUM System.String, @Original_COSORTN System.String, @Original_CODESC System.String, @Original_CODATE System.DateTime, @Original_COEDATE System.DateTime, @Original_COCN System.String, @Original_COCNI System.String, @Original_COSCHED System.String, @Original_COREVDT System.DateTime, @Original_COSTAT System.Int16, @Original_COREACT System.Boolean, @Original_COPSTAP System.Boolean, @Original_COPADAT System.DateTime, @Original_COPATIM System.DateTime, @Original_COTPRIC System.Double, @Original_COOPSTP System.String, @Original_CODTSTP System.DateTime, @Original_COTMSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_CHANGE_ORDER WHERE COID=@Original_COID and COOPSTP=@Original_COOPSTP and CODTSTP=@Original_CODTSTP and COTMSTP=@Original_COTMSTP and _PUSHDOWN_=2")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
        }, new string[] {
        }, new string[] {
                "PJD_DOCUMENT_CHANGE_ORDER"}, new string[] {
                "PJD_DOCUMENT_CHANGE_ORDER"})]
        public static void spAllChangeOrders_DELETE(double __paramOriginal_COID, double __paramOriginal_COJOBID, string __paramOriginal_COJOB, string __paramOriginal_CONUM, string __paramOriginal_COSORTN, string __paramOriginal_CODESC, object __paramOriginal_CODATE, object __paramOriginal_COEDATE, string __paramOriginal_COCN, string __paramOriginal_COCNI, string __paramOriginal_COSCHED, object __paramOriginal_COREVDT, short __paramOriginal_COSTAT, bool __paramOriginal_COREACT, bool __paramOriginal_COPSTAP, object __paramOriginal_COPADAT, object __paramOriginal_COPATIM, double __paramOriginal_COTPRIC, string __paramOriginal_COOPSTP, object __paramOriginal_CODTSTP, object __paramOriginal_COTMSTP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // Removes change order rows matched on COID, COOPSTP, CODTSTP and COTMSTP with
            // _PUSHDOWN_ = 2, following the same steps as the change request total delete. All 21
            // original values are added below under their placeholder names. This includes the
            // short COSTAT and the two bools, which are boxed into the Hashtable. Only the four
            // keys named in the filter take part in the match.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Collections.Hashtable __sqlParm = new System.Collections.Hashtable();
            __sqlParm.Add("__paramOriginal_COID", __paramOriginal_COID);
            __sqlParm.Add("__paramOriginal_COJOBID", __paramOriginal_COJOBID);
            __sqlParm.Add("__paramOriginal_COJOB", __paramOriginal_COJOB);
            __sqlParm.Add("__paramOriginal_CONUM", __paramOriginal_CONUM);
            __sqlParm.Add("__paramOriginal_COSORTN", __paramOriginal_COSORTN);
            __sqlParm.Add("__paramOriginal_CODESC", __paramOriginal_CODESC);
            // The date arguments are object-typed and go in as given, without the null/DBNull
            // check and conversion that the insert applies to its dates.
            __sqlParm.Add("__paramOriginal_CODATE", __paramOriginal_CODATE);
            __sqlParm.Add("__paramOriginal_COEDATE", __paramOriginal_COEDATE);
            __sqlParm.Add("__paramOriginal_COCN", __paramOriginal_COCN);
            __sqlParm.Add("__paramOriginal_COCNI", __paramOriginal_COCNI);
            __sqlParm.Add("__paramOriginal_COSCHED", __paramOriginal_COSCHED);
            __sqlParm.Add("__paramOriginal_COREVDT", __paramOriginal_COREVDT);
            __sqlParm.Add("__paramOriginal_COSTAT", __paramOriginal_COSTAT);
            __sqlParm.Add("__paramOriginal_COREACT", __paramOriginal_COREACT);
            __sqlParm.Add("__paramOriginal_COPSTAP", __paramOriginal_COPSTAP);
            __sqlParm.Add("__paramOriginal_COPADAT", __paramOriginal_COPADAT);
            __sqlParm.Add("__paramOriginal_COPATIM", __paramOriginal_COPATIM);
            __sqlParm.Add("__paramOriginal_COTPRIC", __paramOriginal_COTPRIC);
            __sqlParm.Add("__paramOriginal_COOPSTP", __paramOriginal_COOPSTP);
            __sqlParm.Add("__paramOriginal_CODTSTP", __paramOriginal_CODTSTP);
            __sqlParm.Add("__paramOriginal_COTMSTP", __paramOriginal_COTMSTP);
            // The count starts at 0 and is then overwritten by the bridge's out argument, which
            // becomes the caller's count of affected rows.
            recordsaffected = 0;
            // The filter names the same four placeholder keys added above. Changing a key in the
            // table without changing this text, or the reverse, leaves a placeholder with no
            // value.
            dbconnection.ExecuteNonQuery("PJD_DOCUMENT_CHANGE_ORDER", " COID = __paramOriginal_COID   AND   COOPSTP = __paramOriginal_COOPSTP   AND   CODTSTP = __paramOriginal_CODTSTP   AND   COTMSTP = __paramOriginal_COTMSTP   AND   _PUSHDOWN_ = 2 ", ((System.Collections.Hashtable)(__sqlParm)), null, Sage.Data.ELNETIA.QueryType.Delete, out recordsaffected);
        }
    }
}
