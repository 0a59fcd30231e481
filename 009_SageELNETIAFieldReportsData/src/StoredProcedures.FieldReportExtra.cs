/*
 * Wraps each query against the PJF_FIELDREPORTS_EXTRA table as a static method on the partial
 * StoredProcedures class, and hands the real work to an IDataBridge connection that the caller
 * supplies. The two lookups and the schema method work the same way: each builds a column list and
 * a parameter Hashtable, calls ExecuteScan with a filter string that names those parameter keys,
 * wraps the DataTable it gets back in a new DataSet, and reports the row count. The update, insert
 * and delete methods instead fill a Hashtable of new column values and one of filter parameters,
 * then call ExecuteNonQuery with a QueryType. Update and insert also pass in a five-column table
 * for the values the bridge hands back. No static fields are shared between calls: every method
 * checks the connection for null first and builds its own collections, and nothing in this class
 * makes one call depend on another.
 */
using System;

namespace Sage.ELNETIA.FieldReportsData
{
public partial class StoredProcedures
{


    /// <summary>
    /// Function to do scan on PJF_FIELDREPORTS_EXTRA
    /// </summary>
    /// <param name="__paramId">INPUT Double PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramWhereClause">INPUT String PARAM with PASS_NULL mode</param>    /// <param name="dbconnection">The database connection to use to execute the query.</param>
    /// <param name="recordsaffected">Records affected by the query.</param>
    /// <returns>DataSet</returns>
    /// <exception cref="Sage.Data.ELNETIA.StoredProcedureException"/>
    [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportExtraById (@Id Double, @WhereClause String) AS SELECT EXID,EXFRID,EXTYPE,EXIDNUM,EXDESC,EXCUST1,EXCUST2,EXCUST3,EXCUST4,EXSTMP,EXDSTMP,EXTSTMP FROM PJF_FIELDREPORTS_EXTRA WHERE EXID = @Id")]
    [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {"EXID","EXFRID","EXTYPE","EXIDNUM","EXDESC","EXCUST1","EXCUST2","EXCUST3","EXCUST4","EXSTMP","EXDSTMP","EXTSTMP"})]
    [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EXTRA")]
    [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportExtraById [!Double:Id:Default:@Id], [!String:WhereClause:Default:@WhereClause]")]
    [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { "EXID","EXFRID","EXTYPE","EXIDNUM","EXDESC","EXCUST1","EXCUST2","EXCUST3","EXCUST4","EXSTMP","EXDSTMP","EXTSTMP"}, new string[] { "EXID","EXFRID","EXTYPE","EXIDNUM","EXDESC","EXCUST1","EXCUST2","EXCUST3","EXCUST4","EXSTMP","EXDSTMP","EXTSTMP"},  new string[] { "PJF_FIELDREPORTS_EXTRA" },  new string[] { "PJF_FIELDREPORTS_EXTRA" })]
    public static System.Data.DataSet spPJFieldReportExtraById(double __paramId, string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
    {
        // A null connection is rejected before anything is built. The caller therefore gets a
        // StoredProcedureException with the message "Bad Connection" rather than a
        // NullReferenceException from the ExecuteScan call further down.
        if(dbconnection == null)  {
            throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
        }

        // The returned DataSet is a fresh one created on every call and handed to the caller; it
        // holds the single table that the scan produces.
        System.Data.DataSet   __results = new System.Data.DataSet();

        // Lists the columns to request, in the same order as the Columns attribute and the SELECT
        // list of the recorded query. There are twelve names here; EXRWID is left out, and among
        // the reads only the schema method asks for it.
        System.Collections.Specialized.StringCollection
           __columns = new System.Collections.Specialized.StringCollection();
        __columns.Add("EXID");
        __columns.Add("EXFRID");
        __columns.Add("EXTYPE");
        __columns.Add("EXIDNUM");
        __columns.Add("EXDESC");
        __columns.Add("EXCUST1");
        __columns.Add("EXCUST2");
        __columns.Add("EXCUST3");
        __columns.Add("EXCUST4");
        __columns.Add("EXSTMP");
        __columns.Add("EXDSTMP");
        __columns.Add("EXTSTMP");

        // execute the query
        System.Collections.Hashtable __params = new System.Collections.Hashtable();
        // The key is spelled exactly like the token in the filter string passed to ExecuteScan
        // below (" EXID = __paramId "), because that text names the parameter by this key.
        // Renaming one without the other separates them.
        __params.Add("__paramId", __paramId);
        // The doc comment gives this parameter PASS_NULL mode, and a null string is stored as it
        // is, since a Hashtable accepts null values.
        __params.Add("__paramWhereClause", __paramWhereClause);
        // Both alias tables stay empty for a scan. The Alias attribute above maps every column and
        // the table to its own name, so no renaming is needed.
        System.Collections.Hashtable __aliasing    = new System.Collections.Hashtable();
        System.Collections.Hashtable __alias_types = new System.Collections.Hashtable();
        // An out parameter must be assigned on every normal path. Zero is what the caller keeps if
        // the scan hands back no table.
        recordsaffected = 0;
        System.Data.DataTable  __results_table = null;

        // Runs the read on the bridge without taking a lock. Example: with __paramId = 42, the
        // value 42.0 is stored under the key "__paramId", and the filter selects the rows whose
        // EXID equals 42. EXID is a double, so the match depends on exact equality with the stored
        // value.
        __results_table = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EXTRA", " EXID = __paramId ", __params, __aliasing, __columns, __alias_types, Sage.Data.ELNETIA.LockAction.LOCK_NONE, "");
        // The scan's table becomes Tables[0] of the result, and the lines below read it through
        // that index.
        __results.Tables.Add(__results_table);


        if(__results_table != null)   {
            // An empty sort expression leaves the default view in the order the rows have in the
            // table, that is, the order the scan returned them.
            __results.Tables[0].DefaultView.Sort = "";
            // This counts rows read, not rows changed. For example, three matching rows give 3,
            // and no row with that EXID gives 0.
            recordsaffected = __results.Tables[0].Rows.Count;
        }

        // A lookup that matches nothing still returns a DataSet, and its first table has zero
        // rows.
        return __results;
    }


    /// <summary>
    /// Function to do scan on PJF_FIELDREPORTS_EXTRA
    /// </summary>
    /// <param name="__paramFieldReportId">INPUT Double PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramWhereClause">INPUT String PARAM with PASS_NULL mode</param>    /// <param name="dbconnection">The database connection to use to execute the query.</param>
    /// <param name="recordsaffected">Records affected by the query.</param>
    /// <returns>DataSet</returns>
    /// <exception cref="Sage.Data.ELNETIA.StoredProcedureException"/>
    [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EXTRA")]
    [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {"EXID","EXFRID","EXTYPE","EXIDNUM","EXDESC","EXCUST1","EXCUST2","EXCUST3","EXCUST4","EXSTMP","EXDSTMP","EXTSTMP"})]
    [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { "EXID","EXFRID","EXTYPE","EXIDNUM","EXDESC","EXCUST1","EXCUST2","EXCUST3","EXCUST4","EXSTMP","EXDSTMP","EXTSTMP"}, new string[] { "EXID","EXFRID","EXTYPE","EXIDNUM","EXDESC","EXCUST1","EXCUST2","EXCUST3","EXCUST4","EXSTMP","EXDSTMP","EXTSTMP"},  new string[] { "PJF_FIELDREPORTS_EXTRA" },  new string[] { "PJF_FIELDREPORTS_EXTRA" })]
    [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportExtraByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT EXID,EXFRID,EXTYPE,EXIDNUM,EXDESC,EXCUST1,EXCUST2,EXCUST3,EXCUST4,EXSTMP,EXDSTMP,EXTSTMP FROM PJF_FIELDREPORTS_EXTRA WHERE EXFRID = @FieldReportId")]
    [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportExtraByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
    public static System.Data.DataSet spPJFieldReportExtraByFieldReportId(double __paramFieldReportId, string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
    {
        // Same guard as in the lookup by id: without a connection, no query is built.
        if(dbconnection == null)  {
            throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
        }

        // Builds the same twelve-column request as spPJFieldReportExtraById; only the filter
        // column and its parameter differ.
        System.Data.DataSet   __results = new System.Data.DataSet();

        System.Collections.Specialized.StringCollection
           __columns = new System.Collections.Specialized.StringCollection();
        __columns.Add("EXID");
        __columns.Add("EXFRID");
        __columns.Add("EXTYPE");
        __columns.Add("EXIDNUM");
        __columns.Add("EXDESC");
        __columns.Add("EXCUST1");
        __columns.Add("EXCUST2");
        __columns.Add("EXCUST3");
        __columns.Add("EXCUST4");
        __columns.Add("EXSTMP");
        __columns.Add("EXDSTMP");
        __columns.Add("EXTSTMP");

        // execute the query
        System.Collections.Hashtable __params = new System.Collections.Hashtable();
        // The key matches the token in the filter " EXFRID = __paramFieldReportId " below.
        __params.Add("__paramFieldReportId", __paramFieldReportId);
        __params.Add("__paramWhereClause", __paramWhereClause);
        System.Collections.Hashtable __aliasing    = new System.Collections.Hashtable();
        System.Collections.Hashtable __alias_types = new System.Collections.Hashtable();
        recordsaffected = 0;
        System.Data.DataTable  __results_table = null;

        // Selects the extra rows linked to one field report through EXFRID, so it can return any
        // number of rows. Example: __paramFieldReportId = 7 returns every row whose EXFRID is 7.
        __results_table = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EXTRA", " EXFRID = __paramFieldReportId ", __params, __aliasing, __columns, __alias_types, Sage.Data.ELNETIA.LockAction.LOCK_NONE, "");
        __results.Tables.Add(__results_table);


        if(__results_table != null)   {
            __results.Tables[0].DefaultView.Sort = "";
            // Here recordsaffected becomes the number of extra rows attached to that field report,
            // and 0 means it has none.
            recordsaffected = __results.Tables[0].Rows.Count;
        }

        return __results;
    }


    /// <summary>
    /// Function to do an update on PJF_FIELDREPORTS_EXTRA
    /// </summary>
    /// <param name="__paramOriginal_EXID">INPUT Double PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramEXFRID">INPUT Double PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramOriginal_EXFRID">INPUT Double PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramEXTYPE">INPUT String PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramOriginal_EXTYPE">INPUT String PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramEXIDNUM">INPUT String PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramOriginal_EXIDNUM">INPUT String PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramEXDESC">INPUT String PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramOriginal_EXDESC">INPUT String PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramEXCUST1">INPUT String PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramOriginal_EXCUST1">INPUT String PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramEXCUST2">INPUT DateTime PARAM with PASS_NULL mode</param>    /// <param name="__paramOriginal_EXCUST2">INPUT DateTime PARAM with PASS_NULL mode</param>
    /// <param name="__paramEXCUST3">INPUT Boolean PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramOriginal_EXCUST3">INPUT Boolean PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramEXCUST4">INPUT Double PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramOriginal_EXCUST4">INPUT Double PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramEXSTMP">INPUT String PARAM with PASS_NULL mode</param>    /// <param name="__paramOriginal_EXSTMP">INPUT String PARAM with PASS_NULL mode</param>
    /// <param name="__paramEXDSTMP">INPUT DateTime PARAM with PASS_NULL mode</param>    /// <param name="__paramOriginal_EXDSTMP">INPUT DateTime PARAM with PASS_NULL mode</param>
    /// <param name="__paramEXTSTMP">INPUT DateTime PARAM with PASS_NULL mode</param>    /// <param name="__paramOriginal_EXTSTMP">INPUT DateTime PARAM with PASS_NULL mode</param>
    /// <param name="dbconnection">The database connection to use to execute the query.</param>
    /// <param name="recordsaffected">Records affected by the query.</param>
    /// <returns>DataTable</returns>
    /// <exception cref="Sage.Data.ELNETIA.StoredProcedureException"/>
    [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EXTRA")]
    [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { },  new string[] { },  new string[] { "PJF_FIELDREPORTS_EXTRA" },  new string[] { "PJF_FIELDREPORTS_EXTRA" })]
    [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportExtra_UPDATE ( @Original_EXID System.Double, @EXFRID System.Double, @Original_EXFRID System.Double, @EXTYPE System.String, @Original_EXTYPE System.String, @EXIDNUM System.String, @Original_EXIDNUM System.String, @EXDESC System.String, @Original_EXDESC System.String, @EXCUST1 System.String, @Original_EXCUST1 System.String, @EXCUST2 System.DateTime, @Original_EXCUST2 System.DateTime, @EXCUST3 System.Boolean, @Original_EXCUST3 System.Boolean, @EXCUST4 System.Double, @Original_EXCUST4 System.Double, @EXSTMP System.String, @Original_EXSTMP System.String, @EXDSTMP System.DateTime, @Original_EXDSTMP System.DateTime, @EXTSTMP System.DateTime, @Original_EXTSTMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_EXTRA SET EXFRID=@EXFRID, EXTYPE=@EXTYPE, EXIDNUM=@EXIDNUM, EXDESC=@EXDESC, EXCUST1=@EXCUST1, EXCUST2=@EXCUST2, EXCUST3=@EXCUST3, EXCUST4=@EXCUST4, EXSTMP=@EXSTMP, EXDSTMP=@EXDSTMP, EXTSTMP=@EXTSTMP WHERE EXID=@Original_EXID and EXFRID=@Original_EXFRID and EXTYPE=@Original_EXTYPE and EXIDNUM=@Original_EXIDNUM and EXDESC=@Original_EXDESC and EXCUST1=@Original_EXCUST1 and EXCUST2=@Original_EXCUST2 and EXCUST3=@Original_EXCUST3 and EXCUST4=@Original_EXCUST4 and EXSTMP=@Original_EXSTMP and EXDSTMP=@Original_EXDSTMP and EXTSTMP=@Original_EXTSTMP SELECT_BACK_COLUMNS = EXCUST2 as DateTime, EXSTMP as String, EXDSTMP as DateTime, EXTSTMP as DateTime BY EXID as Double")]
    [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportExtra_UPDATE [!Double:EXID:Original:@Original_EXID], [!Double:EXFRID:Default:@EXFRID], [!Double:EXFRID:Original:@Original_EXFRID], [!String:EXTYPE:Default:@EXTYPE], [!String:EXTYPE:Original:@Original_EXTYPE], [!String:EXIDNUM:Default:@EXIDNUM], [!String:EXIDNUM:Original:@Original_EXIDNUM], [!String:EXDESC:Default:@EXDESC], [!String:EXDESC:Original:@Original_EXDESC], [!String:EXCUST1:Default:@EXCUST1], [!String:EXCUST1:Original:@Original_EXCUST1], [!DateTime:EXCUST2:Default:@EXCUST2], [!DateTime:EXCUST2:Original:@Original_EXCUST2], [!Boolean:EXCUST3:Default:@EXCUST3], [!Boolean:EXCUST3:Original:@Original_EXCUST3], [!Double:EXCUST4:Default:@EXCUST4], [!Double:EXCUST4:Original:@Original_EXCUST4], [!String:EXSTMP:Default:@EXSTMP], [!String:EXSTMP:Original:@Original_EXSTMP], [!DateTime:EXDSTMP:Default:@EXDSTMP], [!DateTime:EXDSTMP:Original:@Original_EXDSTMP], [!DateTime:EXTSTMP:Default:@EXTSTMP], [!DateTime:EXTSTMP:Original:@Original_EXTSTMP]")]
    public static System.Data.DataTable spPJFieldReportExtra_UPDATE(double __paramOriginal_EXID, 
        double __paramEXFRID, 
        double __paramOriginal_EXFRID, 
        string __paramEXTYPE, 
        string __paramOriginal_EXTYPE, 
        string __paramEXIDNUM, 
        string __paramOriginal_EXIDNUM, 
        string __paramEXDESC, 
        string __paramOriginal_EXDESC, 
        string __paramEXCUST1, 
        string __paramOriginal_EXCUST1, 
        object __paramEXCUST2, 
        object __paramOriginal_EXCUST2, 
        bool __paramEXCUST3, 
        bool __paramOriginal_EXCUST3, 
        double __paramEXCUST4, 
        double __paramOriginal_EXCUST4, 
        string __paramEXSTMP, 
        string __paramOriginal_EXSTMP, 
        object __paramEXDSTMP, 
        object __paramOriginal_EXDSTMP, 
        object __paramEXTSTMP, 
        object __paramOriginal_EXTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
    {
        // Same connection guard as the reads; no Hashtable is built when it fails.
        if(dbconnection == null)  {
            throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
        }

        // Assigned up front, and ExecuteNonQuery assigns it again through its own out argument.
        recordsaffected = 0;

        // execute the query
        System.Collections.Hashtable __aliasing    = new System.Collections.Hashtable();
        // __aliasing holds the new values the update writes, keyed by bare column name. EXID is
        // absent because the SET list of the recorded query never changes it; the row is only
        // located by its original EXID.
        __aliasing.Add("EXFRID", __paramEXFRID);
        __aliasing.Add("EXTYPE", __paramEXTYPE);
        __aliasing.Add("EXIDNUM", __paramEXIDNUM);
        __aliasing.Add("EXDESC", __paramEXDESC);
        __aliasing.Add("EXCUST1", __paramEXCUST1);
        // Date values arrive as object so the caller can pass null or DBNull, and those go through
        // untouched. Anything else is converted with Convert.ToDateTime: a boxed DateTime is
        // stored as the same DateTime, a date string is parsed with the current culture, and a
        // type with no DateTime conversion, such as an int, throws InvalidCastException before any
        // database work.
        __aliasing.Add("EXCUST2", __paramEXCUST2 == null || __paramEXCUST2 is System.DBNull ? __paramEXCUST2 : System.Convert.ToDateTime(__paramEXCUST2));
        // EXCUST3 is a bool in this signature, so unlike the date columns it can never be null;
        // the same holds for the double columns EXFRID and EXCUST4.
        __aliasing.Add("EXCUST3", __paramEXCUST3);
        // EXCUST4 is already a double, so the Hashtable stores it boxed as a double.
        __aliasing.Add("EXCUST4", __paramEXCUST4);
        // EXSTMP is a plain string that may be null, and it is stored without conversion.
        __aliasing.Add("EXSTMP", __paramEXSTMP);
        // Same null or DBNull pass-through and DateTime conversion as for EXCUST2.
        __aliasing.Add("EXDSTMP", __paramEXDSTMP == null || __paramEXDSTMP is System.DBNull ? __paramEXDSTMP : System.Convert.ToDateTime(__paramEXDSTMP));
        __aliasing.Add("EXTSTMP", __paramEXTSTMP == null || __paramEXTSTMP is System.DBNull ? __paramEXTSTMP : System.Convert.ToDateTime(__paramEXTSTMP));
        // execute the query
        System.Collections.Hashtable __params = new System.Collections.Hashtable();
        // __params holds both the new and the original values under their parameter names, but the
        // filter string below refers only to the twelve __paramOriginal_ keys.
        __params.Add("__paramOriginal_EXID", __paramOriginal_EXID);
        __params.Add("__paramEXFRID", __paramEXFRID);
        __params.Add("__paramOriginal_EXFRID", __paramOriginal_EXFRID);
        __params.Add("__paramEXTYPE", __paramEXTYPE);
        __params.Add("__paramOriginal_EXTYPE", __paramOriginal_EXTYPE);
        __params.Add("__paramEXIDNUM", __paramEXIDNUM);
        __params.Add("__paramOriginal_EXIDNUM", __paramOriginal_EXIDNUM);
        __params.Add("__paramEXDESC", __paramEXDESC);
        __params.Add("__paramOriginal_EXDESC", __paramOriginal_EXDESC);
        __params.Add("__paramEXCUST1", __paramEXCUST1);
        __params.Add("__paramOriginal_EXCUST1", __paramOriginal_EXCUST1);
        // Unlike __aliasing, __params receives the date parameters exactly as passed, without the
        // Convert.ToDateTime step, so a date string stays a string here.
        __params.Add("__paramEXCUST2", __paramEXCUST2);
        __params.Add("__paramOriginal_EXCUST2", __paramOriginal_EXCUST2);
        __params.Add("__paramEXCUST3", __paramEXCUST3);
        __params.Add("__paramOriginal_EXCUST3", __paramOriginal_EXCUST3);
        __params.Add("__paramEXCUST4", __paramEXCUST4);
        __params.Add("__paramOriginal_EXCUST4", __paramOriginal_EXCUST4);
        __params.Add("__paramEXSTMP", __paramEXSTMP);
        __params.Add("__paramOriginal_EXSTMP", __paramOriginal_EXSTMP);
        __params.Add("__paramEXDSTMP", __paramEXDSTMP);
        __params.Add("__paramOriginal_EXDSTMP", __paramOriginal_EXDSTMP);
        __params.Add("__paramEXTSTMP", __paramEXTSTMP);
        __params.Add("__paramOriginal_EXTSTMP", __paramOriginal_EXTSTMP);

        // Receives the values the bridge hands back after the write. Its columns follow the
        // SELECT_BACK_COLUMNS part of the recorded query: EXID as the key, then EXCUST2, EXSTMP,
        // EXDSTMP and EXTSTMP, with the same types.
        System.Data.DataTable __table_for_pass_backs = new System.Data.DataTable();
        // Each column type is looked up by its full name with Type.GetType, which gives the System
        // type the recorded query names for that column.
        __table_for_pass_backs.Columns.Add("EXID", System.Type.GetType("System.Double"));
        __table_for_pass_backs.Columns.Add("EXCUST2", System.Type.GetType("System.DateTime"));
        __table_for_pass_backs.Columns.Add("EXSTMP", System.Type.GetType("System.String"));
        __table_for_pass_backs.Columns.Add("EXDSTMP", System.Type.GetType("System.DateTime"));
        __table_for_pass_backs.Columns.Add("EXTSTMP", System.Type.GetType("System.DateTime"));
        // The filter requires every column to equal the value read earlier, so if another write
        // changed any of them since then, no row matches and nothing is updated. Example: the row
        // was read with EXDESC "A", a later save stored "B", and this call passes Original_EXDESC
        // "A", so it finds no row. recordsaffected carries the bridge's count either way.
        dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EXTRA", " EXID = __paramOriginal_EXID   AND   EXFRID = __paramOriginal_EXFRID   AND   EXTYPE = __paramOriginal_EXTYPE   AND   EXIDNUM = __paramOriginal_EXIDNUM   AND   EXDESC = __paramOriginal_EXDESC   AND   EXCUST1 = __paramOriginal_EXCUST1   AND   EXCUST2 = __paramOriginal_EXCUST2   AND   EXCUST3 = __paramOriginal_EXCUST3   AND   EXCUST4 = __paramOriginal_EXCUST4   AND   EXSTMP = __paramOriginal_EXSTMP   AND   EXDSTMP = __paramOriginal_EXDSTMP   AND   EXTSTMP = __paramOriginal_EXTSTMP ", __params, __aliasing, Sage.Data.ELNETIA.QueryType.UPDATE, __table_for_pass_backs, out recordsaffected);
        // Returns the pass-back table itself, with whatever rows ExecuteNonQuery added to it.
        if (__table_for_pass_backs.Columns.Count > 0)
            return __table_for_pass_backs;
        return null;
    }

    /// <summary>
    /// Function to do an insert on PJF_FIELDREPORTS_EXTRA
    /// </summary>
    /// <param name="__paramEXID">INPUT Double PARAM with PASS_NULL mode</param>    /// <param name="__paramEXFRID">INPUT Double PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramEXTYPE">INPUT String PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramEXIDNUM">INPUT String PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramEXDESC">INPUT String PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramEXCUST1">INPUT String PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramEXCUST2">INPUT DateTime PARAM with PASS_NULL mode</param>    /// <param name="__paramEXCUST3">INPUT Boolean PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramEXCUST4">INPUT Double PARAM with EXCLUDE_NULL mode</param>    /// <param name="__paramEXSTMP">INPUT String PARAM with PASS_NULL mode</param>    /// <param name="__paramEXDSTMP">INPUT DateTime PARAM with PASS_NULL mode</param>    /// <param name="__paramEXTSTMP">INPUT DateTime PARAM with PASS_NULL mode</param>    /// <param name="__paramEXRWID">INPUT String PARAM with PASS_NULL mode</param>    /// <param name="dbconnection">The database connection to use to execute the query.</param>
    /// <param name="recordsaffected">Records affected by the query.</param>
    /// <returns>DataTable</returns>
    /// <exception cref="Sage.Data.ELNETIA.StoredProcedureException"/>
    [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportExtra_INSERT (@EXID System.Double, @EXFRID System.Double, @EXTYPE System.String, @EXIDNUM System.String, @EXDESC System.String, @EXCUST1 System.String, @EXCUST2 System.DateTime, @EXCUST3 System.Boolean, @EXCUST4 System.Double, @EXSTMP System.String, @EXDSTMP System.DateTime, @EXTSTMP System.DateTime, @EXRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_EXTRA (EXID, EXFRID, EXTYPE, EXIDNUM, EXDESC, EXCUST1, EXCUST2, EXCUST3, EXCUST4, EXSTMP, EXDSTMP, EXTSTMP, EXRWID) VALUES(@EXID, @EXFRID, @EXTYPE, @EXIDNUM, @EXDESC, @EXCUST1, @EXCUST2, @EXCUST3, @EXCUST4, @EXSTMP, @EXDSTMP, @EXTSTMP, @EXRWID) SELECT_BACK_COLUMNS = EXCUST2 as DateTime, EXSTMP as String, EXDSTMP as DateTime, EXTSTMP as DateTime BY EXID as Double")]
    [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EXTRA")]
    [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportExtra_INSERT [!Double:EXID:Default:@EXID], [!Double:EXFRID:Default:@EXFRID], [!String:EXTYPE:Default:@EXTYPE], [!String:EXIDNUM:Default:@EXIDNUM], [!String:EXDESC:Default:@EXDESC], [!String:EXCUST1:Default:@EXCUST1], [!DateTime:EXCUST2:Default:@EXCUST2], [!Boolean:EXCUST3:Default:@EXCUST3], [!Double:EXCUST4:Default:@EXCUST4], [!String:EXSTMP:Default:@EXSTMP], [!DateTime:EXDSTMP:Default:@EXDSTMP], [!DateTime:EXTSTMP:Default:@EXTSTMP], [!String:EXRWID:Default:@EXRWID]")]
    [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { },  new string[] { },  new string[] { "PJF_FIELDREPORTS_EXTRA" },  new string[] { "PJF_FIELDREPORTS_EXTRA" })]
    public static System.Data.DataTable spPJFieldReportExtra_INSERT(double __paramEXID, 
        double __paramEXFRID, 
        string __paramEXTYPE, 
        string __paramEXIDNUM, 
        string __paramEXDESC, 
        string __paramEXCUST1, 
        object __paramEXCUST2, 
        bool __paramEXCUST3, 
        double __paramEXCUST4, 
        string __paramEXSTMP, 
        object __paramEXDSTMP, 
        object __paramEXTSTMP, 
        string __paramEXRWID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
    {
        if(dbconnection == null)  {
            throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
        }

        // Assigned up front; ExecuteNonQuery writes the real count through its out argument.
        recordsaffected = 0;

        // execute the query
        System.Collections.Hashtable __aliasing    = new System.Collections.Hashtable();
        // For an insert, __aliasing carries a value for every inserted column, including EXID and
        // EXRWID, since the new row is written from these values; there is no set of original
        // values.
        __aliasing.Add("EXID", __paramEXID);
        // EXFRID links the new row to its field report, and it is the column
        // spPJFieldReportExtraByFieldReportId filters on.
        __aliasing.Add("EXFRID", __paramEXFRID);
        __aliasing.Add("EXTYPE", __paramEXTYPE);
        __aliasing.Add("EXIDNUM", __paramEXIDNUM);
        __aliasing.Add("EXDESC", __paramEXDESC);
        __aliasing.Add("EXCUST1", __paramEXCUST1);
        // A null or DBNull date is stored as it is, and any other value goes through
        // Convert.ToDateTime, just as in the update.
        __aliasing.Add("EXCUST2", __paramEXCUST2 == null || __paramEXCUST2 is System.DBNull ? __paramEXCUST2 : System.Convert.ToDateTime(__paramEXCUST2));
        __aliasing.Add("EXCUST3", __paramEXCUST3);
        __aliasing.Add("EXCUST4", __paramEXCUST4);
        __aliasing.Add("EXSTMP", __paramEXSTMP);
        __aliasing.Add("EXDSTMP", __paramEXDSTMP == null || __paramEXDSTMP is System.DBNull ? __paramEXDSTMP : System.Convert.ToDateTime(__paramEXDSTMP));
        __aliasing.Add("EXTSTMP", __paramEXTSTMP == null || __paramEXTSTMP is System.DBNull ? __paramEXTSTMP : System.Convert.ToDateTime(__paramEXTSTMP));
        // EXRWID is written here, but the two lookups never read it back; among the reads, only
        // spPJFieldReportExtra_SCHEMA lists it.
        __aliasing.Add("EXRWID", __paramEXRWID);
        // execute the query
        System.Collections.Hashtable __params = new System.Collections.Hashtable();
        // The keys mirror the aliasing entries with the __param prefix. The filter string passed
        // below is empty, so none of them is used to select rows.
        __params.Add("__paramEXID", __paramEXID);
        __params.Add("__paramEXFRID", __paramEXFRID);
        __params.Add("__paramEXTYPE", __paramEXTYPE);
        __params.Add("__paramEXIDNUM", __paramEXIDNUM);
        __params.Add("__paramEXDESC", __paramEXDESC);
        __params.Add("__paramEXCUST1", __paramEXCUST1);
        __params.Add("__paramEXCUST2", __paramEXCUST2);
        __params.Add("__paramEXCUST3", __paramEXCUST3);
        __params.Add("__paramEXCUST4", __paramEXCUST4);
        __params.Add("__paramEXSTMP", __paramEXSTMP);
        __params.Add("__paramEXDSTMP", __paramEXDSTMP);
        __params.Add("__paramEXTSTMP", __paramEXTSTMP);
        __params.Add("__paramEXRWID", __paramEXRWID);

        // Same five pass-back columns as the update, matching the SELECT_BACK_COLUMNS of the
        // recorded insert query and keyed by EXID.
        System.Data.DataTable __table_for_pass_backs = new System.Data.DataTable();
        __table_for_pass_backs.Columns.Add("EXID", System.Type.GetType("System.Double"));
        __table_for_pass_backs.Columns.Add("EXCUST2", System.Type.GetType("System.DateTime"));
        __table_for_pass_backs.Columns.Add("EXSTMP", System.Type.GetType("System.String"));
        __table_for_pass_backs.Columns.Add("EXDSTMP", System.Type.GetType("System.DateTime"));
        __table_for_pass_backs.Columns.Add("EXTSTMP", System.Type.GetType("System.DateTime"));
        // An INSERT takes no row filter, hence the empty string; the new values come from
        // __aliasing.
        dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EXTRA", "", __params, __aliasing, Sage.Data.ELNETIA.QueryType.INSERT, __table_for_pass_backs, out recordsaffected);
        // Returns the pass-back table, with any rows the bridge added for the new record.
        if (__table_for_pass_backs.Columns.Count > 0)
            return __table_for_pass_backs;
        return null;
    }

    /// <summary>
    /// Function to do a delete on PJF_FIELDREPORTS_EXTRA
    /// </summary>
    /// <param name="__paramOriginal_EXID">INPUT Double PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramOriginal_EXFRID">INPUT Double PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramOriginal_EXTYPE">INPUT String PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramOriginal_EXIDNUM">INPUT String PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramOriginal_EXDESC">INPUT String PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramOriginal_EXCUST1">INPUT String PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramOriginal_EXCUST2">INPUT DateTime PARAM with PASS_NULL mode</param>
    /// <param name="__paramOriginal_EXCUST3">INPUT Boolean PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramOriginal_EXCUST4">INPUT Double PARAM with EXCLUDE_NULL mode</param>
    /// <param name="__paramOriginal_EXSTMP">INPUT String PARAM with PASS_NULL mode</param>
    /// <param name="__paramOriginal_EXDSTMP">INPUT DateTime PARAM with PASS_NULL mode</param>
    /// <param name="__paramOriginal_EXTSTMP">INPUT DateTime PARAM with PASS_NULL mode</param>
    /// <param name="dbconnection">The database connection to use to execute the query.</param>
    /// <param name="recordsaffected">Records affected by the query.</param>
    /// <returns>none</returns>
    /// <exception cref="Sage.Data.ELNETIA.StoredProcedureException"/>
    [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportExtra_DELETE (@Original_EXID System.Double, @Original_EXFRID System.Double, @Original_EXTYPE System.String, @Original_EXIDNUM System.String, @Original_EXDESC System.String, @Original_EXCUST1 System.String, @Original_EXCUST2 System.DateTime, @Original_EXCUST3 System.Boolean, @Original_EXCUST4 System.Double, @Original_EXSTMP System.String, @Original_EXDSTMP System.DateTime, @Original_EXTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_EXTRA WHERE EXID=@Original_EXID and EXFRID=@Original_EXFRID and EXTYPE=@Original_EXTYPE and EXIDNUM=@Original_EXIDNUM and EXDESC=@Original_EXDESC and EXCUST1=@Original_EXCUST1 and EXCUST2=@Original_EXCUST2 and EXCUST3=@Original_EXCUST3 and EXCUST4=@Original_EXCUST4 and EXSTMP=@Original_EXSTMP and EXDSTMP=@Original_EXDSTMP and EXTSTMP=@Original_EXTSTMP")]
    [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportExtra_DELETE [!Double:EXID:Original:@Original_EXID], [!Double:EXFRID:Original:@Original_EXFRID], [!String:EXTYPE:Original:@Original_EXTYPE], [!String:EXIDNUM:Original:@Original_EXIDNUM], [!String:EXDESC:Original:@Original_EXDESC], [!String:EXCUST1:Original:@Original_EXCUST1], [!DateTime:EXCUST2:Original:@Original_EXCUST2], [!Boolean:EXCUST3:Original:@Original_EXCUST3], [!Double:EXCUST4:Original:@Original_EXCUST4], [!String:EXSTMP:Original:@Original_EXSTMP], [!DateTime:EXDSTMP:Original:@Original_EXDSTMP], [!DateTime:EXTSTMP:Original:@Original_EXTSTMP]")]
    [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { },  new string[] { },  new string[] { "PJF_FIELDREPORTS_EXTRA" },  new string[] { "PJF_FIELDREPORTS_EXTRA" })]
    [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EXTRA")]
    public static void spPJFieldReportExtra_DELETE(double __paramOriginal_EXID, 
        double __paramOriginal_EXFRID, 
        string __paramOriginal_EXTYPE, 
        string __paramOriginal_EXIDNUM, 
        string __paramOriginal_EXDESC, 
        string __paramOriginal_EXCUST1, 
        object __paramOriginal_EXCUST2, 
        bool __paramOriginal_EXCUST3, 
        double __paramOriginal_EXCUST4, 
        string __paramOriginal_EXSTMP, 
        object __paramOriginal_EXDSTMP, 
        object __paramOriginal_EXTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
    {
        // Same connection guard; the delete builds nothing before it.
        if(dbconnection == null)  {
            throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
        }

        // execute the query

        System.Collections.Hashtable __params = new System.Collections.Hashtable();
        // A delete needs only the original values, so no aliasing table is built and null is
        // passed in its place to ExecuteNonQuery.
        __params.Add("__paramOriginal_EXID", __paramOriginal_EXID);
        __params.Add("__paramOriginal_EXFRID", __paramOriginal_EXFRID);
        __params.Add("__paramOriginal_EXTYPE", __paramOriginal_EXTYPE);
        __params.Add("__paramOriginal_EXIDNUM", __paramOriginal_EXIDNUM);
        __params.Add("__paramOriginal_EXDESC", __paramOriginal_EXDESC);
        __params.Add("__paramOriginal_EXCUST1", __paramOriginal_EXCUST1);
        // The original dates are stored exactly as passed, with no DateTime conversion, so a null
        // or DBNull reaches the filter unchanged.
        __params.Add("__paramOriginal_EXCUST2", __paramOriginal_EXCUST2);
        __params.Add("__paramOriginal_EXCUST3", __paramOriginal_EXCUST3);
        __params.Add("__paramOriginal_EXCUST4", __paramOriginal_EXCUST4);
        __params.Add("__paramOriginal_EXSTMP", __paramOriginal_EXSTMP);
        __params.Add("__paramOriginal_EXDSTMP", __paramOriginal_EXDSTMP);
        __params.Add("__paramOriginal_EXTSTMP", __paramOriginal_EXTSTMP);
        // Set after the parameters are built. ExecuteNonQuery then assigns the count through its
        // out argument, and that count is the only result the method gives.
        recordsaffected = 0;
        // Deletes only a row whose twelve columns all still equal the values read earlier; a row
        // changed since then stays in place, and the count in recordsaffected reflects that.
        // EXRWID takes no part in the match.
        dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EXTRA", " EXID = __paramOriginal_EXID   AND   EXFRID = __paramOriginal_EXFRID   AND   EXTYPE = __paramOriginal_EXTYPE   AND   EXIDNUM = __paramOriginal_EXIDNUM   AND   EXDESC = __paramOriginal_EXDESC   AND   EXCUST1 = __paramOriginal_EXCUST1   AND   EXCUST2 = __paramOriginal_EXCUST2   AND   EXCUST3 = __paramOriginal_EXCUST3   AND   EXCUST4 = __paramOriginal_EXCUST4   AND   EXSTMP = __paramOriginal_EXSTMP   AND   EXDSTMP = __paramOriginal_EXDSTMP   AND   EXTSTMP = __paramOriginal_EXTSTMP ", __params, null, Sage.Data.ELNETIA.QueryType.DELETE, out recordsaffected);
    }

    /// <summary>
    /// Function to do schema lookup on PJF_FIELDREPORTS_EXTRA
    /// </summary>
    /// <param name="dbconnection">The database connection to use to execute the query.</param>
    /// <param name="recordsaffected">Records affected by the query.</param>
    /// <returns>DataSet</returns>
    /// <exception cref="Sage.Data.ELNETIA.StoredProcedureException"/>
    [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {"EXID","EXFRID","EXTYPE","EXIDNUM","EXDESC","EXCUST1","EXCUST2","EXCUST3","EXCUST4","EXSTMP","EXDSTMP","EXTSTMP","EXRWID"})]
    [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EXTRA")]
    [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportExtra_SCHEMA ")]
    [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] { "EXID","EXFRID","EXTYPE","EXIDNUM","EXDESC","EXCUST1","EXCUST2","EXCUST3","EXCUST4","EXSTMP","EXDSTMP","EXTSTMP","EXRWID"}, new string[] { "EXID","EXFRID","EXTYPE","EXIDNUM","EXDESC","EXCUST1","EXCUST2","EXCUST3","EXCUST4","EXSTMP","EXDSTMP","EXTSTMP","EXRWID"},  new string[] { "PJF_FIELDREPORTS_EXTRA" },  new string[] { "PJF_FIELDREPORTS_EXTRA" })]
    [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportExtra_SCHEMA () AS SELECT EXID,EXFRID,EXTYPE,EXIDNUM,EXDESC,EXCUST1,EXCUST2,EXCUST3,EXCUST4,EXSTMP,EXDSTMP,EXTSTMP,EXRWID FROM PJF_FIELDREPORTS_EXTRA WHERE _RNF_=-1,-1")]
    public static System.Data.DataSet spPJFieldReportExtra_SCHEMA(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
    {
        // Same connection guard as the other methods.
        if(dbconnection == null)  {
            throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
        }

        // Same DataSet shape as the lookups, but the request below lists thirteen columns instead
        // of twelve.
        System.Data.DataSet   __results = new System.Data.DataSet();

        System.Collections.Specialized.StringCollection
           __columns = new System.Collections.Specialized.StringCollection();
        __columns.Add("EXID");
        __columns.Add("EXFRID");
        __columns.Add("EXTYPE");
        __columns.Add("EXIDNUM");
        __columns.Add("EXDESC");
        __columns.Add("EXCUST1");
        __columns.Add("EXCUST2");
        __columns.Add("EXCUST3");
        __columns.Add("EXCUST4");
        __columns.Add("EXSTMP");
        __columns.Add("EXDSTMP");
        __columns.Add("EXTSTMP");
        // EXRWID is the extra column; no other read in this class requests it.
        __columns.Add("EXRWID");

        // execute the query
        System.Collections.Hashtable __params = new System.Collections.Hashtable();
        // There are no parameters or aliases here, because the filter below is a fixed string with
        // no parameter tokens.
        System.Collections.Hashtable __aliasing    = new System.Collections.Hashtable();
        System.Collections.Hashtable __alias_types = new System.Collections.Hashtable();
        recordsaffected = 0;
        System.Data.DataTable  __results_table = null;

        // The filter text " _RNF_ = -1,-1 " is the same condition as the WHERE clause of the
        // recorded schema query and is passed unchanged. The table's columns follow the thirteen
        // requested names.
        __results_table = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EXTRA", " _RNF_ = -1,-1 ", __params, __aliasing, __columns, __alias_types, Sage.Data.ELNETIA.LockAction.LOCK_NONE, "");
        __results.Tables.Add(__results_table);


        if(__results_table != null)   {
            __results.Tables[0].DefaultView.Sort = "";
            // recordsaffected is the row count of whatever the scan returned for that fixed
            // filter.
            recordsaffected = __results.Tables[0].Rows.Count;
        }

        // The caller gets the DataSet, whose first table carries the thirteen-column layout of
        // PJF_FIELDREPORTS_EXTRA.
        return __results;
    }

}
}
