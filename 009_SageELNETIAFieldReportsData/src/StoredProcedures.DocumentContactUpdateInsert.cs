/*
 * Writes rows of the PJD_DOCUMENT_DOCUMENT_CONTACT table through an IDataBridge. One method
 * inserts a new row, and the other rewrites a row found by the earlier value of every column. Both
 * methods reject a null bridge, then put the column values to write in one Hashtable keyed by
 * column name and every argument in a second Hashtable keyed by its parameter name. They pass both
 * tables to ExecuteNonQuery with a four-column DataTable laid out like the SELECT_BACK_COLUMNS
 * clause of the attribute text. The two timestamp arguments arrive as objects so that null or
 * DBNull can pass through, and any other value is turned into a DateTime first. The methods are
 * static and keep no state between calls, so each call builds its own tables, and the count of
 * rows written comes back through the out argument.
 */
namespace Sage.ELNETIA.FieldReportsData
{
    using System;
    using System.Data;
    using System.Collections;
    using Sage.Data.ELNETIA;

    public partial class StoredProcedures
    {
        /// <summary>
        /// A call method to allow executing a query that doesn't return a rowset.
        /// </summary>
        /// <param name="__paramDID"></param>
        /// <param name="__paramOriginal_DID"></param>
        /// <param name="__paramDCTYPE"></param>
        /// <param name="__paramOriginal_DCTYPE"></param>
        /// <param name="__paramDSEQ"></param>
        /// <param name="__paramOriginal_DSEQ"></param>
        /// <param name="__paramDCID"></param>
        /// <param name="__paramOriginal_DCID"></param>
        /// <param name="__paramDDJOB"></param>
        /// <param name="__paramOriginal_DDJOB"></param>
        /// <param name="__paramDDTYPE"></param>
        /// <param name="__paramOriginal_DDTYPE"></param>
        /// <param name="__paramDDTID"></param>
        /// <param name="__paramOriginal_DDTID"></param>
        /// <param name="__paramDDRID"></param>
        /// <param name="__paramOriginal_DDRID"></param>
        /// <param name="__paramDDSID"></param>
        /// <param name="__paramOriginal_DDSID"></param>
        /// <param name="__paramDDMID"></param>
        /// <param name="__paramOriginal_DDMID"></param>
        /// <param name="__paramDDMIID"></param>
        /// <param name="__paramOriginal_DDMIID"></param>
        /// <param name="__paramDDMAID"></param>
        /// <param name="__paramOriginal_DDMAID"></param>
        /// <param name="__paramDDDRID"></param>
        /// <param name="__paramOriginal_DDDRID"></param>
        /// <param name="__paramDDCID"></param>
        /// <param name="__paramOriginal_DDCID"></param>
        /// <param name="__paramDDCEID"></param>
        /// <param name="__paramOriginal_DDCEID"></param>
        /// <param name="__paramDDCEDID"></param>
        /// <param name="__paramOriginal_DDCEDID"></param>
        /// <param name="__paramDDCOID"></param>
        /// <param name="__paramOriginal_DDCOID"></param>
        /// <param name="__paramDDCCID"></param>
        /// <param name="__paramOriginal_DDCCID"></param>
        /// <param name="__paramDDCCDID"></param>
        /// <param name="__paramOriginal_DDCCDID"></param>
        /// <param name="__paramDDFRID"></param>
        /// <param name="__paramOriginal_DDFRID"></param>
        /// <param name="__paramDDFEQID"></param>
        /// <param name="__paramOriginal_DDFEQID"></param>
        /// <param name="__paramDDFEVID"></param>
        /// <param name="__paramOriginal_DDFEVID"></param>
        /// <param name="__paramDDFEXID"></param>
        /// <param name="__paramOriginal_DDFEXID"></param>
        /// <param name="__paramDDFRLID"></param>
        /// <param name="__paramOriginal_DDFRLID"></param>
        /// <param name="__paramDDFRMID"></param>
        /// <param name="__paramOriginal_DDFRMID"></param>
        /// <param name="__paramDDFSBID"></param>
        /// <param name="__paramOriginal_DDFSBID"></param>
        /// <param name="__paramDDFRVID"></param>
        /// <param name="__paramOriginal_DDFRVID"></param>
        /// <param name="__paramDOSTMP"></param>
        /// <param name="__paramOriginal_DOSTMP"></param>
        /// <param name="__paramDDSTMP"></param>
        /// <param name="__paramOriginal_DDSTMP"></param>
        /// <param name="__paramDTSTMP"></param>
        /// <param name="__paramOriginal_DTSTMP"></param>
        /// <param name="__paramDDFWAID"></param>
        /// <param name="__paramOriginal_DDFWAID"></param>
        /// <param name="dbconnection"></param>
        /// <param name="recordsaffected"></param>
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJDocumentContact_UPDATE [!Double:DID:Default:@DID], [!Double:DID:Original:@Original_DID], [!Int16:DCTYPE:Default:@DCTYPE], [!Int16:DCTYPE:Original:@Original_DCTYPE], [!UInt32:DSEQ:Default:@DSEQ], [!UInt32:DSEQ:Original:@Original_DSEQ], [!String:DCID:Default:@DCID], [!String:DCID:Original:@Original_DCID], [!Double:DDJOB:Default:@DDJOB], [!Double:DDJOB:Original:@Original_DDJOB], [!Int16:DDTYPE:Default:@DDTYPE], [!Int16:DDTYPE:Original:@Original_DDTYPE], [!Double:DDTID:Default:@DDTID], [!Double:DDTID:Original:@Original_DDTID], [!Double:DDRID:Default:@DDRID], [!Double:DDRID:Original:@Original_DDRID], [!Double:DDSID:Default:@DDSID], [!Double:DDSID:Original:@Original_DDSID], [!Double:DDMID:Default:@DDMID], [!Double:DDMID:Original:@Original_DDMID], [!Double:DDMIID:Default:@DDMIID], [!Double:DDMIID:Original:@Original_DDMIID], [!Double:DDMAID:Default:@DDMAID], [!Double:DDMAID:Original:@Original_DDMAID], [!Double:DDDRID:Default:@DDDRID], [!Double:DDDRID:Original:@Original_DDDRID], [!Double:DDCID:Default:@DDCID], [!Double:DDCID:Original:@Original_DDCID], [!Double:DDCEID:Default:@DDCEID], [!Double:DDCEID:Original:@Original_DDCEID], [!Double:DDCEDID:Default:@DDCEDID], [!Double:DDCEDID:Original:@Original_DDCEDID], [!Double:DDCOID:Default:@DDCOID], [!Double:DDCOID:Original:@Original_DDCOID], [!Double:DDCCID:Default:@DDCCID], [!Double:DDCCID:Original:@Original_DDCCID], [!Double:DDCCDID:Default:@DDCCDID], [!Double:DDCCDID:Original:@Original_DDCCDID], [!Double:DDFRID:Default:@DDFRID], [!Double:DDFRID:Original:@Original_DDFRID], [!Double:DDFEQID:Default:@DDFEQID], [!Double:DDFEQID:Original:@Original_DDFEQID], [!Double:DDFEVID:Default:@DDFEVID], [!Double:DDFEVID:Original:@Original_DDFEVID], [!Double:DDFEXID:Default:@DDFEXID], [!Double:DDFEXID:Original:@Original_DDFEXID], [!Double:DDFRLID:Default:@DDFRLID], [!Double:DDFRLID:Original:@Original_DDFRLID], [!Double:DDFRMID:Default:@DDFRMID], [!Double:DDFRMID:Original:@Original_DDFRMID], [!Double:DDFSBID:Default:@DDFSBID], [!Double:DDFSBID:Original:@Original_DDFSBID], [!Double:DDFRVID:Default:@DDFRVID], [!Double:DDFRVID:Original:@Original_DDFRVID], [!String:DOSTMP:Default:@DOSTMP], [!String:DOSTMP:Original:@Original_DOSTMP], [!DateTime:DDSTMP:Default:@DDSTMP], [!DateTime:DDSTMP:Original:@Original_DDSTMP], [!DateTime:DTSTMP:Default:@DTSTMP], [!DateTime:DTSTMP:Original:@Original_DTSTMP], [!Double:DDFWAID:Default:@DDFWAID], [!Double:DDFWAID:Original:@Original_DDFWAID]")]
        [StoredProcedureTableName("PJD_DOCUMENT_DOCUMENT_CONTACT")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJDocumentContact_UPDATE (@DID System.Double, @Original_DID System.Double, @DCTYPE System.Int16, @Original_DCTYPE System.Int16, @DSEQ System.UInt32, @Original_DSEQ System.UInt32, @DCID System.String, @Original_DCID System.String, @DDJOB System.Double, @Original_DDJOB System.Double, @DDTYPE System.Int16, @Original_DDTYPE System.Int16, @DDTID System.Double, @Original_DDTID System.Double, @DDRID System.Double, @Original_DDRID System.Double, @DDSID System.Double, @Original_DDSID System.Double, @DDMID System.Double, @Original_DDMID System.Double, @DDMIID System.Double, @Original_DDMIID System.Double, @DDMAID System.Double, @Original_DDMAID System.Double, @DDDRID System.Double, @Original_DDDRID System.Double, @DDCID System.Double, @Original_DDCID System.Double, @DDCEID System.Double, @Original_DDCEID System.Double, @DDCEDID System.Double, @Original_DDCEDID System.Double, @DDCOID System.Double, @Original_DDCOID System.Double, @DDCCID System.Double, @Original_DDCCID System.Double, @DDCCDID System.Double, @Original_DDCCDID System.Double, @DDFRID System.Double, @Original_DDFRID System.Double, @DDFEQID System.Double, @Original_DDFEQID System.Double, @DDFEVID System.Double, @Original_DDFEVID System.Double, @DDFEXID System.Double, @Original_DDFEXID System.Double, @DDFRLID System.Double, @Original_DDFRLID System.Double, @DDFRMID System.Double, @Original_DDFRMID System.Double, @DDFSBID System.Double, @Original_DDFSBID System.Double, @DDFRVID System.Double, @Original_DDFRVID System.Double, @DOSTMP System.String, @Original_DOSTMP System.String, @DDSTMP System.DateTime, @Original_DDSTMP System.DateTime, @DTSTMP System.DateTime, @Original_DTSTMP System.DateTime, @DDFWAID System.Double, @Original_DDFWAID System.Double) AS UPDATE PJD_DOCUMENT_DOCUMENT_CONTACT SET DID=@DID, DCTYPE=@DCTYPE, DSEQ=@DSEQ, DCID=@DCID, DDJOB=@DDJOB, DDTYPE=@DDTYPE, DDTID=@DDTID, DDRID=@DDRID, DDSID=@DDSID, DDMID=@DDMID, DDMIID=@DDMIID, DDMAID=@DDMAID, DDDRID=@DDDRID, DDCID=@DDCID, DDCEID=@DD")]
        [StoredProcedureOriginalQuery("CEID, DDCEDID=@DDCEDID, DDCOID=@DDCOID, DDCCID=@DDCCID, DDCCDID=@DDCCDID, DDFRID=@DDFRID, DDFEQID=@DDFEQID, DDFEVID=@DDFEVID, DDFEXID=@DDFEXID, DDFRLID=@DDFRLID, DDFRMID=@DDFRMID, DDFSBID=@DDFSBID, DDFRVID=@DDFRVID, DOSTMP=@DOSTMP, DDSTMP=@DDSTMP, DTSTMP=@DTSTMP, DDFWAID=@DDFWAID WHERE DID=@Original_DID and DCTYPE=@Original_DCTYPE and DSEQ=@Original_DSEQ and DCID=@Original_DCID and DDJOB=@Original_DDJOB and DDTYPE=@Original_DDTYPE and DDTID=@Original_DDTID and DDRID=@Original_DDRID and DDSID=@Original_DDSID and DDMID=@Original_DDMID and DDMIID=@Original_DDMIID and DDMAID=@Original_DDMAID and DDDRID=@Original_DDDRID and DDCID=@Original_DDCID and DDCEID=@Original_DDCEID and DDCEDID=@Original_DDCEDID and DDCOID=@Original_DDCOID and DDCCID=@Original_DDCCID and DDCCDID=@Original_DDCCDID and DDFRID=@Original_DDFRID and DDFEQID=@Original_DDFEQID and DDFEVID=@Original_DDFEVID and DDFEXID=@Original_DDFEXID and DDFRLID=@Original_DDFRLID and DDFRMID=@Original_DDFRMID and DDFSBID=@Original_DDFSBID and DDFRVID=@Original_DDFRVID and DOSTMP=@Original_DOSTMP and DDSTMP=@Original_DDSTMP and DTSTMP=@Original_DTSTMP and DDFWAID=@Original_DDFWAID SELECT_BACK_COLUMNS = DOSTMP as String, DDSTMP as DateTime, DTSTMP as DateTime BY DID as Double")]
        [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJD_DOCUMENT_DOCUMENT_CONTACT" }, new string[] { "PJD_DOCUMENT_DOCUMENT_CONTACT" })]
        public static DataTable spPJDocumentContact_UPDATE(System.Double __paramDID, System.Double __paramOriginal_DID, System.Int16 __paramDCTYPE, System.Int16 __paramOriginal_DCTYPE, System.UInt32 __paramDSEQ, System.UInt32 __paramOriginal_DSEQ, System.String __paramDCID, System.String __paramOriginal_DCID, System.Double __paramDDJOB, System.Double __paramOriginal_DDJOB, System.Int16 __paramDDTYPE, System.Int16 __paramOriginal_DDTYPE, System.Double __paramDDTID, System.Double __paramOriginal_DDTID, System.Double __paramDDRID, System.Double __paramOriginal_DDRID, System.Double __paramDDSID, System.Double __paramOriginal_DDSID, System.Double __paramDDMID, System.Double __paramOriginal_DDMID, System.Double __paramDDMIID, System.Double __paramOriginal_DDMIID, System.Double __paramDDMAID, System.Double __paramOriginal_DDMAID, System.Double __paramDDDRID, System.Double __paramOriginal_DDDRID, System.Double __paramDDCID, System.Double __paramOriginal_DDCID, System.Double __paramDDCEID, System.Double __paramOriginal_DDCEID, System.Double __paramDDCEDID, System.Double __paramOriginal_DDCEDID, System.Double __paramDDCOID, System.Double __paramOriginal_DDCOID, System.Double __paramDDCCID, System.Double __paramOriginal_DDCCID, System.Double __paramDDCCDID, System.Double __paramOriginal_DDCCDID, System.Double __paramDDFRID, System.Double __paramOriginal_DDFRID, System.Double __paramDDFEQID, System.Double __paramOriginal_DDFEQID, System.Double __paramDDFEVID, System.Double __paramOriginal_DDFEVID, System.Double __paramDDFEXID, System.Double __paramOriginal_DDFEXID, System.Double __paramDDFRLID, System.Double __paramOriginal_DDFRLID, System.Double __paramDDFRMID, System.Double __paramOriginal_DDFRMID, System.Double __paramDDFSBID, System.Double __paramOriginal_DDFSBID, System.Double __paramDDFRVID, System.Double __paramOriginal_DDFRVID, System.String __paramDOSTMP, System.String __paramOriginal_DOSTMP, System.Object __paramDDSTMP, System.Object __paramOriginal_DDSTMP, System.Object __paramDTSTMP, System.Object __paramOriginal_DTSTMP, System.Double __paramDDFWAID, System.Double __paramOriginal_DDFWAID, IDataBridge dbconnection, out int recordsaffected)
        {
            // The null check runs before any table is built, so a missing bridge fails at once
            // with StoredProcedureException instead of a NullReferenceException at the
            // ExecuteNonQuery call near the end.
            if (dbconnection == null)
            {
                // The exception leaves before recordsaffected is assigned, which C# allows because
                // an out argument only has to be set on paths that return normally.
                throw new StoredProcedureException("Bad Connection");
            }
            // An out argument must be assigned on every normal return. This zero is then replaced
            // by the value ExecuteNonQuery writes through its own out argument, so after a normal
            // return the caller sees the bridge's count, not this zero.
            recordsaffected = 0;
            // Holds only the new values, keyed by the bare column names used in the SET list of
            // the procedure text. None of the Original_ arguments go in here, so this table
            // describes what the row becomes, not how it is found. Hashtable keys are
            // case-sensitive by default, and Add throws ArgumentException on a repeated key, so a
            // new column needs a new, distinct key.
            Hashtable parameters = new Hashtable();
            // Each parameter has its column's declared type in the attribute: DSEQ is UInt32, and
            // DCTYPE and DDTYPE are Int16, so the types sent agree with those declared.
            parameters.Add("DID", __paramDID);
            parameters.Add("DCTYPE", __paramDCTYPE);
            parameters.Add("DSEQ", __paramDSEQ);
            // DCID is the only string among the matched columns. A null here is stored as a null
            // value, which Hashtable allows for values though not for keys.
            parameters.Add("DCID", __paramDCID);
            parameters.Add("DDJOB", __paramDDJOB);
            parameters.Add("DDTYPE", __paramDDTYPE);
            // From DDTID onward, each Double identifier column follows the same pattern: the value
            // is boxed as Double under a key equal to the column name. The order of these Add
            // calls does not matter to the Hashtable, which keeps no insertion order.
            parameters.Add("DDTID", __paramDDTID);
            parameters.Add("DDRID", __paramDDRID);
            parameters.Add("DDSID", __paramDDSID);
            parameters.Add("DDMID", __paramDDMID);
            parameters.Add("DDMIID", __paramDDMIID);
            parameters.Add("DDMAID", __paramDDMAID);
            parameters.Add("DDDRID", __paramDDDRID);
            parameters.Add("DDCID", __paramDDCID);
            parameters.Add("DDCEID", __paramDDCEID);
            parameters.Add("DDCEDID", __paramDDCEDID);
            parameters.Add("DDCOID", __paramDDCOID);
            parameters.Add("DDCCID", __paramDDCCID);
            parameters.Add("DDCCDID", __paramDDCCDID);
            parameters.Add("DDFRID", __paramDDFRID);
            parameters.Add("DDFEQID", __paramDDFEQID);
            parameters.Add("DDFEVID", __paramDDFEVID);
            parameters.Add("DDFEXID", __paramDDFEXID);
            parameters.Add("DDFRLID", __paramDDFRLID);
            parameters.Add("DDFRMID", __paramDDFRMID);
            parameters.Add("DDFSBID", __paramDDFSBID);
            parameters.Add("DDFRVID", __paramDDFRVID);
            // DOSTMP is a string stamp passed without conversion, unlike the two DateTime stamps
            // that follow. It is one of the three columns named for read back, together with
            // DDSTMP and DTSTMP.
            parameters.Add("DOSTMP", __paramDOSTMP);
            // The test comes before Convert.ToDateTime because that call turns a null reference
            // into DateTime.MinValue and throws InvalidCastException on DBNull. Testing first
            // keeps null as null and DBNull as DBNull. Any other object is converted: a DateTime
            // passes through unchanged, a string is parsed with the current culture and throws
            // FormatException if it cannot be read, and a type with no DateTime conversion throws
            // InvalidCastException, all before the database is reached.
            parameters.Add("DDSTMP", (((__paramDDSTMP == null) || (__paramDDSTMP is System.DBNull)) ? __paramDDSTMP : System.Convert.ToDateTime(__paramDDSTMP)));
            // DTSTMP gets the same treatment as DDSTMP. Only these two new values are coerced,
            // while their Original_ counterparts go into inputMapping exactly as received.
            parameters.Add("DTSTMP", (((__paramDTSTMP == null) || (__paramDTSTMP is System.DBNull)) ? __paramDTSTMP : System.Convert.ToDateTime(__paramDTSTMP)));
            // With this key, every column in the procedure's SET list has one entry in parameters.
            // DRWID is absent because the update procedure does not set that column.
            parameters.Add("DDFWAID", __paramDDFWAID);
            // Keyed by the C# parameter names with the __param prefix, which are the same tokens
            // written into the filter text passed to ExecuteNonQuery. Each token in that filter,
            // such as __paramOriginal_DID, has a matching key here, so renaming a parameter means
            // changing the key and the filter text together. Both the new values and the Original_
            // values are stored, 62 entries in all.
            Hashtable inputMapping = new Hashtable();
            inputMapping.Add("__paramDID", __paramDID);
            // The filter compares each column to these Original_ values, so every one of them must
            // equal what the row holds now for that row to be matched.
            inputMapping.Add("__paramOriginal_DID", __paramOriginal_DID);
            inputMapping.Add("__paramDCTYPE", __paramDCTYPE);
            inputMapping.Add("__paramOriginal_DCTYPE", __paramOriginal_DCTYPE);
            inputMapping.Add("__paramDSEQ", __paramDSEQ);
            inputMapping.Add("__paramOriginal_DSEQ", __paramOriginal_DSEQ);
            inputMapping.Add("__paramDCID", __paramDCID);
            inputMapping.Add("__paramOriginal_DCID", __paramOriginal_DCID);
            inputMapping.Add("__paramDDJOB", __paramDDJOB);
            inputMapping.Add("__paramOriginal_DDJOB", __paramOriginal_DDJOB);
            inputMapping.Add("__paramDDTYPE", __paramDDTYPE);
            inputMapping.Add("__paramOriginal_DDTYPE", __paramOriginal_DDTYPE);
            inputMapping.Add("__paramDDTID", __paramDDTID);
            inputMapping.Add("__paramOriginal_DDTID", __paramOriginal_DDTID);
            inputMapping.Add("__paramDDRID", __paramDDRID);
            inputMapping.Add("__paramOriginal_DDRID", __paramOriginal_DDRID);
            inputMapping.Add("__paramDDSID", __paramDDSID);
            inputMapping.Add("__paramOriginal_DDSID", __paramOriginal_DDSID);
            inputMapping.Add("__paramDDMID", __paramDDMID);
            inputMapping.Add("__paramOriginal_DDMID", __paramOriginal_DDMID);
            inputMapping.Add("__paramDDMIID", __paramDDMIID);
            inputMapping.Add("__paramOriginal_DDMIID", __paramOriginal_DDMIID);
            inputMapping.Add("__paramDDMAID", __paramDDMAID);
            inputMapping.Add("__paramOriginal_DDMAID", __paramOriginal_DDMAID);
            inputMapping.Add("__paramDDDRID", __paramDDDRID);
            inputMapping.Add("__paramOriginal_DDDRID", __paramOriginal_DDDRID);
            inputMapping.Add("__paramDDCID", __paramDDCID);
            inputMapping.Add("__paramOriginal_DDCID", __paramOriginal_DDCID);
            inputMapping.Add("__paramDDCEID", __paramDDCEID);
            inputMapping.Add("__paramOriginal_DDCEID", __paramOriginal_DDCEID);
            inputMapping.Add("__paramDDCEDID", __paramDDCEDID);
            inputMapping.Add("__paramOriginal_DDCEDID", __paramOriginal_DDCEDID);
            inputMapping.Add("__paramDDCOID", __paramDDCOID);
            inputMapping.Add("__paramOriginal_DDCOID", __paramOriginal_DDCOID);
            inputMapping.Add("__paramDDCCID", __paramDDCCID);
            inputMapping.Add("__paramOriginal_DDCCID", __paramOriginal_DDCCID);
            inputMapping.Add("__paramDDCCDID", __paramDDCCDID);
            inputMapping.Add("__paramOriginal_DDCCDID", __paramOriginal_DDCCDID);
            inputMapping.Add("__paramDDFRID", __paramDDFRID);
            inputMapping.Add("__paramOriginal_DDFRID", __paramOriginal_DDFRID);
            inputMapping.Add("__paramDDFEQID", __paramDDFEQID);
            inputMapping.Add("__paramOriginal_DDFEQID", __paramOriginal_DDFEQID);
            inputMapping.Add("__paramDDFEVID", __paramDDFEVID);
            inputMapping.Add("__paramOriginal_DDFEVID", __paramOriginal_DDFEVID);
            inputMapping.Add("__paramDDFEXID", __paramDDFEXID);
            inputMapping.Add("__paramOriginal_DDFEXID", __paramOriginal_DDFEXID);
            inputMapping.Add("__paramDDFRLID", __paramDDFRLID);
            inputMapping.Add("__paramOriginal_DDFRLID", __paramOriginal_DDFRLID);
            inputMapping.Add("__paramDDFRMID", __paramDDFRMID);
            inputMapping.Add("__paramOriginal_DDFRMID", __paramOriginal_DDFRMID);
            inputMapping.Add("__paramDDFSBID", __paramDDFSBID);
            inputMapping.Add("__paramOriginal_DDFSBID", __paramOriginal_DDFSBID);
            inputMapping.Add("__paramDDFRVID", __paramDDFRVID);
            inputMapping.Add("__paramOriginal_DDFRVID", __paramOriginal_DDFRVID);
            inputMapping.Add("__paramDOSTMP", __paramDOSTMP);
            inputMapping.Add("__paramOriginal_DOSTMP", __paramOriginal_DOSTMP);
            // The timestamps here are the raw objects from the caller, not the converted DateTime
            // values placed in parameters, so the bridge sees the unconverted form under these
            // keys.
            inputMapping.Add("__paramDDSTMP", __paramDDSTMP);
            // Original_DDSTMP and Original_DTSTMP are not converted anywhere in this method, so a
            // string passed for either reaches the filter comparison as a string.
            inputMapping.Add("__paramOriginal_DDSTMP", __paramOriginal_DDSTMP);
            inputMapping.Add("__paramDTSTMP", __paramDTSTMP);
            inputMapping.Add("__paramOriginal_DTSTMP", __paramOriginal_DTSTMP);
            inputMapping.Add("__paramDDFWAID", __paramDDFWAID);
            // With this pair, each of the 31 columns named in the filter has a matching
            // __paramOriginal_ key.
            inputMapping.Add("__paramOriginal_DDFWAID", __paramOriginal_DDFWAID);
            // Laid out like the SELECT_BACK_COLUMNS clause in the attribute text. DID as Double is
            // the column named after BY, and DOSTMP, DDSTMP and DTSTMP are the columns named for
            // read back. The names and types here need to stay in step with that clause. The table
            // is created with columns and no rows.
            DataTable toReturn = new DataTable();
            // Type.GetType with a full System type name resolves from the core library, so each of
            // these calls yields the matching runtime type rather than null.
            toReturn.Columns.Add("DID", System.Type.GetType("System.Double"));
            toReturn.Columns.Add("DOSTMP", System.Type.GetType("System.String"));
            toReturn.Columns.Add("DDSTMP", System.Type.GetType("System.DateTime"));
            toReturn.Columns.Add("DTSTMP", System.Type.GetType("System.DateTime"));
            // The second argument is the row filter, which compares every one of the 31 columns
            // for equality with its Original_ token, joined by AND. A row whose value in any
            // column has changed since the Original_ values were taken no longer meets all 31
            // conditions. The Double identifiers are compared exactly, so a value off by the
            // smallest fraction fails to match. If two rows were identical in every column, both
            // would meet the filter. QueryType.NonQuery selects the path with no rowset, and
            // recordsaffected is taken from this call's out argument.
            dbconnection.ExecuteNonQuery(@"PJD_DOCUMENT_DOCUMENT_CONTACT", @" DID = __paramOriginal_DID   AND   DCTYPE = __paramOriginal_DCTYPE   AND   DSEQ = __paramOriginal_DSEQ   AND   DCID = __paramOriginal_DCID   AND   DDJOB = __paramOriginal_DDJOB   AND   DDTYPE = __paramOriginal_DDTYPE   AND   DDTID = __paramOriginal_DDTID   AND   DDRID = __paramOriginal_DDRID   AND   DDSID = __paramOriginal_DDSID   AND   DDMID = __paramOriginal_DDMID   AND   DDMIID = __paramOriginal_DDMIID   AND   DDMAID = __paramOriginal_DDMAID   AND   DDDRID = __paramOriginal_DDDRID   AND   DDCID = __paramOriginal_DDCID   AND   DDCEID = __paramOriginal_DDCEID   AND   DDCEDID = __paramOriginal_DDCEDID   AND   DDCOID = __paramOriginal_DDCOID   AND   DDCCID = __paramOriginal_DDCCID   AND   DDCCDID = __paramOriginal_DDCCDID   AND   DDFRID = __paramOriginal_DDFRID   AND   DDFEQID = __paramOriginal_DDFEQID   AND   DDFEVID = __paramOriginal_DDFEVID   AND   DDFEXID = __paramOriginal_DDFEXID   AND   DDFRLID = __paramOriginal_DDFRLID   AND   DDFRMID = __paramOriginal_DDFRMID   AND   DDFSBID = __paramOriginal_DDFSBID   AND   DDFRVID = __paramOriginal_DDFRVID   AND   DOSTMP = __paramOriginal_DOSTMP   AND   DDSTMP = __paramOriginal_DDSTMP   AND   DTSTMP = __paramOriginal_DTSTMP   AND   DDFWAID = __paramOriginal_DDFWAID ", inputMapping, parameters, Sage.Data.ELNETIA.QueryType.NonQuery, toReturn, out recordsaffected);
            // The table carries the four columns added above when it reaches the bridge. Null is
            // returned only if it has no columns once ExecuteNonQuery returns, so callers must
            // handle a null result as well as a table.
            if (toReturn.Columns.Count > 0)
            {
                // This is the same DataTable instance that was passed to ExecuteNonQuery, so
                // whatever the bridge put in it is what the caller receives.
                return toReturn;
            }
            // Reached only when toReturn has no columns after ExecuteNonQuery.
            return null;
        }

        /// <summary>
        /// A call method to allow executing a query that doesn't return a rowset.
        /// </summary>
        /// <param name="__paramDID"></param>
        /// <param name="__paramDCTYPE"></param>
        /// <param name="__paramDSEQ"></param>
        /// <param name="__paramDCID"></param>
        /// <param name="__paramDDJOB"></param>
        /// <param name="__paramDDTYPE"></param>
        /// <param name="__paramDDTID"></param>
        /// <param name="__paramDDRID"></param>
        /// <param name="__paramDDSID"></param>
        /// <param name="__paramDDMID"></param>
        /// <param name="__paramDDMIID"></param>
        /// <param name="__paramDDMAID"></param>
        /// <param name="__paramDDDRID"></param>
        /// <param name="__paramDDCID"></param>
        /// <param name="__paramDDCEID"></param>
        /// <param name="__paramDDCEDID"></param>
        /// <param name="__paramDDCOID"></param>
        /// <param name="__paramDDCCID"></param>
        /// <param name="__paramDDCCDID"></param>
        /// <param name="__paramDDFRID"></param>
        /// <param name="__paramDDFEQID"></param>
        /// <param name="__paramDDFEVID"></param>
        /// <param name="__paramDDFEXID"></param>
        /// <param name="__paramDDFRLID"></param>
        /// <param name="__paramDDFRMID"></param>
        /// <param name="__paramDDFSBID"></param>
        /// <param name="__paramDDFRVID"></param>
        /// <param name="__paramDOSTMP"></param>
        /// <param name="__paramDDSTMP"></param>
        /// <param name="__paramDTSTMP"></param>
        /// <param name="__paramDRWID"></param>
        /// <param name="__paramDDFWAID"></param>
        /// <param name="dbconnection"></param>
        /// <param name="recordsaffected"></param>
        [StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJDocumentContact_INSERT [!Double:DID:Default:@DID], [!Int16:DCTYPE:Default:@DCTYPE], [!UInt32:DSEQ:Default:@DSEQ], [!String:DCID:Default:@DCID], [!Double:DDJOB:Default:@DDJOB], [!Int16:DDTYPE:Default:@DDTYPE], [!Double:DDTID:Default:@DDTID], [!Double:DDRID:Default:@DDRID], [!Double:DDSID:Default:@DDSID], [!Double:DDMID:Default:@DDMID], [!Double:DDMIID:Default:@DDMIID], [!Double:DDMAID:Default:@DDMAID], [!Double:DDDRID:Default:@DDDRID], [!Double:DDCID:Default:@DDCID], [!Double:DDCEID:Default:@DDCEID], [!Double:DDCEDID:Default:@DDCEDID], [!Double:DDCOID:Default:@DDCOID], [!Double:DDCCID:Default:@DDCCID], [!Double:DDCCDID:Default:@DDCCDID], [!Double:DDFRID:Default:@DDFRID], [!Double:DDFEQID:Default:@DDFEQID], [!Double:DDFEVID:Default:@DDFEVID], [!Double:DDFEXID:Default:@DDFEXID], [!Double:DDFRLID:Default:@DDFRLID], [!Double:DDFRMID:Default:@DDFRMID], [!Double:DDFSBID:Default:@DDFSBID], [!Double:DDFRVID:Default:@DDFRVID], [!String:DOSTMP:Default:@DOSTMP], [!DateTime:DDSTMP:Default:@DDSTMP], [!DateTime:DTSTMP:Default:@DTSTMP], [!String:DRWID:Default:@DRWID], [!Double:DDFWAID:Default:@DDFWAID]")]
        [StoredProcedureTableName("PJD_DOCUMENT_DOCUMENT_CONTACT")]
        [StoredProcedureOriginalQuery("CREATE PROCEDURE spPJDocumentContact_INSERT (@DID System.Double, @DCTYPE System.Int16, @DSEQ System.UInt32, @DCID System.String, @DDJOB System.Double, @DDTYPE System.Int16, @DDTID System.Double, @DDRID System.Double, @DDSID System.Double, @DDMID System.Double, @DDMIID System.Double, @DDMAID System.Double, @DDDRID System.Double, @DDCID System.Double, @DDCEID System.Double, @DDCEDID System.Double, @DDCOID System.Double, @DDCCID System.Double, @DDCCDID System.Double, @DDFRID System.Double, @DDFEQID System.Double, @DDFEVID System.Double, @DDFEXID System.Double, @DDFRLID System.Double, @DDFRMID System.Double, @DDFSBID System.Double, @DDFRVID System.Double, @DOSTMP System.String, @DDSTMP System.DateTime, @DTSTMP System.DateTime, @DRWID System.String, @DDFWAID System.Double) AS INSERT INTO PJD_DOCUMENT_DOCUMENT_CONTACT (DID, DCTYPE, DSEQ, DCID, DDJOB, DDTYPE, DDTID, DDRID, DDSID, DDMID, DDMIID, DDMAID, DDDRID, DDCID, DDCEID, DDCEDID, DDCOID, DDCCID, DDCCDID, DDFRID, DDFEQID, DDFEVID, DDFEXID, DDFRLID, DDFRMID, DDFSBID, DDFRVID, DOSTMP, DDSTMP, DTSTMP, DRWID, DDFWAID) VALUES(@DID, @DCTYPE, @DSEQ, @DCID, @DDJOB, @DDTYPE, @DDTID, @DDRID, @DDSID, @DDMID, @DDMIID, @DDMAID, @DDDRID, @DDCID, @DDCEID, @DDCEDID, @DDCOID, @DDCCID, @DDCCDID, @DDFRID, @DDFEQID, @DDFEVID, @DDFEXID, @DDFRLID, @DDFRMID, @DDFSBID, @DDFRVID, @DOSTMP, @DDSTMP, @DTSTMP, @DRWID, @DDFWAID) SELECT_BACK_COLUMNS = DOSTMP as String, DDSTMP as DateTime, DTSTMP as DateTime BY DID as Double")]
        [StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJD_DOCUMENT_DOCUMENT_CONTACT" }, new string[] { "PJD_DOCUMENT_DOCUMENT_CONTACT" })]
        public static DataTable spPJDocumentContact_INSERT(System.Double __paramDID, System.Int16 __paramDCTYPE, System.UInt32 __paramDSEQ, System.String __paramDCID, System.Double __paramDDJOB, System.Int16 __paramDDTYPE, System.Double __paramDDTID, System.Double __paramDDRID, System.Double __paramDDSID, System.Double __paramDDMID, System.Double __paramDDMIID, System.Double __paramDDMAID, System.Double __paramDDDRID, System.Double __paramDDCID, System.Double __paramDDCEID, System.Double __paramDDCEDID, System.Double __paramDDCOID, System.Double __paramDDCCID, System.Double __paramDDCCDID, System.Double __paramDDFRID, System.Double __paramDDFEQID, System.Double __paramDDFEVID, System.Double __paramDDFEXID, System.Double __paramDDFRLID, System.Double __paramDDFRMID, System.Double __paramDDFSBID, System.Double __paramDDFRVID, System.String __paramDOSTMP, System.Object __paramDDSTMP, System.Object __paramDTSTMP, System.String __paramDRWID, System.Double __paramDDFWAID, IDataBridge dbconnection, out int recordsaffected)
        {
            // This is the same guard as in the update method: the bridge is checked before any
            // Hashtable is built.
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }
            // Assigned for the same reason as in the update method, and replaced by the bridge's
            // out argument on a normal return.
            recordsaffected = 0;
            // Holds all 32 columns of the INSERT column list, DRWID included, keyed by column
            // name. There are no Original_ values because an insert matches no existing row.
            Hashtable parameters = new Hashtable();
            // DID is the column named after BY in the read-back clause of the attribute text, and
            // the other three read-back columns are listed against it.
            parameters.Add("DID", __paramDID);
            parameters.Add("DCTYPE", __paramDCTYPE);
            // DSEQ stays boxed as UInt32, which matches the type declared for @DSEQ in the
            // attribute text.
            parameters.Add("DSEQ", __paramDSEQ);
            // A null DCID is stored as a null value, since Hashtable rejects only null keys.
            parameters.Add("DCID", __paramDCID);
            parameters.Add("DDJOB", __paramDDJOB);
            parameters.Add("DDTYPE", __paramDDTYPE);
            parameters.Add("DDTID", __paramDDTID);
            parameters.Add("DDRID", __paramDDRID);
            parameters.Add("DDSID", __paramDDSID);
            parameters.Add("DDMID", __paramDDMID);
            parameters.Add("DDMIID", __paramDDMIID);
            parameters.Add("DDMAID", __paramDDMAID);
            parameters.Add("DDDRID", __paramDDDRID);
            parameters.Add("DDCID", __paramDDCID);
            parameters.Add("DDCEID", __paramDDCEID);
            parameters.Add("DDCEDID", __paramDDCEDID);
            parameters.Add("DDCOID", __paramDDCOID);
            parameters.Add("DDCCID", __paramDDCCID);
            parameters.Add("DDCCDID", __paramDDCCDID);
            parameters.Add("DDFRID", __paramDDFRID);
            parameters.Add("DDFEQID", __paramDDFEQID);
            parameters.Add("DDFEVID", __paramDDFEVID);
            parameters.Add("DDFEXID", __paramDDFEXID);
            parameters.Add("DDFRLID", __paramDDFRLID);
            parameters.Add("DDFRMID", __paramDDFRMID);
            parameters.Add("DDFSBID", __paramDDFSBID);
            parameters.Add("DDFRVID", __paramDDFRVID);
            parameters.Add("DOSTMP", __paramDOSTMP);
            // This is the same conversion as in the update method. Null and DBNull pass through
            // untouched, because Convert.ToDateTime would turn null into DateTime.MinValue and
            // throw on DBNull. Any other value becomes a DateTime or throws before the insert
            // runs.
            parameters.Add("DDSTMP", (((__paramDDSTMP == null) || (__paramDDSTMP is System.DBNull)) ? __paramDDSTMP : System.Convert.ToDateTime(__paramDDSTMP)));
            parameters.Add("DTSTMP", (((__paramDTSTMP == null) || (__paramDTSTMP is System.DBNull)) ? __paramDTSTMP : System.Convert.ToDateTime(__paramDTSTMP)));
            // Only the insert writes DRWID. The update procedure leaves this column out of its SET
            // list, so spPJDocumentContact_UPDATE does not change a value written here.
            parameters.Add("DRWID", __paramDRWID);
            parameters.Add("DDFWAID", __paramDDFWAID);
            // Mirrors the arguments under keys with the __param prefix, one entry per argument, 32
            // in all. The insert filter is empty, so no token refers to these keys, yet they are
            // passed in the same shape as for the update.
            Hashtable inputMapping = new Hashtable();
            inputMapping.Add("__paramDID", __paramDID);
            inputMapping.Add("__paramDCTYPE", __paramDCTYPE);
            inputMapping.Add("__paramDSEQ", __paramDSEQ);
            inputMapping.Add("__paramDCID", __paramDCID);
            inputMapping.Add("__paramDDJOB", __paramDDJOB);
            inputMapping.Add("__paramDDTYPE", __paramDDTYPE);
            inputMapping.Add("__paramDDTID", __paramDDTID);
            inputMapping.Add("__paramDDRID", __paramDDRID);
            inputMapping.Add("__paramDDSID", __paramDDSID);
            inputMapping.Add("__paramDDMID", __paramDDMID);
            inputMapping.Add("__paramDDMIID", __paramDDMIID);
            inputMapping.Add("__paramDDMAID", __paramDDMAID);
            inputMapping.Add("__paramDDDRID", __paramDDDRID);
            inputMapping.Add("__paramDDCID", __paramDDCID);
            inputMapping.Add("__paramDDCEID", __paramDDCEID);
            inputMapping.Add("__paramDDCEDID", __paramDDCEDID);
            inputMapping.Add("__paramDDCOID", __paramDDCOID);
            inputMapping.Add("__paramDDCCID", __paramDDCCID);
            inputMapping.Add("__paramDDCCDID", __paramDDCCDID);
            inputMapping.Add("__paramDDFRID", __paramDDFRID);
            inputMapping.Add("__paramDDFEQID", __paramDDFEQID);
            inputMapping.Add("__paramDDFEVID", __paramDDFEVID);
            inputMapping.Add("__paramDDFEXID", __paramDDFEXID);
            inputMapping.Add("__paramDDFRLID", __paramDDFRLID);
            inputMapping.Add("__paramDDFRMID", __paramDDFRMID);
            inputMapping.Add("__paramDDFSBID", __paramDDFSBID);
            inputMapping.Add("__paramDDFRVID", __paramDDFRVID);
            inputMapping.Add("__paramDOSTMP", __paramDOSTMP);
            // As in the update method, the timestamp entries carry the caller's raw objects, not
            // the converted values in parameters.
            inputMapping.Add("__paramDDSTMP", __paramDDSTMP);
            inputMapping.Add("__paramDTSTMP", __paramDTSTMP);
            inputMapping.Add("__paramDRWID", __paramDRWID);
            inputMapping.Add("__paramDDFWAID", __paramDDFWAID);
            // Has the same four columns as in the update method, matching a SELECT_BACK_COLUMNS
            // clause that is identical for insert and update.
            DataTable toReturn = new DataTable();
            toReturn.Columns.Add("DID", System.Type.GetType("System.Double"));
            toReturn.Columns.Add("DOSTMP", System.Type.GetType("System.String"));
            toReturn.Columns.Add("DDSTMP", System.Type.GetType("System.DateTime"));
            toReturn.Columns.Add("DTSTMP", System.Type.GetType("System.DateTime"));
            // The filter is an empty string because an insert targets no existing row, and
            // QueryType.Insert selects the insert path instead of NonQuery. recordsaffected comes
            // from this call's out argument.
            dbconnection.ExecuteNonQuery(@"PJD_DOCUMENT_DOCUMENT_CONTACT", "", inputMapping, parameters, Sage.Data.ELNETIA.QueryType.Insert, toReturn, out recordsaffected);
            // As in the update method, null is returned only when the table has no columns after
            // the call.
            if (toReturn.Columns.Count > 0)
            {
                // Returns the same instance that was handed to ExecuteNonQuery.
                return toReturn;
            }
            return null;
        }
    }
}
