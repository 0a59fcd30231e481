/*
 * Static methods that run queries and deletes against the document tables through a
 * Sage.Data.ELNETIA.IDataBridge. Each method first rejects a null bridge. It then loads its
 * arguments into Hashtables, keyed by the placeholder names used in its filter text. It hands the
 * table name, filter string and those tables to the bridge's ExecuteScan or ExecuteNonQuery. The
 * read methods wrap the returned DataTable in a new DataSet and report its row count through
 * recordsaffected. The deletes match on key and stamp columns, and the insert returns a DataTable
 * only if the bridge gave it columns. The methods share no state, so each call stands alone on the
 * bridge it is given.
 */
using System;
using System.Collections;
using System.Collections.Specialized; 
using System.Data;
using Sage.Data.ELNETIA;



namespace Sage.ELNETIA.PJMoveJobsData
{
public partial class StoredProcedures
{

/// <summary>
/// The call, query, table-name and alias attributes describe this method as a stored procedure. Its
/// WHERE clause is carried over into the filter string passed to ExecuteNonQuery below, so a change
/// to one has to be made to the other as well.
/// </summary>
[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubmittalBySpecSection_DELETE [!Double:SSTNUM:Original:@Original_SSTNUM], [!String:SSTSS:Original:@Original_SSTSS], [!UInt32:SSTNOCL:Original:@Original_SSTNOCL], [!Boolean:SSTCMPL:Original:@Original_SSTCMPL], [!String:SSOSTMP:Original:@Original_SSOSTMP], [!DateTime:SSDSTMP:Original:@Original_SSDSTMP], [!DateTime:SSTSTMP:Original:@Original_SSTSTMP]")]
[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllSubmittalBySpecSection_DELETE (@Original_SSTNUM System.Double, @Original_SSTSS System.String, @Original_SSTNOCL System.UInt32, @Original_SSTCMPL System.Boolean, @Original_SSOSTMP System.String, @Original_SSDSTMP System.DateTime, @Original_SSTSTMP System.DateTime) AS DELETE FROM PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION WHERE SSTNUM=@Original_SSTNUM and SSTSS=@Original_SSTSS and SSOSTMP=@Original_SSOSTMP and SSDSTMP=@Original_SSDSTMP and SSTSTMP=@Original_SSTSTMP and _PUSHDOWN_=2")]
[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION")]
[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[]{}, 
new string[]{}, 
new string[]{"PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION"}, 
new string[]{"PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION"})]
public static void spAllSubmittalBySpecSection_DELETE(double __paramOriginal_SSTNUM, string __paramOriginal_SSTSS, uint __paramOriginal_SSTNOCL, bool __paramOriginal_SSTCMPL, string __paramOriginal_SSOSTMP, object __paramOriginal_SSDSTMP, object __paramOriginal_SSTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
{
// A null bridge throws StoredProcedureException before any Hashtable is built, so no query runs
// and the out parameter is never reached on that path.
if (dbconnection == null)
{
throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
}
// The keys here must spell the placeholders in the filter string exactly, for example
// "__paramOriginal_SSTNUM". Hashtable.Add throws on a repeated key, so each name can appear only
// once.
Hashtable filterParams = new Hashtable();
filterParams.Add("__paramOriginal_SSTNUM", __paramOriginal_SSTNUM);
filterParams.Add("__paramOriginal_SSTSS", __paramOriginal_SSTSS);
filterParams.Add("__paramOriginal_SSTNOCL", __paramOriginal_SSTNOCL);
filterParams.Add("__paramOriginal_SSTCMPL", __paramOriginal_SSTCMPL);
filterParams.Add("__paramOriginal_SSOSTMP", __paramOriginal_SSOSTMP);
// The two DateTime columns arrive as object, so a caller can pass null or DBNull. Unlike the
// insert, they are stored here as given, with no Convert.ToDateTime.
filterParams.Add("__paramOriginal_SSDSTMP", __paramOriginal_SSDSTMP);
filterParams.Add("__paramOriginal_SSTSTMP", __paramOriginal_SSTSTMP);
// The 0 is only a starting value, because the out argument of ExecuteNonQuery overwrites it.
recordsaffected = 0;
// A row is deleted only when SSTNUM, SSTSS and all three stamp columns equal the values passed in.
// A row whose stamps differ from them is not matched, and recordsaffected then reports whatever
// count the bridge returns. Null is passed as the new-values table because a delete writes no
// values.
dbconnection.ExecuteNonQuery("PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION", " SSTNUM = __paramOriginal_SSTNUM   AND   SSTSS = __paramOriginal_SSTSS   AND   SSOSTMP = __paramOriginal_SSOSTMP   AND   SSDSTMP = __paramOriginal_SSDSTMP   AND   SSTSTMP = __paramOriginal_SSTSTMP   AND   _PUSHDOWN_ = 2 " , filterParams, null, QueryType.Delete, out recordsaffected);
}

/// <summary>
/// The insert builds two tables from the same eight arguments. newValues uses bare column names and
/// holds the values to write. originalValues uses "__param" names. Both go to ExecuteNonQuery with
/// an empty filter and QueryType.Insert.
/// </summary>
[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllSubmittalBySpecSection_INSERT (@SSTNUM System.Double, @SSTSS System.String, @SSTNOCL System.UInt32, @SSTCMPL System.Boolean, @SSOSTMP System.String, @SSDSTMP System.DateTime, @SSTSTMP System.DateTime, @SSRWID System.String) AS INSERT INTO PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION (SSTNUM, SSTSS, SSTNOCL, SSTCMPL, SSOSTMP, SSDSTMP, SSTSTMP, SSRWID) VALUES(@SSTNUM, @SSTSS, @SSTNOCL, @SSTCMPL, @SSOSTMP, @SSDSTMP, @SSTSTMP, @SSRWID)")]
[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION")]
[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllSubmittalBySpecSection_INSERT [!Double:SSTNUM:Default:@SSTNUM], [!String:SSTSS:Default:@SSTSS], [!UInt32:SSTNOCL:Default:@SSTNOCL], [!Boolean:SSTCMPL:Default:@SSTCMPL], [!String:SSOSTMP:Default:@SSOSTMP], [!DateTime:SSDSTMP:Default:@SSDSTMP], [!DateTime:SSTSTMP:Default:@SSTSTMP], [!String:SSRWID:Default:@SSRWID]")]
[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[]{}, 
new string[]{}, 
new string[]{"PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION"}, 
new string[]{"PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION"})]
public static DataTable spAllSubmittalBySpecSection_INSERT(double __paramSSTNUM, string __paramSSTSS, uint __paramSSTNOCL, bool __paramSSTCMPL, string __paramSSOSTMP, object __paramSSDSTMP, object __paramSSTSTMP, string __paramSSRWID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
{
// The same null-bridge guard as the other methods, placed before recordsaffected is assigned.
if (dbconnection == null)
{
throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
}
recordsaffected = 0;
// The keys are the column names from the INSERT column list, so each value lands in the column of
// the same name.
Hashtable newValues = new Hashtable();
newValues.Add("SSTNUM", __paramSSTNUM);
newValues.Add("SSTSS", __paramSSTSS);
newValues.Add("SSTNOCL", __paramSSTNOCL);
newValues.Add("SSTCMPL", __paramSSTCMPL);
newValues.Add("SSOSTMP", __paramSSOSTMP);
// Null and DBNull pass through unchanged, so the column can be written empty. Any other value goes
// through Convert.ToDateTime: a DateTime stays as it is, and a date string is parsed. A value that
// cannot be converted throws before the bridge is called, so nothing is inserted.
newValues.Add("SSDSTMP", __paramSSDSTMP == null || __paramSSDSTMP is System.DBNull ? __paramSSDSTMP : System.Convert.ToDateTime(__paramSSDSTMP));
newValues.Add("SSTSTMP", __paramSSTSTMP == null || __paramSSTSTMP is System.DBNull ? __paramSSTSTMP : System.Convert.ToDateTime(__paramSSTSTMP));
newValues.Add("SSRWID", __paramSSRWID);
// These entries keep the caller's raw objects, including the two date arguments before conversion.
// Their keys follow the "__param" pattern of the filter-side tables in the other methods.
Hashtable originalValues = new Hashtable();
originalValues.Add("__paramSSTNUM", __paramSSTNUM);
originalValues.Add("__paramSSTSS", __paramSSTSS);
originalValues.Add("__paramSSTNOCL", __paramSSTNOCL);
originalValues.Add("__paramSSTCMPL", __paramSSTCMPL);
originalValues.Add("__paramSSOSTMP", __paramSSOSTMP);
originalValues.Add("__paramSSDSTMP", __paramSSDSTMP);
originalValues.Add("__paramSSTSTMP", __paramSSTSTMP);
originalValues.Add("__paramSSRWID", __paramSSRWID);
// An empty DataTable is handed to the bridge to fill with whatever the insert returns.
DataTable dataReturned = new DataTable();
dbconnection.ExecuteNonQuery("PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION", "", originalValues, newValues, QueryType.Insert, dataReturned, out recordsaffected);
// When the bridge added no columns the caller gets null rather than an empty table. Callers
// therefore have to check for null before reading rows.
if (dataReturned.Columns.Count > 0)
return dataReturned;
return null;
}

/// <summary>
/// This read selects every custom-field row whose SCSUBID equals the given submittal ID. It uses
/// the same filter-plus-placeholder scheme as the deletes, but goes through ExecuteScan.
/// </summary>
[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS")]
[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[]{"*"})]
[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spSubmittalCustomFieldsForSubmittal [!Double:submittalID:Default:@submittalID]")]
[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[]{"*"}, 
new string[]{"*"}, 
new string[]{"PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS"}, 
new string[]{"PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS"})]
[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spSubmittalCustomFieldsForSubmittal (@submittalID System.Double) AS SELECT * FROM PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS WHERE SCSUBID=@submittalID and _PUSHDOWN_=2")]
public static DataSet spSubmittalCustomFieldsForSubmittal(double __paramsubmittalID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
{
if (dbconnection == null)
{
throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
}
// The DataSet is the return value, and the scanned table becomes its only table at index 0.
DataSet returnSet = new DataSet();
// An empty column list, an empty sort table and an empty join table are passed, so this call
// requests no column list, ordering or join of its own.
StringCollection allColumns = new StringCollection();
Hashtable filterParams = new Hashtable();
// The single key "__paramsubmittalID" fills the one placeholder in the filter below.
filterParams.Add("__paramsubmittalID", __paramsubmittalID);
Hashtable sortOrder = new Hashtable();
Hashtable joinList = new Hashtable();
recordsaffected = 0;
DataTable schemaTable = null;
// The scan uses LockAction.None and an empty final string. The filter text repeats the SCSUBID and
// _PUSHDOWN_ terms of the CREATE PROCEDURE text.
schemaTable = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS", " SCSUBID = __paramsubmittalID   AND   _PUSHDOWN_ = 2 ", filterParams, sortOrder, allColumns, joinList, LockAction.None, "");
// The table goes into the DataSet before the null test below, so the test only guards the sort and
// count steps.
returnSet.Tables.Add(schemaTable);
// When a table came back, recordsaffected becomes its row count; for example, four matching rows
// give 4. Otherwise it stays 0.
if (schemaTable != null)
{
// An empty Sort string leaves the default view in the table's own row order.
returnSet.Tables[0].DefaultView.Sort = "";
recordsaffected = returnSet.Tables[0].Rows.Count;
}
return returnSet;
}

/// <summary>
/// This method uses the same ExecuteScan pattern, but has no parameters and passes the filter text
/// exactly as it appears in the CREATE PROCEDURE text.
/// </summary>
[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS")]
[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[]{"*"}, 
new string[]{"*"}, 
new string[]{"PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS"}, 
new string[]{"PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS"})]
[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spSubmittalCustomFieldsSchema () AS SELECT * FROM PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS WHERE _RNF_=0,0")]
[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[]{"*"})]
[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spSubmittalCustomFieldsSchema ")]
public static DataSet spSubmittalCustomFieldsSchema(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
{
// The null check comes first here too, so a missing bridge fails before any DataSet is created.
if (dbconnection == null)
{
throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
}
DataSet returnSet = new DataSet();
StringCollection allColumns = new StringCollection();
// filterParams stays empty because the filter string below contains no placeholders.
Hashtable filterParams = new Hashtable();
Hashtable sortOrder = new Hashtable();
Hashtable joinList = new Hashtable();
recordsaffected = 0;
DataTable schemaTable = null;
// The filter "_RNF_ = 0,0" is copied unchanged from the query attribute, with no parameters to
// fill.
schemaTable = dbconnection.ExecuteScan("PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS", " _RNF_ = 0,0 ", filterParams, sortOrder, allColumns, joinList, LockAction.None, "");
returnSet.Tables.Add(schemaTable);
// recordsaffected reports however many rows the scan returned, and stays 0 if no table came back.
if (schemaTable != null)
{
returnSet.Tables[0].DefaultView.Sort = "";
recordsaffected = returnSet.Tables[0].Rows.Count;
}
return returnSet;
}

/// <summary>
/// This read returns every contact row whose DDJOB equals the job ID. It is built the same way as
/// the submittal custom-field read, differing only in table, column and parameter name.
/// </summary>
[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_DOCUMENT_CONTACT")]
[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[]{"*"})]
[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spDocumentContactsForJob [!Double:jobID:Default:@jobID]")]
[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[]{"*"}, 
new string[]{"*"}, 
new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"}, 
new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"})]
[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spDocumentContactsForJob (@jobID System.Double) AS SELECT * FROM PJD_DOCUMENT_DOCUMENT_CONTACT WHERE DDJOB=@jobID and _PUSHDOWN_=2")]
public static DataSet spDocumentContactsForJob(double __paramjobID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
{
// A null bridge throws StoredProcedureException before the scan.
if (dbconnection == null)
{
throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
}
DataSet returnSet = new DataSet();
StringCollection allColumns = new StringCollection();
Hashtable filterParams = new Hashtable();
// The key "__paramjobID" must match the placeholder in the DDJOB term of the filter.
filterParams.Add("__paramjobID", __paramjobID);
Hashtable sortOrder = new Hashtable();
Hashtable joinList = new Hashtable();
recordsaffected = 0;
DataTable schemaTable = null;
// The scan is filtered only by DDJOB and the _PUSHDOWN_ term, with no sort, join or lock.
schemaTable = dbconnection.ExecuteScan("PJD_DOCUMENT_DOCUMENT_CONTACT", " DDJOB = __paramjobID   AND   _PUSHDOWN_ = 2 ", filterParams, sortOrder, allColumns, joinList, LockAction.None, "");
returnSet.Tables.Add(schemaTable);
// When the scan returns a table, the row count becomes recordsaffected; for example, a job with
// seven contact rows gives 7.
if (schemaTable != null)
{
returnSet.Tables[0].DefaultView.Sort = "";
recordsaffected = returnSet.Tables[0].Rows.Count;
}
return returnSet;
}

/// <summary>
/// This read takes an empty filter string and an empty filterParams, so the scan is not narrowed.
/// It returns every row of the contact table.
/// </summary>
[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_DOCUMENT_CONTACT")]
[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[]{"*"}, 
new string[]{"*"}, 
new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"}, 
new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"})]
[Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[]{"*"})]
[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllDocumentContacts() AS SELECT * FROM PJD_DOCUMENT_DOCUMENT_CONTACT")]
[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllDocumentContacts ")]
public static DataSet spAllDocumentContacts(Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
{
// The same null-bridge guard as the other methods.
if (dbconnection == null)
{
throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
}
DataSet returnSet = new DataSet();
StringCollection allColumns = new StringCollection();
Hashtable filterParams = new Hashtable();
Hashtable sortOrder = new Hashtable();
Hashtable joinList = new Hashtable();
recordsaffected = 0;
DataTable schemaTable = null;
// With the empty filter, recordsaffected below ends up as the full row count of the contact table.
schemaTable = dbconnection.ExecuteScan("PJD_DOCUMENT_DOCUMENT_CONTACT", "", filterParams, sortOrder, allColumns, joinList, LockAction.None, "");
returnSet.Tables.Add(schemaTable);
// A null table leaves recordsaffected at 0 and skips the view reset.
if (schemaTable != null)
{
returnSet.Tables[0].DefaultView.Sort = "";
recordsaffected = returnSet.Tables[0].Rows.Count;
}
return returnSet;
}

/// <summary>
/// This delete receives all thirty-one original column values as parameters. The filter tests only
/// DID, DCTYPE, DSEQ, the three stamp columns and the _PUSHDOWN_ term.
/// </summary>
[Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[]{}, 
new string[]{}, 
new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"}, 
new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"})]
[Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllDocumentContacts_DELETE (@Original_DID System.Double, @Original_DCTYPE System.Int16, @Original_DSEQ System.UInt32, @Original_DCID System.String, @Original_DDJOB System.Double, @Original_DDTYPE System.Int16, @Original_DDTID System.Double, @Original_DDRID System.Double, @Original_DDSID System.Double, @Original_DDMID System.Double, @Original_DDMIID System.Double, @Original_DDMAID System.Double, @Original_DDDRID System.Double, @Original_DDCID System.Double, @Original_DDCEID System.Double, @Original_DDCEDID System.Double, @Original_DDCOID System.Double, @Original_DDCCID System.Double, @Original_DDCCDID System.Double, @Original_DDFRID System.Double, @Original_DDFEQID System.Double, @Original_DDFEVID System.Double, @Original_DDFEXID System.Double, @Original_DDFRLID System.Double, @Original_DDFRMID System.Double, @Original_DDFSBID System.Double, @Original_DDFRVID System.Double, @Original_DDFWAID System.Double, @Original_DOSTMP System.String, @Original_DDSTMP System.DateTime, @Original_DTSTMP System.DateTime) AS DELETE FROM PJD_DOCUMENT_DOCUMENT_CONTACT WHERE DID=@Original_DID and DCTYPE=@Original_DCTYPE and DSEQ=@Original_DSEQ and DOSTMP=@Original_DOSTMP and DDSTMP=@Original_DDSTMP and DTSTMP=@Original_DTSTMP and _PUSHDOWN_=2")]
[Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllDocumentContacts_DELETE [!Double:DID:Original:@Original_DID], [!Int16:DCTYPE:Original:@Original_DCTYPE], [!UInt32:DSEQ:Original:@Original_DSEQ], [!String:DCID:Original:@Original_DCID], [!Double:DDJOB:Original:@Original_DDJOB], [!Int16:DDTYPE:Original:@Original_DDTYPE], [!Double:DDTID:Original:@Original_DDTID], [!Double:DDRID:Original:@Original_DDRID], [!Double:DDSID:Original:@Original_DDSID], [!Double:DDMID:Original:@Original_DDMID], [!Double:DDMIID:Original:@Original_DDMIID], [!Double:DDMAID:Original:@Original_DDMAID], [!Double:DDDRID:Original:@Original_DDDRID], [!Double:DDCID:Original:@Original_DDCID], [!Double:DDCEID:Original:@Original_DDCEID], [!Double:DDCEDID:Original:@Original_DDCEDID], [!Double:DDCOID:Original:@Original_DDCOID], [!Double:DDCCID:Original:@Original_DDCCID], [!Double:DDCCDID:Original:@Original_DDCCDID], [!Double:DDFRID:Original:@Original_DDFRID], [!Double:DDFEQID:Original:@Original_DDFEQID], [!Double:DDFEVID:Original:@Original_DDFEVID], [!Double:DDFEXID:Original:@Original_DDFEXID], [!Double:DDFRLID:Original:@Original_DDFRLID], [!Double:DDFRMID:Original:@Original_DDFRMID], [!Double:DDFSBID:Original:@Original_DDFSBID], [!Double:DDFRVID:Original:@Original_DDFRVID], [!Double:DDFWAID:Original:@Original_DDFWAID], [!String:DOSTMP:Original:@Original_DOSTMP], [!DateTime:DDSTMP:Original:@Original_DDSTMP], [!DateTime:DTSTMP:Original:@Original_DTSTMP]")]
[Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_DOCUMENT_CONTACT")]
public static void spAllDocumentContacts_DELETE(double __paramOriginal_DID, short __paramOriginal_DCTYPE, uint __paramOriginal_DSEQ, string __paramOriginal_DCID, double __paramOriginal_DDJOB, short __paramOriginal_DDTYPE, double __paramOriginal_DDTID, double __paramOriginal_DDRID, double __paramOriginal_DDSID, double __paramOriginal_DDMID, double __paramOriginal_DDMIID, double __paramOriginal_DDMAID, double __paramOriginal_DDDRID, double __paramOriginal_DDCID, double __paramOriginal_DDCEID, double __paramOriginal_DDCEDID, double __paramOriginal_DDCOID, double __paramOriginal_DDCCID, double __paramOriginal_DDCCDID, double __paramOriginal_DDFRID, double __paramOriginal_DDFEQID, double __paramOriginal_DDFEVID, double __paramOriginal_DDFEXID, double __paramOriginal_DDFRLID, double __paramOriginal_DDFRMID, double __paramOriginal_DDFSBID, double __paramOriginal_DDFRVID, double __paramOriginal_DDFWAID, string __paramOriginal_DOSTMP, object __paramOriginal_DDSTMP, object __paramOriginal_DTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
{
// The null-bridge guard runs before the thirty-one Hashtable entries are built.
if (dbconnection == null)
{
throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
}
Hashtable filterParams = new Hashtable();
filterParams.Add("__paramOriginal_DID", __paramOriginal_DID);
filterParams.Add("__paramOriginal_DCTYPE", __paramOriginal_DCTYPE);
filterParams.Add("__paramOriginal_DSEQ", __paramOriginal_DSEQ);
filterParams.Add("__paramOriginal_DCID", __paramOriginal_DCID);
filterParams.Add("__paramOriginal_DDJOB", __paramOriginal_DDJOB);
filterParams.Add("__paramOriginal_DDTYPE", __paramOriginal_DDTYPE);
filterParams.Add("__paramOriginal_DDTID", __paramOriginal_DDTID);
filterParams.Add("__paramOriginal_DDRID", __paramOriginal_DDRID);
filterParams.Add("__paramOriginal_DDSID", __paramOriginal_DDSID);
filterParams.Add("__paramOriginal_DDMID", __paramOriginal_DDMID);
filterParams.Add("__paramOriginal_DDMIID", __paramOriginal_DDMIID);
filterParams.Add("__paramOriginal_DDMAID", __paramOriginal_DDMAID);
filterParams.Add("__paramOriginal_DDDRID", __paramOriginal_DDDRID);
filterParams.Add("__paramOriginal_DDCID", __paramOriginal_DDCID);
filterParams.Add("__paramOriginal_DDCEID", __paramOriginal_DDCEID);
filterParams.Add("__paramOriginal_DDCEDID", __paramOriginal_DDCEDID);
filterParams.Add("__paramOriginal_DDCOID", __paramOriginal_DDCOID);
filterParams.Add("__paramOriginal_DDCCID", __paramOriginal_DDCCID);
filterParams.Add("__paramOriginal_DDCCDID", __paramOriginal_DDCCDID);
filterParams.Add("__paramOriginal_DDFRID", __paramOriginal_DDFRID);
filterParams.Add("__paramOriginal_DDFEQID", __paramOriginal_DDFEQID);
filterParams.Add("__paramOriginal_DDFEVID", __paramOriginal_DDFEVID);
filterParams.Add("__paramOriginal_DDFEXID", __paramOriginal_DDFEXID);
filterParams.Add("__paramOriginal_DDFRLID", __paramOriginal_DDFRLID);
filterParams.Add("__paramOriginal_DDFRMID", __paramOriginal_DDFRMID);
filterParams.Add("__paramOriginal_DDFSBID", __paramOriginal_DDFSBID);
filterParams.Add("__paramOriginal_DDFRVID", __paramOriginal_DDFRVID);
filterParams.Add("__paramOriginal_DDFWAID", __paramOriginal_DDFWAID);
filterParams.Add("__paramOriginal_DOSTMP", __paramOriginal_DOSTMP);
// The two DateTime stamps arrive as object and are stored as given, with no conversion, so null or
// DBNull reaches the bridge unchanged.
filterParams.Add("__paramOriginal_DDSTMP", __paramOriginal_DDSTMP);
filterParams.Add("__paramOriginal_DTSTMP", __paramOriginal_DTSTMP);
// recordsaffected starts at 0, and the out argument of ExecuteNonQuery replaces that value.
recordsaffected = 0;
// A contact row is removed only when its DID, DCTYPE and DSEQ and all three stamps equal the
// passed values. If any stamp differs, the row is not matched and stays in the table.
dbconnection.ExecuteNonQuery("PJD_DOCUMENT_DOCUMENT_CONTACT", " DID = __paramOriginal_DID   AND   DCTYPE = __paramOriginal_DCTYPE   AND   DSEQ = __paramOriginal_DSEQ   AND   DOSTMP = __paramOriginal_DOSTMP   AND   DDSTMP = __paramOriginal_DDSTMP   AND   DTSTMP = __paramOriginal_DTSTMP   AND   _PUSHDOWN_ = 2 " , filterParams, null, QueryType.Delete, out recordsaffected);
}
}
}
