/*
 * Deletes and inserts rows in the field-report weather and site-conditions table, and reads and
 * deletes rows in the work-activities table. Each operation is a static method that takes an
 * IDataBridge, packs its arguments into hashtables, and hands the bridge a table name, a filter
 * string and a query type. Attributes on each method record the procedure's SQL text, the
 * column-to-parameter mapping and the table it touches. Each method body restates that SQL as a
 * filter whose parameter names match the hashtable keys. Deletes match a row by its id plus three
 * stamp columns, so callers must pass the stamp values exactly as they read them. No state is kept
 * between calls, because each call builds its own hashtables and result objects.
 */
namespace Sage.ELNETIA.PJMoveJobsData {
    using System;
    using Sage.Data.ELNETIA;
    using System.Data;
    
    
    public partial class StoredProcedures {
        
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsWeatherSiteConditions_DELETE (@Original_WTID System.Double, @Original_WTFRID System.Double, @Original_WTFRTIM System.String, @Original_WTTOTIM System.String, @Original_WTWTHR System.String, @Original_WTPRCPT System.Double, @Original_WTPRUOM System.String, @Original_WTHMDTY System.String, @Original_WTWIND System.String, @Original_WTSKY System.String, @Original_WTTMP System.Double, @Original_WTTMUOM System.String, @Original_WTGDCDN System.String, @Original_WTCUST1 System.String, @Original_WTCUST2 System.DateTime, @Original_WTCUST3 System.Boolean, @Original_WTCUST4 System.Double, @Original_WTSTMP System.String, @Original_WTDSTMP System.DateTime, @Original_WTTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS WHERE WTID=@Original_WTID and WTSTMP=@Original_WTSTMP and WTDSTMP=@Original_WTDSTMP and WTTSTMP=@Original_WTTSTMP and _PUSHDOWN_=2")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsWeatherSiteConditions_DELETE [!Double:WTID:Original:@Original_WTID], [!Double:WTFRID:Original:@Original_WTFRID], [!String:WTFRTIM:Original:@Original_WTFRTIM], [!String:WTTOTIM:Original:@Original_WTTOTIM], [!String:WTWTHR:Original:@Original_WTWTHR], [!Double:WTPRCPT:Original:@Original_WTPRCPT], [!String:WTPRUOM:Original:@Original_WTPRUOM], [!String:WTHMDTY:Original:@Original_WTHMDTY], [!String:WTWIND:Original:@Original_WTWIND], [!String:WTSKY:Original:@Original_WTSKY], [!Double:WTTMP:Original:@Original_WTTMP], [!String:WTTMUOM:Original:@Original_WTTMUOM], [!String:WTGDCDN:Original:@Original_WTGDCDN], [!String:WTCUST1:Original:@Original_WTCUST1], [!DateTime:WTCUST2:Original:@Original_WTCUST2], [!Boolean:WTCUST3:Original:@Original_WTCUST3], [!Double:WTCUST4:Original:@Original_WTCUST4], [!String:WTSTMP:Original:@Original_WTSTMP], [!DateTime:WTDSTMP:Original:@Original_WTDSTMP], [!DateTime:WTTSTMP:Original:@Original_WTTSTMP]")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {        }, new string[] {        }, new string[] {
                "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"}, new string[] {
                "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
        public static void spAllFieldReportsWeatherSiteConditions_DELETE(double __paramOriginal_WTID, double __paramOriginal_WTFRID, string __paramOriginal_WTFRTIM, string __paramOriginal_WTTOTIM, string __paramOriginal_WTWTHR, double __paramOriginal_WTPRCPT, string __paramOriginal_WTPRUOM, string __paramOriginal_WTHMDTY, string __paramOriginal_WTWIND, string __paramOriginal_WTSKY, double __paramOriginal_WTTMP, string __paramOriginal_WTTMUOM, string __paramOriginal_WTGDCDN, string __paramOriginal_WTCUST1, object __paramOriginal_WTCUST2, bool __paramOriginal_WTCUST3, double __paramOriginal_WTCUST4, string __paramOriginal_WTSTMP, object __paramOriginal_WTDSTMP, object __paramOriginal_WTTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            // A null bridge fails fast with StoredProcedureException before any hashtable is built
            // or any bridge call is made.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // All twenty original values go in under their __param-prefixed names, but the filter
            // below refers only to WTID, WTSTMP, WTDSTMP and WTTSTMP. The date-typed originals
            // arrive as object and are stored exactly as passed, with no DateTime conversion,
            // unlike the insert below.
            System.Collections.Hashtable ht_Parameters_Scan = new System.Collections.Hashtable();
            ht_Parameters_Scan.Add("__paramOriginal_WTID", __paramOriginal_WTID);
            ht_Parameters_Scan.Add("__paramOriginal_WTFRID", __paramOriginal_WTFRID);
            ht_Parameters_Scan.Add("__paramOriginal_WTFRTIM", __paramOriginal_WTFRTIM);
            ht_Parameters_Scan.Add("__paramOriginal_WTTOTIM", __paramOriginal_WTTOTIM);
            ht_Parameters_Scan.Add("__paramOriginal_WTWTHR", __paramOriginal_WTWTHR);
            ht_Parameters_Scan.Add("__paramOriginal_WTPRCPT", __paramOriginal_WTPRCPT);
            ht_Parameters_Scan.Add("__paramOriginal_WTPRUOM", __paramOriginal_WTPRUOM);
            ht_Parameters_Scan.Add("__paramOriginal_WTHMDTY", __paramOriginal_WTHMDTY);
            ht_Parameters_Scan.Add("__paramOriginal_WTWIND", __paramOriginal_WTWIND);
            ht_Parameters_Scan.Add("__paramOriginal_WTSKY", __paramOriginal_WTSKY);
            ht_Parameters_Scan.Add("__paramOriginal_WTTMP", __paramOriginal_WTTMP);
            ht_Parameters_Scan.Add("__paramOriginal_WTTMUOM", __paramOriginal_WTTMUOM);
            ht_Parameters_Scan.Add("__paramOriginal_WTGDCDN", __paramOriginal_WTGDCDN);
            ht_Parameters_Scan.Add("__paramOriginal_WTCUST1", __paramOriginal_WTCUST1);
            ht_Parameters_Scan.Add("__paramOriginal_WTCUST2", __paramOriginal_WTCUST2);
            ht_Parameters_Scan.Add("__paramOriginal_WTCUST3", __paramOriginal_WTCUST3);
            ht_Parameters_Scan.Add("__paramOriginal_WTCUST4", __paramOriginal_WTCUST4);
            ht_Parameters_Scan.Add("__paramOriginal_WTSTMP", __paramOriginal_WTSTMP);
            ht_Parameters_Scan.Add("__paramOriginal_WTDSTMP", __paramOriginal_WTDSTMP);
            ht_Parameters_Scan.Add("__paramOriginal_WTTSTMP", __paramOriginal_WTTSTMP);
            // Zeroed before the call, then set through the bridge's out argument to the count it
            // reports for the delete.
            recordsaffected = 0;
            // The filter keeps the SQL's conditions in their order, joined by AND, and carries the
            // _PUSHDOWN_ = 2 term over as written. A row matches only when its id and all three
            // stamps equal the passed originals, so stamps that differ from the stored ones match
            // nothing. Null goes in the value-table slot because a delete writes no columns.
            dbconnection.ExecuteNonQuery(@"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", " WTID = __paramOriginal_WTID" +
                    "   AND   WTSTMP = __paramOriginal_WTSTMP" +
                    "   AND   WTDSTMP = __paramOriginal_WTDSTMP" +
                    "   AND   WTTSTMP = __paramOriginal_WTTSTMP" +
                    "   AND   _PUSHDOWN_ = 2 ", ht_Parameters_Scan, null, Sage.Data.ELNETIA.QueryType.TableDelete, out recordsaffected);
        }
        
        /// <summary>
        /// Every parameter in the call attribute is marked Default rather than Original. The insert
        /// also takes three columns the delete lacks: WTRWID, __NOTES__ and __LINKS__.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsWeatherSiteConditions_INSERT (@WTID System.Double, @WTFRID System.Double, @WTFRTIM System.String, @WTTOTIM System.String, @WTWTHR System.String, @WTPRCPT System.Double, @WTPRUOM System.String, @WTHMDTY System.String, @WTWIND System.String, @WTSKY System.String, @WTTMP System.Double, @WTTMUOM System.String, @WTGDCDN System.String, @WTCUST1 System.String, @WTCUST2 System.DateTime, @WTCUST3 System.Boolean, @WTCUST4 System.Double, @WTSTMP System.String, @WTDSTMP System.DateTime, @WTTSTMP System.DateTime, @WTRWID System.String, @__NOTES__ System.String, @__LINKS__ System.String) AS INSERT INTO PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS (WTID, WTFRID, WTFRTIM, WTTOTIM, WTWTHR, WTPRCPT, WTPRUOM, WTHMDTY, WTWIND, WTSKY, WTTMP, WTTMUOM, WTGDCDN, WTCUST1, WTCUST2, WTCUST3, WTCUST4, WTSTMP, WTDSTMP, WTTSTMP, WTRWID, __NOTES__, __LINKS__) VALUES(@WTID, @WTFRID, @WTFRTIM, @WTTOTIM, @WTWTHR, @WTPRCPT, @WTPRUOM, @WTHMDTY, @WTWIND, @WTSKY, @WTTMP, @WTTMUOM, @WTGDCDN, @WTCUST1, @WTCUST2, @WTCUST3, @WTCUST4, @WTSTMP, @WTDSTMP, @WTTSTMP, @WTRWID, @__NOTES__, @__LINKS__)")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {        }, new string[] {        }, new string[] {
                "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"}, new string[] {
                "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsWeatherSiteConditions_INSERT [!Double:WTID:Default:@WTID], [!Double:WTFRID:Default:@WTFRID], [!String:WTFRTIM:Default:@WTFRTIM], [!String:WTTOTIM:Default:@WTTOTIM], [!String:WTWTHR:Default:@WTWTHR], [!Double:WTPRCPT:Default:@WTPRCPT], [!String:WTPRUOM:Default:@WTPRUOM], [!String:WTHMDTY:Default:@WTHMDTY], [!String:WTWIND:Default:@WTWIND], [!String:WTSKY:Default:@WTSKY], [!Double:WTTMP:Default:@WTTMP], [!String:WTTMUOM:Default:@WTTMUOM], [!String:WTGDCDN:Default:@WTGDCDN], [!String:WTCUST1:Default:@WTCUST1], [!DateTime:WTCUST2:Default:@WTCUST2], [!Boolean:WTCUST3:Default:@WTCUST3], [!Double:WTCUST4:Default:@WTCUST4], [!String:WTSTMP:Default:@WTSTMP], [!DateTime:WTDSTMP:Default:@WTDSTMP], [!DateTime:WTTSTMP:Default:@WTTSTMP], [!String:WTRWID:Default:@WTRWID], [!String:__NOTES__:Default:@__NOTES__], [!String:__LINKS__:Default:@__LINKS__]")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
        public static DataTable spAllFieldReportsWeatherSiteConditions_INSERT(double __paramWTID, double __paramWTFRID, string __paramWTFRTIM, string __paramWTTOTIM, string __paramWTWTHR, double __paramWTPRCPT, string __paramWTPRUOM, string __paramWTHMDTY, string __paramWTWIND, string __paramWTSKY, double __paramWTTMP, string __paramWTTMUOM, string __paramWTGDCDN, string __paramWTCUST1, object __paramWTCUST2, bool __paramWTCUST3, double __paramWTCUST4, string __paramWTSTMP, object __paramWTDSTMP, object __paramWTTSTMP, string __paramWTRWID, string __param__NOTES__, string __param__LINKS__, IDataBridge dbconnection, out int recordsaffected) {
            // Same fail-fast check as the delete, so nothing reaches the bridge when it is null.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            // Values to write are keyed by bare column names. The 23 entries match the INSERT
            // column list one-to-one, which is the table the bridge uses for the row's contents.
            System.Collections.Hashtable ht_Parameters_NonQuery = new System.Collections.Hashtable();
            ht_Parameters_NonQuery.Add("WTID", __paramWTID);
            ht_Parameters_NonQuery.Add("WTFRID", __paramWTFRID);
            ht_Parameters_NonQuery.Add("WTFRTIM", __paramWTFRTIM);
            ht_Parameters_NonQuery.Add("WTTOTIM", __paramWTTOTIM);
            ht_Parameters_NonQuery.Add("WTWTHR", __paramWTWTHR);
            ht_Parameters_NonQuery.Add("WTPRCPT", __paramWTPRCPT);
            ht_Parameters_NonQuery.Add("WTPRUOM", __paramWTPRUOM);
            ht_Parameters_NonQuery.Add("WTHMDTY", __paramWTHMDTY);
            ht_Parameters_NonQuery.Add("WTWIND", __paramWTWIND);
            ht_Parameters_NonQuery.Add("WTSKY", __paramWTSKY);
            ht_Parameters_NonQuery.Add("WTTMP", __paramWTTMP);
            ht_Parameters_NonQuery.Add("WTTMUOM", __paramWTTMUOM);
            ht_Parameters_NonQuery.Add("WTGDCDN", __paramWTGDCDN);
            ht_Parameters_NonQuery.Add("WTCUST1", __paramWTCUST1);
            // Null and DBNull pass through unchanged, so the column can be stored empty. Any other
            // object goes through Convert.ToDateTime: a DateTime stays as it is, a parsable date
            // string becomes a DateTime, and an unconvertible value throws here, before the bridge
            // is called, so nothing is inserted.
            ht_Parameters_NonQuery.Add("WTCUST2", ((__paramWTCUST2 == null) 
                            || __paramWTCUST2 is System.DBNull) ? __paramWTCUST2 : System.Convert.ToDateTime(__paramWTCUST2));
            ht_Parameters_NonQuery.Add("WTCUST3", __paramWTCUST3);
            ht_Parameters_NonQuery.Add("WTCUST4", __paramWTCUST4);
            ht_Parameters_NonQuery.Add("WTSTMP", __paramWTSTMP);
            // Same null, DBNull or convert rule as WTCUST2, applied to the date stamp.
            ht_Parameters_NonQuery.Add("WTDSTMP", ((__paramWTDSTMP == null) 
                            || __paramWTDSTMP is System.DBNull) ? __paramWTDSTMP : System.Convert.ToDateTime(__paramWTDSTMP));
            // Same rule again for the time stamp; all three date-typed columns are converted in
            // the value table only.
            ht_Parameters_NonQuery.Add("WTTSTMP", ((__paramWTTSTMP == null) 
                            || __paramWTTSTMP is System.DBNull) ? __paramWTTSTMP : System.Convert.ToDateTime(__paramWTTSTMP));
            ht_Parameters_NonQuery.Add("WTRWID", __paramWTRWID);
            ht_Parameters_NonQuery.Add("__NOTES__", __param__NOTES__);
            ht_Parameters_NonQuery.Add("__LINKS__", __param__LINKS__);
            // A second table repeats every argument under __param-prefixed keys, holding the raw
            // values without the date conversion above. With the empty filter passed below, no
            // filter text refers to these keys.
            System.Collections.Hashtable ht_Parameters_Scan = new System.Collections.Hashtable();
            ht_Parameters_Scan.Add("__paramWTID", __paramWTID);
            ht_Parameters_Scan.Add("__paramWTFRID", __paramWTFRID);
            ht_Parameters_Scan.Add("__paramWTFRTIM", __paramWTFRTIM);
            ht_Parameters_Scan.Add("__paramWTTOTIM", __paramWTTOTIM);
            ht_Parameters_Scan.Add("__paramWTWTHR", __paramWTWTHR);
            ht_Parameters_Scan.Add("__paramWTPRCPT", __paramWTPRCPT);
            ht_Parameters_Scan.Add("__paramWTPRUOM", __paramWTPRUOM);
            ht_Parameters_Scan.Add("__paramWTHMDTY", __paramWTHMDTY);
            ht_Parameters_Scan.Add("__paramWTWIND", __paramWTWIND);
            ht_Parameters_Scan.Add("__paramWTSKY", __paramWTSKY);
            ht_Parameters_Scan.Add("__paramWTTMP", __paramWTTMP);
            ht_Parameters_Scan.Add("__paramWTTMUOM", __paramWTTMUOM);
            ht_Parameters_Scan.Add("__paramWTGDCDN", __paramWTGDCDN);
            ht_Parameters_Scan.Add("__paramWTCUST1", __paramWTCUST1);
            ht_Parameters_Scan.Add("__paramWTCUST2", __paramWTCUST2);
            ht_Parameters_Scan.Add("__paramWTCUST3", __paramWTCUST3);
            ht_Parameters_Scan.Add("__paramWTCUST4", __paramWTCUST4);
            ht_Parameters_Scan.Add("__paramWTSTMP", __paramWTSTMP);
            ht_Parameters_Scan.Add("__paramWTDSTMP", __paramWTDSTMP);
            ht_Parameters_Scan.Add("__paramWTTSTMP", __paramWTTSTMP);
            ht_Parameters_Scan.Add("__paramWTRWID", __paramWTRWID);
            ht_Parameters_Scan.Add("__param__NOTES__", __param__NOTES__);
            ht_Parameters_Scan.Add("__param__LINKS__", __param__LINKS__);
            // The bridge receives this empty table and fills it in place. Its columns and rows are
            // whatever the bridge puts there.
            System.Data.DataTable _data_table_out = new System.Data.DataTable();
            // Both hashtables go to the bridge with TableInsert and an empty filter. This overload
            // also takes the output table, which the delete calls do not pass.
            dbconnection.ExecuteNonQuery(@"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", "", ht_Parameters_Scan, 
                    ht_Parameters_NonQuery, Sage.Data.ELNETIA.QueryType.TableInsert, _data_table_out, out recordsaffected);
            // A table with no columns counts as no result, so callers get null instead of an empty
            // DataTable and must check for it. A table with at least one column is returned as
            // filled, even if it has zero rows.
            if ((_data_table_out.Columns.Count > 0)) {
                return _data_table_out;
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The attributes describe a select of every column from the work-activities table,
        /// filtered on WRFRID. The column and alias lists hold a single "*" entry, while the delete
        /// and insert have empty alias column lists.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
                "*"})]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spWorkActivitiesForFieldReport [!Double:fieldReportIndex:Default:@fieldReportIndex]")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[] {
                "PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_WORK_ACTIVITIES")]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spWorkActivitiesForFieldReport (@fieldReportIndex System.Double) AS SELECT * FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WRFRID=@fieldReportIndex and _PUSHDOWN_=2")]
        public static System.Data.DataSet spWorkActivitiesForFieldReport(double __paramfieldReportIndex, IDataBridge dbconnection, out int recordsaffected) {
            // Fails fast on a null bridge, as in the other methods.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet _data_set_out = new System.Data.DataSet();
            // The string collection and the alias and aggregate hashtables go to the scan empty.
            // No column list, aliases or grouping are set here, which matches SELECT *.
            System.Collections.Specialized.StringCollection _strings_collection = new System.Collections.Specialized.StringCollection();
            System.Collections.Hashtable ht_Parameters_Scan = new System.Collections.Hashtable();
            // The report index is the only scan parameter, and its key matches the name used in
            // the filter below.
            ht_Parameters_Scan.Add("__paramfieldReportIndex", __paramfieldReportIndex);
            System.Collections.Hashtable _aliases_to_expressions = new System.Collections.Hashtable();
            System.Collections.Hashtable _group_by_aggregates = new System.Collections.Hashtable();
            recordsaffected = 0;
            System.Data.DataTable _data_table = null;
            // Scans with AUTO_LOCK and an empty last argument. The filter is WRFRID equal to the
            // index, plus the _PUSHDOWN_ = 2 term from the SQL, so an index of 7 selects the rows
            // whose WRFRID is 7.
            _data_table = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_WORK_ACTIVITIES", " WRFRID = __paramfieldReportIndex" +
                        "   AND   _PUSHDOWN_ = 2 ", ht_Parameters_Scan, _aliases_to_expressions, _strings_collection, _group_by_aggregates, Sage.Data.ELNETIA.LockAction.AUTO_LOCK, "");
            // The scan table becomes Tables[0] of the returned set, and the count below reads from
            // there.
            _data_set_out.Tables.Add(_data_table);
            if ((_data_table != null)) {
                // An empty Sort string leaves the default view in the table's own row order.
                // recordsaffected then becomes the row count, for example 3 when three activities
                // belong to the report.
                _data_set_out.Tables[0].DefaultView.Sort = "";
                recordsaffected = _data_set_out.Tables[0].Rows.Count;
            }
            // Callers read the activities from Tables[0]. The set carries only that one table.
            return _data_set_out;
        }
        
        /// <summary>
        /// Same shape as the per-report read, but with no parameters. The SQL has no WHERE clause,
        /// so no _PUSHDOWN_ term is applied and the filter string is empty.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsWorkActivities () AS SELECT * FROM PJF_FIELDREPORTS_WORK_ACTIVITIES")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_WORK_ACTIVITIES")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsWorkActivities ")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                "*"}, new string[] {
                "*"}, new string[] {
                "PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[] {
                "PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[] {
                "*"})]
        public static System.Data.DataSet spAllFieldReportsWorkActivities(IDataBridge dbconnection, out int recordsaffected) {
            // Fails fast on a null bridge before any scan objects are created.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet _data_set_out = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection _strings_collection = new System.Collections.Specialized.StringCollection();
            // The parameter hashtable stays empty because the empty filter names no parameters.
            System.Collections.Hashtable ht_Parameters_Scan = new System.Collections.Hashtable();
            System.Collections.Hashtable _aliases_to_expressions = new System.Collections.Hashtable();
            System.Collections.Hashtable _group_by_aggregates = new System.Collections.Hashtable();
            recordsaffected = 0;
            System.Data.DataTable _data_table = null;
            // Scans the whole work-activities table with AUTO_LOCK and the same empty column,
            // alias and grouping arguments as the per-report read.
            _data_table = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_WORK_ACTIVITIES", "", ht_Parameters_Scan, _aliases_to_expressions, 
                        _strings_collection, _group_by_aggregates, Sage.Data.ELNETIA.LockAction.AUTO_LOCK, "");
            _data_set_out.Tables.Add(_data_table);
            if ((_data_table != null)) {
                _data_set_out.Tables[0].DefaultView.Sort = "";
                // Clears the view sort and sets recordsaffected to the row count, so a table
                // holding 12 activities reports 12.
                recordsaffected = _data_set_out.Tables[0].Rows.Count;
            }
            return _data_set_out;
        }
        
        /// <summary>
        /// Mirrors the weather delete. It takes seventeen original values and matches on WRID plus
        /// the WRSTMP, WRDSTMP and WRTSTMP stamps.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllFieldReportsWorkActivities_DELETE (@Original_WRID System.Double, @Original_WRFRID System.Double, @Original_WRSTDT System.DateTime, @Original_WRENDDT System.DateTime, @Original_WRDESC System.String, @Original_WREXTRA System.String, @Original_WRCC System.String, @Original_WRCAT System.String, @Original_WRPCTCP System.Double, @Original_WRPRUNT System.Double, @Original_WRCUST1 System.String, @Original_WRCUST2 System.DateTime, @Original_WRCUST3 System.Boolean, @Original_WRCUST4 System.Double, @Original_WRSTMP System.String, @Original_WRDSTMP System.DateTime, @Original_WRTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WRID=@Original_WRID and WRSTMP=@Original_WRSTMP and WRDSTMP=@Original_WRDSTMP and WRTSTMP=@Original_WRTSTMP and _PUSHDOWN_=2")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllFieldReportsWorkActivities_DELETE [!Double:WRID:Original:@Original_WRID], [!Double:WRFRID:Original:@Original_WRFRID], [!DateTime:WRSTDT:Original:@Original_WRSTDT], [!DateTime:WRENDDT:Original:@Original_WRENDDT], [!String:WRDESC:Original:@Original_WRDESC], [!String:WREXTRA:Original:@Original_WREXTRA], [!String:WRCC:Original:@Original_WRCC], [!String:WRCAT:Original:@Original_WRCAT], [!Double:WRPCTCP:Original:@Original_WRPCTCP], [!Double:WRPRUNT:Original:@Original_WRPRUNT], [!String:WRCUST1:Original:@Original_WRCUST1], [!DateTime:WRCUST2:Original:@Original_WRCUST2], [!Boolean:WRCUST3:Original:@Original_WRCUST3], [!Double:WRCUST4:Original:@Original_WRCUST4], [!String:WRSTMP:Original:@Original_WRSTMP], [!DateTime:WRDSTMP:Original:@Original_WRDSTMP], [!DateTime:WRTSTMP:Original:@Original_WRTSTMP]")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_WORK_ACTIVITIES")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {        }, new string[] {        }, new string[] {
                "PJF_FIELDREPORTS_WORK_ACTIVITIES"}, new string[] {
                "PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
        public static void spAllFieldReportsWorkActivities_DELETE(double __paramOriginal_WRID, double __paramOriginal_WRFRID, object __paramOriginal_WRSTDT, object __paramOriginal_WRENDDT, string __paramOriginal_WRDESC, string __paramOriginal_WREXTRA, string __paramOriginal_WRCC, string __paramOriginal_WRCAT, double __paramOriginal_WRPCTCP, double __paramOriginal_WRPRUNT, string __paramOriginal_WRCUST1, object __paramOriginal_WRCUST2, bool __paramOriginal_WRCUST3, double __paramOriginal_WRCUST4, string __paramOriginal_WRSTMP, object __paramOriginal_WRDSTMP, object __paramOriginal_WRTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            // Fails fast on a null bridge before any parameter is packed.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            System.Collections.Hashtable ht_Parameters_Scan = new System.Collections.Hashtable();
            // The start date, end date and other date-typed originals are object parameters stored
            // as passed. Only the four keys named in the filter decide which row is matched.
            ht_Parameters_Scan.Add("__paramOriginal_WRID", __paramOriginal_WRID);
            ht_Parameters_Scan.Add("__paramOriginal_WRFRID", __paramOriginal_WRFRID);
            ht_Parameters_Scan.Add("__paramOriginal_WRSTDT", __paramOriginal_WRSTDT);
            ht_Parameters_Scan.Add("__paramOriginal_WRENDDT", __paramOriginal_WRENDDT);
            ht_Parameters_Scan.Add("__paramOriginal_WRDESC", __paramOriginal_WRDESC);
            ht_Parameters_Scan.Add("__paramOriginal_WREXTRA", __paramOriginal_WREXTRA);
            ht_Parameters_Scan.Add("__paramOriginal_WRCC", __paramOriginal_WRCC);
            ht_Parameters_Scan.Add("__paramOriginal_WRCAT", __paramOriginal_WRCAT);
            ht_Parameters_Scan.Add("__paramOriginal_WRPCTCP", __paramOriginal_WRPCTCP);
            ht_Parameters_Scan.Add("__paramOriginal_WRPRUNT", __paramOriginal_WRPRUNT);
            ht_Parameters_Scan.Add("__paramOriginal_WRCUST1", __paramOriginal_WRCUST1);
            ht_Parameters_Scan.Add("__paramOriginal_WRCUST2", __paramOriginal_WRCUST2);
            ht_Parameters_Scan.Add("__paramOriginal_WRCUST3", __paramOriginal_WRCUST3);
            ht_Parameters_Scan.Add("__paramOriginal_WRCUST4", __paramOriginal_WRCUST4);
            ht_Parameters_Scan.Add("__paramOriginal_WRSTMP", __paramOriginal_WRSTMP);
            ht_Parameters_Scan.Add("__paramOriginal_WRDSTMP", __paramOriginal_WRDSTMP);
            ht_Parameters_Scan.Add("__paramOriginal_WRTSTMP", __paramOriginal_WRTSTMP);
            // Zeroed first, then set through the bridge's out argument to the count it reports.
            recordsaffected = 0;
            // Delete filter on the work-activities table: id and all three stamps must equal the
            // passed originals, plus the _PUSHDOWN_ = 2 term. Null is passed for the value table
            // because nothing is written.
            dbconnection.ExecuteNonQuery(@"PJF_FIELDREPORTS_WORK_ACTIVITIES", " WRID = __paramOriginal_WRID" +
                    "   AND   WRSTMP = __paramOriginal_WRSTMP" +
                    "   AND   WRDSTMP = __paramOriginal_WRDSTMP" +
                    "   AND   WRTSTMP = __paramOriginal_WRTSTMP" +
                    "   AND   _PUSHDOWN_ = 2 ", ht_Parameters_Scan, null, Sage.Data.ELNETIA.QueryType.TableDelete, out recordsaffected);
        }
    }
}
