/*
 * Wraps reads and writes of the PJF_FIELDREPORTS_JOURNAL_ENTRY table as static methods that each
 * take an IDataBridge and report a row count through an out parameter. Three select methods differ
 * only in the filter text they pass to ExecuteScan: none, a JID match, or a JFRID match. The
 * delete, insert and update methods pass their inputs to ExecuteNonQuery in Hashtables keyed by
 * names that the filter text also uses. The attributes on each method record the procedure text,
 * call signature, table and columns it stands for. No state is shared between calls, and every
 * collection is built fresh inside the method that uses it.
 */
namespace Sage.ELNETIA.FieldReportsData
{
    using Sage.Data.ELNETIA;
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;

    public partial class StoredProcedures
    {
        /// <summary>
        /// Returns all rows of the journal entry table, because the filter passed to ExecuteScan is
        /// empty, wrapped as the only table of a new DataSet; recordsaffected ends as the number of
        /// rows in that table.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportJournalEntry (@WhereClause String) AS SELECT JID,JFRID,JDESC,JCAT,JTIME,JCUST1,JCUST2,JCUST3,JCUST4,JSTAMP,JDSTAMP,JTSTAMP FROM PJF_FIELDREPORTS_JOURNAL_ENTRY")]
        [StoredProcedureColumns(new string[] { "JID", "JFRID", "JDESC", "JCAT", "JTIME", "JCUST1", "JCUST2", "JCUST3", "JCUST4", "JSTAMP", "JDSTAMP", "JTSTAMP" })]
        [StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportJournalEntry [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureAliasInformation(new string[] { "JID", "JFRID", "JDESC", "JCAT", "JTIME", "JCUST1", "JCUST2", "JCUST3", "JCUST4", "JSTAMP", "JDSTAMP", "JTSTAMP" }, new string[] { "JID", "JFRID", "JDESC", "JCAT", "JTIME", "JCUST1", "JCUST2", "JCUST3", "JCUST4", "JSTAMP", "JDSTAMP", "JTSTAMP" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" })]
        public static DataSet spPJFieldReportJournalEntry(string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
        {
            // The connection is checked before anything is built, so a missing bridge surfaces as
            // a StoredProcedureException rather than a NullReferenceException from the ExecuteScan
            // call further down.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet ds = new DataSet();
            // These twelve names match, in the same order, the StoredProcedureColumns attribute
            // above. A column added to one list but not the other leaves the attribute and the
            // scan describing different columns.
            StringCollection requiredCols = new StringCollection();
            requiredCols.Add("JID");
            requiredCols.Add("JFRID");
            requiredCols.Add("JDESC");
            requiredCols.Add("JCAT");
            requiredCols.Add("JTIME");
            requiredCols.Add("JCUST1");
            requiredCols.Add("JCUST2");
            requiredCols.Add("JCUST3");
            requiredCols.Add("JCUST4");
            requiredCols.Add("JSTAMP");
            requiredCols.Add("JDSTAMP");
            requiredCols.Add("JTSTAMP");
            // The key is the parameter name itself, so a filter that refers to __paramWhereClause
            // can name this value by that same spelling.
            Hashtable paramvalues = new Hashtable();
            paramvalues.Add("__paramWhereClause", __paramWhereClause);
            // Both tables are passed to ExecuteScan empty; this read supplies no column values and
            // no alias mappings.
            Hashtable retrievevalues = new Hashtable();
            Hashtable relateAliasTableName = new Hashtable();
            // An out parameter must be assigned on every path, so it starts at 0 and stays 0 when
            // the scan returns no table.
            recordsaffected = 0;
            DataTable dt = null;
            // The empty filter string places no condition on the scan, and LockAction.Default is
            // the lock setting passed for this read.
            dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_JOURNAL_ENTRY", "", paramvalues, retrievevalues, requiredCols, relateAliasTableName, LockAction.Default, "");
            ds.Tables.Add(dt);
            if (dt != null)
            {
                // An empty sort expression clears any sort on the default view, so the view lists
                // rows in table order.
                ds.Tables[0].DefaultView.Sort = "";
                // The count is taken from the table after the scan, so a scan that returns 3 rows
                // sets recordsaffected to 3, and an empty table sets 0.
                recordsaffected = ds.Tables[0].Rows.Count;
            }
            return ds;
        }

        /// <summary>
        /// Returns the journal entry rows whose JID equals the given Id, using the same column list
        /// and DataSet wrapping as the unfiltered read. For example, Id 42 yields the rows with JID
        /// 42 and recordsaffected equal to their count, which is 0 when none match.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] { "JID", "JFRID", "JDESC", "JCAT", "JTIME", "JCUST1", "JCUST2", "JCUST3", "JCUST4", "JSTAMP", "JDSTAMP", "JTSTAMP" }, new string[] { "JID", "JFRID", "JDESC", "JCAT", "JTIME", "JCUST1", "JCUST2", "JCUST3", "JCUST4", "JSTAMP", "JDSTAMP", "JTSTAMP" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" })]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportJournalEntryById [!Double:Id:Default:@Id], [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportJournalEntryById (@Id Double, @WhereClause String) AS SELECT JID,JFRID,JDESC,JCAT,JTIME,JCUST1,JCUST2,JCUST3,JCUST4,JSTAMP,JDSTAMP,JTSTAMP FROM PJF_FIELDREPORTS_JOURNAL_ENTRY WHERE JID = @Id")]
        [StoredProcedureColumns(new string[] { "JID", "JFRID", "JDESC", "JCAT", "JTIME", "JCUST1", "JCUST2", "JCUST3", "JCUST4", "JSTAMP", "JDSTAMP", "JTSTAMP" })]
        [StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
        public static DataSet spPJFieldReportJournalEntryById(double __paramId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
        {
            // Checked first so a missing bridge stops the call before any collections are built.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet ds = new DataSet();
            StringCollection requiredCols = new StringCollection();
            requiredCols.Add("JID");
            requiredCols.Add("JFRID");
            requiredCols.Add("JDESC");
            requiredCols.Add("JCAT");
            requiredCols.Add("JTIME");
            requiredCols.Add("JCUST1");
            requiredCols.Add("JCUST2");
            requiredCols.Add("JCUST3");
            requiredCols.Add("JCUST4");
            requiredCols.Add("JSTAMP");
            requiredCols.Add("JDSTAMP");
            requiredCols.Add("JTSTAMP");
            Hashtable paramvalues = new Hashtable();
            // The filter text passed to ExecuteScan names this value as __paramId, so the key and
            // the token in the filter have to be spelled identically.
            paramvalues.Add("__paramId", __paramId);
            paramvalues.Add("__paramWhereClause", __paramWhereClause);
            Hashtable retrievevalues = new Hashtable();
            Hashtable relateAliasTableName = new Hashtable();
            recordsaffected = 0;
            DataTable dt = null;
            // JID is compared against a double, matching the Double type the call attribute gives
            // the Id parameter.
            dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_JOURNAL_ENTRY", " JID = __paramId ", paramvalues, retrievevalues, requiredCols, relateAliasTableName, LockAction.Default, "");
            ds.Tables.Add(dt);
            if (dt != null)
            {
                // Clears any sort on the default view, as in the unfiltered read.
                ds.Tables[0].DefaultView.Sort = "";
                recordsaffected = ds.Tables[0].Rows.Count;
            }
            return ds;
        }

        /// <summary>
        /// Returns every journal entry that belongs to one field report, selected by its JFRID
        /// column. For example, FieldReportId 7 returns each row whose JFRID is 7, and
        /// recordsaffected becomes the number of rows returned.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportJournalEntryByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT JID,JFRID,JDESC,JCAT,JTIME,JCUST1,JCUST2,JCUST3,JCUST4,JSTAMP,JDSTAMP,JTSTAMP FROM PJF_FIELDREPORTS_JOURNAL_ENTRY WHERE JFRID = @FieldReportId")]
        [StoredProcedureAliasInformation(new string[] { "JID", "JFRID", "JDESC", "JCAT", "JTIME", "JCUST1", "JCUST2", "JCUST3", "JCUST4", "JSTAMP", "JDSTAMP", "JTSTAMP" }, new string[] { "JID", "JFRID", "JDESC", "JCAT", "JTIME", "JCUST1", "JCUST2", "JCUST3", "JCUST4", "JSTAMP", "JDSTAMP", "JTSTAMP" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" })]
        [StoredProcedureColumns(new string[] { "JID", "JFRID", "JDESC", "JCAT", "JTIME", "JCUST1", "JCUST2", "JCUST3", "JCUST4", "JSTAMP", "JDSTAMP", "JTSTAMP" })]
        [StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportJournalEntryByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
        public static DataSet spPJFieldReportJournalEntryByFieldReportId(double __paramFieldReportId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
        {
            // Checked first, as in the other reads, so a missing bridge raises
            // StoredProcedureException.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet ds = new DataSet();
            StringCollection requiredCols = new StringCollection();
            requiredCols.Add("JID");
            requiredCols.Add("JFRID");
            requiredCols.Add("JDESC");
            requiredCols.Add("JCAT");
            requiredCols.Add("JTIME");
            requiredCols.Add("JCUST1");
            requiredCols.Add("JCUST2");
            requiredCols.Add("JCUST3");
            requiredCols.Add("JCUST4");
            requiredCols.Add("JSTAMP");
            requiredCols.Add("JDSTAMP");
            requiredCols.Add("JTSTAMP");
            Hashtable paramvalues = new Hashtable();
            // The key must stay identical to the __paramFieldReportId token in the filter text
            // below.
            paramvalues.Add("__paramFieldReportId", __paramFieldReportId);
            paramvalues.Add("__paramWhereClause", __paramWhereClause);
            Hashtable retrievevalues = new Hashtable();
            Hashtable relateAliasTableName = new Hashtable();
            recordsaffected = 0;
            DataTable dt = null;
            // Only the filter differs from the other two reads: it compares JFRID, not JID, with
            // the supplied value.
            dt = dbconnection.ExecuteScan("PJF_FIELDREPORTS_JOURNAL_ENTRY", " JFRID = __paramFieldReportId ", paramvalues, retrievevalues, requiredCols, relateAliasTableName, LockAction.Default, "");
            ds.Tables.Add(dt);
            if (dt != null)
            {
                // As in the other reads, the view sort is cleared and the row count becomes
                // recordsaffected.
                ds.Tables[0].DefaultView.Sort = "";
                recordsaffected = ds.Tables[0].Rows.Count;
            }
            return ds;
        }

        /// <summary>
        /// Deletes a row only when all twelve of its columns still equal the original values given.
        /// If any column was changed after the caller read the row, the filter no longer matches
        /// and that row is kept. The three date parameters are typed object so that null or DBNull
        /// can be passed for an empty date.
        /// </summary>
        [StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
        [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" })]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportJournalEntry_DELETE (@Original_JID System.Double, @Original_JFRID System.Double, @Original_JDESC System.String, @Original_JCAT System.String, @Original_JTIME System.String, @Original_JCUST1 System.String, @Original_JCUST2 System.DateTime, @Original_JCUST3 System.Boolean, @Original_JCUST4 System.Double, @Original_JSTAMP System.String, @Original_JDSTAMP System.DateTime, @Original_JTSTAMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_JOURNAL_ENTRY WHERE JID=@Original_JID and JFRID=@Original_JFRID and JDESC=@Original_JDESC and JCAT=@Original_JCAT and JTIME=@Original_JTIME and JCUST1=@Original_JCUST1 and JCUST2=@Original_JCUST2 and JCUST3=@Original_JCUST3 and JCUST4=@Original_JCUST4 and JSTAMP=@Original_JSTAMP and JDSTAMP=@Original_JDSTAMP and JTSTAMP=@Original_JTSTAMP")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportJournalEntry_DELETE [!Double:JID:Original:@Original_JID], [!Double:JFRID:Original:@Original_JFRID], [!String:JDESC:Original:@Original_JDESC], [!String:JCAT:Original:@Original_JCAT], [!String:JTIME:Original:@Original_JTIME], [!String:JCUST1:Original:@Original_JCUST1], [!DateTime:JCUST2:Original:@Original_JCUST2], [!Boolean:JCUST3:Original:@Original_JCUST3], [!Double:JCUST4:Original:@Original_JCUST4], [!String:JSTAMP:Original:@Original_JSTAMP], [!DateTime:JDSTAMP:Original:@Original_JDSTAMP], [!DateTime:JTSTAMP:Original:@Original_JTSTAMP]")]
        public static void spPJFieldReportJournalEntry_DELETE(double __paramOriginal_JID, double __paramOriginal_JFRID, string __paramOriginal_JDESC, string __paramOriginal_JCAT, string __paramOriginal_JTIME, string __paramOriginal_JCUST1, object __paramOriginal_JCUST2, bool __paramOriginal_JCUST3, double __paramOriginal_JCUST4, string __paramOriginal_JSTAMP, object __paramOriginal_JDSTAMP, object __paramOriginal_JTSTAMP, IDataBridge dbconnection, out int recordsaffected)
        {
            // Checked first, so no parameters are gathered for a missing bridge.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Each original value is stored under the same __paramOriginal_ name that the delete
            // filter below uses for it.
            Hashtable paramvalues = new Hashtable();
            paramvalues.Add("__paramOriginal_JID", __paramOriginal_JID);
            paramvalues.Add("__paramOriginal_JFRID", __paramOriginal_JFRID);
            paramvalues.Add("__paramOriginal_JDESC", __paramOriginal_JDESC);
            paramvalues.Add("__paramOriginal_JCAT", __paramOriginal_JCAT);
            paramvalues.Add("__paramOriginal_JTIME", __paramOriginal_JTIME);
            paramvalues.Add("__paramOriginal_JCUST1", __paramOriginal_JCUST1);
            paramvalues.Add("__paramOriginal_JCUST2", __paramOriginal_JCUST2);
            paramvalues.Add("__paramOriginal_JCUST3", __paramOriginal_JCUST3);
            paramvalues.Add("__paramOriginal_JCUST4", __paramOriginal_JCUST4);
            paramvalues.Add("__paramOriginal_JSTAMP", __paramOriginal_JSTAMP);
            paramvalues.Add("__paramOriginal_JDSTAMP", __paramOriginal_JDSTAMP);
            paramvalues.Add("__paramOriginal_JTSTAMP", __paramOriginal_JTSTAMP);
            // Assigned before the call to meet the out rule; ExecuteNonQuery then sets it through
            // its own out parameter.
            recordsaffected = 0;
            // The filter ANDs one equality per column, twelve in all. The slot for column values
            // is null because a delete writes none.
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_JOURNAL_ENTRY", " JID = __paramOriginal_JID   AND   JFRID = __paramOriginal_JFRID   AND   JDESC = __paramOriginal_JDESC   AND   JCAT = __paramOriginal_JCAT   AND   JTIME = __paramOriginal_JTIME   AND   JCUST1 = __paramOriginal_JCUST1   AND   JCUST2 = __paramOriginal_JCUST2   AND   JCUST3 = __paramOriginal_JCUST3   AND   JCUST4 = __paramOriginal_JCUST4   AND   JSTAMP = __paramOriginal_JSTAMP   AND   JDSTAMP = __paramOriginal_JDSTAMP   AND   JTSTAMP = __paramOriginal_JTSTAMP ", paramvalues, null, QueryType.Delete, out recordsaffected);
        }

        /// <summary>
        /// Inserts one journal entry from thirteen values, including JRWID, which none of the read
        /// methods select. It returns a DataTable whose columns match the SELECT_BACK_COLUMNS list
        /// in the attribute: JID plus JCUST2, JSTAMP, JDSTAMP and JTSTAMP.
        /// </summary>
        [StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportJournalEntry_INSERT [!Double:JID:Default:@JID], [!Double:JFRID:Default:@JFRID], [!String:JDESC:Default:@JDESC], [!String:JCAT:Default:@JCAT], [!String:JTIME:Default:@JTIME], [!String:JCUST1:Default:@JCUST1], [!DateTime:JCUST2:Default:@JCUST2], [!Boolean:JCUST3:Default:@JCUST3], [!Double:JCUST4:Default:@JCUST4], [!String:JSTAMP:Default:@JSTAMP], [!DateTime:JDSTAMP:Default:@JDSTAMP], [!DateTime:JTSTAMP:Default:@JTSTAMP], [!String:JRWID:Default:@JRWID]")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportJournalEntry_INSERT (@JID System.Double, @JFRID System.Double, @JDESC System.String, @JCAT System.String, @JTIME System.String, @JCUST1 System.String, @JCUST2 System.DateTime, @JCUST3 System.Boolean, @JCUST4 System.Double, @JSTAMP System.String, @JDSTAMP System.DateTime, @JTSTAMP System.DateTime, @JRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_JOURNAL_ENTRY (JID, JFRID, JDESC, JCAT, JTIME, JCUST1, JCUST2, JCUST3, JCUST4, JSTAMP, JDSTAMP, JTSTAMP, JRWID) VALUES(@JID, @JFRID, @JDESC, @JCAT, @JTIME, @JCUST1, @JCUST2, @JCUST3, @JCUST4, @JSTAMP, @JDSTAMP, @JTSTAMP, @JRWID) SELECT_BACK_COLUMNS = JCUST2 as DateTime, JSTAMP as String, JDSTAMP as DateTime, JTSTAMP as DateTime BY JID as Double")]
        [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" })]
        public static DataTable spPJFieldReportJournalEntry_INSERT(double __paramJID, double __paramJFRID, string __paramJDESC, string __paramJCAT, string __paramJTIME, string __paramJCUST1, object __paramJCUST2, bool __paramJCUST3, double __paramJCUST4, string __paramJSTAMP, object __paramJDSTAMP, object __paramJTSTAMP, string __paramJRWID, IDataBridge dbconnection, out int recordsaffected)
        {
            // Checked first, so nothing is converted or gathered for a missing bridge.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Set before any other work so the out parameter has a value however the method
            // continues.
            recordsaffected = 0;
            // The values to write are keyed by bare column names, unlike paramvalues below, which
            // uses the __param names.
            Hashtable retrievevalues = new Hashtable();
            retrievevalues.Add("JID", __paramJID);
            retrievevalues.Add("JFRID", __paramJFRID);
            retrievevalues.Add("JDESC", __paramJDESC);
            retrievevalues.Add("JCAT", __paramJCAT);
            retrievevalues.Add("JTIME", __paramJTIME);
            retrievevalues.Add("JCUST1", __paramJCUST1);
            // A null or DBNull date is kept as it is, so the column can be left empty. Any other
            // value goes through Convert.ToDateTime: a DateTime passes through unchanged, a date
            // string is parsed, and a value that cannot convert throws before the database is
            // touched.
            retrievevalues.Add("JCUST2", ((__paramJCUST2 == null) || (__paramJCUST2 is DBNull)) ? __paramJCUST2 : Convert.ToDateTime(__paramJCUST2));
            retrievevalues.Add("JCUST3", __paramJCUST3);
            retrievevalues.Add("JCUST4", __paramJCUST4);
            retrievevalues.Add("JSTAMP", __paramJSTAMP);
            // Same null, DBNull or Convert.ToDateTime handling as JCUST2.
            retrievevalues.Add("JDSTAMP", ((__paramJDSTAMP == null) || (__paramJDSTAMP is DBNull)) ? __paramJDSTAMP : Convert.ToDateTime(__paramJDSTAMP));
            retrievevalues.Add("JTSTAMP", ((__paramJTSTAMP == null) || (__paramJTSTAMP is DBNull)) ? __paramJTSTAMP : Convert.ToDateTime(__paramJTSTAMP));
            retrievevalues.Add("JRWID", __paramJRWID);
            // This table holds the raw, unconverted inputs under their __param names; the insert
            // filter is empty, so nothing here is compared against existing rows.
            Hashtable paramvalues = new Hashtable();
            paramvalues.Add("__paramJID", __paramJID);
            paramvalues.Add("__paramJFRID", __paramJFRID);
            paramvalues.Add("__paramJDESC", __paramJDESC);
            paramvalues.Add("__paramJCAT", __paramJCAT);
            paramvalues.Add("__paramJTIME", __paramJTIME);
            paramvalues.Add("__paramJCUST1", __paramJCUST1);
            paramvalues.Add("__paramJCUST2", __paramJCUST2);
            paramvalues.Add("__paramJCUST3", __paramJCUST3);
            paramvalues.Add("__paramJCUST4", __paramJCUST4);
            paramvalues.Add("__paramJSTAMP", __paramJSTAMP);
            paramvalues.Add("__paramJDSTAMP", __paramJDSTAMP);
            paramvalues.Add("__paramJTSTAMP", __paramJTSTAMP);
            paramvalues.Add("__paramJRWID", __paramJRWID);
            // The five columns and their types mirror the select-back list in the attribute. The
            // table is handed to ExecuteNonQuery as the place for the values read back, keyed by
            // JID.
            DataTable resultdt = new DataTable();
            resultdt.Columns.Add("JID", typeof(double));
            resultdt.Columns.Add("JCUST2", typeof(DateTime));
            resultdt.Columns.Add("JSTAMP", typeof(string));
            resultdt.Columns.Add("JDSTAMP", typeof(DateTime));
            resultdt.Columns.Add("JTSTAMP", typeof(DateTime));
            // Passes the column values, the parameter table and the result table together, with
            // QueryType.Insert.
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_JOURNAL_ENTRY", "", paramvalues, retrievevalues, QueryType.Insert, resultdt, out recordsaffected);
            // Five columns were added above, so this count is zero only if the call left the table
            // with none; in that case the method returns null.
            if (resultdt.Columns.Count > 0)
            {
                return resultdt;
            }
            return null;
        }

        /// <summary>
        /// Overwrites eleven columns of one row; JID itself is never changed and appears only as an
        /// original value in the filter. The row is found by all twelve original values, so a row
        /// changed since it was read is not updated. It returns the same five select-back columns
        /// as the insert.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" })]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportJournalEntry_UPDATE ( @Original_JID System.Double, @JFRID System.Double, @Original_JFRID System.Double, @JDESC System.String, @Original_JDESC System.String, @JCAT System.String, @Original_JCAT System.String, @JTIME System.String, @Original_JTIME System.String, @JCUST1 System.String, @Original_JCUST1 System.String, @JCUST2 System.DateTime, @Original_JCUST2 System.DateTime, @JCUST3 System.Boolean, @Original_JCUST3 System.Boolean, @JCUST4 System.Double, @Original_JCUST4 System.Double, @JSTAMP System.String, @Original_JSTAMP System.String, @JDSTAMP System.DateTime, @Original_JDSTAMP System.DateTime, @JTSTAMP System.DateTime, @Original_JTSTAMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_JOURNAL_ENTRY SET JFRID=@JFRID, JDESC=@JDESC, JCAT=@JCAT, JTIME=@JTIME, JCUST1=@JCUST1, JCUST2=@JCUST2, JCUST3=@JCUST3, JCUST4=@JCUST4, JSTAMP=@JSTAMP, JDSTAMP=@JDSTAMP, JTSTAMP=@JTSTAMP WHERE JID=@Original_JID and JFRID=@Original_JFRID and JDESC=@Original_JDESC and JCAT=@Original_JCAT and JTIME=@Original_JTIME and JCUST1=@Original_JCUST1 and JCUST2=@Original_JCUST2 and JCUST3=@Original_JCUST3 and JCUST4=@Original_JCUST4 and JSTAMP=@Original_JSTAMP and JDSTAMP=@Original_JDSTAMP and JTSTAMP=@Original_JTSTAMP SELECT_BACK_COLUMNS = JCUST2 as DateTime, JSTAMP as String, JDSTAMP as DateTime, JTSTAMP as DateTime BY JID as Double")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportJournalEntry_UPDATE [!Double:JID:Original:@Original_JID], [!Double:JFRID:Default:@JFRID], [!Double:JFRID:Original:@Original_JFRID], [!String:JDESC:Default:@JDESC], [!String:JDESC:Original:@Original_JDESC], [!String:JCAT:Default:@JCAT], [!String:JCAT:Original:@Original_JCAT], [!String:JTIME:Default:@JTIME], [!String:JTIME:Original:@Original_JTIME], [!String:JCUST1:Default:@JCUST1], [!String:JCUST1:Original:@Original_JCUST1], [!DateTime:JCUST2:Default:@JCUST2], [!DateTime:JCUST2:Original:@Original_JCUST2], [!Boolean:JCUST3:Default:@JCUST3], [!Boolean:JCUST3:Original:@Original_JCUST3], [!Double:JCUST4:Default:@JCUST4], [!Double:JCUST4:Original:@Original_JCUST4], [!String:JSTAMP:Default:@JSTAMP], [!String:JSTAMP:Original:@Original_JSTAMP], [!DateTime:JDSTAMP:Default:@JDSTAMP], [!DateTime:JDSTAMP:Original:@Original_JDSTAMP], [!DateTime:JTSTAMP:Default:@JTSTAMP], [!DateTime:JTSTAMP:Original:@Original_JTSTAMP]")]
        [StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
        public static DataTable spPJFieldReportJournalEntry_UPDATE(double __paramOriginal_JID, double __paramJFRID, double __paramOriginal_JFRID, string __paramJDESC, string __paramOriginal_JDESC, string __paramJCAT, string __paramOriginal_JCAT, string __paramJTIME, string __paramOriginal_JTIME, string __paramJCUST1, string __paramOriginal_JCUST1, object __paramJCUST2, object __paramOriginal_JCUST2, bool __paramJCUST3, bool __paramOriginal_JCUST3, double __paramJCUST4, double __paramOriginal_JCUST4, string __paramJSTAMP, string __paramOriginal_JSTAMP, object __paramJDSTAMP, object __paramOriginal_JDSTAMP, object __paramJTSTAMP, object __paramOriginal_JTSTAMP, IDataBridge dbconnection, out int recordsaffected)
        {
            // Checked first, as in every method here.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            // These are the new values for the eleven SET columns. No JID entry is added, which
            // keeps the key fixed.
            Hashtable retrievevalues = new Hashtable();
            retrievevalues.Add("JFRID", __paramJFRID);
            retrievevalues.Add("JDESC", __paramJDESC);
            retrievevalues.Add("JCAT", __paramJCAT);
            retrievevalues.Add("JTIME", __paramJTIME);
            retrievevalues.Add("JCUST1", __paramJCUST1);
            // New date values get the same null, DBNull or Convert.ToDateTime handling as in the
            // insert. The Original_ date values are not converted and reach paramvalues as given.
            retrievevalues.Add("JCUST2", ((__paramJCUST2 == null) || (__paramJCUST2 is DBNull)) ? __paramJCUST2 : Convert.ToDateTime(__paramJCUST2));
            retrievevalues.Add("JCUST3", __paramJCUST3);
            retrievevalues.Add("JCUST4", __paramJCUST4);
            retrievevalues.Add("JSTAMP", __paramJSTAMP);
            retrievevalues.Add("JDSTAMP", ((__paramJDSTAMP == null) || (__paramJDSTAMP is DBNull)) ? __paramJDSTAMP : Convert.ToDateTime(__paramJDSTAMP));
            retrievevalues.Add("JTSTAMP", ((__paramJTSTAMP == null) || (__paramJTSTAMP is DBNull)) ? __paramJTSTAMP : Convert.ToDateTime(__paramJTSTAMP));
            // Each new value is paired with its original under separate __param and
            // __paramOriginal_ keys; only the originals are named in the filter text.
            Hashtable paramvalues = new Hashtable();
            paramvalues.Add("__paramOriginal_JID", __paramOriginal_JID);
            paramvalues.Add("__paramJFRID", __paramJFRID);
            paramvalues.Add("__paramOriginal_JFRID", __paramOriginal_JFRID);
            paramvalues.Add("__paramJDESC", __paramJDESC);
            paramvalues.Add("__paramOriginal_JDESC", __paramOriginal_JDESC);
            paramvalues.Add("__paramJCAT", __paramJCAT);
            paramvalues.Add("__paramOriginal_JCAT", __paramOriginal_JCAT);
            paramvalues.Add("__paramJTIME", __paramJTIME);
            paramvalues.Add("__paramOriginal_JTIME", __paramOriginal_JTIME);
            paramvalues.Add("__paramJCUST1", __paramJCUST1);
            paramvalues.Add("__paramOriginal_JCUST1", __paramOriginal_JCUST1);
            paramvalues.Add("__paramJCUST2", __paramJCUST2);
            paramvalues.Add("__paramOriginal_JCUST2", __paramOriginal_JCUST2);
            paramvalues.Add("__paramJCUST3", __paramJCUST3);
            paramvalues.Add("__paramOriginal_JCUST3", __paramOriginal_JCUST3);
            paramvalues.Add("__paramJCUST4", __paramJCUST4);
            paramvalues.Add("__paramOriginal_JCUST4", __paramOriginal_JCUST4);
            paramvalues.Add("__paramJSTAMP", __paramJSTAMP);
            paramvalues.Add("__paramOriginal_JSTAMP", __paramOriginal_JSTAMP);
            paramvalues.Add("__paramJDSTAMP", __paramJDSTAMP);
            paramvalues.Add("__paramOriginal_JDSTAMP", __paramOriginal_JDSTAMP);
            paramvalues.Add("__paramJTSTAMP", __paramJTSTAMP);
            paramvalues.Add("__paramOriginal_JTSTAMP", __paramOriginal_JTSTAMP);
            // Built with the same five columns and types as in the insert, matching this method's
            // select-back list.
            DataTable resultdt = new DataTable();
            resultdt.Columns.Add("JID", typeof(double));
            resultdt.Columns.Add("JCUST2", typeof(DateTime));
            resultdt.Columns.Add("JSTAMP", typeof(string));
            resultdt.Columns.Add("JDSTAMP", typeof(DateTime));
            resultdt.Columns.Add("JTSTAMP", typeof(DateTime));
            // The filter is the same twelve-term match as the delete. For example, if JDESC
            // changed after the row was read, the JDESC term fails and the row keeps its current
            // values.
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_JOURNAL_ENTRY", " JID = __paramOriginal_JID   AND   JFRID = __paramOriginal_JFRID   AND   JDESC = __paramOriginal_JDESC   AND   JCAT = __paramOriginal_JCAT   AND   JTIME = __paramOriginal_JTIME   AND   JCUST1 = __paramOriginal_JCUST1   AND   JCUST2 = __paramOriginal_JCUST2   AND   JCUST3 = __paramOriginal_JCUST3   AND   JCUST4 = __paramOriginal_JCUST4   AND   JSTAMP = __paramOriginal_JSTAMP   AND   JDSTAMP = __paramOriginal_JDSTAMP   AND   JTSTAMP = __paramOriginal_JTSTAMP ", paramvalues, retrievevalues, QueryType.Update, resultdt, out recordsaffected);
            // As in the insert, this returns null only when the result table ends the call with no
            // columns.
            if (resultdt.Columns.Count > 0)
            {
                return resultdt;
            }
            return null;
        }
    }
}
