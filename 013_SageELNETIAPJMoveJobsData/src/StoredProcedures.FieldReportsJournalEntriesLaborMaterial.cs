/*
 * Provides static stored-procedure entry points for three field-report tables: journal entries,
 * labor and material. They delete rows, insert rows and read rows. Each method first checks the
 * connection, then packs its arguments into Hashtables and hands them to a single IDataBridge
 * call. Deletes and reads pass a filter string whose tokens are the hashtable keys. Inserts pass
 * two tables: one keyed by column name, with date arguments converted to DateTime, and one keyed
 * by parameter name. Reads return a DataSet whose first table is the scan result, inserts return
 * the bridge-filled result table or null, deletes report only the count, and the methods keep no
 * state of their own.
 */
namespace Sage.ELNETIA.PJMoveJobsData 
{
using System;
using System.Collections;
using System.Data;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;

public partial class StoredProcedures
{

    /// <summary>
    /// Deletes one journal entry row. The row must match JID and the JSTAMP, JDSTAMP and JTSTAMP
    /// values the caller passes, and _PUSHDOWN_ must equal 2. A row whose stamp columns no longer
    /// hold those values does not match the filter. The parameter lists in these attributes follow
    /// the C# signature order. The date parameters are typed object so that null or DBNull can be
    /// passed.
    /// </summary>
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsJournalEntries_DELETE (@Original_JID System.Double, @Original_JFRID System.Double, @Original_JDESC System.String, @Original_JCAT System.String, @Original_JTIME System.String, @Original_JCUST1 System.String, @Original_JCUST2 System.DateTime, @Original_JCUST3 System.Boolean, @Original_JCUST4 System.Double, @Original_JSTAMP System.String, @Original_JDSTAMP System.DateTime, @Original_JTSTAMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_JOURNAL_ENTRY WHERE JID=@Original_JID and JSTAMP=@Original_JSTAMP and JDSTAMP=@Original_JDSTAMP and JTSTAMP=@Original_JTSTAMP and _PUSHDOWN_=2")]
    [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" })]
    [StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
    [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsJournalEntries_DELETE [!Double:JID:Original:@Original_JID], [!Double:JFRID:Original:@Original_JFRID], [!String:JDESC:Original:@Original_JDESC], [!String:JCAT:Original:@Original_JCAT], [!String:JTIME:Original:@Original_JTIME], [!String:JCUST1:Original:@Original_JCUST1], [!DateTime:JCUST2:Original:@Original_JCUST2], [!Boolean:JCUST3:Original:@Original_JCUST3], [!Double:JCUST4:Original:@Original_JCUST4], [!String:JSTAMP:Original:@Original_JSTAMP], [!DateTime:JDSTAMP:Original:@Original_JDSTAMP], [!DateTime:JTSTAMP:Original:@Original_JTSTAMP]")]
    public static void spAllFieldReportsJournalEntries_DELETE(System.Double __paramOriginal_JID, System.Double __paramOriginal_JFRID, System.String __paramOriginal_JDESC, System.String __paramOriginal_JCAT, System.String __paramOriginal_JTIME, System.String __paramOriginal_JCUST1, System.Object __paramOriginal_JCUST2, System.Boolean __paramOriginal_JCUST3, System.Double __paramOriginal_JCUST4, System.String __paramOriginal_JSTAMP, System.Object __paramOriginal_JDSTAMP, System.Object __paramOriginal_JTSTAMP, IDataBridge dbconnection, out System.Int32 recordsaffected)
    {
        // The connection check comes first in every method here, so a null bridge throws before
        // any collection is built and before recordsaffected is assigned.
        if(dbconnection == null)
            throw new StoredProcedureException("Bad Connection");

        // Keys must equal the tokens in the filter string below, such as __paramOriginal_JID,
        // because the filter names its values only by these keys. A key and its token must be
        // renamed together. Hashtable.Add throws on a duplicate key, so each name may appear once.
        Hashtable _paramList = new Hashtable();
        _paramList.Add("__paramOriginal_JID", __paramOriginal_JID);
        _paramList.Add("__paramOriginal_JFRID", __paramOriginal_JFRID);
        _paramList.Add("__paramOriginal_JDESC", __paramOriginal_JDESC);
        _paramList.Add("__paramOriginal_JCAT", __paramOriginal_JCAT);
        _paramList.Add("__paramOriginal_JTIME", __paramOriginal_JTIME);
        _paramList.Add("__paramOriginal_JCUST1", __paramOriginal_JCUST1);
        // The date arguments go in exactly as passed, with no DateTime conversion, unlike the
        // column-keyed table on the insert path.
        _paramList.Add("__paramOriginal_JCUST2", __paramOriginal_JCUST2);
        _paramList.Add("__paramOriginal_JCUST3", __paramOriginal_JCUST3);
        _paramList.Add("__paramOriginal_JCUST4", __paramOriginal_JCUST4);
        _paramList.Add("__paramOriginal_JSTAMP", __paramOriginal_JSTAMP);
        _paramList.Add("__paramOriginal_JDSTAMP", __paramOriginal_JDSTAMP);
        _paramList.Add("__paramOriginal_JTSTAMP", __paramOriginal_JTSTAMP);

        // recordsaffected is assigned here because an out argument must be set before the call. It
        // is then passed on as the bridge call's own out parameter, which supplies the final
        // count.
        recordsaffected = 0;
        // The filter text mirrors the WHERE clause in the original query attribute. Null is passed
        // where the insert path passes its column-keyed table.
        dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_JOURNAL_ENTRY" , " JID = __paramOriginal_JID   AND   JSTAMP = __paramOriginal_JSTAMP   AND   JDSTAMP = __paramOriginal_JDSTAMP   AND   JTSTAMP = __paramOriginal_JTSTAMP   AND   _PUSHDOWN_ = 2 ", _paramList , null , QueryType.DELETE , out recordsaffected);

    }

    /// <summary>
    /// Inserts one journal entry row from fifteen column values, including JRWID, __NOTES__ and
    /// __LINKS__. Returns the result table the bridge fills, or null when the bridge adds no
    /// columns to it.
    /// </summary>
    [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsJournalEntries_INSERT [!Double:JID:Default:@JID], [!Double:JFRID:Default:@JFRID], [!String:JDESC:Default:@JDESC], [!String:JCAT:Default:@JCAT], [!String:JTIME:Default:@JTIME], [!String:JCUST1:Default:@JCUST1], [!DateTime:JCUST2:Default:@JCUST2], [!Boolean:JCUST3:Default:@JCUST3], [!Double:JCUST4:Default:@JCUST4], [!String:JSTAMP:Default:@JSTAMP], [!DateTime:JDSTAMP:Default:@JDSTAMP], [!DateTime:JTSTAMP:Default:@JTSTAMP], [!String:JRWID:Default:@JRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsJournalEntries_INSERT (@JID System.Double, @JFRID System.Double, @JDESC System.String, @JCAT System.String, @JTIME System.String, @JCUST1 System.String, @JCUST2 System.DateTime, @JCUST3 System.Boolean, @JCUST4 System.Double, @JSTAMP System.String, @JDSTAMP System.DateTime, @JTSTAMP System.DateTime, @JRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_JOURNAL_ENTRY (JID, JFRID, JDESC, JCAT, JTIME, JCUST1, JCUST2, JCUST3, JCUST4, JSTAMP, JDSTAMP, JTSTAMP, JRWID, __NOTES__, __LINKS__) VALUES(@JID, @JFRID, @JDESC, @JCAT, @JTIME, @JCUST1, @JCUST2, @JCUST3, @JCUST4, @JSTAMP, @JDSTAMP, @JTSTAMP, @JRWID, @__NOTES__, @__LINKS__)")]
    [StoredProcedureTableName("PJF_FIELDREPORTS_JOURNAL_ENTRY")]
    [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" }, new string[] { "PJF_FIELDREPORTS_JOURNAL_ENTRY" })]
    public static System.Data.DataTable spAllFieldReportsJournalEntries_INSERT(System.Double __paramJID, System.Double __paramJFRID, System.String __paramJDESC, System.String __paramJCAT, System.String __paramJTIME, System.String __paramJCUST1, System.Object __paramJCUST2, System.Boolean __paramJCUST3, System.Double __paramJCUST4, System.String __paramJSTAMP, System.Object __paramJDSTAMP, System.Object __paramJTSTAMP, System.String __paramJRWID, System.String __param__NOTES__, System.String __param__LINKS__, IDataBridge dbconnection, out System.Int32 recordsaffected)
    {
        if(dbconnection == null)
            throw new StoredProcedureException("Bad Connection");

        recordsaffected = 0;

        // paramList is keyed by bare column names and holds the values written into the new row.
        // _paramList below repeats every value under its __param name, and both go to the bridge
        // together.
        Hashtable paramList = new Hashtable();
        paramList.Add("JID", __paramJID);
        paramList.Add("JFRID", __paramJFRID);
        paramList.Add("JDESC", __paramJDESC);
        paramList.Add("JCAT", __paramJCAT);
        paramList.Add("JTIME", __paramJTIME);
        paramList.Add("JCUST1", __paramJCUST1);
        // When JCUST2 is neither null nor DBNull, it is normalized with Convert.ToDateTime. A
        // DateTime passes through unchanged, and a string is parsed under the current culture,
        // throwing FormatException if it cannot be parsed. A type with no date conversion, such as
        // an int, throws InvalidCastException. All of this happens before the database call; null
        // and DBNull are stored unchanged.
        paramList.Add("JCUST2", (__paramJCUST2 != null && (! (__paramJCUST2 is System.DBNull))) ? (System.Convert.ToDateTime(__paramJCUST2)) : (__paramJCUST2));
        paramList.Add("JCUST3", __paramJCUST3);
        paramList.Add("JCUST4", __paramJCUST4);
        paramList.Add("JSTAMP", __paramJSTAMP);
        // JDSTAMP and JTSTAMP follow the same null, DBNull and conversion rule as JCUST2.
        paramList.Add("JDSTAMP", (__paramJDSTAMP != null && (! (__paramJDSTAMP is System.DBNull))) ? (System.Convert.ToDateTime(__paramJDSTAMP)) : (__paramJDSTAMP));
        paramList.Add("JTSTAMP", (__paramJTSTAMP != null && (! (__paramJTSTAMP is System.DBNull))) ? (System.Convert.ToDateTime(__paramJTSTAMP)) : (__paramJTSTAMP));
        paramList.Add("JRWID", __paramJRWID);
        paramList.Add("__NOTES__", __param__NOTES__);
        paramList.Add("__LINKS__", __param__LINKS__);
        // This second table keeps the raw arguments. Its dates are the unconverted objects even
        // where paramList holds a converted DateTime.
        Hashtable _paramList = new Hashtable();
        _paramList.Add("__paramJID", __paramJID);
        _paramList.Add("__paramJFRID", __paramJFRID);
        _paramList.Add("__paramJDESC", __paramJDESC);
        _paramList.Add("__paramJCAT", __paramJCAT);
        _paramList.Add("__paramJTIME", __paramJTIME);
        _paramList.Add("__paramJCUST1", __paramJCUST1);
        _paramList.Add("__paramJCUST2", __paramJCUST2);
        _paramList.Add("__paramJCUST3", __paramJCUST3);
        _paramList.Add("__paramJCUST4", __paramJCUST4);
        _paramList.Add("__paramJSTAMP", __paramJSTAMP);
        _paramList.Add("__paramJDSTAMP", __paramJDSTAMP);
        _paramList.Add("__paramJTSTAMP", __paramJTSTAMP);
        _paramList.Add("__paramJRWID", __paramJRWID);
        _paramList.Add("__param__NOTES__", __param__NOTES__);
        _paramList.Add("__param__LINKS__", __param__LINKS__);

        // The empty DataTable is handed to the bridge to fill, and its column count afterwards
        // decides the return value.
        System.Data.DataTable results = new System.Data.DataTable();
        dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_JOURNAL_ENTRY", "", _paramList, paramList, QueryType.INSERT, results, out recordsaffected);
        // If the bridge added no columns, the method returns null rather than an empty table, so
        // callers must check for null. A call that fills two columns returns that table.
        // recordsaffected comes from the bridge either way.
        if (results.Columns.Count>0)
		{
			return results;
		}
		return null;
    }

    /// <summary>
    /// Reads every column of the labor rows whose LFRID equals fieldReportIndex and whose
    /// _PUSHDOWN_ is 2. Returns them as the single table of a new DataSet, with recordsaffected set
    /// to the row count.
    /// </summary>
    [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spLaborForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spLaborForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_LABOR WHERE LFRID=@fieldReportIndex and _PUSHDOWN_=2")]
    [StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJF_FIELDREPORTS_LABOR" }, new string[] { "PJF_FIELDREPORTS_LABOR" })]
    [StoredProcedureTableName("PJF_FIELDREPORTS_LABOR")]
    [StoredProcedureColumns(new string[] { "*" })]
    public static System.Data.DataSet spLaborForFieldReport(System.Double __paramfieldReportIndex, IDataBridge dbconnection, out System.Int32 recordsaffected)
    {
        if(dbconnection == null)
            throw new StoredProcedureException("Bad Connection");

        // The table-name collection, column list and order spec created below are all passed to
        // the scan empty. This matches the "*" selection and the absence of an ORDER BY in the
        // original query.
        DataSet ds = new DataSet();
        StringCollection _tableNames = new StringCollection();

        Hashtable _paramList = new Hashtable();
        // This single key matches the __paramfieldReportIndex token in the scan filter, so the two
        // must be spelled alike.
        _paramList.Add("__paramfieldReportIndex", __paramfieldReportIndex);

        Hashtable _columnList = new Hashtable();
        Hashtable _orderSpec = new Hashtable();
        recordsaffected = 0;
        System.Data.DataTable results = null;
        
        // The scan uses READ_COMMITTED locking and filters on LFRID and _PUSHDOWN_ = 2. For
        // fieldReportIndex 7, only rows with LFRID 7 and _PUSHDOWN_ 2 come back.
        results = dbconnection.ExecuteScan("PJF_FIELDREPORTS_LABOR" , " LFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 " , _paramList , _columnList , _tableNames , _orderSpec , LockAction.READ_COMMITTED , "");
        // The scanned table becomes Tables[0], which the following lines address by index.
        ds.Tables.Add(results);
        if (results  != null)
        {
            // An empty sort string leaves the default view in the table's own row order.
            // recordsaffected then reports rows read, not rows changed, so three matching rows
            // give 3.
            ds.Tables[0].DefaultView.Sort = "";
            recordsaffected = ds.Tables[0].Rows.Count;
        }
        return ds ;

    }

    /// <summary>
    /// Reads the whole labor table with an empty filter, so unlike spLaborForFieldReport it applies
    /// no LFRID or _PUSHDOWN_ condition. No parameters are bound, and _paramList stays empty.
    /// </summary>
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsLabor () AS SELECT * FROM PJF_FIELDREPORTS_LABOR")]
    [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsLabor ")]
    [StoredProcedureTableName("PJF_FIELDREPORTS_LABOR")]
    [StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJF_FIELDREPORTS_LABOR" }, new string[] { "PJF_FIELDREPORTS_LABOR" })]
    [StoredProcedureColumns(new string[] { "*" })]
    public static System.Data.DataSet spAllFieldReportsLabor(IDataBridge dbconnection, out System.Int32 recordsaffected)
    {
        if(dbconnection == null)
            throw new StoredProcedureException("Bad Connection");

        DataSet ds = new DataSet();
        StringCollection _tableNames = new StringCollection();
        Hashtable _paramList = new Hashtable();
        Hashtable _columnList = new Hashtable();
        Hashtable _orderSpec = new Hashtable();
        recordsaffected = 0;
        System.Data.DataTable results = null;
        
        // The empty filter string makes the scan unrestricted, matching the original query, which
        // has no WHERE clause.
        results = dbconnection.ExecuteScan("PJF_FIELDREPORTS_LABOR" , "" , _paramList , _columnList , _tableNames , _orderSpec , LockAction.READ_COMMITTED , "");
        ds.Tables.Add(results);
        if (results  != null)
        {
            ds.Tables[0].DefaultView.Sort = "";
            // recordsaffected equals the total number of rows the unrestricted scan returned.
            recordsaffected = ds.Tables[0].Rows.Count;
        }
        return ds ;

    }

    /// <summary>
    /// Deletes one labor row matched by LID and its LSTAMP, LDSTAMP and LTSTAMP values, with
    /// _PUSHDOWN_ equal to 2. It follows the same pattern as the journal entry delete, binding the
    /// hour values LREGHRS and LOVTHRS along with the other originals.
    /// </summary>
    [StoredProcedureTableName("PJF_FIELDREPORTS_LABOR")]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsLabor_DELETE (@Original_LID System.Double, @Original_LFRID System.Double, @Original_LREGHRS System.Double, @Original_LOVTHRS System.Double, @Original_LCUST1 System.String, @Original_LCUST2 System.DateTime, @Original_LCUST3 System.Boolean, @Original_LCUST4 System.Double, @Original_LSTAMP System.String, @Original_LDSTAMP System.DateTime, @Original_LTSTAMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_LABOR WHERE LID=@Original_LID and LSTAMP=@Original_LSTAMP and LDSTAMP=@Original_LDSTAMP and LTSTAMP=@Original_LTSTAMP and _PUSHDOWN_=2")]
    [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsLabor_DELETE [!Double:LID:Original:@Original_LID], [!Double:LFRID:Original:@Original_LFRID], [!Double:LREGHRS:Original:@Original_LREGHRS], [!Double:LOVTHRS:Original:@Original_LOVTHRS], [!String:LCUST1:Original:@Original_LCUST1], [!DateTime:LCUST2:Original:@Original_LCUST2], [!Boolean:LCUST3:Original:@Original_LCUST3], [!Double:LCUST4:Original:@Original_LCUST4], [!String:LSTAMP:Original:@Original_LSTAMP], [!DateTime:LDSTAMP:Original:@Original_LDSTAMP], [!DateTime:LTSTAMP:Original:@Original_LTSTAMP]")]
    [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_LABOR" }, new string[] { "PJF_FIELDREPORTS_LABOR" })]
    public static void spAllFieldReportsLabor_DELETE(System.Double __paramOriginal_LID, System.Double __paramOriginal_LFRID, System.Double __paramOriginal_LREGHRS, System.Double __paramOriginal_LOVTHRS, System.String __paramOriginal_LCUST1, System.Object __paramOriginal_LCUST2, System.Boolean __paramOriginal_LCUST3, System.Double __paramOriginal_LCUST4, System.String __paramOriginal_LSTAMP, System.Object __paramOriginal_LDSTAMP, System.Object __paramOriginal_LTSTAMP, IDataBridge dbconnection, out System.Int32 recordsaffected)
    {
        if(dbconnection == null)
            throw new StoredProcedureException("Bad Connection");

        // As in the journal delete, each key must spell the same token the filter below uses, such
        // as __paramOriginal_LID.
        Hashtable _paramList = new Hashtable();
        _paramList.Add("__paramOriginal_LID", __paramOriginal_LID);
        _paramList.Add("__paramOriginal_LFRID", __paramOriginal_LFRID);
        _paramList.Add("__paramOriginal_LREGHRS", __paramOriginal_LREGHRS);
        _paramList.Add("__paramOriginal_LOVTHRS", __paramOriginal_LOVTHRS);
        _paramList.Add("__paramOriginal_LCUST1", __paramOriginal_LCUST1);
        // LCUST2 and the two date stamps are stored as the raw objects, including null or DBNull,
        // without any DateTime conversion.
        _paramList.Add("__paramOriginal_LCUST2", __paramOriginal_LCUST2);
        _paramList.Add("__paramOriginal_LCUST3", __paramOriginal_LCUST3);
        _paramList.Add("__paramOriginal_LCUST4", __paramOriginal_LCUST4);
        _paramList.Add("__paramOriginal_LSTAMP", __paramOriginal_LSTAMP);
        _paramList.Add("__paramOriginal_LDSTAMP", __paramOriginal_LDSTAMP);
        _paramList.Add("__paramOriginal_LTSTAMP", __paramOriginal_LTSTAMP);

        recordsaffected = 0;
        // This call receives no result table and passes null for the column-keyed values, so the
        // method returns nothing but the count in recordsaffected.
        dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_LABOR" , " LID = __paramOriginal_LID   AND   LSTAMP = __paramOriginal_LSTAMP   AND   LDSTAMP = __paramOriginal_LDSTAMP   AND   LTSTAMP = __paramOriginal_LTSTAMP   AND   _PUSHDOWN_ = 2 ", _paramList , null , QueryType.DELETE , out recordsaffected);

    }

    /// <summary>
    /// Inserts one labor row from fourteen column values, with LREGHRS and LOVTHRS as doubles.
    /// Returns the bridge-filled result table or null, in the same way as the journal entry insert.
    /// </summary>
    [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsLabor_INSERT [!Double:LID:Default:@LID], [!Double:LFRID:Default:@LFRID], [!Double:LREGHRS:Default:@LREGHRS], [!Double:LOVTHRS:Default:@LOVTHRS], [!String:LCUST1:Default:@LCUST1], [!DateTime:LCUST2:Default:@LCUST2], [!Boolean:LCUST3:Default:@LCUST3], [!Double:LCUST4:Default:@LCUST4], [!String:LSTAMP:Default:@LSTAMP], [!DateTime:LDSTAMP:Default:@LDSTAMP], [!DateTime:LTSTAMP:Default:@LTSTAMP], [!String:LRWID:Default:@LRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsLabor_INSERT (@LID System.Double, @LFRID System.Double, @LREGHRS System.Double, @LOVTHRS System.Double, @LCUST1 System.String, @LCUST2 System.DateTime, @LCUST3 System.Boolean, @LCUST4 System.Double, @LSTAMP System.String, @LDSTAMP System.DateTime, @LTSTAMP System.DateTime, @LRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_LABOR (LID, LFRID, LREGHRS, LOVTHRS, LCUST1, LCUST2, LCUST3, LCUST4, LSTAMP, LDSTAMP, LTSTAMP, LRWID, __NOTES__, __LINKS__) VALUES(@LID, @LFRID, @LREGHRS, @LOVTHRS, @LCUST1, @LCUST2, @LCUST3, @LCUST4, @LSTAMP, @LDSTAMP, @LTSTAMP, @LRWID, @__NOTES__, @__LINKS__)")]
    [StoredProcedureTableName("PJF_FIELDREPORTS_LABOR")]
    [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_LABOR" }, new string[] { "PJF_FIELDREPORTS_LABOR" })]
    public static System.Data.DataTable spAllFieldReportsLabor_INSERT(System.Double __paramLID, System.Double __paramLFRID, System.Double __paramLREGHRS, System.Double __paramLOVTHRS, System.String __paramLCUST1, System.Object __paramLCUST2, System.Boolean __paramLCUST3, System.Double __paramLCUST4, System.String __paramLSTAMP, System.Object __paramLDSTAMP, System.Object __paramLTSTAMP, System.String __paramLRWID, System.String __param__NOTES__, System.String __param__LINKS__, IDataBridge dbconnection, out System.Int32 recordsaffected)
    {
        if(dbconnection == null)
            throw new StoredProcedureException("Bad Connection");

        recordsaffected = 0;

        // Column-keyed values for the new row, stored as passed.
        Hashtable paramList = new Hashtable();
        // Only LCUST2, LDSTAMP and LTSTAMP are changed on the way in: each is run through
        // Convert.ToDateTime when it is neither null nor DBNull. Every other value is stored as
        // passed.
        paramList.Add("LID", __paramLID);
        paramList.Add("LFRID", __paramLFRID);
        paramList.Add("LREGHRS", __paramLREGHRS);
        paramList.Add("LOVTHRS", __paramLOVTHRS);
        paramList.Add("LCUST1", __paramLCUST1);
        // A DateTime in LCUST2 passes through unchanged. An unparsable string throws
        // FormatException here, before the insert reaches the bridge.
        paramList.Add("LCUST2", (__paramLCUST2 != null && (! (__paramLCUST2 is System.DBNull))) ? (System.Convert.ToDateTime(__paramLCUST2)) : (__paramLCUST2));
        paramList.Add("LCUST3", __paramLCUST3);
        paramList.Add("LCUST4", __paramLCUST4);
        paramList.Add("LSTAMP", __paramLSTAMP);
        paramList.Add("LDSTAMP", (__paramLDSTAMP != null && (! (__paramLDSTAMP is System.DBNull))) ? (System.Convert.ToDateTime(__paramLDSTAMP)) : (__paramLDSTAMP));
        paramList.Add("LTSTAMP", (__paramLTSTAMP != null && (! (__paramLTSTAMP is System.DBNull))) ? (System.Convert.ToDateTime(__paramLTSTAMP)) : (__paramLTSTAMP));
        paramList.Add("LRWID", __paramLRWID);
        paramList.Add("__NOTES__", __param__NOTES__);
        paramList.Add("__LINKS__", __param__LINKS__);
        // Same raw parameter-name table as the journal insert; its date entries stay unconverted.
        Hashtable _paramList = new Hashtable();
        _paramList.Add("__paramLID", __paramLID);
        _paramList.Add("__paramLFRID", __paramLFRID);
        _paramList.Add("__paramLREGHRS", __paramLREGHRS);
        _paramList.Add("__paramLOVTHRS", __paramLOVTHRS);
        _paramList.Add("__paramLCUST1", __paramLCUST1);
        _paramList.Add("__paramLCUST2", __paramLCUST2);
        _paramList.Add("__paramLCUST3", __paramLCUST3);
        _paramList.Add("__paramLCUST4", __paramLCUST4);
        _paramList.Add("__paramLSTAMP", __paramLSTAMP);
        _paramList.Add("__paramLDSTAMP", __paramLDSTAMP);
        _paramList.Add("__paramLTSTAMP", __paramLTSTAMP);
        _paramList.Add("__paramLRWID", __paramLRWID);
        _paramList.Add("__param__NOTES__", __param__NOTES__);
        _paramList.Add("__param__LINKS__", __param__LINKS__);

        // The bridge fills this table during the insert, and only its column count is checked
        // afterwards.
        System.Data.DataTable results = new System.Data.DataTable();
        dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_LABOR", "", _paramList, paramList, QueryType.INSERT, results, out recordsaffected);
        // A table still without columns after the call yields null, so callers must handle both a
        // table and null.
        if (results.Columns.Count>0)
		{
			return results;
		}
		return null;
    }

    /// <summary>
    /// Reads the material rows whose MTFRID equals fieldReportIndex and whose _PUSHDOWN_ is 2. It
    /// uses the same DataSet and count handling as spLaborForFieldReport.
    /// </summary>
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spMaterialForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_MATERIAL WHERE MTFRID=@fieldReportIndex and _PUSHDOWN_=2")]
    [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spMaterialForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]
    [StoredProcedureTableName("PJF_FIELDREPORTS_MATERIAL")]
    [StoredProcedureColumns(new string[] { "*" })]
    [StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" })]
    public static System.Data.DataSet spMaterialForFieldReport(System.Double __paramfieldReportIndex, IDataBridge dbconnection, out System.Int32 recordsaffected)
    {
        if(dbconnection == null)
            throw new StoredProcedureException("Bad Connection");

        DataSet ds = new DataSet();
        StringCollection _tableNames = new StringCollection();

        Hashtable _paramList = new Hashtable();
        _paramList.Add("__paramfieldReportIndex", __paramfieldReportIndex);

        Hashtable _columnList = new Hashtable();
        Hashtable _orderSpec = new Hashtable();
        recordsaffected = 0;
        System.Data.DataTable results = null;
        
        // The filter column here is MTFRID, not LFRID as in the labor read. The key
        // __paramfieldReportIndex is shared by name only, since each method builds its own
        // hashtable.
        results = dbconnection.ExecuteScan("PJF_FIELDREPORTS_MATERIAL" , " MTFRID = __paramfieldReportIndex   AND   _PUSHDOWN_ = 2 " , _paramList , _columnList , _tableNames , _orderSpec , LockAction.READ_COMMITTED , "");
        ds.Tables.Add(results);
        if (results  != null)
        {
            ds.Tables[0].DefaultView.Sort = "";
            // recordsaffected is the number of matching material rows. When the scan returns a
            // table with no rows, it is 0 and the DataSet still holds that empty table.
            recordsaffected = ds.Tables[0].Rows.Count;
        }
        return ds ;

    }

    /// <summary>
    /// Returns the entire material table regardless of MTFRID or _PUSHDOWN_, since the scan filter
    /// is empty and no parameters are bound.
    /// </summary>
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllFieldReportsMaterial () AS SELECT * FROM PJF_FIELDREPORTS_MATERIAL")]
    [StoredProcedureColumns(new string[] { "*" })]
    [StoredProcedureTableName("PJF_FIELDREPORTS_MATERIAL")]
    [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsMaterial ")]
    [StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" })]
    public static System.Data.DataSet spAllFieldReportsMaterial(IDataBridge dbconnection, out System.Int32 recordsaffected)
    {
        if(dbconnection == null)
            throw new StoredProcedureException("Bad Connection");

        DataSet ds = new DataSet();
        StringCollection _tableNames = new StringCollection();
        Hashtable _paramList = new Hashtable();
        Hashtable _columnList = new Hashtable();
        Hashtable _orderSpec = new Hashtable();
        recordsaffected = 0;
        System.Data.DataTable results = null;
        
        // Same unrestricted READ_COMMITTED scan as spAllFieldReportsLabor, run on the material
        // table.
        results = dbconnection.ExecuteScan("PJF_FIELDREPORTS_MATERIAL" , "" , _paramList , _columnList , _tableNames , _orderSpec , LockAction.READ_COMMITTED , "");
        ds.Tables.Add(results);
        if (results  != null)
        {
            ds.Tables[0].DefaultView.Sort = "";
            // recordsaffected counts every row the unrestricted scan returned, not rows changed.
            recordsaffected = ds.Tables[0].Rows.Count;
        }
        return ds ;

    }


}
}
