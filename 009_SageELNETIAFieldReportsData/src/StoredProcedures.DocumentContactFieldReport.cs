/*
 * Static wrappers delete from PJD_DOCUMENT_DOCUMENT_CONTACT and read from it and from
 * PJF_FIELDREPORTS_FIELD_REPORT through an IDataBridge that the caller passes in. Each method's
 * attributes record its SQL text, table, call string, columns and aliases, and its body rebuilds
 * the same request in the bridge's own form. That form is a Hashtable of named parameter values, a
 * filter string that refers to those names and, for reads, a StringCollection of columns. Reads go
 * through ExecuteScan and are wrapped in a new DataSet whose row count becomes recordsaffected,
 * while the delete goes through ExecuteNonQuery, which sets recordsaffected itself. The methods
 * keep nothing between calls, so they can be called in any order.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection.Emit;
using Sage.Data.ELNETIA;

#pragma warning disable 1591

namespace Sage.ELNETIA.FieldReportsData
{
	public partial class StoredProcedures
	{
		#region spPJDocumentContact_DELETE

		/// <summary>
		/// Deletes contact rows only where every one of the thirty listed columns equals the value
		/// passed as its Original_ parameter, so the caller must supply the row as it was last
		/// read; a row whose values, stamps included, differ from those passed is not matched by
		/// the filter. The call string lists each parameter as type, column, version and SQL name
		/// in the same order as the method signature, and that order, the query text, the Hashtable
		/// keys and the filter terms below are kept in step.
		/// </summary>
		[
		StoredProcedureOriginalQuery ("CREATE PROCEDURE spPJDocumentContact_DELETE (@Original_DID System.Double, @Original_DCTYPE System.Int16, @Original_DSEQ System.UInt32, @Original_DCID System.String, @Original_DDJOB System.Double, @Original_DDTYPE System.Int16, @Original_DDTID System.Double, @Original_DDRID System.Double, @Original_DDSID System.Double, @Original_DDMID System.Double, @Original_DDMIID System.Double, @Original_DDMAID System.Double, @Original_DDDRID System.Double, @Original_DDCID System.Double, @Original_DDCEID System.Double, @Original_DDCEDID System.Double, @Original_DDCOID System.Double, @Original_DDCCID System.Double, @Original_DDCCDID System.Double, @Original_DDFRID System.Double, @Original_DDFEQID System.Double, @Original_DDFEVID System.Double, @Original_DDFEXID System.Double, @Original_DDFRLID System.Double, @Original_DDFRMID System.Double, @Original_DDFSBID System.Double, @Original_DDFRVID System.Double, @Original_DOSTMP System.String, @Original_DDSTMP System.DateTime, @Original_DTSTMP System.DateTime) AS DELETE FROM PJD_DOCUMENT_DOCUMENT_CONTACT WHERE DID=@Original_DID and DCTYPE=@Original_DCTYPE and DSEQ=@Original_DSEQ and DCID=@Original_DCID and DDJOB=@Original_DDJOB and DDTYPE=@Original_DDTYPE and DDTID=@Original_DDTID and DDRID=@Original_DDRID and DDSID=@Original_DDSID and DDMID=@Original_DDMID and DDMIID=@Original_DDMIID and DDMAID=@Original_DDMAID and DDDRID=@Original_DDDRID and DDCID=@Original_DDCID and DDCEID=@Original_DDCEID and DDCEDID=@Original_DDCEDID and DDCOID=@Original_DDCOID and DDCCID=@Original_DDCCID and DDCCDID=@Original_DDCCDID and DDFRID=@Original_DDFRID and DDFEQID=@Original_DDFEQID and DDFEVID=@Original_DDFEVID and DDFEXID=@Original_DDFEXID and DDFRLID=@Original_DDFRLID and DDFRMID=@Original_DDFRMID and DDFSBID=@Original_DDFSBID and DDFRVID=@Original_DDFRVID and DOSTMP=@Original_DOSTMP and DDSTMP=@Original_DDSTMP and DTSTMP=@Original_DTSTMP"),
		StoredProcedureTableName ("PJD_DOCUMENT_DOCUMENT_CONTACT"),
		StoredProcedureCall ("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJDocumentContact_DELETE [!Double:DID:Original:@Original_DID], [!Int16:DCTYPE:Original:@Original_DCTYPE], [!UInt32:DSEQ:Original:@Original_DSEQ], [!String:DCID:Original:@Original_DCID], [!Double:DDJOB:Original:@Original_DDJOB], [!Int16:DDTYPE:Original:@Original_DDTYPE], [!Double:DDTID:Original:@Original_DDTID], [!Double:DDRID:Original:@Original_DDRID], [!Double:DDSID:Original:@Original_DDSID], [!Double:DDMID:Original:@Original_DDMID], [!Double:DDMIID:Original:@Original_DDMIID], [!Double:DDMAID:Original:@Original_DDMAID], [!Double:DDDRID:Original:@Original_DDDRID], [!Double:DDCID:Original:@Original_DDCID], [!Double:DDCEID:Original:@Original_DDCEID], [!Double:DDCEDID:Original:@Original_DDCEDID], [!Double:DDCOID:Original:@Original_DDCOID], [!Double:DDCCID:Original:@Original_DDCCID], [!Double:DDCCDID:Original:@Original_DDCCDID], [!Double:DDFRID:Original:@Original_DDFRID], [!Double:DDFEQID:Original:@Original_DDFEQID], [!Double:DDFEVID:Original:@Original_DDFEVID], [!Double:DDFEXID:Original:@Original_DDFEXID], [!Double:DDFRLID:Original:@Original_DDFRLID], [!Double:DDFRMID:Original:@Original_DDFRMID], [!Double:DDFSBID:Original:@Original_DDFSBID], [!Double:DDFRVID:Original:@Original_DDFRVID], [!String:DOSTMP:Original:@Original_DOSTMP], [!DateTime:DDSTMP:Original:@Original_DDSTMP], [!DateTime:DTSTMP:Original:@Original_DTSTMP]"),
		StoredProcedureAliasInformation (new string[] { }, new string[] { }, new string[] {"PJD_DOCUMENT_DOCUMENT_CONTACT"}, new string[] {"PJD_DOCUMENT_DOCUMENT_CONTACT"})]
		public static void spPJDocumentContact_DELETE(Double __paramOriginal_DID, System.Int16 __paramOriginal_DCTYPE, System.UInt32 __paramOriginal_DSEQ, System.String __paramOriginal_DCID, Double __paramOriginal_DDJOB, System.Int16 __paramOriginal_DDTYPE, Double __paramOriginal_DDTID, Double __paramOriginal_DDRID, Double __paramOriginal_DDSID, Double __paramOriginal_DDMID, Double __paramOriginal_DDMIID, Double __paramOriginal_DDMAID, Double __paramOriginal_DDDRID, Double __paramOriginal_DDCID, Double __paramOriginal_DDCEID, Double __paramOriginal_DDCEDID, Double __paramOriginal_DDCOID, Double __paramOriginal_DDCCID, Double __paramOriginal_DDCCDID, Double __paramOriginal_DDFRID, Double __paramOriginal_DDFEQID, Double __paramOriginal_DDFEVID, Double __paramOriginal_DDFEXID, Double __paramOriginal_DDFRLID, Double __paramOriginal_DDFRMID, Double __paramOriginal_DDFSBID, Double __paramOriginal_DDFRVID, System.String __paramOriginal_DOSTMP, System.Object __paramOriginal_DDSTMP, System.Object __paramOriginal_DTSTMP, IDataBridge dbconnection, out int recordsaffected)
		{
			#region Method Body

			// A null bridge is rejected before any work is done; every method in this class opens
			// with the same check and the same StoredProcedureException message.
			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			// Each key is spelled exactly as its token in the filter string passed to
			// ExecuteNonQuery, e.g. key __paramOriginal_DID supplies the value for the term " DID
			// = __paramOriginal_DID ". Hashtable.Add throws ArgumentException on a repeated key,
			// so each parameter is added once, and a renamed key with an unrenamed token leaves
			// that token without a value.
			Hashtable ht = new Hashtable();
			ht.Add("__paramOriginal_DID", __paramOriginal_DID);
			ht.Add("__paramOriginal_DCTYPE", __paramOriginal_DCTYPE);
			ht.Add("__paramOriginal_DSEQ", __paramOriginal_DSEQ);
			ht.Add("__paramOriginal_DCID", __paramOriginal_DCID);
			ht.Add("__paramOriginal_DDJOB", __paramOriginal_DDJOB);
			ht.Add("__paramOriginal_DDTYPE", __paramOriginal_DDTYPE);
			ht.Add("__paramOriginal_DDTID", __paramOriginal_DDTID);
			ht.Add("__paramOriginal_DDRID", __paramOriginal_DDRID);
			ht.Add("__paramOriginal_DDSID", __paramOriginal_DDSID);
			ht.Add("__paramOriginal_DDMID", __paramOriginal_DDMID);
			ht.Add("__paramOriginal_DDMIID", __paramOriginal_DDMIID);
			ht.Add("__paramOriginal_DDMAID", __paramOriginal_DDMAID);
			ht.Add("__paramOriginal_DDDRID", __paramOriginal_DDDRID);
			ht.Add("__paramOriginal_DDCID", __paramOriginal_DDCID);
			ht.Add("__paramOriginal_DDCEID", __paramOriginal_DDCEID);
			ht.Add("__paramOriginal_DDCEDID", __paramOriginal_DDCEDID);
			ht.Add("__paramOriginal_DDCOID", __paramOriginal_DDCOID);
			ht.Add("__paramOriginal_DDCCID", __paramOriginal_DDCCID);
			ht.Add("__paramOriginal_DDCCDID", __paramOriginal_DDCCDID);
			ht.Add("__paramOriginal_DDFRID", __paramOriginal_DDFRID);
			ht.Add("__paramOriginal_DDFEQID", __paramOriginal_DDFEQID);
			ht.Add("__paramOriginal_DDFEVID", __paramOriginal_DDFEVID);
			ht.Add("__paramOriginal_DDFEXID", __paramOriginal_DDFEXID);
			ht.Add("__paramOriginal_DDFRLID", __paramOriginal_DDFRLID);
			ht.Add("__paramOriginal_DDFRMID", __paramOriginal_DDFRMID);
			ht.Add("__paramOriginal_DDFSBID", __paramOriginal_DDFSBID);
			ht.Add("__paramOriginal_DDFRVID", __paramOriginal_DDFRVID);
			ht.Add("__paramOriginal_DOSTMP", __paramOriginal_DOSTMP);
			// DDSTMP and DTSTMP arrive typed as object rather than DateTime and are stored here as
			// passed, with no conversion.
			ht.Add("__paramOriginal_DDSTMP", __paramOriginal_DDSTMP);
			ht.Add("__paramOriginal_DTSTMP", __paramOriginal_DTSTMP);
				// Zero is assigned first, then replaced by whatever ExecuteNonQuery writes to its
				// out argument.
				recordsaffected = 0;
				// The filter joins thirty "column = token" terms with AND, in the same order as
				// the Hashtable entries above, so a row must match all of them to be deleted.
				// QueryType.STORED_PROCEDURE marks the request kind, and adding or dropping a
				// column means changing the signature, the Hashtable entry, this term and the
				// attribute strings together.
				dbconnection.ExecuteNonQuery("PJD_DOCUMENT_DOCUMENT_CONTACT", 			" DID = __paramOriginal_DID " +
			"  AND  " + 
			" DCTYPE = __paramOriginal_DCTYPE " +
			"  AND  " + 
			" DSEQ = __paramOriginal_DSEQ " +
			"  AND  " + 
			" DCID = __paramOriginal_DCID " +
			"  AND  " + 
			" DDJOB = __paramOriginal_DDJOB " +
			"  AND  " + 
			" DDTYPE = __paramOriginal_DDTYPE " +
			"  AND  " + 
			" DDTID = __paramOriginal_DDTID " +
			"  AND  " + 
			" DDRID = __paramOriginal_DDRID " +
			"  AND  " + 
			" DDSID = __paramOriginal_DDSID " +
			"  AND  " + 
			" DDMID = __paramOriginal_DDMID " +
			"  AND  " + 
			" DDMIID = __paramOriginal_DDMIID " +
			"  AND  " + 
			" DDMAID = __paramOriginal_DDMAID " +
			"  AND  " + 
			" DDDRID = __paramOriginal_DDDRID " +
			"  AND  " + 
			" DDCID = __paramOriginal_DDCID " +
			"  AND  " + 
			" DDCEID = __paramOriginal_DDCEID " +
			"  AND  " + 
			" DDCEDID = __paramOriginal_DDCEDID " +
			"  AND  " + 
			" DDCOID = __paramOriginal_DDCOID " +
			"  AND  " + 
			" DDCCID = __paramOriginal_DDCCID " +
			"  AND  " + 
			" DDCCDID = __paramOriginal_DDCCDID " +
			"  AND  " + 
			" DDFRID = __paramOriginal_DDFRID " +
			"  AND  " + 
			" DDFEQID = __paramOriginal_DDFEQID " +
			"  AND  " + 
			" DDFEVID = __paramOriginal_DDFEVID " +
			"  AND  " + 
			" DDFEXID = __paramOriginal_DDFEXID " +
			"  AND  " + 
			" DDFRLID = __paramOriginal_DDFRLID " +
			"  AND  " + 
			" DDFRMID = __paramOriginal_DDFRMID " +
			"  AND  " + 
			" DDFSBID = __paramOriginal_DDFSBID " +
			"  AND  " + 
			" DDFRVID = __paramOriginal_DDFRVID " +
			"  AND  " + 
			" DOSTMP = __paramOriginal_DOSTMP " +
			"  AND  " + 
			" DDSTMP = __paramOriginal_DDSTMP " +
			"  AND  " + 
			" DTSTMP = __paramOriginal_DTSTMP ", ht, null, QueryType.STORED_PROCEDURE, out recordsaffected);

			#endregion
		}
		#endregion


		#region spPJDocumentContact_SCHEMA
		/// <summary>
		/// Reads thirty-two contact columns, which are the thirty the delete matches on plus
		/// DDFWAID and DRWID. The column list appears in the query text, StoredProcedureColumns,
		/// both alias arrays and the StringCollection in the body, and all five hold the same names
		/// in the same order, so a change to one is carried to the others.
		/// </summary>
		[
		StoredProcedureOriginalQuery ("CREATE PROCEDURE spPJDocumentContact_SCHEMA () AS SELECT DID, DCTYPE, DSEQ, DCID, DDJOB, DDTYPE, DDTID, DDRID, DDSID, DDMID, DDMIID, DDMAID, DDDRID, DDCID, DDCEID, DDCEDID, DDCOID, DDCCID, DDCCDID, DDFRID, DDFEQID, DDFEVID, DDFEXID, DDFRLID, DDFRMID, DDFSBID, DDFRVID, DOSTMP, DDSTMP, DTSTMP, DDFWAID,DRWID FROM PJD_DOCUMENT_DOCUMENT_CONTACT WHERE _RNF_= -1,-1"),
		StoredProcedureTableName ("PJD_DOCUMENT_DOCUMENT_CONTACT"),
		StoredProcedureColumns (new string[] { "DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDTID", "DDRID", "DDSID", "DDMID", "DDMIID", "DDMAID", "DDDRID", "DDCID", "DDCEID", "DDCEDID", "DDCOID", "DDCCID", "DDCCDID", "DDFRID", "DDFEQID", "DDFEVID", "DDFEXID", "DDFRLID", "DDFRMID", "DDFSBID", "DDFRVID", "DOSTMP", "DDSTMP", "DTSTMP", "DDFWAID","DRWID" }),
		StoredProcedureCall ("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJDocumentContact_SCHEMA "),
		StoredProcedureAliasInformation (new string[] { "DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDTID", "DDRID", "DDSID", "DDMID", "DDMIID", "DDMAID", "DDDRID", "DDCID", "DDCEID", "DDCEDID", "DDCOID", "DDCCID", "DDCCDID", "DDFRID", "DDFEQID", "DDFEVID", "DDFEXID", "DDFRLID", "DDFRMID", "DDFSBID", "DDFRVID", "DOSTMP", "DDSTMP", "DTSTMP", "DDFWAID","DRWID" }, new string[] { "DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDTID", "DDRID", "DDSID", "DDMID", "DDMIID", "DDMAID", "DDDRID", "DDCID", "DDCEID", "DDCEDID", "DDCOID", "DDCCID", "DDCCDID", "DDFRID", "DDFEQID", "DDFEVID", "DDFEXID", "DDFRLID", "DDFRMID", "DDFSBID", "DDFRVID", "DOSTMP", "DDSTMP", "DTSTMP", "DDFWAID","DRWID" }, new string[] {"PJD_DOCUMENT_DOCUMENT_CONTACT"}, new string[] {"PJD_DOCUMENT_DOCUMENT_CONTACT"})]
		public static DataSet spPJDocumentContact_SCHEMA(IDataBridge dbconnection, out int recordsaffected)
		{
			#region Method Body

			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			// A fresh DataSet per call receives the scanned table as its only table, which is why
			// Tables[0] below refers to that table.
			DataSet ds = new DataSet();
			// Column order in this collection is the order requested from the bridge and follows
			// StoredProcedureColumns exactly.
			StringCollection sc = new StringCollection();
			sc.Add("DID");
			sc.Add("DCTYPE");
			sc.Add("DSEQ");
			sc.Add("DCID");
			sc.Add("DDJOB");
			sc.Add("DDTYPE");
			sc.Add("DDTID");
			sc.Add("DDRID");
			sc.Add("DDSID");
			sc.Add("DDMID");
			sc.Add("DDMIID");
			sc.Add("DDMAID");
			sc.Add("DDDRID");
			sc.Add("DDCID");
			sc.Add("DDCEID");
			sc.Add("DDCEDID");
			sc.Add("DDCOID");
			sc.Add("DDCCID");
			sc.Add("DDCCDID");
			sc.Add("DDFRID");
			sc.Add("DDFEQID");
			sc.Add("DDFEVID");
			sc.Add("DDFEXID");
			sc.Add("DDFRLID");
			sc.Add("DDFRMID");
			sc.Add("DDFSBID");
			sc.Add("DDFRVID");
			sc.Add("DOSTMP");
			sc.Add("DDSTMP");
			sc.Add("DTSTMP");
			sc.Add("DDFWAID");
			sc.Add("DRWID");
		
			// This read has no parameters, no ordering and no relation ids, so the three
			// Hashtables are passed to the bridge empty.
			Hashtable _paramTable = new Hashtable();
			Hashtable _orderTable = new Hashtable();
			Hashtable relId = new Hashtable();
				recordsaffected=0;
				DataTable table1 = null;
				// The filter text is the same expression as the WHERE in the attribute's query;
				// LockAction.NONE asks for no lock, and the empty last argument is the order
				// string, filled with column names only in spPJFieldReport.
				table1 = dbconnection.ExecuteScan("PJD_DOCUMENT_DOCUMENT_CONTACT", 			" _RNF_ = -1,-1 "
			 , _paramTable, _orderTable, sc, relId, LockAction.NONE, ""); 
				ds.Tables.Add(table1);
				if (table1!=null){
				// An empty Sort leaves the view in the order the bridge returned the rows.
				ds.Tables[0].DefaultView.Sort = "";
				// For a scan, recordsaffected is the number of rows read into the table, not a
				// count of rows changed.
				recordsaffected = ds.Tables[0].Rows.Count; }
				return ds;

			#endregion
		}
		#endregion
		#region spPJDocumentContactForFieldReportHeaderOnly_SCHEMA
		/// <summary>
		/// Follows the same steps as spPJDocumentContact_SCHEMA but asks for ten columns only: DID
		/// through DDTYPE, DDFRID and the three stamp columns DOSTMP, DDSTMP and DTSTMP. The other
		/// DD...ID link columns, DDFWAID and DRWID are not in the result table, so callers reading
		/// those columns need the full schema read.
		/// </summary>
		[
		StoredProcedureOriginalQuery ("CREATE PROCEDURE spPJDocumentContactForFieldReportHeaderOnly_SCHEMA () AS SELECT DID, DCTYPE, DSEQ, DCID, DDJOB, DDTYPE, DDFRID, DOSTMP, DDSTMP, DTSTMP FROM PJD_DOCUMENT_DOCUMENT_CONTACT WHERE _RNF_= -1,-1"),
		StoredProcedureTableName ("PJD_DOCUMENT_DOCUMENT_CONTACT"),
		StoredProcedureCall ("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJDocumentContactForFieldReportHeaderOnly_SCHEMA "),
		StoredProcedureColumns (new string[] { "DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDFRID", "DOSTMP", "DDSTMP", "DTSTMP" }),
		StoredProcedureAliasInformation (new string[] { "DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDFRID", "DOSTMP", "DDSTMP", "DTSTMP" }, new string[] { "DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDFRID", "DOSTMP", "DDSTMP", "DTSTMP" }, new string[] {"PJD_DOCUMENT_DOCUMENT_CONTACT"}, new string[] {"PJD_DOCUMENT_DOCUMENT_CONTACT"})]
		public static DataSet spPJDocumentContactForFieldReportHeaderOnly_SCHEMA(IDataBridge dbconnection, out int recordsaffected)
		{
			#region Method Body

			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			DataSet ds = new DataSet();
			// Ten names, in the same order as this method's StoredProcedureColumns and alias
			// arrays.
			StringCollection sc = new StringCollection();
			sc.Add("DID");
			sc.Add("DCTYPE");
			sc.Add("DSEQ");
			sc.Add("DCID");
			sc.Add("DDJOB");
			sc.Add("DDTYPE");
			sc.Add("DDFRID");
			sc.Add("DOSTMP");
			sc.Add("DDSTMP");
			sc.Add("DTSTMP");
			// Parameter, order and relation tables are empty, as in the full schema read.
			Hashtable _paramTable = new Hashtable();
			Hashtable _orderTable = new Hashtable();
			Hashtable relId = new Hashtable();
				recordsaffected=0;
				DataTable table1 = null;
				// Same filter expression, lock setting and empty order string as the full schema
				// read, against the same table.
				table1 = dbconnection.ExecuteScan("PJD_DOCUMENT_DOCUMENT_CONTACT", 			" _RNF_ = -1,-1 "
			 , _paramTable, _orderTable, sc, relId, LockAction.NONE, ""); 
				ds.Tables.Add(table1);
				if (table1!=null){
				// Empty sort keeps the bridge's row order; the row count then becomes
				// recordsaffected.
				ds.Tables[0].DefaultView.Sort = "";
				recordsaffected = ds.Tables[0].Rows.Count; }
				return ds;

			#endregion
		}
		#endregion

		#region spPJFieldReport
		/// <summary>
		/// Reads fifteen field-report columns ordered by FRCRDTE then FRCRTME, the ORDER BY of the
		/// query text. The filter expression handed to ExecuteScan is empty, and the WhereClause
		/// argument declared in the call string travels only as the __paramWhereClause entry of the
		/// parameter table.
		/// </summary>
		[
		StoredProcedureOriginalQuery ("CREATE PROCEDURE spPJFieldReport (@WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPORT ORDER BY FRCRDTE, FRCRTME"),
		StoredProcedureAliasInformation (new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP","FRRWID" }, new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP","FRRWID" }, new string[] {"PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {"PJF_FIELDREPORTS_FIELD_REPORT"}),
		StoredProcedureColumns (new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP","FRRWID" }),
		StoredProcedureTableName ("PJF_FIELDREPORTS_FIELD_REPORT"),
		StoredProcedureCall ("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReport [!String:WhereClause:Default:@WhereClause]")]
		public static DataSet spPJFieldReport(System.String __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			#region Method Body

			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			DataSet ds = new DataSet();
			// The fifteen names match StoredProcedureColumns and the SELECT list, with FRRWID
			// last; the two by-id and by-job reads below use the identical list.
			StringCollection sc = new StringCollection();
			sc.Add("FRID");
			sc.Add("FRJOB");
			sc.Add("FRFIN");
			sc.Add("FRDESC");
			sc.Add("FRDATE");
			sc.Add("FRTYPE");
			sc.Add("FRNUM");
			sc.Add("FRLOG");
			sc.Add("FRCRBY");
			sc.Add("FRCRDTE");
			sc.Add("FRCRTME");
			sc.Add("FRSTMP");
			sc.Add("FRDSTMP");
			sc.Add("FRTSTMP");
			sc.Add("FRRWID");

			Hashtable _paramTable = new Hashtable();
			// The same key name, __paramWhereClause, is used by every field-report read in this
			// class.
			_paramTable.Add("__paramWhereClause", __paramWhereClause);
			Hashtable _orderTable = new Hashtable();
			Hashtable relId = new Hashtable();
				recordsaffected=0;
				DataTable table1 = null;
				// Here the last argument is "FRCRDTE, FRCRTME", so the bridge is asked for the
				// same order as the query text's ORDER BY.
				table1 = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT",			"", _paramTable, _orderTable, sc, relId, LockAction.NONE, "FRCRDTE, FRCRTME"); 
				ds.Tables.Add(table1);
				if (table1!=null){
				// The view sort repeats the same two columns, so Tables[0].DefaultView lists
				// reports by creation date and, for equal FRCRDTE values, by creation time.
				// DataView sorting affects only the view; Tables[0].Rows keeps the order in which
				// the bridge filled the table.
				ds.Tables[0].DefaultView.Sort = "FRCRDTE, FRCRTME";
				recordsaffected = ds.Tables[0].Rows.Count; }
				return ds;

			#endregion
		}
		#endregion
		#region spPJFieldReportById
		/// <summary>
		/// Reads the field-report rows whose FRID equals the given id, using the same fifteen
		/// columns as spPJFieldReport. Both parameters are placed in the parameter table, and only
		/// __paramFieldReportId is named in the filter; the id is a Double, so the caller passes
		/// the value as stored in FRID.
		/// </summary>
		[
		StoredProcedureOriginalQuery ("CREATE PROCEDURE spPJFieldReportById (@FieldReportId Double, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP ,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRID = @FieldReportId"),
		StoredProcedureTableName ("PJF_FIELDREPORTS_FIELD_REPORT"),
		StoredProcedureCall ("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportById [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]"),
		StoredProcedureColumns (new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP","FRRWID" }),
		StoredProcedureAliasInformation (new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP","FRRWID" }, new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP","FRRWID" }, new string[] {"PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {"PJF_FIELDREPORTS_FIELD_REPORT"})]
		public static DataSet spPJFieldReportById(Double __paramFieldReportId, System.String __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			#region Method Body

			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			DataSet ds = new DataSet();
			StringCollection sc = new StringCollection();
			sc.Add("FRID");
			sc.Add("FRJOB");
			sc.Add("FRFIN");
			sc.Add("FRDESC");
			sc.Add("FRDATE");
			sc.Add("FRTYPE");
			sc.Add("FRNUM");
			sc.Add("FRLOG");
			sc.Add("FRCRBY");
			sc.Add("FRCRDTE");
			sc.Add("FRCRTME");
			sc.Add("FRSTMP");
			sc.Add("FRDSTMP");
			sc.Add("FRTSTMP");
			sc.Add("FRRWID");

			Hashtable _paramTable = new Hashtable();
			// This key supplies the token in the filter " FRID = __paramFieldReportId ", so both
			// spellings change together.
			_paramTable.Add("__paramFieldReportId", __paramFieldReportId);
			_paramTable.Add("__paramWhereClause", __paramWhereClause);
			Hashtable _orderTable = new Hashtable();
			Hashtable relId = new Hashtable();
				recordsaffected=0;
				DataTable table1 = null;
				// No order string is given and the view sort below is empty, so rows appear in the
				// bridge's order; recordsaffected becomes the number of rows whose FRID matched.
				table1 = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT"
		 , " FRID = __paramFieldReportId " , _paramTable, _orderTable, sc, relId, LockAction.NONE, ""); 
				ds.Tables.Add(table1);
				if (table1!=null){
				ds.Tables[0].DefaultView.Sort = "";
				recordsaffected = ds.Tables[0].Rows.Count; }
				return ds;

			#endregion
		}
		#endregion

		#region spPJFieldReportByJob
		/// <summary>
		/// Reads every field report whose FRJOB equals the job string, with the same fifteen
		/// columns as the other field-report reads and no ordering. The same five attributes are
		/// present as on spPJFieldReportById, only listed in a different sequence.
		/// </summary>
		[
		StoredProcedureTableName ("PJF_FIELDREPORTS_FIELD_REPORT"),
		StoredProcedureOriginalQuery ("CREATE PROCEDURE spPJFieldReportByJob (@Job String, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP ,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRJOB = @Job"),
		StoredProcedureColumns (new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP","FRRWID" }),
		StoredProcedureCall ("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportByJob [!String:Job:Default:@Job], [!String:WhereClause:Default:@WhereClause]"),
		StoredProcedureAliasInformation (new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" ,"FRRWID"}, new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP","FRRWID" }, new string[] {"PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {"PJF_FIELDREPORTS_FIELD_REPORT"})]
		public static DataSet spPJFieldReportByJob(System.String __paramJob, System.String __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			#region Method Body

			if (dbconnection == null)
				throw new StoredProcedureException("Bad Connection");
			DataSet ds = new DataSet();
			StringCollection sc = new StringCollection();
			sc.Add("FRID");
			sc.Add("FRJOB");
			sc.Add("FRFIN");
			sc.Add("FRDESC");
			sc.Add("FRDATE");
			sc.Add("FRTYPE");
			sc.Add("FRNUM");
			sc.Add("FRLOG");
			sc.Add("FRCRBY");
			sc.Add("FRCRDTE");
			sc.Add("FRCRTME");
			sc.Add("FRSTMP");
			sc.Add("FRDSTMP");
			sc.Add("FRTSTMP");
			sc.Add("FRRWID");

			Hashtable _paramTable = new Hashtable();
			// __paramJob supplies the token in the filter " FRJOB = __paramJob "; as in the by-id
			// read, __paramWhereClause is added but the filter does not name it.
			_paramTable.Add("__paramJob", __paramJob);
			_paramTable.Add("__paramWhereClause", __paramWhereClause);
			Hashtable _orderTable = new Hashtable();
			Hashtable relId = new Hashtable();
				recordsaffected=0;
				DataTable table1 = null;
				// Empty order argument and, below, an empty view sort, so results keep the
				// bridge's row order; recordsaffected is the number of reports read for that job.
				table1 = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", " FRJOB = __paramJob "
		, _paramTable, _orderTable, sc, relId, LockAction.NONE, ""); 
				ds.Tables.Add(table1);
				if (table1!=null){
				ds.Tables[0].DefaultView.Sort = "";
				recordsaffected = ds.Tables[0].Rows.Count; }
				return ds;

			#endregion
		}
		#endregion

	}
}
