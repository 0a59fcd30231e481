/*
 * Runs five table operations on two tables as static methods, each handing its work to an
 * IDataBridge connection: a delete and an insert on PJM_MASTER_JOB_SPEC_SECTION, a filtered and an
 * unfiltered scan of PJD_DOCUMENT_TRANSMITTAL, and a delete on PJD_DOCUMENT_TRANSMITTAL. Every
 * method first rejects a null connection. It then packs any arguments into Hashtables keyed by the
 * placeholder names that its clause string refers to, and passes the table name, the clause, those
 * tables and a QueryType or lock action to ExecuteNonQuery or ExecuteScan. The attributes on each
 * method record its SQL text, table name, call path and alias lists. The methods share no state,
 * and each reports the rows touched or read only through its out parameter recordsaffected.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsData {
	public partial class StoredProcedures {
	
		/// <summary>
		/// Deletes spec section rows matching the original JSID, JSVALUE and the three stamp
		/// columns, plus the _PUSHDOWN_ = 2 term. JSDESC is added to the parameter table, but it
		/// appears in neither the clause string nor the recorded WHERE, so it is never compared.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllJobSpecSections_DELETE (@Original_JSID System.Double, @Original_JSVALUE System.String, @Original_JSDESC System.String, @Original_JSOSTMP System.String, @Original_JSDSTMP System.DateTime, @Original_JSTSTMP System.DateTime) AS DELETE FROM PJM_MASTER_JOB_SPEC_SECTION WHERE JSID=@Original_JSID and JSVALUE=@Original_JSVALUE and JSOSTMP=@Original_JSOSTMP and JSDSTMP=@Original_JSDSTMP and JSTSTMP=@Original_JSTSTMP AND _PUSHDOWN_=2")]
		[StoredProcedureTableName("PJM_MASTER_JOB_SPEC_SECTION")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllJobSpecSections_DELETE [!Double:JSID:Original:@Original_JSID], [!String:JSVALUE:Original:@Original_JSVALUE], [!String:JSDESC:Original:@Original_JSDESC], [!String:JSOSTMP:Original:@Original_JSOSTMP], [!DateTime:JSDSTMP:Original:@Original_JSDSTMP], [!DateTime:JSTSTMP:Original:@Original_JSTSTMP]")]
		[StoredProcedureAliasInformation(new string[]{}, new string[]{}, new string[]{"PJM_MASTER_JOB_SPEC_SECTION"}, new string[]{"PJM_MASTER_JOB_SPEC_SECTION"})]
		public static void spAllJobSpecSections_DELETE(double __paramOriginal_JSID, string __paramOriginal_JSVALUE, string __paramOriginal_JSDESC, string __paramOriginal_JSOSTMP, object __paramOriginal_JSDSTMP, object __paramOriginal_JSTSTMP, IDataBridge dbconnection, out  int recordsaffected) {
			// A null connection raises StoredProcedureException before any parameter table is
			// built, so nothing reaches the bridge on that path.
			if (dbconnection==null) {
				throw new StoredProcedureException("Bad Connection");
			}
			// The clause string refers to values by these exact key strings, double underscore
			// prefix included, so a key and its token in the clause must be renamed together.
			Hashtable whereclausedbparameters = new Hashtable();
			whereclausedbparameters.Add("__paramOriginal_JSID", __paramOriginal_JSID);
			whereclausedbparameters.Add("__paramOriginal_JSVALUE", __paramOriginal_JSVALUE);
			whereclausedbparameters.Add("__paramOriginal_JSDESC", __paramOriginal_JSDESC);
			whereclausedbparameters.Add("__paramOriginal_JSOSTMP", __paramOriginal_JSOSTMP);
			// The two stamp values arrive as object, so null or DBNull can be passed. Unlike the
			// insert, no DateTime conversion is applied here; each value enters the table as
			// given.
			whereclausedbparameters.Add("__paramOriginal_JSDSTMP", __paramOriginal_JSDSTMP);
			whereclausedbparameters.Add("__paramOriginal_JSTSTMP", __paramOriginal_JSTSTMP);
			// The out parameter needs a value before the call; the call then assigns it again
			// through its own out argument.
			recordsaffected = 0;
			// The null sits in the position where the insert passes its column-value table, since
			// a delete writes no columns. QueryType.Delete selects the operation.
			dbconnection.ExecuteNonQuery("PJM_MASTER_JOB_SPEC_SECTION", " JSID = __paramOriginal_JSID   AND   JSVALUE = __paramOriginal_JSVALUE   AND   JSOSTMP = __paramOriginal_JSOSTMP   AND   JSDSTMP = __paramOriginal_JSDSTMP   AND   JSTSTMP = __paramOriginal_JSTSTMP   AND   _PUSHDOWN_ = 2 ", whereclausedbparameters, null, QueryType.Delete, out recordsaffected);
		}
	
		/// <summary>
		/// Inserts one spec section row from seven column values and returns the DataTable the
		/// bridge fills, or null when that table has no columns.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllJobSpecSections_INSERT (@JSID System.Double, @JSVALUE System.String, @JSDESC System.String, @JSOSTMP System.String, @JSDSTMP System.DateTime, @JSTSTMP System.DateTime, @JSRWID System.String) AS INSERT INTO PJM_MASTER_JOB_SPEC_SECTION (JSID, JSVALUE, JSDESC, JSOSTMP, JSDSTMP, JSTSTMP, JSRWID) VALUES(@JSID, @JSVALUE, @JSDESC, @JSOSTMP, @JSDSTMP, @JSTSTMP, @JSRWID)")]
		[StoredProcedureTableName("PJM_MASTER_JOB_SPEC_SECTION")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllJobSpecSections_INSERT [!Double:JSID:Default:@JSID], [!String:JSVALUE:Default:@JSVALUE], [!String:JSDESC:Default:@JSDESC], [!String:JSOSTMP:Default:@JSOSTMP], [!DateTime:JSDSTMP:Default:@JSDSTMP], [!DateTime:JSTSTMP:Default:@JSTSTMP], [!String:JSRWID:Default:@JSRWID]")]
		[StoredProcedureAliasInformation(new string[]{}, new string[]{}, new string[]{"PJM_MASTER_JOB_SPEC_SECTION"}, new string[]{"PJM_MASTER_JOB_SPEC_SECTION"})]
		public static DataTable spAllJobSpecSections_INSERT(double __paramJSID, string __paramJSVALUE, string __paramJSDESC, string __paramJSOSTMP, object __paramJSDSTMP, object __paramJSTSTMP, string __paramJSRWID, IDataBridge dbconnection, out  int recordsaffected) {
			// Same connection check as the delete, so a null connection raises an exception before
			// any value is converted or sent.
			if (dbconnection==null) {
				throw new StoredProcedureException("Bad Connection");
			}
			recordsaffected = 0;
			// Keys here are bare column names and define the columns written. The table built at
			// 47 carries the same values under prefixed placeholder names.
			Hashtable SetclauseKeyNameValuePairs = new Hashtable();
			SetclauseKeyNameValuePairs.Add("JSID", __paramJSID);
			SetclauseKeyNameValuePairs.Add("JSVALUE", __paramJSVALUE);
			SetclauseKeyNameValuePairs.Add("JSDESC", __paramJSDESC);
			SetclauseKeyNameValuePairs.Add("JSOSTMP", __paramJSOSTMP);
			// A value that is neither null nor DBNull goes through Convert.ToDateTime. A DateTime
			// passes unchanged and a parsable date string becomes a DateTime, while null and
			// DBNull are stored as they are. A value Convert.ToDateTime cannot handle, such as an
			// int, throws before the bridge is called.
			SetclauseKeyNameValuePairs.Add("JSDSTMP", (__paramJSDSTMP != null && !(__paramJSDSTMP is System.DBNull)) ? Convert.ToDateTime(__paramJSDSTMP) : __paramJSDSTMP);
			SetclauseKeyNameValuePairs.Add("JSTSTMP", (__paramJSTSTMP != null && !(__paramJSTSTMP is System.DBNull)) ? Convert.ToDateTime(__paramJSTSTMP) : __paramJSTSTMP);
			SetclauseKeyNameValuePairs.Add("JSRWID", __paramJSRWID);
			// This placeholder table holds the raw timestamp objects, not the converted ones from
			// 44 and 45, so the two tables can differ in type for JSDSTMP and JSTSTMP.
			Hashtable dbparameters = new Hashtable();
			dbparameters.Add("__paramJSID", __paramJSID);
			dbparameters.Add("__paramJSVALUE", __paramJSVALUE);
			dbparameters.Add("__paramJSDESC", __paramJSDESC);
			dbparameters.Add("__paramJSOSTMP", __paramJSOSTMP);
			dbparameters.Add("__paramJSDSTMP", __paramJSDSTMP);
			dbparameters.Add("__paramJSTSTMP", __paramJSTSTMP);
			dbparameters.Add("__paramJSRWID", __paramJSRWID);
			// Passed in empty for the bridge to fill; it becomes the return value only if it gains
			// columns.
			DataTable result = new DataTable();
			// An insert has no where-clause, so the clause string is empty and only the two
			// Hashtables describe the row.
			dbconnection.ExecuteNonQuery("PJM_MASTER_JOB_SPEC_SECTION", "", dbparameters, SetclauseKeyNameValuePairs, QueryType.Insert, result, out recordsaffected);
			// Column count, not row count, decides the result: a table left without columns yields
			// null, so callers must check for null before using it.
			if (result.Columns.Count > 0) {
				return result;
			} else {
				return null;
			}
		}
	
		/// <summary>
		/// Reads every transmittal row for one job, with the _PUSHDOWN_ = 2 term kept in the clause
		/// string as in the recorded query.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spTransmittalsForJob (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_TRANSMITTAL WHERE TJOB=@jobID and _PUSHDOWN_=2")]
		[StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL")]
		[StoredProcedureColumns(new string[]{"*"})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spTransmittalsForJob [!Double:jobID:Default:@jobID]")]
		[StoredProcedureAliasInformation(new string[]{"*"}, new string[]{"*"}, new string[]{"PJD_DOCUMENT_TRANSMITTAL"}, new string[]{"PJD_DOCUMENT_TRANSMITTAL"})]
		public static DataSet spTransmittalsForJob(double __paramjobID, IDataBridge dbconnection, out  int recordsaffected) {
			// A null connection raises StoredProcedureException, and the out count is then never
			// set.
			if (dbconnection==null) {
				throw new StoredProcedureException("Bad Connection");
			}
			// The DataSet wraps the single scanned table, which the caller finds at index 0.
			DataSet returndataset = new DataSet();
			// An empty sort list asks for no ordering. The where-clause and update tables built
			// next are also passed empty, because the job filter travels only through
			// dbparameters.
			StringCollection sortkeys = new StringCollection();
			Hashtable dbparameters = new Hashtable();
			// The only placeholder, matching the __paramjobID token in the clause string.
			dbparameters.Add("__paramjobID", __paramjobID);
			Hashtable whereclausedbparameters = new Hashtable();
			Hashtable updateKeyNameValuePairs = new Hashtable();
			recordsaffected = 0;
			DataTable temptable = null;
			// LOCK_DEFAULT and the trailing empty string are passed through as they are.
			temptable = dbconnection.ExecuteScan("PJD_DOCUMENT_TRANSMITTAL", " TJOB = __paramjobID   AND   _PUSHDOWN_ = 2 ", dbparameters, whereclausedbparameters, sortkeys, updateKeyNameValuePairs, Sage.Data.ELNETIA.LockAction.LOCK_DEFAULT, "");
			returndataset.Tables.Add(temptable);
			// When a table came back, its default view sort is cleared and recordsaffected becomes
			// its row count. For example, four rows for the given job give 4; otherwise the count
			// stays 0.
			if (temptable != null) {
				// An empty sort string leaves the default view in the table's own row order.
				returndataset.Tables[0].DefaultView.Sort = "";
				recordsaffected = returndataset.Tables[0].Rows.Count;
			}
			return returndataset;
		}
	
		/// <summary>
		/// Same flow as spTransmittalsForJob, but with an empty clause string and no parameters, so
		/// the whole table is read with no _PUSHDOWN_ term, matching the recorded query.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllTransmittals () AS SELECT * FROM PJD_DOCUMENT_TRANSMITTAL")]
		[StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL")]
		[StoredProcedureColumns(new string[]{"*"})]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllTransmittals ")]
		[StoredProcedureAliasInformation(new string[]{"*"}, new string[]{"*"}, new string[]{"PJD_DOCUMENT_TRANSMITTAL"}, new string[]{"PJD_DOCUMENT_TRANSMITTAL"})]
		public static DataSet spAllTransmittals(IDataBridge dbconnection, out  int recordsaffected) {
			// Rejects a null connection before any collection is created.
			if (dbconnection==null) {
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet returndataset = new DataSet();
			// No sort keys and empty parameter tables, since this scan has nothing to filter on or
			// order by.
			StringCollection sortkeys = new StringCollection();
			Hashtable dbparameters = new Hashtable();
			Hashtable whereclausedbparameters = new Hashtable();
			Hashtable updateKeyNameValuePairs = new Hashtable();
			recordsaffected = 0;
			DataTable temptable = null;
			// The empty clause string is what makes this scan unfiltered, while the call otherwise
			// matches the job scan argument for argument.
			temptable = dbconnection.ExecuteScan("PJD_DOCUMENT_TRANSMITTAL", "", dbparameters, whereclausedbparameters, sortkeys, updateKeyNameValuePairs, Sage.Data.ELNETIA.LockAction.LOCK_DEFAULT, "");
			returndataset.Tables.Add(temptable);
			// The count comes from the returned table's rows. For example, 12 transmittals in the
			// table give recordsaffected 12.
			if (temptable != null) {
				returndataset.Tables[0].DefaultView.Sort = "";
				recordsaffected = returndataset.Tables[0].Rows.Count;
			}
			return returndataset;
		}
	
		/// <summary>
		/// Deletes one transmittal. Every original column value goes into the parameter table, but
		/// the clause compares only TID, the three stamp columns TOPSTP, TDTSTP and TTMSTP, and
		/// _PUSHDOWN_ = 2.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllTransmittals_DELETE (@Original_TID System.Double, @Original_TJOB System.Double, @Original_TNUM System.String, @Original_TTDATE System.DateTime, @Original_TURGEN System.String, @Original_TSUB System.String, @Original_TATTACH System.Boolean, @Original_TCOVER System.Boolean, @Original_TVIA System.String, @Original_TSHOP System.Boolean, @Original_TPRINT System.Boolean, @Original_TPLANS System.Boolean, @Original_TSAMPLE System.Boolean, @Original_TSPEC System.Boolean, @Original_TLETTER System.Boolean, @Original_TCO System.Boolean, @Original_TOTHR System.Boolean, @Original_TOTHER System.String, @Original_TFORAPP System.Boolean, @Original_TAPPAS System.Boolean, @Original_TRESUB System.Boolean, @Original_TCOPIES System.Byte, @Original_TFORUSE System.Boolean, @Original_TAPPNOT System.Boolean, @Original_TASREQ System.Boolean, @Original_TRET System.Boolean, @Original_TSUBMIT System.Boolean, @Original_TCDIST System.Byte, @Original_TREVCOM System.Boolean, @Original_TPRRET System.Boolean, @Original_TRETN System.Boolean, @Original_TRETPNT System.Byte, @Original_TFBIDS System.Boolean, @Original_TBIDDUE System.DateTime, @Original_TOTHRD System.Boolean, @Original_TOTHRES System.String, @Original_TREMARK System.String, @Original_TTO System.String, @Original_TCC System.String, @Original_TOPSTP System.String, @Original_TDTSTP System.DateTime, @Original_TTMSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_TRANSMITTAL WHERE TID=@Original_TID and TOPSTP=@Original_TOPSTP and TDTSTP=@Original_TDTSTP and TTMSTP=@Original_TTMSTP and _PUSHDOWN_=2")]
		[StoredProcedureTableName("PJD_DOCUMENT_TRANSMITTAL")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllTransmittals_DELETE [!Double:TID:Original:@Original_TID], [!Double:TJOB:Original:@Original_TJOB], [!String:TNUM:Original:@Original_TNUM], [!DateTime:TTDATE:Original:@Original_TTDATE], [!String:TURGEN:Original:@Original_TURGEN], [!String:TSUB:Original:@Original_TSUB], [!Boolean:TATTACH:Original:@Original_TATTACH], [!Boolean:TCOVER:Original:@Original_TCOVER], [!String:TVIA:Original:@Original_TVIA], [!Boolean:TSHOP:Original:@Original_TSHOP], [!Boolean:TPRINT:Original:@Original_TPRINT], [!Boolean:TPLANS:Original:@Original_TPLANS], [!Boolean:TSAMPLE:Original:@Original_TSAMPLE], [!Boolean:TSPEC:Original:@Original_TSPEC], [!Boolean:TLETTER:Original:@Original_TLETTER], [!Boolean:TCO:Original:@Original_TCO], [!Boolean:TOTHR:Original:@Original_TOTHR], [!String:TOTHER:Original:@Original_TOTHER], [!Boolean:TFORAPP:Original:@Original_TFORAPP], [!Boolean:TAPPAS:Original:@Original_TAPPAS], [!Boolean:TRESUB:Original:@Original_TRESUB], [!Byte:TCOPIES:Original:@Original_TCOPIES], [!Boolean:TFORUSE:Original:@Original_TFORUSE], [!Boolean:TAPPNOT:Original:@Original_TAPPNOT], [!Boolean:TASREQ:Original:@Original_TASREQ], [!Boolean:TRET:Original:@Original_TRET], [!Boolean:TSUBMIT:Original:@Original_TSUBMIT], [!Byte:TCDIST:Original:@Original_TCDIST], [!Boolean:TREVCOM:Original:@Original_TREVCOM], [!Boolean:TPRRET:Original:@Original_TPRRET], [!Boolean:TRETN:Original:@Original_TRETN], [!Byte:TRETPNT:Original:@Original_TRETPNT], [!Boolean:TFBIDS:Original:@Original_TFBIDS], [!DateTime:TBIDDUE:Original:@Original_TBIDDUE], [!Boolean:TOTHRD:Original:@Original_TOTHRD], [!String:TOTHRES:Original:@Original_TOTHRES], [!String:TREMARK:Original:@Original_TREMARK], [!String:TTO:Original:@Original_TTO], [!String:TCC:Original:@Original_TCC], [!String:TOPSTP:Original:@Original_TOPSTP], [!DateTime:TDTSTP:Original:@Original_TDTSTP], [!DateTime:TTMSTP:Original:@Original_TTMSTP]")]
		[StoredProcedureAliasInformation(new string[]{}, new string[]{}, new string[]{"PJD_DOCUMENT_TRANSMITTAL"}, new string[]{"PJD_DOCUMENT_TRANSMITTAL"})]
		public static void spAllTransmittals_DELETE(double __paramOriginal_TID, double __paramOriginal_TJOB, string __paramOriginal_TNUM, object __paramOriginal_TTDATE, string __paramOriginal_TURGEN, string __paramOriginal_TSUB, bool __paramOriginal_TATTACH, bool __paramOriginal_TCOVER, string __paramOriginal_TVIA, bool __paramOriginal_TSHOP, bool __paramOriginal_TPRINT, bool __paramOriginal_TPLANS, bool __paramOriginal_TSAMPLE, bool __paramOriginal_TSPEC, bool __paramOriginal_TLETTER, bool __paramOriginal_TCO, bool __paramOriginal_TOTHR, string __paramOriginal_TOTHER, bool __paramOriginal_TFORAPP, bool __paramOriginal_TAPPAS, bool __paramOriginal_TRESUB, byte __paramOriginal_TCOPIES, bool __paramOriginal_TFORUSE, bool __paramOriginal_TAPPNOT, bool __paramOriginal_TASREQ, bool __paramOriginal_TRET, bool __paramOriginal_TSUBMIT, byte __paramOriginal_TCDIST, bool __paramOriginal_TREVCOM, bool __paramOriginal_TPRRET, bool __paramOriginal_TRETN, byte __paramOriginal_TRETPNT, bool __paramOriginal_TFBIDS, object __paramOriginal_TBIDDUE, bool __paramOriginal_TOTHRD, string __paramOriginal_TOTHRES, string __paramOriginal_TREMARK, string __paramOriginal_TTO, string __paramOriginal_TCC, string __paramOriginal_TOPSTP, object __paramOriginal_TDTSTP, object __paramOriginal_TTMSTP, IDataBridge dbconnection, out  int recordsaffected) {
			// Rejects a null connection before the large parameter table is built.
			if (dbconnection==null) {
				throw new StoredProcedureException("Bad Connection");
			}
			// Bool, byte and double arguments are boxed as Hashtable values, and each key matches
			// its parameter name so the clause tokens resolve against it.
			Hashtable whereclausedbparameters = new Hashtable();
			whereclausedbparameters.Add("__paramOriginal_TID", __paramOriginal_TID);
			whereclausedbparameters.Add("__paramOriginal_TJOB", __paramOriginal_TJOB);
			whereclausedbparameters.Add("__paramOriginal_TNUM", __paramOriginal_TNUM);
			// TTDATE, like TBIDDUE, TDTSTP and TTMSTP, arrives as object, so null or DBNull pass
			// through with no DateTime conversion.
			whereclausedbparameters.Add("__paramOriginal_TTDATE", __paramOriginal_TTDATE);
			whereclausedbparameters.Add("__paramOriginal_TURGEN", __paramOriginal_TURGEN);
			whereclausedbparameters.Add("__paramOriginal_TSUB", __paramOriginal_TSUB);
			whereclausedbparameters.Add("__paramOriginal_TATTACH", __paramOriginal_TATTACH);
			whereclausedbparameters.Add("__paramOriginal_TCOVER", __paramOriginal_TCOVER);
			whereclausedbparameters.Add("__paramOriginal_TVIA", __paramOriginal_TVIA);
			whereclausedbparameters.Add("__paramOriginal_TSHOP", __paramOriginal_TSHOP);
			whereclausedbparameters.Add("__paramOriginal_TPRINT", __paramOriginal_TPRINT);
			whereclausedbparameters.Add("__paramOriginal_TPLANS", __paramOriginal_TPLANS);
			whereclausedbparameters.Add("__paramOriginal_TSAMPLE", __paramOriginal_TSAMPLE);
			whereclausedbparameters.Add("__paramOriginal_TSPEC", __paramOriginal_TSPEC);
			whereclausedbparameters.Add("__paramOriginal_TLETTER", __paramOriginal_TLETTER);
			whereclausedbparameters.Add("__paramOriginal_TCO", __paramOriginal_TCO);
			whereclausedbparameters.Add("__paramOriginal_TOTHR", __paramOriginal_TOTHR);
			whereclausedbparameters.Add("__paramOriginal_TOTHER", __paramOriginal_TOTHER);
			whereclausedbparameters.Add("__paramOriginal_TFORAPP", __paramOriginal_TFORAPP);
			whereclausedbparameters.Add("__paramOriginal_TAPPAS", __paramOriginal_TAPPAS);
			whereclausedbparameters.Add("__paramOriginal_TRESUB", __paramOriginal_TRESUB);
			whereclausedbparameters.Add("__paramOriginal_TCOPIES", __paramOriginal_TCOPIES);
			whereclausedbparameters.Add("__paramOriginal_TFORUSE", __paramOriginal_TFORUSE);
			whereclausedbparameters.Add("__paramOriginal_TAPPNOT", __paramOriginal_TAPPNOT);
			whereclausedbparameters.Add("__paramOriginal_TASREQ", __paramOriginal_TASREQ);
			whereclausedbparameters.Add("__paramOriginal_TRET", __paramOriginal_TRET);
			whereclausedbparameters.Add("__paramOriginal_TSUBMIT", __paramOriginal_TSUBMIT);
			whereclausedbparameters.Add("__paramOriginal_TCDIST", __paramOriginal_TCDIST);
			whereclausedbparameters.Add("__paramOriginal_TREVCOM", __paramOriginal_TREVCOM);
			whereclausedbparameters.Add("__paramOriginal_TPRRET", __paramOriginal_TPRRET);
			whereclausedbparameters.Add("__paramOriginal_TRETN", __paramOriginal_TRETN);
			whereclausedbparameters.Add("__paramOriginal_TRETPNT", __paramOriginal_TRETPNT);
			whereclausedbparameters.Add("__paramOriginal_TFBIDS", __paramOriginal_TFBIDS);
			whereclausedbparameters.Add("__paramOriginal_TBIDDUE", __paramOriginal_TBIDDUE);
			whereclausedbparameters.Add("__paramOriginal_TOTHRD", __paramOriginal_TOTHRD);
			whereclausedbparameters.Add("__paramOriginal_TOTHRES", __paramOriginal_TOTHRES);
			whereclausedbparameters.Add("__paramOriginal_TREMARK", __paramOriginal_TREMARK);
			whereclausedbparameters.Add("__paramOriginal_TTO", __paramOriginal_TTO);
			whereclausedbparameters.Add("__paramOriginal_TCC", __paramOriginal_TCC);
			// These three stamp values and TID are the only ones tested, so a row whose stamps
			// differ from the values passed here is not matched and stays in place.
			whereclausedbparameters.Add("__paramOriginal_TOPSTP", __paramOriginal_TOPSTP);
			whereclausedbparameters.Add("__paramOriginal_TDTSTP", __paramOriginal_TDTSTP);
			whereclausedbparameters.Add("__paramOriginal_TTMSTP", __paramOriginal_TTMSTP);
			// Must be assigned before the call, which overwrites it with the bridge's own count of
			// deleted rows.
			recordsaffected = 0;
			// The null in the column-value position and QueryType.Delete mirror the spec section
			// delete, with only the table name and clause string changed.
			dbconnection.ExecuteNonQuery("PJD_DOCUMENT_TRANSMITTAL", " TID = __paramOriginal_TID   AND   TOPSTP = __paramOriginal_TOPSTP   AND   TDTSTP = __paramOriginal_TDTSTP   AND   TTMSTP = __paramOriginal_TTMSTP   AND   _PUSHDOWN_ = 2 ", whereclausedbparameters, null, QueryType.Delete, out recordsaffected);
		}
	
	}
}
