using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsData
{
	/// <summary>
	/// StoredProcedures stored procedure class.
	/// </summary>
	public partial class StoredProcedures
	{
		/// <summary>
		/// Provides an interface to query data using the spOneJob Parameterized Dataset
		/// </summary>
		/// <param name="__paramjobID">
		///	The value passed in will be used with the CommandFilter to pull back the appropriate data.
		/// </param>
		/// <param name="dbconnection">
		///	IDataBridge connection returned by DataSource.
		/// </param>
		/// <param name="recordsaffected">
		///	Contains the number of records affected after SP run is completed.
		/// </param>
		/// <returns>
		///	DataSet that contains the resulting tables from the select based parameters passed in via dbconnection
		/// </returns>
		///  <CleansedQuery>
		/// CREATE PROCEDURE spOneJob (@jobID System.Double) AS SELECT * FROM PJM_MASTER_JOB WHERE JID=@jobID and _PUSHDOWN_=2
		/// </CleansedQuery>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spOneJob (@jobID System.Double) AS SELECT * FROM PJM_MASTER_JOB WHERE JID=@jobID and _PUSHDOWN_=2")]
		[StoredProcedureColumns(new string[] {"*"})]
		[StoredProcedureTableName("PJM_MASTER_JOB")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spOneJob [!Double:jobID:Default:@jobID]")]
		[StoredProcedureAliasInformation(new string[] {"*"}, new string[] {"*"},new string[] {"PJM_MASTER_JOB"}, new string[] {"PJM_MASTER_JOB"})]
		public static DataSet spOneJob(double __paramjobID, IDataBridge dbconnection, out int recordsaffected)
		{
			// A null connection fails here, before any parameter table is built or any query is
			// sent.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			DataSet returnDataset = new DataSet();
			StringCollection columnNames = new StringCollection();
			Hashtable filterParameters = new Hashtable();
			 // The key must match the name used in the filter text of the scan exactly, because
			 // the bridge resolves "__paramjobID" in that text through this table.
			 filterParameters.Add("__paramjobID", __paramjobID);
			Hashtable orderParameters = new Hashtable();
			Hashtable outputParameters = new Hashtable();
			// The out value is set before the scan so it reads 0 whenever no result table comes
			// back.
			recordsaffected = 0;
			DataTable Results1 = null;
			// Only rows with _PUSHDOWN_ equal to 2 are returned, as in the CleansedQuery text. An
			// id with no such row gives an empty table and a count of 0, not an exception from
			// this method. The empty column list and order table mean all columns are returned, in
			// no requested order.
			Results1 = dbconnection.ExecuteScan("PJM_MASTER_JOB"," JID = __paramjobID   AND   _PUSHDOWN_ = 2 ",filterParameters, orderParameters,columnNames, outputParameters,LockAction.None,"");
			returnDataset.Tables.Add(Results1);
			// Sorting and counting happen only when the bridge returned a table, so a null result
			// leaves recordsaffected at 0.
			if (Results1 != null)
			{
				// An empty sort string keeps the default view in the order the rows were returned.
				returnDataset.Tables[0].DefaultView.Sort = "";
				// The count is the number of matching rows, which for a unique JID is either 0 or
				// 1.
				recordsaffected = returnDataset.Tables[0].Rows.Count;
			}
			return returnDataset;
		}
		/// <summary>
		/// Provides an interface to query data using the spAllJobs_UPDATE Non Query
		/// </summary>
		/// <param name="__paramJID">
		///Linked to input parameter @JID for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JID">
		///Linked to input parameter @Original_JID for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJNUM">
		///Linked to input parameter @JNUM for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JNUM">
		///Linked to input parameter @Original_JNUM for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJDESC">
		///Linked to input parameter @JDESC for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JDESC">
		///Linked to input parameter @Original_JDESC for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJNAME">
		///Linked to input parameter @JNAME for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JNAME">
		///Linked to input parameter @Original_JNAME for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJSTATUS">
		///Linked to input parameter @JSTATUS for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JSTATUS">
		///Linked to input parameter @Original_JSTATUS for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJSECID">
		///Linked to input parameter @JSECID for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JSECID">
		///Linked to input parameter @Original_JSECID for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJTYPE">
		///Linked to input parameter @JTYPE for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JTYPE">
		///Linked to input parameter @Original_JTYPE for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJSIZE">
		///Linked to input parameter @JSIZE for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JSIZE">
		///Linked to input parameter @Original_JSIZE for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJMARKET">
		///Linked to input parameter @JMARKET for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JMARKET">
		///Linked to input parameter @Original_JMARKET for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJUDESC">
		///Linked to input parameter @JUDESC for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JUDESC">
		///Linked to input parameter @Original_JUDESC for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJESTSDT">
		///Linked to input parameter @JESTSDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JESTSDT">
		///Linked to input parameter @Original_JESTSDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJESTCDT">
		///Linked to input parameter @JESTCDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JESTCDT">
		///Linked to input parameter @Original_JESTCDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJESTDUR">
		///Linked to input parameter @JESTDUR for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JESTDUR">
		///Linked to input parameter @Original_JESTDUR for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJREVSDT">
		///Linked to input parameter @JREVSDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JREVSDT">
		///Linked to input parameter @Original_JREVSDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJREVCDT">
		///Linked to input parameter @JREVCDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JREVCDT">
		///Linked to input parameter @Original_JREVCDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJREVDUR">
		///Linked to input parameter @JREVDUR for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JREVDUR">
		///Linked to input parameter @Original_JREVDUR for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJACTSDT">
		///Linked to input parameter @JACTSDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JACTSDT">
		///Linked to input parameter @Original_JACTSDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJACTCDT">
		///Linked to input parameter @JACTCDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JACTCDT">
		///Linked to input parameter @Original_JACTCDT for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJACTDUR">
		///Linked to input parameter @JACTDUR for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JACTDUR">
		///Linked to input parameter @Original_JACTDUR for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJADDR1">
		///Linked to input parameter @JADDR1 for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JADDR1">
		///Linked to input parameter @Original_JADDR1 for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJADDR2">
		///Linked to input parameter @JADDR2 for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JADDR2">
		///Linked to input parameter @Original_JADDR2 for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJCITY">
		///Linked to input parameter @JCITY for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JCITY">
		///Linked to input parameter @Original_JCITY for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJSTATE">
		///Linked to input parameter @JSTATE for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JSTATE">
		///Linked to input parameter @Original_JSTATE for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJZIP">
		///Linked to input parameter @JZIP for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JZIP">
		///Linked to input parameter @Original_JZIP for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJSPHN">
		///Linked to input parameter @JSPHN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JSPHN">
		///Linked to input parameter @Original_JSPHN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJFPHN">
		///Linked to input parameter @JFPHN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JFPHN">
		///Linked to input parameter @Original_JFPHN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJPHN">
		///Linked to input parameter @JPHN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JPHN">
		///Linked to input parameter @Original_JPHN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJSCOPE">
		///Linked to input parameter @JSCOPE for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JSCOPE">
		///Linked to input parameter @Original_JSCOPE for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJSCSND">
		///Linked to input parameter @JSCSND for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JSCSND">
		///Linked to input parameter @Original_JSCSND for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJSCFWD">
		///Linked to input parameter @JSCFWD for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JSCFWD">
		///Linked to input parameter @Original_JSCFWD for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJSDEFCN">
		///Linked to input parameter @JSDEFCN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JSDEFCN">
		///Linked to input parameter @Original_JSDEFCN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJRDAYS">
		///Linked to input parameter @JRDAYS for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JRDAYS">
		///Linked to input parameter @Original_JRDAYS for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJRDEFCN">
		///Linked to input parameter @JRDEFCN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JRDEFCN">
		///Linked to input parameter @Original_JRDEFCN for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJRDEFTO">
		///Linked to input parameter @JRDEFTO for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JRDEFTO">
		///Linked to input parameter @Original_JRDEFTO for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJCDEFTO">
		///Linked to input parameter @JCDEFTO for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JCDEFTO">
		///Linked to input parameter @Original_JCDEFTO for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJCDEFFR">
		///Linked to input parameter @JCDEFFR for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JCDEFFR">
		///Linked to input parameter @Original_JCDEFFR for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJDUAL">
		///Linked to input parameter @JDUAL for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JDUAL">
		///Linked to input parameter @Original_JDUAL for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJCOMETH">
		///Linked to input parameter @JCOMETH for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JCOMETH">
		///Linked to input parameter @Original_JCOMETH for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJCNTLST">
		///Linked to input parameter @JCNTLST for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JCNTLST">
		///Linked to input parameter @Original_JCNTLST for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJDSTLST">
		///Linked to input parameter @JDSTLST for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JDSTLST">
		///Linked to input parameter @Original_JDSTLST for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJOPSTMP">
		///Linked to input parameter @JOPSTMP for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JOPSTMP">
		///Linked to input parameter @Original_JOPSTMP for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJDTSTMP">
		///Linked to input parameter @JDTSTMP for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JDTSTMP">
		///Linked to input parameter @Original_JDTSTMP for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJTMSTMP">
		///Linked to input parameter @JTMSTMP for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JTMSTMP">
		///Linked to input parameter @Original_JTMSTMP for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramJRWID">
		///Linked to input parameter @JRWID for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__paramOriginal_JRWID">
		///Linked to input parameter @Original_JRWID for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__param__NOTES__">
		///Linked to input parameter @__NOTES__ for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="__param__LINKS__">
		///Linked to input parameter @__LINKS__ for stored procedure spAllJobs_UPDATE
		/// </param>
		/// <param name="dbconnection">
		///	IDataBridge connection returned by DataSource.
		/// </param>
		/// <param name="recordsaffected">
		///	Contains the number of records affected after SP run is completed.
		/// </param>
		/// <returns>
		/// DataTable filled by the update when it has columns; otherwise null.
		/// </returns>
		///  <CleansedQuery>
		/// CREATE PROCEDURE spAllJobs_UPDATE (@JID System.Double, @Original_JID System.Double, @JNUM System.String, @Original_JNUM System.String, @JDESC System.String, @Original_JDESC System.String, @JNAME System.String, @Original_JNAME System.String, @JSTATUS System.Int16, @Original_JSTATUS System.Int16, @JSECID System.String, @Original_JSECID System.String, @JTYPE System.String, @Original_JTYPE System.String, @JSIZE System.UInt32, @Original_JSIZE System.UInt32, @JMARKET System.String, @Original_JMARKET System.String, @JUDESC System.String, @Original_JUDESC System.String, @JESTSDT System.DateTime, @Original_JESTSDT System.DateTime, @JESTCDT System.DateTime, @Original_JESTCDT System.DateTime, @JESTDUR System.UInt32, @Original_JESTDUR System.UInt32, @JREVSDT System.DateTime, @Original_JREVSDT System.DateTime, @JREVCDT System.DateTime, @Original_JREVCDT System.DateTime, @JREVDUR System.UInt32, @Original_JREVDUR System.UInt32, @JACTSDT System.DateTime, @Original_JACTSDT System.DateTime, @JACTCDT System.DateTime, @Original_JACTCDT System.DateTime, @JACTDUR System.UInt32, @Original_JACTDUR System.UInt32, @JADDR1 System.String, @Original_JADDR1 System.String, @JADDR2 System.String, @Original_JADDR2 System.String, @JCITY System.String, @Original_JCITY System.String, @JSTATE System.String, @Original_JSTATE System.String, @JZIP System.String, @Original_JZIP System.String, @JSPHN System.String, @Original_JSPHN System.String, @JFPHN System.String, @Original_JFPHN System.String, @JPHN System.String, @Original_JPHN System.String, @JSCOPE System.String, @Original_JSCOPE System.String, @JSCSND System.Byte, @Original_JSCSND System.Byte, @JSCFWD System.Byte, @Original_JSCFWD System.Byte, @JSDEFCN System.String, @Original_JSDEFCN System.String, @JRDAYS System.UInt16, @Original_JRDAYS System.UInt16, @JRDEFCN System.String, @Original_JRDEFCN System.String, @JRDEFTO System.String, @Original_JRDEFTO System.String, @JCDEFTO System.String, @Original_JCDEFTO System.String, @JCDEFFR System.String, @Ori
		/// </CleansedQuery>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllJobs_UPDATE (@JID System.Double, @Original_JID System.Double, @JNUM System.String, @Original_JNUM System.String, @JDESC System.String, @Original_JDESC System.String, @JNAME System.String, @Original_JNAME System.String, @JSTATUS System.Int16, @Original_JSTATUS System.Int16, @JSECID System.String, @Original_JSECID System.String, @JTYPE System.String, @Original_JTYPE System.String, @JSIZE System.UInt32, @Original_JSIZE System.UInt32, @JMARKET System.String, @Original_JMARKET System.String, @JUDESC System.String, @Original_JUDESC System.String, @JESTSDT System.DateTime, @Original_JESTSDT System.DateTime, @JESTCDT System.DateTime, @Original_JESTCDT System.DateTime, @JESTDUR System.UInt32, @Original_JESTDUR System.UInt32, @JREVSDT System.DateTime, @Original_JREVSDT System.DateTime, @JREVCDT System.DateTime, @Original_JREVCDT System.DateTime, @JREVDUR System.UInt32, @Original_JREVDUR System.UInt32, @JACTSDT System.DateTime, @Original_JACTSDT System.DateTime, @JACTCDT System.DateTime, @Original_JACTCDT System.DateTime, @JACTDUR System.UInt32, @Original_JACTDUR System.UInt32, @JADDR1 System.String, @Original_JADDR1 System.String, @JADDR2 System.String, @Original_JADDR2 System.String, @JCITY System.String, @Original_JCITY System.String, @JSTATE System.String, @Original_JSTATE System.String, @JZIP System.String, @Original_JZIP System.String, @JSPHN System.String, @Original_JSPHN System.String, @JFPHN System.String, @Original_JFPHN System.String, @JPHN System.String, @Original_JPHN System.String, @JSCOPE System.String, @Original_JSCOPE System.String, @JSCSND System.Byte, @Original_JSCSND System.Byte, @JSCFWD System.Byte, @Original_JSCFWD System.Byte, @JSDEFCN System.String, @Original_JSDEFCN System.String, @JRDAYS System.UInt16, @Original_JRDAYS System.UInt16, @JRDEFCN System.String, @Original_JRDEFCN System.String, @JRDEFTO System.String, @Original_JRDEFTO System.String, @JCDEFTO System.String, @Original_JCDEFTO System.String, @JCDEFFR System.String, @Ori")]
		[StoredProcedureOriginalQuery("ginal_JCDEFFR System.String, @JDUAL System.Boolean, @Original_JDUAL System.Boolean, @JCOMETH System.Boolean, @Original_JCOMETH System.Boolean, @JCNTLST System.String, @Original_JCNTLST System.String, @JDSTLST System.String, @Original_JDSTLST System.String, @JOPSTMP System.String, @Original_JOPSTMP System.String, @JDTSTMP System.DateTime, @Original_JDTSTMP System.DateTime, @JTMSTMP System.DateTime, @Original_JTMSTMP System.DateTime, @JRWID System.String, @Original_JRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS UPDATE PJM_MASTER_JOB SET JID=@JID, JNUM=@JNUM, JDESC=@JDESC, JNAME=@JNAME, JSTATUS=@JSTATUS, JSECID=@JSECID, JTYPE=@JTYPE, JSIZE=@JSIZE, JMARKET=@JMARKET, JUDESC=@JUDESC, JESTSDT=@JESTSDT, JESTCDT=@JESTCDT, JESTDUR=@JESTDUR, JREVSDT=@JREVSDT, JREVCDT=@JREVCDT, JREVDUR=@JREVDUR, JACTSDT=@JACTSDT, JACTCDT=@JACTCDT, JACTDUR=@JACTDUR, JADDR1=@JADDR1, JADDR2=@JADDR2, JCITY=@JCITY, JSTATE=@JSTATE, JZIP=@JZIP, JSPHN=@JSPHN, JFPHN=@JFPHN, JPHN=@JPHN, JSCOPE=@JSCOPE, JSCSND=@JSCSND, JSCFWD=@JSCFWD, JSDEFCN=@JSDEFCN, JRDAYS=@JRDAYS, JRDEFCN=@JRDEFCN, JRDEFTO=@JRDEFTO, JCDEFTO=@JCDEFTO, JCDEFFR=@JCDEFFR, JDUAL=@JDUAL, JCOMETH=@JCOMETH, JCNTLST=@JCNTLST, JDSTLST=@JDSTLST, JOPSTMP=@JOPSTMP, JDTSTMP=@JDTSTMP, JTMSTMP=@JTMSTMP, JRWID=@JRWID, __NOTES__=@__NOTES__, __LINKS__=@__LINKS__ WHERE JID=@Original_JID and JNUM=@Original_JNUM and JDESC=@Original_JDESC and JNAME=@Original_JNAME and JSTATUS=@Original_JSTATUS and JSECID=@Original_JSECID and JTYPE=@Original_JTYPE and JSIZE=@Original_JSIZE and JMARKET=@Original_JMARKET and JUDESC=@Original_JUDESC and JESTSDT=@Original_JESTSDT and JESTCDT=@Original_JESTCDT and JESTDUR=@Original_JESTDUR and JREVSDT=@Original_JREVSDT and JREVCDT=@Original_JREVCDT and JREVDUR=@Original_JREVDUR and JACTSDT=@Original_JACTSDT and JACTCDT=@Original_JACTCDT and JACTDUR=@Original_JACTDUR and JADDR1=@Original_JADDR1 and JADDR2=@Original_JADDR2 and JCITY=@Original_JCITY and JSTATE=@Original_JSTATE and JZIP=@Original_JZIP and")]
		[StoredProcedureTableName("PJM_MASTER_JOB")]
		[StoredProcedureOriginalQuery(" JSPHN=@Original_JSPHN and JFPHN=@Original_JFPHN and JPHN=@Original_JPHN and JSCOPE=@Original_JSCOPE and JSCSND=@Original_JSCSND and JSCFWD=@Original_JSCFWD and JSDEFCN=@Original_JSDEFCN and JRDAYS=@Original_JRDAYS and JRDEFCN=@Original_JRDEFCN and JRDEFTO=@Original_JRDEFTO and JCDEFTO=@Original_JCDEFTO and JCDEFFR=@Original_JCDEFFR and JDUAL=@Original_JDUAL and JCOMETH=@Original_JCOMETH and JCNTLST=@Original_JCNTLST and JDSTLST=@Original_JDSTLST and JOPSTMP=@Original_JOPSTMP and JDTSTMP=@Original_JDTSTMP and JTMSTMP=@Original_JTMSTMP")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllJobs_UPDATE [!Double:JID:Default:@JID], [!Double:JID:Original:@Original_JID], [!String:JNUM:Default:@JNUM], [!String:JNUM:Original:@Original_JNUM], [!String:JDESC:Default:@JDESC], [!String:JDESC:Original:@Original_JDESC], [!String:JNAME:Default:@JNAME], [!String:JNAME:Original:@Original_JNAME], [!Int16:JSTATUS:Default:@JSTATUS], [!Int16:JSTATUS:Original:@Original_JSTATUS], [!String:JSECID:Default:@JSECID], [!String:JSECID:Original:@Original_JSECID], [!String:JTYPE:Default:@JTYPE], [!String:JTYPE:Original:@Original_JTYPE], [!UInt32:JSIZE:Default:@JSIZE], [!UInt32:JSIZE:Original:@Original_JSIZE], [!String:JMARKET:Default:@JMARKET], [!String:JMARKET:Original:@Original_JMARKET], [!String:JUDESC:Default:@JUDESC], [!String:JUDESC:Original:@Original_JUDESC], [!DateTime:JESTSDT:Default:@JESTSDT], [!DateTime:JESTSDT:Original:@Original_JESTSDT], [!DateTime:JESTCDT:Default:@JESTCDT], [!DateTime:JESTCDT:Original:@Original_JESTCDT], [!UInt32:JESTDUR:Default:@JESTDUR], [!UInt32:JESTDUR:Original:@Original_JESTDUR], [!DateTime:JREVSDT:Default:@JREVSDT], [!DateTime:JREVSDT:Original:@Original_JREVSDT], [!DateTime:JREVCDT:Default:@JREVCDT], [!DateTime:JREVCDT:Original:@Original_JREVCDT], [!UInt32:JREVDUR:Default:@JREVDUR], [!UInt32:JREVDUR:Original:@Original_JREVDUR], [!DateTime:JACTSDT:Default:@JACTSDT], [!DateTime:JACTSDT:Original:@Original_JACTSDT], [!DateTime:JACTCDT:Default:@JACTCDT], [!DateTime:JACTCDT:Original:@Original_JACTCDT], [!UInt32:JACTDUR:Default:@JACTDUR], [!UInt32:JACTDUR:Original:@Original_JACTDUR], [!String:JADDR1:Default:@JADDR1], [!String:JADDR1:Original:@Original_JADDR1], [!String:JADDR2:Default:@JADDR2], [!String:JADDR2:Original:@Original_JADDR2], [!String:JCITY:Default:@JCITY], [!String:JCITY:Original:@Original_JCITY], [!String:JSTATE:Default:@JSTATE], [!String:JSTATE:Original:@Original_JSTATE], [!String:JZIP:Default:@JZIP], [!String:JZIP:Original:@Original_JZIP], [!String:JSPHN:Default:@JSPHN], [!String:JSPHN:Original:@Original_JSPHN], [!String:JFPHN:Default:@JFPHN], [!String:JFPHN:Original:@Original_JFPHN], [!String:JPHN:Default:@JPHN], [!String:JPHN:Original:@Original_JPHN], [!String:JSCOPE:Default:@JSCOPE], [!String:JSCOPE:Original:@Original_JSCOPE], [!Byte:JSCSND:Default:@JSCSND], [!Byte:JSCSND:Original:@Original_JSCSND], [!Byte:JSCFWD:Default:@JSCFWD], [!Byte:JSCFWD:Original:@Original_JSCFWD], [!String:JSDEFCN:Default:@JSDEFCN], [!String:JSDEFCN:Original:@Original_JSDEFCN], [!UInt16:JRDAYS:Default:@JRDAYS], [!UInt16:JRDAYS:Original:@Original_JRDAYS], [!String:JRDEFCN:Default:@JRDEFCN], [!String:JRDEFCN:Original:@Original_JRDEFCN], [!String:JRDEFTO:Default:@JRDEFTO], [!String:JRDEFTO:Original:@Original_JRDEFTO], [!String:JCDEFTO:Default:@JCDEFTO], [!String:JCDEFTO:Original:@Original_JCDEFTO], [!String:JCDEFFR:Default:@JCDEFFR], [!String:JCDEFFR:Original:@Original_JCDEFFR], [!Boolean:JDUAL:Default:@JDUAL], [!Boolean:JDUAL:Original:@Original_JDUAL], [!Boolean:JCOMETH:Default:@JCOMETH], [!Boolean:JCOMETH:Original:@Original_JCOMETH], [!String:JCNTLST:Default:@JCNTLST], [!String:JCNTLST:Original:@Original_JCNTLST], [!String:JDSTLST:Default:@JDSTLST], [!String:JDSTLST:Original:@Original_JDSTLST], [!String:JOPSTMP:Default:@JOPSTMP], [!String:JOPSTMP:Original:@Original_JOPSTMP], [!DateTime:JDTSTMP:Default:@JDTSTMP], [!DateTime:JDTSTMP:Original:@Original_JDTSTMP], [!DateTime:JTMSTMP:Default:@JTMSTMP], [!DateTime:JTMSTMP:Original:@Original_JTMSTMP], [!String:JRWID:Default:@JRWID], [!String:JRWID:Original:@Original_JRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {},new string[] {"PJM_MASTER_JOB"}, new string[] {"PJM_MASTER_JOB"})]
		public static DataTable spAllJobs_UPDATE(double __paramJID, double __paramOriginal_JID, string __paramJNUM, string __paramOriginal_JNUM, string __paramJDESC, string __paramOriginal_JDESC, string __paramJNAME, string __paramOriginal_JNAME, short __paramJSTATUS, short __paramOriginal_JSTATUS, string __paramJSECID, string __paramOriginal_JSECID, string __paramJTYPE, string __paramOriginal_JTYPE, uint __paramJSIZE, uint __paramOriginal_JSIZE, string __paramJMARKET, string __paramOriginal_JMARKET, string __paramJUDESC, string __paramOriginal_JUDESC, object __paramJESTSDT, object __paramOriginal_JESTSDT, object __paramJESTCDT, object __paramOriginal_JESTCDT, uint __paramJESTDUR, uint __paramOriginal_JESTDUR, object __paramJREVSDT, object __paramOriginal_JREVSDT, object __paramJREVCDT, object __paramOriginal_JREVCDT, uint __paramJREVDUR, uint __paramOriginal_JREVDUR, object __paramJACTSDT, object __paramOriginal_JACTSDT, object __paramJACTCDT, object __paramOriginal_JACTCDT, uint __paramJACTDUR, uint __paramOriginal_JACTDUR, string __paramJADDR1, string __paramOriginal_JADDR1, string __paramJADDR2, string __paramOriginal_JADDR2, string __paramJCITY, string __paramOriginal_JCITY, string __paramJSTATE, string __paramOriginal_JSTATE, string __paramJZIP, string __paramOriginal_JZIP, string __paramJSPHN, string __paramOriginal_JSPHN, string __paramJFPHN, string __paramOriginal_JFPHN, string __paramJPHN, string __paramOriginal_JPHN, string __paramJSCOPE, string __paramOriginal_JSCOPE, byte __paramJSCSND, byte __paramOriginal_JSCSND, byte __paramJSCFWD, byte __paramOriginal_JSCFWD, string __paramJSDEFCN, string __paramOriginal_JSDEFCN, ushort __paramJRDAYS, ushort __paramOriginal_JRDAYS, string __paramJRDEFCN, string __paramOriginal_JRDEFCN, string __paramJRDEFTO, string __paramOriginal_JRDEFTO, string __paramJCDEFTO, string __paramOriginal_JCDEFTO, string __paramJCDEFFR, string __paramOriginal_JCDEFFR, bool __paramJDUAL, bool __paramOriginal_JDUAL, bool __paramJCOMETH, bool __paramOriginal_JCOMETH, string __paramJCNTLST, string __paramOriginal_JCNTLST, string __paramJDSTLST, string __paramOriginal_JDSTLST, string __paramJOPSTMP, string __paramOriginal_JOPSTMP, object __paramJDTSTMP, object __paramOriginal_JDTSTMP, object __paramJTMSTMP, object __paramOriginal_JTMSTMP, string __paramJRWID, string __paramOriginal_JRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected)
		{
			// A null connection fails here, before any parameter table is built or any update is
			// sent.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// The out value starts at 0 so a caller still sees a defined count if nothing is
			// updated.
			recordsaffected = 0;
			// This table maps column names to new values for the SET part of the update. Each key
			// is added once, because Hashtable.Add throws on a duplicate key. JID is included, so
			// the update can also change the record's id.
			Hashtable insertUpdateParameters = new Hashtable();
			insertUpdateParameters.Add("JID", __paramJID);
			insertUpdateParameters.Add("JNUM", __paramJNUM);
			insertUpdateParameters.Add("JDESC", __paramJDESC);
			insertUpdateParameters.Add("JNAME", __paramJNAME);
			insertUpdateParameters.Add("JSTATUS", __paramJSTATUS);
			insertUpdateParameters.Add("JSECID", __paramJSECID);
			insertUpdateParameters.Add("JTYPE", __paramJTYPE);
			insertUpdateParameters.Add("JSIZE", __paramJSIZE);
			insertUpdateParameters.Add("JMARKET", __paramJMARKET);
			insertUpdateParameters.Add("JUDESC", __paramJUDESC);
			// Dates are typed as object so a caller can pass null or DBNull for an empty date;
			// those pass through unchanged. Any other value goes through Convert.ToDateTime, so a
			// string such as "2020-01-31" becomes a DateTime. A value that cannot convert throws
			// here, before the update is sent.
			insertUpdateParameters.Add("JESTSDT", __paramJESTSDT == null || __paramJESTSDT is System.DBNull ? __paramJESTSDT : Convert.ToDateTime(__paramJESTSDT));
			insertUpdateParameters.Add("JESTCDT", __paramJESTCDT == null || __paramJESTCDT is System.DBNull ? __paramJESTCDT : Convert.ToDateTime(__paramJESTCDT));
			insertUpdateParameters.Add("JESTDUR", __paramJESTDUR);
			insertUpdateParameters.Add("JREVSDT", __paramJREVSDT == null || __paramJREVSDT is System.DBNull ? __paramJREVSDT : Convert.ToDateTime(__paramJREVSDT));
			insertUpdateParameters.Add("JREVCDT", __paramJREVCDT == null || __paramJREVCDT is System.DBNull ? __paramJREVCDT : Convert.ToDateTime(__paramJREVCDT));
			insertUpdateParameters.Add("JREVDUR", __paramJREVDUR);
			insertUpdateParameters.Add("JACTSDT", __paramJACTSDT == null || __paramJACTSDT is System.DBNull ? __paramJACTSDT : Convert.ToDateTime(__paramJACTSDT));
			insertUpdateParameters.Add("JACTCDT", __paramJACTCDT == null || __paramJACTCDT is System.DBNull ? __paramJACTCDT : Convert.ToDateTime(__paramJACTCDT));
			insertUpdateParameters.Add("JACTDUR", __paramJACTDUR);
			insertUpdateParameters.Add("JADDR1", __paramJADDR1);
			insertUpdateParameters.Add("JADDR2", __paramJADDR2);
			insertUpdateParameters.Add("JCITY", __paramJCITY);
			insertUpdateParameters.Add("JSTATE", __paramJSTATE);
			insertUpdateParameters.Add("JZIP", __paramJZIP);
			insertUpdateParameters.Add("JSPHN", __paramJSPHN);
			insertUpdateParameters.Add("JFPHN", __paramJFPHN);
			insertUpdateParameters.Add("JPHN", __paramJPHN);
			insertUpdateParameters.Add("JSCOPE", __paramJSCOPE);
			insertUpdateParameters.Add("JSCSND", __paramJSCSND);
			insertUpdateParameters.Add("JSCFWD", __paramJSCFWD);
			insertUpdateParameters.Add("JSDEFCN", __paramJSDEFCN);
			insertUpdateParameters.Add("JRDAYS", __paramJRDAYS);
			insertUpdateParameters.Add("JRDEFCN", __paramJRDEFCN);
			insertUpdateParameters.Add("JRDEFTO", __paramJRDEFTO);
			insertUpdateParameters.Add("JCDEFTO", __paramJCDEFTO);
			insertUpdateParameters.Add("JCDEFFR", __paramJCDEFFR);
			insertUpdateParameters.Add("JDUAL", __paramJDUAL);
			insertUpdateParameters.Add("JCOMETH", __paramJCOMETH);
			insertUpdateParameters.Add("JCNTLST", __paramJCNTLST);
			insertUpdateParameters.Add("JDSTLST", __paramJDSTLST);
			insertUpdateParameters.Add("JOPSTMP", __paramJOPSTMP);
			// The stamp dates follow the same rule as the other dates: null or DBNull passes
			// through, and anything else is converted to DateTime.
			insertUpdateParameters.Add("JDTSTMP", __paramJDTSTMP == null || __paramJDTSTMP is System.DBNull ? __paramJDTSTMP : Convert.ToDateTime(__paramJDTSTMP));
			insertUpdateParameters.Add("JTMSTMP", __paramJTMSTMP == null || __paramJTMSTMP is System.DBNull ? __paramJTMSTMP : Convert.ToDateTime(__paramJTMSTMP));
			insertUpdateParameters.Add("JRWID", __paramJRWID);
			// The notes and links columns are written with the other columns but have no Original_
			// counterpart, so they never take part in the match.
			insertUpdateParameters.Add("__NOTES__", __param__NOTES__);
			insertUpdateParameters.Add("__LINKS__", __param__LINKS__);
			// This table holds both the new and the original values under their "__param" names.
			// The filter text resolves names through this table, so each key must match its name
			// in that text character for character. The "__paramOriginal_" entries are the ones
			// that take part in the match.
			Hashtable filterParameters = new Hashtable();
			filterParameters.Add("__paramJID", __paramJID);
			filterParameters.Add("__paramOriginal_JID", __paramOriginal_JID);
			filterParameters.Add("__paramJNUM", __paramJNUM);
			filterParameters.Add("__paramOriginal_JNUM", __paramOriginal_JNUM);
			filterParameters.Add("__paramJDESC", __paramJDESC);
			filterParameters.Add("__paramOriginal_JDESC", __paramOriginal_JDESC);
			filterParameters.Add("__paramJNAME", __paramJNAME);
			filterParameters.Add("__paramOriginal_JNAME", __paramOriginal_JNAME);
			filterParameters.Add("__paramJSTATUS", __paramJSTATUS);
			filterParameters.Add("__paramOriginal_JSTATUS", __paramOriginal_JSTATUS);
			filterParameters.Add("__paramJSECID", __paramJSECID);
			filterParameters.Add("__paramOriginal_JSECID", __paramOriginal_JSECID);
			filterParameters.Add("__paramJTYPE", __paramJTYPE);
			filterParameters.Add("__paramOriginal_JTYPE", __paramOriginal_JTYPE);
			filterParameters.Add("__paramJSIZE", __paramJSIZE);
			filterParameters.Add("__paramOriginal_JSIZE", __paramOriginal_JSIZE);
			filterParameters.Add("__paramJMARKET", __paramJMARKET);
			filterParameters.Add("__paramOriginal_JMARKET", __paramOriginal_JMARKET);
			filterParameters.Add("__paramJUDESC", __paramJUDESC);
			filterParameters.Add("__paramOriginal_JUDESC", __paramOriginal_JUDESC);
			// Original date values go into the filter exactly as the caller passed them, without
			// the DateTime conversion applied to the new values above.
			filterParameters.Add("__paramJESTSDT", __paramJESTSDT);
			filterParameters.Add("__paramOriginal_JESTSDT", __paramOriginal_JESTSDT);
			filterParameters.Add("__paramJESTCDT", __paramJESTCDT);
			filterParameters.Add("__paramOriginal_JESTCDT", __paramOriginal_JESTCDT);
			filterParameters.Add("__paramJESTDUR", __paramJESTDUR);
			filterParameters.Add("__paramOriginal_JESTDUR", __paramOriginal_JESTDUR);
			filterParameters.Add("__paramJREVSDT", __paramJREVSDT);
			filterParameters.Add("__paramOriginal_JREVSDT", __paramOriginal_JREVSDT);
			filterParameters.Add("__paramJREVCDT", __paramJREVCDT);
			filterParameters.Add("__paramOriginal_JREVCDT", __paramOriginal_JREVCDT);
			filterParameters.Add("__paramJREVDUR", __paramJREVDUR);
			filterParameters.Add("__paramOriginal_JREVDUR", __paramOriginal_JREVDUR);
			filterParameters.Add("__paramJACTSDT", __paramJACTSDT);
			filterParameters.Add("__paramOriginal_JACTSDT", __paramOriginal_JACTSDT);
			filterParameters.Add("__paramJACTCDT", __paramJACTCDT);
			filterParameters.Add("__paramOriginal_JACTCDT", __paramOriginal_JACTCDT);
			filterParameters.Add("__paramJACTDUR", __paramJACTDUR);
			filterParameters.Add("__paramOriginal_JACTDUR", __paramOriginal_JACTDUR);
			filterParameters.Add("__paramJADDR1", __paramJADDR1);
			filterParameters.Add("__paramOriginal_JADDR1", __paramOriginal_JADDR1);
			filterParameters.Add("__paramJADDR2", __paramJADDR2);
			filterParameters.Add("__paramOriginal_JADDR2", __paramOriginal_JADDR2);
			filterParameters.Add("__paramJCITY", __paramJCITY);
			filterParameters.Add("__paramOriginal_JCITY", __paramOriginal_JCITY);
			filterParameters.Add("__paramJSTATE", __paramJSTATE);
			filterParameters.Add("__paramOriginal_JSTATE", __paramOriginal_JSTATE);
			filterParameters.Add("__paramJZIP", __paramJZIP);
			filterParameters.Add("__paramOriginal_JZIP", __paramOriginal_JZIP);
			filterParameters.Add("__paramJSPHN", __paramJSPHN);
			filterParameters.Add("__paramOriginal_JSPHN", __paramOriginal_JSPHN);
			filterParameters.Add("__paramJFPHN", __paramJFPHN);
			filterParameters.Add("__paramOriginal_JFPHN", __paramOriginal_JFPHN);
			filterParameters.Add("__paramJPHN", __paramJPHN);
			filterParameters.Add("__paramOriginal_JPHN", __paramOriginal_JPHN);
			filterParameters.Add("__paramJSCOPE", __paramJSCOPE);
			filterParameters.Add("__paramOriginal_JSCOPE", __paramOriginal_JSCOPE);
			filterParameters.Add("__paramJSCSND", __paramJSCSND);
			filterParameters.Add("__paramOriginal_JSCSND", __paramOriginal_JSCSND);
			filterParameters.Add("__paramJSCFWD", __paramJSCFWD);
			filterParameters.Add("__paramOriginal_JSCFWD", __paramOriginal_JSCFWD);
			filterParameters.Add("__paramJSDEFCN", __paramJSDEFCN);
			filterParameters.Add("__paramOriginal_JSDEFCN", __paramOriginal_JSDEFCN);
			filterParameters.Add("__paramJRDAYS", __paramJRDAYS);
			filterParameters.Add("__paramOriginal_JRDAYS", __paramOriginal_JRDAYS);
			filterParameters.Add("__paramJRDEFCN", __paramJRDEFCN);
			filterParameters.Add("__paramOriginal_JRDEFCN", __paramOriginal_JRDEFCN);
			filterParameters.Add("__paramJRDEFTO", __paramJRDEFTO);
			filterParameters.Add("__paramOriginal_JRDEFTO", __paramOriginal_JRDEFTO);
			filterParameters.Add("__paramJCDEFTO", __paramJCDEFTO);
			filterParameters.Add("__paramOriginal_JCDEFTO", __paramOriginal_JCDEFTO);
			filterParameters.Add("__paramJCDEFFR", __paramJCDEFFR);
			filterParameters.Add("__paramOriginal_JCDEFFR", __paramOriginal_JCDEFFR);
			filterParameters.Add("__paramJDUAL", __paramJDUAL);
			filterParameters.Add("__paramOriginal_JDUAL", __paramOriginal_JDUAL);
			filterParameters.Add("__paramJCOMETH", __paramJCOMETH);
			filterParameters.Add("__paramOriginal_JCOMETH", __paramOriginal_JCOMETH);
			filterParameters.Add("__paramJCNTLST", __paramJCNTLST);
			filterParameters.Add("__paramOriginal_JCNTLST", __paramOriginal_JCNTLST);
			filterParameters.Add("__paramJDSTLST", __paramJDSTLST);
			filterParameters.Add("__paramOriginal_JDSTLST", __paramOriginal_JDSTLST);
			filterParameters.Add("__paramJOPSTMP", __paramJOPSTMP);
			filterParameters.Add("__paramOriginal_JOPSTMP", __paramOriginal_JOPSTMP);
			filterParameters.Add("__paramJDTSTMP", __paramJDTSTMP);
			filterParameters.Add("__paramOriginal_JDTSTMP", __paramOriginal_JDTSTMP);
			filterParameters.Add("__paramJTMSTMP", __paramJTMSTMP);
			filterParameters.Add("__paramOriginal_JTMSTMP", __paramOriginal_JTMSTMP);
			filterParameters.Add("__paramJRWID", __paramJRWID);
			filterParameters.Add("__paramOriginal_JRWID", __paramOriginal_JRWID);
			filterParameters.Add("__param__NOTES__", __param__NOTES__);
			filterParameters.Add("__param__LINKS__", __param__LINKS__);
			// An empty table is passed to the bridge to receive any result columns the update
			// produces.
			DataTable returnDataTable = new DataTable();
			// This is the optimistic concurrency check. The row is updated only if every listed
			// column still equals the caller's original value. If another user changed any of them
			// since the caller read the row, nothing matches and recordsaffected comes back as 0,
			// so callers should treat 0 as a conflict or a missing row rather than as success. The
			// same JID filter that finds the row also keeps the update to that one job.
			dbconnection.ExecuteNonQuery("PJM_MASTER_JOB"," JID = __paramOriginal_JID   AND   JNUM = __paramOriginal_JNUM   AND   JDESC = __paramOriginal_JDESC   AND   JNAME = __paramOriginal_JNAME   AND   JSTATUS = __paramOriginal_JSTATUS   AND   JSECID = __paramOriginal_JSECID   AND   JTYPE = __paramOriginal_JTYPE   AND   JSIZE = __paramOriginal_JSIZE   AND   JMARKET = __paramOriginal_JMARKET   AND   JUDESC = __paramOriginal_JUDESC   AND   JESTSDT = __paramOriginal_JESTSDT   AND   JESTCDT = __paramOriginal_JESTCDT   AND   JESTDUR = __paramOriginal_JESTDUR   AND   JREVSDT = __paramOriginal_JREVSDT   AND   JREVCDT = __paramOriginal_JREVCDT   AND   JREVDUR = __paramOriginal_JREVDUR   AND   JACTSDT = __paramOriginal_JACTSDT   AND   JACTCDT = __paramOriginal_JACTCDT   AND   JACTDUR = __paramOriginal_JACTDUR   AND   JADDR1 = __paramOriginal_JADDR1   AND   JADDR2 = __paramOriginal_JADDR2   AND   JCITY = __paramOriginal_JCITY   AND   JSTATE = __paramOriginal_JSTATE   AND   JZIP = __paramOriginal_JZIP   AND   JSPHN = __paramOriginal_JSPHN   AND   JFPHN = __paramOriginal_JFPHN   AND   JPHN = __paramOriginal_JPHN   AND   JSCOPE = __paramOriginal_JSCOPE   AND   JSCSND = __paramOriginal_JSCSND   AND   JSCFWD = __paramOriginal_JSCFWD   AND   JSDEFCN = __paramOriginal_JSDEFCN   AND   JRDAYS = __paramOriginal_JRDAYS   AND   JRDEFCN = __paramOriginal_JRDEFCN   AND   JRDEFTO = __paramOriginal_JRDEFTO   AND   JCDEFTO = __paramOriginal_JCDEFTO   AND   JCDEFFR = __paramOriginal_JCDEFFR   AND   JDUAL = __paramOriginal_JDUAL   AND   JCOMETH = __paramOriginal_JCOMETH   AND   JCNTLST = __paramOriginal_JCNTLST   AND   JDSTLST = __paramOriginal_JDSTLST   AND   JOPSTMP = __paramOriginal_JOPSTMP   AND   JDTSTMP = __paramOriginal_JDTSTMP   AND   JTMSTMP = __paramOriginal_JTMSTMP ",filterParameters,insertUpdateParameters, QueryType.Update, returnDataTable, out recordsaffected);
			// A table with no columns means the update produced no result set. Callers then get
			// null and must rely on recordsaffected instead.
			if (returnDataTable.Columns.Count > 0)
			{
				return returnDataTable;
			}
			return null;
		}
	}
}
