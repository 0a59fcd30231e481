/*
 * Provides static data-access methods over two tables: the field report event table (update,
 * insert, delete, schema read) and the field report extra table (select). Each method first
 * rejects a null IDataBridge, then packs its arguments into Hashtable or StringCollection objects
 * and hands them to the bridge's ExecuteNonQuery or ExecuteScan. The writing methods use two maps:
 * one keyed by column name, holding the values to write, and one keyed by the "__param…"
 * placeholder names that appear inside the filter text. Update and delete build a filter that
 * requires every listed column to equal the caller's original value, so stale originals match no
 * row. No state is shared between calls, because every method creates its own collections and
 * result objects.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using Sage.Data.ELNETIA;
using System.Collections;
using System.Collections.Specialized;
namespace Sage.ELNETIA.FieldReportsData {
    public partial class StoredProcedures {

        /// <summary>
        /// Updates an existing record in the PJF_FIELDREPORTS_EVENT table.
        /// </summary>
        /// <remarks> 
        /// Call Tracking Path:shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEvent_UPDATE
        /// </remarks>
        /// <returns>
        ///     <list type="table">
        ///         <item>
        ///             <term>EVCUST2</term>
        ///             <description>System.DateTime</description>
        ///         </item>
        ///         <item>
        ///             <term>EVSTMP</term>
        ///             <description>System.String</description>
        ///         </item>
        ///         <item>
        ///             <term>EVDSTMP</term>
        ///             <description>System.DateTime</description>
        ///         </item>
        ///         <item>
        ///             <term>EVTSTMP</term>
        ///             <description>System.DateTime</description>
        ///         </item>
        ///     </list>
        /// </returns>
        [ StoredProcedureTableName( "PJF_FIELDREPORTS_EVENT" ) ]
        [ StoredProcedureOriginalQuery( "CREATE PROCEDURE spPJFieldReportEvent_UPDATE ( @Original_EVID System.Double, @EVFRID System.Double, @Original_EVFRID System.Double, @EVTYPE System.String, @Original_EVTYPE System.String, @EVFRTME System.String, @Original_EVFRTME System.String, @EVTOTME System.String, @Original_EVTOTME System.String, @EVEQUIP System.String, @Original_EVEQUIP System.String, @EVEQDES System.String, @Original_EVEQDES System.String, @EVCUST1 System.String, @Original_EVCUST1 System.String, @EVCUST2 System.DateTime, @Original_EVCUST2 System.DateTime, @EVCUST3 System.Boolean, @Original_EVCUST3 System.Boolean, @EVCUST4 System.Double, @Original_EVCUST4 System.Double, @EVSTMP System.String, @Original_EVSTMP System.String, @EVDSTMP System.DateTime, @Original_EVDSTMP System.DateTime, @EVTSTMP System.DateTime, @Original_EVTSTMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_EVENT SET EVFRID=@EVFRID, EVTYPE=@EVTYPE, EVFRTME=@EVFRTME, EVTOTME=@EVTOTME, EVEQUIP=@EVEQUIP, EVEQDES=@EVEQDES, EVCUST1=@EVCUST1, EVCUST2=@EVCUST2, EVCUST3=@EVCUST3, EVCUST4=@EVCUST4, EVSTMP=@EVSTMP, EVDSTMP=@EVDSTMP, EVTSTMP=@EVTSTMP WHERE EVID=@Original_EVID and EVFRID=@Original_EVFRID and EVTYPE=@Original_EVTYPE and EVFRTME=@Original_EVFRTME and EVTOTME=@Original_EVTOTME and EVEQUIP=@Original_EVEQUIP and EVEQDES=@Original_EVEQDES and EVCUST1=@Original_EVCUST1 and EVCUST2=@Original_EVCUST2 and EVCUST3=@Original_EVCUST3 and EVCUST4=@Original_EVCUST4 and EVSTMP=@Original_EVSTMP and EVDSTMP=@Original_EVDSTMP and EVTSTMP=@Original_EVTSTMP SELECT_BACK_COLUMNS = EVCUST2 as DateTime, EVSTMP as String, EVDSTMP as DateTime, EVTSTMP as DateTime BY EVID as Double" ) ]
        [ StoredProcedureCall( "call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEvent_UPDATE [!Double:EVID:Original:@Original_EVID], [!Double:EVFRID:Default:@EVFRID], [!Double:EVFRID:Original:@Original_EVFRID], [!String:EVTYPE:Default:@EVTYPE], [!String:EVTYPE:Original:@Original_EVTYPE], [!String:EVFRTME:Default:@EVFRTME], [!String:EVFRTME:Original:@Original_EVFRTME], [!String:EVTOTME:Default:@EVTOTME], [!String:EVTOTME:Original:@Original_EVTOTME], [!String:EVEQUIP:Default:@EVEQUIP], [!String:EVEQUIP:Original:@Original_EVEQUIP], [!String:EVEQDES:Default:@EVEQDES], [!String:EVEQDES:Original:@Original_EVEQDES], [!String:EVCUST1:Default:@EVCUST1], [!String:EVCUST1:Original:@Original_EVCUST1], [!DateTime:EVCUST2:Default:@EVCUST2], [!DateTime:EVCUST2:Original:@Original_EVCUST2], [!Boolean:EVCUST3:Default:@EVCUST3], [!Boolean:EVCUST3:Original:@Original_EVCUST3], [!Double:EVCUST4:Default:@EVCUST4], [!Double:EVCUST4:Original:@Original_EVCUST4], [!String:EVSTMP:Default:@EVSTMP], [!String:EVSTMP:Original:@Original_EVSTMP], [!DateTime:EVDSTMP:Default:@EVDSTMP], [!DateTime:EVDSTMP:Original:@Original_EVDSTMP], [!DateTime:EVTSTMP:Default:@EVTSTMP], [!DateTime:EVTSTMP:Original:@Original_EVTSTMP]" ) ]
        [ StoredProcedureAliasInformation( new string[] {}, new string[] {}, new string[] { "PJF_FIELDREPORTS_EVENT" }, new string[] { "PJF_FIELDREPORTS_EVENT" } ) ]
        public static DataTable spPJFieldReportEvent_UPDATE( double __paramOriginal_EVID, double __paramEVFRID, double __paramOriginal_EVFRID, string __paramEVTYPE, string __paramOriginal_EVTYPE, string __paramEVFRTME, string __paramOriginal_EVFRTME, string __paramEVTOTME, string __paramOriginal_EVTOTME, string __paramEVEQUIP, string __paramOriginal_EVEQUIP, string __paramEVEQDES, string __paramOriginal_EVEQDES, string __paramEVCUST1, string __paramOriginal_EVCUST1, Object __paramEVCUST2, Object __paramOriginal_EVCUST2, bool __paramEVCUST3, bool __paramOriginal_EVCUST3, double __paramEVCUST4, double __paramOriginal_EVCUST4, string __paramEVSTMP, string __paramOriginal_EVSTMP, Object __paramEVDSTMP, Object __paramOriginal_EVDSTMP, Object __paramEVTSTMP, Object __paramOriginal_EVTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected )
        {
            // A null bridge fails here with StoredProcedureException, before any collection is
            // built or the out parameter is set.
            if ( dbconnection == null )
                throw new StoredProcedureException( "Bad Connection" );

            // The out parameter must be assigned on every path that returns normally;
            // ExecuteNonQuery below receives it again and supplies the final count.
            recordsaffected = 0;

            // Maps each column to write to its new value. EVID is left out, so the key column is
            // never rewritten; it only appears in the filter as __paramOriginal_EVID.
            // Hashtable.Add throws ArgumentException on a repeated key, so each column name may be
            // added only once.
            Hashtable __colNames = new Hashtable();
            // Numeric and string arguments are stored boxed as passed; only the three date columns
            // below get converted.
            __colNames.Add( "EVFRID", __paramEVFRID );
            __colNames.Add( "EVTYPE", __paramEVTYPE );
            __colNames.Add( "EVFRTME", __paramEVFRTME );
            __colNames.Add( "EVTOTME", __paramEVTOTME );
            __colNames.Add( "EVEQUIP", __paramEVEQUIP );
            __colNames.Add( "EVEQDES", __paramEVEQDES );
            __colNames.Add( "EVCUST1", __paramEVCUST1 );
            // Date arguments arrive as Object so that a caller can pass null or DBNull.Value,
            // which are stored unchanged. Any other value goes through Convert.ToDateTime: a
            // DateTime passes as is, a string such as "2001-01-01" is parsed with the current
            // culture, and a double throws InvalidCastException before the bridge is reached.
            __colNames.Add( "EVCUST2", __paramEVCUST2 != null && !( __paramEVCUST2 is System.DBNull ) ? Convert.ToDateTime( __paramEVCUST2 ) : __paramEVCUST2 );
            __colNames.Add( "EVCUST3", __paramEVCUST3 );
            __colNames.Add( "EVCUST4", __paramEVCUST4 );
            __colNames.Add( "EVSTMP", __paramEVSTMP );
            // Same null/DBNull pass-through and DateTime conversion as EVCUST2, applied to
            // EVDSTMP.
            __colNames.Add( "EVDSTMP", __paramEVDSTMP != null && !( __paramEVDSTMP is System.DBNull ) ? Convert.ToDateTime( __paramEVDSTMP ) : __paramEVDSTMP );
            // Same rule again for EVTSTMP, so all three date columns enter __colNames as DateTime,
            // null or DBNull.
            __colNames.Add( "EVTSTMP", __paramEVTSTMP != null && !( __paramEVTSTMP is System.DBNull ) ? Convert.ToDateTime( __paramEVTSTMP ) : __paramEVTSTMP );

            // Maps placeholder names to values. The filter string refers to these keys, for
            // example __paramOriginal_EVTYPE, so renaming a key here without changing the filter
            // text breaks the match.
            Hashtable __colValues = new Hashtable();
            // The original EVID has no new-value counterpart, because the key is only used to
            // locate the row.
            __colValues.Add( "__paramOriginal_EVID", __paramOriginal_EVID );
            // New values are also stored here under their own placeholder names, although the
            // filter only refers to the Original_ entries.
            __colValues.Add( "__paramEVFRID", __paramEVFRID );
            __colValues.Add( "__paramOriginal_EVFRID", __paramOriginal_EVFRID );
            __colValues.Add( "__paramEVTYPE", __paramEVTYPE );
            __colValues.Add( "__paramOriginal_EVTYPE", __paramOriginal_EVTYPE );
            __colValues.Add( "__paramEVFRTME", __paramEVFRTME );
            __colValues.Add( "__paramOriginal_EVFRTME", __paramOriginal_EVFRTME );
            __colValues.Add( "__paramEVTOTME", __paramEVTOTME );
            __colValues.Add( "__paramOriginal_EVTOTME", __paramOriginal_EVTOTME );
            __colValues.Add( "__paramEVEQUIP", __paramEVEQUIP );
            __colValues.Add( "__paramOriginal_EVEQUIP", __paramOriginal_EVEQUIP );
            __colValues.Add( "__paramEVEQDES", __paramEVEQDES );
            __colValues.Add( "__paramOriginal_EVEQDES", __paramOriginal_EVEQDES );
            __colValues.Add( "__paramEVCUST1", __paramEVCUST1 );
            __colValues.Add( "__paramOriginal_EVCUST1", __paramOriginal_EVCUST1 );
            // Unlike __colNames, the date arguments here keep the caller's raw objects without
            // Convert.ToDateTime, so a string date reaches the filter values as a string.
            __colValues.Add( "__paramEVCUST2", __paramEVCUST2 );
            __colValues.Add( "__paramOriginal_EVCUST2", __paramOriginal_EVCUST2 );
            __colValues.Add( "__paramEVCUST3", __paramEVCUST3 );
            __colValues.Add( "__paramOriginal_EVCUST3", __paramOriginal_EVCUST3 );
            __colValues.Add( "__paramEVCUST4", __paramEVCUST4 );
            __colValues.Add( "__paramOriginal_EVCUST4", __paramOriginal_EVCUST4 );
            __colValues.Add( "__paramEVSTMP", __paramEVSTMP );
            __colValues.Add( "__paramOriginal_EVSTMP", __paramOriginal_EVSTMP );
            __colValues.Add( "__paramEVDSTMP", __paramEVDSTMP );
            __colValues.Add( "__paramOriginal_EVDSTMP", __paramOriginal_EVDSTMP );
            __colValues.Add( "__paramEVTSTMP", __paramEVTSTMP );
            __colValues.Add( "__paramOriginal_EVTSTMP", __paramOriginal_EVTSTMP );
            
            // Receives the columns that are read back after the write. The bridge fills it through
            // the reference passed to ExecuteNonQuery.
            DataTable __returnTable = new DataTable();

            // EVID is added first and typed Double, matching the "BY EVID as Double" read-back key
            // in the attribute text; the next four columns match its SELECT_BACK_COLUMNS list.
            __returnTable.Columns.Add("EVID", System.Type.GetType("System.Double"));
            __returnTable.Columns.Add("EVCUST2", System.Type.GetType("System.DateTime"));
            __returnTable.Columns.Add("EVSTMP", System.Type.GetType("System.String"));
            __returnTable.Columns.Add("EVDSTMP", System.Type.GetType("System.DateTime"));
            __returnTable.Columns.Add("EVTSTMP", System.Type.GetType("System.DateTime"));            
            
            // Runs the update with a filter that ANDs fourteen equality tests, one per column
            // except EVRWID. If any stored value differs from the original passed in, that
            // condition fails and the count reported in recordsaffected reflects the unmatched
            // row.
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EVENT", " EVID = __paramOriginal_EVID   AND   EVFRID = __paramOriginal_EVFRID   AND   EVTYPE = __paramOriginal_EVTYPE   AND   EVFRTME = __paramOriginal_EVFRTME   AND   EVTOTME = __paramOriginal_EVTOTME   AND   EVEQUIP = __paramOriginal_EVEQUIP   AND   EVEQDES = __paramOriginal_EVEQDES   AND   EVCUST1 = __paramOriginal_EVCUST1   AND   EVCUST2 = __paramOriginal_EVCUST2   AND   EVCUST3 = __paramOriginal_EVCUST3   AND   EVCUST4 = __paramOriginal_EVCUST4   AND   EVSTMP = __paramOriginal_EVSTMP   AND   EVDSTMP = __paramOriginal_EVDSTMP   AND   EVTSTMP = __paramOriginal_EVTSTMP ", __colValues, __colNames, QueryType.Update, __returnTable, out recordsaffected );

            // Five columns were added above, so null comes back only if the bridge left the table
            // with no columns.
            if (__returnTable.Columns.Count > 0)
                return __returnTable;

            // Callers must handle a null result as well as a table.
            return null;
        }

        /// <summary>
        /// Inserts a new record into the PJF_FIELDREPORTS_EVENT table.
        /// </summary>
        /// <remarks> 
        /// Call Tracking Path:shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEvent_INSERT
        /// </remarks>
        /// <returns>
        ///     <list type="table">
        ///         <item>
        ///             <term>EVCUST2</term>
        ///             <description>System.DateTime</description>
        ///         </item>
        ///         <item>
        ///             <term>EVSTMP</term>
        ///             <description>System.String</description>
        ///         </item>
        ///         <item>
        ///             <term>EVDSTMP</term>
        ///             <description>System.DateTime</description>
        ///         </item>
        ///         <item>
        ///             <term>EVTSTMP</term>
        ///             <description>System.DateTime</description>
        ///         </item>
        ///     </list>
        /// </returns>
        [ StoredProcedureTableName( "PJF_FIELDREPORTS_EVENT" ) ]
        [ StoredProcedureOriginalQuery( "CREATE PROCEDURE spPJFieldReportEvent_INSERT (@EVID System.Double, @EVFRID System.Double, @EVTYPE System.String, @EVFRTME System.String, @EVTOTME System.String, @EVEQUIP System.String, @EVEQDES System.String, @EVCUST1 System.String, @EVCUST2 System.DateTime, @EVCUST3 System.Boolean, @EVCUST4 System.Double, @EVSTMP System.String, @EVDSTMP System.DateTime, @EVTSTMP System.DateTime, @EVRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_EVENT (EVID, EVFRID, EVTYPE, EVFRTME, EVTOTME, EVEQUIP, EVEQDES, EVCUST1, EVCUST2, EVCUST3, EVCUST4, EVSTMP, EVDSTMP, EVTSTMP, EVRWID) VALUES(@EVID, @EVFRID, @EVTYPE, @EVFRTME, @EVTOTME, @EVEQUIP, @EVEQDES, @EVCUST1, @EVCUST2, @EVCUST3, @EVCUST4, @EVSTMP, @EVDSTMP, @EVTSTMP, @EVRWID) SELECT_BACK_COLUMNS = EVCUST2 as DateTime, EVSTMP as String, EVDSTMP as DateTime, EVTSTMP as DateTime BY EVID as Double" ) ]
        [ StoredProcedureCall( "call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEvent_INSERT [!Double:EVID:Default:@EVID], [!Double:EVFRID:Default:@EVFRID], [!String:EVTYPE:Default:@EVTYPE], [!String:EVFRTME:Default:@EVFRTME], [!String:EVTOTME:Default:@EVTOTME], [!String:EVEQUIP:Default:@EVEQUIP], [!String:EVEQDES:Default:@EVEQDES], [!String:EVCUST1:Default:@EVCUST1], [!DateTime:EVCUST2:Default:@EVCUST2], [!Boolean:EVCUST3:Default:@EVCUST3], [!Double:EVCUST4:Default:@EVCUST4], [!String:EVSTMP:Default:@EVSTMP], [!DateTime:EVDSTMP:Default:@EVDSTMP], [!DateTime:EVTSTMP:Default:@EVTSTMP], [!String:EVRWID:Default:@EVRWID]" ) ]
        [ StoredProcedureAliasInformation( new string[] {}, new string[] {}, new string[] { "PJF_FIELDREPORTS_EVENT" }, new string[] { "PJF_FIELDREPORTS_EVENT" } ) ]
        public static DataTable spPJFieldReportEvent_INSERT( double __paramEVID, double __paramEVFRID, string __paramEVTYPE, string __paramEVFRTME, string __paramEVTOTME, string __paramEVEQUIP, string __paramEVEQDES, string __paramEVCUST1, Object __paramEVCUST2, bool __paramEVCUST3, double __paramEVCUST4, string __paramEVSTMP, Object __paramEVDSTMP, Object __paramEVTSTMP, string __paramEVRWID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected )
        {
            // Same guard as the update: a null bridge throws before the out parameter is assigned.
            if ( dbconnection == null )
                throw new StoredProcedureException( "Bad Connection" );

            // The out parameter is assigned before the call; ExecuteNonQuery supplies the real
            // count afterwards.
            recordsaffected = 0;

            // Unlike the update, the column map here includes EVID and EVRWID, so the caller
            // supplies the key and the EVRWID value.
            Hashtable __colNames = new Hashtable();
            // The key value is written as given; this method does not check whether it is unique.
            __colNames.Add("EVID", __paramEVID);
            __colNames.Add("EVFRID", __paramEVFRID);
            __colNames.Add("EVTYPE", __paramEVTYPE);
            __colNames.Add("EVFRTME", __paramEVFRTME);
            __colNames.Add("EVTOTME", __paramEVTOTME);
            __colNames.Add("EVEQUIP", __paramEVEQUIP);
            __colNames.Add("EVEQDES", __paramEVEQDES);
            __colNames.Add("EVCUST1", __paramEVCUST1);
            // Same handling as in the update: null or DBNull is kept, and anything else is
            // converted to DateTime, throwing for values Convert.ToDateTime rejects.
            __colNames.Add("EVCUST2", __paramEVCUST2 != null && !(__paramEVCUST2 is System.DBNull) ? Convert.ToDateTime(__paramEVCUST2) : __paramEVCUST2 );
            __colNames.Add("EVCUST3", __paramEVCUST3);
            __colNames.Add("EVCUST4", __paramEVCUST4);
            __colNames.Add("EVSTMP", __paramEVSTMP);
            __colNames.Add("EVDSTMP", __paramEVDSTMP != null && !(__paramEVDSTMP is System.DBNull) ? Convert.ToDateTime(__paramEVDSTMP) : __paramEVDSTMP );
            __colNames.Add("EVTSTMP", __paramEVTSTMP != null && !(__paramEVTSTMP is System.DBNull) ? Convert.ToDateTime(__paramEVTSTMP) : __paramEVTSTMP );
            // EVRWID is written only here; the update and delete filters do not include it.
            __colNames.Add("EVRWID", __paramEVRWID);

            // Filled for symmetry with the other calls; the insert passes an empty filter string,
            // so no placeholder in it refers to these keys.
            Hashtable __colValues = new Hashtable();
            __colValues.Add( "__paramEVID", __paramEVID );
            __colValues.Add( "__paramEVFRID", __paramEVFRID );
            __colValues.Add( "__paramEVTYPE", __paramEVTYPE );
            __colValues.Add( "__paramEVFRTME", __paramEVFRTME );
            __colValues.Add( "__paramEVTOTME", __paramEVTOTME );
            __colValues.Add( "__paramEVEQUIP", __paramEVEQUIP );
            __colValues.Add( "__paramEVEQDES", __paramEVEQDES );
            __colValues.Add( "__paramEVCUST1", __paramEVCUST1 );
            // Date values here are the unconverted caller objects, as in the update.
            __colValues.Add( "__paramEVCUST2", __paramEVCUST2 );
            __colValues.Add( "__paramEVCUST3", __paramEVCUST3 );
            __colValues.Add( "__paramEVCUST4", __paramEVCUST4 );
            __colValues.Add( "__paramEVSTMP", __paramEVSTMP );
            __colValues.Add( "__paramEVDSTMP", __paramEVDSTMP );            
            __colValues.Add( "__paramEVTSTMP", __paramEVTSTMP );                        
            __colValues.Add( "__paramEVRWID", __paramEVRWID);
            
            // Same read-back shape as the update: EVID plus the four columns listed in the
            // attribute's SELECT_BACK_COLUMNS.
            DataTable __returnTable = new DataTable();

            __returnTable.Columns.Add("EVID", System.Type.GetType("System.Double"));
            __returnTable.Columns.Add("EVCUST2", System.Type.GetType("System.DateTime"));
            __returnTable.Columns.Add("EVSTMP", System.Type.GetType("System.String"));
            __returnTable.Columns.Add("EVDSTMP", System.Type.GetType("System.DateTime"));
            __returnTable.Columns.Add("EVTSTMP", System.Type.GetType("System.DateTime"));            
            
            // The empty filter string and QueryType.Insert make the bridge add a row built from
            // __colNames rather than locate an existing one.
            dbconnection.ExecuteNonQuery( "PJF_FIELDREPORTS_EVENT", "", __colValues, __colNames, QueryType.Insert, __returnTable, out recordsaffected );

            // As in the update, the five columns added above mean null is returned only if the
            // bridge removed every column.
            if (__returnTable.Columns.Count > 0)
                return __returnTable;

            return null;
        }        
        
        /// <summary>
        /// Deletes an existing record in the PJF_FIELDREPORTS_EVENT table.
        /// </summary>
        /// <remarks> 
        /// Call Tracking Path:shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEvent_DELETE
        /// </remarks>
        [ StoredProcedureTableName( "PJF_FIELDREPORTS_EVENT" ) ]
        [ StoredProcedureOriginalQuery( "CREATE PROCEDURE spPJFieldReportEvent_DELETE (@Original_EVID System.Double, @Original_EVFRID System.Double, @Original_EVTYPE System.String, @Original_EVFRTME System.String, @Original_EVTOTME System.String, @Original_EVEQUIP System.String, @Original_EVEQDES System.String, @Original_EVCUST1 System.String, @Original_EVCUST2 System.DateTime, @Original_EVCUST3 System.Boolean, @Original_EVCUST4 System.Double, @Original_EVSTMP System.String, @Original_EVDSTMP System.DateTime, @Original_EVTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_EVENT WHERE EVID=@Original_EVID and EVFRID=@Original_EVFRID and EVTYPE=@Original_EVTYPE and EVFRTME=@Original_EVFRTME and EVTOTME=@Original_EVTOTME and EVEQUIP=@Original_EVEQUIP and EVEQDES=@Original_EVEQDES and EVCUST1=@Original_EVCUST1 and EVCUST2=@Original_EVCUST2 and EVCUST3=@Original_EVCUST3 and EVCUST4=@Original_EVCUST4 and EVSTMP=@Original_EVSTMP and EVDSTMP=@Original_EVDSTMP and EVTSTMP=@Original_EVTSTMP" ) ]
        [ StoredProcedureCall( "call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEvent_DELETE [!Double:EVID:Original:@Original_EVID], [!Double:EVFRID:Original:@Original_EVFRID], [!String:EVTYPE:Original:@Original_EVTYPE], [!String:EVFRTME:Original:@Original_EVFRTME], [!String:EVTOTME:Original:@Original_EVTOTME], [!String:EVEQUIP:Original:@Original_EVEQUIP], [!String:EVEQDES:Original:@Original_EVEQDES], [!String:EVCUST1:Original:@Original_EVCUST1], [!DateTime:EVCUST2:Original:@Original_EVCUST2], [!Boolean:EVCUST3:Original:@Original_EVCUST3], [!Double:EVCUST4:Original:@Original_EVCUST4], [!String:EVSTMP:Original:@Original_EVSTMP], [!DateTime:EVDSTMP:Original:@Original_EVDSTMP], [!DateTime:EVTSTMP:Original:@Original_EVTSTMP]" ) ]
        [ StoredProcedureAliasInformation( new string[] {}, new string[] {}, new string[] { "PJF_FIELDREPORTS_EVENT" }, new string[] { "PJF_FIELDREPORTS_EVENT" } ) ]        
        public static void spPJFieldReportEvent_DELETE( double __paramOriginal_EVID, double __paramOriginal_EVFRID, string __paramOriginal_EVTYPE, string __paramOriginal_EVFRTME, string __paramOriginal_EVTOTME, string __paramOriginal_EVEQUIP, string __paramOriginal_EVEQDES, string __paramOriginal_EVCUST1, Object __paramOriginal_EVCUST2, bool __paramOriginal_EVCUST3, double __paramOriginal_EVCUST4, string __paramOriginal_EVSTMP, Object __paramOriginal_EVDSTMP, Object __paramOriginal_EVTSTMP, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected )
        {
            // A null bridge throws here, before any value is collected.
            if ( dbconnection == null )
                throw new StoredProcedureException( "Bad Connection" );

            // Only Original_ placeholders are needed, because a delete writes no values; each key
            // matches a name in the filter string below.
            Hashtable __colValues = new Hashtable();
            __colValues.Add( "__paramOriginal_EVID", __paramOriginal_EVID );
            __colValues.Add( "__paramOriginal_EVFRID", __paramOriginal_EVFRID );
            __colValues.Add( "__paramOriginal_EVTYPE", __paramOriginal_EVTYPE );
            __colValues.Add( "__paramOriginal_EVFRTME", __paramOriginal_EVFRTME );
            __colValues.Add( "__paramOriginal_EVTOTME", __paramOriginal_EVTOTME );
            __colValues.Add( "__paramOriginal_EVEQUIP", __paramOriginal_EVEQUIP );
            __colValues.Add( "__paramOriginal_EVEQDES", __paramOriginal_EVEQDES );
            __colValues.Add( "__paramOriginal_EVCUST1", __paramOriginal_EVCUST1 );
            // The date originals stay as raw objects; none of them goes through Convert.ToDateTime
            // in this method.
            __colValues.Add( "__paramOriginal_EVCUST2", __paramOriginal_EVCUST2 );
            __colValues.Add( "__paramOriginal_EVCUST3", __paramOriginal_EVCUST3 );
            __colValues.Add( "__paramOriginal_EVCUST4", __paramOriginal_EVCUST4 );
            __colValues.Add( "__paramOriginal_EVSTMP", __paramOriginal_EVSTMP );
            __colValues.Add( "__paramOriginal_EVDSTMP", __paramOriginal_EVDSTMP );
            __colValues.Add( "__paramOriginal_EVTSTMP", __paramOriginal_EVTSTMP );

            // Assigned before the call so the out parameter is set on the normal path;
            // ExecuteNonQuery then supplies the real count.
            recordsaffected = 0;

            // Uses the ExecuteNonQuery overload without a result table, and passes null for the
            // column map because nothing is written. The filter is the same fourteen-column
            // equality chain as in the update, so a row whose values have changed since it was
            // read is not matched.
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_EVENT", " EVID = __paramOriginal_EVID   AND   EVFRID = __paramOriginal_EVFRID   AND   EVTYPE = __paramOriginal_EVTYPE   AND   EVFRTME = __paramOriginal_EVFRTME   AND   EVTOTME = __paramOriginal_EVTOTME   AND   EVEQUIP = __paramOriginal_EVEQUIP   AND   EVEQDES = __paramOriginal_EVEQDES   AND   EVCUST1 = __paramOriginal_EVCUST1   AND   EVCUST2 = __paramOriginal_EVCUST2   AND   EVCUST3 = __paramOriginal_EVCUST3   AND   EVCUST4 = __paramOriginal_EVCUST4   AND   EVSTMP = __paramOriginal_EVSTMP   AND   EVDSTMP = __paramOriginal_EVDSTMP   AND   EVTSTMP = __paramOriginal_EVTSTMP ", __colValues, null, QueryType.Delete, out recordsaffected );
        }
        
        /// <summary>
        /// Returns an empty result carrying the schema of the PJF_FIELDREPORTS_EVENT table.
        /// </summary>        
        [ StoredProcedureTableName( "PJF_FIELDREPORTS_EVENT" ) ]
        [ StoredProcedureOriginalQuery( "CREATE PROCEDURE spPJFieldReportEvent_SCHEMA () AS SELECT EVID,EVFRID,EVTYPE,EVFRTME,EVTOTME,EVEQUIP,EVEQDES,EVCUST1,EVCUST2,EVCUST3,EVCUST4,EVSTMP,EVDSTMP,EVTSTMP ,EVRWID FROM PJF_FIELDREPORTS_EVENT WHERE _RNF_=-1,-1" ) ]
        [ StoredProcedureCall( "call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportEvent_SCHEMA " ) ]
        [ StoredProcedureColumns( new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP", "EVRWID" } ) ]
        [ StoredProcedureAliasInformation( new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP", "EVRWID" }, new string[] { "EVID", "EVFRID", "EVTYPE", "EVFRTME", "EVTOTME", "EVEQUIP", "EVEQDES", "EVCUST1", "EVCUST2", "EVCUST3", "EVCUST4", "EVSTMP", "EVDSTMP", "EVTSTMP", "EVRWID" }, new string[] { "PJF_FIELDREPORTS_EVENT" }, new string[] { "PJF_FIELDREPORTS_EVENT" } ) ]
        public static DataSet spPJFieldReportEvent_SCHEMA( Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected )
        {
            // A null bridge throws before the DataSet is created.
            if ( dbconnection == null )
                throw new StoredProcedureException( "Bad Connection" );

            // The scan result is wrapped in a DataSet so that callers get the same return shape as
            // from the select method below.
            DataSet ds = new DataSet();

            // The order of these names decides which columns are requested: fifteen columns,
            // including EVRWID.
            StringCollection colNames = new StringCollection();
            colNames.Add("EVID");
            colNames.Add("EVFRID");
            colNames.Add("EVTYPE");
            colNames.Add("EVFRTME");
            colNames.Add("EVTOTME");
            colNames.Add("EVEQUIP");
            colNames.Add("EVEQDES");
            colNames.Add("EVCUST1");
            colNames.Add("EVCUST2");
            colNames.Add("EVCUST3");
            colNames.Add("EVCUST4");
            colNames.Add("EVSTMP");
            colNames.Add("EVDSTMP");
            colNames.Add("EVTSTMP");
            colNames.Add("EVRWID");

            // All three maps stay empty: there are no placeholder values, no sort keys and no
            // aliases for this scan.
            Hashtable __colValues = new Hashtable();
            Hashtable __sortnames = new Hashtable();
            Hashtable __colAliases = new Hashtable();

            // Stays 0 unless the scan returns a table.
            recordsaffected = 0;

            DataTable dt = null;

            // Scans without locking, using the fixed filter " _RNF_ = -1,-1 " in place of a caller
            // condition, which matches the WHERE text in the attribute. The empty final argument
            // and LockAction.NoLock are passed unchanged to the bridge.
            dt = dbconnection.ExecuteScan( "PJF_FIELDREPORTS_EVENT", " _RNF_ = -1,-1 ", __colValues, __sortnames, colNames, __colAliases, LockAction.NoLock, "" );

            // The table is added to the DataSet before it is tested for null below.
            ds.Tables.Add(dt);

            // Only a returned table has its view reset and its rows counted.
            if (dt != null) 
            {
                // Clears any sort on the default view, so rows keep the order the bridge returned.
                ds.Tables[0].DefaultView.Sort = "";
                // recordsaffected here is a row count from the scan, not a count of changed rows.
                recordsaffected = ds.Tables[ 0 ].Rows.Count;
            }

            // The DataSet holds the scanned table at index 0.
            return ds;
        }

				
		/// <summary>
		/// Selects records from the PJF_FIELDREPORTS_EXTRA table.
		/// </summary>
        /// <remarks> 
        /// Call Tracking Path:shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportExtra
        /// </remarks>		
        [ StoredProcedureTableName( "PJF_FIELDREPORTS_EXTRA" ) ]
        [ StoredProcedureOriginalQuery( "CREATE PROCEDURE spPJFieldReportExtra (@WhereClause String) AS SELECT EXID,EXFRID,EXTYPE,EXIDNUM,EXDESC,EXCUST1,EXCUST2,EXCUST3,EXCUST4,EXSTMP,EXDSTMP,EXTSTMP FROM PJF_FIELDREPORTS_EXTRA" ) ]
        [ StoredProcedureCall( "call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportExtra [!String:WhereClause:Default:@WhereClause]" ) ]
        [ StoredProcedureColumns( new string[] { "EXID", "EXFRID", "EXTYPE", "EXIDNUM", "EXDESC", "EXCUST1", "EXCUST2", "EXCUST3", "EXCUST4", "EXSTMP", "EXDSTMP", "EXTSTMP" } ) ]
        [ StoredProcedureAliasInformation( new string[] { "EXID", "EXFRID", "EXTYPE", "EXIDNUM", "EXDESC", "EXCUST1", "EXCUST2", "EXCUST3", "EXCUST4", "EXSTMP", "EXDSTMP", "EXTSTMP" }, new string[] { "EXID", "EXFRID", "EXTYPE", "EXIDNUM", "EXDESC", "EXCUST1", "EXCUST2", "EXCUST3", "EXCUST4", "EXSTMP", "EXDSTMP", "EXTSTMP" }, new string[] { "PJF_FIELDREPORTS_EXTRA" }, new string[] { "PJF_FIELDREPORTS_EXTRA" } ) ]
        public static DataSet spPJFieldReportExtra( string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected )
        {
            // Same null-bridge guard as the other methods; it throws StoredProcedureException with
            // the same message.
            if ( dbconnection == null )
                throw new StoredProcedureException( "Bad Connection" );

            // As in the schema method, the scanned table is returned inside a DataSet.
            DataSet ds = new DataSet();

            // Twelve EX-prefixed columns, in the order listed in the attribute's SELECT; this
            // table has no EVRWID-style column in the request.
            StringCollection colNames = new StringCollection();
            colNames.Add("EXID");
            colNames.Add("EXFRID");
            colNames.Add("EXTYPE");
            colNames.Add("EXIDNUM");
            colNames.Add("EXDESC");
            colNames.Add("EXCUST1");
            colNames.Add("EXCUST2");
            colNames.Add("EXCUST3");
            colNames.Add("EXCUST4");
            colNames.Add("EXSTMP");
            colNames.Add("EXDSTMP");
            colNames.Add("EXTSTMP");

            // The caller's where clause is passed only as a value in this map under
            // "__paramWhereClause". The filter string given to ExecuteScan is empty, so how the
            // clause narrows the rows depends on the bridge.
            Hashtable __colValues = new Hashtable();
            __colValues.Add( "__paramWhereClause", __paramWhereClause );
            Hashtable __sortnames = new Hashtable();
            Hashtable __colAliases = new Hashtable();

            recordsaffected = 0;

            DataTable dt = null;

            // Scans PJF_FIELDREPORTS_EXTRA without locking, with an empty filter string and no
            // sort keys or aliases.
            dt = dbconnection.ExecuteScan( "PJF_FIELDREPORTS_EXTRA", "", __colValues, __sortnames, colNames, __colAliases, LockAction.NoLock, "" );

            // The table is placed in the DataSet before the null test, in the same order as the
            // schema method.
            ds.Tables.Add(dt);

            // Row counting and the view reset happen only when the scan returned a table.
            if (dt != null) 
            {
                ds.Tables[0].DefaultView.Sort = "";
                // The reported count is the number of rows that came back from the scan.
                recordsaffected = ds.Tables[ 0 ].Rows.Count;
            }

            // Callers read the result from Tables[0] of the returned DataSet.
            return ds;
        }
    }
}
