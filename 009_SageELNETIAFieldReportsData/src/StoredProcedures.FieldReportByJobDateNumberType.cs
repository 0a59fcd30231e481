/*
 * Runs six fixed-filter lookups against the PJF_FIELDREPORTS_FIELD_REPORT table. Each lookup
 * matches on one or more of FRJOB, FRTYPE, FRDATE, FRNUM and FRID. Every static method follows the
 * same steps. It rejects a null IDataBridge, builds the fifteen-column select list, and puts its
 * arguments into a Hashtable keyed by the placeholder names used in its filter text. It then calls
 * ExecuteScan with empty order and group tables and wraps the returned DataTable in a new DataSet.
 * The number of rows read is reported through the out parameter. The methods share no state and
 * need no particular call order; the caller supplies the bridge and keeps ownership of it.
 */
namespace Sage.ELNETIA.FieldReportsData {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using Sage.Data.ELNETIA;
    
    
    /// <summary>
    /// The stored procedures.
    /// </summary>
    public partial class StoredProcedures {
        
        /// <summary>
        /// spPJFieldReportByJobReportTypeReportDate Stored Procedure Method Implementation
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByJobReportTypeReportDate (@Job String, @ReportType String, @ReportDate System.DateTime, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP ,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRJOB = @Job AND FRTYPE = @ReportType AND FRDATE = @ReportDate")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"})]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureColumnsAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.Sto" +
            "redProcedures;spPJFieldReportByJobReportTypeReportDate [!String:Job:Default:@Jo" +
            "b], [!String:ReportType:Default:@ReportType], [!DateTime:ReportDate:Default:@Re" +
            "portDate], [!String:WhereClause:Default:@WhereClause]")]
        public static DataSet spPJFieldReportByJobReportTypeReportDate(string __paramJob, string __paramReportType, object __paramReportDate, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) {
            // Check and make sure that a valid connection is being used
            if ((null == dbconnection)) {
                // A null bridge is rejected before anything is built. The caller sees
                // StoredProcedureException here instead of a NullReferenceException from the
                // ExecuteScan call further down. The out parameter is left unassigned because the
                // method leaves by exception.
                throw new StoredProcedureException("Bad Connection");
            }
            // A new DataSet is created on every call and gets only the one table added below. That
            // is why Tables[0] later refers to the scanned table.
            System.Data.DataSet returnValue = new System.Data.DataSet();
            // Names the fifteen columns requested from the scan, in the same order as this
            // method's column and alias attributes. Adding or removing a column here without
            // changing those attribute arrays puts the two out of step.
            System.Collections.Specialized.StringCollection colList = new System.Collections.Specialized.StringCollection();
            colList.Add("FRID");
            colList.Add("FRJOB");
            colList.Add("FRFIN");
            colList.Add("FRDESC");
            colList.Add("FRDATE");
            colList.Add("FRTYPE");
            colList.Add("FRNUM");
            colList.Add("FRLOG");
            colList.Add("FRCRBY");
            colList.Add("FRCRDTE");
            colList.Add("FRCRTME");
            colList.Add("FRSTMP");
            colList.Add("FRDSTMP");
            colList.Add("FRTSTMP");
            colList.Add("FRRWID");
            // Parameter values are keyed by the same names that appear as placeholders in the
            // filter text passed to ExecuteScan, so a rename must change both places.
            // Hashtable.Add throws on a repeated key, so each name can be added only once. Values
            // are stored as given, including null strings.
            System.Collections.Hashtable parms = new System.Collections.Hashtable();
            parms.Add("__paramJob", __paramJob);
            parms.Add("__paramReportType", __paramReportType);
            // ReportDate is typed object and goes into the table without conversion or type check.
            // Any reading of it as a date is left to the data bridge.
            parms.Add("__paramReportDate", __paramReportDate);
            parms.Add("__paramWhereClause", __paramWhereClause);
            // Both tables stay empty, so the scan is asked for no ordering and no grouping. Rows
            // come back in whatever order the bridge returns them.
            System.Collections.Hashtable orderby = new System.Collections.Hashtable();
            System.Collections.Hashtable groupby = new System.Collections.Hashtable();
            // An out parameter must be assigned on every path, and the branch below is the only
            // other place that assigns recordsaffected. Starting at 0 meets that rule.
            recordsaffected = 0;
            DataTable rstVar;
            // The three equality tests are joined with AND, so a row is returned only when job,
            // type and date all match. For example, a row with the requested job and type but a
            // different FRDATE is left out. LockAction.PLAIN and the trailing empty string are
            // passed as they stand.
            rstVar = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", " FRJOB = __paramJob   AND   FRTYPE = __paramReportType   AND   FRDATE = __paramReportDate ", parms, orderby, colList, groupby, LockAction.PLAIN, "");
            // Attaches the scanned table to the new DataSet. A DataTable can belong to only one
            // DataSet, so the bridge's table must not already sit in another one.
            returnValue.Tables.Add(rstVar);
            // set the sort and recordsaffected
            if ((null != rstVar)) {
                // An empty Sort string leaves the default view unsorted, so the view shows rows in
                // table order.
                returnValue.Tables[0].DefaultView.Sort = "";
                // Reports rows read, not rows changed. Three matching records give recordsaffected
                // = 3, and no match gives an empty table and 0.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }
            // The caller receives a DataSet holding exactly one table with the fifteen requested
            // columns.
            return returnValue;
        }
        
        /// <summary>
        /// spPJFieldReportByJobReportTypeReportDateReportNumber Stored Procedure Method
        /// Implementation
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByJobReportTypeReportDateReportNumber (@Job String" +
            ", @ReportType String, @ReportDate System.DateTime, @ReportNumber String, @WhereC" +
            "lause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY" +
            ",FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPORT" +
            " WHERE FRJOB = @Job AND FRTYPE = @ReportType AND FRDATE = @ReportDate AND FRNUM " +
            "= @ReportNumber")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.Sto" +
            "redProcedures;spPJFieldReportByJobReportTypeReportDateReportNumber [!String:Job" +
            ":Default:@Job], [!String:ReportType:Default:@ReportType], [!DateTime:ReportDate" +
            ":Default:@ReportDate], [!String:ReportNumber:Default:@ReportNumber], [!String:Wh" +
            "ereClause:Default:@WhereClause]")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"})]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureColumnsAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"})]
        public static DataSet spPJFieldReportByJobReportTypeReportDateReportNumber(string __paramJob, string __paramReportType, object __paramReportDate, string __paramReportNumber, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) {
            // Check and make sure that a valid connection is being used
            if ((null == dbconnection)) {
                // Same guard as the other lookups: with a null bridge nothing is queried and a
                // StoredProcedureException is raised.
                throw new StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet returnValue = new System.Data.DataSet();
            // The column list is identical in every method here, so every lookup returns a table
            // of the same shape. Callers can read the results with the same column names whichever
            // lookup produced them.
            System.Collections.Specialized.StringCollection colList = new System.Collections.Specialized.StringCollection();
            colList.Add("FRID");
            colList.Add("FRJOB");
            colList.Add("FRFIN");
            colList.Add("FRDESC");
            colList.Add("FRDATE");
            colList.Add("FRTYPE");
            colList.Add("FRNUM");
            colList.Add("FRLOG");
            colList.Add("FRCRBY");
            colList.Add("FRCRDTE");
            colList.Add("FRCRTME");
            colList.Add("FRSTMP");
            colList.Add("FRDSTMP");
            colList.Add("FRTSTMP");
            colList.Add("FRRWID");
            // Five values are stored, one more than the three-part date lookup. The report number
            // is added as a string, like the job and type.
            System.Collections.Hashtable parms = new System.Collections.Hashtable();
            parms.Add("__paramJob", __paramJob);
            parms.Add("__paramReportType", __paramReportType);
            parms.Add("__paramReportDate", __paramReportDate);
            parms.Add("__paramReportNumber", __paramReportNumber);
            parms.Add("__paramWhereClause", __paramWhereClause);
            // Left empty so no ordering or grouping is requested from the bridge.
            System.Collections.Hashtable orderby = new System.Collections.Hashtable();
            System.Collections.Hashtable groupby = new System.Collections.Hashtable();
            recordsaffected = 0;
            DataTable rstVar;
            // Adds an FRNUM test to the three-part filter. For job J, type T, date D and number N,
            // only rows carrying all four values are returned. That is a subset of what
            // spPJFieldReportByJobReportTypeReportDate returns for J, T and D.
            rstVar = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", " FRJOB = __paramJob   AND   FRTYPE = __paramReportType   AND   FRDATE = __paramReportDate   AND   FRNUM = __paramReportNumber ", parms, orderby, colList, groupby, LockAction.PLAIN, "");
            // Tables[0] refers to this table from here on, because the DataSet was created empty
            // above.
            returnValue.Tables.Add(rstVar);
            // set the sort and recordsaffected
            if ((null != rstVar)) {
                returnValue.Tables[0].DefaultView.Sort = "";
                // The count equals the rows in the scanned table: zero when no record has all four
                // values.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }
            // Returns the wrapper DataSet; the out count has already been set above.
            return returnValue;
        }
        
        /// <summary>
        /// spPJFieldReportByReportDate Stored Procedure Method Implementation
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByReportDate (@ReportDate System.DateTime, @Where" +
            "Clause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRB" +
            "Y,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPOR" +
            "T WHERE FRDATE = @ReportDate")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"})]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureColumnsAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.Sto" +
            "redProcedures;spPJFieldReportByReportDate [!DateTime:ReportDate:Default:@ReportD" +
            "ate], [!String:WhereClause:Default:@WhereClause]")]
        public static DataSet spPJFieldReportByReportDate(object __paramReportDate, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) {
            // Check and make sure that a valid connection is being used
            if ((null == dbconnection)) {
                // Rejects a missing bridge before the date is looked at.
                throw new StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet returnValue = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection colList = new System.Collections.Specialized.StringCollection();
            colList.Add("FRID");
            colList.Add("FRJOB");
            colList.Add("FRFIN");
            colList.Add("FRDESC");
            colList.Add("FRDATE");
            colList.Add("FRTYPE");
            colList.Add("FRNUM");
            colList.Add("FRLOG");
            colList.Add("FRCRBY");
            colList.Add("FRCRDTE");
            colList.Add("FRCRTME");
            colList.Add("FRSTMP");
            colList.Add("FRDSTMP");
            colList.Add("FRTSTMP");
            colList.Add("FRRWID");
            // Only two values are stored, and the filter text refers to the report date alone.
            System.Collections.Hashtable parms = new System.Collections.Hashtable();
            // Because the parameter is typed object, a caller may pass any boxed value. This
            // method hands it to the bridge as it is.
            parms.Add("__paramReportDate", __paramReportDate);
            parms.Add("__paramWhereClause", __paramWhereClause);
            System.Collections.Hashtable orderby = new System.Collections.Hashtable();
            System.Collections.Hashtable groupby = new System.Collections.Hashtable();
            // Must be assigned before return, since recordsaffected is an out parameter.
            recordsaffected = 0;
            DataTable rstVar;
            // A single equality test on FRDATE, so every report with that date is returned
            // whatever its job, type or number. This is the broadest of the date-based lookups
            // here.
            rstVar = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", " FRDATE = __paramReportDate ", parms, orderby, colList, groupby, LockAction.PLAIN, "");
            returnValue.Tables.Add(rstVar);
            // set the sort and recordsaffected
            if ((null != rstVar)) {
                // Clearing Sort keeps the default view in table order, as in the other lookups.
                returnValue.Tables[0].DefaultView.Sort = "";
                // With many reports on one date, this count can be large. It counts every row the
                // scan returned.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }
            return returnValue;
        }
        
        /// <summary>
        /// spPJFieldReportByReportNumber Stored Procedure Method Implementation
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByReportNumber (@ReportNumber String, @WhereClause" +
            " String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRD" +
            "TE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE " +
            "FRNUM = @ReportNumber")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"})]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureColumnsAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.Sto" +
            "redProcedures;spPJFieldReportByReportNumber [!String:ReportNumber:Default:@Repor" +
            "tNumber], [!String:WhereClause:Default:@WhereClause]")]
        public static DataSet spPJFieldReportByReportNumber(string __paramReportNumber, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) {
            // Check and make sure that a valid connection is being used
            if ((null == dbconnection)) {
                // A null bridge stops the call here with a StoredProcedureException.
                throw new StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet returnValue = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection colList = new System.Collections.Specialized.StringCollection();
            colList.Add("FRID");
            colList.Add("FRJOB");
            colList.Add("FRFIN");
            colList.Add("FRDESC");
            colList.Add("FRDATE");
            colList.Add("FRTYPE");
            colList.Add("FRNUM");
            colList.Add("FRLOG");
            colList.Add("FRCRBY");
            colList.Add("FRCRDTE");
            colList.Add("FRCRTME");
            colList.Add("FRSTMP");
            colList.Add("FRDSTMP");
            colList.Add("FRTSTMP");
            colList.Add("FRRWID");
            System.Collections.Hashtable parms = new System.Collections.Hashtable();
            // The report number is stored as a string, under the key named in the filter below.
            parms.Add("__paramReportNumber", __paramReportNumber);
            parms.Add("__paramWhereClause", __paramWhereClause);
            System.Collections.Hashtable orderby = new System.Collections.Hashtable();
            System.Collections.Hashtable groupby = new System.Collections.Hashtable();
            recordsaffected = 0;
            DataTable rstVar;
            // Matches on FRNUM alone. If several records with different jobs, types or dates share
            // the number, each one is returned, and recordsaffected counts all of them.
            rstVar = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", " FRNUM = __paramReportNumber ", parms, orderby, colList, groupby, LockAction.PLAIN, "");
            returnValue.Tables.Add(rstVar);
            // set the sort and recordsaffected
            if ((null != rstVar)) {
                // No sort order is applied to the view.
                returnValue.Tables[0].DefaultView.Sort = "";
                // The out value is the number of records found with that report number.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }
            // Returns one table even when it has no rows.
            return returnValue;
        }
        
        /// <summary>
        /// spPJFieldReportByReportType Stored Procedure Method Implementation
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByReportType (@ReportType String, @WhereClause St" +
            "ring) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,F" +
            "RCRTME,FRSTMP,FRDSTMP,FRTSTMP,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRTY" +
            "PE = @ReportType")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.Sto" +
            "redProcedures;spPJFieldReportByReportType [!String:ReportType:Default:@ReportTyp" +
            "e], [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"})]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureColumnsAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"})]
        public static DataSet spPJFieldReportByReportType(string __paramReportType, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) {
            // Check and make sure that a valid connection is being used
            if ((null == dbconnection)) {
                // Guard for a missing bridge, as in every lookup here.
                throw new StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet returnValue = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection colList = new System.Collections.Specialized.StringCollection();
            colList.Add("FRID");
            colList.Add("FRJOB");
            colList.Add("FRFIN");
            colList.Add("FRDESC");
            colList.Add("FRDATE");
            colList.Add("FRTYPE");
            colList.Add("FRNUM");
            colList.Add("FRLOG");
            colList.Add("FRCRBY");
            colList.Add("FRCRDTE");
            colList.Add("FRCRTME");
            colList.Add("FRSTMP");
            colList.Add("FRDSTMP");
            colList.Add("FRTSTMP");
            colList.Add("FRRWID");
            System.Collections.Hashtable parms = new System.Collections.Hashtable();
            // The report type is stored under the key the filter text refers to.
            parms.Add("__paramReportType", __paramReportType);
            parms.Add("__paramWhereClause", __paramWhereClause);
            System.Collections.Hashtable orderby = new System.Collections.Hashtable();
            System.Collections.Hashtable groupby = new System.Collections.Hashtable();
            // Set first so the out parameter has a value on every path.
            recordsaffected = 0;
            DataTable rstVar;
            // Filters on FRTYPE only, so all records of that type are returned across every job,
            // date and number.
            rstVar = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", " FRTYPE = __paramReportType ", parms, orderby, colList, groupby, LockAction.PLAIN, "");
            returnValue.Tables.Add(rstVar);
            // set the sort and recordsaffected
            if ((null != rstVar)) {
                // An empty sort string means the default view keeps the table's row order.
                returnValue.Tables[0].DefaultView.Sort = "";
                // Counts the rows of the given type that the scan returned.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }
            // The caller gets the DataSet with the scanned table at index 0.
            return returnValue;
        }
        
        /// <summary>
        /// spPJFieldReportByJobReportTypeReportDateFieldReportId Stored Procedure Method
        /// Implementation
        /// </summary>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByJobReportTypeReportDateFieldReportId (@Job Strin" +
            "g, @ReportType String, @ReportDate System.DateTime, @FieldReportId Double, @Where" +
            "Clause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY" +
            ",FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPORT" +
            " WHERE FRJOB = @Job AND FRTYPE = @ReportType AND FRDATE = @ReportDate AND FRID = " +
            "@FieldReportId")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {
                "PJF_FIELDREPORTS_FIELD_REPORT"})]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureColumnsAttribute(new string[] {
                "FRID",
                "FRJOB",
                "FRFIN",
                "FRDESC",
                "FRDATE",
                "FRTYPE",
                "FRNUM",
                "FRLOG",
                "FRCRBY",
                "FRCRDTE",
                "FRCRTME",
                "FRSTMP",
                "FRDSTMP",
                "FRTSTMP",
                "FRRWID"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.Sto" +
            "redProcedures;spPJFieldReportByJobReportTypeReportDateFieldReportId [!String:Jo" +
            "b:Default:@Job], [!String:ReportType:Default:@ReportType], [!DateTime:ReportDat" +
            "e:Default:@ReportDate], [!Double:FieldReportId:Default:@FieldReportId], [!String" +
            ":WhereClause:Default:@WhereClause]")]
        public static DataSet spPJFieldReportByJobReportTypeReportDateFieldReportId(string __paramJob, string __paramReportType, object __paramReportDate, double __paramFieldReportId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) {
            // Check and make sure that a valid connection is being used
            if ((null == dbconnection)) {
                // A null bridge raises StoredProcedureException before any parameter is stored.
                throw new StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet returnValue = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection colList = new System.Collections.Specialized.StringCollection();
            colList.Add("FRID");
            colList.Add("FRJOB");
            colList.Add("FRFIN");
            colList.Add("FRDESC");
            colList.Add("FRDATE");
            colList.Add("FRTYPE");
            colList.Add("FRNUM");
            colList.Add("FRLOG");
            colList.Add("FRCRBY");
            colList.Add("FRCRDTE");
            colList.Add("FRCRTME");
            colList.Add("FRSTMP");
            colList.Add("FRDSTMP");
            colList.Add("FRTSTMP");
            colList.Add("FRRWID");
            // Five values are stored. The field report id is the only numeric one among all the
            // lookups here.
            System.Collections.Hashtable parms = new System.Collections.Hashtable();
            parms.Add("__paramJob", __paramJob);
            parms.Add("__paramReportType", __paramReportType);
            parms.Add("__paramReportDate", __paramReportDate);
            // The double is boxed when stored in the Hashtable and reaches the bridge as a boxed
            // double.
            parms.Add("__paramFieldReportId", __paramFieldReportId);
            parms.Add("__paramWhereClause", __paramWhereClause);
            System.Collections.Hashtable orderby = new System.Collections.Hashtable();
            System.Collections.Hashtable groupby = new System.Collections.Hashtable();
            // Gives the out parameter its required starting value before the scan.
            recordsaffected = 0;
            DataTable rstVar;
            // Four tests joined with AND, ending with FRID. A record with the requested FRID but a
            // different job, type or date is not returned, so a mismatched job with an existing id
            // gives an empty table and a count of 0.
            rstVar = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", " FRJOB = __paramJob   AND   FRTYPE = __paramReportType   AND   FRDATE = __paramReportDate   AND   FRID = __paramFieldReportId ", parms, orderby, colList, groupby, LockAction.PLAIN, "");
            // The scanned table becomes Tables[0] of the new DataSet.
            returnValue.Tables.Add(rstVar);
            // set the sort and recordsaffected
            if ((null != rstVar)) {
                // The view is left unsorted, so rows appear in table order.
                returnValue.Tables[0].DefaultView.Sort = "";
                // The count is taken from the table after it has been added to the DataSet.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }
            // Returns the DataSet; the caller reads the matching records from its single table.
            return returnValue;
        }
    }
}
