namespace Sage.ELNETIA.FieldReportsData {
    using System;
    using System.Data;
    using Sage.Data.ELNETIA;
    using System.Collections;
    using System.Collections.Specialized;
    
    
    /// <summary>
    /// This class is the containment for all stored procedures associated with FieldReportsData
    /// </summary>
    public partial class StoredProcedures {
        
        /// <param name="__paramId">
        /// The value for the parameter Id
        /// </param>
        /// <param name="__paramWhereClause">
        /// The value for the parameter WhereClause
        /// </param>
        /// <param name="dbconnection">
        /// The connection to the database the user wants to run the stored procedure on
        /// </param>
        /// <param name="recordsaffected">
        /// Returns the number of records affected by the stored procedure
        /// </param>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportLaborById (@Id Double, @WhereClause String) AS SELECT LID,LFRID," +
            "LREGHRS,LOVTHRS,LCUST1,LCUST2,LCUST3,LCUST4,LSTAMP,LDSTAMP,LTSTAMP FROM PJF_FIELDREPORTS_LA" +
            "BOR Where LID = @Id")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "LID",
                "LFRID",
                "LREGHRS",
                "LOVTHRS",
                "LCUST1",
                "LCUST2",
                "LCUST3",
                "LCUST4",
                "LSTAMP",
                "LDSTAMP",
                "LTSTAMP"}, new string[] {
                "LID",
                "LFRID",
                "LREGHRS",
                "LOVTHRS",
                "LCUST1",
                "LCUST2",
                "LCUST3",
                "LCUST4",
                "LSTAMP",
                "LDSTAMP",
                "LTSTAMP"}, new string[] {
                "PJF_FIELDREPORTS_LABOR"}, new string[] {
                "PJF_FIELDREPORTS_LABOR"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsD" +
            "ata.StoredProcedures;spPJFieldReportLaborById [!Double:Id:Default:@Id], [!String:W" +
            "hereClause:Default:@WhereClause]")]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_LABOR")]
        [StoredProcedureColumnsAttribute(new string[] {
                "LID",
                "LFRID",
                "LREGHRS",
                "LOVTHRS",
                "LCUST1",
                "LCUST2",
                "LCUST3",
                "LCUST4",
                "LSTAMP",
                "LDSTAMP",
                "LTSTAMP"})]
        public static DataSet spPJFieldReportLaborById(double __paramId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) {
            // Every caller passes its connection in, so a missing one is rejected here with a
            // StoredProcedureException.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Setup return value
            DataSet retDs = new DataSet();
            // Setup output columns list
            StringCollection columns = new StringCollection();
            // These column names and their order match the SELECT list and the
            // StoredProcedureColumns attribute above. Keep all three in step when a column is
            // added or removed.
            columns.Add("LID");
            columns.Add("LFRID");
            columns.Add("LREGHRS");
            columns.Add("LOVTHRS");
            columns.Add("LCUST1");
            columns.Add("LCUST2");
            columns.Add("LCUST3");
            columns.Add("LCUST4");
            columns.Add("LSTAMP");
            columns.Add("LDSTAMP");
            columns.Add("LTSTAMP");
            // Fill Hashtable with parameters passed in
            Hashtable supportParameters = new Hashtable();
            // The filter " LID = __paramId " refers to its value by this exact key, so renaming
            // the key breaks the lookup of the id.
            supportParameters.Add("__paramId", __paramId);
            supportParameters.Add("__paramWhereClause", __paramWhereClause);
            // This Hashtable represents the columns and the new value to set them to
            Hashtable setColumns = new Hashtable();
            // This Hashtable represents the past in values for a WHERE clause support CNC processing
            Hashtable pastInValues = new Hashtable();
            // If there is a select back create and fill our return table else just do the call
            recordsaffected = 0;
            // The table holds the rows returned by ExecuteScan for the single id.
            DataTable temp = null;
            // Start Procedure Body
            temp = dbconnection.ExecuteScan("PJF_FIELDREPORTS_LABOR", " LID = __paramId ", supportParameters , setColumns
                  , columns, pastInValues, LockAction.ePerDatabase, "");
            
            // The scanned table becomes table 0 of the returned DataSet. recordsaffected is its
            // row count, so an id with no match gives 0.
            retDs.Tables.Add(temp);
            if ((temp != null)) {
                retDs.Tables[0].DefaultView.Sort = "";
                recordsaffected = retDs.Tables[0].Rows.Count;
            }
            // End Procedure Body
            return retDs;
        }
        
        /// <param name="__paramWhereClause">
        /// The value for the parameter WhereClause
        /// </param>
        /// <param name="dbconnection">
        /// The connection to the database the user wants to run the stored procedure on
        /// </param>
        /// <param name="recordsaffected">
        /// Returns the number of records affected by the stored procedure
        /// </param>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportMaterial (@WhereClause System.String) AS SELECT MTID, M" +
            "TFRID, MTTNUM, MTRDDTM, MTQTY, MTQTUOM, MTDESC, MTPO, MTCUST1, MTCUST2, MTCUST3, MTC" +
            "UST4, MTSTMP, MTDSTMP, MTTSTMP FROM PJF_FIELDREPORTS_MATERIAL")]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsD" +
            "ata.StoredProcedures;spPJFieldReportMaterial [!String:WhereClause:Default:@WhereC" +
            "lause]")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                "MTID",
                "MTFRID",
                "MTTNUM",
                "MTRDDTM",
                "MTQTY",
                "MTQTUOM",
                "MTDESC",
                "MTPO",
                "MTCUST1",
                "MTCUST2",
                "MTCUST3",
                "MTCUST4",
                "MTSTMP",
                "MTDSTMP",
                "MTTSTMP"}, new string[] {
                "MTID",
                "MTFRID",
                "MTTNUM",
                "MTRDDTM",
                "MTQTY",
                "MTQTUOM",
                "MTDESC",
                "MTPO",
                "MTCUST1",
                "MTCUST2",
                "MTCUST3",
                "MTCUST4",
                "MTSTMP",
                "MTDSTMP",
                "MTTSTMP"}, new string[] {
                "PJF_FIELDREPORTS_MATERIAL"}, new string[] {
                "PJF_FIELDREPORTS_MATERIAL"})]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_MATERIAL")]
        [StoredProcedureColumnsAttribute(new string[] {
                "MTID",
                "MTFRID",
                "MTTNUM",
                "MTRDDTM",
                "MTQTY",
                "MTQTUOM",
                "MTDESC",
                "MTPO",
                "MTCUST1",
                "MTCUST2",
                "MTCUST3",
                "MTCUST4",
                "MTSTMP",
                "MTDSTMP",
                "MTTSTMP"})]
        public static DataSet spPJFieldReportMaterial(string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) {
            // Every caller passes its connection in, so a missing one is rejected here with a
            // StoredProcedureException.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Setup return value
            DataSet retDs = new DataSet();
            // Setup output columns list
            StringCollection columns = new StringCollection();
            // These column names and their order match the SELECT list and the
            // StoredProcedureColumns attribute above.
            columns.Add("MTID");
            columns.Add("MTFRID");
            columns.Add("MTTNUM");
            columns.Add("MTRDDTM");
            columns.Add("MTQTY");
            columns.Add("MTQTUOM");
            columns.Add("MTDESC");
            columns.Add("MTPO");
            columns.Add("MTCUST1");
            columns.Add("MTCUST2");
            columns.Add("MTCUST3");
            columns.Add("MTCUST4");
            columns.Add("MTSTMP");
            columns.Add("MTDSTMP");
            columns.Add("MTTSTMP");
            // Fill Hashtable with parameters passed in
            Hashtable supportParameters = new Hashtable();
            // The scan below uses an empty filter string, so every row of
            // PJF_FIELDREPORTS_MATERIAL is returned.
            supportParameters.Add("__paramWhereClause", __paramWhereClause);
            // This Hashtable represents the columns and the new value to set them to
            Hashtable setColumns = new Hashtable();
            // This Hashtable represents the past in values for a WHERE clause support CNC processing
            Hashtable pastInValues = new Hashtable();
            // If there is a select back create and fill our return table else just do the call
            recordsaffected = 0;
            // The table holds the rows returned by ExecuteScan, which reads every material row.
            DataTable temp = null;
            // Start Procedure Body
            temp = dbconnection.ExecuteScan("PJF_FIELDREPORTS_MATERIAL", "", supportParameters , setColumns , columns
                  , pastInValues, LockAction.ePerDatabase, "");
            
            // recordsaffected is the number of rows read, so an empty table gives 0.
            retDs.Tables.Add(temp);
            if ((temp != null)) {
                retDs.Tables[0].DefaultView.Sort = "";
                recordsaffected = retDs.Tables[0].Rows.Count;
            }
            // End Procedure Body
            return retDs;
        }
        
        /// <param name="__paramOriginal_MTID">
        /// The value for the parameter Original_MTID
        /// </param>
        /// <param name="__paramMTFRID">
        /// The value for the parameter MTFRID
        /// </param>
        /// <param name="__paramOriginal_MTFRID">
        /// The value for the parameter Original_MTFRID
        /// </param>
        /// <param name="__paramMTTNUM">
        /// The value for the parameter MTTNUM
        /// </param>
        /// <param name="__paramOriginal_MTTNUM">
        /// The value for the parameter Original_MTTNUM
        /// </param>
        /// <param name="__paramMTRDDTM">
        /// The value for the parameter MTRDDTM
        /// </param>
        /// <param name="__paramOriginal_MTRDDTM">
        /// The value for the parameter Original_MTRDDTM
        /// </param>
        /// <param name="__paramMTQTY">
        /// The value for the parameter MTQTY
        /// </param>
        /// <param name="__paramOriginal_MTQTY">
        /// The value for the parameter Original_MTQTY
        /// </param>
        /// <param name="__paramMTQTUOM">
        /// The value for the parameter MTQTUOM
        /// </param>
        /// <param name="__paramOriginal_MTQTUOM">
        /// The value for the parameter Original_MTQTUOM
        /// </param>
        /// <param name="__paramMTDESC">
        /// The value for the parameter MTDESC
        /// </param>
        /// <param name="__paramOriginal_MTDESC">
        /// The value for the parameter Original_MTDESC
        /// </param>
        /// <param name="__paramMTPO">
        /// The value for the parameter MTPO
        /// </param>
        /// <param name="__paramOriginal_MTPO">
        /// The value for the parameter Original_MTPO
        /// </param>
        /// <param name="__paramMTCUST1">
        /// The value for the parameter MTCUST1
        /// </param>
        /// <param name="__paramOriginal_MTCUST1">
        /// The value for the parameter Original_MTCUST1
        /// </param>
        /// <param name="__paramMTCUST2">
        /// The value for the parameter MTCUST2
        /// </param>
        /// <param name="__paramOriginal_MTCUST2">
        /// The value for the parameter Original_MTCUST2
        /// </param>
        /// <param name="__paramMTCUST3">
        /// The value for the parameter MTCUST3
        /// </param>
        /// <param name="__paramOriginal_MTCUST3">
        /// The value for the parameter Original_MTCUST3
        /// </param>
        /// <param name="__paramMTCUST4">
        /// The value for the parameter MTCUST4
        /// </param>
        /// <param name="__paramOriginal_MTCUST4">
        /// The value for the parameter Original_MTCUST4
        /// </param>
        /// <param name="__paramMTSTMP">
        /// The value for the parameter MTSTMP
        /// </param>
        /// <param name="__paramOriginal_MTSTMP">
        /// The value for the parameter Original_MTSTMP
        /// </param>
        /// <param name="__paramMTDSTMP">
        /// The value for the parameter MTDSTMP
        /// </param>
        /// <param name="__paramOriginal_MTDSTMP">
        /// The value for the parameter Original_MTDSTMP
        /// </param>
        /// <param name="__paramMTTSTMP">
        /// The value for the parameter MTTSTMP
        /// </param>
        /// <param name="__paramOriginal_MTTSTMP">
        /// The value for the parameter Original_MTTSTMP
        /// </param>
        /// <param name="dbconnection">
        /// The connection to the database the user wants to run the stored procedure on
        /// </param>
        /// <param name="recordsaffected">
        /// Returns the number of records affected by the stored procedure
        /// </param>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportMaterial_UPDATE ( @Original_MTID System.Double, @MTF" +
            "RID System.Double, @Original_MTFRID System.Double, @MTTNUM System.String, @Origin" +
            "al_MTTNUM System.String, @MTRDDTM System.String, @Original_MTRDDTM System.String," +
            " @MTQTY System.Double, @Original_MTQTY System.Double, @MTQTUOM System.String, @Or" +
            "iginal_MTQTUOM System.String, @MTDESC System.String, @Original_MTDESC System.Stri" +
            "ng, @MTPO System.String, @Original_MTPO System.String, @MTCUST1 System.String, @O" +
            "riginal_MTCUST1 System.String, @MTCUST2 System.DateTime, @Original_MTCUST2 System" +
            ".DateTime, @MTCUST3 System.Boolean, @Original_MTCUST3 System.Boolean, @MTCUST4 Sys" +
            "tem.Double, @Original_MTCUST4 System.Double, @MTSTMP System.String, @Original_MTST" +
            "MP System.String, @MTDSTMP System.DateTime, @Original_MTDSTMP System.DateTime, @MT" +
            "TSTMP System.DateTime, @Original_MTTSTMP System.DateTime) AS UPDATE PJF_FIELDREPOR" +
            "TS_MATERIAL SET MTFRID=@MTFRID, MTTNUM=@MTTNUM, MTRDDTM=@MTRDDTM, MTQTY=@MTQTY, MTQ" +
            "TUOM=@MTQTUOM, MTDESC=@MTDESC, MTPO=@MTPO, MTCUST1=@MTCUST1, MTCUST2=@MTCUST2, MTCUS" +
            "T3=@MTCUST3, MTCUST4=@MTCUST4, MTSTMP=@MTSTMP, MTDSTMP=@MTDSTMP, MTTSTMP=@MTTSTMP W" +
            "HERE MTID=@Original_MTID and MTFRID=@Original_MTFRID and MTTNUM=@Original_MTTNUM a" +
            "nd MTRDDTM=@Original_MTRDDTM and MTQTY=@Original_MTQTY and MTQTUOM=@Original_MTQTU" +
            "OM and MTDESC=@Original_MTDESC and MTPO=@Original_MTPO and MTCUST1=@Original_MTCUS" +
            "T1 and MTCUST2=@Original_MTCUST2 and MTCUST3=@Original_MTCUST3 and MTCUST4=@Origin" +
            "al_MTCUST4 and MTSTMP=@Original_MTSTMP and MTDSTMP=@Original_MTDSTMP and MTTSTMP=@O" +
            "riginal_MTTSTMP SELECT_BACK_COLUMNS = MTCUST2 as DateTime, MTSTMP as String, MTDST" +
            "MP as DateTime, MTTSTMP as DateTime BY MTID as Double")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                "PJF_FIELDREPORTS_MATERIAL"}, new string[] {
                "PJF_FIELDREPORTS_MATERIAL"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsD" +
            "ata.StoredProcedures;spPJFieldReportMaterial_UPDATE [!Double:MTID:Original:@Origin" +
            "al_MTID], [!Double:MTFRID:Default:@MTFRID], [!Double:MTFRID:Original:@Original_MT" +
            "FRID], [!String:MTTNUM:Default:@MTTNUM], [!String:MTTNUM:Original:@Original_MTTNU" +
            "M], [!String:MTRDDTM:Default:@MTRDDTM], [!String:MTRDDTM:Original:@Original_MTRDDT" +
            "M], [!Double:MTQTY:Default:@MTQTY], [!Double:MTQTY:Original:@Original_MTQTY], [!St" +
            "ring:MTQTUOM:Default:@MTQTUOM], [!String:MTQTUOM:Original:@Original_MTQTUOM], [!St" +
            "ring:MTDESC:Default:@MTDESC], [!String:MTDESC:Original:@Original_MTDESC], [!String" +
            ":MTPO:Default:@MTPO], [!String:MTPO:Original:@Original_MTPO], [!String:MTCUST1:Def" +
            "ault:@MTCUST1], [!String:MTCUST1:Original:@Original_MTCUST1], [!DateTime:MTCUST2:" +
            "Default:@MTCUST2], [!DateTime:MTCUST2:Original:@Original_MTCUST2], [!Boolean:MTCUS" +
            "T3:Default:@MTCUST3], [!Boolean:MTCUST3:Original:@Original_MTCUST3], [!Double:MTCUS" +
            "T4:Default:@MTCUST4], [!Double:MTCUST4:Original:@Original_MTCUST4], [!String:MTSTM" +
            "P:Default:@MTSTMP], [!String:MTSTMP:Original:@Original_MTSTMP], [!DateTime:MTDSTMP" +
            ":Default:@MTDSTMP], [!DateTime:MTDSTMP:Original:@Original_MTDSTMP], [!DateTime:MTT" +
            "STMP:Default:@MTTSTMP], [!DateTime:MTTSTMP:Original:@Original_MTTSTMP]")]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_MATERIAL")]
        public static DataTable spPJFieldReportMaterial_UPDATE(double __paramOriginal_MTID, double __paramMTFRID, double __paramOriginal_MTFRID, string __paramMTTNUM, string __paramOriginal_MTTNUM, string __paramMTRDDTM, string __paramOriginal_MTRDDTM, double __paramMTQTY, double __paramOriginal_MTQTY, string __paramMTQTUOM, string __paramOriginal_MTQTUOM, string __paramMTDESC, string __paramOriginal_MTDESC, string __paramMTPO, string __paramOriginal_MTPO, string __paramMTCUST1, string __paramOriginal_MTCUST1, object __paramMTCUST2, object __paramOriginal_MTCUST2, bool __paramMTCUST3, bool __paramOriginal_MTCUST3, double __paramMTCUST4, double __paramOriginal_MTCUST4, string __paramMTSTMP, string __paramOriginal_MTSTMP, object __paramMTDSTMP, object __paramOriginal_MTDSTMP, object __paramMTTSTMP, object __paramOriginal_MTTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            // Every caller passes its connection in, so a missing one is rejected here with a
            // StoredProcedureException before any hashtable or query is built.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Declare placeholder for return value, make call and return return value
            recordsaffected = 0;
            // Fill Hashtable with parameters passed in
            Hashtable setColumns = new Hashtable();
            // The keys in setColumns are the real column names and the values are the new
            // contents. Hashtable.Add throws ArgumentException on a repeated key, so each column
            // may appear only once.
            setColumns.Add("MTFRID", ((double)(__paramMTFRID)));
            setColumns.Add("MTTNUM", __paramMTTNUM);
            setColumns.Add("MTRDDTM", __paramMTRDDTM);
            setColumns.Add("MTQTY", ((double)(__paramMTQTY)));
            setColumns.Add("MTQTUOM", __paramMTQTUOM);
            setColumns.Add("MTDESC", __paramMTDESC);
            setColumns.Add("MTPO", __paramMTPO);
            setColumns.Add("MTCUST1", __paramMTCUST1);
            // MTCUST2 is typed object so that null and DBNull can reach the column unchanged.
            // Convert.ToDateTime would turn null into DateTime.MinValue and throw
            // InvalidCastException on DBNull, so both are passed through as given. Any other value
            // is converted. A string such as "3/4/2010" is parsed with the current culture, so the
            // same text can give a different date on another machine, and text that is not a date
            // throws FormatException.
            setColumns.Add("MTCUST2", ((__paramMTCUST2 == null) 
                            || (__paramMTCUST2 is System.DBNull)) ? __paramMTCUST2 : System.Convert.ToDateTime(__paramMTCUST2));
            setColumns.Add("MTCUST3", __paramMTCUST3);
            setColumns.Add("MTCUST4", ((double)(__paramMTCUST4)));
            setColumns.Add("MTSTMP", __paramMTSTMP);
            // Same null and DBNull pass-through as MTCUST2. This keeps an empty stored stamp empty
            // instead of writing DateTime.MinValue.
            setColumns.Add("MTDSTMP", ((__paramMTDSTMP == null) 
                            || (__paramMTDSTMP is System.DBNull)) ? __paramMTDSTMP : System.Convert.ToDateTime(__paramMTDSTMP));
            // Same null and DBNull pass-through as MTCUST2 and MTDSTMP.
            setColumns.Add("MTTSTMP", ((__paramMTTSTMP == null) 
                            || (__paramMTTSTMP is System.DBNull)) ? __paramMTTSTMP : System.Convert.ToDateTime(__paramMTTSTMP));
            // This Hashtable represents the past in values for a WHERE clause support CNC processing
            Hashtable pastInValues = new Hashtable();
            // The filter text given to ExecuteNonQuery names its values by these exact keys, such
            // as __paramOriginal_MTID. Renaming a key here without changing the filter string, or
            // the other way round, leaves that comparison without a value. The new values are
            // added as well, under names without the Original_ prefix, so that both sets are
            // present.
            pastInValues.Add("__paramOriginal_MTID", __paramOriginal_MTID);
            pastInValues.Add("__paramMTFRID", __paramMTFRID);
            pastInValues.Add("__paramOriginal_MTFRID", __paramOriginal_MTFRID);
            pastInValues.Add("__paramMTTNUM", __paramMTTNUM);
            pastInValues.Add("__paramOriginal_MTTNUM", __paramOriginal_MTTNUM);
            pastInValues.Add("__paramMTRDDTM", __paramMTRDDTM);
            pastInValues.Add("__paramOriginal_MTRDDTM", __paramOriginal_MTRDDTM);
            pastInValues.Add("__paramMTQTY", __paramMTQTY);
            pastInValues.Add("__paramOriginal_MTQTY", __paramOriginal_MTQTY);
            pastInValues.Add("__paramMTQTUOM", __paramMTQTUOM);
            pastInValues.Add("__paramOriginal_MTQTUOM", __paramOriginal_MTQTUOM);
            pastInValues.Add("__paramMTDESC", __paramMTDESC);
            pastInValues.Add("__paramOriginal_MTDESC", __paramOriginal_MTDESC);
            pastInValues.Add("__paramMTPO", __paramMTPO);
            pastInValues.Add("__paramOriginal_MTPO", __paramOriginal_MTPO);
            pastInValues.Add("__paramMTCUST1", __paramMTCUST1);
            pastInValues.Add("__paramOriginal_MTCUST1", __paramOriginal_MTCUST1);
            // The original values for MTCUST2, MTDSTMP and MTTSTMP are stored as passed, with no
            // conversion. A DateTime, a string, null or DBNull each reaches the comparison in its
            // own form.
            pastInValues.Add("__paramMTCUST2", __paramMTCUST2);
            pastInValues.Add("__paramOriginal_MTCUST2", __paramOriginal_MTCUST2);
            pastInValues.Add("__paramMTCUST3", __paramMTCUST3);
            pastInValues.Add("__paramOriginal_MTCUST3", __paramOriginal_MTCUST3);
            pastInValues.Add("__paramMTCUST4", __paramMTCUST4);
            pastInValues.Add("__paramOriginal_MTCUST4", __paramOriginal_MTCUST4);
            pastInValues.Add("__paramMTSTMP", __paramMTSTMP);
            pastInValues.Add("__paramOriginal_MTSTMP", __paramOriginal_MTSTMP);
            pastInValues.Add("__paramMTDSTMP", __paramMTDSTMP);
            pastInValues.Add("__paramOriginal_MTDSTMP", __paramOriginal_MTDSTMP);
            pastInValues.Add("__paramMTTSTMP", __paramMTTSTMP);
            pastInValues.Add("__paramOriginal_MTTSTMP", __paramOriginal_MTTSTMP);
            // selcols lists the columns named after SELECT_BACK_COLUMNS in the attribute, keyed by
            // MTID. These are the values read back after the write. Their names and types must
            // match that attribute: MTID Double, MTCUST2 DateTime, MTSTMP String, MTDSTMP DateTime
            // and MTTSTMP DateTime.
            DataTable selcols = new DataTable();
            selcols.Columns.Add("MTID", System.Type.GetType("System.Double"));
            selcols.Columns.Add("MTCUST2", System.Type.GetType("System.DateTime"));
            selcols.Columns.Add("MTSTMP", System.Type.GetType("System.String"));
            selcols.Columns.Add("MTDSTMP", System.Type.GetType("System.DateTime"));
            selcols.Columns.Add("MTTSTMP", System.Type.GetType("System.DateTime"));
            // Start Procedure Body
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_MATERIAL", " MTID = __paramOriginal_MTID   AND   MTFRID = _" +
                    "_paramOriginal_MTFRID   AND   MTTNUM = __paramOriginal_MTTNUM   AND   MTRDDTM = __p" +
                    "aramOriginal_MTRDDTM   AND   MTQTY = __paramOriginal_MTQTY   AND   MTQTUOM = __par" +
                    "amOriginal_MTQTUOM   AND   MTDESC = __paramOriginal_MTDESC   AND   MTPO = __paramOriginal" +
                    "_MTPO   AND   MTCUST1 = __paramOriginal_MTCUST1   AND   MTCUST2 = __paramOriginal_MTCUS" +
                    "T2   AND   MTCUST3 = __paramOriginal_MTCUST3   AND   MTCUST4 = __paramOriginal_MTCUST4 " +
                    "  AND   MTSTMP = __paramOriginal_MTSTMP   AND   MTDSTMP = __paramOriginal_MTDSTMP   AND " +
                    "  MTTSTMP = __paramOriginal_MTTSTMP ", pastInValues, setColumns, QueryType.Update, selcols, out recordsaffected);
            // End Procedure Body
            if ((selcols.Columns.Count > 0)) {
                // The same table that was passed to ExecuteNonQuery is returned, so the caller
                // gets whatever the call placed in it.
                return selcols;
            }
            return null;
        }
        
        /// <param name="__paramMTID">
        /// The value for the parameter MTID
        /// </param>
        /// <param name="__paramMTFRID">
        /// The value for the parameter MTFRID
        /// </param>
        /// <param name="__paramMTTNUM">
        /// The value for the parameter MTTNUM
        /// </param>
        /// <param name="__paramMTRDDTM">
        /// The value for the parameter MTRDDTM
        /// </param>
        /// <param name="__paramMTQTY">
        /// The value for the parameter MTQTY
        /// </param>
        /// <param name="__paramMTQTUOM">
        /// The value for the parameter MTQTUOM
        /// </param>
        /// <param name="__paramMTDESC">
        /// The value for the parameter MTDESC
        /// </param>
        /// <param name="__paramMTPO">
        /// The value for the parameter MTPO
        /// </param>
        /// <param name="__paramMTCUST1">
        /// The value for the parameter MTCUST1
        /// </param>
        /// <param name="__paramMTCUST2">
        /// The value for the parameter MTCUST2
        /// </param>
        /// <param name="__paramMTCUST3">
        /// The value for the parameter MTCUST3
        /// </param>
        /// <param name="__paramMTCUST4">
        /// The value for the parameter MTCUST4
        /// </param>
        /// <param name="__paramMTSTMP">
        /// The value for the parameter MTSTMP
        /// </param>
        /// <param name="__paramMTDSTMP">
        /// The value for the parameter MTDSTMP
        /// </param>
        /// <param name="__paramMTTSTMP">
        /// The value for the parameter MTTSTMP
        /// </param>
        /// <param name="__paramMTRWID">
        /// The value for the parameter MTRWID
        /// </param>
        /// <param name="dbconnection">
        /// The connection to the database the user wants to run the stored procedure on
        /// </param>
        /// <param name="recordsaffected">
        /// Returns the number of records affected by the stored procedure
        /// </param>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportMaterial_INSERT (@MTID System.Double, @MTFRID System.Do" +
            "uble, @MTTNUM System.String, @MTRDDTM System.String, @MTQTY System.Double, @MTQTUO" +
            "M System.String, @MTDESC System.String, @MTPO System.String, @MTCUST1 System.Stri" +
            "ng, @MTCUST2 System.DateTime, @MTCUST3 System.Boolean, @MTCUST4 System.Double, @MT" +
            "STMP System.String, @MTDSTMP System.DateTime, @MTTSTMP System.DateTime, @MTRWID Sy" +
            "stem.String) AS INSERT INTO PJF_FIELDREPORTS_MATERIAL (MTID, MTFRID, MTTNUM, MTRDDT" +
            "M, MTQTY, MTQTUOM, MTDESC, MTPO, MTCUST1, MTCUST2, MTCUST3, MTCUST4, MTSTMP, MTDSTMP" +
            ", MTTSTMP, MTRWID) VALUES(@MTID, @MTFRID, @MTTNUM, @MTRDDTM, @MTQTY, @MTQTUOM, @MTDE" +
            "SC, @MTPO, @MTCUST1, @MTCUST2, @MTCUST3, @MTCUST4, @MTSTMP, @MTDSTMP, @MTTSTMP, @MT" +
            "RWID) SELECT_BACK_COLUMNS = MTCUST2 as DateTime, MTSTMP as String, MTDSTMP as DateTi" +
            "me, MTTSTMP as DateTime BY MTID as Double")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                "PJF_FIELDREPORTS_MATERIAL"}, new string[] {
                "PJF_FIELDREPORTS_MATERIAL"})]
        [StoredProcedureCallAttribute(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportMaterial_INSERT [!Double:MTID:Default:@MTID], [!Double:MTFRID:Default:@MTFRID], [!String:MTTNUM:Default:@MTTNUM], [!String:MTRDDTM:Default:@MTRDDTM], [!Double:MTQTY:Default:@MTQTY], [!String:MTQTUOM:Default:@MTQTUOM], [!String:MTDESC:Default:@MTDESC], [!String:MTPO:Default:@MTPO], [!String:MTCUST1:Default:@MTCUST1], [!DateTime:MTCUST2:Default:@MTCUST2], [!Boolean:MTCUST3:Default:@MTCUST3], [!Double:MTCUST4:Default:@MTCUST4], [!String:MTSTMP:Default:@MTSTMP], [!DateTime:MTDSTMP:Default:@MTDSTMP], [!DateTime:MTTSTMP:Default:@MTTSTMP], [!String:MTRWID:Default:@MTRWID]")]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_MATERIAL")]
        public static DataTable spPJFieldReportMaterial_INSERT(double __paramMTID, double __paramMTFRID, string __paramMTTNUM, string __paramMTRDDTM, double __paramMTQTY, string __paramMTQTUOM, string __paramMTDESC, string __paramMTPO, string __paramMTCUST1, object __paramMTCUST2, bool __paramMTCUST3, double __paramMTCUST4, string __paramMTSTMP, object __paramMTDSTMP, object __paramMTTSTMP, string __paramMTRWID, IDataBridge dbconnection, out int recordsaffected) {
            // Every caller passes its connection in, so a missing one is rejected here with a
            // StoredProcedureException before any hashtable or query is built.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Declare placeholder for return value, make call and return return value
            recordsaffected = 0;
            // Fill Hashtable with parameters passed in
            Hashtable addColumns = new Hashtable();
            // addColumns holds every column of the new row, including MTID and MTRWID, keyed by
            // column name. Hashtable.Add throws ArgumentException on a repeated key.
            addColumns.Add("MTID", ((double)(__paramMTID)));
            addColumns.Add("MTFRID", ((double)(__paramMTFRID)));
            addColumns.Add("MTTNUM", __paramMTTNUM);
            addColumns.Add("MTRDDTM", __paramMTRDDTM);
            addColumns.Add("MTQTY", ((double)(__paramMTQTY)));
            addColumns.Add("MTQTUOM", __paramMTQTUOM);
            addColumns.Add("MTDESC", __paramMTDESC);
            addColumns.Add("MTPO", __paramMTPO);
            addColumns.Add("MTCUST1", __paramMTCUST1);
            // Null and DBNull pass through unchanged, because Convert.ToDateTime would give
            // DateTime.MinValue for null and throw for DBNull. Any other value is converted, and a
            // string is parsed with the current culture.
            addColumns.Add("MTCUST2", ((__paramMTCUST2 == null) 
                            || (__paramMTCUST2 is System.DBNull)) ? __paramMTCUST2 : System.Convert.ToDateTime(__paramMTCUST2));
            addColumns.Add("MTCUST3", __paramMTCUST3);
            addColumns.Add("MTCUST4", ((double)(__paramMTCUST4)));
            addColumns.Add("MTSTMP", __paramMTSTMP);
            // Same null and DBNull pass-through as MTCUST2.
            addColumns.Add("MTDSTMP", ((__paramMTDSTMP == null) 
                            || (__paramMTDSTMP is System.DBNull)) ? __paramMTDSTMP : System.Convert.ToDateTime(__paramMTDSTMP));
            // Same null and DBNull pass-through as MTCUST2.
            addColumns.Add("MTTSTMP", ((__paramMTTSTMP == null) 
                            || (__paramMTTSTMP is System.DBNull)) ? __paramMTTSTMP : System.Convert.ToDateTime(__paramMTTSTMP));
            addColumns.Add("MTRWID", __paramMTRWID);
            // This Hashtable represents the past in values for a WHERE clause support CNC processing
            Hashtable pastInValues = new Hashtable();
            // The filter for the insert is empty, so these keyed values are passed along with the
            // call but no condition names them.
            pastInValues.Add("__paramMTID", __paramMTID);
            pastInValues.Add("__paramMTFRID", __paramMTFRID);
            pastInValues.Add("__paramMTTNUM", __paramMTTNUM);
            pastInValues.Add("__paramMTRDDTM", __paramMTRDDTM);
            pastInValues.Add("__paramMTQTY", __paramMTQTY);
            pastInValues.Add("__paramMTQTUOM", __paramMTQTUOM);
            pastInValues.Add("__paramMTDESC", __paramMTDESC);
            pastInValues.Add("__paramMTPO", __paramMTPO);
            pastInValues.Add("__paramMTCUST1", __paramMTCUST1);
            pastInValues.Add("__paramMTCUST2", __paramMTCUST2);
            pastInValues.Add("__paramMTCUST3", __paramMTCUST3);
            pastInValues.Add("__paramMTCUST4", __paramMTCUST4);
            pastInValues.Add("__paramMTSTMP", __paramMTSTMP);
            pastInValues.Add("__paramMTDSTMP", __paramMTDSTMP);
            pastInValues.Add("__paramMTTSTMP", __paramMTTSTMP);
            pastInValues.Add("__paramMTRWID", __paramMTRWID);
            // The same read-back columns as the update, in the same order and with the same types
            // as SELECT_BACK_COLUMNS in the insert attribute.
            DataTable selcols = new DataTable();
            selcols.Columns.Add("MTID", System.Type.GetType("System.Double"));
            selcols.Columns.Add("MTCUST2", System.Type.GetType("System.DateTime"));
            selcols.Columns.Add("MTSTMP", System.Type.GetType("System.String"));
            selcols.Columns.Add("MTDSTMP", System.Type.GetType("System.DateTime"));
            selcols.Columns.Add("MTTSTMP", System.Type.GetType("System.DateTime"));
            // Start Procedure Body
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_MATERIAL", "", pastInValues, addColumns, QueryType.Insert, selcols, out recordsaffected);
            // End Procedure Body
            if ((selcols.Columns.Count > 0)) {
                // The same table that was passed to ExecuteNonQuery is returned, so the caller
                // gets whatever the call placed in it.
                return selcols;
            }
            return null;
        }
        
        /// <param name="__paramOriginal_MTID">
        /// The value for the parameter Original_MTID
        /// </param>
        /// <param name="__paramOriginal_MTFRID">
        /// The value for the parameter Original_MTFRID
        /// </param>
        /// <param name="__paramOriginal_MTTNUM">
        /// The value for the parameter Original_MTTNUM
        /// </param>
        /// <param name="__paramOriginal_MTRDDTM">
        /// The value for the parameter Original_MTRDDTM
        /// </param>
        /// <param name="__paramOriginal_MTQTY">
        /// The value for the parameter Original_MTQTY
        /// </param>
        /// <param name="__paramOriginal_MTQTUOM">
        /// The value for the parameter Original_MTQTUOM
        /// </param>
        /// <param name="__paramOriginal_MTDESC">
        /// The value for the parameter Original_MTDESC
        /// </param>
        /// <param name="__paramOriginal_MTPO">
        /// The value for the parameter Original_MTPO
        /// </param>
        /// <param name="__paramOriginal_MTCUST1">
        /// The value for the parameter Original_MTCUST1
        /// </param>
        /// <param name="__paramOriginal_MTCUST2">
        /// The value for the parameter Original_MTCUST2
        /// </param>
        /// <param name="__paramOriginal_MTCUST3">
        /// The value for the parameter Original_MTCUST3
        /// </param>
        /// <param name="__paramOriginal_MTCUST4">
        /// The value for the parameter Original_MTCUST4
        /// </param>
        /// <param name="__paramOriginal_MTSTMP">
        /// The value for the parameter Original_MTSTMP
        /// </param>
        /// <param name="__paramOriginal_MTDSTMP">
        /// The value for the parameter Original_MTDSTMP
        /// </param>
        /// <param name="__paramOriginal_MTTSTMP">
        /// The value for the parameter Original_MTTSTMP
        /// </param>
        /// <param name="dbconnection">
        /// The connection to the database the user wants to run the stored procedure on
        /// </param>
        /// <param name="recordsaffected">
        /// Returns the number of records affected by the stored procedure
        /// </param>
        [StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportMaterial_DELETE (@Original_MTID System.Double, @Orig" +
            "inal_MTFRID System.Double, @Original_MTTNUM System.String, @Original_MTRDDTM Syst" +
            "em.String, @Original_MTQTY System.Double, @Original_MTQTUOM System.String, @Origi" +
            "nal_MTDESC System.String, @Original_MTPO System.String, @Original_MTCUST1 System.S" +
            "tring, @Original_MTCUST2 System.DateTime, @Original_MTCUST3 System.Boolean, @Origi" +
            "nal_MTCUST4 System.Double, @Original_MTSTMP System.String, @Original_MTDSTMP System" +
            ".DateTime, @Original_MTTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_MATER" +
            "IAL WHERE MTID=@Original_MTID and MTFRID=@Original_MTFRID and MTTNUM=@Original_MTTN" +
            "UM and MTRDDTM=@Original_MTRDDTM and MTQTY=@Original_MTQTY and MTQTUOM=@Original_MT" +
            "QTUOM and MTDESC=@Original_MTDESC and MTPO=@Original_MTPO and MTCUST1=@Original_MTC" +
            "UST1 and MTCUST2=@Original_MTCUST2 and MTCUST3=@Original_MTCUST3 and MTCUST4=@Origi" +
            "nal_MTCUST4 and MTSTMP=@Original_MTSTMP and MTDSTMP=@Original_MTDSTMP and MTTSTMP=@O" +
            "riginal_MTTSTMP")]
        [StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                "PJF_FIELDREPORTS_MATERIAL"}, new string[] {
                "PJF_FIELDREPORTS_MATERIAL"})]
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsD" +
            "ata.StoredProcedures;spPJFieldReportMaterial_DELETE [!Double:MTID:Original:@Origi" +
            "nal_MTID], [!Double:MTFRID:Original:@Original_MTFRID], [!String:MTTNUM:Original:@O" +
            "riginal_MTTNUM], [!String:MTRDDTM:Original:@Original_MTRDDTM], [!Double:MTQTY:Orig" +
            "inal:@Original_MTQTY], [!String:MTQTUOM:Original:@Original_MTQTUOM], [!String:MTDE" +
            "SC:Original:@Original_MTDESC], [!String:MTPO:Original:@Original_MTPO], [!String:MT" +
            "CUST1:Original:@Original_MTCUST1], [!DateTime:MTCUST2:Original:@Original_MTCUST2]," +
            " [!Boolean:MTCUST3:Original:@Original_MTCUST3], [!Double:MTCUST4:Original:@Origina" +
            "l_MTCUST4], [!String:MTSTMP:Original:@Original_MTSTMP], [!DateTime:MTDSTMP:Origina" +
            "l:@Original_MTDSTMP], [!DateTime:MTTSTMP:Original:@Original_MTTSTMP]")]
        [StoredProcedureTableNameAttribute("PJF_FIELDREPORTS_MATERIAL")]
        public static void spPJFieldReportMaterial_DELETE(double __paramOriginal_MTID, double __paramOriginal_MTFRID, string __paramOriginal_MTTNUM, string __paramOriginal_MTRDDTM, double __paramOriginal_MTQTY, string __paramOriginal_MTQTUOM, string __paramOriginal_MTDESC, string __paramOriginal_MTPO, string __paramOriginal_MTCUST1, object __paramOriginal_MTCUST2, bool __paramOriginal_MTCUST3, double __paramOriginal_MTCUST4, string __paramOriginal_MTSTMP, object __paramOriginal_MTDSTMP, object __paramOriginal_MTTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            // Every caller passes its connection in, so a missing one is rejected here with a
            // StoredProcedureException before the query is built.
            if ((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Fill Hashtable with parameters passed in
            Hashtable pastInValues = new Hashtable();
            // A row is removed only when all fifteen stored values equal these originals. If any
            // one has changed since the row was read, the filter matches nothing and
            // recordsaffected reports how many rows were hit. The key names must match the
            // __paramOriginal_ names in the filter text exactly.
            pastInValues.Add("__paramOriginal_MTID", __paramOriginal_MTID);
            pastInValues.Add("__paramOriginal_MTFRID", __paramOriginal_MTFRID);
            pastInValues.Add("__paramOriginal_MTTNUM", __paramOriginal_MTTNUM);
            pastInValues.Add("__paramOriginal_MTRDDTM", __paramOriginal_MTRDDTM);
            pastInValues.Add("__paramOriginal_MTQTY", __paramOriginal_MTQTY);
            pastInValues.Add("__paramOriginal_MTQTUOM", __paramOriginal_MTQTUOM);
            pastInValues.Add("__paramOriginal_MTDESC", __paramOriginal_MTDESC);
            pastInValues.Add("__paramOriginal_MTPO", __paramOriginal_MTPO);
            pastInValues.Add("__paramOriginal_MTCUST1", __paramOriginal_MTCUST1);
            // The date values are stored with no conversion, unlike in the insert and update. The
            // comparison therefore gets the value in whatever form the caller passed.
            pastInValues.Add("__paramOriginal_MTCUST2", __paramOriginal_MTCUST2);
            pastInValues.Add("__paramOriginal_MTCUST3", __paramOriginal_MTCUST3);
            pastInValues.Add("__paramOriginal_MTCUST4", __paramOriginal_MTCUST4);
            pastInValues.Add("__paramOriginal_MTSTMP", __paramOriginal_MTSTMP);
            pastInValues.Add("__paramOriginal_MTDSTMP", __paramOriginal_MTDSTMP);
            pastInValues.Add("__paramOriginal_MTTSTMP", __paramOriginal_MTTSTMP);
            // Declare placeholder for return value, make call and return return value
            recordsaffected = 0;
            // Start Procedure Body
            dbconnection.ExecuteNonQuery("PJF_FIELDREPORTS_MATERIAL", " MTID = __paramOriginal_MTID   AND   MTFRID = _" +
                    "_paramOriginal_MTFRID   AND   MTTNUM = __paramOriginal_MTTNUM   AND   MTRDDTM = __p" +
                    "aramOriginal_MTRDDTM   AND   MTQTY = __paramOriginal_MTQTY   AND   MTQTUOM = __par" +
                    "amOriginal_MTQTUOM   AND   MTDESC = __paramOriginal_MTDESC   AND   MTPO = __paramOriginal" +
                    "_MTPO   AND   MTCUST1 = __paramOriginal_MTCUST1   AND   MTCUST2 = __paramOriginal_MTCUS" +
                    "T2   AND   MTCUST3 = __paramOriginal_MTCUST3   AND   MTCUST4 = __paramOriginal_MTCUST4 " +
                    "  AND   MTSTMP = __paramOriginal_MTSTMP   AND   MTDSTMP = __paramOriginal_MTDSTMP   AND " +
                    "  MTTSTMP = __paramOriginal_MTTSTMP ", pastInValues, null, QueryType.Delete, out recordsaffected);
            // End Procedure Body
        }
    }
}
