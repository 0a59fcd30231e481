/*
 * Reads and writes rows of two tables, PJF_FIELDREPORTS_EQUIPMENT and PJF_FIELDREPORTS_EVENT,
 * through static methods whose attributes carry a call signature, column aliases and an equivalent
 * SQL statement. Every method first rejects a null IDataBridge, then packs its arguments into
 * Hashtables keyed by column or parameter name and hands them, with a table name and a filter
 * string, to the bridge. The insert and the delete go through ExecuteNonQuery and report the
 * affected count through the out parameter. The reads go through ExecuteScan with a fixed column
 * list and return a DataSet whose first table is the scan result, with its row count as
 * recordsaffected. The methods keep no shared state; each builds its own tables on every call.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Sage.Data.ELNETIA;  

namespace Sage.ELNETIA.FieldReportsData
{
    public partial class StoredProcedures
    {
        /// <summary>
        /// Inserts one equipment row from seventeen column values and returns a five-column table
        /// for values read back after the insert: EQID as the key plus EQCUST2, EQSTMP, EQDSTMP and
        /// EQTSTMP, the same set named in SELECT_BACK_COLUMNS in the query attribute. The three
        /// date parameters are typed as object so callers can pass null or DBNull instead of a
        /// DateTime.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEquipment_INSERT [!Double:EQID:Default:@EQID], [!Double:EQFRID:Default:@EQFRID], [!String:EQUIP:Default:@EQUIP], [!String:EQDESC:Default:@EQDESC], [!Double:EQAHRS:Default:@EQAHRS], [!Double:EQIHRS:Default:@EQIHRS], [!Double:EQREAD:Default:@EQREAD], [!String:EQRDUOM:Default:@EQRDUOM], [!String:EQOR:Default:@EQOR], [!String:EQCUST1:Default:@EQCUST1], [!DateTime:EQCUST2:Default:@EQCUST2], [!Boolean:EQCUST3:Default:@EQCUST3], [!Double:EQCUST4:Default:@EQCUST4], [!String:EQSTMP:Default:@EQSTMP], [!DateTime:EQDSTMP:Default:@EQDSTMP], [!DateTime:EQTSTMP:Default:@EQTSTMP], [!String:EQRWID:Default:@EQRWID]")]
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] { "PJF_FIELDREPORTS_EQUIPMENT" }, new string[] { "PJF_FIELDREPORTS_EQUIPMENT" })]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportEquipment_INSERT (@EQID System.Double, @EQFRID System.Double, @EQUIP System.String, @EQDESC System.String, @EQAHRS System.Double, @EQIHRS System.Double, @EQREAD System.Double, @EQRDUOM System.String, @EQOR System.String, @EQCUST1 System.String, @EQCUST2 System.DateTime, @EQCUST3 System.Boolean, @EQCUST4 System.Double, @EQSTMP System.String, @EQDSTMP System.DateTime, @EQTSTMP System.DateTime, @EQRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_EQUIPMENT (EQID, EQFRID, EQUIP, EQDESC, EQAHRS, EQIHRS, EQREAD, EQRDUOM, EQOR, EQCUST1, EQCUST2, EQCUST3, EQCUST4, EQSTMP, EQDSTMP, EQTSTMP, EQRWID) VALUES(@EQID, @EQFRID, @EQUIP, @EQDESC, @EQAHRS, @EQIHRS, @EQREAD, @EQRDUOM, @EQOR, @EQCUST1, @EQCUST2, @EQCUST3, @EQCUST4, @EQSTMP, @EQDSTMP, @EQTSTMP, @EQRWID) SELECT_BACK_COLUMNS = EQCUST2 as DateTime, EQSTMP as String, EQDSTMP as DateTime, EQTSTMP as DateTime BY EQID as Double")]
        [StoredProcedureTableName(@"PJF_FIELDREPORTS_EQUIPMENT")]
        public static DataTable spPJFieldReportEquipment_INSERT(System.Double __paramEQID, System.Double __paramEQFRID, System.String __paramEQUIP, System.String __paramEQDESC, System.Double __paramEQAHRS, System.Double __paramEQIHRS, System.Double __paramEQREAD, System.String __paramEQRDUOM, System.String __paramEQOR, System.String __paramEQCUST1, System.Object __paramEQCUST2, System.Boolean __paramEQCUST3, System.Double __paramEQCUST4, System.String __paramEQSTMP, System.Object __paramEQDSTMP, System.Object __paramEQTSTMP, System.String __paramEQRWID, IDataBridge dbconnection, out Int32 recordsaffected)
        {
  	        // Every method in this class opens with this guard, so a missing bridge surfaces as a
  	        // StoredProcedureException before any table is built rather than as a
  	        // NullReferenceException at the bridge call.
  	        if (dbconnection == null)
	        {
	            throw new StoredProcedureException("Bad Connection");
	        }
	        // recordsaffected starts at zero and is then passed as the out argument of
	        // ExecuteNonQuery, which supplies the final count.
	        recordsaffected = 0;
	        // HostVarValues maps column names to the values to store, and it is the only one of
	        // the two tables in which the date arguments are converted.
	        Hashtable HostVarValues  = new Hashtable();
	        // Hashtable.Add throws ArgumentException on a repeated key, so each column name can
	        // appear only once in this table.
	        HostVarValues.Add("EQID", __paramEQID);
	        HostVarValues.Add("EQFRID", __paramEQFRID);
	        HostVarValues.Add("EQUIP", __paramEQUIP);
	        HostVarValues.Add("EQDESC", __paramEQDESC);
	        HostVarValues.Add("EQAHRS", __paramEQAHRS);
	        HostVarValues.Add("EQIHRS", __paramEQIHRS);
	        HostVarValues.Add("EQREAD", __paramEQREAD);
	        HostVarValues.Add("EQRDUOM", __paramEQRDUOM);
	        HostVarValues.Add("EQOR", __paramEQOR);
	        HostVarValues.Add("EQCUST1", __paramEQCUST1);
	        // null and DBNull pass through unchanged, so an empty date stays empty; anything else
	        // goes through Convert.ToDateTime, which returns a DateTime as is, parses a string
	        // using the current culture and throws FormatException if it cannot, or
	        // InvalidCastException for a type it cannot convert.
	        HostVarValues.Add("EQCUST2", __paramEQCUST2 == null || __paramEQCUST2 is System.DBNull? __paramEQCUST2 : Convert.ToDateTime(__paramEQCUST2));
	        HostVarValues.Add("EQCUST3", __paramEQCUST3);
	        HostVarValues.Add("EQCUST4", __paramEQCUST4);
	        HostVarValues.Add("EQSTMP", __paramEQSTMP);
	        // The same null and DBNull pass-through and conversion as EQCUST2, applied to the two
	        // stamp dates.
	        HostVarValues.Add("EQDSTMP", __paramEQDSTMP == null || __paramEQDSTMP is System.DBNull? __paramEQDSTMP : Convert.ToDateTime(__paramEQDSTMP));
	        HostVarValues.Add("EQTSTMP", __paramEQTSTMP == null || __paramEQTSTMP is System.DBNull? __paramEQTSTMP : Convert.ToDateTime(__paramEQTSTMP));
	        HostVarValues.Add("EQRWID", __paramEQRWID);
	
	        // InputOnlySQLHostVariables repeats every argument under its parameter name, with the
	        // __param prefix, and keeps the raw objects, so the three date arguments here are
	        // stored as given and not converted.
	        Hashtable InputOnlySQLHostVariables  = new Hashtable();
	        InputOnlySQLHostVariables.Add("__paramEQID", __paramEQID);
	        InputOnlySQLHostVariables.Add("__paramEQFRID", __paramEQFRID);
	        InputOnlySQLHostVariables.Add("__paramEQUIP", __paramEQUIP);
	        InputOnlySQLHostVariables.Add("__paramEQDESC", __paramEQDESC);
	        InputOnlySQLHostVariables.Add("__paramEQAHRS", __paramEQAHRS);
	        InputOnlySQLHostVariables.Add("__paramEQIHRS", __paramEQIHRS);
	        InputOnlySQLHostVariables.Add("__paramEQREAD", __paramEQREAD);
	        InputOnlySQLHostVariables.Add("__paramEQRDUOM", __paramEQRDUOM);
	        InputOnlySQLHostVariables.Add("__paramEQOR", __paramEQOR);
	        InputOnlySQLHostVariables.Add("__paramEQCUST1", __paramEQCUST1);
	        InputOnlySQLHostVariables.Add("__paramEQCUST2", __paramEQCUST2);
	        InputOnlySQLHostVariables.Add("__paramEQCUST3", __paramEQCUST3);
	        InputOnlySQLHostVariables.Add("__paramEQCUST4", __paramEQCUST4);
	        InputOnlySQLHostVariables.Add("__paramEQSTMP", __paramEQSTMP);
	        InputOnlySQLHostVariables.Add("__paramEQDSTMP", __paramEQDSTMP);
	        InputOnlySQLHostVariables.Add("__paramEQTSTMP", __paramEQTSTMP);
	        InputOnlySQLHostVariables.Add("__paramEQRWID", __paramEQRWID);
	
	        // returnTable is handed to the bridge to receive the read-back values; its column
	        // names and types are the same as the SELECT_BACK_COLUMNS list in the attribute, so
	        // the two should change together.
	        DataTable returnTable = new DataTable();
	        returnTable.Columns.Add("EQID",Type.GetType("System.Double"));
	        // EQCUST2, EQDSTMP and EQTSTMP are typed DateTime and EQSTMP String, the types named
	        // for them in SELECT_BACK_COLUMNS.
	        returnTable.Columns.Add("EQCUST2",Type.GetType("System.DateTime"));
	        returnTable.Columns.Add("EQSTMP",Type.GetType("System.String"));
	        returnTable.Columns.Add("EQDSTMP",Type.GetType("System.DateTime"));
	        returnTable.Columns.Add("EQTSTMP",Type.GetType("System.DateTime"));
	
	        // The filter text is empty for an insert; the bridge receives both value tables, the
	        // Insert query type and returnTable, and sets recordsaffected through the out
	        // argument.
	        dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EQUIPMENT", "", InputOnlySQLHostVariables, 
				        HostVarValues, QueryType.Insert, returnTable, out recordsaffected);
	
	        // Callers receive returnTable itself, with whatever rows the bridge placed in it, when
	        // it has columns.
	        if (returnTable.Columns.Count > 0)
	        {
	            return returnTable;
	        }
	        return null;
        }

        /// <summary>
        /// Deletes equipment rows whose sixteen columns all equal the given original values, so
        /// nothing is removed if any stored value differs from the one passed. EQRWID takes no part
        /// in the match.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEquipment_DELETE [!Double:EQID:Original:@Original_EQID], [!Double:EQFRID:Original:@Original_EQFRID], [!String:EQUIP:Original:@Original_EQUIP], [!String:EQDESC:Original:@Original_EQDESC], [!Double:EQAHRS:Original:@Original_EQAHRS], [!Double:EQIHRS:Original:@Original_EQIHRS], [!Double:EQREAD:Original:@Original_EQREAD], [!String:EQRDUOM:Original:@Original_EQRDUOM], [!String:EQOR:Original:@Original_EQOR], [!String:EQCUST1:Original:@Original_EQCUST1], [!DateTime:EQCUST2:Original:@Original_EQCUST2], [!Boolean:EQCUST3:Original:@Original_EQCUST3], [!Double:EQCUST4:Original:@Original_EQCUST4], [!String:EQSTMP:Original:@Original_EQSTMP], [!DateTime:EQDSTMP:Original:@Original_EQDSTMP], [!DateTime:EQTSTMP:Original:@Original_EQTSTMP]")]
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] { "PJF_FIELDREPORTS_EQUIPMENT" }, new string[] { "PJF_FIELDREPORTS_EQUIPMENT" })]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportEquipment_DELETE (@Original_EQID System.Double, @Original_EQFRID System.Double, @Original_EQUIP System.String, @Original_EQDESC System.String, @Original_EQAHRS System.Double, @Original_EQIHRS System.Double, @Original_EQREAD System.Double, @Original_EQRDUOM System.String, @Original_EQOR System.String, @Original_EQCUST1 System.String, @Original_EQCUST2 System.DateTime, @Original_EQCUST3 System.Boolean, @Original_EQCUST4 System.Double, @Original_EQSTMP System.String, @Original_EQDSTMP System.DateTime, @Original_EQTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_EQUIPMENT WHERE EQID=@Original_EQID and EQFRID=@Original_EQFRID and EQUIP=@Original_EQUIP and EQDESC=@Original_EQDESC and EQAHRS=@Original_EQAHRS and EQIHRS=@Original_EQIHRS and EQREAD=@Original_EQREAD and EQRDUOM=@Original_EQRDUOM and EQOR=@Original_EQOR and EQCUST1=@Original_EQCUST1 and EQCUST2=@Original_EQCUST2 and EQCUST3=@Original_EQCUST3 and EQCUST4=@Original_EQCUST4 and EQSTMP=@Original_EQSTMP and EQDSTMP=@Original_EQDSTMP and EQTSTMP=@Original_EQTSTMP")]
        [StoredProcedureTableName(@"PJF_FIELDREPORTS_EQUIPMENT")]
        public static void spPJFieldReportEquipment_DELETE(System.Double __paramOriginal_EQID, System.Double __paramOriginal_EQFRID, System.String __paramOriginal_EQUIP, System.String __paramOriginal_EQDESC, System.Double __paramOriginal_EQAHRS, System.Double __paramOriginal_EQIHRS, System.Double __paramOriginal_EQREAD, System.String __paramOriginal_EQRDUOM, System.String __paramOriginal_EQOR, System.String __paramOriginal_EQCUST1, System.Object __paramOriginal_EQCUST2, System.Boolean __paramOriginal_EQCUST3, System.Double __paramOriginal_EQCUST4, System.String __paramOriginal_EQSTMP, System.Object __paramOriginal_EQDSTMP, System.Object __paramOriginal_EQTSTMP, IDataBridge dbconnection, out Int32 recordsaffected)
        {
  	        if (dbconnection == null)
	        {
	            throw new StoredProcedureException("Bad Connection");
	        }
	        // Unlike the insert, the date arguments are stored exactly as given, with no
	        // Convert.ToDateTime step, and only this one table of input variables is built.
	        Hashtable InputOnlySQLHostVariables = new Hashtable();
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQID",__paramOriginal_EQID);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQFRID",__paramOriginal_EQFRID);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQUIP",__paramOriginal_EQUIP);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQDESC",__paramOriginal_EQDESC);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQAHRS",__paramOriginal_EQAHRS);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQIHRS",__paramOriginal_EQIHRS);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQREAD",__paramOriginal_EQREAD);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQRDUOM",__paramOriginal_EQRDUOM);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQOR",__paramOriginal_EQOR);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQCUST1",__paramOriginal_EQCUST1);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQCUST2",__paramOriginal_EQCUST2);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQCUST3",__paramOriginal_EQCUST3);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQCUST4",__paramOriginal_EQCUST4);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQSTMP",__paramOriginal_EQSTMP);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQDSTMP",__paramOriginal_EQDSTMP);
	        InputOnlySQLHostVariables.Add("__paramOriginal_EQTSTMP",__paramOriginal_EQTSTMP);
	
	        // recordsaffected is set only after the host-variable table is complete, just before
	        // the call that assigns it.
	        recordsaffected = 0;
	        // The filter compares each column with a name that is exactly a key added above, for
	        // example EQID = __paramOriginal_EQID, so the text and the keys must be renamed
	        // together. A null value table goes with the Delete query type, and the bridge reports
	        // the deleted count through recordsaffected.
	        dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EQUIPMENT", " EQID = __paramOriginal_EQID   AND   EQFRID = __paramOriginal_EQFRID   AND   EQUIP = __paramOriginal_EQUIP   AND   EQDESC = __paramOriginal_EQDESC   AND   EQAHRS = __paramOriginal_EQAHRS   AND   EQIHRS = __paramOriginal_EQIHRS   AND   EQREAD = __paramOriginal_EQREAD   AND   EQRDUOM = __paramOriginal_EQRDUOM   AND   EQOR = __paramOriginal_EQOR   AND   EQCUST1 = __paramOriginal_EQCUST1   AND   EQCUST2 = __paramOriginal_EQCUST2   AND   EQCUST3 = __paramOriginal_EQCUST3   AND   EQCUST4 = __paramOriginal_EQCUST4   AND   EQSTMP = __paramOriginal_EQSTMP   AND   EQDSTMP = __paramOriginal_EQDSTMP   AND   EQTSTMP = __paramOriginal_EQTSTMP ", InputOnlySQLHostVariables, (Hashtable)null, QueryType.Delete, out recordsaffected);
        }

        /// <summary>
        /// Returns the equipment table's layout: a scan over all seventeen columns using the same
        /// fixed filter as the WHERE in the query attribute, wrapped in a DataSet.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEquipment_SCHEMA ")]
        [StoredProcedureTableName(@"PJF_FIELDREPORTS_EQUIPMENT")]
        [StoredProcedureAliasInformation(new string[] { "EQID", "EQFRID", "EQUIP", "EQDESC", "EQAHRS", "EQIHRS", "EQREAD", "EQRDUOM", "EQOR", "EQCUST1", "EQCUST2", "EQCUST3", "EQCUST4", "EQSTMP", "EQDSTMP", "EQTSTMP", "EQRWID" }, new string[] { "EQID", "EQFRID", "EQUIP", "EQDESC", "EQAHRS", "EQIHRS", "EQREAD", "EQRDUOM", "EQOR", "EQCUST1", "EQCUST2", "EQCUST3", "EQCUST4", "EQSTMP", "EQDSTMP", "EQTSTMP", "EQRWID" }, new string[] { "PJF_FIELDREPORTS_EQUIPMENT" }, new string[] { "PJF_FIELDREPORTS_EQUIPMENT" })]
        [StoredProcedureColumns(new string[] { "EQID", "EQFRID", "EQUIP", "EQDESC", "EQAHRS", "EQIHRS", "EQREAD", "EQRDUOM", "EQOR", "EQCUST1", "EQCUST2", "EQCUST3", "EQCUST4", "EQSTMP", "EQDSTMP", "EQTSTMP", "EQRWID" })]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportEquipment_SCHEMA () AS SELECT EQID,EQFRID,EQUIP,EQDESC,EQAHRS,EQIHRS,EQREAD,EQRDUOM,EQOR,EQCUST1,EQCUST2,EQCUST3,EQCUST4,EQSTMP,EQDSTMP,EQTSTMP,EQRWID FROM PJF_FIELDREPORTS_EQUIPMENT WHERE _RNF_=-1,-1")]
        public static DataSet spPJFieldReportEquipment_SCHEMA(IDataBridge dbconnection, out Int32 recordsaffected)
        {
  	        if (dbconnection == null)
	        {
	            throw new StoredProcedureException("Bad Connection");
	        }
	        // The column list sets which columns the scan returns and in what order; it matches
	        // the StoredProcedureColumns attribute entry by entry.
	        DataSet returnedData = new DataSet();
	        StringCollection columns = new StringCollection();
	        columns.Add("EQID");
	        columns.Add("EQFRID");
	        columns.Add("EQUIP");
	        columns.Add("EQDESC");
	        columns.Add("EQAHRS");
	        columns.Add("EQIHRS");
	        columns.Add("EQREAD");
	        columns.Add("EQRDUOM");
	        columns.Add("EQOR");
	        columns.Add("EQCUST1");
	        columns.Add("EQCUST2");
	        columns.Add("EQCUST3");
	        columns.Add("EQCUST4");
	        columns.Add("EQSTMP");
	        columns.Add("EQDSTMP");
	        columns.Add("EQTSTMP");
	        columns.Add("EQRWID");
	
	        // All three tables stay empty, because this scan takes no parameters.
	        Hashtable inputOnlySQLHostVariables = new Hashtable();
	        Hashtable HostVarValues  = new Hashtable();
	        Hashtable additionalParameters = new Hashtable();
	
	        recordsaffected = 0;
	        DataTable _primaryTable = null;
	        // LockAction.None and the trailing empty string are the same in every scan in this
	        // class.
	        _primaryTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EQUIPMENT", " _RNF_ = -1,-1 ", inputOnlySQLHostVariables, HostVarValues, columns, additionalParameters, LockAction.None,"");
	        // The scan result becomes table 0 of the DataSet, which is where the lines below read
	        // it.
	        returnedData.Tables.Add(_primaryTable);
	        if (_primaryTable != null)
	        {
	            // An empty Sort string gives the default view no sort order, so the view lists
	            // rows in table order.
	            returnedData.Tables[0].DefaultView.Sort = "";
	            // For a read, recordsaffected holds the number of rows returned, for example 3
	            // when the scan yields three rows.
	            recordsaffected = returnedData.Tables[0].Rows.Count;
	        }
	
	        return returnedData;
        }

        /// <summary>
        /// Reads the fourteen event columns; the WhereClause argument is accepted and stored among
        /// the host variables, while the filter text passed to the scan is empty.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEvent [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureColumns(new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP" })]
        [StoredProcedureAliasInformation(new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP" }, new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP" }, new string[] { "PJF_FIELDREPORTS_EVENT" }, new string[] { "PJF_FIELDREPORTS_EVENT" })]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportEvent (@WhereClause String) AS SELECT EVID,EVFRID,EVTYPE,EVFRTME,EVTOTME,EVEQUIP,EVEQDES,EVCUST1,EVCUST2,EVCUST3,EVCUST4,EVSTMP,EVDSTMP,EVTSTMP FROM PJF_FIELDREPORTS_EVENT")]
        [StoredProcedureTableName(@"PJF_FIELDREPORTS_EVENT")]
        public static DataSet spPJFieldReportEvent(System.String __paramWhereClause, IDataBridge dbconnection, out Int32 recordsaffected)
        {
  	        if (dbconnection == null)
	        {
	            throw new StoredProcedureException("Bad Connection");
	        }
	        DataSet returnedData = new DataSet();
	        // Same column order as the StoredProcedureColumns attribute; the three event readers
	        // here build identical lists.
	        StringCollection columns = new StringCollection();
	        columns.Add("EVID");
	        columns.Add("EVFRID");
	        columns.Add("EVTYPE");
	        columns.Add("EVFRTME");
	        columns.Add("EVTOTME");
	        columns.Add("EVEQUIP");
	        columns.Add("EVEQDES");
	        columns.Add("EVCUST1");
	        columns.Add("EVCUST2");
	        columns.Add("EVCUST3");
	        columns.Add("EVCUST4");
	        columns.Add("EVSTMP");
	        columns.Add("EVDSTMP");
	        columns.Add("EVTSTMP");
	
	        Hashtable inputOnlySQLHostVariables = new Hashtable();
	        // Stored under __paramWhereClause; the empty filter text passed to ExecuteScan does
	        // not name that key.
	        inputOnlySQLHostVariables.Add("__paramWhereClause",__paramWhereClause);
	        Hashtable HostVarValues  = new Hashtable();
	        Hashtable additionalParameters = new Hashtable();
	
	        recordsaffected = 0;
	        DataTable _primaryTable = null;
	        _primaryTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EVENT", "", inputOnlySQLHostVariables, HostVarValues, columns, additionalParameters, LockAction.None,"");
	        // As in the schema read, the scan result is table 0, and recordsaffected is its row
	        // count.
	        returnedData.Tables.Add(_primaryTable);
	        if (_primaryTable != null)
	        {
	            returnedData.Tables[0].DefaultView.Sort = "";
	            recordsaffected = returnedData.Tables[0].Rows.Count;
	        }
	
	        return returnedData;
        }

        /// <summary>
        /// Reads event rows whose EVID equals Id. A WhereClause argument is also stored among the
        /// host variables, but the filter text refers only to __paramId.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEventById [!Double:Id:Default:@Id], [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportEventById(@Id Double, @WhereClause String) AS SELECT EVID,EVFRID,EVTYPE,EVFRTME,EVTOTME,EVEQUIP,EVEQDES,EVCUST1,EVCUST2,EVCUST3,EVCUST4,EVSTMP,EVDSTMP,EVTSTMP FROM PJF_FIELDREPORTS_EVENT WHERE EVID = @Id")]
        [StoredProcedureTableName(@"PJF_FIELDREPORTS_EVENT")]
        [StoredProcedureColumns(new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP" })]
        [StoredProcedureAliasInformation(new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP" }, new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP" }, new string[] { "PJF_FIELDREPORTS_EVENT" }, new string[] { "PJF_FIELDREPORTS_EVENT" })]
        public static DataSet spPJFieldReportEventById(System.Double __paramId, System.String __paramWhereClause, IDataBridge dbconnection, out Int32 recordsaffected)
        {
  	        if (dbconnection == null)
	        {
	            throw new StoredProcedureException("Bad Connection");
	        }
	        DataSet returnedData = new DataSet();
	        StringCollection columns = new StringCollection();
	        columns.Add("EVID");
	        columns.Add("EVFRID");
	        columns.Add("EVTYPE");
	        columns.Add("EVFRTME");
	        columns.Add("EVTOTME");
	        columns.Add("EVEQUIP");
	        columns.Add("EVEQDES");
	        columns.Add("EVCUST1");
	        columns.Add("EVCUST2");
	        columns.Add("EVCUST3");
	        columns.Add("EVCUST4");
	        columns.Add("EVSTMP");
	        columns.Add("EVDSTMP");
	        columns.Add("EVTSTMP");
	
	        Hashtable inputOnlySQLHostVariables = new Hashtable();
	        // The key __paramId is the name the filter text below refers to, so renaming one
	        // requires renaming the other.
	        inputOnlySQLHostVariables.Add("__paramId",__paramId);
	        inputOnlySQLHostVariables.Add("__paramWhereClause",__paramWhereClause);
	        Hashtable HostVarValues  = new Hashtable();
	        Hashtable additionalParameters = new Hashtable();
	
	        recordsaffected = 0;
	        DataTable _primaryTable = null;
	        // With Id = 42, the filter matches rows whose EVID is 42, and recordsaffected is 1 if
	        // exactly one row has that value.
	        _primaryTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EVENT", " EVID = __paramId ", inputOnlySQLHostVariables, HostVarValues, columns, additionalParameters, LockAction.None,"");
	        returnedData.Tables.Add(_primaryTable);
	        if (_primaryTable != null)
	        {
	            returnedData.Tables[0].DefaultView.Sort = "";
	            recordsaffected = returnedData.Tables[0].Rows.Count;
	        }
	
	        return returnedData;
        }

        /// <summary>
        /// Reads every event row whose EVFRID equals FieldReportId, so several rows can come back;
        /// recordsaffected then counts them, for example 4 for a report with four events.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEventByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportEventByFieldReportId(@FieldReportId Double, @WhereClause String) AS SELECT EVID,EVFRID,EVTYPE,EVFRTME,EVTOTME,EVEQUIP,EVEQDES,EVCUST1,EVCUST2,EVCUST3,EVCUST4,EVSTMP,EVDSTMP,EVTSTMP FROM PJF_FIELDREPORTS_EVENT WHERE EVFRID = @FieldReportId")]
        [StoredProcedureColumns(new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP" })]
        [StoredProcedureTableName(@"PJF_FIELDREPORTS_EVENT")]
        [StoredProcedureAliasInformation(new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP" }, new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP" }, new string[] { "PJF_FIELDREPORTS_EVENT" }, new string[] { "PJF_FIELDREPORTS_EVENT" })]
        public static DataSet spPJFieldReportEventByFieldReportId(System.Double __paramFieldReportId, System.String __paramWhereClause, IDataBridge dbconnection, out Int32 recordsaffected)
        {
  	        if (dbconnection == null)
	        {
	            throw new StoredProcedureException("Bad Connection");
	        }
	        DataSet returnedData = new DataSet();
	        StringCollection columns = new StringCollection();
	        columns.Add("EVID");
	        columns.Add("EVFRID");
	        columns.Add("EVTYPE");
	        columns.Add("EVFRTME");
	        columns.Add("EVTOTME");
	        columns.Add("EVEQUIP");
	        columns.Add("EVEQDES");
	        columns.Add("EVCUST1");
	        columns.Add("EVCUST2");
	        columns.Add("EVCUST3");
	        columns.Add("EVCUST4");
	        columns.Add("EVSTMP");
	        columns.Add("EVDSTMP");
	        columns.Add("EVTSTMP");
	
	        Hashtable inputOnlySQLHostVariables = new Hashtable();
	        // The key __paramFieldReportId is the name used in the filter text below;
	        // __paramWhereClause is stored beside it but not named there.
	        inputOnlySQLHostVariables.Add("__paramFieldReportId",__paramFieldReportId);
	        inputOnlySQLHostVariables.Add("__paramWhereClause",__paramWhereClause);
	        Hashtable HostVarValues  = new Hashtable();
	        Hashtable additionalParameters = new Hashtable();
	
	        recordsaffected = 0;
	        DataTable _primaryTable = null;
	        // The filter compares EVFRID with the host variable keyed __paramFieldReportId above,
	        // and the same fixed column list, lock action and empty trailing string are used as in
	        // the other event reads.
	        _primaryTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_EVENT", " EVFRID = __paramFieldReportId ", inputOnlySQLHostVariables, HostVarValues, columns, additionalParameters, LockAction.None,"");
	        returnedData.Tables.Add(_primaryTable);
	        if (_primaryTable != null)
	        {
	            returnedData.Tables[0].DefaultView.Sort = "";
	            recordsaffected = returnedData.Tables[0].Rows.Count;
	        }
	
	        return returnedData;
        }
    }
}
