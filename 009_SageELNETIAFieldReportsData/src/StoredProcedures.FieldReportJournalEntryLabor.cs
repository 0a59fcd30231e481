/*
 * Runs fixed queries and writes against the field-report journal-entry and labor tables, with one
 * static method for each operation. Each method hands column lists and parameter tables to an
 * IDataBridge. Read methods call ExecuteScan with a column list and a filter string, wrap the
 * returned DataTable in a new DataSet, and report its row count through recordsaffected. Insert
 * and update build two tables: one keyed by column name with the values to write, and one keyed by
 * parameter name with every argument. They then call ExecuteNonQuery with a five-column table
 * shaped like the SELECT_BACK_COLUMNS of the query attribute. Every method first throws
 * StoredProcedureException when no bridge is given, and no method keeps state between calls.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
/// <summary>
/// Auto-generated stored procedures.
/// </summary>
	public partial class StoredProcedures
	{
		/// <summary>
		/// Reads the journal-entry table with thirteen columns. The
		/// StoredProcedureColumnsAttribute, the alias attribute and the columns collection below
		/// carry the same thirteen names in the same order, from JID to JRWID.
		/// </summary>
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportJournalEntry_SCHEMA () AS SELECT JID,JFRID,JDESC,JCAT,JTIME,JCUST1,JCUST2,JCUST3,JCUST4,JSTAMP,JDSTAMP,JTSTAMP ,JRWID FROM PJF_FIELDREPORTS_JOURNAL_ENTRY WHERE _RNF_=-1,-1")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportJournalEntry_SCHEMA ")]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
		[StoredProcedureColumnsAttribute(new string[] {"JID","JFRID","JDESC","JCAT","JTIME","JCUST1","JCUST2","JCUST3","JCUST4","JSTAMP","JDSTAMP","JTSTAMP","JRWID"})]
		[StoredProcedureAliasInformationAttribute
		(
		new string[] {"JID","JFRID","JDESC","JCAT","JTIME","JCUST1","JCUST2","JCUST3","JCUST4","JSTAMP","JDSTAMP","JTSTAMP","JRWID"} /* select aliases */ ,
		new string[] {"JID","JFRID","JDESC","JCAT","JTIME","JCUST1","JCUST2","JCUST3","JCUST4","JSTAMP","JDSTAMP","JTSTAMP","JRWID"} /* outcolaliases */ ,
		new string[] {"PJF_FIELDREPORTS_JOURNAL_ENTRY"} /* select tables */ ,
		new string[] {"PJF_FIELDREPORTS_JOURNAL_ENTRY"} /* select+join tables */
		)
		]
		public static DataSet spPJFieldReportJournalEntry_SCHEMA(IDataBridge dbconnection, out int recordsaffected) 
		{
			// A null bridge fails here, before anything is built, so callers get
			// StoredProcedureException instead of a NullReferenceException from the scan call.
			if (dbconnection == null) throw new StoredProcedureException("Bad Connection");
			DataSet aDataSet = new DataSet();
			// Names the columns requested from the scan, one for one with the
			// StoredProcedureColumnsAttribute list.
			StringCollection columns = new StringCollection();
			columns.Add("JID");
			columns.Add("JFRID");
			columns.Add("JDESC");
			columns.Add("JCAT");
			columns.Add("JTIME");
			columns.Add("JCUST1");
			columns.Add("JCUST2");
			columns.Add("JCUST3");
			columns.Add("JCUST4");
			columns.Add("JSTAMP");
			columns.Add("JDSTAMP");
			columns.Add("JTSTAMP");
			columns.Add("JRWID");
			// This query takes no arguments, so all three tables stay empty; they are still built
			// because ExecuteScan takes each of them as an argument.
			Hashtable paramhashtable = new Hashtable();
			Hashtable notparamhashtable = new Hashtable();
			Hashtable specialfunctionshashtable = new Hashtable();
			// Stays zero unless the scan returns a table, in which case it becomes that table's
			// row count.
			recordsaffected = 0;
			
			DataTable aDataTable = null;
			// The filter string is the WHERE text of the query attribute, passed as written.
			// LockAction.Default and the empty last argument are the same in every scan in this
			// class.
			aDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_JOURNAL_ENTRY",
			                                        " _RNF_ = -1,-1 ",
			                                        paramhashtable ,
			                                        notparamhashtable,
			                                        columns, 
			                                        specialfunctionshashtable,
			                                        LockAction.Default, "");
			
			
			aDataSet.Tables.Add(aDataTable);
			// Only a returned table has its view sort cleared and its rows counted; for example, a
			// table of 3 rows sets recordsaffected to 3.
			if (aDataTable != null)
			{
				// An empty Sort string leaves the default view in the table's own row order.
				aDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = aDataSet.Tables[0].Rows.Count;
			}
         	// The caller always gets a newly built DataSet whose first table is the scan result.
         	return aDataSet;
		}
		/// <summary>
		/// Reads the labor table with eleven columns; unlike the labor schema and insert methods,
		/// it does not request LRWID.
		/// </summary>
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportLabor (@WhereClause String) AS SELECT LID,LFRID,LREGHRS,LOVTHRS,LCUST1,LCUST2,LCUST3,LCUST4,LSTAMP,LDSTAMP,LTSTAMP FROM PJF_FIELDREPORTS_LABOR")]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_LABOR")]
		[StoredProcedureAliasInformationAttribute
		(
		new string[] {"LID","LFRID","LREGHRS","LOVTHRS","LCUST1","LCUST2","LCUST3","LCUST4","LSTAMP","LDSTAMP","LTSTAMP"} /* select aliases */ ,
		new string[] {"LID","LFRID","LREGHRS","LOVTHRS","LCUST1","LCUST2","LCUST3","LCUST4","LSTAMP","LDSTAMP","LTSTAMP"} /* outcolaliases */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select tables */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select+join tables */
		)
		]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportLabor [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureColumnsAttribute(new string[] {"LID","LFRID","LREGHRS","LOVTHRS","LCUST1","LCUST2","LCUST3","LCUST4","LSTAMP","LDSTAMP","LTSTAMP"})]
		public static DataSet spPJFieldReportLabor(string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) 
		{
			// Same early check as every other method here: no bridge, no query.
			if (dbconnection == null) throw new StoredProcedureException("Bad Connection");
			DataSet aDataSet = new DataSet();
			// The eleven names match the StoredProcedureColumnsAttribute list of this method in
			// order.
			StringCollection columns = new StringCollection();
			columns.Add("LID");
			columns.Add("LFRID");
			columns.Add("LREGHRS");
			columns.Add("LOVTHRS");
			columns.Add("LCUST1");
			columns.Add("LCUST2");
			columns.Add("LCUST3");
			columns.Add("LCUST4");
			columns.Add("LSTAMP");
			columns.Add("LDSTAMP");
			columns.Add("LTSTAMP");
			Hashtable paramhashtable = new Hashtable();
			// The caller's where clause is stored under the key __paramWhereClause, the same token
			// form that the other filters in this class use.
			paramhashtable.Add("__paramWhereClause" , __paramWhereClause);
			Hashtable notparamhashtable = new Hashtable();
			Hashtable specialfunctionshashtable = new Hashtable();
			recordsaffected = 0;
			
			DataTable aDataTable = null;
			// The filter string is empty, matching the query attribute, which has no WHERE clause
			// of its own.
			aDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_LABOR",
			                                        "",
			                                        paramhashtable ,
			                                        notparamhashtable,
			                                        columns, 
			                                        specialfunctionshashtable,
			                                        LockAction.Default, "");
			
			
			// The scan result becomes the first and only table of the new DataSet.
			aDataSet.Tables.Add(aDataTable);
			if (aDataTable != null)
			{
				// As in the other reads, clearing Sort keeps the view in row order before the rows
				// are counted.
				aDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = aDataSet.Tables[0].Rows.Count;
			}
         	// Returns the DataSet; recordsaffected holds the row count, or zero if the scan
         	// returned no table.
         	return aDataSet;
		}
		/// <summary>
		/// Updates every labor column except LID on the row whose eleven columns all equal the
		/// Original arguments. LCUST2, LDSTAMP and LTSTAMP are typed object, so callers can pass
		/// null or DBNull as well as a DateTime or a value convertible to one.
		/// </summary>
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportLabor_UPDATE [!Double:LID:Original:@Original_LID], [!Double:LFRID:Default:@LFRID], [!Double:LFRID:Original:@Original_LFRID], [!Double:LREGHRS:Default:@LREGHRS], [!Double:LREGHRS:Original:@Original_LREGHRS], [!Double:LOVTHRS:Default:@LOVTHRS], [!Double:LOVTHRS:Original:@Original_LOVTHRS], [!String:LCUST1:Default:@LCUST1], [!String:LCUST1:Original:@Original_LCUST1], [!DateTime:LCUST2:Default:@LCUST2], [!DateTime:LCUST2:Original:@Original_LCUST2], [!Boolean:LCUST3:Default:@LCUST3], [!Boolean:LCUST3:Original:@Original_LCUST3], [!Double:LCUST4:Default:@LCUST4], [!Double:LCUST4:Original:@Original_LCUST4], [!String:LSTAMP:Default:@LSTAMP], [!String:LSTAMP:Original:@Original_LSTAMP], [!DateTime:LDSTAMP:Default:@LDSTAMP], [!DateTime:LDSTAMP:Original:@Original_LDSTAMP], [!DateTime:LTSTAMP:Default:@LTSTAMP], [!DateTime:LTSTAMP:Original:@Original_LTSTAMP]")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportLabor_UPDATE ( @Original_LID System.Double, @LFRID System.Double, @Original_LFRID System.Double, @LREGHRS System.Double, @Original_LREGHRS System.Double, @LOVTHRS System.Double, @Original_LOVTHRS System.Double, @LCUST1 System.String, @Original_LCUST1 System.String, @LCUST2 System.DateTime, @Original_LCUST2 System.DateTime, @LCUST3 System.Boolean, @Original_LCUST3 System.Boolean, @LCUST4 System.Double, @Original_LCUST4 System.Double, @LSTAMP System.String, @Original_LSTAMP System.String, @LDSTAMP System.DateTime, @Original_LDSTAMP System.DateTime, @LTSTAMP System.DateTime, @Original_LTSTAMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_LABOR SET LFRID=@LFRID, LREGHRS=@LREGHRS, LOVTHRS=@LOVTHRS, LCUST1=@LCUST1, LCUST2=@LCUST2, LCUST3=@LCUST3, LCUST4=@LCUST4, LSTAMP=@LSTAMP, LDSTAMP=@LDSTAMP, LTSTAMP=@LTSTAMP WHERE LID=@Original_LID and LFRID=@Original_LFRID and LREGHRS=@Original_LREGHRS and LOVTHRS=@Original_LOVTHRS and LCUST1=@Original_LCUST1 and LCUST2=@Original_LCUST2 and LCUST3=@Original_LCUST3 and LCUST4=@Original_LCUST4 and LSTAMP=@Original_LSTAMP and LDSTAMP=@Original_LDSTAMP and LTSTAMP=@Original_LTSTAMP SELECT_BACK_COLUMNS = LCUST2 as DateTime, LSTAMP as String, LDSTAMP as DateTime, LTSTAMP as DateTime BY LID as Double")]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_LABOR")]
		[StoredProcedureAliasInformationAttribute
		(
		new string[] {} /* select aliases */ ,
		new string[] {} /* outcolaliases */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select tables */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select+join tables */
		)
		]
		public static DataTable spPJFieldReportLabor_UPDATE(System.Double __paramOriginal_LID, System.Double __paramLFRID, System.Double __paramOriginal_LFRID, System.Double __paramLREGHRS, System.Double __paramOriginal_LREGHRS, System.Double __paramLOVTHRS, System.Double __paramOriginal_LOVTHRS, System.String __paramLCUST1, System.String __paramOriginal_LCUST1, System.Object __paramLCUST2, System.Object __paramOriginal_LCUST2, System.Boolean __paramLCUST3, System.Boolean __paramOriginal_LCUST3, System.Double __paramLCUST4, System.Double __paramOriginal_LCUST4, System.String __paramLSTAMP, System.String __paramOriginal_LSTAMP, System.Object __paramLDSTAMP, System.Object __paramOriginal_LDSTAMP, System.Object __paramLTSTAMP, System.Object __paramOriginal_LTSTAMP, IDataBridge dbconnection, out int recordsaffected) 
		{
			// Checked before either parameter table is built.
			if (dbconnection == null) throw new StoredProcedureException("Bad Connection");
			// Zeroed first; ExecuteNonQuery then assigns it through its out argument.
			recordsaffected = 0;
			// Keyed by column name and holding the values to write. LID is left out because the
			// SET list of the query never changes it.
			Hashtable paramhashtable = new Hashtable();
			// The values are already typed System.Double, so the hashtable holds them boxed as
			// Double, which the call attribute also declares.
			paramhashtable.Add("LFRID",__paramLFRID);
			paramhashtable.Add("LREGHRS",__paramLREGHRS);
			paramhashtable.Add("LOVTHRS",__paramLOVTHRS);
			// The string goes in as given, null included.
			paramhashtable.Add("LCUST1",__paramLCUST1);
			// Null and DBNull pass through untouched, because Convert.ToDateTime would turn null
			// into DateTime.MinValue and throw InvalidCastException on DBNull. Any other value is
			// converted: a DateTime stays as it is, and a string is parsed with the current
			// culture, so an unparsable string throws FormatException here, before the bridge is
			// called.
			paramhashtable.Add("LCUST2",(__paramLCUST2==null|| __paramLCUST2 is System.DBNull) ? __paramLCUST2 : Convert.ToDateTime(__paramLCUST2));
			paramhashtable.Add("LCUST3",__paramLCUST3);
			paramhashtable.Add("LCUST4",__paramLCUST4);
			paramhashtable.Add("LSTAMP",__paramLSTAMP);
			// Same null and DBNull guard as LCUST2, applied to LDSTAMP.
			paramhashtable.Add("LDSTAMP",(__paramLDSTAMP==null|| __paramLDSTAMP is System.DBNull) ? __paramLDSTAMP : Convert.ToDateTime(__paramLDSTAMP));
			// Same guard again, for LTSTAMP.
			paramhashtable.Add("LTSTAMP",(__paramLTSTAMP==null|| __paramLTSTAMP is System.DBNull) ? __paramLTSTAMP : Convert.ToDateTime(__paramLTSTAMP));
			// Keyed by parameter name and holding every argument, new and original, exactly as
			// passed. Date objects are not converted here, unlike in paramhashtable.
			Hashtable notparamhashtable = new Hashtable();
			notparamhashtable.Add("__paramOriginal_LID",__paramOriginal_LID);
			notparamhashtable.Add("__paramLFRID",__paramLFRID);
			notparamhashtable.Add("__paramOriginal_LFRID",__paramOriginal_LFRID);
			notparamhashtable.Add("__paramLREGHRS",__paramLREGHRS);
			notparamhashtable.Add("__paramOriginal_LREGHRS",__paramOriginal_LREGHRS);
			notparamhashtable.Add("__paramLOVTHRS",__paramLOVTHRS);
			notparamhashtable.Add("__paramOriginal_LOVTHRS",__paramOriginal_LOVTHRS);
			notparamhashtable.Add("__paramLCUST1",__paramLCUST1);
			notparamhashtable.Add("__paramOriginal_LCUST1",__paramOriginal_LCUST1);
			notparamhashtable.Add("__paramLCUST2",__paramLCUST2);
			notparamhashtable.Add("__paramOriginal_LCUST2",__paramOriginal_LCUST2);
			notparamhashtable.Add("__paramLCUST3",__paramLCUST3);
			notparamhashtable.Add("__paramOriginal_LCUST3",__paramOriginal_LCUST3);
			notparamhashtable.Add("__paramLCUST4",__paramLCUST4);
			notparamhashtable.Add("__paramOriginal_LCUST4",__paramOriginal_LCUST4);
			notparamhashtable.Add("__paramLSTAMP",__paramLSTAMP);
			notparamhashtable.Add("__paramOriginal_LSTAMP",__paramOriginal_LSTAMP);
			notparamhashtable.Add("__paramLDSTAMP",__paramLDSTAMP);
			notparamhashtable.Add("__paramOriginal_LDSTAMP",__paramOriginal_LDSTAMP);
			notparamhashtable.Add("__paramLTSTAMP",__paramLTSTAMP);
			notparamhashtable.Add("__paramOriginal_LTSTAMP",__paramOriginal_LTSTAMP);
			// Shaped like the SELECT_BACK_COLUMNS list in the query attribute, with the same names
			// and types: LID as the key, plus LCUST2, LSTAMP, LDSTAMP and LTSTAMP. It is handed to
			// the bridge together with the update.
			DataTable aDataTable = new DataTable();
			aDataTable.Columns.Add("LID",Type.GetType("System.Double"));
			aDataTable.Columns.Add("LCUST2",Type.GetType("System.DateTime"));
			aDataTable.Columns.Add("LSTAMP",Type.GetType("System.String"));
			aDataTable.Columns.Add("LDSTAMP",Type.GetType("System.DateTime"));
			aDataTable.Columns.Add("LTSTAMP",Type.GetType("System.DateTime"));
			
			// Each __paramOriginal_ token in the filter names a key of notparamhashtable, the
			// first table passed; paramhashtable supplies the columns to set. Because the filter
			// requires all eleven columns to equal their originals, a row changed after it was
			// read no longer matches.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_LABOR",
				                           " LID = __paramOriginal_LID   AND   LFRID = __paramOriginal_LFRID   AND   LREGHRS = __paramOriginal_LREGHRS   AND   LOVTHRS = __paramOriginal_LOVTHRS   AND   LCUST1 = __paramOriginal_LCUST1   AND   LCUST2 = __paramOriginal_LCUST2   AND   LCUST3 = __paramOriginal_LCUST3   AND   LCUST4 = __paramOriginal_LCUST4   AND   LSTAMP = __paramOriginal_LSTAMP   AND   LDSTAMP = __paramOriginal_LDSTAMP   AND   LTSTAMP = __paramOriginal_LTSTAMP ",
										notparamhashtable,
										paramhashtable,
										QueryType.Update,
				                        aDataTable,
										out recordsaffected);
			if (aDataTable.Columns.Count > 0)
			{
				// The table returned is the one built above and passed to the bridge.
				return aDataTable;
			}
			return null;
		}
		/// <summary>
		/// Inserts one labor row with all twelve columns, LRWID included, and returns the same
		/// select-back table shape as the update.
		/// </summary>
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportLabor_INSERT (@LID System.Double, @LFRID System.Double, @LREGHRS System.Double, @LOVTHRS System.Double, @LCUST1 System.String, @LCUST2 System.DateTime, @LCUST3 System.Boolean, @LCUST4 System.Double, @LSTAMP System.String, @LDSTAMP System.DateTime, @LTSTAMP System.DateTime, @LRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_LABOR (LID, LFRID, LREGHRS, LOVTHRS, LCUST1, LCUST2, LCUST3, LCUST4, LSTAMP, LDSTAMP, LTSTAMP, LRWID) VALUES(@LID, @LFRID, @LREGHRS, @LOVTHRS, @LCUST1, @LCUST2, @LCUST3, @LCUST4, @LSTAMP, @LDSTAMP, @LTSTAMP, @LRWID) SELECT_BACK_COLUMNS = LCUST2 as DateTime, LSTAMP as String, LDSTAMP as DateTime, LTSTAMP as DateTime BY LID as Double")]
		[StoredProcedureAliasInformationAttribute
		(
		new string[] {} /* select aliases */ ,
		new string[] {} /* outcolaliases */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select tables */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select+join tables */
		)
		]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_LABOR")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportLabor_INSERT [!Double:LID:Default:@LID], [!Double:LFRID:Default:@LFRID], [!Double:LREGHRS:Default:@LREGHRS], [!Double:LOVTHRS:Default:@LOVTHRS], [!String:LCUST1:Default:@LCUST1], [!DateTime:LCUST2:Default:@LCUST2], [!Boolean:LCUST3:Default:@LCUST3], [!Double:LCUST4:Default:@LCUST4], [!String:LSTAMP:Default:@LSTAMP], [!DateTime:LDSTAMP:Default:@LDSTAMP], [!DateTime:LTSTAMP:Default:@LTSTAMP], [!String:LRWID:Default:@LRWID]")]
		public static DataTable spPJFieldReportLabor_INSERT(System.Double __paramLID, System.Double __paramLFRID, System.Double __paramLREGHRS, System.Double __paramLOVTHRS, System.String __paramLCUST1, System.Object __paramLCUST2, System.Boolean __paramLCUST3, System.Double __paramLCUST4, System.String __paramLSTAMP, System.Object __paramLDSTAMP, System.Object __paramLTSTAMP, System.String __paramLRWID, IDataBridge dbconnection, out int recordsaffected) 
		{
			// Same early failure on a missing bridge as the update.
			if (dbconnection == null) throw new StoredProcedureException("Bad Connection");
			recordsaffected = 0;
			// One entry per inserted column, keyed by column name and in the same order as the
			// INSERT column list. LID is included here because an insert supplies it.
			Hashtable paramhashtable = new Hashtable();
			paramhashtable.Add("LID",__paramLID);
			paramhashtable.Add("LFRID",__paramLFRID);
			paramhashtable.Add("LREGHRS",__paramLREGHRS);
			paramhashtable.Add("LOVTHRS",__paramLOVTHRS);
			paramhashtable.Add("LCUST1",__paramLCUST1);
			// Same null and DBNull guard as in the update, so a null date reaches the bridge as
			// null rather than as DateTime.MinValue.
			paramhashtable.Add("LCUST2",(__paramLCUST2==null|| __paramLCUST2 is System.DBNull) ? __paramLCUST2 : Convert.ToDateTime(__paramLCUST2));
			paramhashtable.Add("LCUST3",__paramLCUST3);
			paramhashtable.Add("LCUST4",__paramLCUST4);
			paramhashtable.Add("LSTAMP",__paramLSTAMP);
			// Same guard for LDSTAMP.
			paramhashtable.Add("LDSTAMP",(__paramLDSTAMP==null|| __paramLDSTAMP is System.DBNull) ? __paramLDSTAMP : Convert.ToDateTime(__paramLDSTAMP));
			// Same guard for LTSTAMP.
			paramhashtable.Add("LTSTAMP",(__paramLTSTAMP==null|| __paramLTSTAMP is System.DBNull) ? __paramLTSTAMP : Convert.ToDateTime(__paramLTSTAMP));
			// LRWID is written only by the insert; the update neither sets nor compares it.
			paramhashtable.Add("LRWID",__paramLRWID);
			// Mirrors every argument under its parameter name, with date objects left unconverted.
			Hashtable notparamhashtable = new Hashtable();
			notparamhashtable.Add("__paramLID",__paramLID);
			notparamhashtable.Add("__paramLFRID",__paramLFRID);
			notparamhashtable.Add("__paramLREGHRS",__paramLREGHRS);
			notparamhashtable.Add("__paramLOVTHRS",__paramLOVTHRS);
			notparamhashtable.Add("__paramLCUST1",__paramLCUST1);
			notparamhashtable.Add("__paramLCUST2",__paramLCUST2);
			notparamhashtable.Add("__paramLCUST3",__paramLCUST3);
			notparamhashtable.Add("__paramLCUST4",__paramLCUST4);
			notparamhashtable.Add("__paramLSTAMP",__paramLSTAMP);
			notparamhashtable.Add("__paramLDSTAMP",__paramLDSTAMP);
			notparamhashtable.Add("__paramLTSTAMP",__paramLTSTAMP);
			notparamhashtable.Add("__paramLRWID",__paramLRWID);
			// The same five columns and types as the update's select-back table, matching this
			// method's SELECT_BACK_COLUMNS.
			DataTable aDataTable = new DataTable();
			aDataTable.Columns.Add("LID",Type.GetType("System.Double"));
			aDataTable.Columns.Add("LCUST2",Type.GetType("System.DateTime"));
			aDataTable.Columns.Add("LSTAMP",Type.GetType("System.String"));
			aDataTable.Columns.Add("LDSTAMP",Type.GetType("System.DateTime"));
			aDataTable.Columns.Add("LTSTAMP",Type.GetType("System.DateTime"));
			
			// The filter string is empty because an insert matches no existing row;
			// QueryType.Insert selects the operation.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_LABOR",
				                           "",
										notparamhashtable,
										paramhashtable,
										QueryType.Insert,
				                        aDataTable,
										out recordsaffected);
			if (aDataTable.Columns.Count > 0)
			{
				return aDataTable;
			}
			return null;
		}
		/// <summary>
		/// Deletes the labor rows whose eleven columns equal the Original arguments. Nothing is
		/// written or returned apart from the count through recordsaffected.
		/// </summary>
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportLabor_DELETE (@Original_LID System.Double, @Original_LFRID System.Double, @Original_LREGHRS System.Double, @Original_LOVTHRS System.Double, @Original_LCUST1 System.String, @Original_LCUST2 System.DateTime, @Original_LCUST3 System.Boolean, @Original_LCUST4 System.Double, @Original_LSTAMP System.String, @Original_LDSTAMP System.DateTime, @Original_LTSTAMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_LABOR WHERE LID=@Original_LID and LFRID=@Original_LFRID and LREGHRS=@Original_LREGHRS and LOVTHRS=@Original_LOVTHRS and LCUST1=@Original_LCUST1 and LCUST2=@Original_LCUST2 and LCUST3=@Original_LCUST3 and LCUST4=@Original_LCUST4 and LSTAMP=@Original_LSTAMP and LDSTAMP=@Original_LDSTAMP and LTSTAMP=@Original_LTSTAMP")]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_LABOR")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportLabor_DELETE [!Double:LID:Original:@Original_LID], [!Double:LFRID:Original:@Original_LFRID], [!Double:LREGHRS:Original:@Original_LREGHRS], [!Double:LOVTHRS:Original:@Original_LOVTHRS], [!String:LCUST1:Original:@Original_LCUST1], [!DateTime:LCUST2:Original:@Original_LCUST2], [!Boolean:LCUST3:Original:@Original_LCUST3], [!Double:LCUST4:Original:@Original_LCUST4], [!String:LSTAMP:Original:@Original_LSTAMP], [!DateTime:LDSTAMP:Original:@Original_LDSTAMP], [!DateTime:LTSTAMP:Original:@Original_LTSTAMP]")]
		[StoredProcedureAliasInformationAttribute
		(
		new string[] {} /* select aliases */ ,
		new string[] {} /* outcolaliases */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select tables */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select+join tables */
		)
		]
		public static void spPJFieldReportLabor_DELETE(System.Double __paramOriginal_LID, System.Double __paramOriginal_LFRID, System.Double __paramOriginal_LREGHRS, System.Double __paramOriginal_LOVTHRS, System.String __paramOriginal_LCUST1, System.Object __paramOriginal_LCUST2, System.Boolean __paramOriginal_LCUST3, System.Double __paramOriginal_LCUST4, System.String __paramOriginal_LSTAMP, System.Object __paramOriginal_LDSTAMP, System.Object __paramOriginal_LTSTAMP, IDataBridge dbconnection, out int recordsaffected) 
		{
			// A null bridge throws before any table is built.
			if (dbconnection == null) throw new StoredProcedureException("Bad Connection");
			// Only the filter values are needed, so one table keyed by parameter name is built,
			// and the date objects go in as passed with no conversion.
			Hashtable paramhashtable = new Hashtable();
			paramhashtable.Add("__paramOriginal_LID",__paramOriginal_LID);
			paramhashtable.Add("__paramOriginal_LFRID",__paramOriginal_LFRID);
			paramhashtable.Add("__paramOriginal_LREGHRS",__paramOriginal_LREGHRS);
			paramhashtable.Add("__paramOriginal_LOVTHRS",__paramOriginal_LOVTHRS);
			paramhashtable.Add("__paramOriginal_LCUST1",__paramOriginal_LCUST1);
			paramhashtable.Add("__paramOriginal_LCUST2",__paramOriginal_LCUST2);
			paramhashtable.Add("__paramOriginal_LCUST3",__paramOriginal_LCUST3);
			paramhashtable.Add("__paramOriginal_LCUST4",__paramOriginal_LCUST4);
			paramhashtable.Add("__paramOriginal_LSTAMP",__paramOriginal_LSTAMP);
			paramhashtable.Add("__paramOriginal_LDSTAMP",__paramOriginal_LDSTAMP);
			paramhashtable.Add("__paramOriginal_LTSTAMP",__paramOriginal_LTSTAMP);
			// Zeroed first; the call below also assigns it as an out argument.
			recordsaffected = 0;
			// Uses the same filter string as the update. Null goes in the slot that holds column
			// values to write, since a delete writes none, and this call passes no result table.
			dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_LABOR",
				                           " LID = __paramOriginal_LID   AND   LFRID = __paramOriginal_LFRID   AND   LREGHRS = __paramOriginal_LREGHRS   AND   LOVTHRS = __paramOriginal_LOVTHRS   AND   LCUST1 = __paramOriginal_LCUST1   AND   LCUST2 = __paramOriginal_LCUST2   AND   LCUST3 = __paramOriginal_LCUST3   AND   LCUST4 = __paramOriginal_LCUST4   AND   LSTAMP = __paramOriginal_LSTAMP   AND   LDSTAMP = __paramOriginal_LDSTAMP   AND   LTSTAMP = __paramOriginal_LTSTAMP ",
										paramhashtable,
										null,
										QueryType.Delete,
										out recordsaffected);
		}
		/// <summary>
		/// Reads the labor table with the same fixed filter as the journal-entry schema method,
		/// requesting twelve columns with LRWID included.
		/// </summary>
		[StoredProcedureAliasInformationAttribute
		(
		new string[] {"LID","LFRID","LREGHRS","LOVTHRS","LCUST1","LCUST2","LCUST3","LCUST4","LSTAMP","LDSTAMP","LTSTAMP","LRWID"} /* select aliases */ ,
		new string[] {"LID","LFRID","LREGHRS","LOVTHRS","LCUST1","LCUST2","LCUST3","LCUST4","LSTAMP","LDSTAMP","LTSTAMP","LRWID"} /* outcolaliases */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select tables */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select+join tables */
		)
		]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_LABOR")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportLabor_SCHEMA ")]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportLabor_SCHEMA () AS SELECT LID,LFRID,LREGHRS,LOVTHRS,LCUST1,LCUST2,LCUST3,LCUST4,LSTAMP,LDSTAMP,LTSTAMP,LRWID FROM PJF_FIELDREPORTS_LABOR WHERE _RNF_=-1,-1")]
		[StoredProcedureColumnsAttribute(new string[] {"LID","LFRID","LREGHRS","LOVTHRS","LCUST1","LCUST2","LCUST3","LCUST4","LSTAMP","LDSTAMP","LTSTAMP","LRWID"})]
		public static DataSet spPJFieldReportLabor_SCHEMA(IDataBridge dbconnection, out int recordsaffected) 
		{
			// Same early check as the other methods.
			if (dbconnection == null) throw new StoredProcedureException("Bad Connection");
			DataSet aDataSet = new DataSet();
			// Twelve names, in the order of the StoredProcedureColumnsAttribute list, ending with
			// LRWID.
			StringCollection columns = new StringCollection();
			columns.Add("LID");
			columns.Add("LFRID");
			columns.Add("LREGHRS");
			columns.Add("LOVTHRS");
			columns.Add("LCUST1");
			columns.Add("LCUST2");
			columns.Add("LCUST3");
			columns.Add("LCUST4");
			columns.Add("LSTAMP");
			columns.Add("LDSTAMP");
			columns.Add("LTSTAMP");
			columns.Add("LRWID");
			// No arguments, so the three tables are empty but still passed.
			Hashtable paramhashtable = new Hashtable();
			Hashtable notparamhashtable = new Hashtable();
			Hashtable specialfunctionshashtable = new Hashtable();
			// Stays zero unless a table comes back.
			recordsaffected = 0;
			
			DataTable aDataTable = null;
			// The filter is the WHERE text from the query attribute, identical to the one in the
			// journal-entry schema scan except for the table it runs on.
			aDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_LABOR",
			                                        " _RNF_ = -1,-1 ",
			                                        paramhashtable ,
			                                        notparamhashtable,
			                                        columns, 
			                                        specialfunctionshashtable,
			                                        LockAction.Default, "");
			
			
			aDataSet.Tables.Add(aDataTable);
			// Row count and sort are set only when the scan returned a table.
			if (aDataTable != null)
			{
				// Clears any sort on the default view before counting.
				aDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = aDataSet.Tables[0].Rows.Count;
			}
         	// The DataSet holds the scan result as its only table.
         	return aDataSet;
		}
		/// <summary>
		/// Reads the labor rows whose LFRID equals the given report id, with the same eleven
		/// columns as the unfiltered labor read.
		/// </summary>
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportLaborByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT LID,LFRID,LREGHRS,LOVTHRS,LCUST1,LCUST2,LCUST3,LCUST4,LSTAMP,LDSTAMP,LTSTAMP FROM PJF_FIELDREPORTS_LABOR Where LFRID = @FieldReportId")]
		[StoredProcedureColumnsAttribute(new string[] {"LID","LFRID","LREGHRS","LOVTHRS","LCUST1","LCUST2","LCUST3","LCUST4","LSTAMP","LDSTAMP","LTSTAMP"})]
		[StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_LABOR")]
		[StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportLaborByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureAliasInformationAttribute
		(
		new string[] {"LID","LFRID","LREGHRS","LOVTHRS","LCUST1","LCUST2","LCUST3","LCUST4","LSTAMP","LDSTAMP","LTSTAMP"} /* select aliases */ ,
		new string[] {"LID","LFRID","LREGHRS","LOVTHRS","LCUST1","LCUST2","LCUST3","LCUST4","LSTAMP","LDSTAMP","LTSTAMP"} /* outcolaliases */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select tables */ ,
		new string[] {"PJF_FIELDREPORTS_LABOR"} /* select+join tables */
		)
		]
		public static DataSet spPJFieldReportLaborByFieldReportId(System.Double __paramFieldReportId, System.String __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) 
		{
			// A null bridge throws before the id is used.
			if (dbconnection == null) throw new StoredProcedureException("Bad Connection");
			DataSet aDataSet = new DataSet();
			// The eleven names match this method's StoredProcedureColumnsAttribute, without LRWID.
			StringCollection columns = new StringCollection();
			columns.Add("LID");
			columns.Add("LFRID");
			columns.Add("LREGHRS");
			columns.Add("LOVTHRS");
			columns.Add("LCUST1");
			columns.Add("LCUST2");
			columns.Add("LCUST3");
			columns.Add("LCUST4");
			columns.Add("LSTAMP");
			columns.Add("LDSTAMP");
			columns.Add("LTSTAMP");
			// Both arguments are stored under their parameter names; the filter names only
			// __paramFieldReportId, so an id of 42 reads the rows with LFRID equal to 42.
			Hashtable paramhashtable = new Hashtable();
			paramhashtable.Add("__paramFieldReportId" , __paramFieldReportId);
			paramhashtable.Add("__paramWhereClause" , __paramWhereClause);
			Hashtable notparamhashtable = new Hashtable();
			Hashtable specialfunctionshashtable = new Hashtable();
			recordsaffected = 0;
			
			DataTable aDataTable = null;
			// The filter token __paramFieldReportId matches the paramhashtable key above; the
			// query attribute carries the same condition as its WHERE text.
			aDataTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_LABOR",
			                                        " LFRID = __paramFieldReportId ",
			                                        paramhashtable ,
			                                        notparamhashtable,
			                                        columns, 
			                                        specialfunctionshashtable,
			                                        LockAction.Default, "");
			
			
			// The scan result becomes the first table of the new DataSet.
			aDataSet.Tables.Add(aDataTable);
			if (aDataTable != null)
			{
				// Clears the view sort, then counts the rows; for example, five labor rows on
				// report 42 give recordsaffected 5.
				aDataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = aDataSet.Tables[0].Rows.Count;
			}
         	// Returns the DataSet even when the id matched no rows.
         	return aDataSet;
		}
	}
}
