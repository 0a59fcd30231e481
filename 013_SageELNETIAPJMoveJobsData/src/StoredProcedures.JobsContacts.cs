/*
 * Wraps three operations as static methods that each hand their arguments to an IDataBridge:
 * deleting a row from PJM_MASTER_JOB, inserting one, and reading rows from
 * PJM_MASTER_JOB_CONTACT_LIST. Each method carries attributes with a call string and a CREATE
 * PROCEDURE text describing the same operation in SQL form. The C# body does not run that SQL
 * text. Each method first rejects a null bridge, then packs its arguments into Hashtables keyed by
 * name, and passes them to ExecuteNonQuery or ExecuteScan together with a filter expression that
 * refers to those keys. The methods share no state, build fresh tables on every call, and can be
 * called in any order.
 */
namespace Sage.ELNETIA.PJMoveJobsData
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Specialized;
	using Sage.Data.ELNETIA;

	public partial class StoredProcedures
	{
		/// <summary>
		/// The call string and procedure text list 43 original-value parameters in the same order
		/// as the C# signature. The WHERE clause, however, tests only JID, the three stamp columns
		/// JOPSTMP, JDTSTMP and JTMSTMP, and the condition _PUSHDOWN_=2. If the parameter list
		/// changes, the attributes, the signature and the Hashtable keys below all describe it and
		/// all have to be changed.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllJobs_DELETE [!Double:JID:Original:@Original_JID], [!String:JNUM:Original:@Original_JNUM], [!String:JDESC:Original:@Original_JDESC], [!String:JNAME:Original:@Original_JNAME], [!Int16:JSTATUS:Original:@Original_JSTATUS], [!String:JSECID:Original:@Original_JSECID], [!String:JTYPE:Original:@Original_JTYPE], [!UInt32:JSIZE:Original:@Original_JSIZE], [!String:JMARKET:Original:@Original_JMARKET], [!String:JUDESC:Original:@Original_JUDESC], [!DateTime:JESTSDT:Original:@Original_JESTSDT], [!DateTime:JESTCDT:Original:@Original_JESTCDT], [!UInt32:JESTDUR:Original:@Original_JESTDUR], [!DateTime:JREVSDT:Original:@Original_JREVSDT], [!DateTime:JREVCDT:Original:@Original_JREVCDT], [!UInt32:JREVDUR:Original:@Original_JREVDUR], [!DateTime:JACTSDT:Original:@Original_JACTSDT], [!DateTime:JACTCDT:Original:@Original_JACTCDT], [!UInt32:JACTDUR:Original:@Original_JACTDUR], [!String:JADDR1:Original:@Original_JADDR1], [!String:JADDR2:Original:@Original_JADDR2], [!String:JCITY:Original:@Original_JCITY], [!String:JSTATE:Original:@Original_JSTATE], [!String:JZIP:Original:@Original_JZIP], [!String:JSPHN:Original:@Original_JSPHN], [!String:JFPHN:Original:@Original_JFPHN], [!String:JPHN:Original:@Original_JPHN], [!String:JSCOPE:Original:@Original_JSCOPE], [!Byte:JSCSND:Original:@Original_JSCSND], [!Byte:JSCFWD:Original:@Original_JSCFWD], [!String:JSDEFCN:Original:@Original_JSDEFCN], [!UInt16:JRDAYS:Original:@Original_JRDAYS], [!String:JRDEFCN:Original:@Original_JRDEFCN], [!String:JRDEFTO:Original:@Original_JRDEFTO], [!String:JCDEFTO:Original:@Original_JCDEFTO], [!String:JCDEFFR:Original:@Original_JCDEFFR], [!Boolean:JDUAL:Original:@Original_JDUAL], [!Boolean:JCOMETH:Original:@Original_JCOMETH], [!String:JCNTLST:Original:@Original_JCNTLST], [!String:JDSTLST:Original:@Original_JDSTLST], [!String:JOPSTMP:Original:@Original_JOPSTMP], [!DateTime:JDTSTMP:Original:@Original_JDTSTMP], [!DateTime:JTMSTMP:Original:@Original_JTMSTMP]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllJobs_DELETE (@Original_JID System.Double, @Original_JNUM System.String, @Original_JDESC System.String, @Original_JNAME System.String, @Original_JSTATUS System.Int16, @Original_JSECID System.String, @Original_JTYPE System.String, @Original_JSIZE System.UInt32, @Original_JMARKET System.String, @Original_JUDESC System.String, @Original_JESTSDT System.DateTime, @Original_JESTCDT System.DateTime, @Original_JESTDUR System.UInt32, @Original_JREVSDT System.DateTime, @Original_JREVCDT System.DateTime, @Original_JREVDUR System.UInt32, @Original_JACTSDT System.DateTime, @Original_JACTCDT System.DateTime, @Original_JACTDUR System.UInt32, @Original_JADDR1 System.String, @Original_JADDR2 System.String, @Original_JCITY System.String, @Original_JSTATE System.String, @Original_JZIP System.String, @Original_JSPHN System.String, @Original_JFPHN System.String, @Original_JPHN System.String, @Original_JSCOPE System.String, @Original_JSCSND System.Byte, @Original_JSCFWD System.Byte, @Original_JSDEFCN System.String, @Original_JRDAYS System.UInt16, @Original_JRDEFCN System.String, @Original_JRDEFTO System.String, @Original_JCDEFTO System.String, @Original_JCDEFFR System.String, @Original_JDUAL System.Boolean, @Original_JCOMETH System.Boolean, @Original_JCNTLST System.String, @Original_JDSTLST System.String, @Original_JOPSTMP System.String, @Original_JDTSTMP System.DateTime, @Original_JTMSTMP System.DateTime) AS DELETE FROM PJM_MASTER_JOB WHERE JID=@Original_JID and JOPSTMP=@Original_JOPSTMP and JDTSTMP=@Original_JDTSTMP and JTMSTMP=@Original_JTMSTMP and _PUSHDOWN_=2")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJM_MASTER_JOB"}, new string[] {"PJM_MASTER_JOB"})]
		[StoredProcedureTableName("PJM_MASTER_JOB")]
		public static void spAllJobs_DELETE(double __paramOriginal_JID, string __paramOriginal_JNUM, string __paramOriginal_JDESC, string __paramOriginal_JNAME, short __paramOriginal_JSTATUS, string __paramOriginal_JSECID, string __paramOriginal_JTYPE, uint __paramOriginal_JSIZE, string __paramOriginal_JMARKET, string __paramOriginal_JUDESC, object __paramOriginal_JESTSDT, object __paramOriginal_JESTCDT, uint __paramOriginal_JESTDUR, object __paramOriginal_JREVSDT, object __paramOriginal_JREVCDT, uint __paramOriginal_JREVDUR, object __paramOriginal_JACTSDT, object __paramOriginal_JACTCDT, uint __paramOriginal_JACTDUR, string __paramOriginal_JADDR1, string __paramOriginal_JADDR2, string __paramOriginal_JCITY, string __paramOriginal_JSTATE, string __paramOriginal_JZIP, string __paramOriginal_JSPHN, string __paramOriginal_JFPHN, string __paramOriginal_JPHN, string __paramOriginal_JSCOPE, byte __paramOriginal_JSCSND, byte __paramOriginal_JSCFWD, string __paramOriginal_JSDEFCN, ushort __paramOriginal_JRDAYS, string __paramOriginal_JRDEFCN, string __paramOriginal_JRDEFTO, string __paramOriginal_JCDEFTO, string __paramOriginal_JCDEFFR, bool __paramOriginal_JDUAL, bool __paramOriginal_JCOMETH, string __paramOriginal_JCNTLST, string __paramOriginal_JDSTLST, string __paramOriginal_JOPSTMP, object __paramOriginal_JDTSTMP, object __paramOriginal_JTMSTMP, IDataBridge dbconnection, out int recordsaffected)
		{
			// Guard clause: a null bridge throws StoredProcedureException before any table is
			// built. The caller then gets an exception rather than a recordsaffected value.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// The keys are the C# parameter names, prefixed with __paramOriginal_. The filter text
			// passed to the bridge refers to values by these exact strings, so renaming a key here
			// without editing the filter breaks the match. Hashtable.Add throws ArgumentException
			// on a repeated key, so each name may appear only once. Null string or date arguments
			// are stored as null values, which Hashtable accepts.
			Hashtable tspWhereParameterTable = new Hashtable();
			tspWhereParameterTable.Add("__paramOriginal_JID", __paramOriginal_JID);
			tspWhereParameterTable.Add("__paramOriginal_JNUM", __paramOriginal_JNUM);
			tspWhereParameterTable.Add("__paramOriginal_JDESC", __paramOriginal_JDESC);
			tspWhereParameterTable.Add("__paramOriginal_JNAME", __paramOriginal_JNAME);
			tspWhereParameterTable.Add("__paramOriginal_JSTATUS", __paramOriginal_JSTATUS);
			tspWhereParameterTable.Add("__paramOriginal_JSECID", __paramOriginal_JSECID);
			tspWhereParameterTable.Add("__paramOriginal_JTYPE", __paramOriginal_JTYPE);
			tspWhereParameterTable.Add("__paramOriginal_JSIZE", __paramOriginal_JSIZE);
			tspWhereParameterTable.Add("__paramOriginal_JMARKET", __paramOriginal_JMARKET);
			tspWhereParameterTable.Add("__paramOriginal_JUDESC", __paramOriginal_JUDESC);
			// The date arguments are typed object so callers can pass null or DBNull. Unlike the
			// insert path, the delete path stores them as given, with no DateTime conversion.
			tspWhereParameterTable.Add("__paramOriginal_JESTSDT", __paramOriginal_JESTSDT);
			tspWhereParameterTable.Add("__paramOriginal_JESTCDT", __paramOriginal_JESTCDT);
			tspWhereParameterTable.Add("__paramOriginal_JESTDUR", __paramOriginal_JESTDUR);
			tspWhereParameterTable.Add("__paramOriginal_JREVSDT", __paramOriginal_JREVSDT);
			tspWhereParameterTable.Add("__paramOriginal_JREVCDT", __paramOriginal_JREVCDT);
			tspWhereParameterTable.Add("__paramOriginal_JREVDUR", __paramOriginal_JREVDUR);
			tspWhereParameterTable.Add("__paramOriginal_JACTSDT", __paramOriginal_JACTSDT);
			tspWhereParameterTable.Add("__paramOriginal_JACTCDT", __paramOriginal_JACTCDT);
			tspWhereParameterTable.Add("__paramOriginal_JACTDUR", __paramOriginal_JACTDUR);
			tspWhereParameterTable.Add("__paramOriginal_JADDR1", __paramOriginal_JADDR1);
			tspWhereParameterTable.Add("__paramOriginal_JADDR2", __paramOriginal_JADDR2);
			tspWhereParameterTable.Add("__paramOriginal_JCITY", __paramOriginal_JCITY);
			tspWhereParameterTable.Add("__paramOriginal_JSTATE", __paramOriginal_JSTATE);
			tspWhereParameterTable.Add("__paramOriginal_JZIP", __paramOriginal_JZIP);
			tspWhereParameterTable.Add("__paramOriginal_JSPHN", __paramOriginal_JSPHN);
			tspWhereParameterTable.Add("__paramOriginal_JFPHN", __paramOriginal_JFPHN);
			tspWhereParameterTable.Add("__paramOriginal_JPHN", __paramOriginal_JPHN);
			tspWhereParameterTable.Add("__paramOriginal_JSCOPE", __paramOriginal_JSCOPE);
			tspWhereParameterTable.Add("__paramOriginal_JSCSND", __paramOriginal_JSCSND);
			tspWhereParameterTable.Add("__paramOriginal_JSCFWD", __paramOriginal_JSCFWD);
			tspWhereParameterTable.Add("__paramOriginal_JSDEFCN", __paramOriginal_JSDEFCN);
			tspWhereParameterTable.Add("__paramOriginal_JRDAYS", __paramOriginal_JRDAYS);
			tspWhereParameterTable.Add("__paramOriginal_JRDEFCN", __paramOriginal_JRDEFCN);
			tspWhereParameterTable.Add("__paramOriginal_JRDEFTO", __paramOriginal_JRDEFTO);
			tspWhereParameterTable.Add("__paramOriginal_JCDEFTO", __paramOriginal_JCDEFTO);
			tspWhereParameterTable.Add("__paramOriginal_JCDEFFR", __paramOriginal_JCDEFFR);
			tspWhereParameterTable.Add("__paramOriginal_JDUAL", __paramOriginal_JDUAL);
			tspWhereParameterTable.Add("__paramOriginal_JCOMETH", __paramOriginal_JCOMETH);
			tspWhereParameterTable.Add("__paramOriginal_JCNTLST", __paramOriginal_JCNTLST);
			tspWhereParameterTable.Add("__paramOriginal_JDSTLST", __paramOriginal_JDSTLST);
			// JOPSTMP, JDTSTMP and JTMSTMP are three of the four values the filter actually
			// compares, together with JID. If a stored row with the same JID holds different stamp
			// values from the ones passed in, the filter does not match that row.
			tspWhereParameterTable.Add("__paramOriginal_JOPSTMP", __paramOriginal_JOPSTMP);
			tspWhereParameterTable.Add("__paramOriginal_JDTSTMP", __paramOriginal_JDTSTMP);
			tspWhereParameterTable.Add("__paramOriginal_JTMSTMP", __paramOriginal_JTMSTMP);
			// Gives the out parameter a starting value of zero. The bridge call below receives it
			// as an out argument and sets the value that is finally returned.
			recordsaffected = 0;
			// The filter compares columns against Hashtable keys rather than @-named parameters.
			// It combines JID, the three stamp columns and _PUSHDOWN_ = 2 with AND, so a row must
			// satisfy all five conditions. The set table is null because a delete writes no column
			// values. The remaining 39 keys travel with the call but are not named in the filter.
			dbconnection.ExecuteNonQuery("PJM_MASTER_JOB", " JID = __paramOriginal_JID   AND   JOPSTMP = __paramOriginal_JOPSTMP   AND   JDTSTMP = __paramOriginal_JDTSTMP   AND   JTMSTMP = __paramOriginal_JTMSTMP   AND   _PUSHDOWN_ = 2 ", tspWhereParameterTable, null, QueryType.NonQuery, out recordsaffected);
		}

		/// <summary>
		/// The insert signature takes 46 values. These are the 43 columns the delete receives plus
		/// JRWID, __NOTES__ and __LINKS__, which the procedure text also writes. The call string,
		/// procedure text and C# parameters follow one order, column for column.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllJobs_INSERT [!Double:JID:Default:@JID], [!String:JNUM:Default:@JNUM], [!String:JDESC:Default:@JDESC], [!String:JNAME:Default:@JNAME], [!Int16:JSTATUS:Default:@JSTATUS], [!String:JSECID:Default:@JSECID], [!String:JTYPE:Default:@JTYPE], [!UInt32:JSIZE:Default:@JSIZE], [!String:JMARKET:Default:@JMARKET], [!String:JUDESC:Default:@JUDESC], [!DateTime:JESTSDT:Default:@JESTSDT], [!DateTime:JESTCDT:Default:@JESTCDT], [!UInt32:JESTDUR:Default:@JESTDUR], [!DateTime:JREVSDT:Default:@JREVSDT], [!DateTime:JREVCDT:Default:@JREVCDT], [!UInt32:JREVDUR:Default:@JREVDUR], [!DateTime:JACTSDT:Default:@JACTSDT], [!DateTime:JACTCDT:Default:@JACTCDT], [!UInt32:JACTDUR:Default:@JACTDUR], [!String:JADDR1:Default:@JADDR1], [!String:JADDR2:Default:@JADDR2], [!String:JCITY:Default:@JCITY], [!String:JSTATE:Default:@JSTATE], [!String:JZIP:Default:@JZIP], [!String:JSPHN:Default:@JSPHN], [!String:JFPHN:Default:@JFPHN], [!String:JPHN:Default:@JPHN], [!String:JSCOPE:Default:@JSCOPE], [!Byte:JSCSND:Default:@JSCSND], [!Byte:JSCFWD:Default:@JSCFWD], [!String:JSDEFCN:Default:@JSDEFCN], [!UInt16:JRDAYS:Default:@JRDAYS], [!String:JRDEFCN:Default:@JRDEFCN], [!String:JRDEFTO:Default:@JRDEFTO], [!String:JCDEFTO:Default:@JCDEFTO], [!String:JCDEFFR:Default:@JCDEFFR], [!Boolean:JDUAL:Default:@JDUAL], [!Boolean:JCOMETH:Default:@JCOMETH], [!String:JCNTLST:Default:@JCNTLST], [!String:JDSTLST:Default:@JDSTLST], [!String:JOPSTMP:Default:@JOPSTMP], [!DateTime:JDTSTMP:Default:@JDTSTMP], [!DateTime:JTMSTMP:Default:@JTMSTMP], [!String:JRWID:Default:@JRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllJobs_INSERT (@JID System.Double, @JNUM System.String, @JDESC System.String, @JNAME System.String, @JSTATUS System.Int16, @JSECID System.String, @JTYPE System.String, @JSIZE System.UInt32, @JMARKET System.String, @JUDESC System.String, @JESTSDT System.DateTime, @JESTCDT System.DateTime, @JESTDUR System.UInt32, @JREVSDT System.DateTime, @JREVCDT System.DateTime, @JREVDUR System.UInt32, @JACTSDT System.DateTime, @JACTCDT System.DateTime, @JACTDUR System.UInt32, @JADDR1 System.String, @JADDR2 System.String, @JCITY System.String, @JSTATE System.String, @JZIP System.String, @JSPHN System.String, @JFPHN System.String, @JPHN System.String, @JSCOPE System.String, @JSCSND System.Byte, @JSCFWD System.Byte, @JSDEFCN System.String, @JRDAYS System.UInt16, @JRDEFCN System.String, @JRDEFTO System.String, @JCDEFTO System.String, @JCDEFFR System.String, @JDUAL System.Boolean, @JCOMETH System.Boolean, @JCNTLST System.String, @JDSTLST System.String, @JOPSTMP System.String, @JDTSTMP System.DateTime, @JTMSTMP System.DateTime, @JRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJM_MASTER_JOB (JID, JNUM, JDESC, JNAME, JSTATUS, JSECID, JTYPE, JSIZE, JMARKET, JUDESC, JESTSDT, JESTCDT, JESTDUR, JREVSDT, JREVCDT, JREVDUR, JACTSDT, JACTCDT, JACTDUR, JADDR1, JADDR2, JCITY, JSTATE, JZIP, JSPHN, JFPHN, JPHN, JSCOPE, JSCSND, JSCFWD, JSDEFCN, JRDAYS, JRDEFCN, JRDEFTO, JCDEFTO, JCDEFFR, JDUAL, JCOMETH, JCNTLST, JDSTLST, JOPSTMP, JDTSTMP, JTMSTMP, JRWID, __NOTES__, __LINKS__) VALUES(@JID, @JNUM, @JDESC, @JNAME, @JSTATUS, @JSECID, @JTYPE, @JSIZE, @JMARKET, @JUDESC, @JESTSDT, @JESTCDT, @JESTDUR, @JREVSDT, @JREVCDT, @JREVDUR, @JACTSDT, @JACTCDT, @JACTDUR, @JADDR1, @JADDR2, @JCITY, @JSTATE, @JZIP, @JSPHN, @JFPHN, @JPHN, @JSCOPE, @JSCSND, @JSCFWD, @JSDEFCN, @JRDAYS, @JRDEFCN, @JRDEFTO, @JCDEFTO, @JCDEFFR, @JDUAL, @JCOMETH, @JCNTLST, @JDSTLST, @JOPSTMP, @JDTSTMP, @JTMSTMP, @JRWID, @__NOTES__, @__LINKS__)")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"PJM_MASTER_JOB"}, new string[] {"PJM_MASTER_JOB"})]
		[StoredProcedureTableName("PJM_MASTER_JOB")]
		public static DataTable spAllJobs_INSERT(double __paramJID, string __paramJNUM, string __paramJDESC, string __paramJNAME, short __paramJSTATUS, string __paramJSECID, string __paramJTYPE, uint __paramJSIZE, string __paramJMARKET, string __paramJUDESC, object __paramJESTSDT, object __paramJESTCDT, uint __paramJESTDUR, object __paramJREVSDT, object __paramJREVCDT, uint __paramJREVDUR, object __paramJACTSDT, object __paramJACTCDT, uint __paramJACTDUR, string __paramJADDR1, string __paramJADDR2, string __paramJCITY, string __paramJSTATE, string __paramJZIP, string __paramJSPHN, string __paramJFPHN, string __paramJPHN, string __paramJSCOPE, byte __paramJSCSND, byte __paramJSCFWD, string __paramJSDEFCN, ushort __paramJRDAYS, string __paramJRDEFCN, string __paramJRDEFTO, string __paramJCDEFTO, string __paramJCDEFFR, bool __paramJDUAL, bool __paramJCOMETH, string __paramJCNTLST, string __paramJDSTLST, string __paramJOPSTMP, object __paramJDTSTMP, object __paramJTMSTMP, string __paramJRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected)
		{
			// Same null-bridge guard as the delete. Nothing is sent to the bridge when it fails.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// Defaults the count to zero; the out argument of ExecuteNonQuery below supplies the
			// final value.
			recordsaffected = 0;
			// The set table maps bare column names to the values for the new row. This is the map
			// the bridge receives as its column assignments for the Insert query type.
			Hashtable tspSetParameterTable = new Hashtable();
			tspSetParameterTable.Add("JID", (double) __paramJID);
			tspSetParameterTable.Add("JNUM", __paramJNUM);
			tspSetParameterTable.Add("JDESC", __paramJDESC);
			tspSetParameterTable.Add("JNAME", __paramJNAME);
			tspSetParameterTable.Add("JSTATUS", __paramJSTATUS);
			tspSetParameterTable.Add("JSECID", __paramJSECID);
			tspSetParameterTable.Add("JTYPE", __paramJTYPE);
			tspSetParameterTable.Add("JSIZE", __paramJSIZE);
			tspSetParameterTable.Add("JMARKET", __paramJMARKET);
			tspSetParameterTable.Add("JUDESC", __paramJUDESC);
			// The date columns get a conversion step that other columns do not. A value that is
			// neither null nor DBNull goes through Convert.ToDateTime. For example, a DateTime
			// passes through unchanged and a string parsable as a date becomes a DateTime, while a
			// value that cannot be converted throws before the bridge is called. Null and DBNull
			// skip the conversion and are stored as received.
			tspSetParameterTable.Add("JESTSDT", (__paramJESTSDT != null && !(__paramJESTSDT is System.DBNull)) ? System.Convert.ToDateTime(__paramJESTSDT) : __paramJESTSDT);
			tspSetParameterTable.Add("JESTCDT", (__paramJESTCDT != null && !(__paramJESTCDT is System.DBNull)) ? System.Convert.ToDateTime(__paramJESTCDT) : __paramJESTCDT);
			// The duration columns are uint and go in unchanged, so negative durations cannot be
			// expressed by a caller.
			tspSetParameterTable.Add("JESTDUR", __paramJESTDUR);
			tspSetParameterTable.Add("JREVSDT", (__paramJREVSDT != null && !(__paramJREVSDT is System.DBNull)) ? System.Convert.ToDateTime(__paramJREVSDT) : __paramJREVSDT);
			tspSetParameterTable.Add("JREVCDT", (__paramJREVCDT != null && !(__paramJREVCDT is System.DBNull)) ? System.Convert.ToDateTime(__paramJREVCDT) : __paramJREVCDT);
			tspSetParameterTable.Add("JREVDUR", __paramJREVDUR);
			tspSetParameterTable.Add("JACTSDT", (__paramJACTSDT != null && !(__paramJACTSDT is System.DBNull)) ? System.Convert.ToDateTime(__paramJACTSDT) : __paramJACTSDT);
			tspSetParameterTable.Add("JACTCDT", (__paramJACTCDT != null && !(__paramJACTCDT is System.DBNull)) ? System.Convert.ToDateTime(__paramJACTCDT) : __paramJACTCDT);
			tspSetParameterTable.Add("JACTDUR", __paramJACTDUR);
			tspSetParameterTable.Add("JADDR1", __paramJADDR1);
			tspSetParameterTable.Add("JADDR2", __paramJADDR2);
			tspSetParameterTable.Add("JCITY", __paramJCITY);
			tspSetParameterTable.Add("JSTATE", __paramJSTATE);
			tspSetParameterTable.Add("JZIP", __paramJZIP);
			tspSetParameterTable.Add("JSPHN", __paramJSPHN);
			tspSetParameterTable.Add("JFPHN", __paramJFPHN);
			tspSetParameterTable.Add("JPHN", __paramJPHN);
			tspSetParameterTable.Add("JSCOPE", __paramJSCOPE);
			// The byte, ushort and bool columns are boxed with their own types. The bridge
			// therefore sees Byte, UInt16 and Boolean values matching the types in the call
			// string.
			tspSetParameterTable.Add("JSCSND", __paramJSCSND);
			tspSetParameterTable.Add("JSCFWD", __paramJSCFWD);
			tspSetParameterTable.Add("JSDEFCN", __paramJSDEFCN);
			tspSetParameterTable.Add("JRDAYS", __paramJRDAYS);
			tspSetParameterTable.Add("JRDEFCN", __paramJRDEFCN);
			tspSetParameterTable.Add("JRDEFTO", __paramJRDEFTO);
			tspSetParameterTable.Add("JCDEFTO", __paramJCDEFTO);
			tspSetParameterTable.Add("JCDEFFR", __paramJCDEFFR);
			tspSetParameterTable.Add("JDUAL", __paramJDUAL);
			tspSetParameterTable.Add("JCOMETH", __paramJCOMETH);
			tspSetParameterTable.Add("JCNTLST", __paramJCNTLST);
			tspSetParameterTable.Add("JDSTLST", __paramJDSTLST);
			tspSetParameterTable.Add("JOPSTMP", __paramJOPSTMP);
			// The two remaining stamp columns use the same null/DBNull-aware conversion as the
			// other dates. These are two of the stamp values the delete later requires to match
			// exactly.
			tspSetParameterTable.Add("JDTSTMP", (__paramJDTSTMP != null && !(__paramJDTSTMP is System.DBNull)) ? System.Convert.ToDateTime(__paramJDTSTMP) : __paramJDTSTMP);
			tspSetParameterTable.Add("JTMSTMP", (__paramJTMSTMP != null && !(__paramJTMSTMP is System.DBNull)) ? System.Convert.ToDateTime(__paramJTMSTMP) : __paramJTMSTMP);
			// JRWID, __NOTES__ and __LINKS__ appear only in the insert path. No other method in
			// this class reads or filters on them.
			tspSetParameterTable.Add("JRWID", __paramJRWID);
			tspSetParameterTable.Add("__NOTES__", __param__NOTES__);
			tspSetParameterTable.Add("__LINKS__", __param__LINKS__);
			
			// A second table holds every raw argument under its __param-prefixed name, with no
			// date conversion. The bridge thus receives both the converted column values and the
			// original inputs. Because the insert passes an empty filter, no expression in this
			// method refers to these keys.
			Hashtable tspInputParameterTable = new Hashtable();
			tspInputParameterTable.Add("__paramJID", __paramJID);
			tspInputParameterTable.Add("__paramJNUM", __paramJNUM);
			tspInputParameterTable.Add("__paramJDESC", __paramJDESC);
			tspInputParameterTable.Add("__paramJNAME", __paramJNAME);
			tspInputParameterTable.Add("__paramJSTATUS", __paramJSTATUS);
			tspInputParameterTable.Add("__paramJSECID", __paramJSECID);
			tspInputParameterTable.Add("__paramJTYPE", __paramJTYPE);
			tspInputParameterTable.Add("__paramJSIZE", __paramJSIZE);
			tspInputParameterTable.Add("__paramJMARKET", __paramJMARKET);
			tspInputParameterTable.Add("__paramJUDESC", __paramJUDESC);
			tspInputParameterTable.Add("__paramJESTSDT", __paramJESTSDT);
			tspInputParameterTable.Add("__paramJESTCDT", __paramJESTCDT);
			tspInputParameterTable.Add("__paramJESTDUR", __paramJESTDUR);
			tspInputParameterTable.Add("__paramJREVSDT", __paramJREVSDT);
			tspInputParameterTable.Add("__paramJREVCDT", __paramJREVCDT);
			tspInputParameterTable.Add("__paramJREVDUR", __paramJREVDUR);
			tspInputParameterTable.Add("__paramJACTSDT", __paramJACTSDT);
			tspInputParameterTable.Add("__paramJACTCDT", __paramJACTCDT);
			tspInputParameterTable.Add("__paramJACTDUR", __paramJACTDUR);
			tspInputParameterTable.Add("__paramJADDR1", __paramJADDR1);
			tspInputParameterTable.Add("__paramJADDR2", __paramJADDR2);
			tspInputParameterTable.Add("__paramJCITY", __paramJCITY);
			tspInputParameterTable.Add("__paramJSTATE", __paramJSTATE);
			tspInputParameterTable.Add("__paramJZIP", __paramJZIP);
			tspInputParameterTable.Add("__paramJSPHN", __paramJSPHN);
			tspInputParameterTable.Add("__paramJFPHN", __paramJFPHN);
			tspInputParameterTable.Add("__paramJPHN", __paramJPHN);
			tspInputParameterTable.Add("__paramJSCOPE", __paramJSCOPE);
			tspInputParameterTable.Add("__paramJSCSND", __paramJSCSND);
			tspInputParameterTable.Add("__paramJSCFWD", __paramJSCFWD);
			tspInputParameterTable.Add("__paramJSDEFCN", __paramJSDEFCN);
			tspInputParameterTable.Add("__paramJRDAYS", __paramJRDAYS);
			tspInputParameterTable.Add("__paramJRDEFCN", __paramJRDEFCN);
			tspInputParameterTable.Add("__paramJRDEFTO", __paramJRDEFTO);
			tspInputParameterTable.Add("__paramJCDEFTO", __paramJCDEFTO);
			tspInputParameterTable.Add("__paramJCDEFFR", __paramJCDEFFR);
			tspInputParameterTable.Add("__paramJDUAL", __paramJDUAL);
			tspInputParameterTable.Add("__paramJCOMETH", __paramJCOMETH);
			tspInputParameterTable.Add("__paramJCNTLST", __paramJCNTLST);
			tspInputParameterTable.Add("__paramJDSTLST", __paramJDSTLST);
			tspInputParameterTable.Add("__paramJOPSTMP", __paramJOPSTMP);
			tspInputParameterTable.Add("__paramJDTSTMP", __paramJDTSTMP);
			tspInputParameterTable.Add("__paramJTMSTMP", __paramJTMSTMP);
			tspInputParameterTable.Add("__paramJRWID", __paramJRWID);
			tspInputParameterTable.Add("__param__NOTES__", __param__NOTES__);
			tspInputParameterTable.Add("__param__LINKS__", __param__LINKS__);
			
			// Runs the bridge's Insert query type with an empty filter, the raw-input table and
			// the column-value table. A fresh DataTable is handed over for the bridge to fill, and
			// recordsaffected comes back through the out argument.
			DataTable returnDataTable = new DataTable();dbconnection.ExecuteNonQuery("PJM_MASTER_JOB", "", tspInputParameterTable, tspSetParameterTable, QueryType.Insert, returnDataTable, out recordsaffected);
			// The result is judged by column count, not row count. A table the bridge left without
			// columns is treated as no result.
			if (returnDataTable.Columns.Count > 0)
			{
				return returnDataTable;
			}
			
			// A null return is possible after a call that reached the bridge without throwing, so
			// callers must check for null rather than assume a table.
			return null;
		}
		/// <summary>
		/// This is the only contact read that filters. It matches JCLJID against the job identifier
		/// and adds the same _PUSHDOWN_=2 condition the delete uses. The identifier is a double,
		/// like JID in the job methods.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spContactsForJob [!Double:jobID:Default:@jobID]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spContactsForJob (@jobID System.Double) AS SELECT * FROM PJM_MASTER_JOB_CONTACT_LIST WHERE JCLJID=@jobID and _PUSHDOWN_=2")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"PJM_MASTER_JOB_CONTACT_LIST"}, new string[] {"PJM_MASTER_JOB_CONTACT_LIST"})]
		[StoredProcedureTableName("PJM_MASTER_JOB_CONTACT_LIST")]
		public static DataSet spContactsForJob(double __paramjobID, IDataBridge dbconnection, out int recordsaffected)
		{
			// Null-bridge guard, identical to the other three methods.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// A new DataSet per call holds the single result table, so callers index it as
			// Tables[0].
			DataSet returnDataSet = new DataSet();
			// The select list is passed empty. The procedure text and the StoredProcedureColumns
			// attribute both name * instead of individual columns.
			StringCollection tspSelectParameterList = new StringCollection();
			Hashtable tspWhereParameterTable = new Hashtable();
			// The key __paramjobID is the name the filter text below refers to, so the two strings
			// must stay identical.
			tspWhereParameterTable.Add("__paramjobID", __paramjobID);
			// The having and foreign-key tables are created empty and passed only because
			// ExecuteScan takes them as arguments. No grouping or links are requested.
			Hashtable tspHavingParameterTable = new Hashtable();
			Hashtable tspForeignKeyLinks = new Hashtable();
			recordsaffected = 0;
			// Starts as null so that the check after the scan has a defined value to test.
			DataTable returnDataTable = null;
			// Scans with LockAction.Read and an empty final string argument. The filter ties
			// JCLJID to the passed identifier and requires _PUSHDOWN_ = 2.
			returnDataTable = dbconnection.ExecuteScan("PJM_MASTER_JOB_CONTACT_LIST", " JCLJID = __paramjobID   AND   _PUSHDOWN_ = 2 ", tspWhereParameterTable, tspHavingParameterTable, tspSelectParameterList, tspForeignKeyLinks, LockAction.Read, "");
			
			// The scan result is placed in the DataSet before the count is taken, so it becomes
			// Tables[0].
			returnDataSet.Tables.Add(returnDataTable);
			
			// The count is read only when the scan produced a table; otherwise recordsaffected
			// keeps its starting value of zero.
			if (returnDataTable != null)
			{
				// Setting Sort to the empty string clears any sort on the default view, so the
				// view lists rows in the order the bridge returned them.
				returnDataSet.Tables[0].DefaultView.Sort = "";
				// For a read, recordsaffected reports rows returned rather than rows changed. For
				// example, a scan that returns four contact rows sets it to 4.
				recordsaffected = returnDataSet.Tables[0].Rows.Count;
			}
			
			
			return returnDataSet;
		}
		/// <summary>
		/// The attribute order differs from the other methods, but attribute order on a method has
		/// no effect in C#. The procedure text has no parameters and no WHERE clause.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllContacts () AS SELECT * FROM PJM_MASTER_JOB_CONTACT_LIST")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"}, new string[] {"PJM_MASTER_JOB_CONTACT_LIST"}, new string[] {"PJM_MASTER_JOB_CONTACT_LIST"})]
		[StoredProcedureTableName("PJM_MASTER_JOB_CONTACT_LIST")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllContacts ")]
		public static DataSet spAllContacts(IDataBridge dbconnection, out int recordsaffected)
		{
			// Null-bridge guard, the same as in the other methods.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// Builds the same DataSet and empty helper collections as spContactsForJob. The
			// difference is that no where-parameter is added.
			DataSet returnDataSet = new DataSet();
			StringCollection tspSelectParameterList = new StringCollection();
			Hashtable tspWhereParameterTable = new Hashtable();
			Hashtable tspHavingParameterTable = new Hashtable();
			Hashtable tspForeignKeyLinks = new Hashtable();
			// Starting count of zero, which is returned unchanged if the scan yields no table.
			recordsaffected = 0;
			DataTable returnDataTable = null;
			// The filter is an empty string, so unlike spContactsForJob there is neither a job
			// match nor the _PUSHDOWN_ = 2 condition. The bridge receives the same LockAction.Read
			// and empty final argument.
			returnDataTable = dbconnection.ExecuteScan("PJM_MASTER_JOB_CONTACT_LIST", "", tspWhereParameterTable, tspHavingParameterTable, tspSelectParameterList, tspForeignKeyLinks, LockAction.Read, "");
			
			// The result again lands in Tables[0] of a one-table DataSet, matching the shape
			// returned by spContactsForJob.
			returnDataSet.Tables.Add(returnDataTable);
			
			if (returnDataTable != null)
			{
				// Clears the view's sort so the default view keeps the bridge's row order.
				returnDataSet.Tables[0].DefaultView.Sort = "";
				// Reports the number of contact rows read. The number can be zero when the table
				// is present but empty.
				recordsaffected = returnDataSet.Tables[0].Rows.Count;
			}
			
			
			return returnDataSet;
		}
	}
}
