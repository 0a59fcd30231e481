/*
 * Wraps five table operations on change-order data behind static methods that take an IDataBridge
 * connection and report a count through an out parameter. The two insert methods copy every
 * argument into two hashtables: one keyed by column name and one keyed by C# parameter name. They
 * pass both to ExecuteNonQuery with QueryType.INSERT. The delete method passes a filter string and
 * a single parameter table to ExecuteNonQuery with QueryType.DELETE. The three read methods call
 * ExecuteScan with a filter string, which may be empty, and wrap the returned table in a new
 * DataSet. Every method throws StoredProcedureException when the connection is null, and the
 * methods keep no shared state, so this code needs no particular call order.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsData {
	public partial class StoredProcedures {
		/// <summary>
		/// Generated from the Stored Procedure spAllChangeOrders_INSERT 
		/// </summary>
		[global::Sage.Data.ELNETIA.StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllChangeOrders_INSERT (@COID System.Double, @COJOBID System.Double, @COJOB System.String, @CONUM System.String, @COSORTN System.String, @CODESC System.String, @CODATE System.DateTime, @COEDATE System.DateTime, @COCN System.String, @COCNI System.String, @COSCHED System.String, @COREVDT System.DateTime, @COSTAT System.Int16, @COREACT System.Boolean, @COPSTAP System.Boolean, @COPADAT System.DateTime, @COPATIM System.DateTime, @COTPRIC System.Double, @COOPSTP System.String, @CODTSTP System.DateTime, @COTMSTP System.DateTime, @CORWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJD_DOCUMENT_CHANGE_ORDER (COID, COJOBID, COJOB, CONUM, COSORTN, CODESC, CODATE, COEDATE, COCN, COCNI, COSCHED, COREVDT, COSTAT, COREACT, COPSTAP, COPADAT, COPATIM, COTPRIC, COOPSTP, CODTSTP, COTMSTP, CORWID, __NOTES__, __LINKS__) VALUES(@COID, @COJOBID, @COJOB, @CONUM, @COSORTN, @CODESC, @CODATE, @COEDATE, @COCN, @COCNI, @COSCHED, @COREVDT, @COSTAT, @COREACT, @COPSTAP, @COPADAT, @COPATIM, @COTPRIC, @COOPSTP, @CODTSTP, @COTMSTP, @CORWID, @__NOTES__, @__LINKS__)")]
		[global::Sage.Data.ELNETIA.StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeOrders_INSERT [!Double:COID:Default:@COID], [!Double:COJOBID:Default:@COJOBID], [!String:COJOB:Default:@COJOB], [!String:CONUM:Default:@CONUM], [!String:COSORTN:Default:@COSORTN], [!String:CODESC:Default:@CODESC], [!DateTime:CODATE:Default:@CODATE], [!DateTime:COEDATE:Default:@COEDATE], [!String:COCN:Default:@COCN], [!String:COCNI:Default:@COCNI], [!String:COSCHED:Default:@COSCHED], [!DateTime:COREVDT:Default:@COREVDT], [!Int16:COSTAT:Default:@COSTAT], [!Boolean:COREACT:Default:@COREACT], [!Boolean:COPSTAP:Default:@COPSTAP], [!DateTime:COPADAT:Default:@COPADAT], [!DateTime:COPATIM:Default:@COPATIM], [!Double:COTPRIC:Default:@COTPRIC], [!String:COOPSTP:Default:@COOPSTP], [!DateTime:CODTSTP:Default:@CODTSTP], [!DateTime:COTMSTP:Default:@COTMSTP], [!String:CORWID:Default:@CORWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		[global::Sage.Data.ELNETIA.StoredProcedureAliasInformation(
			new string[] {
			},
			new string[] {
			},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER"},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER"})]
		[global::Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_CHANGE_ORDER")]
		public static DataTable spAllChangeOrders_INSERT(double __paramCOID, double __paramCOJOBID, string __paramCOJOB, string __paramCONUM, string __paramCOSORTN, string __paramCODESC, object __paramCODATE, object __paramCOEDATE, string __paramCOCN, string __paramCOCNI, string __paramCOSCHED, object __paramCOREVDT, short __paramCOSTAT, bool __paramCOREACT, bool __paramCOPSTAP, object __paramCOPADAT, object __paramCOPATIM, double __paramCOTPRIC, string __paramCOOPSTP, object __paramCODTSTP, object __paramCOTMSTP, string __paramCORWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected) {
			// Inserts one PJD_DOCUMENT_CHANGE_ORDER row from 24 column values. The connection
			// check runs before any hashtable is built. A null connection therefore surfaces as
			// StoredProcedureException with the message "Bad Connection", not as a
			// NullReferenceException at the ExecuteNonQuery call.
			if(dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			// The count starts at zero. ExecuteNonQuery receives this same variable as its own out
			// argument, so on a normal return the value it writes replaces this zero.
			recordsaffected = 0;

			// Keys in this table are bare column names in the same order as the INSERT column
			// list, e.g. "COID". Hashtable.Add throws ArgumentException on a duplicate key, so
			// each column can appear only once.
			Hashtable queryParameters = new Hashtable();
			// COID and COJOBID are doubles boxed into the table; as value types they cannot be
			// passed as null through this method.
			queryParameters.Add("COID", __paramCOID);
			queryParameters.Add("COJOBID", __paramCOJOBID);
			// String columns go in exactly as given, including null, with no trimming or length
			// check at this point.
			queryParameters.Add("COJOB", __paramCOJOB);
			queryParameters.Add("CONUM", __paramCONUM);
			queryParameters.Add("COSORTN", __paramCOSORTN);
			queryParameters.Add("CODESC", __paramCODESC);
			// Date arguments are typed object so a caller can pass null or DBNull.Value, which
			// pass through untouched. Any other value goes through Convert.ToDateTime: a DateTime
			// stays as it is and a string is parsed with the current culture. An unconvertible
			// value throws FormatException or InvalidCastException before anything reaches the
			// connection.
			queryParameters.Add("CODATE", (__paramCODATE == null || __paramCODATE is System.DBNull ? __paramCODATE : Convert.ToDateTime(__paramCODATE)));
			queryParameters.Add("COEDATE", (__paramCOEDATE == null || __paramCOEDATE is System.DBNull ? __paramCOEDATE : Convert.ToDateTime(__paramCOEDATE)));
			queryParameters.Add("COCN", __paramCOCN);
			queryParameters.Add("COCNI", __paramCOCNI);
			queryParameters.Add("COSCHED", __paramCOSCHED);
			queryParameters.Add("COREVDT", (__paramCOREVDT == null || __paramCOREVDT is System.DBNull ? __paramCOREVDT : Convert.ToDateTime(__paramCOREVDT)));
			// COSTAT is a short and COREACT and COPSTAP are bools. Like the doubles, they are
			// boxed value types and can never carry null here.
			queryParameters.Add("COSTAT", __paramCOSTAT);
			queryParameters.Add("COREACT", __paramCOREACT);
			queryParameters.Add("COPSTAP", __paramCOPSTAP);
			queryParameters.Add("COPADAT", (__paramCOPADAT == null || __paramCOPADAT is System.DBNull ? __paramCOPADAT : Convert.ToDateTime(__paramCOPADAT)));
			queryParameters.Add("COPATIM", (__paramCOPATIM == null || __paramCOPATIM is System.DBNull ? __paramCOPATIM : Convert.ToDateTime(__paramCOPATIM)));
			// COTPRIC is a double; the value is stored as passed, with no rounding or range check
			// in this method.
			queryParameters.Add("COTPRIC", __paramCOTPRIC);
			queryParameters.Add("COOPSTP", __paramCOOPSTP);
			queryParameters.Add("CODTSTP", (__paramCODTSTP == null || __paramCODTSTP is System.DBNull ? __paramCODTSTP : Convert.ToDateTime(__paramCODTSTP)));
			queryParameters.Add("COTMSTP", (__paramCOTMSTP == null || __paramCOTMSTP is System.DBNull ? __paramCOTMSTP : Convert.ToDateTime(__paramCOTMSTP)));
			queryParameters.Add("CORWID", __paramCORWID);
			queryParameters.Add("__NOTES__", __param__NOTES__);
			queryParameters.Add("__LINKS__", __param__LINKS__);
			// The second table holds the same 24 values keyed by the C# parameter names with the
			// "__param" prefix, e.g. "__paramCOID". ExecuteNonQuery receives both tables, so both
			// must list the same set of values.
			Hashtable storedProcedureParameters = new Hashtable();
			storedProcedureParameters.Add("__paramCOID", __paramCOID);
			storedProcedureParameters.Add("__paramCOJOBID", __paramCOJOBID);
			storedProcedureParameters.Add("__paramCOJOB", __paramCOJOB);
			storedProcedureParameters.Add("__paramCONUM", __paramCONUM);
			storedProcedureParameters.Add("__paramCOSORTN", __paramCOSORTN);
			storedProcedureParameters.Add("__paramCODESC", __paramCODESC);
			// Date entries in this table are the raw objects the caller passed, not the
			// Convert.ToDateTime results. A date given as a string is therefore a string here but
			// a DateTime in queryParameters.
			storedProcedureParameters.Add("__paramCODATE", __paramCODATE);
			storedProcedureParameters.Add("__paramCOEDATE", __paramCOEDATE);
			storedProcedureParameters.Add("__paramCOCN", __paramCOCN);
			storedProcedureParameters.Add("__paramCOCNI", __paramCOCNI);
			storedProcedureParameters.Add("__paramCOSCHED", __paramCOSCHED);
			storedProcedureParameters.Add("__paramCOREVDT", __paramCOREVDT);
			storedProcedureParameters.Add("__paramCOSTAT", __paramCOSTAT);
			storedProcedureParameters.Add("__paramCOREACT", __paramCOREACT);
			storedProcedureParameters.Add("__paramCOPSTAP", __paramCOPSTAP);
			storedProcedureParameters.Add("__paramCOPADAT", __paramCOPADAT);
			storedProcedureParameters.Add("__paramCOPATIM", __paramCOPATIM);
			storedProcedureParameters.Add("__paramCOTPRIC", __paramCOTPRIC);
			storedProcedureParameters.Add("__paramCOOPSTP", __paramCOOPSTP);
			storedProcedureParameters.Add("__paramCODTSTP", __paramCODTSTP);
			storedProcedureParameters.Add("__paramCOTMSTP", __paramCOTMSTP);
			storedProcedureParameters.Add("__paramCORWID", __paramCORWID);
			storedProcedureParameters.Add("__param__NOTES__", __param__NOTES__);
			storedProcedureParameters.Add("__param__LINKS__", __param__LINKS__);
			// An empty DataTable is handed to ExecuteNonQuery to fill. Its column count afterwards
			// decides what this method returns.
			DataTable results = new DataTable();
			// The empty second argument is the filter string, since an INSERT has no WHERE clause;
			// the DELETE call further down passes a real filter in the same position. The table
			// name here is the same one named in the TableName attribute and in the SQL text
			// above.
			dbconnection.ExecuteNonQuery(
				"PJD_DOCUMENT_CHANGE_ORDER",
				"",
				storedProcedureParameters,
				queryParameters,
				QueryType.INSERT,
				results,
				out recordsaffected);
			// Column count decides the result, not row count. A table with columns but zero rows
			// is still returned, while a table with no columns gives the caller null. Callers must
			// test for null before reading the result.
			if (results.Columns.Count > 0) {
				return results;
			}
			else {
				return null;
			} //if
		} //spAllChangeOrders_INSERT
		/// <summary>
		/// Generated from the Stored Procedure spAllChangeOrderTotals 
		/// </summary>
		[global::Sage.Data.ELNETIA.StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllChangeOrderTotals () AS SELECT * FROM PJD_DOCUMENT_CHANGE_ORDER_TOTAL")]
		[global::Sage.Data.ELNETIA.StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeOrderTotals ")]
		[global::Sage.Data.ELNETIA.StoredProcedureAliasInformation(
			new string[] {
				"*"},
			new string[] {
				"*"},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER_TOTAL"},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER_TOTAL"})]
		[global::Sage.Data.ELNETIA.StoredProcedureColumns(new string[] {
			"*"})]
		[global::Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_CHANGE_ORDER_TOTAL")]
		public static DataSet spAllChangeOrderTotals(IDataBridge dbconnection, out int recordsaffected) {
			// Reads all rows of PJD_DOCUMENT_CHANGE_ORDER_TOTAL. The filter string passed below is
			// empty, matching the SELECT * with no WHERE clause in the attribute's SQL.
			if(dbconnection == null)
				throw new StoredProcedureException("Bad Connection");

			// Each read builds a fresh DataSet that holds the single table from ExecuteScan, which
			// is why the later steps address it as Tables[0].
			DataSet dataset = new DataSet();
			// The column list, parameter table, expanded parameters and join paths all stay empty,
			// because this query names no columns, parameters or joins.
			StringCollection columns = new StringCollection();
			Hashtable queryParameters = new Hashtable();
			Hashtable expandedParameters = new Hashtable();
			Hashtable joinPaths = new Hashtable();
			// In the reads, the count comes from the number of rows in the returned table rather
			// than from the bridge, because ExecuteScan takes no out argument.
			recordsaffected = 0;
			DataTable querytable = null;

			// The scan is requested with LockAction.NONE. The final empty string is passed
			// unchanged to the bridge.
			querytable = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_ORDER_TOTAL", 
				"", 
				queryParameters, 
				expandedParameters, 
				columns, 
				joinPaths, 
				LockAction.NONE, "");
			// The scanned table becomes the DataSet's only table.
			dataset.Tables.Add(querytable);
			if (querytable != null) {
				// Clearing the default view's sort keeps rows in the order ExecuteScan returned
				// them for anything reading through DefaultView.
				dataset.Tables[0].DefaultView.Sort = "";
				// For a read, the count means rows returned: a scan yielding 12 rows sets it to
				// 12, and an empty table leaves it at 0.
				recordsaffected = dataset.Tables[0].Rows.Count;
			} //if
			// Unlike the insert methods, which can return null, the read methods return their
			// DataSet on every normal path.
			return dataset;
		} //spAllChangeOrderTotals
		/// <summary>
		/// Generated from the Stored Procedure spChangeOrderTotalForChangeOrder 
		/// </summary>
		[global::Sage.Data.ELNETIA.StoredProcedureOriginalQuery(@"CREATE PROCEDURE spChangeOrderTotalForChangeOrder (@changeOrderID System.Double) AS SELECT * FROM PJD_DOCUMENT_CHANGE_ORDER_TOTAL WHERE COTID=@changeOrderID and _PUSHDOWN_=2")]
		[global::Sage.Data.ELNETIA.StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spChangeOrderTotalForChangeOrder [!Double:changeOrderID:Default:@changeOrderID]")]
		[global::Sage.Data.ELNETIA.StoredProcedureAliasInformation(
			new string[] {
				"*"},
			new string[] {
				"*"},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER_TOTAL"},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER_TOTAL"})]
		[global::Sage.Data.ELNETIA.StoredProcedureColumns(new string[] {
			"*"})]
		[global::Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_CHANGE_ORDER_TOTAL")]
		public static DataSet spChangeOrderTotalForChangeOrder(double __paramchangeOrderID, IDataBridge dbconnection, out int recordsaffected) {
			// Reads PJD_DOCUMENT_CHANGE_ORDER_TOTAL rows whose COTID equals the argument and whose
			// _PUSHDOWN_ equals 2. The steps are the same as in spAllChangeOrderTotals; only the
			// filter string and its one parameter differ.
			if(dbconnection == null)
				throw new StoredProcedureException("Bad Connection");

			DataSet dataset = new DataSet();
			StringCollection columns = new StringCollection();
			Hashtable queryParameters = new Hashtable();
			// This key is spelled exactly like the token in the filter string below. The filter
			// names the value through this key instead of embedding the number in the text, so the
			// two spellings have to stay identical.
			queryParameters.Add("__paramchangeOrderID", __paramchangeOrderID);
			Hashtable expandedParameters = new Hashtable();
			Hashtable joinPaths = new Hashtable();
			recordsaffected = 0;
			DataTable querytable = null;

			// The filter joins two conditions with AND. COTID must equal the argument, so 1042
			// selects only rows whose COTID is 1042, and _PUSHDOWN_ must be 2, the same constant
			// the attribute's SQL uses. COTID is a double, so a row matches only on exact equality
			// of the stored value.
			querytable = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_ORDER_TOTAL", 
				" COTID = __paramchangeOrderID   AND   _PUSHDOWN_ = 2 ", 
				queryParameters, 
				expandedParameters, 
				columns, 
				joinPaths, 
				LockAction.NONE, "");
			dataset.Tables.Add(querytable);
			if (querytable != null) {
				dataset.Tables[0].DefaultView.Sort = "";
				// Nothing here limits the result to one row. If several rows share the COTID, all
				// of them are returned and counted.
				recordsaffected = dataset.Tables[0].Rows.Count;
			} //if
			return dataset;
		} //spChangeOrderTotalForChangeOrder
		/// <summary>
		/// Generated from the Stored Procedure spAllChangeOrderTotals_INSERT 
		/// </summary>
		[global::Sage.Data.ELNETIA.StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllChangeOrderTotals_INSERT (@COTID System.Double, @COTTEST System.Double, @COTTPCE System.Double, @COTTLE System.Double, @COTTME System.Double, @COTTSE System.Double, @COTTEE System.Double, @COTTOE System.Double, @COTTOTE System.Double, @COTSE System.Double, @COTTLP System.Double, @COTTMP System.Double, @COTTSP System.Double, @COTTEP System.Double, @COTTOP System.Double, @COTTOTP System.Double, @COTSP System.Double, @COTTAC System.Double, @COTTAP System.Double, @COTOSTP System.String, @COTDSTP System.DateTime, @COTTSTP System.DateTime, @COTRWID System.String) AS INSERT INTO PJD_DOCUMENT_CHANGE_ORDER_TOTAL (COTID, COTTEST, COTTPCE, COTTLE, COTTME, COTTSE, COTTEE, COTTOE, COTTOTE, COTSE, COTTLP, COTTMP, COTTSP, COTTEP, COTTOP, COTTOTP, COTSP, COTTAC, COTTAP, COTOSTP, COTDSTP, COTTSTP, COTRWID) VALUES(@COTID, @COTTEST, @COTTPCE, @COTTLE, @COTTME, @COTTSE, @COTTEE, @COTTOE, @COTTOTE, @COTSE, @COTTLP, @COTTMP, @COTTSP, @COTTEP, @COTTOP, @COTTOTP, @COTSP, @COTTAC, @COTTAP, @COTOSTP, @COTDSTP, @COTTSTP, @COTRWID)")]
		[global::Sage.Data.ELNETIA.StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeOrderTotals_INSERT [!Double:COTID:Default:@COTID], [!Double:COTTEST:Default:@COTTEST], [!Double:COTTPCE:Default:@COTTPCE], [!Double:COTTLE:Default:@COTTLE], [!Double:COTTME:Default:@COTTME], [!Double:COTTSE:Default:@COTTSE], [!Double:COTTEE:Default:@COTTEE], [!Double:COTTOE:Default:@COTTOE], [!Double:COTTOTE:Default:@COTTOTE], [!Double:COTSE:Default:@COTSE], [!Double:COTTLP:Default:@COTTLP], [!Double:COTTMP:Default:@COTTMP], [!Double:COTTSP:Default:@COTTSP], [!Double:COTTEP:Default:@COTTEP], [!Double:COTTOP:Default:@COTTOP], [!Double:COTTOTP:Default:@COTTOTP], [!Double:COTSP:Default:@COTSP], [!Double:COTTAC:Default:@COTTAC], [!Double:COTTAP:Default:@COTTAP], [!String:COTOSTP:Default:@COTOSTP], [!DateTime:COTDSTP:Default:@COTDSTP], [!DateTime:COTTSTP:Default:@COTTSTP], [!String:COTRWID:Default:@COTRWID]")]
		[global::Sage.Data.ELNETIA.StoredProcedureAliasInformation(
			new string[] {
			},
			new string[] {
			},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER_TOTAL"},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER_TOTAL"})]
		[global::Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_CHANGE_ORDER_TOTAL")]
		public static DataTable spAllChangeOrderTotals_INSERT(double __paramCOTID, double __paramCOTTEST, double __paramCOTTPCE, double __paramCOTTLE, double __paramCOTTME, double __paramCOTTSE, double __paramCOTTEE, double __paramCOTTOE, double __paramCOTTOTE, double __paramCOTSE, double __paramCOTTLP, double __paramCOTTMP, double __paramCOTTSP, double __paramCOTTEP, double __paramCOTTOP, double __paramCOTTOTP, double __paramCOTSP, double __paramCOTTAC, double __paramCOTTAP, string __paramCOTOSTP, object __paramCOTDSTP, object __paramCOTTSTP, string __paramCOTRWID, IDataBridge dbconnection, out int recordsaffected) {
			// Inserts one PJD_DOCUMENT_CHANGE_ORDER_TOTAL row from 23 column values. It follows
			// the same steps as spAllChangeOrders_INSERT: the connection check, then a
			// column-keyed table and a parameter-keyed table, then ExecuteNonQuery with an empty
			// filter.
			if(dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			recordsaffected = 0;

			// Nineteen of the columns are doubles and cannot be passed as null. Only the two
			// strings COTOSTP and COTRWID and the two date objects can carry null.
			Hashtable queryParameters = new Hashtable();
			queryParameters.Add("COTID", __paramCOTID);
			queryParameters.Add("COTTEST", __paramCOTTEST);
			queryParameters.Add("COTTPCE", __paramCOTTPCE);
			queryParameters.Add("COTTLE", __paramCOTTLE);
			queryParameters.Add("COTTME", __paramCOTTME);
			queryParameters.Add("COTTSE", __paramCOTTSE);
			queryParameters.Add("COTTEE", __paramCOTTEE);
			queryParameters.Add("COTTOE", __paramCOTTOE);
			queryParameters.Add("COTTOTE", __paramCOTTOTE);
			queryParameters.Add("COTSE", __paramCOTSE);
			queryParameters.Add("COTTLP", __paramCOTTLP);
			queryParameters.Add("COTTMP", __paramCOTTMP);
			queryParameters.Add("COTTSP", __paramCOTTSP);
			queryParameters.Add("COTTEP", __paramCOTTEP);
			queryParameters.Add("COTTOP", __paramCOTTOP);
			queryParameters.Add("COTTOTP", __paramCOTTOTP);
			queryParameters.Add("COTSP", __paramCOTSP);
			queryParameters.Add("COTTAC", __paramCOTTAC);
			queryParameters.Add("COTTAP", __paramCOTTAP);
			queryParameters.Add("COTOSTP", __paramCOTOSTP);
			// COTDSTP and COTTSTP are the only date columns in this insert. Both get the same
			// null/DBNull pass-through and Convert.ToDateTime step as the dates in the
			// change-order insert.
			queryParameters.Add("COTDSTP", (__paramCOTDSTP == null || __paramCOTDSTP is System.DBNull ? __paramCOTDSTP : Convert.ToDateTime(__paramCOTDSTP)));
			queryParameters.Add("COTTSTP", (__paramCOTTSTP == null || __paramCOTTSTP is System.DBNull ? __paramCOTTSTP : Convert.ToDateTime(__paramCOTTSTP)));
			queryParameters.Add("COTRWID", __paramCOTRWID);
			// As in the other insert, this table uses the "__param" names and keeps the date
			// arguments exactly as the caller passed them.
			Hashtable storedProcedureParameters = new Hashtable();
			storedProcedureParameters.Add("__paramCOTID", __paramCOTID);
			storedProcedureParameters.Add("__paramCOTTEST", __paramCOTTEST);
			storedProcedureParameters.Add("__paramCOTTPCE", __paramCOTTPCE);
			storedProcedureParameters.Add("__paramCOTTLE", __paramCOTTLE);
			storedProcedureParameters.Add("__paramCOTTME", __paramCOTTME);
			storedProcedureParameters.Add("__paramCOTTSE", __paramCOTTSE);
			storedProcedureParameters.Add("__paramCOTTEE", __paramCOTTEE);
			storedProcedureParameters.Add("__paramCOTTOE", __paramCOTTOE);
			storedProcedureParameters.Add("__paramCOTTOTE", __paramCOTTOTE);
			storedProcedureParameters.Add("__paramCOTSE", __paramCOTSE);
			storedProcedureParameters.Add("__paramCOTTLP", __paramCOTTLP);
			storedProcedureParameters.Add("__paramCOTTMP", __paramCOTTMP);
			storedProcedureParameters.Add("__paramCOTTSP", __paramCOTTSP);
			storedProcedureParameters.Add("__paramCOTTEP", __paramCOTTEP);
			storedProcedureParameters.Add("__paramCOTTOP", __paramCOTTOP);
			storedProcedureParameters.Add("__paramCOTTOTP", __paramCOTTOTP);
			storedProcedureParameters.Add("__paramCOTSP", __paramCOTSP);
			storedProcedureParameters.Add("__paramCOTTAC", __paramCOTTAC);
			storedProcedureParameters.Add("__paramCOTTAP", __paramCOTTAP);
			storedProcedureParameters.Add("__paramCOTOSTP", __paramCOTOSTP);
			storedProcedureParameters.Add("__paramCOTDSTP", __paramCOTDSTP);
			storedProcedureParameters.Add("__paramCOTTSTP", __paramCOTTSTP);
			storedProcedureParameters.Add("__paramCOTRWID", __paramCOTRWID);
			// An empty DataTable is again given to the bridge to fill.
			DataTable results = new DataTable();
			// The table name here is the same one named in the attributes above.
			dbconnection.ExecuteNonQuery(
				"PJD_DOCUMENT_CHANGE_ORDER_TOTAL",
				"",
				storedProcedureParameters,
				queryParameters,
				QueryType.INSERT,
				results,
				out recordsaffected);
			// The same rule as the other insert applies: a result with columns is returned, and
			// one without columns becomes null.
			if (results.Columns.Count > 0) {
				return results;
			}
			else {
				return null;
			} //if
		} //spAllChangeOrderTotals_INSERT
		/// <summary>
		/// Generated from the Stored Procedure spAllChangeOrderTotals_DELETE 
		/// </summary>
		[global::Sage.Data.ELNETIA.StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllChangeOrderTotals_DELETE (@Original_COTID System.Double, @Original_COTTEST System.Double, @Original_COTTPCE System.Double, @Original_COTTLE System.Double, @Original_COTTME System.Double, @Original_COTTSE System.Double, @Original_COTTEE System.Double, @Original_COTTOE System.Double, @Original_COTTOTE System.Double, @Original_COTSE System.Double, @Original_COTTLP System.Double, @Original_COTTMP System.Double, @Original_COTTSP System.Double, @Original_COTTEP System.Double, @Original_COTTOP System.Double, @Original_COTTOTP System.Double, @Original_COTSP System.Double, @Original_COTTAC System.Double, @Original_COTTAP System.Double, @Original_COTOSTP System.String, @Original_COTDSTP System.DateTime, @Original_COTTSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_CHANGE_ORDER_TOTAL WHERE COTID=@Original_COTID and COTOSTP=@Original_COTOSTP and COTDSTP=@Original_COTDSTP and COTTSTP=@Original_COTTSTP and _PUSHDOWN_=2")]
		[global::Sage.Data.ELNETIA.StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeOrderTotals_DELETE [!Double:COTID:Original:@Original_COTID], [!Double:COTTEST:Original:@Original_COTTEST], [!Double:COTTPCE:Original:@Original_COTTPCE], [!Double:COTTLE:Original:@Original_COTTLE], [!Double:COTTME:Original:@Original_COTTME], [!Double:COTTSE:Original:@Original_COTTSE], [!Double:COTTEE:Original:@Original_COTTEE], [!Double:COTTOE:Original:@Original_COTTOE], [!Double:COTTOTE:Original:@Original_COTTOTE], [!Double:COTSE:Original:@Original_COTSE], [!Double:COTTLP:Original:@Original_COTTLP], [!Double:COTTMP:Original:@Original_COTTMP], [!Double:COTTSP:Original:@Original_COTTSP], [!Double:COTTEP:Original:@Original_COTTEP], [!Double:COTTOP:Original:@Original_COTTOP], [!Double:COTTOTP:Original:@Original_COTTOTP], [!Double:COTSP:Original:@Original_COTSP], [!Double:COTTAC:Original:@Original_COTTAC], [!Double:COTTAP:Original:@Original_COTTAP], [!String:COTOSTP:Original:@Original_COTOSTP], [!DateTime:COTDSTP:Original:@Original_COTDSTP], [!DateTime:COTTSTP:Original:@Original_COTTSTP]")]
		[global::Sage.Data.ELNETIA.StoredProcedureAliasInformation(
			new string[] {
			},
			new string[] {
			},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER_TOTAL"},
			new string[] {
				"PJD_DOCUMENT_CHANGE_ORDER_TOTAL"})]
		[global::Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_CHANGE_ORDER_TOTAL")]
		public static void spAllChangeOrderTotals_DELETE(double __paramOriginal_COTID, double __paramOriginal_COTTEST, double __paramOriginal_COTTPCE, double __paramOriginal_COTTLE, double __paramOriginal_COTTME, double __paramOriginal_COTTSE, double __paramOriginal_COTTEE, double __paramOriginal_COTTOE, double __paramOriginal_COTTOTE, double __paramOriginal_COTSE, double __paramOriginal_COTTLP, double __paramOriginal_COTTMP, double __paramOriginal_COTTSP, double __paramOriginal_COTTEP, double __paramOriginal_COTTOP, double __paramOriginal_COTTOTP, double __paramOriginal_COTSP, double __paramOriginal_COTTAC, double __paramOriginal_COTTAP, string __paramOriginal_COTOSTP, object __paramOriginal_COTDSTP, object __paramOriginal_COTTSTP, IDataBridge dbconnection, out int recordsaffected) {
			// Deletes PJD_DOCUMENT_CHANGE_ORDER_TOTAL rows using the earlier values of a row,
			// passed as the Original_ arguments. The filter matches on four of them, COTID,
			// COTOSTP, COTDSTP and COTTSTP, plus the _PUSHDOWN_ = 2 condition. COTRWID is not
			// among the parameters.
			if(dbconnection == null)
				throw new StoredProcedureException("Bad Connection");

			// This method has only one table, keyed by the "__paramOriginal_" names that the
			// filter string refers to; there is no column-keyed table as in the inserts.
			Hashtable queryParameters = new Hashtable();
			queryParameters.Add("__paramOriginal_COTID", __paramOriginal_COTID);
			queryParameters.Add("__paramOriginal_COTTEST", __paramOriginal_COTTEST);
			queryParameters.Add("__paramOriginal_COTTPCE", __paramOriginal_COTTPCE);
			queryParameters.Add("__paramOriginal_COTTLE", __paramOriginal_COTTLE);
			queryParameters.Add("__paramOriginal_COTTME", __paramOriginal_COTTME);
			queryParameters.Add("__paramOriginal_COTTSE", __paramOriginal_COTTSE);
			queryParameters.Add("__paramOriginal_COTTEE", __paramOriginal_COTTEE);
			queryParameters.Add("__paramOriginal_COTTOE", __paramOriginal_COTTOE);
			queryParameters.Add("__paramOriginal_COTTOTE", __paramOriginal_COTTOTE);
			queryParameters.Add("__paramOriginal_COTSE", __paramOriginal_COTSE);
			queryParameters.Add("__paramOriginal_COTTLP", __paramOriginal_COTTLP);
			queryParameters.Add("__paramOriginal_COTTMP", __paramOriginal_COTTMP);
			queryParameters.Add("__paramOriginal_COTTSP", __paramOriginal_COTTSP);
			queryParameters.Add("__paramOriginal_COTTEP", __paramOriginal_COTTEP);
			queryParameters.Add("__paramOriginal_COTTOP", __paramOriginal_COTTOP);
			queryParameters.Add("__paramOriginal_COTTOTP", __paramOriginal_COTTOTP);
			queryParameters.Add("__paramOriginal_COTSP", __paramOriginal_COTSP);
			queryParameters.Add("__paramOriginal_COTTAC", __paramOriginal_COTTAC);
			queryParameters.Add("__paramOriginal_COTTAP", __paramOriginal_COTTAP);
			queryParameters.Add("__paramOriginal_COTOSTP", __paramOriginal_COTOSTP);
			// The two date values go in exactly as passed, with no Convert.ToDateTime step. The
			// type stored here is therefore whatever the caller supplied: a DateTime, a string or
			// DBNull.
			queryParameters.Add("__paramOriginal_COTDSTP", __paramOriginal_COTDSTP);
			queryParameters.Add("__paramOriginal_COTTSTP", __paramOriginal_COTTSTP);
			// The count is reset to zero only after the parameter table is built. ExecuteNonQuery
			// writes it on return through its out argument.
			recordsaffected = 0;

			// This overload takes null in place of a second parameter table and no results
			// DataTable, so the method returns nothing and the count is the only output. A row
			// must match all four values and the _PUSHDOWN_ condition to be deleted. If two rows
			// share those values, both are removed and the count is 2.
			dbconnection.ExecuteNonQuery
				("PJD_DOCUMENT_CHANGE_ORDER_TOTAL", 
				" COTID = __paramOriginal_COTID   AND   COTOSTP = __paramOriginal_COTOSTP   AND   COTDSTP = __paramOriginal_COTDSTP   AND   COTTSTP = __paramOriginal_COTTSTP   AND   _PUSHDOWN_ = 2 ",
				queryParameters, 
				null,
				QueryType.DELETE,
				out recordsaffected);
		} //spAllChangeOrderTotals_DELETE
		/// <summary>
		/// Generated from the Stored Procedure spCommitmentCOForCommitmentCOID 
		/// </summary>
		[global::Sage.Data.ELNETIA.StoredProcedureOriginalQuery(@"CREATE PROCEDURE spCommitmentCOForCommitmentCOID (@commitmentCOID System.Double) AS SELECT * FROM PJD_DOCUMENT_COMMITMENT_CO WHERE CCID=@commitmentCOID and _PUSHDOWN_=2")]
		[global::Sage.Data.ELNETIA.StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCommitmentCOForCommitmentCOID [!Double:commitmentCOID:Default:@commitmentCOID]")]
		[global::Sage.Data.ELNETIA.StoredProcedureAliasInformation(
			new string[] {
				"*"},
			new string[] {
				"*"},
			new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO"},
			new string[] {
				"PJD_DOCUMENT_COMMITMENT_CO"})]
		[global::Sage.Data.ELNETIA.StoredProcedureColumns(new string[] {
			"*"})]
		[global::Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_COMMITMENT_CO")]
		public static DataSet spCommitmentCOForCommitmentCOID(double __paramcommitmentCOID, IDataBridge dbconnection, out int recordsaffected) {
			// Reads PJD_DOCUMENT_COMMITMENT_CO rows whose CCID equals the argument and whose
			// _PUSHDOWN_ is 2. It has the same shape as spChangeOrderTotalForChangeOrder but works
			// on a different table and key column.
			if(dbconnection == null)
				throw new StoredProcedureException("Bad Connection");

			DataSet dataset = new DataSet();
			StringCollection columns = new StringCollection();
			Hashtable queryParameters = new Hashtable();
			// The key "__paramcommitmentCOID" must match the token used in the filter string
			// below.
			queryParameters.Add("__paramcommitmentCOID", __paramcommitmentCOID);
			Hashtable expandedParameters = new Hashtable();
			Hashtable joinPaths = new Hashtable();
			recordsaffected = 0;
			DataTable querytable = null;

			// The table name passed here is the same one named in the TableName and query
			// attributes above. The filter's two conditions mirror the WHERE clause of that query.
			querytable = dbconnection.ExecuteScan("PJD_DOCUMENT_COMMITMENT_CO", 
				" CCID = __paramcommitmentCOID   AND   _PUSHDOWN_ = 2 ", 
				queryParameters, 
				expandedParameters, 
				columns, 
				joinPaths, 
				LockAction.NONE, "");
			dataset.Tables.Add(querytable);
			if (querytable != null) {
				dataset.Tables[0].DefaultView.Sort = "";
				// The count is the number of rows whose CCID matched; several rows with the same
				// CCID are all counted.
				recordsaffected = dataset.Tables[0].Rows.Count;
			} //if
			return dataset;
		} //spCommitmentCOForCommitmentCOID
	} //StoredProcedures
} //Sage.ELNETIA.PJMoveJobsData
