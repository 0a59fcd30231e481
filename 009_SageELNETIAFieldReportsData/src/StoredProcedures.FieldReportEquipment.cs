/*
 * Exposes read and update operations on the PJF_FIELDREPORTS_EQUIPMENT table as static methods
 * that run through an IDataBridge connection supplied by the caller. Four scan methods share one
 * shape. Each rejects a null connection, lists the seventeen columns to read, puts its arguments
 * in a parameter table keyed by name, and calls ExecuteScan with a filter expression that names
 * those keys. It then wraps the returned DataTable in a new DataSet and reports the row count
 * through recordsaffected. The scans differ only in their filter: none, EQID, EQUIP or EQFRID. The
 * update method builds a column-to-value map of new values and a parameter map of new and original
 * values, then calls ExecuteNonQuery with a filter that matches every original value; no state is
 * kept between calls.
 */
namespace Sage.ELNETIA.FieldReportsData{
    public partial class StoredProcedures {

        #region "spPJFieldReportEquipment"

        /// <summary>
        /// The attributes describe the procedure to the data layer: a call string with its typed
        /// parameter tokens, the SQL it stands for, the table name, the alias lists and the column
        /// list. The seventeen names in the column attribute match, in the same order, the
        /// databaseColumns built in the body. A column added or removed must therefore be changed
        /// in the attributes, in the SELECT text and in the body together.
        /// </summary>
        [global::Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEquipment [!String:WhereClause:Default:@WhereClause]")]
        [global::Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportEquipment (@WhereClause String) AS SELECT EQID,EQFRID,EQUIP,EQDESC,EQAHRS,EQIHRS,EQREAD,EQRDUOM,EQOR,EQCUST1,EQCUST2,EQCUST3,EQCUST4,EQSTMP,EQDSTMP,EQTSTMP ,EQRWID FROM PJF_FIELDREPORTS_EQUIPMENT")]
        [global::Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EQUIPMENT")]
        [global::Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"},
        new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"},
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"},
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"})]
        [global::Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"})]
        public static global::System.Data.DataSet spPJFieldReportEquipment(string __paramWhereClause, global::Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected){
            // A null bridge fails fast with a StoredProcedureException carrying "Bad Connection",
            // before any collection is built. No other argument is checked, so a null where clause
            // is stored and passed on as it is.
            if (dbconnection == null)
            {
                throw new global::Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }

            // The DataSet is created here and handed back to the caller, and the scan's table
            // becomes its only table.
            global::System.Data.DataSet resultSet = new global::System.Data.DataSet();
            // These are the columns to read, in SELECT order, passed to ExecuteScan as its column
            // list.
            global::System.Collections.Specialized.StringCollection databaseColumns = new global::System.Collections.Specialized.StringCollection();
            databaseColumns.Add("EQID");
            databaseColumns.Add("EQFRID");
            databaseColumns.Add("EQUIP");
            databaseColumns.Add("EQDESC");
            databaseColumns.Add("EQAHRS");
            databaseColumns.Add("EQIHRS");
            databaseColumns.Add("EQREAD");
            databaseColumns.Add("EQRDUOM");
            databaseColumns.Add("EQOR");
            databaseColumns.Add("EQCUST1");
            databaseColumns.Add("EQCUST2");
            databaseColumns.Add("EQCUST3");
            databaseColumns.Add("EQCUST4");
            databaseColumns.Add("EQSTMP");
            databaseColumns.Add("EQDSTMP");
            databaseColumns.Add("EQTSTMP");
            databaseColumns.Add("EQRWID");
            // Scan parameters are keyed by the parameter name with its __param prefix. The filter
            // passed below is empty, so nothing in the expression refers to this entry.
            global::System.Collections.Hashtable queryParameters = new global::System.Collections.Hashtable();
            queryParameters.Add("__paramWhereClause", __paramWhereClause);
            // queryParameterValues and queryLOBData are passed to the bridge empty, because this
            // method has nothing to put in them.
            global::System.Collections.Hashtable queryParameterValues = new global::System.Collections.Hashtable();
            global::System.Collections.Hashtable queryLOBData = new global::System.Collections.Hashtable();
            // recordsaffected is an out parameter and must be assigned before the method returns.
            // Starting it at zero means a scan that yields no table reports zero.
            recordsaffected = 0;
            global::System.Data.DataTable resultTable = null;
// Runs the scan on the equipment table with an empty filter expression and an empty trailing
// string, asking for LockAction.ReadWrite. The returned DataTable is what the rest of the method
// works on.
resultTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EQUIPMENT", "", queryParameters, queryParameterValues, databaseColumns, queryLOBData, global::Sage.Data.ELNETIA.LockAction.ReadWrite, "");
            // The scan's table is added as Tables[0], which the following lines index directly.
            resultSet.Tables.Add(resultTable);
            // When no table came back, recordsaffected keeps its starting value of zero.
            if (resultTable != null)
            {
                // An empty Sort string leaves the default view in the table's own row order rather
                // than sorting it on any column.
                resultSet.Tables[0].DefaultView.Sort = "";
                // The count is the number of rows in the returned table; for example, a scan that
                // returns three equipment rows sets recordsaffected to 3.
                recordsaffected = resultSet.Tables[0].Rows.Count;
            }


            // The caller reads the rows from Tables[0] of the returned set.
            return resultSet;
        }
        #endregion //"spPJFieldReportEquipment"


        #region "spPJFieldReportEquipmentById"

        [global::Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"},
        new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"},
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"},
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"})]
        [global::Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEquipmentById [!Double:Id:Default:@Id], [!String:WhereClause:Default:@WhereClause]")]
        [global::Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportEquipmentById (@Id Double, @WhereClause String) AS SELECT EQID,EQFRID,EQUIP,EQDESC,EQAHRS,EQIHRS,EQREAD,EQRDUOM,EQOR,EQCUST1,EQCUST2,EQCUST3,EQCUST4,EQSTMP,EQDSTMP,EQTSTMP ,EQRWID FROM PJF_FIELDREPORTS_EQUIPMENT WHERE EQID = @Id")]
        [global::Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"})]
        [global::Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EQUIPMENT")]
        public static global::System.Data.DataSet spPJFieldReportEquipmentById(double __paramId, string __paramWhereClause, global::Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected){
            // This is the same null-connection guard as in the unfiltered scan.
            if (dbconnection == null)
            {
                throw new global::Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }

            global::System.Data.DataSet resultSet = new global::System.Data.DataSet();
            // The column list is identical to the one in the unfiltered scan and must stay in step
            // with the column attribute above.
            global::System.Collections.Specialized.StringCollection databaseColumns = new global::System.Collections.Specialized.StringCollection();
            databaseColumns.Add("EQID");
            databaseColumns.Add("EQFRID");
            databaseColumns.Add("EQUIP");
            databaseColumns.Add("EQDESC");
            databaseColumns.Add("EQAHRS");
            databaseColumns.Add("EQIHRS");
            databaseColumns.Add("EQREAD");
            databaseColumns.Add("EQRDUOM");
            databaseColumns.Add("EQOR");
            databaseColumns.Add("EQCUST1");
            databaseColumns.Add("EQCUST2");
            databaseColumns.Add("EQCUST3");
            databaseColumns.Add("EQCUST4");
            databaseColumns.Add("EQSTMP");
            databaseColumns.Add("EQDSTMP");
            databaseColumns.Add("EQTSTMP");
            databaseColumns.Add("EQRWID");
            global::System.Collections.Hashtable queryParameters = new global::System.Collections.Hashtable();
            // The key __paramId must match the token in the filter expression below, so rename
            // both together or the filter loses its value. The id is boxed as a double, so a
            // caller passing 42 compares against EQID as 42.0.
            queryParameters.Add("__paramId", __paramId);
            queryParameters.Add("__paramWhereClause", __paramWhereClause);
            global::System.Collections.Hashtable queryParameterValues = new global::System.Collections.Hashtable();
            global::System.Collections.Hashtable queryLOBData = new global::System.Collections.Hashtable();
            // The out parameter starts at zero for the same reason as in the unfiltered scan.
            recordsaffected = 0;
            global::System.Data.DataTable resultTable = null;
// The filter compares EQID with the id by exact equality of doubles. An id produced by arithmetic
// must therefore equal the stored value exactly to match.
resultTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EQUIPMENT", " EQID = __paramId ", queryParameters, queryParameterValues, databaseColumns, queryLOBData, global::Sage.Data.ELNETIA.LockAction.ReadWrite, "");
            // From here on the method is identical to the unfiltered scan: wrap the table, reset
            // the sort and count the rows.
            resultSet.Tables.Add(resultTable);
            if (resultTable != null)
            {
                resultSet.Tables[0].DefaultView.Sort = "";
                recordsaffected = resultSet.Tables[0].Rows.Count;
            }


            return resultSet;
        }
        #endregion //"spPJFieldReportEquipmentById"


        #region "spPJFieldReportEquipmentByEquipment"

        [global::Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportEquipmentByEquipment (@Equipment String, @WhereClause String) AS SELECT EQID,EQFRID,EQUIP,EQDESC,EQAHRS,EQIHRS,EQREAD,EQRDUOM,EQOR,EQCUST1,EQCUST2,EQCUST3,EQCUST4,EQSTMP,EQDSTMP,EQTSTMP ,EQRWID FROM PJF_FIELDREPORTS_EQUIPMENT WHERE EQUIP = @Equipment")]
        [global::Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"},
        new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"},
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"},
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"})]
        [global::Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"})]
        [global::Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EQUIPMENT")]
        [global::Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEquipmentByEquipment [!String:Equipment:Default:@Equipment], [!String:WhereClause:Default:@WhereClause]")]
        public static global::System.Data.DataSet spPJFieldReportEquipmentByEquipment(string __paramEquipment, string __paramWhereClause, global::Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected){
            // A null bridge is rejected here before anything is built, as in the other scans.
            if (dbconnection == null)
            {
                throw new global::Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }

            global::System.Data.DataSet resultSet = new global::System.Data.DataSet();
            // These are the same seventeen columns in the same order as in the other scans.
            global::System.Collections.Specialized.StringCollection databaseColumns = new global::System.Collections.Specialized.StringCollection();
            databaseColumns.Add("EQID");
            databaseColumns.Add("EQFRID");
            databaseColumns.Add("EQUIP");
            databaseColumns.Add("EQDESC");
            databaseColumns.Add("EQAHRS");
            databaseColumns.Add("EQIHRS");
            databaseColumns.Add("EQREAD");
            databaseColumns.Add("EQRDUOM");
            databaseColumns.Add("EQOR");
            databaseColumns.Add("EQCUST1");
            databaseColumns.Add("EQCUST2");
            databaseColumns.Add("EQCUST3");
            databaseColumns.Add("EQCUST4");
            databaseColumns.Add("EQSTMP");
            databaseColumns.Add("EQDSTMP");
            databaseColumns.Add("EQTSTMP");
            databaseColumns.Add("EQRWID");
            global::System.Collections.Hashtable queryParameters = new global::System.Collections.Hashtable();
            // The equipment code is stored under __paramEquipment, the token used in the filter
            // below. A null code is stored as a null value, and how it compares with EQUIP is
            // decided by the bridge.
            queryParameters.Add("__paramEquipment", __paramEquipment);
            queryParameters.Add("__paramWhereClause", __paramWhereClause);
            global::System.Collections.Hashtable queryParameterValues = new global::System.Collections.Hashtable();
            global::System.Collections.Hashtable queryLOBData = new global::System.Collections.Hashtable();
            // The out parameter starts at zero, so a scan that returns no table reports zero rows.
            recordsaffected = 0;
            global::System.Data.DataTable resultTable = null;
// Selects the rows whose EQUIP equals the given code, using the comparison rules of the bridge's
// filter evaluation.
resultTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EQUIPMENT", " EQUIP = __paramEquipment ", queryParameters, queryParameterValues, databaseColumns, queryLOBData, global::Sage.Data.ELNETIA.LockAction.ReadWrite, "");
            resultSet.Tables.Add(resultTable);
            if (resultTable != null)
            {
                // An empty Sort string keeps the view in the table's row order.
                resultSet.Tables[0].DefaultView.Sort = "";
                recordsaffected = resultSet.Tables[0].Rows.Count;
            }


            return resultSet;
        }
        #endregion //"spPJFieldReportEquipmentByEquipment"


        #region "spPJFieldReportEquipmentByFieldReportId"

        /// <summary>
        /// These are the attributes for the scan of every equipment row under one field report,
        /// keyed by a Double FieldReportId that the SQL matches against EQFRID.
        /// </summary>
        [global::Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"},
        new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"},
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"},
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"})]
        [global::Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EQUIPMENT")]
        [global::Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEquipmentByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
        [global::Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
            "EQID",
            "EQFRID",
            "EQUIP",
            "EQDESC",
            "EQAHRS",
            "EQIHRS",
            "EQREAD",
            "EQRDUOM",
            "EQOR",
            "EQCUST1",
            "EQCUST2",
            "EQCUST3",
            "EQCUST4",
            "EQSTMP",
            "EQDSTMP",
            "EQTSTMP",
            "EQRWID"})]
        [global::Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportEquipmentByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT EQID,EQFRID,EQUIP,EQDESC,EQAHRS,EQIHRS,EQREAD,EQRDUOM,EQOR,EQCUST1,EQCUST2,EQCUST3,EQCUST4,EQSTMP,EQDSTMP,EQTSTMP ,EQRWID FROM PJF_FIELDREPORTS_EQUIPMENT WHERE EQFRID = @FieldReportId")]
        public static global::System.Data.DataSet spPJFieldReportEquipmentByFieldReportId(double __paramFieldReportId, string __paramWhereClause, global::Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected){
            // The same null-connection guard applies here as in the other scans.
            if (dbconnection == null)
            {
                throw new global::Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }

            global::System.Data.DataSet resultSet = new global::System.Data.DataSet();
            // The column list is shared with the other scans and the column attribute above.
            global::System.Collections.Specialized.StringCollection databaseColumns = new global::System.Collections.Specialized.StringCollection();
            databaseColumns.Add("EQID");
            databaseColumns.Add("EQFRID");
            databaseColumns.Add("EQUIP");
            databaseColumns.Add("EQDESC");
            databaseColumns.Add("EQAHRS");
            databaseColumns.Add("EQIHRS");
            databaseColumns.Add("EQREAD");
            databaseColumns.Add("EQRDUOM");
            databaseColumns.Add("EQOR");
            databaseColumns.Add("EQCUST1");
            databaseColumns.Add("EQCUST2");
            databaseColumns.Add("EQCUST3");
            databaseColumns.Add("EQCUST4");
            databaseColumns.Add("EQSTMP");
            databaseColumns.Add("EQDSTMP");
            databaseColumns.Add("EQTSTMP");
            databaseColumns.Add("EQRWID");
            global::System.Collections.Hashtable queryParameters = new global::System.Collections.Hashtable();
            // The report id is keyed as __paramFieldReportId to match the filter token. Every
            // equipment row whose EQFRID equals that id is selected.
            queryParameters.Add("__paramFieldReportId", __paramFieldReportId);
            queryParameters.Add("__paramWhereClause", __paramWhereClause);
            global::System.Collections.Hashtable queryParameterValues = new global::System.Collections.Hashtable();
            global::System.Collections.Hashtable queryLOBData = new global::System.Collections.Hashtable();
            // The out parameter starts at zero until a table comes back.
            recordsaffected = 0;
            global::System.Data.DataTable resultTable = null;
// Filters on EQFRID instead of EQID. Otherwise the call matches the other scans, including the
// ReadWrite lock action and the empty queryLOBData.
resultTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EQUIPMENT", " EQFRID = __paramFieldReportId ", queryParameters, queryParameterValues, databaseColumns, queryLOBData, global::Sage.Data.ELNETIA.LockAction.ReadWrite, "");
            resultSet.Tables.Add(resultTable);
            if (resultTable != null)
            {
                resultSet.Tables[0].DefaultView.Sort = "";
                // recordsaffected equals the number of equipment rows found for the report, for
                // example 0 when the report has none.
                recordsaffected = resultSet.Tables[0].Rows.Count;
            }


            return resultSet;
        }
        #endregion //"spPJFieldReportEquipmentByFieldReportId"


        #region "spPJFieldReportEquipment_UPDATE"

        /// <summary>
        /// These are the attributes for the update. The alias column lists are empty, and the SQL
        /// sets fifteen columns from new values wherever all sixteen original values, EQID
        /// included, still match. It then names four columns to select back by EQID. EQRWID, which
        /// the scans read, appears nowhere in the update.
        /// </summary>
        [global::Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
        },
        new string[] {
        },
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"},
        new string[] {
            "PJF_FIELDREPORTS_EQUIPMENT"})]
        [global::Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_EQUIPMENT")]
        [global::Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportEquipment_UPDATE ( @Original_EQID System.Double, @EQFRID System.Double, @Original_EQFRID System.Double, @EQUIP System.String, @Original_EQUIP System.String, @EQDESC System.String, @Original_EQDESC System.String, @EQAHRS System.Double, @Original_EQAHRS System.Double, @EQIHRS System.Double, @Original_EQIHRS System.Double, @EQREAD System.Double, @Original_EQREAD System.Double, @EQRDUOM System.String, @Original_EQRDUOM System.String, @EQOR System.String, @Original_EQOR System.String, @EQCUST1 System.String, @Original_EQCUST1 System.String, @EQCUST2 System.DateTime, @Original_EQCUST2 System.DateTime, @EQCUST3 System.Boolean, @Original_EQCUST3 System.Boolean, @EQCUST4 System.Double, @Original_EQCUST4 System.Double, @EQSTMP System.String, @Original_EQSTMP System.String, @EQDSTMP System.DateTime, @Original_EQDSTMP System.DateTime, @EQTSTMP System.DateTime, @Original_EQTSTMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_EQUIPMENT SET EQFRID=@EQFRID, EQUIP=@EQUIP, EQDESC=@EQDESC, EQAHRS=@EQAHRS, EQIHRS=@EQIHRS, EQREAD=@EQREAD, EQRDUOM=@EQRDUOM, EQOR=@EQOR, EQCUST1=@EQCUST1, EQCUST2=@EQCUST2, EQCUST3=@EQCUST3, EQCUST4=@EQCUST4, EQSTMP=@EQSTMP, EQDSTMP=@EQDSTMP, EQTSTMP=@EQTSTMP WHERE EQID=@Original_EQID and EQFRID=@Original_EQFRID and EQUIP=@Original_EQUIP and EQDESC=@Original_EQDESC and EQAHRS=@Original_EQAHRS and EQIHRS=@Original_EQIHRS and EQREAD=@Original_EQREAD and EQRDUOM=@Original_EQRDUOM and EQOR=@Original_EQOR and EQCUST1=@Original_EQCUST1 and EQCUST2=@Original_EQCUST2 and EQCUST3=@Original_EQCUST3 and EQCUST4=@Original_EQCUST4 and EQSTMP=@Original_EQSTMP and EQDSTMP=@Original_EQDSTMP and EQTSTMP=@Original_EQTSTMP SELECT_BACK_COLUMNS = EQCUST2 as DateTime, EQSTMP as String, EQDSTMP as DateTime, EQTSTMP as DateTime BY EQID as Double")]
        [global::Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEquipment_UPDATE [!Double:EQID:Original:@Original_EQID], [!Double:EQFRID:Default:@EQFRID], [!Double:EQFRID:Original:@Original_EQFRID], [!String:EQUIP:Default:@EQUIP], [!String:EQUIP:Original:@Original_EQUIP], [!String:EQDESC:Default:@EQDESC], [!String:EQDESC:Original:@Original_EQDESC], [!Double:EQAHRS:Default:@EQAHRS], [!Double:EQAHRS:Original:@Original_EQAHRS], [!Double:EQIHRS:Default:@EQIHRS], [!Double:EQIHRS:Original:@Original_EQIHRS], [!Double:EQREAD:Default:@EQREAD], [!Double:EQREAD:Original:@Original_EQREAD], [!String:EQRDUOM:Default:@EQRDUOM], [!String:EQRDUOM:Original:@Original_EQRDUOM], [!String:EQOR:Default:@EQOR], [!String:EQOR:Original:@Original_EQOR], [!String:EQCUST1:Default:@EQCUST1], [!String:EQCUST1:Original:@Original_EQCUST1], [!DateTime:EQCUST2:Default:@EQCUST2], [!DateTime:EQCUST2:Original:@Original_EQCUST2], [!Boolean:EQCUST3:Default:@EQCUST3], [!Boolean:EQCUST3:Original:@Original_EQCUST3], [!Double:EQCUST4:Default:@EQCUST4], [!Double:EQCUST4:Original:@Original_EQCUST4], [!String:EQSTMP:Default:@EQSTMP], [!String:EQSTMP:Original:@Original_EQSTMP], [!DateTime:EQDSTMP:Default:@EQDSTMP], [!DateTime:EQDSTMP:Original:@Original_EQDSTMP], [!DateTime:EQTSTMP:Default:@EQTSTMP], [!DateTime:EQTSTMP:Original:@Original_EQTSTMP]")]
        public static global::System.Data.DataTable spPJFieldReportEquipment_UPDATE(double __paramOriginal_EQID, double __paramEQFRID, double __paramOriginal_EQFRID, string __paramEQUIP, string __paramOriginal_EQUIP, string __paramEQDESC, string __paramOriginal_EQDESC, double __paramEQAHRS, double __paramOriginal_EQAHRS, double __paramEQIHRS, double __paramOriginal_EQIHRS, double __paramEQREAD, double __paramOriginal_EQREAD, string __paramEQRDUOM, string __paramOriginal_EQRDUOM, string __paramEQOR, string __paramOriginal_EQOR, string __paramEQCUST1, string __paramOriginal_EQCUST1, object __paramEQCUST2, object __paramOriginal_EQCUST2, bool __paramEQCUST3, bool __paramOriginal_EQCUST3, double __paramEQCUST4, double __paramOriginal_EQCUST4, string __paramEQSTMP, string __paramOriginal_EQSTMP, object __paramEQDSTMP, object __paramOriginal_EQDSTMP, object __paramEQTSTMP, object __paramOriginal_EQTSTMP, global::Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected){
            // A null bridge is rejected as in the scans. The guard comes before recordsaffected is
            // set, which is allowed because a throw leaves the method without assigning the out
            // parameter.
            if (dbconnection == null)
            {
                throw new global::Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            // Stays zero until ExecuteNonQuery writes its own count through the same out
            // parameter.
            recordsaffected = 0;

            // New values are keyed by bare column name for the columns to write. EQID is absent
            // because the SQL uses it only to find the row and never changes it.
            global::System.Collections.Hashtable databaseColumnValues = new global::System.Collections.Hashtable();
            databaseColumnValues.Add("EQFRID", __paramEQFRID);
            databaseColumnValues.Add("EQUIP", __paramEQUIP);
            databaseColumnValues.Add("EQDESC", __paramEQDESC);
            databaseColumnValues.Add("EQAHRS", __paramEQAHRS);
            databaseColumnValues.Add("EQIHRS", __paramEQIHRS);
            databaseColumnValues.Add("EQREAD", __paramEQREAD);
            databaseColumnValues.Add("EQRDUOM", __paramEQRDUOM);
            databaseColumnValues.Add("EQOR", __paramEQOR);
            databaseColumnValues.Add("EQCUST1", __paramEQCUST1);
            // Date columns arrive as object so a caller can pass null or DBNull for an empty date,
            // and those pass through unchanged. Any other value goes through Convert.ToDateTime: a
            // DateTime is kept and a string is parsed with the current culture. A string that
            // cannot be parsed throws FormatException, and an object that is not convertible
            // throws InvalidCastException.
            databaseColumnValues.Add("EQCUST2", (__paramEQCUST2 == null) || (__paramEQCUST2 is global::System.DBNull) ? __paramEQCUST2 : global::System.Convert.ToDateTime(__paramEQCUST2));
            databaseColumnValues.Add("EQCUST3", __paramEQCUST3);
            databaseColumnValues.Add("EQCUST4", __paramEQCUST4);
            databaseColumnValues.Add("EQSTMP", __paramEQSTMP);
            // EQDSTMP follows the same null-or-convert rule as EQCUST2.
            databaseColumnValues.Add("EQDSTMP", (__paramEQDSTMP == null) || (__paramEQDSTMP is global::System.DBNull) ? __paramEQDSTMP : global::System.Convert.ToDateTime(__paramEQDSTMP));
            // EQTSTMP follows the same rule, and these three date columns are the only values
            // converted before being stored.
            databaseColumnValues.Add("EQTSTMP", (__paramEQTSTMP == null) || (__paramEQTSTMP is global::System.DBNull) ? __paramEQTSTMP : global::System.Convert.ToDateTime(__paramEQTSTMP));

            // Parameter values are keyed by their __param names, which are the tokens in the
            // filter expression below. New and original values both go in, thirty-one entries in
            // all. The date entries here hold the raw objects as passed, not the values converted
            // above, and none of the original dates is converted.
            global::System.Collections.Hashtable originalValues = new global::System.Collections.Hashtable();
            originalValues.Add("__paramOriginal_EQID", __paramOriginal_EQID);
            // A new value sits next to its original under a distinct key. Hashtable.Add throws on
            // a duplicate key, so each name must appear only once.
            originalValues.Add("__paramEQFRID", __paramEQFRID);
            originalValues.Add("__paramOriginal_EQFRID", __paramOriginal_EQFRID);
            originalValues.Add("__paramEQUIP", __paramEQUIP);
            originalValues.Add("__paramOriginal_EQUIP", __paramOriginal_EQUIP);
            originalValues.Add("__paramEQDESC", __paramEQDESC);
            originalValues.Add("__paramOriginal_EQDESC", __paramOriginal_EQDESC);
            originalValues.Add("__paramEQAHRS", __paramEQAHRS);
            originalValues.Add("__paramOriginal_EQAHRS", __paramOriginal_EQAHRS);
            originalValues.Add("__paramEQIHRS", __paramEQIHRS);
            originalValues.Add("__paramOriginal_EQIHRS", __paramOriginal_EQIHRS);
            originalValues.Add("__paramEQREAD", __paramEQREAD);
            originalValues.Add("__paramOriginal_EQREAD", __paramOriginal_EQREAD);
            originalValues.Add("__paramEQRDUOM", __paramEQRDUOM);
            originalValues.Add("__paramOriginal_EQRDUOM", __paramOriginal_EQRDUOM);
            originalValues.Add("__paramEQOR", __paramEQOR);
            originalValues.Add("__paramOriginal_EQOR", __paramOriginal_EQOR);
            originalValues.Add("__paramEQCUST1", __paramEQCUST1);
            originalValues.Add("__paramOriginal_EQCUST1", __paramOriginal_EQCUST1);
            originalValues.Add("__paramEQCUST2", __paramEQCUST2);
            originalValues.Add("__paramOriginal_EQCUST2", __paramOriginal_EQCUST2);
            originalValues.Add("__paramEQCUST3", __paramEQCUST3);
            originalValues.Add("__paramOriginal_EQCUST3", __paramOriginal_EQCUST3);
            originalValues.Add("__paramEQCUST4", __paramEQCUST4);
            originalValues.Add("__paramOriginal_EQCUST4", __paramOriginal_EQCUST4);
            originalValues.Add("__paramEQSTMP", __paramEQSTMP);
            originalValues.Add("__paramOriginal_EQSTMP", __paramOriginal_EQSTMP);
            originalValues.Add("__paramEQDSTMP", __paramEQDSTMP);
            originalValues.Add("__paramOriginal_EQDSTMP", __paramOriginal_EQDSTMP);
            originalValues.Add("__paramEQTSTMP", __paramEQTSTMP);
            originalValues.Add("__paramOriginal_EQTSTMP", __paramOriginal_EQTSTMP);

            // A result table is built with EQID and the four select-back columns, typed as in the
            // SELECT_BACK_COLUMNS part of the original query, and handed to ExecuteNonQuery.
            // Type.GetType resolves these System type names to the core types.
            global::System.Data.DataTable resultTable = new global::System.Data.DataTable();
            resultTable.Columns.Add("EQID", global::System.Type.GetType("System.Double"));
            resultTable.Columns.Add("EQCUST2", global::System.Type.GetType("System.DateTime"));
            resultTable.Columns.Add("EQSTMP", global::System.Type.GetType("System.String"));
            resultTable.Columns.Add("EQDSTMP", global::System.Type.GetType("System.DateTime"));
            resultTable.Columns.Add("EQTSTMP", global::System.Type.GetType("System.DateTime"));

            // The filter requires every column to still hold its original value, so the update
            // applies only to a row unchanged since the caller read it. If any of these columns
            // has been changed since, no row matches and recordsaffected carries whatever count
            // the bridge returns, for example 0. Doubles are compared by exact equality here, as
            // in the scans.
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EQUIPMENT", " EQID = __paramOriginal_EQID   AND   EQFRID = __paramOriginal_EQFRID   AND   EQUIP = __paramOriginal_EQUIP   AND   EQDESC = __paramOriginal_EQDESC   AND   EQAHRS = __paramOriginal_EQAHRS   AND   EQIHRS = __paramOriginal_EQIHRS   AND   EQREAD = __paramOriginal_EQREAD   AND   EQRDUOM = __paramOriginal_EQRDUOM   AND   EQOR = __paramOriginal_EQOR   AND   EQCUST1 = __paramOriginal_EQCUST1   AND   EQCUST2 = __paramOriginal_EQCUST2   AND   EQCUST3 = __paramOriginal_EQCUST3   AND   EQCUST4 = __paramOriginal_EQCUST4   AND   EQSTMP = __paramOriginal_EQSTMP   AND   EQDSTMP = __paramOriginal_EQDSTMP   AND   EQTSTMP = __paramOriginal_EQTSTMP ", originalValues, databaseColumnValues, global::Sage.Data.ELNETIA.QueryType.Update, resultTable, out recordsaffected);
            // The table goes back to the caller with the five columns added above and any rows the
            // bridge put in it.
            if (resultTable.Columns.Count > 0)
            {
                return resultTable;
            }
            return null;
        }

        #endregion //"spPJFieldReportEquipment_UPDATE"

    }
}
