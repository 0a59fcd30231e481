/*
 * Wraps reads and writes of field-report visitor rows and weather and site-condition rows in
 * static methods that take parameter values plus an IDataBridge connection. Each method first
 * rejects a null connection, then packs its arguments into Hashtables keyed either by column name
 * or by parameter name, and hands them with a table name and filter text to the bridge's
 * ExecuteScan or ExecuteNonQuery. The two read methods wrap the scanned DataTable in a new DataSet
 * and report its row count through recordsaffected. The update and insert methods pass a prebuilt
 * five-column DataTable for the columns named after SELECT_BACK_COLUMNS in their attributes, and
 * return that table. The attributes on each method record its call syntax, the equivalent SQL and
 * the column lists that describe the call.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
    public partial class StoredProcedures
    {
        /// <summary>
        /// Stored Procedure for Looking at the Visitor.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportVisitorByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportVisitorByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT VSID,VSFRID,VSARTIM,VSDTTIM,VSNAMES,VSCUST1,VSCUST2,VSCUST3,VSCUST4,VSSTMP,VSDSTMP,VSTSTMP FROM PJF_FIELDREPORTS_VISITOR WHERE VSFRID = @FieldReportId")]
        [StoredProcedureAliasInformation(new string[] { @"VSID", @"VSFRID", @"VSARTIM", @"VSDTTIM", @"VSNAMES", @"VSCUST1", @"VSCUST2", @"VSCUST3", @"VSCUST4", @"VSSTMP", @"VSDSTMP", @"VSTSTMP" }, new string[] { @"VSID", @"VSFRID", @"VSARTIM", @"VSDTTIM", @"VSNAMES", @"VSCUST1", @"VSCUST2", @"VSCUST3", @"VSCUST4", @"VSSTMP", @"VSDSTMP", @"VSTSTMP" }, new string[] { @"PJF_FIELDREPORTS_VISITOR" }, new string[] { @"PJF_FIELDREPORTS_VISITOR" })]
        [StoredProcedureColumnsAttribute(new string[] { @"VSID", @"VSFRID", @"VSARTIM", @"VSDTTIM", @"VSNAMES", @"VSCUST1", @"VSCUST2", @"VSCUST3", @"VSCUST4", @"VSSTMP", @"VSDSTMP", @"VSTSTMP" })]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_VISITOR")]
        public static DataSet spPJFieldReportVisitorByFieldReportId(double __paramFieldReportId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
        {
            // A null bridge is rejected before any collection is built, so callers get a
            // StoredProcedureException rather than a NullReferenceException deep inside the scan.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }

            // The result is always a fresh DataSet holding at most the one table from the scan, so
            // callers read it as Tables[0].
            DataSet returnData = new DataSet();
            // Lists all twelve columns of the SELECT in the attribute, in the same order, and the
            // scan receives them as its column list; a column added to the query must be added
            // here too.
            StringCollection keycolumns = new StringCollection();
            keycolumns.Add(@"VSID");
            keycolumns.Add(@"VSFRID");
            keycolumns.Add(@"VSARTIM");
            keycolumns.Add(@"VSDTTIM");
            keycolumns.Add(@"VSNAMES");
            keycolumns.Add(@"VSCUST1");
            keycolumns.Add(@"VSCUST2");
            keycolumns.Add(@"VSCUST3");
            keycolumns.Add(@"VSCUST4");
            keycolumns.Add(@"VSSTMP");
            keycolumns.Add(@"VSDSTMP");
            keycolumns.Add(@"VSTSTMP");

            // Values are keyed by parameter name, not column name, because the filter text below
            // refers to them by exactly these keys; renaming a key without changing the filter
            // breaks the link between them.
            Hashtable NonKeyList = new Hashtable();
            // The report id is a double to match the Double type declared for FieldReportId in the
            // call attribute.
            NonKeyList.Add("__paramFieldReportId", __paramFieldReportId);
            // The where-clause argument travels in the same table as the id, alongside it; the
            // filter text passed below does not name it.
            NonKeyList.Add("__paramWhereClause", __paramWhereClause);

            // Both tables are passed empty, so the scan gets no key values and no per-column
            // editability settings from this method.
            Hashtable keycolumnvalues = new Hashtable();
            Hashtable columneditability = new Hashtable();
            // Starts at zero and changes only when the scan returns a table, so a caller sees 0
            // for an empty result.
            recordsaffected = 0;

            DataTable outputData = null;

            // The filter compares VSFRID with the NonKeyList entry named __paramFieldReportId,
            // matching WHERE VSFRID = @FieldReportId in the attribute; LockAction.None asks for no
            // lock on the rows read.
            outputData = dbconnection.ExecuteScan("PJF_FIELDREPORTS_VISITOR", " VSFRID = __paramFieldReportId ", NonKeyList, keycolumnvalues, keycolumns, columneditability, LockAction.None, "");
            // The table is added before the null check, so the DataSet holds the scanned table as
            // its first and only table.
            returnData.Tables.Add(outputData);
            if (outputData != null)
            {

                // An empty sort string leaves the default view unsorted, so rows appear in the
                // order the scan returned them.
                returnData.Tables[0].DefaultView.Sort = "";
                // The count is the number of rows scanned, not rows changed; for example, three
                // visitor rows for the report give recordsaffected = 3.
                recordsaffected = returnData.Tables[0].Rows.Count;
            }
            return returnData;
        }

        /// <summary>
        /// Stored Procedure to Access the Weather Site Conditions
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWeatherSiteConditions [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportWeatherSiteConditions (@WhereClause String) AS SELECT WTID,WTFRID,WTFRTIM,WTTOTIM,WTWTHR,WTPRCPT,WTPRUOM,WTHMDTY,WTWIND,WTSKY,WTTMP,WTTMUOM,WTGDCDN,WTCUST1,WTCUST2,WTCUST3,WTCUST4,WTSTMP,WTDSTMP,WTTSTMP FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
        [StoredProcedureAliasInformation(new string[] { @"WTID", @"WTFRID", @"WTFRTIM", @"WTTOTIM", @"WTWTHR", @"WTPRCPT", @"WTPRUOM", @"WTHMDTY", @"WTWIND", @"WTSKY", @"WTTMP", @"WTTMUOM", @"WTGDCDN", @"WTCUST1", @"WTCUST2", @"WTCUST3", @"WTCUST4", @"WTSTMP", @"WTDSTMP", @"WTTSTMP" }, new string[] { @"WTID", @"WTFRID", @"WTFRTIM", @"WTTOTIM", @"WTWTHR", @"WTPRCPT", @"WTPRUOM", @"WTHMDTY", @"WTWIND", @"WTSKY", @"WTTMP", @"WTTMUOM", @"WTGDCDN", @"WTCUST1", @"WTCUST2", @"WTCUST3", @"WTCUST4", @"WTSTMP", @"WTDSTMP", @"WTTSTMP" }, new string[] { @"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS" }, new string[] { @"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS" })]
        [StoredProcedureColumnsAttribute(new string[] { @"WTID", @"WTFRID", @"WTFRTIM", @"WTTOTIM", @"WTWTHR", @"WTPRCPT", @"WTPRUOM", @"WTHMDTY", @"WTWIND", @"WTSKY", @"WTTMP", @"WTTMUOM", @"WTGDCDN", @"WTCUST1", @"WTCUST2", @"WTCUST3", @"WTCUST4", @"WTSTMP", @"WTDSTMP", @"WTTSTMP" })]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
        public static DataSet spPJFieldReportWeatherSiteConditions(string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
        {
            // Same connection guard as the visitor read, so a missing bridge fails before any work
            // is done.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }

            // As with the visitor read, the caller gets a new DataSet and reads the scanned table
            // as Tables[0].
            DataSet returnData = new DataSet();
            // Names all twenty columns of the weather SELECT in attribute order; the list and the
            // attributes must be kept in step when a column is added or removed.
            StringCollection keycolumns = new StringCollection();
            keycolumns.Add(@"WTID");
            keycolumns.Add(@"WTFRID");
            keycolumns.Add(@"WTFRTIM");
            keycolumns.Add(@"WTTOTIM");
            keycolumns.Add(@"WTWTHR");
            keycolumns.Add(@"WTPRCPT");
            keycolumns.Add(@"WTPRUOM");
            keycolumns.Add(@"WTHMDTY");
            keycolumns.Add(@"WTWIND");
            keycolumns.Add(@"WTSKY");
            keycolumns.Add(@"WTTMP");
            keycolumns.Add(@"WTTMUOM");
            keycolumns.Add(@"WTGDCDN");
            keycolumns.Add(@"WTCUST1");
            keycolumns.Add(@"WTCUST2");
            keycolumns.Add(@"WTCUST3");
            keycolumns.Add(@"WTCUST4");
            keycolumns.Add(@"WTSTMP");
            keycolumns.Add(@"WTDSTMP");
            keycolumns.Add(@"WTTSTMP");

            // Only the where-clause argument is passed, under its parameter-name key; there is no
            // report id in this method.
            Hashtable NonKeyList = new Hashtable();
            NonKeyList.Add("__paramWhereClause", __paramWhereClause);

            // Passed empty, as in the visitor read, so the scan gets no key values and no
            // editability settings from this method.
            Hashtable keycolumnvalues = new Hashtable();
            Hashtable columneditability = new Hashtable();
            // Stays zero unless the scan returns a table.
            recordsaffected = 0;

            DataTable outputData = null;

            // The filter text is empty, matching the attribute's SELECT, which has no WHERE, so
            // the table name alone selects what is scanned.
            outputData = dbconnection.ExecuteScan("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", "", NonKeyList, keycolumnvalues, keycolumns, columneditability, LockAction.None, "");
            // The table goes into the DataSet before the null check, so it is the DataSet's first
            // table.
            returnData.Tables.Add(outputData);

            // Row count and view setup run only when the scan gave back a table.
            if (outputData != null)
            {
                // Clearing the sort keeps rows in scan order.
                returnData.Tables[0].DefaultView.Sort = "";
                // Reports the number of rows read, e.g. 5 weather entries give recordsaffected =
                // 5.
                recordsaffected = returnData.Tables[0].Rows.Count;
            }
            return returnData;
        }

        /// <summary>
        /// Stored Procedure to Update the Field Reports Weather Site Conditions
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWeatherSiteConditions_UPDATE [!Double:WTID:Original:@Original_WTID], [!Double:WTFRID:Default:@WTFRID], [!Double:WTFRID:Original:@Original_WTFRID], [!String:WTFRTIM:Default:@WTFRTIM], [!String:WTFRTIM:Original:@Original_WTFRTIM], [!String:WTTOTIM:Default:@WTTOTIM], [!String:WTTOTIM:Original:@Original_WTTOTIM], [!String:WTWTHR:Default:@WTWTHR], [!String:WTWTHR:Original:@Original_WTWTHR], [!Double:WTPRCPT:Default:@WTPRCPT], [!Double:WTPRCPT:Original:@Original_WTPRCPT], [!String:WTPRUOM:Default:@WTPRUOM], [!String:WTPRUOM:Original:@Original_WTPRUOM], [!String:WTHMDTY:Default:@WTHMDTY], [!String:WTHMDTY:Original:@Original_WTHMDTY], [!String:WTWIND:Default:@WTWIND], [!String:WTWIND:Original:@Original_WTWIND], [!String:WTSKY:Default:@WTSKY], [!String:WTSKY:Original:@Original_WTSKY], [!Double:WTTMP:Default:@WTTMP], [!Double:WTTMP:Original:@Original_WTTMP], [!String:WTTMUOM:Default:@WTTMUOM], [!String:WTTMUOM:Original:@Original_WTTMUOM], [!String:WTGDCDN:Default:@WTGDCDN], [!String:WTGDCDN:Original:@Original_WTGDCDN], [!String:WTCUST1:Default:@WTCUST1], [!String:WTCUST1:Original:@Original_WTCUST1], [!DateTime:WTCUST2:Default:@WTCUST2], [!DateTime:WTCUST2:Original:@Original_WTCUST2], [!Boolean:WTCUST3:Default:@WTCUST3], [!Boolean:WTCUST3:Original:@Original_WTCUST3], [!Double:WTCUST4:Default:@WTCUST4], [!Double:WTCUST4:Original:@Original_WTCUST4], [!String:WTSTMP:Default:@WTSTMP], [!String:WTSTMP:Original:@Original_WTSTMP], [!DateTime:WTDSTMP:Default:@WTDSTMP], [!DateTime:WTDSTMP:Original:@Original_WTDSTMP], [!DateTime:WTTSTMP:Default:@WTTSTMP], [!DateTime:WTTSTMP:Original:@Original_WTTSTMP]")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportWeatherSiteConditions_UPDATE ( @Original_WTID System.Double, @WTFRID System.Double, @Original_WTFRID System.Double, @WTFRTIM System.String, @Original_WTFRTIM System.String, @WTTOTIM System.String, @Original_WTTOTIM System.String, @WTWTHR System.String, @Original_WTWTHR System.String, @WTPRCPT System.Double, @Original_WTPRCPT System.Double, @WTPRUOM System.String, @Original_WTPRUOM System.String, @WTHMDTY System.String, @Original_WTHMDTY System.String, @WTWIND System.String, @Original_WTWIND System.String, @WTSKY System.String, @Original_WTSKY System.String, @WTTMP System.Double, @Original_WTTMP System.Double, @WTTMUOM System.String, @Original_WTTMUOM System.String, @WTGDCDN System.String, @Original_WTGDCDN System.String, @WTCUST1 System.String, @Original_WTCUST1 System.String, @WTCUST2 System.DateTime, @Original_WTCUST2 System.DateTime, @WTCUST3 System.Boolean, @Original_WTCUST3 System.Boolean, @WTCUST4 System.Double, @Original_WTCUST4 System.Double, @WTSTMP System.String, @Original_WTSTMP System.String, @WTDSTMP System.DateTime, @Original_WTDSTMP System.DateTime, @WTTSTMP System.DateTime, @Original_WTTSTMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS SET WTFRID=@WTFRID, WTFRTIM=@WTFRTIM, WTTOTIM=@WTTOTIM, WTWTHR=@WTWTHR, WTPRCPT=@WTPRCPT, WTPRUOM=@WTPRUOM, WTHMDTY=@WTHMDTY, WTWIND=@WTWIND, WTSKY=@WTSKY, WTTMP=@WTTMP, WTTMUOM=@WTTMUOM, WTGDCDN=@WTGDCDN, WTCUST1=@WTCUST1, WTCUST2=@WTCUST2, WTCUST3=@WTCUST3, WTCUST4=@WTCUST4, WTSTMP=@WTSTMP, WTDSTMP=@WTDSTMP, WTTSTMP=@WTTSTMP WHERE WTID=@Original_WTID and WTFRID=@Original_WTFRID and WTFRTIM=@Original_WTFRTIM and WTTOTIM=@Original_WTTOTIM and WTWTHR=@Original_WTWTHR and WTPRCPT=@Original_WTPRCPT and WTPRUOM=@Original_WTPRUOM and WTHMDTY=@Original_WTHMDTY and WTWIND=@Original_WTWIND and WTSKY=@Original_WTSKY and WTTMP=@Original_WTTMP and WTTMUOM=@Original_WTTMUOM and WTGDCDN=@Original_WTGDCDN and WTCUST1=@Original_WTCUST1 and WTCUST2=@Original_WTCUST2 and WTCUST3")]
        [StoredProcedureOriginalQuery(@"=@Original_WTCUST3 and WTCUST4=@Original_WTCUST4 and WTSTMP=@Original_WTSTMP and WTDSTMP=@Original_WTDSTMP and WTTSTMP=@Original_WTTSTMP SELECT_BACK_COLUMNS = WTCUST2 as DateTime, WTSTMP as String, WTDSTMP as DateTime, WTTSTMP as DateTime BY WTID as Double")]
        [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS" }, new string[] { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS" })]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
        public static DataTable spPJFieldReportWeatherSiteConditions_UPDATE(double __paramOriginal_WTID, double __paramWTFRID, double __paramOriginal_WTFRID, string __paramWTFRTIM, string __paramOriginal_WTFRTIM, string __paramWTTOTIM, string __paramOriginal_WTTOTIM, string __paramWTWTHR, string __paramOriginal_WTWTHR, double __paramWTPRCPT, double __paramOriginal_WTPRCPT, string __paramWTPRUOM, string __paramOriginal_WTPRUOM, string __paramWTHMDTY, string __paramOriginal_WTHMDTY, string __paramWTWIND, string __paramOriginal_WTWIND, string __paramWTSKY, string __paramOriginal_WTSKY, double __paramWTTMP, double __paramOriginal_WTTMP, string __paramWTTMUOM, string __paramOriginal_WTTMUOM, string __paramWTGDCDN, string __paramOriginal_WTGDCDN, string __paramWTCUST1, string __paramOriginal_WTCUST1, object __paramWTCUST2, object __paramOriginal_WTCUST2, bool __paramWTCUST3, bool __paramOriginal_WTCUST3, double __paramWTCUST4, double __paramOriginal_WTCUST4, string __paramWTSTMP, string __paramOriginal_WTSTMP, object __paramWTDSTMP, object __paramOriginal_WTDSTMP, object __paramWTTSTMP, object __paramOriginal_WTTSTMP, IDataBridge dbconnection, out int recordsaffected)
        {
            // Rejects a null bridge before anything is built or sent.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Starts at zero and is then overwritten by the out argument of ExecuteNonQuery.
            recordsaffected = 0;

            // Holds the new value for each column the UPDATE sets, keyed by column name; nineteen
            // entries, all columns except WTID, which appears only as an original value in the
            // filter.
            Hashtable KeyList = new Hashtable();
            KeyList.Add("WTFRID", __paramWTFRID);
            KeyList.Add("WTFRTIM", __paramWTFRTIM);
            KeyList.Add("WTTOTIM", __paramWTTOTIM);
            KeyList.Add("WTWTHR", __paramWTWTHR);
            KeyList.Add("WTPRCPT", __paramWTPRCPT);
            KeyList.Add("WTPRUOM", __paramWTPRUOM);
            KeyList.Add("WTHMDTY", __paramWTHMDTY);
            KeyList.Add("WTWIND", __paramWTWIND);
            KeyList.Add("WTSKY", __paramWTSKY);
            KeyList.Add("WTTMP", __paramWTTMP);
            KeyList.Add("WTTMUOM", __paramWTTMUOM);
            KeyList.Add("WTGDCDN", __paramWTGDCDN);
            KeyList.Add("WTCUST1", __paramWTCUST1);
            // Null and DBNull pass through unchanged so the column can be cleared; any other
            // object goes through Convert.ToDateTime, so a boxed DateTime keeps its value, a
            // parsable string becomes a DateTime, and an unconvertible value throws before the
            // database is touched.
            KeyList.Add("WTCUST2", ((__paramWTCUST2 == null) || __paramWTCUST2 is System.DBNull) ? __paramWTCUST2 : System.Convert.ToDateTime(__paramWTCUST2));
            // Hashtable.Add throws ArgumentException on a repeated key, so each column may appear
            // only once in this list.
            KeyList.Add("WTCUST3", __paramWTCUST3);
            KeyList.Add("WTCUST4", __paramWTCUST4);
            KeyList.Add("WTSTMP", __paramWTSTMP);
            // Same null or DBNull pass-through and DateTime conversion as WTCUST2.
            KeyList.Add("WTDSTMP", ((__paramWTDSTMP == null) || __paramWTDSTMP is System.DBNull) ? __paramWTDSTMP : System.Convert.ToDateTime(__paramWTDSTMP));
            // Same rule again; the three date-typed columns are the only ones converted here.
            KeyList.Add("WTTSTMP", ((__paramWTTSTMP == null) || __paramWTTSTMP is System.DBNull) ? __paramWTTSTMP : System.Convert.ToDateTime(__paramWTTSTMP));

            // Holds every argument, new and original, under its parameter name; thirty-nine
            // entries, one original WTID plus a new and an original for each of the nineteen other
            // columns, so the filter text can refer to any __paramOriginal_ key.
            Hashtable NonKeyList = new Hashtable();
            NonKeyList.Add("__paramOriginal_WTID", __paramOriginal_WTID);
            NonKeyList.Add("__paramWTFRID", __paramWTFRID);
            NonKeyList.Add("__paramOriginal_WTFRID", __paramOriginal_WTFRID);
            NonKeyList.Add("__paramWTFRTIM", __paramWTFRTIM);
            NonKeyList.Add("__paramOriginal_WTFRTIM", __paramOriginal_WTFRTIM);
            NonKeyList.Add("__paramWTTOTIM", __paramWTTOTIM);
            NonKeyList.Add("__paramOriginal_WTTOTIM", __paramOriginal_WTTOTIM);
            NonKeyList.Add("__paramWTWTHR", __paramWTWTHR);
            NonKeyList.Add("__paramOriginal_WTWTHR", __paramOriginal_WTWTHR);
            NonKeyList.Add("__paramWTPRCPT", __paramWTPRCPT);
            NonKeyList.Add("__paramOriginal_WTPRCPT", __paramOriginal_WTPRCPT);
            NonKeyList.Add("__paramWTPRUOM", __paramWTPRUOM);
            NonKeyList.Add("__paramOriginal_WTPRUOM", __paramOriginal_WTPRUOM);
            NonKeyList.Add("__paramWTHMDTY", __paramWTHMDTY);
            NonKeyList.Add("__paramOriginal_WTHMDTY", __paramOriginal_WTHMDTY);
            NonKeyList.Add("__paramWTWIND", __paramWTWIND);
            NonKeyList.Add("__paramOriginal_WTWIND", __paramOriginal_WTWIND);
            NonKeyList.Add("__paramWTSKY", __paramWTSKY);
            NonKeyList.Add("__paramOriginal_WTSKY", __paramOriginal_WTSKY);
            NonKeyList.Add("__paramWTTMP", __paramWTTMP);
            NonKeyList.Add("__paramOriginal_WTTMP", __paramOriginal_WTTMP);
            NonKeyList.Add("__paramWTTMUOM", __paramWTTMUOM);
            NonKeyList.Add("__paramOriginal_WTTMUOM", __paramOriginal_WTTMUOM);
            NonKeyList.Add("__paramWTGDCDN", __paramWTGDCDN);
            NonKeyList.Add("__paramOriginal_WTGDCDN", __paramOriginal_WTGDCDN);
            NonKeyList.Add("__paramWTCUST1", __paramWTCUST1);
            NonKeyList.Add("__paramOriginal_WTCUST1", __paramOriginal_WTCUST1);
            // The date arguments are stored here as passed, without the Convert.ToDateTime step
            // applied to the KeyList values.
            NonKeyList.Add("__paramWTCUST2", __paramWTCUST2);
            NonKeyList.Add("__paramOriginal_WTCUST2", __paramOriginal_WTCUST2);
            NonKeyList.Add("__paramWTCUST3", __paramWTCUST3);
            NonKeyList.Add("__paramOriginal_WTCUST3", __paramOriginal_WTCUST3);
            NonKeyList.Add("__paramWTCUST4", __paramWTCUST4);
            NonKeyList.Add("__paramOriginal_WTCUST4", __paramOriginal_WTCUST4);
            NonKeyList.Add("__paramWTSTMP", __paramWTSTMP);
            NonKeyList.Add("__paramOriginal_WTSTMP", __paramOriginal_WTSTMP);
            NonKeyList.Add("__paramWTDSTMP", __paramWTDSTMP);
            NonKeyList.Add("__paramOriginal_WTDSTMP", __paramOriginal_WTDSTMP);
            NonKeyList.Add("__paramWTTSTMP", __paramWTTSTMP);
            NonKeyList.Add("__paramOriginal_WTTSTMP", __paramOriginal_WTTSTMP);

            // Five columns matching the attribute's SELECT_BACK_COLUMNS list, WTCUST2, WTSTMP,
            // WTDSTMP and WTTSTMP read back by WTID, with the same types; the bridge receives this
            // table with the update.
            DataTable outputClone = new DataTable();
            outputClone.Columns.Add("WTID", System.Type.GetType("System.Double"));
            outputClone.Columns.Add("WTCUST2", System.Type.GetType("System.DateTime"));
            outputClone.Columns.Add("WTSTMP", System.Type.GetType("System.String"));
            outputClone.Columns.Add("WTDSTMP", System.Type.GetType("System.DateTime"));
            outputClone.Columns.Add("WTTSTMP", System.Type.GetType("System.DateTime"));
            // The filter requires every column to equal its original value, so a row changed by
            // someone else since it was read is not matched and the update does not apply to it;
            // the bridge sets recordsaffected through its out argument.
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", " WTID = __paramOriginal_WTID   AND   WTFRID = __paramOriginal_WTFRID   AND   WTFRTIM = __paramOriginal_WTFRTIM   AND   WTTOTIM = __paramOriginal_WTTOTIM   AND   WTWTHR = __paramOriginal_WTWTHR   AND   WTPRCPT = __paramOriginal_WTPRCPT   AND   WTPRUOM = __paramOriginal_WTPRUOM   AND   WTHMDTY = __paramOriginal_WTHMDTY   AND   WTWIND = __paramOriginal_WTWIND   AND   WTSKY = __paramOriginal_WTSKY   AND   WTTMP = __paramOriginal_WTTMP   AND   WTTMUOM = __paramOriginal_WTTMUOM   AND   WTGDCDN = __paramOriginal_WTGDCDN   AND   WTCUST1 = __paramOriginal_WTCUST1   AND   WTCUST2 = __paramOriginal_WTCUST2   AND   WTCUST3 = __paramOriginal_WTCUST3   AND   WTCUST4 = __paramOriginal_WTCUST4   AND   WTSTMP = __paramOriginal_WTSTMP   AND   WTDSTMP = __paramOriginal_WTDSTMP   AND   WTTSTMP = __paramOriginal_WTTSTMP ", NonKeyList, KeyList, QueryType.UPDATE, outputClone, out recordsaffected);
            // The five columns were added above, so this returns the table unless ExecuteNonQuery
            // removed all of its columns.
            if (outputClone.Columns.Count > 0)
            {
                return outputClone;
            }
            else
            {
                // Callers must handle a null result for the case where the table ends up with no
                // columns.
                return null;
            }
        }

        /// <summary>
        /// Stored Procedure to Insert the Field Reports Weather Site Conditions
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWeatherSiteConditions_INSERT [!Double:WTID:Default:@WTID], [!Double:WTFRID:Default:@WTFRID], [!String:WTFRTIM:Default:@WTFRTIM], [!String:WTTOTIM:Default:@WTTOTIM], [!String:WTWTHR:Default:@WTWTHR], [!Double:WTPRCPT:Default:@WTPRCPT], [!String:WTPRUOM:Default:@WTPRUOM], [!String:WTHMDTY:Default:@WTHMDTY], [!String:WTWIND:Default:@WTWIND], [!String:WTSKY:Default:@WTSKY], [!Double:WTTMP:Default:@WTTMP], [!String:WTTMUOM:Default:@WTTMUOM], [!String:WTGDCDN:Default:@WTGDCDN], [!String:WTCUST1:Default:@WTCUST1], [!DateTime:WTCUST2:Default:@WTCUST2], [!Boolean:WTCUST3:Default:@WTCUST3], [!Double:WTCUST4:Default:@WTCUST4], [!String:WTSTMP:Default:@WTSTMP], [!DateTime:WTDSTMP:Default:@WTDSTMP], [!DateTime:WTTSTMP:Default:@WTTSTMP], [!String:WTRWID:Default:@WTRWID]")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportWeatherSiteConditions_INSERT (@WTID System.Double, @WTFRID System.Double, @WTFRTIM System.String, @WTTOTIM System.String, @WTWTHR System.String, @WTPRCPT System.Double, @WTPRUOM System.String, @WTHMDTY System.String, @WTWIND System.String, @WTSKY System.String, @WTTMP System.Double, @WTTMUOM System.String, @WTGDCDN System.String, @WTCUST1 System.String, @WTCUST2 System.DateTime, @WTCUST3 System.Boolean, @WTCUST4 System.Double, @WTSTMP System.String, @WTDSTMP System.DateTime, @WTTSTMP System.DateTime, @WTRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS (WTID, WTFRID, WTFRTIM, WTTOTIM, WTWTHR, WTPRCPT, WTPRUOM, WTHMDTY, WTWIND, WTSKY, WTTMP, WTTMUOM, WTGDCDN, WTCUST1, WTCUST2, WTCUST3, WTCUST4, WTSTMP, WTDSTMP, WTTSTMP, WTRWID) VALUES(@WTID, @WTFRID, @WTFRTIM, @WTTOTIM, @WTWTHR, @WTPRCPT, @WTPRUOM, @WTHMDTY, @WTWIND, @WTSKY, @WTTMP, @WTTMUOM, @WTGDCDN, @WTCUST1, @WTCUST2, @WTCUST3, @WTCUST4, @WTSTMP, @WTDSTMP, @WTTSTMP, @WTRWID) SELECT_BACK_COLUMNS = WTCUST2 as DateTime, WTSTMP as String, WTDSTMP as DateTime, WTTSTMP as DateTime BY WTID as Double")]
        [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS" }, new string[] { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS" })]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
        public static DataTable spPJFieldReportWeatherSiteConditions_INSERT(double __paramWTID, double __paramWTFRID, string __paramWTFRTIM, string __paramWTTOTIM, string __paramWTWTHR, double __paramWTPRCPT, string __paramWTPRUOM, string __paramWTHMDTY, string __paramWTWIND, string __paramWTSKY, double __paramWTTMP, string __paramWTTMUOM, string __paramWTGDCDN, string __paramWTCUST1, object __paramWTCUST2, bool __paramWTCUST3, double __paramWTCUST4, string __paramWTSTMP, object __paramWTDSTMP, object __paramWTTSTMP, string __paramWTRWID, IDataBridge dbconnection, out int recordsaffected)
        {
            // Same null-connection guard as the other methods.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Set to zero first, then overwritten by the out argument of ExecuteNonQuery.
            recordsaffected = 0;

            // Holds the value for every column of the new row, keyed by column name; twenty-one
            // entries, including WTID and WTRWID, which the update leaves out.
            Hashtable KeyList = new Hashtable();
            KeyList.Add("WTID", __paramWTID);
            KeyList.Add("WTFRID", __paramWTFRID);
            KeyList.Add("WTFRTIM", __paramWTFRTIM);
            KeyList.Add("WTTOTIM", __paramWTTOTIM);
            KeyList.Add("WTWTHR", __paramWTWTHR);
            KeyList.Add("WTPRCPT", __paramWTPRCPT);
            KeyList.Add("WTPRUOM", __paramWTPRUOM);
            KeyList.Add("WTHMDTY", __paramWTHMDTY);
            KeyList.Add("WTWIND", __paramWTWIND);
            KeyList.Add("WTSKY", __paramWTSKY);
            KeyList.Add("WTTMP", __paramWTTMP);
            KeyList.Add("WTTMUOM", __paramWTTMUOM);
            KeyList.Add("WTGDCDN", __paramWTGDCDN);
            KeyList.Add("WTCUST1", __paramWTCUST1);
            // Null or DBNull is kept so the column can be stored empty; anything else is converted
            // with Convert.ToDateTime and throws if it cannot be converted.
            KeyList.Add("WTCUST2", ((__paramWTCUST2 == null) || __paramWTCUST2 is System.DBNull) ? __paramWTCUST2 : System.Convert.ToDateTime(__paramWTCUST2));
            KeyList.Add("WTCUST3", __paramWTCUST3);
            KeyList.Add("WTCUST4", __paramWTCUST4);
            KeyList.Add("WTSTMP", __paramWTSTMP);
            // Same date rule as WTCUST2.
            KeyList.Add("WTDSTMP", ((__paramWTDSTMP == null) || __paramWTDSTMP is System.DBNull) ? __paramWTDSTMP : System.Convert.ToDateTime(__paramWTDSTMP));
            // Same date rule as WTCUST2; these three columns are the only ones converted.
            KeyList.Add("WTTSTMP", ((__paramWTTSTMP == null) || __paramWTTSTMP is System.DBNull) ? __paramWTTSTMP : System.Convert.ToDateTime(__paramWTTSTMP));
            // WTRWID is written only by this insert; none of the other methods in this class list
            // it.
            KeyList.Add("WTRWID", __paramWTRWID);

            // Mirrors KeyList under parameter-name keys, twenty-one entries, with the date
            // arguments stored as passed and not converted.
            Hashtable NonKeyList = new Hashtable();
            NonKeyList.Add("__paramWTID", __paramWTID);
            NonKeyList.Add("__paramWTFRID", __paramWTFRID);
            NonKeyList.Add("__paramWTFRTIM", __paramWTFRTIM);
            NonKeyList.Add("__paramWTTOTIM", __paramWTTOTIM);
            NonKeyList.Add("__paramWTWTHR", __paramWTWTHR);
            NonKeyList.Add("__paramWTPRCPT", __paramWTPRCPT);
            NonKeyList.Add("__paramWTPRUOM", __paramWTPRUOM);
            NonKeyList.Add("__paramWTHMDTY", __paramWTHMDTY);
            NonKeyList.Add("__paramWTWIND", __paramWTWIND);
            NonKeyList.Add("__paramWTSKY", __paramWTSKY);
            NonKeyList.Add("__paramWTTMP", __paramWTTMP);
            NonKeyList.Add("__paramWTTMUOM", __paramWTTMUOM);
            NonKeyList.Add("__paramWTGDCDN", __paramWTGDCDN);
            NonKeyList.Add("__paramWTCUST1", __paramWTCUST1);
            NonKeyList.Add("__paramWTCUST2", __paramWTCUST2);
            NonKeyList.Add("__paramWTCUST3", __paramWTCUST3);
            NonKeyList.Add("__paramWTCUST4", __paramWTCUST4);
            NonKeyList.Add("__paramWTSTMP", __paramWTSTMP);
            NonKeyList.Add("__paramWTDSTMP", __paramWTDSTMP);
            NonKeyList.Add("__paramWTTSTMP", __paramWTTSTMP);
            NonKeyList.Add("__paramWTRWID", __paramWTRWID);

            // Same five read-back columns and types as in the update, matching the insert's
            // SELECT_BACK_COLUMNS keyed by WTID.
            DataTable outputClone = new DataTable();
            outputClone.Columns.Add("WTID", System.Type.GetType("System.Double"));
            outputClone.Columns.Add("WTCUST2", System.Type.GetType("System.DateTime"));
            outputClone.Columns.Add("WTSTMP", System.Type.GetType("System.String"));
            outputClone.Columns.Add("WTDSTMP", System.Type.GetType("System.DateTime"));
            outputClone.Columns.Add("WTTSTMP", System.Type.GetType("System.DateTime"));
            // QueryType.CREATE with an empty filter passes the KeyList values as a whole new row;
            // recordsaffected comes back from the bridge.
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", "", NonKeyList, KeyList, QueryType.CREATE, outputClone, out recordsaffected);
            // Returns the read-back table as long as it still has columns after the call.
            if (outputClone.Columns.Count > 0)
            {
                return outputClone;
            }
            else
            {
                // Null only when the table has lost all its columns, so callers should check
                // before reading from it.
                return null;
            }
        }
    }
}
