#pragma warning disable 1591

namespace Sage.ELNETIA.FieldReportsData {
    using System;
    using System.Data;
    using System.Collections;
    using Sage.Data.ELNETIA;
    using System.Collections.Specialized;

    public partial class StoredProcedures {

        
        /// <summary>
        /// Updates one field report with optimistic concurrency: the WHERE of the recorded query
        /// compares fourteen columns to the values the caller read earlier, so if another writer
        /// changed any of them in between, no row matches. SET writes thirteen columns, leaving out
        /// FRID as the key and FRRWID entirely. In the call string each bracketed token gives a
        /// type, a column, Default or Original, and the procedure parameter it fills, so each
        /// column appears once as the new value and once as the old, except FRID, which appears
        /// only as Original.
        /// </summary>
        [StoredProcedureTableName("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReport_UPDATE [!Double:FRID:Original:@Original_FRID], [!String:FRJOB:Default:@FRJOB], [!String:FRJOB:Original:@Original_FRJOB], [!Boolean:FRFIN:Default:@FRFIN], [!Boolean:FRFIN:Original:@Original_FRFIN], [!String:FRDESC:Default:@FRDESC], [!String:FRDESC:Original:@Original_FRDESC], [!DateTime:FRDATE:Default:@FRDATE], [!DateTime:FRDATE:Original:@Original_FRDATE], [!String:FRTYPE:Default:@FRTYPE], [!String:FRTYPE:Original:@Original_FRTYPE], [!String:FRNUM:Default:@FRNUM], [!String:FRNUM:Original:@Original_FRNUM], [!Boolean:FRLOG:Default:@FRLOG], [!Boolean:FRLOG:Original:@Original_FRLOG], [!String:FRCRBY:Default:@FRCRBY], [!String:FRCRBY:Original:@Original_FRCRBY], [!DateTime:FRCRDTE:Default:@FRCRDTE], [!DateTime:FRCRDTE:Original:@Original_FRCRDTE], [!DateTime:FRCRTME:Default:@FRCRTME], [!DateTime:FRCRTME:Original:@Original_FRCRTME], [!String:FRSTMP:Default:@FRSTMP], [!String:FRSTMP:Original:@Original_FRSTMP], [!DateTime:FRDSTMP:Default:@FRDSTMP], [!DateTime:FRDSTMP:Original:@Original_FRDSTMP], [!DateTime:FRTSTMP:Default:@FRTSTMP], [!DateTime:FRTSTMP:Original:@Original_FRTSTMP]")]
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"})]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReport_UPDATE ( @Original_FRID System.Double, @FRJOB System.String, @Original_FRJOB System.String, @FRFIN System.Boolean, @Original_FRFIN System.Boolean, @FRDESC System.String, @Original_FRDESC System.String, @FRDATE System.DateTime, @Original_FRDATE System.DateTime, @FRTYPE System.String, @Original_FRTYPE System.String, @FRNUM System.String, @Original_FRNUM System.String, @FRLOG System.Boolean, @Original_FRLOG System.Boolean, @FRCRBY System.String, @Original_FRCRBY System.String, @FRCRDTE System.DateTime, @Original_FRCRDTE System.DateTime, @FRCRTME System.DateTime, @Original_FRCRTME System.DateTime, @FRSTMP System.String, @Original_FRSTMP System.String, @FRDSTMP System.DateTime, @Original_FRDSTMP System.DateTime, @FRTSTMP System.DateTime, @Original_FRTSTMP System.DateTime) AS UPDATE PJF_FIELDREPORTS_FIELD_REPORT SET FRJOB=@FRJOB, FRFIN=@FRFIN, FRDESC=@FRDESC, FRDATE=@FRDATE, FRTYPE=@FRTYPE, FRNUM=@FRNUM, FRLOG=@FRLOG, FRCRBY=@FRCRBY, FRCRDTE=@FRCRDTE, FRCRTME=@FRCRTME, FRSTMP=@FRSTMP, FRDSTMP=@FRDSTMP, FRTSTMP=@FRTSTMP WHERE FRID=@Original_FRID and FRJOB=@Original_FRJOB and FRFIN=@Original_FRFIN and FRDESC=@Original_FRDESC and FRDATE=@Original_FRDATE and FRTYPE=@Original_FRTYPE and FRNUM=@Original_FRNUM and FRLOG=@Original_FRLOG and FRCRBY=@Original_FRCRBY and FRCRDTE=@Original_FRCRDTE and FRCRTME=@Original_FRCRTME and FRSTMP=@Original_FRSTMP and FRDSTMP=@Original_FRDSTMP and FRTSTMP=@Original_FRTSTMP SELECT_BACK_COLUMNS = FRSTMP as String, FRDSTMP as DateTime, FRTSTMP as DateTime BY FRID as Double")]
        public static DataTable spPJFieldReport_UPDATE(Double __paramOriginal_FRID, String __paramFRJOB, String __paramOriginal_FRJOB, Boolean __paramFRFIN, Boolean __paramOriginal_FRFIN, String __paramFRDESC, String __paramOriginal_FRDESC, Object __paramFRDATE, Object __paramOriginal_FRDATE, String __paramFRTYPE, String __paramOriginal_FRTYPE, String __paramFRNUM, String __paramOriginal_FRNUM, Boolean __paramFRLOG, Boolean __paramOriginal_FRLOG, String __paramFRCRBY, String __paramOriginal_FRCRBY, Object __paramFRCRDTE, Object __paramOriginal_FRCRDTE, Object __paramFRCRTME, Object __paramOriginal_FRCRTME, String __paramFRSTMP, String __paramOriginal_FRSTMP, Object __paramFRDSTMP, Object __paramOriginal_FRDSTMP, Object __paramFRTSTMP, Object __paramOriginal_FRTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            // A null bridge fails fast with StoredProcedureException before any argument is
            // packed; because the method throws, the out parameter does not need to be assigned
            // first.
            if ((dbconnection == null)) throw new StoredProcedureException("Bad Connection");

            // Assigned to satisfy the out rule; the bridge call below takes it as out and sets the
            // final count.
            recordsaffected = 0;
            // New column values, keyed by bare column name, which become the SET list of the
            // update.
            Hashtable parameters = new Hashtable();
            parameters.Add("FRJOB", __paramFRJOB);
            parameters.Add("FRFIN", __paramFRFIN);
            parameters.Add("FRDESC", __paramFRDESC);
            // Date arguments arrive as Object so callers can pass null or DBNull; those pass
            // through unchanged, while any other value goes through Convert.ToDateTime, so a
            // parseable date string becomes a DateTime and a value that cannot be converted throws
            // before the database is touched.
            parameters.Add("FRDATE", ((__paramFRDATE == null) || (__paramFRDATE is System.DBNull)) ? __paramFRDATE : Convert.ToDateTime(__paramFRDATE));
            parameters.Add("FRTYPE", __paramFRTYPE);
            parameters.Add("FRNUM", __paramFRNUM);
            parameters.Add("FRLOG", __paramFRLOG);
            parameters.Add("FRCRBY", __paramFRCRBY);
            // Same null/DBNull pass-through and conversion for the creation date and time columns.
            parameters.Add("FRCRDTE", ((__paramFRCRDTE == null) || (__paramFRCRDTE is System.DBNull)) ? __paramFRCRDTE : Convert.ToDateTime(__paramFRCRDTE));
            parameters.Add("FRCRTME", ((__paramFRCRTME == null) || (__paramFRCRTME is System.DBNull)) ? __paramFRCRTME : Convert.ToDateTime(__paramFRCRTME));
            parameters.Add("FRSTMP", __paramFRSTMP);
            // Same handling for the two stamp dates that are also read back after the write.
            parameters.Add("FRDSTMP", ((__paramFRDSTMP == null) || (__paramFRDSTMP is System.DBNull)) ? __paramFRDSTMP : Convert.ToDateTime(__paramFRDSTMP));
            parameters.Add("FRTSTMP", ((__paramFRTSTMP == null) || (__paramFRTSTMP is System.DBNull)) ? __paramFRTSTMP : Convert.ToDateTime(__paramFRTSTMP));

            // Keys spell the __param tokens used in the filter string below. The table carries
            // both new and original values, but the UPDATE filter names only the __paramOriginal_
            // tokens, and date entries here keep the caller's raw object rather than the converted
            // DateTime.
            Hashtable where = new Hashtable();
            where.Add("__paramOriginal_FRID", __paramOriginal_FRID);
            where.Add("__paramFRJOB", __paramFRJOB);
            where.Add("__paramOriginal_FRJOB", __paramOriginal_FRJOB);
            where.Add("__paramFRFIN", __paramFRFIN);
            where.Add("__paramOriginal_FRFIN", __paramOriginal_FRFIN);
            where.Add("__paramFRDESC", __paramFRDESC);
            where.Add("__paramOriginal_FRDESC", __paramOriginal_FRDESC);
            where.Add("__paramFRDATE", __paramFRDATE);
            where.Add("__paramOriginal_FRDATE", __paramOriginal_FRDATE);
            where.Add("__paramFRTYPE", __paramFRTYPE);
            where.Add("__paramOriginal_FRTYPE", __paramOriginal_FRTYPE);
            where.Add("__paramFRNUM", __paramFRNUM);
            where.Add("__paramOriginal_FRNUM", __paramOriginal_FRNUM);
            where.Add("__paramFRLOG", __paramFRLOG);
            where.Add("__paramOriginal_FRLOG", __paramOriginal_FRLOG);
            where.Add("__paramFRCRBY", __paramFRCRBY);
            where.Add("__paramOriginal_FRCRBY", __paramOriginal_FRCRBY);
            where.Add("__paramFRCRDTE", __paramFRCRDTE);
            where.Add("__paramOriginal_FRCRDTE", __paramOriginal_FRCRDTE);
            where.Add("__paramFRCRTME", __paramFRCRTME);
            where.Add("__paramOriginal_FRCRTME", __paramOriginal_FRCRTME);
            where.Add("__paramFRSTMP", __paramFRSTMP);
            where.Add("__paramOriginal_FRSTMP", __paramOriginal_FRSTMP);
            where.Add("__paramFRDSTMP", __paramFRDSTMP);
            where.Add("__paramOriginal_FRDSTMP", __paramOriginal_FRDSTMP);
            where.Add("__paramFRTSTMP", __paramFRTSTMP);
            where.Add("__paramOriginal_FRTSTMP", __paramOriginal_FRTSTMP);

            // Shape for the values read back after the write: FRID as the row key plus FRSTMP,
            // FRDSTMP and FRTSTMP, matching SELECT_BACK_COLUMNS in the recorded query, with the
            // same types as there.
            DataTable returnVal = new DataTable();
            returnVal.Columns.Add("FRID", System.Type.GetType("System.Double"));
            returnVal.Columns.Add("FRSTMP", System.Type.GetType("System.String"));
            returnVal.Columns.Add("FRDSTMP", System.Type.GetType("System.DateTime"));
            returnVal.Columns.Add("FRTSTMP", System.Type.GetType("System.DateTime"));
            // Fourteen equality tests joined by AND, all against original values. Example: if the
            // caller read FRNUM as A1 and another session has since stored A2, the FRNUM test
            // fails and the update touches no row.
            dbconnection.ExecuteNonQuery(@"PJF_FIELDREPORTS_FIELD_REPORT", @" FRID = __paramOriginal_FRID   AND   FRJOB = __paramOriginal_FRJOB   AND   FRFIN = __paramOriginal_FRFIN   AND   FRDESC = __paramOriginal_FRDESC   AND   FRDATE = __paramOriginal_FRDATE   AND   FRTYPE = __paramOriginal_FRTYPE   AND   FRNUM = __paramOriginal_FRNUM   AND   FRLOG = __paramOriginal_FRLOG   AND   FRCRBY = __paramOriginal_FRCRBY   AND   FRCRDTE = __paramOriginal_FRCRDTE   AND   FRCRTME = __paramOriginal_FRCRTME   AND   FRSTMP = __paramOriginal_FRSTMP   AND   FRDSTMP = __paramOriginal_FRDSTMP   AND   FRTSTMP = __paramOriginal_FRTSTMP ", where, parameters, QueryType.UPDATE, returnVal, out recordsaffected);
            // The four columns added above make this count nonzero unless the bridge call removed
            // them, so the null return is reached only in that case.
            if ((returnVal.Columns.Count > 0)) return returnVal;
            return null;
        }
        
        /// <summary>
        /// Inserts one field report with all fifteen columns, including FRID and FRRWID, which
        /// UPDATE does not write; the call string binds only Default values because there is no
        /// earlier row to compare against.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReport_INSERT (@FRID System.Double, @FRJOB System.String, @FRFIN System.Boolean, @FRDESC System.String, @FRDATE System.DateTime, @FRTYPE System.String, @FRNUM System.String, @FRLOG System.Boolean, @FRCRBY System.String, @FRCRDTE System.DateTime, @FRCRTME System.DateTime, @FRSTMP System.String, @FRDSTMP System.DateTime, @FRTSTMP System.DateTime, @FRRWID System.String) AS INSERT INTO PJF_FIELDREPORTS_FIELD_REPORT (FRID, FRJOB, FRFIN, FRDESC, FRDATE, FRTYPE, FRNUM, FRLOG, FRCRBY, FRCRDTE, FRCRTME, FRSTMP, FRDSTMP, FRTSTMP, FRRWID) VALUES(@FRID, @FRJOB, @FRFIN, @FRDESC, @FRDATE, @FRTYPE, @FRNUM, @FRLOG, @FRCRBY, @FRCRDTE, @FRCRTME, @FRSTMP, @FRDSTMP, @FRTSTMP, @FRRWID) SELECT_BACK_COLUMNS = FRSTMP as String, FRDSTMP as DateTime, FRTSTMP as DateTime BY FRID as Double")]
        [StoredProcedureTableName("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReport_INSERT [!Double:FRID:Default:@FRID], [!String:FRJOB:Default:@FRJOB], [!Boolean:FRFIN:Default:@FRFIN], [!String:FRDESC:Default:@FRDESC], [!DateTime:FRDATE:Default:@FRDATE], [!String:FRTYPE:Default:@FRTYPE], [!String:FRNUM:Default:@FRNUM], [!Boolean:FRLOG:Default:@FRLOG], [!String:FRCRBY:Default:@FRCRBY], [!DateTime:FRCRDTE:Default:@FRCRDTE], [!DateTime:FRCRTME:Default:@FRCRTME], [!String:FRSTMP:Default:@FRSTMP], [!DateTime:FRDSTMP:Default:@FRDSTMP], [!DateTime:FRTSTMP:Default:@FRTSTMP], [!String:FRRWID:Default:@FRRWID]")]
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"})]
        public static DataTable spPJFieldReport_INSERT(Double __paramFRID, String __paramFRJOB, Boolean __paramFRFIN, String __paramFRDESC, Object __paramFRDATE, String __paramFRTYPE, String __paramFRNUM, Boolean __paramFRLOG, String __paramFRCRBY, Object __paramFRCRDTE, Object __paramFRCRTME, String __paramFRSTMP, Object __paramFRDSTMP, Object __paramFRTSTMP, String __paramFRRWID, IDataBridge dbconnection, out int recordsaffected) {
            // Same null-bridge check as UPDATE, before any packing.
            if ((dbconnection == null)) throw new StoredProcedureException("Bad Connection");

            recordsaffected = 0;
            // Unlike UPDATE, FRID is a written value here.
            Hashtable parameters = new Hashtable();
            parameters.Add("FRID", __paramFRID);
            parameters.Add("FRJOB", __paramFRJOB);
            parameters.Add("FRFIN", __paramFRFIN);
            parameters.Add("FRDESC", __paramFRDESC);
            // Same null/DBNull pass-through and DateTime conversion as in UPDATE, applied to the
            // five date columns.
            parameters.Add("FRDATE", ((__paramFRDATE == null) || (__paramFRDATE is System.DBNull)) ? __paramFRDATE : Convert.ToDateTime(__paramFRDATE));
            parameters.Add("FRTYPE", __paramFRTYPE);
            parameters.Add("FRNUM", __paramFRNUM);
            parameters.Add("FRLOG", __paramFRLOG);
            parameters.Add("FRCRBY", __paramFRCRBY);
            parameters.Add("FRCRDTE", ((__paramFRCRDTE == null) || (__paramFRCRDTE is System.DBNull)) ? __paramFRCRDTE : Convert.ToDateTime(__paramFRCRDTE));
            parameters.Add("FRCRTME", ((__paramFRCRTME == null) || (__paramFRCRTME is System.DBNull)) ? __paramFRCRTME : Convert.ToDateTime(__paramFRCRTME));
            parameters.Add("FRSTMP", __paramFRSTMP);
            parameters.Add("FRDSTMP", ((__paramFRDSTMP == null) || (__paramFRDSTMP is System.DBNull)) ? __paramFRDSTMP : Convert.ToDateTime(__paramFRDSTMP));
            parameters.Add("FRTSTMP", ((__paramFRTSTMP == null) || (__paramFRTSTMP is System.DBNull)) ? __paramFRTSTMP : Convert.ToDateTime(__paramFRTSTMP));
            // FRRWID is written only by this method among the three writes.
            parameters.Add("FRRWID", __paramFRRWID);

            // Every argument is copied under its __param name, though the empty filter passed
            // below names none of them; date entries stay unconverted.
            Hashtable where = new Hashtable();
            where.Add("__paramFRID", __paramFRID);
            where.Add("__paramFRJOB", __paramFRJOB);
            where.Add("__paramFRFIN", __paramFRFIN);
            where.Add("__paramFRDESC", __paramFRDESC);
            where.Add("__paramFRDATE", __paramFRDATE);
            where.Add("__paramFRTYPE", __paramFRTYPE);
            where.Add("__paramFRNUM", __paramFRNUM);
            where.Add("__paramFRLOG", __paramFRLOG);
            where.Add("__paramFRCRBY", __paramFRCRBY);
            where.Add("__paramFRCRDTE", __paramFRCRDTE);
            where.Add("__paramFRCRTME", __paramFRCRTME);
            where.Add("__paramFRSTMP", __paramFRSTMP);
            where.Add("__paramFRDSTMP", __paramFRDSTMP);
            where.Add("__paramFRTSTMP", __paramFRTSTMP);
            where.Add("__paramFRRWID", __paramFRRWID);

            // Same read-back shape as UPDATE: FRID plus the three stamp columns, as named by
            // SELECT_BACK_COLUMNS.
            DataTable returnVal = new DataTable();
            returnVal.Columns.Add("FRID", System.Type.GetType("System.Double"));
            returnVal.Columns.Add("FRSTMP", System.Type.GetType("System.String"));
            returnVal.Columns.Add("FRDSTMP", System.Type.GetType("System.DateTime"));
            returnVal.Columns.Add("FRTSTMP", System.Type.GetType("System.DateTime"));
            // An empty filter string with QueryType.INSERT: the new row is defined by the
            // parameters table alone.
            dbconnection.ExecuteNonQuery(@"PJF_FIELDREPORTS_FIELD_REPORT", @"", where, parameters, QueryType.INSERT, returnVal, out recordsaffected);
            // As in UPDATE, the four columns added above make the count nonzero unless the bridge
            // call removed them.
            if ((returnVal.Columns.Count > 0)) return returnVal;
            return null;
        }
        
        /// <summary>
        /// Deletes one field report matched on eleven original values. The filter leaves out
        /// FRCRBY, FRCRDTE and FRCRTME, so a row still matches when only those three columns
        /// changed after it was read, while a change to any of the other eleven makes it match
        /// nothing.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReport_DELETE [!Double:FRID:Original:@Original_FRID], [!String:FRJOB:Original:@Original_FRJOB], [!Boolean:FRFIN:Original:@Original_FRFIN], [!String:FRDESC:Original:@Original_FRDESC], [!DateTime:FRDATE:Original:@Original_FRDATE], [!String:FRTYPE:Original:@Original_FRTYPE], [!String:FRNUM:Original:@Original_FRNUM], [!Boolean:FRLOG:Original:@Original_FRLOG], [!String:FRSTMP:Original:@Original_FRSTMP], [!DateTime:FRDSTMP:Original:@Original_FRDSTMP], [!DateTime:FRTSTMP:Original:@Original_FRTSTMP]")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReport_DELETE (@Original_FRID System.Double, @Original_FRJOB System.String, @Original_FRFIN System.Boolean, @Original_FRDESC System.String, @Original_FRDATE System.DateTime, @Original_FRTYPE System.String, @Original_FRNUM System.String, @Original_FRLOG System.Boolean, @Original_FRSTMP System.String, @Original_FRDSTMP System.DateTime, @Original_FRTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRID=@Original_FRID and FRJOB=@Original_FRJOB and FRFIN=@Original_FRFIN and FRDESC=@Original_FRDESC and FRDATE=@Original_FRDATE and FRTYPE=@Original_FRTYPE and FRNUM=@Original_FRNUM and FRLOG=@Original_FRLOG and FRSTMP=@Original_FRSTMP and FRDSTMP=@Original_FRDSTMP and FRTSTMP=@Original_FRTSTMP")]
        [StoredProcedureTableName("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"})]
        public static void spPJFieldReport_DELETE(Double __paramOriginal_FRID, String __paramOriginal_FRJOB, Boolean __paramOriginal_FRFIN, String __paramOriginal_FRDESC, Object __paramOriginal_FRDATE, String __paramOriginal_FRTYPE, String __paramOriginal_FRNUM, Boolean __paramOriginal_FRLOG, String __paramOriginal_FRSTMP, Object __paramOriginal_FRDSTMP, Object __paramOriginal_FRTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            // Same null-bridge check; no table is built before it.
            if ((dbconnection == null)) throw new StoredProcedureException("Bad Connection");

            // Only original values are needed, and date entries are stored as passed, with no
            // DateTime conversion, unlike the parameter tables of UPDATE and INSERT.
            Hashtable where = new Hashtable();
            where.Add("__paramOriginal_FRID", __paramOriginal_FRID);
            where.Add("__paramOriginal_FRJOB", __paramOriginal_FRJOB);
            where.Add("__paramOriginal_FRFIN", __paramOriginal_FRFIN);
            where.Add("__paramOriginal_FRDESC", __paramOriginal_FRDESC);
            where.Add("__paramOriginal_FRDATE", __paramOriginal_FRDATE);
            where.Add("__paramOriginal_FRTYPE", __paramOriginal_FRTYPE);
            where.Add("__paramOriginal_FRNUM", __paramOriginal_FRNUM);
            where.Add("__paramOriginal_FRLOG", __paramOriginal_FRLOG);
            where.Add("__paramOriginal_FRSTMP", __paramOriginal_FRSTMP);
            where.Add("__paramOriginal_FRDSTMP", __paramOriginal_FRDSTMP);
            where.Add("__paramOriginal_FRTSTMP", __paramOriginal_FRTSTMP);

            // Assigned after the where table is built; since nothing is read back, recordsaffected
            // is the method's only output.
            recordsaffected = 0;
            // Passes null for parameters because nothing is written, and uses the overload without
            // a read-back table, matching the void return.
            dbconnection.ExecuteNonQuery(@"PJF_FIELDREPORTS_FIELD_REPORT", @" FRID = __paramOriginal_FRID   AND   FRJOB = __paramOriginal_FRJOB   AND   FRFIN = __paramOriginal_FRFIN   AND   FRDESC = __paramOriginal_FRDESC   AND   FRDATE = __paramOriginal_FRDATE   AND   FRTYPE = __paramOriginal_FRTYPE   AND   FRNUM = __paramOriginal_FRNUM   AND   FRLOG = __paramOriginal_FRLOG   AND   FRSTMP = __paramOriginal_FRSTMP   AND   FRDSTMP = __paramOriginal_FRDSTMP   AND   FRTSTMP = __paramOriginal_FRTSTMP ", where, null, QueryType.DELETE, out recordsaffected);
        }
        
        /// <summary>
        /// Reads the table's column layout: the recorded query takes no arguments and lists fifteen
        /// columns, FRRWID included. The _RNF_ term is passed to the bridge as written.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReport_SCHEMA ")]
        [StoredProcedureTableName("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReport_SCHEMA () AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP ,FRRWID FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE _RNF_= -1,-1")]
        [StoredProcedureColumns(new string[] {"FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP", "FRRWID"})]
        [StoredProcedureAliasInformation(new string[] {"FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP", "FRRWID"}, new string[] {"FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP", "FRRWID"}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"})]
        public static DataSet spPJFieldReport_SCHEMA(IDataBridge dbconnection, out int recordsaffected) {
            if ((dbconnection == null)) throw new StoredProcedureException("Bad Connection");

            // The DataSet is the container returned to the caller; the scan result is added as its
            // first table.
            DataSet returnValue = new DataSet();
            // Column list requested from the scan; its fifteen names match StoredProcedureColumns
            // above, in the same order.
            StringCollection headers = new StringCollection();
            headers.Add("FRID");
            headers.Add("FRJOB");
            headers.Add("FRFIN");
            headers.Add("FRDESC");
            headers.Add("FRDATE");
            headers.Add("FRTYPE");
            headers.Add("FRNUM");
            headers.Add("FRLOG");
            headers.Add("FRCRBY");
            headers.Add("FRCRDTE");
            headers.Add("FRCRTME");
            headers.Add("FRSTMP");
            headers.Add("FRDSTMP");
            headers.Add("FRTSTMP");
            headers.Add("FRRWID");
            // where, orderby and parameters stay empty because the filter names no __param token.
            Hashtable where = new Hashtable();
            Hashtable orderby = new Hashtable();
            Hashtable parameters = new Hashtable();
            // Starts at zero and is replaced by the row count only if the bridge returns a table.
            recordsaffected = 0;
            DataTable results = null;
            // NOLOCK scan with an empty ordering string, the same order later set on the view.
            results = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_FIELD_REPORT", @" _RNF_ = -1,-1 ", where, orderby, headers, parameters, LockAction.NOLOCK, "");
            returnValue.Tables.Add(results);
            // The sort and the count apply only when the bridge returned a table; a returned table
            // with no rows leaves recordsaffected at 0.
            if ((results != null)) {
                returnValue.Tables[0].DefaultView.Sort = "";
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Lists the field reports of one job and report type, leaving out the report whose id is
        /// given, highest FRID first. Example: with rows of FRID 3, 5 and 7 under the same job and
        /// type and FieldReportId 5, the result holds 7 then 3. The call string binds all four
        /// arguments as Default values.
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportByJobReportTypeOrderByFieldReportIndex [!String:Job:Default:@Job], [!String:ReportType:Default:@ReportType], [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportByJobReportTypeOrderByFieldReportIndex (@Job String, @ReportType String, @FieldReportId Double, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRID <> @FieldReportId AND FRJOB = @Job AND FRTYPE = @ReportType AND _RNF_ = 0,0 ORDER BY FRID DESC")]
        [StoredProcedureColumns(new string[] {"FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP"})]
        [StoredProcedureTableName("PJF_FIELDREPORTS_FIELD_REPORT")]
        [StoredProcedureAliasInformation(new string[] {"FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP"}, new string[] {"FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP"}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"}, new string[] {@"PJF_FIELDREPORTS_FIELD_REPORT"})]
        public static DataSet spPJFieldReportByJobReportTypeOrderByFieldReportIndex(String __paramJob, String __paramReportType, Double __paramFieldReportId, String __paramWhereClause, IDataBridge dbconnection, out int recordsaffected) {
            // Same null-bridge check as the other methods.
            if ((dbconnection == null)) throw new StoredProcedureException("Bad Connection");

            DataSet returnValue = new DataSet();
            // Fourteen columns, matching the recorded query; FRRWID is not read here, unlike the
            // schema query.
            StringCollection headers = new StringCollection();
            headers.Add("FRID");
            headers.Add("FRJOB");
            headers.Add("FRFIN");
            headers.Add("FRDESC");
            headers.Add("FRDATE");
            headers.Add("FRTYPE");
            headers.Add("FRNUM");
            headers.Add("FRLOG");
            headers.Add("FRCRBY");
            headers.Add("FRCRDTE");
            headers.Add("FRCRTME");
            headers.Add("FRSTMP");
            headers.Add("FRDSTMP");
            headers.Add("FRTSTMP");
            // Keys spell the __param tokens in the filter below; the arguments go in unchanged,
            // with no conversion.
            Hashtable where = new Hashtable();
            where.Add("__paramJob", __paramJob);
            where.Add("__paramReportType", __paramReportType);
            where.Add("__paramFieldReportId", __paramFieldReportId);
            where.Add("__paramWhereClause", __paramWhereClause);
            // orderby and parameters stay empty; ordering is passed as the last ExecuteScan
            // argument instead.
            Hashtable orderby = new Hashtable();
            Hashtable parameters = new Hashtable();
            recordsaffected = 0;
            DataTable results = null;
            // The filter excludes one id and matches job and type exactly, and FRID DESC is passed
            // as the scan's ordering string.
            results = dbconnection.ExecuteScan(@"PJF_FIELDREPORTS_FIELD_REPORT", @" FRID <> __paramFieldReportId   AND   FRJOB = __paramJob   AND   FRTYPE = __paramReportType   AND   _RNF_ = 0,0 ", where, orderby, headers, parameters, LockAction.NOLOCK, "FRID DESC");
            returnValue.Tables.Add(results);
            if ((results != null)) {
                // Setting the same order on DefaultView makes views bound to the table list rows
                // by descending FRID; the Rows collection itself is not reordered by this sort.
                returnValue.Tables[0].DefaultView.Sort = "FRID DESC";
                // Here recordsaffected counts rows read, not rows changed.
                recordsaffected = returnValue.Tables[0].Rows.Count;
            }
            // The caller receives the DataSet, whose first table holds the scan result.
            return returnValue;
        }
    }
}
