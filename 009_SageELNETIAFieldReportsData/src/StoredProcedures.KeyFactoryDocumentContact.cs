namespace Sage.ELNETIA.FieldReportsData
{
    using System;
    using System.Data;
    using System.Collections.Specialized;

    public partial class StoredProcedures
    {
        /// <summary>
        /// Updates the one row of PJM_MASTER_KEY_FACTORY whose five columns still hold the values
        /// first read. The bracketed call parameters follow the method's argument order. Default
        /// marks a new value and Original marks the value read. The SQL in the query attribute must
        /// stay in step with the filter string built below.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{},
                                                                new string[]{},
                                                                new string[]{"PJM_MASTER_KEY_FACTORY"},
                                                                new string[]{"PJM_MASTER_KEY_FACTORY"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJKeyFactory_UPDATE (@KFNAME System.String, @Original_KFNAME System.String, @KFID System.Double, @Original_KFID System.Double, @KFOSTMP System.String, @Original_KFOSTMP System.String, @KFDSTMP System.DateTime, @Original_KFDSTMP System.DateTime, @KFTSTMP System.DateTime, @Original_KFTSTMP System.DateTime) AS UPDATE PJM_MASTER_KEY_FACTORY SET KFNAME=@KFNAME, KFID=@KFID, KFOSTMP=@KFOSTMP, KFDSTMP=@KFDSTMP, KFTSTMP=@KFTSTMP WHERE KFNAME=@Original_KFNAME and KFID=@Original_KFID and KFOSTMP=@Original_KFOSTMP and KFDSTMP=@Original_KFDSTMP and KFTSTMP=@Original_KFTSTMP")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJKeyFactory_UPDATE [!String:KFNAME:Default:@KFNAME], [!String:KFNAME:Original:@Original_KFNAME], [!Double:KFID:Default:@KFID], [!Double:KFID:Original:@Original_KFID], [!String:KFOSTMP:Default:@KFOSTMP], [!String:KFOSTMP:Original:@Original_KFOSTMP], [!DateTime:KFDSTMP:Default:@KFDSTMP], [!DateTime:KFDSTMP:Original:@Original_KFDSTMP], [!DateTime:KFTSTMP:Default:@KFTSTMP], [!DateTime:KFTSTMP:Original:@Original_KFTSTMP]")]
        [Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
        public static System.Data.DataTable spPJKeyFactory_UPDATE(
            System.String __paramKFNAME,
            System.String __paramOriginal_KFNAME,
            System.Double __paramKFID,
            System.Double __paramOriginal_KFID,
            System.String __paramKFOSTMP,
            System.String __paramOriginal_KFOSTMP,
            object __paramKFDSTMP,
            object __paramOriginal_KFDSTMP,
            object __paramKFTSTMP,
            object __paramOriginal_KFTSTMP,
            Sage.Data.ELNETIA.IDataBridge dbconnection,
            out int recordsaffected)
        {
            // Checked before any hash is built. Every method in this class fails the same way on a
            // missing connection, with StoredProcedureException.
            if (dbconnection == null)
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            // Keys here are column names holding the new values to write. The paramHash below is
            // keyed by parameter name and supplies the values the filter refers to.
            System.Collections.Hashtable updateHash = new System.Collections.Hashtable();
            updateHash.Add("KFNAME", __paramKFNAME);
            updateHash.Add("KFID", __paramKFID);
            updateHash.Add("KFOSTMP", __paramKFOSTMP);
            // The dates arrive as object so that null or DBNull can pass through untouched as an
            // empty value. Anything else goes through Convert.ToDateTime, so text that does not
            // parse as a date throws before the bridge is called. Only the new values are
            // converted; the originals in paramHash are passed as given.
            updateHash.Add("KFDSTMP", ((__paramKFDSTMP != null) && !(__paramKFDSTMP is System.DBNull))?Convert.ToDateTime(__paramKFDSTMP):__paramKFDSTMP);
            updateHash.Add("KFTSTMP", ((__paramKFTSTMP != null) && !(__paramKFTSTMP is System.DBNull))?Convert.ToDateTime(__paramKFTSTMP):__paramKFTSTMP);
            System.Collections.Hashtable paramHash = new System.Collections.Hashtable();
            // Every name used in the filter string must be a key here, spelled exactly alike.
            // Renaming one side alone leaves the filter with no value to bind.
            paramHash.Add("__paramKFNAME", __paramKFNAME);
            paramHash.Add("__paramOriginal_KFNAME", __paramOriginal_KFNAME);
            paramHash.Add("__paramKFID", __paramKFID);
            paramHash.Add("__paramOriginal_KFID", __paramOriginal_KFID);
            paramHash.Add("__paramKFOSTMP", __paramKFOSTMP);
            paramHash.Add("__paramOriginal_KFOSTMP", __paramOriginal_KFOSTMP);
            paramHash.Add("__paramKFDSTMP", __paramKFDSTMP);
            paramHash.Add("__paramOriginal_KFDSTMP", __paramOriginal_KFDSTMP);
            paramHash.Add("__paramKFTSTMP", __paramKFTSTMP);
            paramHash.Add("__paramOriginal_KFTSTMP", __paramOriginal_KFTSTMP);
            System.Data.DataTable returnedDataTable = new System.Data.DataTable();
            // All five original values must match, as in the WHERE clause of the query attribute.
            // A row changed after it was read is therefore not matched and keeps its current
            // values.
            dbconnection.ExecuteNonQuery("PJM_MASTER_KEY_FACTORY", " KFNAME = __paramOriginal_KFNAME " + "  AND " + "  KFID = __paramOriginal_KFID " + "  AND " + "  KFOSTMP = __paramOriginal_KFOSTMP " + "  AND " + "  KFDSTMP = __paramOriginal_KFDSTMP " + "  AND " + "  KFTSTMP = __paramOriginal_KFTSTMP " + "", paramHash, updateHash, Sage.Data.ELNETIA.QueryType.Update, returnedDataTable, out recordsaffected);
            // Returns null, not an empty table, when the bridge added no columns, so callers must
            // check for null.
            if (returnedDataTable.Columns.Count > 0)
            {
                return returnedDataTable;
            }
            return null;
        }

        /// <summary>
        /// Adds one row to PJM_MASTER_KEY_FACTORY. It takes only new values, so there are no
        /// Original parameters and no filter.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJKeyFactory_INSERT [!String:KFNAME:Default:@KFNAME], [!Double:KFID:Default:@KFID], [!String:KFOSTMP:Default:@KFOSTMP], [!DateTime:KFDSTMP:Default:@KFDSTMP], [!DateTime:KFTSTMP:Default:@KFTSTMP]")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{},
                                                                new string[]{},
                                                                new string[]{"PJM_MASTER_KEY_FACTORY"},
                                                                new string[]{"PJM_MASTER_KEY_FACTORY"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJKeyFactory_INSERT (@KFNAME System.String, @KFID System.Double, @KFOSTMP System.String, @KFDSTMP System.DateTime, @KFTSTMP System.DateTime) AS INSERT INTO PJM_MASTER_KEY_FACTORY (KFNAME, KFID, KFOSTMP, KFDSTMP, KFTSTMP) VALUES(@KFNAME, @KFID, @KFOSTMP, @KFDSTMP, @KFTSTMP)")]
        [Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
        public static System.Data.DataTable spPJKeyFactory_INSERT(
            System.String __paramKFNAME,
            System.Double __paramKFID,
            System.String __paramKFOSTMP,
            object __paramKFDSTMP,
            object __paramKFTSTMP,
            Sage.Data.ELNETIA.IDataBridge dbconnection,
            out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            System.Collections.Hashtable updateHash = new System.Collections.Hashtable();
            updateHash.Add("KFNAME", __paramKFNAME);
            updateHash.Add("KFID", __paramKFID);
            updateHash.Add("KFOSTMP", __paramKFOSTMP);
            updateHash.Add("KFDSTMP", ((__paramKFDSTMP != null) && !(__paramKFDSTMP is System.DBNull))?Convert.ToDateTime(__paramKFDSTMP):__paramKFDSTMP);
            updateHash.Add("KFTSTMP", ((__paramKFTSTMP != null) && !(__paramKFTSTMP is System.DBNull))?Convert.ToDateTime(__paramKFTSTMP):__paramKFTSTMP);
            System.Collections.Hashtable paramHash = new System.Collections.Hashtable();
            paramHash.Add("__paramKFNAME", __paramKFNAME);
            paramHash.Add("__paramKFID", __paramKFID);
            paramHash.Add("__paramKFOSTMP", __paramKFOSTMP);
            paramHash.Add("__paramKFDSTMP", __paramKFDSTMP);
            paramHash.Add("__paramKFTSTMP", __paramKFTSTMP);
            System.Data.DataTable returnedDataTable = new System.Data.DataTable();
            // An insert has no existing row to match, so the filter is empty and the new row is
            // built from updateHash.
            dbconnection.ExecuteNonQuery("PJM_MASTER_KEY_FACTORY", "", paramHash, updateHash, Sage.Data.ELNETIA.QueryType.Insert, returnedDataTable, out recordsaffected);
            if (returnedDataTable.Columns.Count > 0)
            {
                return returnedDataTable;
            }
            return null;
        }

        /// <summary>
        /// Deletes the row whose five columns equal the values read. Nothing is returned except the
        /// count in recordsaffected.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{},
                                                                new string[]{},
                                                                new string[]{"PJM_MASTER_KEY_FACTORY"},
                                                                new string[]{"PJM_MASTER_KEY_FACTORY"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJKeyFactory_DELETE (@Original_KFNAME System.String, @Original_KFID System.Double, @Original_KFOSTMP System.String, @Original_KFDSTMP System.DateTime, @Original_KFTSTMP System.DateTime) AS DELETE FROM PJM_MASTER_KEY_FACTORY WHERE KFNAME=@Original_KFNAME and KFID=@Original_KFID and KFOSTMP=@Original_KFOSTMP and KFDSTMP=@Original_KFDSTMP and KFTSTMP=@Original_KFTSTMP")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJKeyFactory_DELETE [!String:KFNAME:Original:@Original_KFNAME], [!Double:KFID:Original:@Original_KFID], [!String:KFOSTMP:Original:@Original_KFOSTMP], [!DateTime:KFDSTMP:Original:@Original_KFDSTMP], [!DateTime:KFTSTMP:Original:@Original_KFTSTMP]")]
        [Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
        public static void spPJKeyFactory_DELETE(
            System.String __paramOriginal_KFNAME,
            System.Double __paramOriginal_KFID,
            System.String __paramOriginal_KFOSTMP,
            object __paramOriginal_KFDSTMP,
            object __paramOriginal_KFTSTMP,
            Sage.Data.ELNETIA.IDataBridge dbconnection,
            out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Collections.Hashtable paramHash = new System.Collections.Hashtable();
            paramHash.Add("__paramOriginal_KFNAME", __paramOriginal_KFNAME);
            paramHash.Add("__paramOriginal_KFID", __paramOriginal_KFID);
            paramHash.Add("__paramOriginal_KFOSTMP", __paramOriginal_KFOSTMP);
            // Date originals are passed as given, with none of the DateTime conversion applied to
            // new values in the update and insert.
            paramHash.Add("__paramOriginal_KFDSTMP", __paramOriginal_KFDSTMP);
            paramHash.Add("__paramOriginal_KFTSTMP", __paramOriginal_KFTSTMP);
            recordsaffected = 0;
            // No column values are written, so the update table is null. The cast fixes which
            // ExecuteNonQuery overload that null resolves to.
            dbconnection.ExecuteNonQuery("PJM_MASTER_KEY_FACTORY", " KFNAME = __paramOriginal_KFNAME " + "  AND " + "  KFID = __paramOriginal_KFID " + "  AND " + "  KFOSTMP = __paramOriginal_KFOSTMP " + "  AND " + "  KFDSTMP = __paramOriginal_KFDSTMP " + "  AND " + "  KFTSTMP = __paramOriginal_KFTSTMP " + "", paramHash, (System.Collections.Hashtable)null, Sage.Data.ELNETIA.QueryType.Delete, out recordsaffected);
        }

        /// <summary>
        /// Reads the five key factory columns, using the filter copied from the query attribute.
        /// The column list below, the columns attribute and both alias arrays must name the same
        /// columns in the same order.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJKeyFactory_SCHEMA () AS SELECT KFNAME, KFID, KFOSTMP, KFDSTMP, KFTSTMP FROM PJM_MASTER_KEY_FACTORY WHERE _RNF_= -1,-1")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"KFNAME", "KFID", "KFOSTMP", "KFDSTMP", "KFTSTMP"},
                                                                new string[]{"KFNAME", "KFID", "KFOSTMP", "KFDSTMP", "KFTSTMP"},
                                                                new string[]{"PJM_MASTER_KEY_FACTORY"},
                                                                new string[]{"PJM_MASTER_KEY_FACTORY"})]
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[]{"KFNAME", "KFID", "KFOSTMP", "KFDSTMP", "KFTSTMP"})]
        [Sage.Data.ELNETIA.StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJKeyFactory_SCHEMA ")]
        public static System.Data.DataSet spPJKeyFactory_SCHEMA(
            Sage.Data.ELNETIA.IDataBridge dbconnection,
            out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
            columns.Add("KFNAME");
            columns.Add("KFID");
            columns.Add("KFOSTMP");
            columns.Add("KFDSTMP");
            columns.Add("KFTSTMP");
            System.Collections.Hashtable paramHash = new System.Collections.Hashtable();
            System.Collections.Hashtable sortHash = new System.Collections.Hashtable();
            System.Collections.Hashtable aliasHash = new System.Collections.Hashtable();
            recordsaffected = 0;
            System.Data.DataTable returnedDataTable = null;
            returnedDataTable = dbconnection.ExecuteScan("PJM_MASTER_KEY_FACTORY", " _RNF_ = -1,-1 ", paramHash, sortHash, columns, aliasHash, Sage.Data.ELNETIA.LockAction.NoLockInfo, "");
            ds.Tables.Add(returnedDataTable);
            if (returnedDataTable != null)
            {
                // Clears any sort on the default view so that it follows the row order of the
                // table.
                ds.Tables[0].DefaultView.Sort = "";
                // For reads, the out count is the number of rows returned, not rows written.
                recordsaffected = ds.Tables[0].Rows.Count;
            }
            return ds;
        }

        /// <summary>
        /// Reads every row of PJD_DOCUMENT_DOCUMENT_CONTACT with all 31 columns. There is no
        /// filter, so the result grows with the whole table.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJDocumentContact () AS SELECT DID, DCTYPE, DSEQ, DCID, DDJOB, DDTYPE, DDTID, DDRID, DDSID, DDMID, DDMIID, DDMAID, DDDRID, DDCID, DDCEID, DDCEDID, DDCOID, DDCCID, DDCCDID, DDFRID, DDFEQID, DDFEVID, DDFEXID, DDFRLID, DDFRMID, DDFSBID, DDFRVID, DOSTMP, DDSTMP, DTSTMP, DDFWAID FROM PJD_DOCUMENT_DOCUMENT_CONTACT")]
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[]{"DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDTID", "DDRID", "DDSID", "DDMID", "DDMIID", "DDMAID", "DDDRID", "DDCID", "DDCEID", "DDCEDID", "DDCOID", "DDCCID", "DDCCDID", "DDFRID", "DDFEQID", "DDFEVID", "DDFEXID", "DDFRLID", "DDFRMID", "DDFSBID", "DDFRVID", "DOSTMP", "DDSTMP", "DTSTMP", "DDFWAID"})]
        [Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_DOCUMENT_CONTACT")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJDocumentContact ")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDTID", "DDRID", "DDSID", "DDMID", "DDMIID", "DDMAID", "DDDRID", "DDCID", "DDCEID", "DDCEDID", "DDCOID", "DDCCID", "DDCCDID", "DDFRID", "DDFEQID", "DDFEVID", "DDFEXID", "DDFRLID", "DDFRMID", "DDFSBID", "DDFRVID", "DOSTMP", "DDSTMP", "DTSTMP", "DDFWAID"},
                                                                new string[]{"DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDTID", "DDRID", "DDSID", "DDMID", "DDMIID", "DDMAID", "DDDRID", "DDCID", "DDCEID", "DDCEDID", "DDCOID", "DDCCID", "DDCCDID", "DDFRID", "DDFEQID", "DDFEVID", "DDFEXID", "DDFRLID", "DDFRMID", "DDFSBID", "DDFRVID", "DOSTMP", "DDSTMP", "DTSTMP", "DDFWAID"},
                                                                new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"},
                                                                new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"})]
        public static System.Data.DataSet spPJDocumentContact(
            Sage.Data.ELNETIA.IDataBridge dbconnection,
            out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet ds = new System.Data.DataSet();
            // This list must match the columns attribute and the alias arrays name for name and in
            // order. A column left out here is absent from the returned table.
            System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
            columns.Add("DID");
            columns.Add("DCTYPE");
            columns.Add("DSEQ");
            columns.Add("DCID");
            columns.Add("DDJOB");
            columns.Add("DDTYPE");
            columns.Add("DDTID");
            columns.Add("DDRID");
            columns.Add("DDSID");
            columns.Add("DDMID");
            columns.Add("DDMIID");
            columns.Add("DDMAID");
            columns.Add("DDDRID");
            columns.Add("DDCID");
            columns.Add("DDCEID");
            columns.Add("DDCEDID");
            columns.Add("DDCOID");
            columns.Add("DDCCID");
            columns.Add("DDCCDID");
            columns.Add("DDFRID");
            columns.Add("DDFEQID");
            columns.Add("DDFEVID");
            columns.Add("DDFEXID");
            columns.Add("DDFRLID");
            columns.Add("DDFRMID");
            columns.Add("DDFSBID");
            columns.Add("DDFRVID");
            columns.Add("DOSTMP");
            columns.Add("DDSTMP");
            columns.Add("DTSTMP");
            columns.Add("DDFWAID");
            System.Collections.Hashtable paramHash = new System.Collections.Hashtable();
            System.Collections.Hashtable sortHash = new System.Collections.Hashtable();
            System.Collections.Hashtable aliasHash = new System.Collections.Hashtable();
            recordsaffected = 0;
            System.Data.DataTable returnedDataTable = null;
            returnedDataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_DOCUMENT_CONTACT", "", paramHash, sortHash, columns, aliasHash, Sage.Data.ELNETIA.LockAction.NoLockInfo, "");
            ds.Tables.Add(returnedDataTable);
            if (returnedDataTable != null)
            {
                ds.Tables[0].DefaultView.Sort = "";
                recordsaffected = ds.Tables[0].Rows.Count;
            }
            return ds;
        }

        /// <summary>
        /// Returns the same 31 columns as spPJDocumentContact, limited to rows whose DDFRID equals
        /// the given report id.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDTID", "DDRID", "DDSID", "DDMID", "DDMIID", "DDMAID", "DDDRID", "DDCID", "DDCEID", "DDCEDID", "DDCOID", "DDCCID", "DDCCDID", "DDFRID", "DDFEQID", "DDFEVID", "DDFEXID", "DDFRLID", "DDFRMID", "DDFSBID", "DDFRVID", "DOSTMP", "DDSTMP", "DTSTMP", "DDFWAID"},
                                                                new string[]{"DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDTID", "DDRID", "DDSID", "DDMID", "DDMIID", "DDMAID", "DDDRID", "DDCID", "DDCEID", "DDCEDID", "DDCOID", "DDCCID", "DDCCDID", "DDFRID", "DDFEQID", "DDFEVID", "DDFEXID", "DDFRLID", "DDFRMID", "DDFSBID", "DDFRVID", "DOSTMP", "DDSTMP", "DTSTMP", "DDFWAID"},
                                                                new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"},
                                                                new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"})]
        [Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_DOCUMENT_CONTACT")]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJDocumentContactByFieldReport [!Double:FieldReportId:Default:@FieldReportId]")]
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[]{"DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDTID", "DDRID", "DDSID", "DDMID", "DDMIID", "DDMAID", "DDDRID", "DDCID", "DDCEID", "DDCEDID", "DDCOID", "DDCCID", "DDCCDID", "DDFRID", "DDFEQID", "DDFEVID", "DDFEXID", "DDFRLID", "DDFRMID", "DDFSBID", "DDFRVID", "DOSTMP", "DDSTMP", "DTSTMP", "DDFWAID"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJDocumentContactByFieldReport (@FieldReportId Double) AS SELECT DID, DCTYPE, DSEQ, DCID, DDJOB, DDTYPE, DDTID, DDRID, DDSID, DDMID, DDMIID, DDMAID, DDDRID, DDCID, DDCEID, DDCEDID, DDCOID, DDCCID, DDCCDID, DDFRID, DDFEQID, DDFEVID, DDFEXID, DDFRLID, DDFRMID, DDFSBID, DDFRVID, DOSTMP, DDSTMP, DTSTMP, DDFWAID FROM PJD_DOCUMENT_DOCUMENT_CONTACT WHERE DDFRID=@FieldReportId")]
        public static System.Data.DataSet spPJDocumentContactByFieldReport(
            System.Double __paramFieldReportId,
            Sage.Data.ELNETIA.IDataBridge dbconnection,
            out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
            columns.Add("DID");
            columns.Add("DCTYPE");
            columns.Add("DSEQ");
            columns.Add("DCID");
            columns.Add("DDJOB");
            columns.Add("DDTYPE");
            columns.Add("DDTID");
            columns.Add("DDRID");
            columns.Add("DDSID");
            columns.Add("DDMID");
            columns.Add("DDMIID");
            columns.Add("DDMAID");
            columns.Add("DDDRID");
            columns.Add("DDCID");
            columns.Add("DDCEID");
            columns.Add("DDCEDID");
            columns.Add("DDCOID");
            columns.Add("DDCCID");
            columns.Add("DDCCDID");
            columns.Add("DDFRID");
            columns.Add("DDFEQID");
            columns.Add("DDFEVID");
            columns.Add("DDFEXID");
            columns.Add("DDFRLID");
            columns.Add("DDFRMID");
            columns.Add("DDFSBID");
            columns.Add("DDFRVID");
            columns.Add("DOSTMP");
            columns.Add("DDSTMP");
            columns.Add("DTSTMP");
            columns.Add("DDFWAID");
            System.Collections.Hashtable paramHash = new System.Collections.Hashtable();
            // The key must equal the name used in the filter string below.
            paramHash.Add("__paramFieldReportId", __paramFieldReportId);
            System.Collections.Hashtable sortHash = new System.Collections.Hashtable();
            System.Collections.Hashtable aliasHash = new System.Collections.Hashtable();
            recordsaffected = 0;
            System.Data.DataTable returnedDataTable = null;
            returnedDataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_DOCUMENT_CONTACT", " DDFRID = __paramFieldReportId ", paramHash, sortHash, columns, aliasHash, Sage.Data.ELNETIA.LockAction.NoLockInfo, "");
            ds.Tables.Add(returnedDataTable);
            if (returnedDataTable != null)
            {
                ds.Tables[0].DefaultView.Sort = "";
                recordsaffected = ds.Tables[0].Rows.Count;
            }
            return ds;
        }

        /// <summary>
        /// Returns only ten of the 31 contact columns. Code that reads DDFRVID or the other id
        /// columns from this result will not find them.
        /// </summary>
        [Sage.Data.ELNETIA.StoredProcedureAliasInformation(new string[]{"DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDFRID", "DOSTMP", "DDSTMP", "DTSTMP"},
                                                                new string[]{"DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDFRID", "DOSTMP", "DDSTMP", "DTSTMP"},
                                                                new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"},
                                                                new string[]{"PJD_DOCUMENT_DOCUMENT_CONTACT"})]
        [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJDocumentContactForAllFieldReportHeaders ")]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJDocumentContactForAllFieldReportHeaders () AS SELECT DID, DCTYPE, DSEQ, DCID, DDJOB, DDTYPE, DDFRID, DOSTMP, DDSTMP, DTSTMP FROM PJD_DOCUMENT_DOCUMENT_CONTACT WHERE DDTYPE=14")]
        [Sage.Data.ELNETIA.StoredProcedureColumnsAttribute(new string[]{"DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDFRID", "DOSTMP", "DDSTMP", "DTSTMP"})]
        [Sage.Data.ELNETIA.StoredProcedureTableName("PJD_DOCUMENT_DOCUMENT_CONTACT")]
        public static System.Data.DataSet spPJDocumentContactForAllFieldReportHeaders(
            Sage.Data.ELNETIA.IDataBridge dbconnection,
            out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Collections.Specialized.StringCollection columns = new System.Collections.Specialized.StringCollection();
            columns.Add("DID");
            columns.Add("DCTYPE");
            columns.Add("DSEQ");
            columns.Add("DCID");
            columns.Add("DDJOB");
            columns.Add("DDTYPE");
            columns.Add("DDFRID");
            columns.Add("DOSTMP");
            columns.Add("DDSTMP");
            columns.Add("DTSTMP");
            System.Collections.Hashtable paramHash = new System.Collections.Hashtable();
            System.Collections.Hashtable sortHash = new System.Collections.Hashtable();
            System.Collections.Hashtable aliasHash = new System.Collections.Hashtable();
            recordsaffected = 0;
            System.Data.DataTable returnedDataTable = null;
            // The 14 is a literal in the filter, not a parameter. It must stay equal to the value
            // in the query attribute.
            returnedDataTable = dbconnection.ExecuteScan("PJD_DOCUMENT_DOCUMENT_CONTACT", " DDTYPE = 14 ", paramHash, sortHash, columns, aliasHash, Sage.Data.ELNETIA.LockAction.NoLockInfo, "");
            ds.Tables.Add(returnedDataTable);
            if (returnedDataTable != null)
            {
                ds.Tables[0].DefaultView.Sort = "";
                recordsaffected = ds.Tables[0].Rows.Count;
            }
            return ds;
        }

    }
}
