/*
 * Reads rows from two tables through an IDataBridge scan and returns them as a one-table DataSet.
 * Each public static method runs the same sequence: reject a null connection, list the selected
 * columns, store its arguments in a Hashtable under names that also appear as tokens in its filter
 * string, call ExecuteScan once with LockAction.NoLock, then wrap the returned DataTable and set
 * the out count to its row count. The attributes above each method describe the same query as
 * metadata: call string, query text, table name and column lists. No state is shared between
 * calls, because every method builds its own collections and DataSet.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
	public partial class StoredProcedures
	{
		/// <summary>
		/// Returns the table's full column set, including SHRWID, which no other query on this
		/// table selects. The filter is the literal text shown in the query attribute and takes no
		/// caller input, so the result depends only on what the table holds.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorked_SCHEMA ")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorked_SCHEMA () AS SELECT SHWID,SHSUBID,SHWCLS,SHHDCNT,SHHRSWD,SHSTMP,SHDSTMP,SHTSTMP ,SHRWID FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED WHERE _RNF_=-1,-1")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[StoredProcedureColumns(new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP","SHRWID"})]
		[StoredProcedureAliasInformation(
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP","SHRWID"},
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP","SHRWID"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}
		)]
		public static DataSet spPJFieldReportSubcontractorHoursWorked_SCHEMA(IDataBridge dbconnection, out int recordsaffected)
		{
			// check the db connection
			if (dbconnection == null)
			{
				// Thrown before any collection is built, so a null connection never reaches
				// ExecuteScan and the out parameter is never assigned on this path. Callers get
				// the exception instead of an empty DataSet.
				throw new StoredProcedureException("Bad Connection");
			}
			
			// optimizer hints
			Hashtable indexHints = new Hashtable();
			// Passed to ExecuteScan empty; no method in this file adds an entry to it.
			Hashtable optimizerHints	= new Hashtable();
			// Left empty for this single-table scan. Only the join query further down fills this
			// map, pairing each qualified column name with its bare alias.
			Hashtable includedColumns = new Hashtable();
			// The order in which names are added below matches the StoredProcedureColumns list in
			// the attributes, with SHRWID last.
			StringCollection selectedColumns = new StringCollection();
			
			// These are the same nine names as in the StoredProcedureColumns attribute, so keep
			// both lists in step when a column is added or removed.
			selectedColumns.Add("SHWID");
			selectedColumns.Add("SHSUBID");
			selectedColumns.Add("SHWCLS");
			selectedColumns.Add("SHHDCNT");
			selectedColumns.Add("SHHRSWD");
			selectedColumns.Add("SHSTMP");
			selectedColumns.Add("SHDSTMP");
			selectedColumns.Add("SHTSTMP");
			selectedColumns.Add("SHRWID");
		
			// A new DataSet is built on every call, so nothing carries over from one call to the
			// next.
			DataSet responder = new DataSet();
			
			// Zero is the count reported when the scan returns null, because the guard below then
			// skips the row count.
			recordsaffected = 0;
			DataTable results = null;
			
			// One scan with no locking and an empty final argument. The filter text is passed as a
			// literal in the second argument and contains no parameter token.
			results = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", @" _RNF_ = -1,-1 ", indexHints, optimizerHints, selectedColumns, includedColumns, LockAction.NoLock, "");
			

			// add the requisite tables
			responder.Tables.Add(results);
	
			// Guards the row-count read so that recordsaffected keeps its zero when no table came
			// back.
			if (results != null)
			{
				// An empty Sort string gives the default view no sort order, so it shows rows in
				// the table's own order.
				responder.Tables[0].DefaultView.Sort="";
				// The count comes from the table as added to the DataSet, which is the same object
				// as results. For example, a scan returning 7 rows sets recordsaffected to 7.
				recordsaffected = responder.Tables[0].Rows.Count;
			}

			return responder;
		} // spPJFieldReportSubcontractorHoursWorked_SCHEMA

		/// <summary>
		/// Selects rows by classification. The caller's string is stored under the key
		/// __paramClassification, which is the same token that the filter text compares SHWCLS
		/// against.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorkedByClassification [!String:Classification:Default:@Classification], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorkedByClassification (@Classification String, @WhereClause String) AS SELECT SHWID,SHSUBID,SHWCLS,SHHDCNT,SHHRSWD,SHSTMP,SHDSTMP,SHTSTMP FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED WHERE SHWCLS = @Classification")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[StoredProcedureColumns(new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"})]
		[StoredProcedureAliasInformation(
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"},
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}
		)]
		public static DataSet spPJFieldReportSubcontractorHoursWorkedByClassification(string __paramClassification, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// check the db connection
			if (dbconnection == null)
			{
				// Same guard as the schema query. The two string arguments are not checked, so
				// null values go into the hints map as null entries, which Hashtable accepts.
				throw new StoredProcedureException("Bad Connection");
			}
			
			// optimizer hints
			Hashtable indexHints = new Hashtable();
			Hashtable optimizerHints	= new Hashtable();
			Hashtable includedColumns = new Hashtable();
			StringCollection selectedColumns = new StringCollection();
			
			// Eight names here, one fewer than the schema query, because SHRWID is not selected by
			// any of the filtered queries on this table.
			selectedColumns.Add("SHWID");
			selectedColumns.Add("SHSUBID");
			selectedColumns.Add("SHWCLS");
			selectedColumns.Add("SHHDCNT");
			selectedColumns.Add("SHHRSWD");
			selectedColumns.Add("SHSTMP");
			selectedColumns.Add("SHDSTMP");
			selectedColumns.Add("SHTSTMP");
			
			// Keys must be distinct within one Hashtable or Add throws. Each key here is a fixed
			// name added once per call, so a fresh map never sees a duplicate.
			indexHints.Add("__paramClassification", __paramClassification);
			indexHints.Add("__paramWhereClause", __paramWhereClause);			
		
			DataSet responder = new DataSet();
			
			recordsaffected = 0;
			DataTable results = null;
			
			// The filter compares SHWCLS to the token __paramClassification, the same name used as
			// the hints key above. Keep the two spellings identical when editing either one.
			results = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", @" SHWCLS = __paramClassification ", indexHints, optimizerHints, selectedColumns, includedColumns, LockAction.NoLock, "");
			

			// add the requisite tables
			responder.Tables.Add(results);
	
			if (results != null)
			{
				responder.Tables[0].DefaultView.Sort="";
				// The number of rows whose SHWCLS equals the given classification, or zero if the
				// scan returned null.
				recordsaffected = responder.Tables[0].Rows.Count;
			}

			return responder;
		} // spPJFieldReportSubcontractorHoursWorkedByClassification

		/// <summary>
		/// Narrows by two values at once, SHWCLS against the classification string and SHSUBID
		/// against the subcontractor number, joined with AND, so a row must match both.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorkedBySubcontractorIDClassification [!Double:SubcontractorID:Default:@SubcontractorID], [!String:Classification:Default:@Classification], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorkedBySubcontractorIDClassification (@SubcontractorID Double, @Classification String, @WhereClause String) AS SELECT SHWID,SHSUBID,SHWCLS,SHHDCNT,SHHRSWD,SHSTMP,SHDSTMP,SHTSTMP FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED WHERE SHWCLS = @Classification AND SHSUBID = @SubcontractorID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[StoredProcedureColumns(new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"})]
		[StoredProcedureAliasInformation(
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"},
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}
		)]
		public static DataSet spPJFieldReportSubcontractorHoursWorkedBySubcontractorIDClassification(double __paramSubcontractorID, string __paramClassification, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// check the db connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// optimizer hints
			Hashtable indexHints = new Hashtable();
			Hashtable optimizerHints	= new Hashtable();
			Hashtable includedColumns = new Hashtable();
			StringCollection selectedColumns = new StringCollection();
			
			// Same eight columns as the classification query. The second filter condition changes
			// which rows come back, not which columns.
			selectedColumns.Add("SHWID");
			selectedColumns.Add("SHSUBID");
			selectedColumns.Add("SHWCLS");
			selectedColumns.Add("SHHDCNT");
			selectedColumns.Add("SHHRSWD");
			selectedColumns.Add("SHSTMP");
			selectedColumns.Add("SHDSTMP");
			selectedColumns.Add("SHTSTMP");
			
			// A Hashtable keeps no insertion order, so the order of these Add calls does not
			// matter. What links each value to the filter is its key name. This key is spelled
			// __paramSubcontractorID, while the by-subcontractor query uses
			// __paramSubcontractorId; each spelling matches its own filter text.
			indexHints.Add("__paramSubcontractorID", __paramSubcontractorID);
			indexHints.Add("__paramClassification", __paramClassification);
			indexHints.Add("__paramWhereClause", __paramWhereClause);			
		
			DataSet responder = new DataSet();
			
			recordsaffected = 0;
			DataTable results = null;
			
			// The classification test comes first and the SHSUBID test second. Each token in the
			// text has a matching key in indexHints.
			results = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", @" SHWCLS = __paramClassification   AND   SHSUBID = __paramSubcontractorID ", indexHints, optimizerHints, selectedColumns, includedColumns, LockAction.NoLock, "");
			

			// add the requisite tables
			responder.Tables.Add(results);
	
			if (results != null)
			{
				responder.Tables[0].DefaultView.Sort="";
				recordsaffected = responder.Tables[0].Rows.Count;
			}

			return responder;
		} // spPJFieldReportSubcontractorHoursWorkedBySubcontractorIDClassification

		/// <summary>
		/// Looks up rows by SHWID. The caller passes a double, so an id such as 42 arrives as 42.0,
		/// and it is stored under __paramId, the token in the filter.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorkedById [!Double:Id:Default:@Id], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorkedById (@Id Double, @WhereClause String) AS SELECT SHWID,SHSUBID,SHWCLS,SHHDCNT,SHHRSWD,SHSTMP,SHDSTMP,SHTSTMP FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED WHERE SHWID = @Id")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[StoredProcedureColumns(new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"})]
		[StoredProcedureAliasInformation(
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"},
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}
		)]
		public static DataSet spPJFieldReportSubcontractorHoursWorkedById(double __paramId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// check the db connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// optimizer hints
			Hashtable indexHints = new Hashtable();
			Hashtable optimizerHints	= new Hashtable();
			Hashtable includedColumns = new Hashtable();
			StringCollection selectedColumns = new StringCollection();
			
			selectedColumns.Add("SHWID");
			selectedColumns.Add("SHSUBID");
			selectedColumns.Add("SHWCLS");
			selectedColumns.Add("SHHDCNT");
			selectedColumns.Add("SHHRSWD");
			selectedColumns.Add("SHSTMP");
			selectedColumns.Add("SHDSTMP");
			selectedColumns.Add("SHTSTMP");
			
			// The double is boxed into the map as-is, with no rounding or conversion to an integer
			// type.
			indexHints.Add("__paramId", __paramId);
			indexHints.Add("__paramWhereClause", __paramWhereClause);			
		
			DataSet responder = new DataSet();
			
			recordsaffected = 0;
			DataTable results = null;
			
			// Only SHWID is tested. No classification or subcontractor condition narrows this
			// lookup.
			results = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", @" SHWID = __paramId ", indexHints, optimizerHints, selectedColumns, includedColumns, LockAction.NoLock, "");
			

			// add the requisite tables
			responder.Tables.Add(results);
	
			if (results != null)
			{
				responder.Tables[0].DefaultView.Sort="";
				// Reports how many rows carry that SHWID, with zero meaning either no match or a
				// null scan result.
				recordsaffected = responder.Tables[0].Rows.Count;
			}

			return responder;
		} // spPJFieldReportSubcontractorHoursWorkedById

		/// <summary>
		/// Same shape as the lookup by SHWID, but the filter compares SHSUBID, so recordsaffected
		/// reports however many rows share that SHSUBID.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorkedBySubcontractorId [!Double:SubcontractorId:Default:@SubcontractorId], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorkedBySubcontractorId (@SubcontractorId Double, @WhereClause String) AS SELECT SHWID,SHSUBID,SHWCLS,SHHDCNT,SHHRSWD,SHSTMP,SHDSTMP,SHTSTMP FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED WHERE SHSUBID = @SubcontractorId")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[StoredProcedureColumns(new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"})]
		[StoredProcedureAliasInformation(
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"},
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}
		)]
		public static DataSet spPJFieldReportSubcontractorHoursWorkedBySubcontractorId(double __paramSubcontractorId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// check the db connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// optimizer hints
			Hashtable indexHints = new Hashtable();
			Hashtable optimizerHints	= new Hashtable();
			Hashtable includedColumns = new Hashtable();
			StringCollection selectedColumns = new StringCollection();
			
			selectedColumns.Add("SHWID");
			selectedColumns.Add("SHSUBID");
			selectedColumns.Add("SHWCLS");
			selectedColumns.Add("SHHDCNT");
			selectedColumns.Add("SHHRSWD");
			selectedColumns.Add("SHSTMP");
			selectedColumns.Add("SHDSTMP");
			selectedColumns.Add("SHTSTMP");
			
			// The key __paramSubcontractorId matches the token in this method's filter text. Its
			// casing differs from the key used in the query that combines subcontractor and
			// classification.
			indexHints.Add("__paramSubcontractorId", __paramSubcontractorId);
			indexHints.Add("__paramWhereClause", __paramWhereClause);			
		
			DataSet responder = new DataSet();
			
			recordsaffected = 0;
			DataTable results = null;
			
			// A single condition on SHSUBID with no classification test, unlike the combined query
			// above it.
			results = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", @" SHSUBID = __paramSubcontractorId ", indexHints, optimizerHints, selectedColumns, includedColumns, LockAction.NoLock, "");
			

			// add the requisite tables
			responder.Tables.Add(results);
	
			if (results != null)
			{
				responder.Tables[0].DefaultView.Sort="";
				recordsaffected = responder.Tables[0].Rows.Count;
			}

			return responder;
		} // spPJFieldReportSubcontractorHoursWorkedBySubcontractorId

		/// <summary>
		/// Joins two tables. Rows of the hours table are kept where their SHSUBID equals the SUBID
		/// of a PJF_FIELDREPORTS_SUBCONTRACTOR row whose SFRID equals the caller's number. The
		/// alias attributes map each table-qualified column back to its bare name.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorkedByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorkedByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWID as SHWID,PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSUBID as SHSUBID,PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWCLS as SHWCLS,PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHDCNT as SHHDCNT,PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHRSWD as SHHRSWD,PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSTMP as SHSTMP,PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHDSTMP as SHDSTMP,PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHTSTMP as SHTSTMP FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED, PJF_FIELDREPORTS_SUBCONTRACTOR WHERE PJF_FIELDREPORTS_SUBCONTRACTOR.SFRID = @FieldReportId AND PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSUBID = PJF_FIELDREPORTS_SUBCONTRACTOR.SUBID")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
		[StoredProcedureColumns(new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWID","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSUBID","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWCLS","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHDCNT","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHRSWD","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSTMP","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHDSTMP","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHTSTMP"})]
		[StoredProcedureAliasInformation(
			new string[] {"SHWID","SHSUBID","SHWCLS","SHHDCNT","SHHRSWD","SHSTMP","SHDSTMP","SHTSTMP"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWID","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSUBID","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWCLS","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHDCNT","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHRSWD","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSTMP","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHDSTMP","PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHTSTMP"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED","PJF_FIELDREPORTS_SUBCONTRACTOR"},
			new string[] {"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED","PJF_FIELDREPORTS_SUBCONTRACTOR"}
		)]
		public static DataSet spPJFieldReportSubcontractorHoursWorkedByFieldReportId(double __paramFieldReportId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// check the db connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// optimizer hints
			Hashtable indexHints = new Hashtable();
			Hashtable optimizerHints	= new Hashtable();
			Hashtable includedColumns = new Hashtable();
			StringCollection selectedColumns = new StringCollection();
			
			// Names are qualified with their table here because the scan covers two tables. The
			// bare names appear only as aliases in the map below.
			selectedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWID");
			selectedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSUBID");
			selectedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWCLS");
			selectedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHDCNT");
			selectedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHRSWD");
			selectedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSTMP");
			selectedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHDSTMP");
			selectedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHTSTMP");
			
			// The field report number is stored under __paramFieldReportId, the token that the
			// SFRID test in the filter refers to.
			indexHints.Add("__paramFieldReportId", __paramFieldReportId);
			indexHints.Add("__paramWhereClause", __paramWhereClause);			
			
			// Maps each qualified column to the bare name it is exposed under, matching the alias
			// lists in the attributes. The insertion order differs from the selection order, which
			// a Hashtable does not keep anyway. Keys are the qualified names, so each column can
			// appear once.
			includedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHTSTMP", "SHTSTMP");
			includedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWID", "SHWID");
			includedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHDSTMP", "SHDSTMP");
			includedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWCLS", "SHWCLS");
			includedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHRSWD", "SHHRSWD");
			includedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSTMP", "SHSTMP");
			includedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHHDCNT", "SHHDCNT");
			includedColumns.Add("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSUBID", "SHSUBID");
			
			DataSet responder = new DataSet();
			
			recordsaffected = 0;
			DataTable results = null;
			
			// The first argument names both tables, separated by a comma. The filter holds both
			// the SFRID test and the join condition SHSUBID = SUBID, joined by AND.
			results = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED,PJF_FIELDREPORTS_SUBCONTRACTOR", @" PJF_FIELDREPORTS_SUBCONTRACTOR.SFRID = __paramFieldReportId   AND   PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHSUBID = PJF_FIELDREPORTS_SUBCONTRACTOR.SUBID ", indexHints, optimizerHints, selectedColumns, includedColumns, LockAction.NoLock, "");
			

			// add the requisite tables
			responder.Tables.Add(results);
	
			if (results != null)
			{
				responder.Tables[0].DefaultView.Sort="";
				// As the query text reads, if three subcontractor rows carry the given SFRID and
				// each has two hours rows, the join yields six rows and recordsaffected is 6.
				recordsaffected = responder.Tables[0].Rows.Count;
			}

			return responder;
		} // spPJFieldReportSubcontractorHoursWorkedByFieldReportId

		/// <summary>
		/// Reads the visitor table, a different table from the rest of this file, with twelve
		/// columns. Its filter text is empty, so unlike the other queries nothing in it refers to
		/// the hints map.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportVisitor [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportVisitor (@WhereClause String) AS SELECT VSID,VSFRID,VSARTIM,VSDTTIM,VSNAMES,VSCUST1,VSCUST2,VSCUST3,VSCUST4,VSSTMP,VSDSTMP,VSTSTMP FROM PJF_FIELDREPORTS_VISITOR")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_VISITOR")]
		[StoredProcedureColumns(new string[] {"VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP"})]
		[StoredProcedureAliasInformation(
			new string[] {"VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP"},
			new string[] {"VSID","VSFRID","VSARTIM","VSDTTIM","VSNAMES","VSCUST1","VSCUST2","VSCUST3","VSCUST4","VSSTMP","VSDSTMP","VSTSTMP"},
			new string[] {"PJF_FIELDREPORTS_VISITOR"},
			new string[] {"PJF_FIELDREPORTS_VISITOR"}
		)]
		public static DataSet spPJFieldReportVisitor(string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// check the db connection
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// optimizer hints
			Hashtable indexHints = new Hashtable();
			Hashtable optimizerHints	= new Hashtable();
			Hashtable includedColumns = new Hashtable();
			StringCollection selectedColumns = new StringCollection();
			
			// These twelve names match the StoredProcedureColumns attribute one for one and in the
			// same order.
			selectedColumns.Add("VSID");
			selectedColumns.Add("VSFRID");
			selectedColumns.Add("VSARTIM");
			selectedColumns.Add("VSDTTIM");
			selectedColumns.Add("VSNAMES");
			selectedColumns.Add("VSCUST1");
			selectedColumns.Add("VSCUST2");
			selectedColumns.Add("VSCUST3");
			selectedColumns.Add("VSCUST4");
			selectedColumns.Add("VSSTMP");
			selectedColumns.Add("VSDSTMP");
			selectedColumns.Add("VSTSTMP");
			
			// The only hint entry is the WhereClause string. A null argument is stored as a null
			// value, which Hashtable accepts.
			indexHints.Add("__paramWhereClause", __paramWhereClause);			
		
			DataSet responder = new DataSet();
			
			recordsaffected = 0;
			DataTable results = null;
			
			// The second argument is empty: unlike every other scan in this file, there is no
			// condition text at all.
			results = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_VISITOR", @"", indexHints, optimizerHints, selectedColumns, includedColumns, LockAction.NoLock, "");
			

			// add the requisite tables
			responder.Tables.Add(results);
	
			if (results != null)
			{
				responder.Tables[0].DefaultView.Sort="";
				// Equals the number of visitor rows the scan returned, or stays at zero when
				// results is null.
				recordsaffected = responder.Tables[0].Rows.Count;
			}

			return responder;
		} // spPJFieldReportVisitor
	} // StoredProcedures
} // NameSpace
