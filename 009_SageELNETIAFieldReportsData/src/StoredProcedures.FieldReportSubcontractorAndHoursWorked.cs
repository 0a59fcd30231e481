/*
 * Reads and writes field report subcontractor rows and their hours-worked rows through an
 * IDataBridge connection, with one static method per declared procedure. Each method first rejects
 * a null connection. It then packs its arguments into Hashtables keyed by name and passes the
 * table name, a filter string and those tables to the bridge. Read methods call ExecuteScan with a
 * column list and wrap the returned table in a DataSet. The hours-worked update and insert call
 * ExecuteNonQuery with a small result table for the columns sent back, while delete passes none.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
    public partial class StoredProcedures
    {
        #region DataBridge calls
        /// <summary>
        /// Runs the declared _SCHEMA query against the subcontractor table with eleven columns,
        /// SRWID among them, which the two keyed subcontractor reads below leave out. No parameters
        /// are supplied, so paramHash stays empty. The filter handed to the bridge is the same text
        /// as in the declared query. Callers get a DataSet holding the table ExecuteScan returned,
        /// and its row count through recordsaffected.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPJFieldReportSubcontractor_SCHEMA () AS SELECT SUBID,SFRID,STRADE,SCUST1,SCUST2,SCUST3,SCUST4,SSTAMP,SDSTAMP,STSTAMP ,SRWID FROM PJF_FIELDREPORTS_SUBCONTRACTOR WHERE _RNF_=-1,-1")][StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_SUBCONTRACTOR")][StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractor_SCHEMA ")][StoredProcedureColumns(
new string[] {@"SUBID",@"SFRID",@"STRADE",@"SCUST1",@"SCUST2",@"SCUST3",@"SCUST4",@"SSTAMP",@"SDSTAMP",@"STSTAMP",@"SRWID"})][StoredProcedureAliasInformationAttribute(new string[] {@"SUBID",@"SFRID",@"STRADE",@"SCUST1",@"SCUST2",
@"SCUST3",@"SCUST4",@"SSTAMP",@"SDSTAMP",@"STSTAMP",@"SRWID"}, new string[] {@"SUBID",@"SFRID",@"STRADE",@"SCUST1",@"SCUST2",@"SCUST3",@"SCUST4",@"SSTAMP",
@"SDSTAMP",@"STSTAMP",@"SRWID"}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
        public static System.Data.DataSet spPJFieldReportSubcontractor_SCHEMA (
        Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
              // A null bridge is rejected before anything is built, so callers see
              // StoredProcedureException rather than a NullReferenceException from the ExecuteScan
              // call further down.
              if (dbconnection == null)
                  throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
              System.Data.DataSet ds = new System.Data.DataSet();

              // Column names handed to ExecuteScan. They match the StoredProcedureColumns
              // attribute one for one, so keep the two in step when either changes.
              StringCollection retrieveColumns = new StringCollection();
              retrieveColumns.Add(@"SUBID");
              retrieveColumns.Add(@"SFRID");
              retrieveColumns.Add(@"STRADE");
              retrieveColumns.Add(@"SCUST1");
              retrieveColumns.Add(@"SCUST2");
              retrieveColumns.Add(@"SCUST3");
              retrieveColumns.Add(@"SCUST4");
              retrieveColumns.Add(@"SSTAMP");
              retrieveColumns.Add(@"SDSTAMP");
              retrieveColumns.Add(@"STSTAMP");
              retrieveColumns.Add(@"SRWID");

              // This query has no named parameters, so the parameter table goes to the bridge
              // empty.
              System.Collections.Hashtable paramHash = new Hashtable();


              // Both tables are passed empty here. In the write methods, the same argument
              // position of ExecuteNonQuery carries the column values to store.
              System.Collections.Hashtable hash = new Hashtable(); System.Collections.Hashtable conversionTable = new Hashtable();

              recordsaffected = 0;

              System.Data.DataTable dt = null;
              // Scans under LockAction.Read. The filter text is passed exactly as written in the
              // declared query, and its meaning is left to the bridge.
              dt = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR", 			 @" _RNF_ = -1,-1 ", paramHash, hash, retrieveColumns, conversionTable, LockAction.Read, @"");

              ds.Tables.Add(dt);
              if (dt != null)
              {
                  // An empty sort string leaves the default view in the table's own row order.
                  ds.Tables[0].DefaultView.Sort = @"";
                  // recordsaffected is the number of rows scanned back; for example, a returned
                  // table of 3 rows sets it to 3. Nothing is written by this method.
                  recordsaffected = ds.Tables[0].Rows.Count;
              }
              return ds;
        }
        /// <summary>
        /// Reads the subcontractor rows of one field report, matched on SFRID, returning ten
        /// columns without SRWID. The report id travels in paramHash under the key
        /// __paramFieldReportId, and the filter text names that same key. The two spellings must
        /// stay identical.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPJFieldReportSubcontractorByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT SUBID,SFRID,STRADE,SCUST1,SCUST2,SCUST3,SCUST4,SSTAMP,SDSTAMP,STSTAMP FROM PJF_FIELDREPORTS_SUBCONTRACTOR WHERE SFRID = @FieldReportId")]
        [StoredProcedureAliasInformationAttribute(new string[] {@"SUBID",@"SFRID",@"STRADE",@"SCUST1",@"SCUST2",@"SCUST3",@"SCUST4",@"SSTAMP",
@"SDSTAMP",@"STSTAMP"}, new string[] {@"SUBID",@"SFRID",@"STRADE",@"SCUST1",@"SCUST2",@"SCUST3",@"SCUST4",@"SSTAMP",@"SDSTAMP",@"STSTAMP"}, new string[] {
@"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
        [StoredProcedureColumnsAttribute(new string[] {@"SUBID",@"SFRID",@"STRADE",@"SCUST1",@"SCUST2",@"SCUST3",@"SCUST4",@"SSTAMP",@"SDSTAMP",@"STSTAMP"})][StoredProcedureTableNameAttribute(
@"PJF_FIELDREPORTS_SUBCONTRACTOR")][StoredProcedureCallAttribute(
@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
        public static System.Data.DataSet spPJFieldReportSubcontractorByFieldReportId (
        double __paramFieldReportId, string __paramWhereClause, 
        Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
              if (dbconnection == null)
                  throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
              System.Data.DataSet ds = new System.Data.DataSet();

              StringCollection retrieveColumns = new StringCollection();
              retrieveColumns.Add(@"SUBID");
              retrieveColumns.Add(@"SFRID");
              retrieveColumns.Add(@"STRADE");
              retrieveColumns.Add(@"SCUST1");
              retrieveColumns.Add(@"SCUST2");
              retrieveColumns.Add(@"SCUST3");
              retrieveColumns.Add(@"SCUST4");
              retrieveColumns.Add(@"SSTAMP");
              retrieveColumns.Add(@"SDSTAMP");
              retrieveColumns.Add(@"STSTAMP");

              // Each argument goes in under its C# parameter name. Keys must stay distinct because
              // Hashtable.Add throws on a duplicate key.
              System.Collections.Hashtable paramHash = new Hashtable();
              paramHash.Add(@"__paramFieldReportId", __paramFieldReportId);
              paramHash.Add(@"__paramWhereClause", __paramWhereClause);


              System.Collections.Hashtable hash = new Hashtable(); System.Collections.Hashtable conversionTable = new Hashtable();

              recordsaffected = 0;

              System.Data.DataTable dt = null;
              // For example, __paramFieldReportId = 42 selects the rows whose SFRID is 42, read
              // under a read lock.
              dt = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR", 			 @" SFRID = __paramFieldReportId ", paramHash, hash, retrieveColumns, conversionTable, LockAction.Read, @"");

              ds.Tables.Add(dt);
              if (dt != null)
              {
                  ds.Tables[0].DefaultView.Sort = @"";
                  // The count of matched rows becomes recordsaffected; a field report with no
                  // subcontractor rows yields 0.
                  recordsaffected = ds.Tables[0].Rows.Count;
              }
              return ds;
        }
        /// <summary>
        /// Same steps as the field-report read, but the filter matches SUBID against __paramId
        /// instead of matching SFRID.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPJFieldReportSubcontractorById (@Id Double, @WhereClause String) AS SELECT SUBID,SFRID,STRADE,SCUST1,SCUST2,SCUST3,SCUST4,SSTAMP,SDSTAMP,STSTAMP FROM PJF_FIELDREPORTS_SUBCONTRACTOR WHERE SUBID = @ID")][StoredProcedureTableNameAttribute(
@"PJF_FIELDREPORTS_SUBCONTRACTOR")][StoredProcedureCallAttribute(
@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorById [!Double:Id:Default:@Id], [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureColumns(
new string[] {@"SUBID",@"SFRID",@"STRADE",@"SCUST1",@"SCUST2",@"SCUST3",@"SCUST4",@"SSTAMP",@"SDSTAMP",@"STSTAMP"})][StoredProcedureAliasInformationAttribute(new string[] {@"SUBID",@"SFRID",
@"STRADE",@"SCUST1",@"SCUST2",@"SCUST3",@"SCUST4",@"SSTAMP",@"SDSTAMP",@"STSTAMP"}, new string[] {@"SUBID",@"SFRID",@"STRADE",@"SCUST1",@"SCUST2",@"SCUST3",
@"SCUST4",@"SSTAMP",@"SDSTAMP",@"STSTAMP"}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR"}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR"})]
        public static System.Data.DataSet spPJFieldReportSubcontractorById (
        double __paramId, string __paramWhereClause, 
        Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
              if (dbconnection == null)
                  throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
              System.Data.DataSet ds = new System.Data.DataSet();

              StringCollection retrieveColumns = new StringCollection();
              retrieveColumns.Add(@"SUBID");
              retrieveColumns.Add(@"SFRID");
              retrieveColumns.Add(@"STRADE");
              retrieveColumns.Add(@"SCUST1");
              retrieveColumns.Add(@"SCUST2");
              retrieveColumns.Add(@"SCUST3");
              retrieveColumns.Add(@"SCUST4");
              retrieveColumns.Add(@"SSTAMP");
              retrieveColumns.Add(@"SDSTAMP");
              retrieveColumns.Add(@"STSTAMP");

              // The key __paramId is the token written into the filter string below.
              System.Collections.Hashtable paramHash = new Hashtable();
              paramHash.Add(@"__paramId", __paramId);
              paramHash.Add(@"__paramWhereClause", __paramWhereClause);


              System.Collections.Hashtable hash = new Hashtable(); System.Collections.Hashtable conversionTable = new Hashtable();

              recordsaffected = 0;

              System.Data.DataTable dt = null;
              // For example, __paramId = 7 returns the subcontractor rows whose SUBID equals 7.
              dt = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR", 			 @" SUBID = __paramId ", paramHash, hash, retrieveColumns, conversionTable, LockAction.Read, @"");

              ds.Tables.Add(dt);
              if (dt != null)
              {
                  ds.Tables[0].DefaultView.Sort = @"";
                  recordsaffected = ds.Tables[0].Rows.Count;
              }
              return ds;
        }
        /// <summary>
        /// Reads rows from the hours-worked table, eight columns from SHWID to SHTSTMP. The
        /// declared query has no WHERE part, and the bridge receives an empty filter string. The
        /// where-clause argument is placed in paramHash as its only entry.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute(@"CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorked (@WhereClause String) AS SELECT SHWID,SHSUBID,SHWCLS,SHHDCNT,SHHRSWD,SHSTMP,SHDSTMP,SHTSTMP FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")][StoredProcedureTableNameAttribute(
@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")][StoredProcedureCallAttribute(
@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorked [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureColumns(
new string[] {@"SHWID",@"SHSUBID",@"SHWCLS",@"SHHDCNT",@"SHHRSWD",@"SHSTMP",@"SHDSTMP",@"SHTSTMP"})][StoredProcedureAliasInformationAttribute(new string[] {@"SHWID",@"SHSUBID",
@"SHWCLS",@"SHHDCNT",@"SHHRSWD",@"SHSTMP",@"SHDSTMP",@"SHTSTMP"}, new string[] {@"SHWID",@"SHSUBID",@"SHWCLS",@"SHHDCNT",@"SHHRSWD",@"SHSTMP",@"SHDSTMP",
@"SHTSTMP"}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"})]
        public static System.Data.DataSet spPJFieldReportSubcontractorHoursWorked (
         string __paramWhereClause, 
        Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
              if (dbconnection == null)
                  throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
              System.Data.DataSet ds = new System.Data.DataSet();

              // Eight columns, in the same order as the StoredProcedureColumns attribute.
              StringCollection retrieveColumns = new StringCollection();
              retrieveColumns.Add(@"SHWID");
              retrieveColumns.Add(@"SHSUBID");
              retrieveColumns.Add(@"SHWCLS");
              retrieveColumns.Add(@"SHHDCNT");
              retrieveColumns.Add(@"SHHRSWD");
              retrieveColumns.Add(@"SHSTMP");
              retrieveColumns.Add(@"SHDSTMP");
              retrieveColumns.Add(@"SHTSTMP");

              System.Collections.Hashtable paramHash = new Hashtable();
              paramHash.Add(@"__paramWhereClause", __paramWhereClause);


              System.Collections.Hashtable hash = new Hashtable(); System.Collections.Hashtable conversionTable = new Hashtable();

              recordsaffected = 0;

              System.Data.DataTable dt = null;
              // Same call pattern as the subcontractor reads, with the hours-worked table name and
              // an empty filter.
              dt = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", 			 @"", paramHash, hash, retrieveColumns, conversionTable, LockAction.Read, @"");

              ds.Tables.Add(dt);
              if (dt != null)
              {
                  ds.Tables[0].DefaultView.Sort = @"";
                  // Row count of the returned table becomes recordsaffected, as in the other
                  // reads.
                  recordsaffected = ds.Tables[0].Rows.Count;
              }
              return ds;
        }
        /// <summary>
        /// Updates an hours-worked row only while every column still holds the value the caller
        /// read. Each column has a new and an original argument. New values go into hash keyed by
        /// column name, and every argument goes into paramHash keyed by its __param name. SHWID
        /// appears only as an original, so this method never writes it. The stamp columns come back
        /// through the result table, matching the SELECT_BACK_COLUMNS part of the declared query.
        /// </summary>
        [StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}, new string[] {
@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"})][StoredProcedureCallAttribute(
@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorked_UPDATE [!Double:SHWID:Original:@Original_SHWID], [!Double:SHSUBID:Default:@SHSUBID], [!Double:SHSUBID:Original:@Original_SHSUBID], [!String:SHWCLS:Default:@SHWCLS], [!String:SHWCLS:Original:@Original_SHWCLS], [!UInt16:SHHDCNT:Default:@SHHDCNT], [!UInt16:SHHDCNT:Original:@Original_SHHDCNT], [!Double:SHHRSWD:Default:@SHHRSWD], [!Double:SHHRSWD:Original:@Original_SHHRSWD], [!String:SHSTMP:Default:@SHSTMP], [!String:SHSTMP:Original:@Original_SHSTMP], [!DateTime:SHDSTMP:Default:@SHDSTMP], [!DateTime:SHDSTMP:Original:@Original_SHDSTMP], [!DateTime:SHTSTMP:Default:@SHTSTMP], [!DateTime:SHTSTMP:Original:@Original_SHTSTMP]")][StoredProcedureOriginalQueryAttribute(
@"CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorked_UPDATE ( @Original_SHWID System.Double, @SHSUBID System.Double, @Original_SHSUBID System.Double, @SHWCLS System.String, @Original_SHWCLS System.String, @SHHDCNT System.UInt16, @Original_SHHDCNT System.UInt16, @SHHRSWD System.Double, @Original_SHHRSWD System.Double, @SHSTMP System.String, @Original_SHSTMP System.String, @SHDSTMP System.DateTime, @Original_SHDSTMP System.DateTime, @SHTSTMP System.DateTime, @Original_SHTSTMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED SET SHSUBID=@SHSUBID, SHWCLS=@SHWCLS, SHHDCNT=@SHHDCNT, SHHRSWD=@SHHRSWD, SHSTMP=@SHSTMP, SHDSTMP=@SHDSTMP, SHTSTMP=@SHTSTMP WHERE SHWID=@Original_SHWID and SHSUBID=@Original_SHSUBID and SHWCLS=@Original_SHWCLS and SHHDCNT=@Original_SHHDCNT and SHHRSWD=@Original_SHHRSWD and SHSTMP=@Original_SHSTMP and SHDSTMP=@Original_SHDSTMP and SHTSTMP=@Original_SHTSTMP SELECT_BACK_COLUMNS = SHSTMP as String, SHDSTMP as DateTime, SHTSTMP as DateTime BY SHWID as Double")][StoredProcedureTableNameAttribute(
@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")]
        public static System.Data.DataTable spPJFieldReportSubcontractorHoursWorked_UPDATE (
        double __paramOriginal_SHWID, double __paramSHSUBID, double __paramOriginal_SHSUBID, string __paramSHWCLS, string __paramOriginal_SHWCLS, 
        ushort __paramSHHDCNT, ushort __paramOriginal_SHHDCNT, double __paramSHHRSWD, double __paramOriginal_SHHRSWD, string __paramSHSTMP, 
        string __paramOriginal_SHSTMP, object __paramSHDSTMP, object __paramOriginal_SHDSTMP, object __paramSHTSTMP, object __paramOriginal_SHTSTMP, 
        Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
              if (dbconnection == null)
                  throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
              // The out parameter is assigned before the call; the bridge's own out argument then
              // replaces it.
              recordsaffected = 0;

              // Maps column name to new value for the SET part. SHWID is absent because it only
              // identifies the row.
              System.Collections.Hashtable hash = new Hashtable();
              hash.Add(@"SHSUBID", __paramSHSUBID);
              hash.Add(@"SHWCLS", __paramSHWCLS);
              hash.Add(@"SHHDCNT", __paramSHHDCNT);
              hash.Add(@"SHHRSWD", __paramSHHRSWD);
              hash.Add(@"SHSTMP", __paramSHSTMP);
              // Dates arrive as object so a caller can pass null or DBNull.Value, which go through
              // untouched. Anything else goes through Convert.ToDateTime: a boxed DateTime keeps
              // its value, and a string is parsed with the current culture, throwing
              // FormatException if it can't be read.
              hash.Add(@"SHDSTMP", __paramSHDSTMP == null || __paramSHDSTMP is DBNull ? __paramSHDSTMP : Convert.ToDateTime(__paramSHDSTMP));
              hash.Add(@"SHTSTMP", __paramSHTSTMP == null || __paramSHTSTMP is DBNull ? 
__paramSHTSTMP : Convert.ToDateTime(__paramSHTSTMP));

              // Every argument, new and original, is keyed here by its __param name, while the
              // filter below refers only to the Original_ keys. The date entries hold the caller's
              // raw objects, not the converted values placed in hash.
              System.Collections.Hashtable paramHash = new Hashtable();
              paramHash.Add(@"__paramOriginal_SHWID", __paramOriginal_SHWID);
              paramHash.Add(@"__paramSHSUBID", __paramSHSUBID);
              paramHash.Add(@"__paramOriginal_SHSUBID", __paramOriginal_SHSUBID);
              paramHash.Add(@"__paramSHWCLS", __paramSHWCLS);
              paramHash.Add(@"__paramOriginal_SHWCLS", __paramOriginal_SHWCLS);
              paramHash.Add(@"__paramSHHDCNT", __paramSHHDCNT);
              paramHash.Add(@"__paramOriginal_SHHDCNT", __paramOriginal_SHHDCNT);
              paramHash.Add(@"__paramSHHRSWD", __paramSHHRSWD);
              paramHash.Add(@"__paramOriginal_SHHRSWD", __paramOriginal_SHHRSWD);
              paramHash.Add(@"__paramSHSTMP", __paramSHSTMP);
              paramHash.Add(@"__paramOriginal_SHSTMP", __paramOriginal_SHSTMP);
              paramHash.Add(@"__paramSHDSTMP", __paramSHDSTMP);
              paramHash.Add(@"__paramOriginal_SHDSTMP", __paramOriginal_SHDSTMP);
              paramHash.Add(@"__paramSHTSTMP", __paramSHTSTMP);
              paramHash.Add(@"__paramOriginal_SHTSTMP", __paramOriginal_SHTSTMP);

              // Receives what comes back after the update: SHWID plus the three stamp columns,
              // with the names and types listed in SELECT_BACK_COLUMNS.
              System.Data.DataTable dt = new System.Data.DataTable();
              dt.Columns.Add(@"SHWID", System.Type.GetType(@"System.Double"));
              dt.Columns.Add(@"SHSTMP", System.Type.GetType(@"System.String"));
              dt.Columns.Add(@"SHDSTMP", System.Type.GetType(@"System.DateTime"));
              dt.Columns.Add(@"SHTSTMP", System.Type.GetType(@"System.DateTime"));

              // The filter ANDs all eight original values, so any column changed since the
              // caller's read stops the match. For example, a row read with SHHDCNT = 4 and since
              // set to 5 fails SHHDCNT = __paramOriginal_SHHDCNT, and the update finds no row to
              // change.
              dbconnection.ExecuteNonQuery(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", 			 @" SHWID = __paramOriginal_SHWID   AND   SHSUBID = __paramOriginal_SHSUBID   AND   SHWCLS = __paramOriginal_SHWCLS   AND   SHHDCNT = __paramOriginal_SHHDCNT   AND   SHHRSWD = __paramOriginal_SHHRSWD   AND   SHSTMP = __paramOriginal_SHSTMP   AND   SHDSTMP = __paramOriginal_SHDSTMP   AND   SHTSTMP = __paramOriginal_SHTSTMP ", paramHash, hash, 
Sage.Data.ELNETIA.QueryType.Update, dt, out recordsaffected);

              // The table is returned when it has columns and null otherwise, so callers of both
              // update and insert must handle either result.
              if (dt.Columns.Count > 0)
                 return dt;
              return null;
        }
        /// <summary>
        /// Adds one hours-worked row with all nine columns, SHRWID included, taking SHWID from the
        /// caller. The same values feed hash, which holds the row to insert, and paramHash. The
        /// filter is empty because no existing row is matched. Like the update, this method
        /// collects the stamp columns in a result table.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute(
@"CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorked_INSERT (@SHWID System.Double, @SHSUBID System.Double, @SHWCLS System.String, @SHHDCNT System.UInt16, @SHHRSWD System.Double, @SHSTMP System.String, @SHDSTMP System.DateTime, @SHTSTMP System.DateTime, @SHRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED (SHWID, SHSUBID, SHWCLS, SHHDCNT, SHHRSWD, SHSTMP, SHDSTMP, SHTSTMP, SHRWID) VALUES(@SHWID, @SHSUBID, @SHWCLS, @SHHDCNT, @SHHRSWD, @SHSTMP, @SHDSTMP, @SHTSTMP, @SHRWID) SELECT_BACK_COLUMNS = SHSTMP as String, SHDSTMP as DateTime, SHTSTMP as DateTime BY SHWID as Double")][StoredProcedureTableNameAttribute(
@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")][StoredProcedureCallAttribute(
@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorked_INSERT [!Double:SHWID:Default:@SHWID], [!Double:SHSUBID:Default:@SHSUBID], [!String:SHWCLS:Default:@SHWCLS], [!UInt16:SHHDCNT:Default:@SHHDCNT], [!Double:SHHRSWD:Default:@SHHRSWD], [!String:SHSTMP:Default:@SHSTMP], [!DateTime:SHDSTMP:Default:@SHDSTMP], [!DateTime:SHTSTMP:Default:@SHTSTMP], [!String:SHRWID:Default:@SHRWID]")]
        [StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}, new string[] {
@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"})]
        public static System.Data.DataTable spPJFieldReportSubcontractorHoursWorked_INSERT (
        double __paramSHWID, double __paramSHSUBID, string __paramSHWCLS, ushort __paramSHHDCNT, double __paramSHHRSWD, string __paramSHSTMP, 
        object __paramSHDSTMP, object __paramSHTSTMP, string __paramSHRWID, 
        Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
              if (dbconnection == null)
                  throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
              recordsaffected = 0;

              // Lists each column to write. SHRWID is written here, although the update and the
              // read of this table leave it out.
              System.Collections.Hashtable hash = new Hashtable();
              hash.Add(@"SHWID", __paramSHWID);
              hash.Add(@"SHSUBID", __paramSHSUBID);
              hash.Add(@"SHWCLS", __paramSHWCLS);
              hash.Add(@"SHHDCNT", __paramSHHDCNT);
              hash.Add(@"SHHRSWD", __paramSHHRSWD);
              hash.Add(@"SHSTMP", __paramSHSTMP);
              // Same null and DBNull passthrough, with Convert.ToDateTime for other values, as in
              // the update.
              hash.Add(@"SHDSTMP", __paramSHDSTMP == null || __paramSHDSTMP is DBNull ? __paramSHDSTMP : Convert.ToDateTime(__paramSHDSTMP));
              hash.Add(@"SHTSTMP", __paramSHTSTMP == null || __paramSHTSTMP is DBNull ? 
__paramSHTSTMP : Convert.ToDateTime(__paramSHTSTMP));
              hash.Add(@"SHRWID", __paramSHRWID);

              // Mirrors the arguments under their __param names; the date entries keep the
              // caller's unconverted objects.
              System.Collections.Hashtable paramHash = new Hashtable();
              paramHash.Add(@"__paramSHWID", __paramSHWID);
              paramHash.Add(@"__paramSHSUBID", __paramSHSUBID);
              paramHash.Add(@"__paramSHWCLS", __paramSHWCLS);
              paramHash.Add(@"__paramSHHDCNT", __paramSHHDCNT);
              paramHash.Add(@"__paramSHHRSWD", __paramSHHRSWD);
              paramHash.Add(@"__paramSHSTMP", __paramSHSTMP);
              paramHash.Add(@"__paramSHDSTMP", __paramSHDSTMP);
              paramHash.Add(@"__paramSHTSTMP", __paramSHTSTMP);
              paramHash.Add(@"__paramSHRWID", __paramSHRWID);

              // Result table for the columns sent back after the insert: the same four columns,
              // with the same names and types, as in the update.
              System.Data.DataTable dt = new System.Data.DataTable();
              dt.Columns.Add(@"SHWID", System.Type.GetType(@"System.Double"));
              dt.Columns.Add(@"SHSTMP", System.Type.GetType(@"System.String"));
              dt.Columns.Add(@"SHDSTMP", System.Type.GetType(@"System.DateTime"));
              dt.Columns.Add(@"SHTSTMP", System.Type.GetType(@"System.DateTime"));

              // Insert through ExecuteNonQuery with QueryType.Insert; recordsaffected is set by
              // the bridge through the out argument.
              dbconnection.ExecuteNonQuery(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", 			 @"", paramHash, hash, 
Sage.Data.ELNETIA.QueryType.Insert, dt, out recordsaffected);

              // Returns the table when it has columns, otherwise null, the same rule as the
              // update.
              if (dt.Columns.Count > 0)
                 return dt;
              return null;
        }
        /// <summary>
        /// Deletes an hours-worked row only when all eight original values still match, the same
        /// guard the update uses. There are no new values, so hash is passed as null, and the
        /// ExecuteNonQuery overload without a result table is used. Nothing is returned besides
        /// recordsaffected.
        /// </summary>
        [StoredProcedureOriginalQueryAttribute(
@"CREATE PROCEDURE spPJFieldReportSubcontractorHoursWorked_DELETE (@Original_SHWID System.Double, @Original_SHSUBID System.Double, @Original_SHWCLS System.String, @Original_SHHDCNT System.UInt16, @Original_SHHRSWD System.Double, @Original_SHSTMP System.String, @Original_SHDSTMP System.DateTime, @Original_SHTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED WHERE SHWID=@Original_SHWID and SHSUBID=@Original_SHSUBID and SHWCLS=@Original_SHWCLS and SHHDCNT=@Original_SHHDCNT and SHHRSWD=@Original_SHHRSWD and SHSTMP=@Original_SHSTMP and SHDSTMP=@Original_SHDSTMP and SHTSTMP=@Original_SHTSTMP")][StoredProcedureTableNameAttribute(
@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")][StoredProcedureCallAttribute(
@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportSubcontractorHoursWorked_DELETE [!Double:SHWID:Original:@Original_SHWID], [!Double:SHSUBID:Original:@Original_SHSUBID], [!String:SHWCLS:Original:@Original_SHWCLS], [!UInt16:SHHDCNT:Original:@Original_SHHDCNT], [!Double:SHHRSWD:Original:@Original_SHHRSWD], [!String:SHSTMP:Original:@Original_SHSTMP], [!DateTime:SHDSTMP:Original:@Original_SHDSTMP], [!DateTime:SHTSTMP:Original:@Original_SHTSTMP]")]
        [StoredProcedureAliasInformationAttribute(new string[] {}, new string[] {}, new string[] {@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"}, new string[] {
@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"})]
        public static void spPJFieldReportSubcontractorHoursWorked_DELETE (
        double __paramOriginal_SHWID, double __paramOriginal_SHSUBID, string __paramOriginal_SHWCLS, ushort __paramOriginal_SHHDCNT, 
        double __paramOriginal_SHHRSWD, string __paramOriginal_SHSTMP, object __paramOriginal_SHDSTMP, object __paramOriginal_SHTSTMP, 
        Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
        {
              if (dbconnection == null)
                  throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");

              // Only originals are needed, each under the __param name that the filter text uses.
              System.Collections.Hashtable paramHash = new Hashtable();
              paramHash.Add(@"__paramOriginal_SHWID", __paramOriginal_SHWID);
              paramHash.Add(@"__paramOriginal_SHSUBID", __paramOriginal_SHSUBID);
              paramHash.Add(@"__paramOriginal_SHWCLS", __paramOriginal_SHWCLS);
              paramHash.Add(@"__paramOriginal_SHHDCNT", __paramOriginal_SHHDCNT);
              paramHash.Add(@"__paramOriginal_SHHRSWD", __paramOriginal_SHHRSWD);
              paramHash.Add(@"__paramOriginal_SHSTMP", __paramOriginal_SHSTMP);
              paramHash.Add(@"__paramOriginal_SHDSTMP", __paramOriginal_SHDSTMP);
              paramHash.Add(@"__paramOriginal_SHTSTMP", __paramOriginal_SHTSTMP);

              // Assigned before the call; the bridge's out argument then replaces it.
              recordsaffected = 0;
              // For example, a caller passes the values it read for a row with SHWID 10. If
              // SHHRSWD has since changed from 8 to 7.5, SHHRSWD = __paramOriginal_SHHRSWD fails
              // and no row is deleted. Doubles must match exactly for the row to qualify.
              dbconnection.ExecuteNonQuery(@"PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", 			 @" SHWID = __paramOriginal_SHWID   AND   SHSUBID = __paramOriginal_SHSUBID   AND   SHWCLS = __paramOriginal_SHWCLS   AND   SHHDCNT = __paramOriginal_SHHDCNT   AND   SHHRSWD = __paramOriginal_SHHRSWD   AND   SHSTMP = __paramOriginal_SHSTMP   AND   SHDSTMP = __paramOriginal_SHDSTMP   AND   SHTSTMP = __paramOriginal_SHTSTMP ", paramHash, null, 
Sage.Data.ELNETIA.QueryType.Delete, out recordsaffected);

        }
        #endregion
    }
}
