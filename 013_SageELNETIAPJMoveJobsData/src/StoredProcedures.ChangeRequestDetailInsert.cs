/*
 * Inserts one row into PJD_DOCUMENT_CHANGE_REQUEST_DETAIL by passing every argument to an
 * IDataBridge as a stored-procedure call. The single method packs each argument twice. One
 * Hashtable is keyed by column name, and there date arguments are converted to DateTime unless
 * they are null or DBNull. A second Hashtable is keyed by the C# parameter name and holds the
 * caller's values unchanged. Both tables, an empty DataTable and the table name go to
 * ExecuteNonQuery, which reports the affected-row count through an out parameter. The attributes
 * carry the call template, the table name and the procedure text, so adding or renaming a column
 * means changing the attributes, both tables and the parameter list together.
 */
namespace Sage.ELNETIA.PJMoveJobsData
{
    public partial class StoredProcedures
    {

         [Sage.Data.ELNETIA.StoredProcedureCallAttribute("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeRequestDetail_INSERT [!Double:CDID:Default:@CDID], [!Double:CDCEID:Default:@CDCEID], [!Double:CDSEQ:Default:@CDSEQ], [!Double:CDJOBID:Default:@CDJOBID], [!String:CDCN:Default:@CDCN], [!String:CDCNI:Default:@CDCNI], [!Boolean:CDUPCI:Default:@CDUPCI], [!String:CDJOB:Default:@CDJOB], [!String:CDEXTRA:Default:@CDEXTRA], [!String:CDCTCD:Default:@CDCTCD], [!String:CDCAT:Default:@CDCAT], [!String:CDSS:Default:@CDSS], [!String:CDNUM:Default:@CDNUM], [!String:CDDESC:Default:@CDDESC], [!Int16:CDTYPE:Default:@CDTYPE], [!DateTime:CDDT:Default:@CDDT], [!Double:CDQT:Default:@CDQT], [!String:CDUOM:Default:@CDUOM], [!Double:CDPU:Default:@CDPU], [!String:CDPUDS:Default:@CDPUDS], [!String:CDLCAT:Default:@CDLCAT], [!Double:CDLQT:Default:@CDLQT], [!String:CDLUOM:Default:@CDLUOM], [!Double:CDLPPU:Default:@CDLPPU], [!Double:CDLPAMT:Default:@CDLPAMT], [!Double:CDLCPU:Default:@CDLCPU], [!Double:CDLCAMT:Default:@CDLCAMT], [!String:CDMCAT:Default:@CDMCAT], [!Double:CDMQT:Default:@CDMQT], [!String:CDMUOM:Default:@CDMUOM], [!Double:CDMPPU:Default:@CDMPPU], [!Double:CDMPAMT:Default:@CDMPAMT], [!Double:CDMCPU:Default:@CDMCPU], [!Double:CDMCAMT:Default:@CDMCAMT], [!String:CDECAT:Default:@CDECAT], [!Double:CDEQT:Default:@CDEQT], [!String:CDEUOM:Default:@CDEUOM], [!Double:CDEPPU:Default:@CDEPPU], [!Double:CDEPAMT:Default:@CDEPAMT], [!Double:CDECPU:Default:@CDECPU], [!Double:CDECAMT:Default:@CDECAMT], [!String:CDSCAT:Default:@CDSCAT], [!Double:CDSQT:Default:@CDSQT], [!String:CDSUOM:Default:@CDSUOM], [!Double:CDSPPU:Default:@CDSPPU], [!Double:CDSPAMT:Default:@CDSPAMT], [!Double:CDSCPU:Default:@CDSCPU], [!Double:CDSCAMT:Default:@CDSCAMT], [!String:CDOTCAT:Default:@CDOTCAT], [!Double:CDOTQT:Default:@CDOTQT], [!String:CDOTUOM:Default:@CDOTUOM], [!Double:CDOTPPU:Default:@CDOTPPU], [!Double:CDOTPAM:Default:@CDOTPAM], [!Double:CDOTCPU:Default:@CDOTCPU], [!Double:CDOTCAM:Default:@CDOTCAM], [!String:CDOVCAT:Default:@CDOVCAT], [!Double:CDOVQT:Default:@CDOVQT], [!String:CDOVUOM:Default:@CDOVUOM], [!Double:CDOVPPU:Default:@CDOVPPU], [!Double:CDOVPAM:Default:@CDOVPAM], [!Double:CDOVCPU:Default:@CDOVCPU], [!Double:CDOVCAM:Default:@CDOVCAM], [!Double:CDTAMT:Default:@CDTAMT], [!Double:CDTCST:Default:@CDTCST], [!Double:CDUPRC:Default:@CDUPRC], [!Double:CDAMT:Default:@CDAMT], [!Double:CDUCST:Default:@CDUCST], [!Double:CDCSTAM:Default:@CDCSTAM], [!DateTime:CDQRDT:Default:@CDQRDT], [!DateTime:CDQDDT:Default:@CDQDDT], [!String:CDQNUM:Default:@CDQNUM], [!DateTime:CDQDT:Default:@CDQDT], [!Double:CDQAMT:Default:@CDQAMT], [!DateTime:CDQRCDT:Default:@CDQRCDT], [!String:CDSCHIM:Default:@CDSCHIM], [!Boolean:CDNOIM:Default:@CDNOIM], [!String:CDVEND:Default:@CDVEND], [!String:CDCMNUM:Default:@CDCMNUM], [!String:CDCMNTS:Default:@CDCMNTS], [!Boolean:CDMBOX:Default:@CDMBOX], [!DateTime:CDMDT:Default:@CDMDT], [!String:CDMTXT:Default:@CDMTXT], [!String:CDMLST:Default:@CDMLST], [!Double:CDMAMT:Default:@CDMAMT], [!Boolean:CDUA:Default:@CDUA], [!Boolean:CDUCA:Default:@CDUCA], [!Boolean:CDULA:Default:@CDULA], [!Boolean:CDULCA:Default:@CDULCA], [!Boolean:CDUMA:Default:@CDUMA], [!Boolean:CDUMCA:Default:@CDUMCA], [!Boolean:CDUEA:Default:@CDUEA], [!Boolean:CDUECA:Default:@CDUECA], [!Boolean:CDUSA:Default:@CDUSA], [!Boolean:CDUSCA:Default:@CDUSCA], [!Boolean:CDUOTA:Default:@CDUOTA], [!Boolean:CDUOTCA:Default:@CDUOTCA], [!Boolean:CDUOVA:Default:@CDUOVA], [!Boolean:CDUOVCA:Default:@CDUOVCA], [!Int16:CDLSST:Default:@CDLSST], [!Int16:CDELSST:Default:@CDELSST], [!Double:CDCCOID:Default:@CDCCOID], [!Double:CDCCODI:Default:@CDCCODI], [!String:CDPHITM:Default:@CDPHITM], [!String:CDOPSTP:Default:@CDOPSTP], [!DateTime:CDDTSTP:Default:@CDDTSTP], [!DateTime:CDTMSTP:Default:@CDTMSTP], [!String:CDRWID:Default:@CDRWID]")]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("DUA System.Boolean, @CDUCA System.Boolean, @CDULA System.Boolean, @CDULCA System.Boolean, @CDUMA System.Boolean, @CDUMCA System.Boolean, @CDUEA System.Boolean, @CDUECA System.Boolean, @CDUSA System.Boolean, @CDUSCA System.Boolean, @CDUOTA System.Boolean, @CDUOTCA System.Boolean, @CDUOVA System.Boolean, @CDUOVCA System.Boolean, @CDLSST System.Int16, @CDELSST System.Int16, @CDCCOID System.Double, @CDCCODI System.Double, @CDPHITM System.String, @CDOPSTP System.String, @CDDTSTP System.DateTime, @CDTMSTP System.DateTime, @CDRWID System.String) AS INSERT INTO PJD_DOCUMENT_CHANGE_REQUEST_DETAIL (CDID, CDCEID, CDSEQ, CDJOBID, CDCN, CDCNI, CDUPCI, CDJOB, CDEXTRA, CDCTCD, CDCAT, CDSS, CDNUM, CDDESC, CDTYPE, CDDT, CDQT, CDUOM, CDPU, CDPUDS, CDLCAT, CDLQT, CDLUOM, CDLPPU, CDLPAMT, CDLCPU, CDLCAMT, CDMCAT, CDMQT, CDMUOM, CDMPPU, CDMPAMT, CDMCPU, CDMCAMT, CDECAT, CDEQT, CDEUOM, CDEPPU, CDEPAMT, CDECPU, CDECAMT, CDSCAT, CDSQT, CDSUOM, CDSPPU, CDSPAMT, CDSCPU, CDSCAMT, CDOTCAT, CDOTQT, CDOTUOM, CDOTPPU, CDOTPAM, CDOTCPU, CDOTCAM, CDOVCAT, CDOVQT, CDOVUOM, CDOVPPU, CDOVPAM, CDOVCPU, CDOVCAM, CDTAMT, CDTCST, CDUPRC, CDAMT, CDUCST, CDCSTAM, CDQRDT, CDQDDT, CDQNUM, CDQDT, CDQAMT, CDQRCDT, CDSCHIM, CDNOIM, CDVEND, CDCMNUM, CDCMNTS, CDMBOX, CDMDT, CDMTXT, CDMLST, CDMAMT, CDUA, CDUCA, CDULA, CDULCA, CDUMA, CDUMCA, CDUEA, CDUECA, CDUSA, CDUSCA, CDUOTA, CDUOTCA, CDUOVA, CDUOVCA, CDLSST, CDELSST, CDCCOID, CDCCODI, CDPHITM, CDOPSTP, CDDTSTP, CDTMSTP, CDRWID) VALUES(@CDID, @CDCEID, @CDSEQ, @CDJOBID, @CDCN, @CDCNI, @CDUPCI, @CDJOB, @CDEXTRA, @CDCTCD, @CDCAT, @CDSS, @CDNUM, @CDDESC, @CDTYPE, @CDDT, @CDQT, @CDUOM, @CDPU, @CDPUDS, @CDLCAT, @CDLQT, @CDLUOM, @CDLPPU, @CDLPAMT, @CDLCPU, @CDLCAMT, @CDMCAT, @CDMQT, @CDMUOM, @CDMPPU, @CDMPAMT, @CDMCPU, @CDMCAMT, @CDECAT, @CDEQT, @CDEUOM, @CDEPPU, @CDEPAMT, @CDECPU, @CDECAMT, @CDSCAT, @CDSQT, @CDSUOM, @CDSPPU, @CDSPAMT, @CDSCPU, @CDSCAMT, @CDOTCAT, @CDOTQT, @CDOTUOM, @CDOTPPU, @CDOTPAM, @CDOTCPU, @CDOTCAM, @CDOVCAT, @CDOVQT, @CDOVUOM, @CDOVPPU, @CDOVPAM,")]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute(" @CDOVCPU, @CDOVCAM, @CDTAMT, @CDTCST, @CDUPRC, @CDAMT, @CDUCST, @CDCSTAM, @CDQRDT, @CDQDDT, @CDQNUM, @CDQDT, @CDQAMT, @CDQRCDT, @CDSCHIM, @CDNOIM, @CDVEND, @CDCMNUM, @CDCMNTS, @CDMBOX, @CDMDT, @CDMTXT, @CDMLST, @CDMAMT, @CDUA, @CDUCA, @CDULA, @CDULCA, @CDUMA, @CDUMCA, @CDUEA, @CDUECA, @CDUSA, @CDUSCA, @CDUOTA, @CDUOTCA, @CDUOVA, @CDUOVCA, @CDLSST, @CDELSST, @CDCCOID, @CDCCODI, @CDPHITM, @CDOPSTP, @CDDTSTP, @CDTMSTP, @CDRWID)")]
        [Sage.Data.ELNETIA.StoredProcedureTableNameAttribute("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL")]
        [Sage.Data.ELNETIA.StoredProcedureAliasInformationAttribute(new string[] {
                }, new string[] {
                }, new string[] {
                    "PJD_DOCUMENT_CHANGE_REQUEST_DETAIL"}, new string[] {
                    "PJD_DOCUMENT_CHANGE_REQUEST_DETAIL"})]
        [Sage.Data.ELNETIA.StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spAllChangeRequestDetail_INSERT (@CDID System.Double, @CDCEID System.Double, @CDSEQ System.Double, @CDJOBID System.Double, @CDCN System.String, @CDCNI System.String, @CDUPCI System.Boolean, @CDJOB System.String, @CDEXTRA System.String, @CDCTCD System.String, @CDCAT System.String, @CDSS System.String, @CDNUM System.String, @CDDESC System.String, @CDTYPE System.Int16, @CDDT System.DateTime, @CDQT System.Double, @CDUOM System.String, @CDPU System.Double, @CDPUDS System.String, @CDLCAT System.String, @CDLQT System.Double, @CDLUOM System.String, @CDLPPU System.Double, @CDLPAMT System.Double, @CDLCPU System.Double, @CDLCAMT System.Double, @CDMCAT System.String, @CDMQT System.Double, @CDMUOM System.String, @CDMPPU System.Double, @CDMPAMT System.Double, @CDMCPU System.Double, @CDMCAMT System.Double, @CDECAT System.String, @CDEQT System.Double, @CDEUOM System.String, @CDEPPU System.Double, @CDEPAMT System.Double, @CDECPU System.Double, @CDECAMT System.Double, @CDSCAT System.String, @CDSQT System.Double, @CDSUOM System.String, @CDSPPU System.Double, @CDSPAMT System.Double, @CDSCPU System.Double, @CDSCAMT System.Double, @CDOTCAT System.String, @CDOTQT System.Double, @CDOTUOM System.String, @CDOTPPU System.Double, @CDOTPAM System.Double, @CDOTCPU System.Double, @CDOTCAM System.Double, @CDOVCAT System.String, @CDOVQT System.Double, @CDOVUOM System.String, @CDOVPPU System.Double, @CDOVPAM System.Double, @CDOVCPU System.Double, @CDOVCAM System.Double, @CDTAMT System.Double, @CDTCST System.Double, @CDUPRC System.Double, @CDAMT System.Double, @CDUCST System.Double, @CDCSTAM System.Double, @CDQRDT System.DateTime, @CDQDDT System.DateTime, @CDQNUM System.String, @CDQDT System.DateTime, @CDQAMT System.Double, @CDQRCDT System.DateTime, @CDSCHIM System.String, @CDNOIM System.Boolean, @CDVEND System.String, @CDCMNUM System.String, @CDCMNTS System.String, @CDMBOX System.Boolean, @CDMDT System.DateTime, @CDMTXT System.String, @CDMLST System.String, @CDMAMT System.Double, @C")]
        public static System.Data.DataTable spAllChangeRequestDetail_INSERT(double __paramCDID, double __paramCDCEID, double __paramCDSEQ, double __paramCDJOBID, string __paramCDCN, string __paramCDCNI, bool __paramCDUPCI, string __paramCDJOB, string __paramCDEXTRA, string __paramCDCTCD, string __paramCDCAT, string __paramCDSS, string __paramCDNUM, string __paramCDDESC, short __paramCDTYPE, object __paramCDDT, double __paramCDQT, string __paramCDUOM, double __paramCDPU, string __paramCDPUDS, string __paramCDLCAT, double __paramCDLQT, string __paramCDLUOM, double __paramCDLPPU, double __paramCDLPAMT, double __paramCDLCPU, double __paramCDLCAMT, string __paramCDMCAT, double __paramCDMQT, string __paramCDMUOM, double __paramCDMPPU, double __paramCDMPAMT, double __paramCDMCPU, double __paramCDMCAMT, string __paramCDECAT, double __paramCDEQT, string __paramCDEUOM, double __paramCDEPPU, double __paramCDEPAMT, double __paramCDECPU, double __paramCDECAMT, string __paramCDSCAT, double __paramCDSQT, string __paramCDSUOM, double __paramCDSPPU, double __paramCDSPAMT, double __paramCDSCPU, double __paramCDSCAMT, string __paramCDOTCAT, double __paramCDOTQT, string __paramCDOTUOM, double __paramCDOTPPU, double __paramCDOTPAM, double __paramCDOTCPU, double __paramCDOTCAM, string __paramCDOVCAT, double __paramCDOVQT, string __paramCDOVUOM, double __paramCDOVPPU, double __paramCDOVPAM, double __paramCDOVCPU, double __paramCDOVCAM, double __paramCDTAMT, double __paramCDTCST, double __paramCDUPRC, double __paramCDAMT, double __paramCDUCST, double __paramCDCSTAM, object __paramCDQRDT, object __paramCDQDDT, string __paramCDQNUM, object __paramCDQDT, double __paramCDQAMT, object __paramCDQRCDT, string __paramCDSCHIM, bool __paramCDNOIM, string __paramCDVEND, string __paramCDCMNUM, string __paramCDCMNTS, bool __paramCDMBOX, object __paramCDMDT, string __paramCDMTXT, string __paramCDMLST, double __paramCDMAMT, bool __paramCDUA, bool __paramCDUCA, bool __paramCDULA, bool __paramCDULCA, bool __paramCDUMA, bool __paramCDUMCA, bool __paramCDUEA, bool __paramCDUECA, bool __paramCDUSA, bool __paramCDUSCA, bool __paramCDUOTA, bool __paramCDUOTCA, bool __paramCDUOVA, bool __paramCDUOVCA, short __paramCDLSST, short __paramCDELSST, double __paramCDCCOID, double __paramCDCCODI, string __paramCDPHITM, string __paramCDOPSTP, object __paramCDDTSTP, object __paramCDTMSTP, string __paramCDRWID, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected) {
            // A null bridge is rejected before anything is built. On this path recordsaffected is
            // never assigned, and the caller gets a StoredProcedureException rather than a result
            // or a null return.
            if ((dbconnection == null)) {
                throw new Sage.Data.ELNETIA.StoredProcedureException("Bad Connection");
            }
                // The out parameter is zeroed before any other step. ExecuteNonQuery also takes it
                // as an out argument, so after a normal return it holds whatever count the bridge
                // assigned, not this zero.
                recordsaffected = 0;
                // The keys in this table are bare column names with no prefix, and the values are
                // the boxed arguments, with date columns converted to DateTime. Hashtable.Add
                // throws ArgumentException on a repeated key, so each column can be added only
                // once. Hashtable accepts null values, so a null string argument is stored as null
                // rather than skipped.
                System.Collections.Hashtable dataTableColumnsMappings = new System.Collections.Hashtable();
                // The argument is already a double, so the value is boxed as System.Double to
                // match the Double type declared for this column.
                dataTableColumnsMappings.Add("CDID", __paramCDID);
                // The leading doubles are stored exactly as passed. Nothing here checks that they
                // are whole numbers, that they are positive, or that they match any existing row.
                dataTableColumnsMappings.Add("CDCEID", __paramCDCEID);
                dataTableColumnsMappings.Add("CDSEQ", __paramCDSEQ);
                dataTableColumnsMappings.Add("CDJOBID", __paramCDJOBID);
                // String arguments go in unchanged. This method does not check or trim null, empty
                // or long strings.
                dataTableColumnsMappings.Add("CDCN", __paramCDCN);
                dataTableColumnsMappings.Add("CDCNI", __paramCDCNI);
                // A bool argument is boxed as System.Boolean, matching the Boolean type that the
                // call template declares for this column.
                dataTableColumnsMappings.Add("CDUPCI", __paramCDUPCI);
                dataTableColumnsMappings.Add("CDJOB", __paramCDJOB);
                dataTableColumnsMappings.Add("CDEXTRA", __paramCDEXTRA);
                dataTableColumnsMappings.Add("CDCTCD", __paramCDCTCD);
                dataTableColumnsMappings.Add("CDCAT", __paramCDCAT);
                dataTableColumnsMappings.Add("CDSS", __paramCDSS);
                dataTableColumnsMappings.Add("CDNUM", __paramCDNUM);
                dataTableColumnsMappings.Add("CDDESC", __paramCDDESC);
                // A short is boxed as System.Int16 and stays Int16 in the table rather than
                // widening to int. This matters to any reader that unboxes the value, because
                // unboxing must use the exact type.
                dataTableColumnsMappings.Add("CDTYPE", __paramCDTYPE);
                // A null or DBNull value passes through untouched. Any other value goes through
                // Convert.ToDateTime. A boxed DateTime comes back as the same value. A string is
                // parsed with the current culture and throws FormatException if it cannot be
                // parsed. A boxed int throws InvalidCastException. Because this runs before the
                // bridge call, a bad date stops the insert before anything reaches the database.
                dataTableColumnsMappings.Add("CDDT", ((((__paramCDDT == null) 
                            || __paramCDDT is System.DBNull)
                            ? __paramCDDT
                            : System.Convert.ToDateTime(__paramCDDT))));
                // From here on, the method computes and checks no quantity, per-unit value or
                // amount. Each double goes into the table exactly as passed, so NaN or infinity
                // would be forwarded unchanged.
                dataTableColumnsMappings.Add("CDQT", __paramCDQT);
                dataTableColumnsMappings.Add("CDUOM", __paramCDUOM);
                dataTableColumnsMappings.Add("CDPU", __paramCDPU);
                dataTableColumnsMappings.Add("CDPUDS", __paramCDPUDS);
                // These seven columns set a pattern that repeats for the CDL, CDM, CDE and CDS
                // prefixes: a String (…CAT), a Double (…QT), a String (…UOM), then four Doubles
                // (…PPU, …PAMT, …CPU, …CAMT). No value in a group is derived from another in this
                // method.
                dataTableColumnsMappings.Add("CDLCAT", __paramCDLCAT);
                dataTableColumnsMappings.Add("CDLQT", __paramCDLQT);
                dataTableColumnsMappings.Add("CDLUOM", __paramCDLUOM);
                dataTableColumnsMappings.Add("CDLPPU", __paramCDLPPU);
                dataTableColumnsMappings.Add("CDLPAMT", __paramCDLPAMT);
                dataTableColumnsMappings.Add("CDLCPU", __paramCDLCPU);
                dataTableColumnsMappings.Add("CDLCAMT", __paramCDLCAMT);
                // The CDM group has the same seven-field layout and types as the CDL group above,
                // added in the same order.
                dataTableColumnsMappings.Add("CDMCAT", __paramCDMCAT);
                dataTableColumnsMappings.Add("CDMQT", __paramCDMQT);
                dataTableColumnsMappings.Add("CDMUOM", __paramCDMUOM);
                dataTableColumnsMappings.Add("CDMPPU", __paramCDMPPU);
                dataTableColumnsMappings.Add("CDMPAMT", __paramCDMPAMT);
                dataTableColumnsMappings.Add("CDMCPU", __paramCDMCPU);
                dataTableColumnsMappings.Add("CDMCAMT", __paramCDMCAMT);
                // The CDE group also follows the seven-field layout. Its keys must match the call
                // template exactly, because the table is looked up by these strings.
                dataTableColumnsMappings.Add("CDECAT", __paramCDECAT);
                dataTableColumnsMappings.Add("CDEQT", __paramCDEQT);
                dataTableColumnsMappings.Add("CDEUOM", __paramCDEUOM);
                dataTableColumnsMappings.Add("CDEPPU", __paramCDEPPU);
                dataTableColumnsMappings.Add("CDEPAMT", __paramCDEPAMT);
                dataTableColumnsMappings.Add("CDECPU", __paramCDECPU);
                dataTableColumnsMappings.Add("CDECAMT", __paramCDECAMT);
                // The CDS group is the fourth group with the full suffixes; the two groups after
                // it shorten the last suffixes.
                dataTableColumnsMappings.Add("CDSCAT", __paramCDSCAT);
                dataTableColumnsMappings.Add("CDSQT", __paramCDSQT);
                dataTableColumnsMappings.Add("CDSUOM", __paramCDSUOM);
                dataTableColumnsMappings.Add("CDSPPU", __paramCDSPPU);
                dataTableColumnsMappings.Add("CDSPAMT", __paramCDSPAMT);
                dataTableColumnsMappings.Add("CDSCPU", __paramCDSCPU);
                dataTableColumnsMappings.Add("CDSCAMT", __paramCDSCAMT);
                // The CDOT group keeps the same types and order but shortens the amount suffixes
                // to …PAM and …CAM. The keys must use these shortened names, or they will not
                // match the template's columns.
                dataTableColumnsMappings.Add("CDOTCAT", __paramCDOTCAT);
                dataTableColumnsMappings.Add("CDOTQT", __paramCDOTQT);
                dataTableColumnsMappings.Add("CDOTUOM", __paramCDOTUOM);
                dataTableColumnsMappings.Add("CDOTPPU", __paramCDOTPPU);
                dataTableColumnsMappings.Add("CDOTPAM", __paramCDOTPAM);
                dataTableColumnsMappings.Add("CDOTCPU", __paramCDOTCPU);
                dataTableColumnsMappings.Add("CDOTCAM", __paramCDOTCAM);
                // The CDOV group uses the same shortened suffixes as CDOT: String, Double, String,
                // then four Doubles.
                dataTableColumnsMappings.Add("CDOVCAT", __paramCDOVCAT);
                dataTableColumnsMappings.Add("CDOVQT", __paramCDOVQT);
                dataTableColumnsMappings.Add("CDOVUOM", __paramCDOVUOM);
                dataTableColumnsMappings.Add("CDOVPPU", __paramCDOVPPU);
                dataTableColumnsMappings.Add("CDOVPAM", __paramCDOVPAM);
                dataTableColumnsMappings.Add("CDOVCPU", __paramCDOVCPU);
                dataTableColumnsMappings.Add("CDOVCAM", __paramCDOVCAM);
                // These six doubles come after the prefixed groups and are stored on their own. No
                // total here is recomputed from the group values, so keeping them consistent is up
                // to the caller.
                dataTableColumnsMappings.Add("CDTAMT", __paramCDTAMT);
                dataTableColumnsMappings.Add("CDTCST", __paramCDTCST);
                dataTableColumnsMappings.Add("CDUPRC", __paramCDUPRC);
                dataTableColumnsMappings.Add("CDAMT", __paramCDAMT);
                dataTableColumnsMappings.Add("CDUCST", __paramCDUCST);
                dataTableColumnsMappings.Add("CDCSTAM", __paramCDCSTAM);
                // CDQRDT uses the same null/DBNull passthrough as CDDT. It can be left empty with
                // null or DBNull.Value, but any other value must convert to DateTime or the method
                // throws here.
                dataTableColumnsMappings.Add("CDQRDT", ((((__paramCDQRDT == null) 
                            || __paramCDQRDT is System.DBNull)
                            ? __paramCDQRDT
                            : System.Convert.ToDateTime(__paramCDQRDT))));
                // CDQDDT gets the same conversion. A value that fails to convert throws before
                // CDQNUM or any later column is added.
                dataTableColumnsMappings.Add("CDQDDT", ((((__paramCDQDDT == null) 
                            || __paramCDQDDT is System.DBNull)
                            ? __paramCDQDDT
                            : System.Convert.ToDateTime(__paramCDQDDT))));
                // CDQNUM is a string that sits between date columns and is stored unchanged, with
                // no conversion.
                dataTableColumnsMappings.Add("CDQNUM", __paramCDQNUM);
                // CDQDT is converted the same way as the other date columns.
                dataTableColumnsMappings.Add("CDQDT", ((((__paramCDQDT == null) 
                            || __paramCDQDT is System.DBNull)
                            ? __paramCDQDT
                            : System.Convert.ToDateTime(__paramCDQDT))));
                dataTableColumnsMappings.Add("CDQAMT", __paramCDQAMT);
                // CDQRCDT is the last date in this run and uses the same null/DBNull passthrough
                // and conversion rule.
                dataTableColumnsMappings.Add("CDQRCDT", ((((__paramCDQRCDT == null) 
                            || __paramCDQRCDT is System.DBNull)
                            ? __paramCDQRCDT
                            : System.Convert.ToDateTime(__paramCDQRCDT))));
                // The strings and the bool in this run are stored as passed. The bool is boxed as
                // Boolean to match its template type.
                dataTableColumnsMappings.Add("CDSCHIM", __paramCDSCHIM);
                dataTableColumnsMappings.Add("CDNOIM", __paramCDNOIM);
                dataTableColumnsMappings.Add("CDVEND", __paramCDVEND);
                dataTableColumnsMappings.Add("CDCMNUM", __paramCDCMNUM);
                dataTableColumnsMappings.Add("CDCMNTS", __paramCDCMNTS);
                dataTableColumnsMappings.Add("CDMBOX", __paramCDMBOX);
                // CDMDT follows the same date rule as CDDT: null or DBNull is kept as is, and
                // anything else is converted or throws.
                dataTableColumnsMappings.Add("CDMDT", ((((__paramCDMDT == null) 
                            || __paramCDMDT is System.DBNull)
                            ? __paramCDMDT
                            : System.Convert.ToDateTime(__paramCDMDT))));
                dataTableColumnsMappings.Add("CDMTXT", __paramCDMTXT);
                dataTableColumnsMappings.Add("CDMLST", __paramCDMLST);
                dataTableColumnsMappings.Add("CDMAMT", __paramCDMAMT);
                // Fourteen bool flags follow, boxed as Boolean. By name they come in pairs, …A
                // then …CA, for no letter and for L, M, E, S, OT and OV. Each flag is stored
                // independently, and nothing here enforces a relation between the two flags of a
                // pair.
                dataTableColumnsMappings.Add("CDUA", __paramCDUA);
                dataTableColumnsMappings.Add("CDUCA", __paramCDUCA);
                dataTableColumnsMappings.Add("CDULA", __paramCDULA);
                dataTableColumnsMappings.Add("CDULCA", __paramCDULCA);
                dataTableColumnsMappings.Add("CDUMA", __paramCDUMA);
                dataTableColumnsMappings.Add("CDUMCA", __paramCDUMCA);
                dataTableColumnsMappings.Add("CDUEA", __paramCDUEA);
                dataTableColumnsMappings.Add("CDUECA", __paramCDUECA);
                dataTableColumnsMappings.Add("CDUSA", __paramCDUSA);
                dataTableColumnsMappings.Add("CDUSCA", __paramCDUSCA);
                dataTableColumnsMappings.Add("CDUOTA", __paramCDUOTA);
                dataTableColumnsMappings.Add("CDUOTCA", __paramCDUOTCA);
                dataTableColumnsMappings.Add("CDUOVA", __paramCDUOVA);
                dataTableColumnsMappings.Add("CDUOVCA", __paramCDUOVCA);
                // CDLSST and CDELSST are shorts and, like CDTYPE, stay boxed as Int16.
                dataTableColumnsMappings.Add("CDLSST", __paramCDLSST);
                dataTableColumnsMappings.Add("CDELSST", __paramCDELSST);
                // These are doubles, boxed as Double for the declared type.
                dataTableColumnsMappings.Add("CDCCOID", __paramCDCCOID);
                dataTableColumnsMappings.Add("CDCCODI", __paramCDCCODI);
                // These two strings are stored unchanged between the double pair and the two
                // closing date columns.
                dataTableColumnsMappings.Add("CDPHITM", __paramCDPHITM);
                dataTableColumnsMappings.Add("CDOPSTP", __paramCDOPSTP);
                // CDDTSTP gets the full DateTime conversion. This method drops no part of the
                // value, so the caller supplies it exactly as it should be stored.
                dataTableColumnsMappings.Add("CDDTSTP", ((((__paramCDDTSTP == null) 
                            || __paramCDDTSTP is System.DBNull)
                            ? __paramCDDTSTP
                            : System.Convert.ToDateTime(__paramCDDTSTP))));
                // CDTMSTP is also converted whole, with the same null/DBNull passthrough as the
                // other date columns.
                dataTableColumnsMappings.Add("CDTMSTP", ((((__paramCDTMSTP == null) 
                            || __paramCDTMSTP is System.DBNull)
                            ? __paramCDTMSTP
                            : System.Convert.ToDateTime(__paramCDTMSTP))));
                // CDRWID is the last column. It is stored like the other strings, and this method
                // generates no value for it when it is null or empty.
                dataTableColumnsMappings.Add("CDRWID", __paramCDRWID);
                // The second table is keyed by the C# parameter name, including the "__param"
                // prefix, and holds every argument as the caller passed it. Most values are
                // identical in both tables. Date entries differ: a date passed as a string stays a
                // string here, while the column table holds the parsed DateTime. This method does
                // not decide how the bridge uses each table.
                System.Collections.Hashtable paramValues = new System.Collections.Hashtable();
                // The order of additions here mirrors the column table and the parameter list.
                // Keeping them aligned makes a missing or misspelled key easier to spot.
                paramValues.Add("__paramCDID", __paramCDID);
                paramValues.Add("__paramCDCEID", __paramCDCEID);
                paramValues.Add("__paramCDSEQ", __paramCDSEQ);
                paramValues.Add("__paramCDJOBID", __paramCDJOBID);
                paramValues.Add("__paramCDCN", __paramCDCN);
                paramValues.Add("__paramCDCNI", __paramCDCNI);
                paramValues.Add("__paramCDUPCI", __paramCDUPCI);
                paramValues.Add("__paramCDJOB", __paramCDJOB);
                paramValues.Add("__paramCDEXTRA", __paramCDEXTRA);
                paramValues.Add("__paramCDCTCD", __paramCDCTCD);
                paramValues.Add("__paramCDCAT", __paramCDCAT);
                paramValues.Add("__paramCDSS", __paramCDSS);
                paramValues.Add("__paramCDNUM", __paramCDNUM);
                paramValues.Add("__paramCDDESC", __paramCDDESC);
                paramValues.Add("__paramCDTYPE", __paramCDTYPE);
                // Unlike the column table, CDDT is stored here without conversion. Any conversion
                // failure has already thrown above, so this line only runs with a value that
                // converted, or with null or DBNull.
                paramValues.Add("__paramCDDT", __paramCDDT);
                // From here the numeric, string and bool values are identical to those in the
                // column table, just under prefixed keys.
                paramValues.Add("__paramCDQT", __paramCDQT);
                paramValues.Add("__paramCDUOM", __paramCDUOM);
                paramValues.Add("__paramCDPU", __paramCDPU);
                paramValues.Add("__paramCDPUDS", __paramCDPUDS);
                paramValues.Add("__paramCDLCAT", __paramCDLCAT);
                paramValues.Add("__paramCDLQT", __paramCDLQT);
                paramValues.Add("__paramCDLUOM", __paramCDLUOM);
                paramValues.Add("__paramCDLPPU", __paramCDLPPU);
                paramValues.Add("__paramCDLPAMT", __paramCDLPAMT);
                paramValues.Add("__paramCDLCPU", __paramCDLCPU);
                paramValues.Add("__paramCDLCAMT", __paramCDLCAMT);
                paramValues.Add("__paramCDMCAT", __paramCDMCAT);
                paramValues.Add("__paramCDMQT", __paramCDMQT);
                paramValues.Add("__paramCDMUOM", __paramCDMUOM);
                paramValues.Add("__paramCDMPPU", __paramCDMPPU);
                paramValues.Add("__paramCDMPAMT", __paramCDMPAMT);
                paramValues.Add("__paramCDMCPU", __paramCDMCPU);
                paramValues.Add("__paramCDMCAMT", __paramCDMCAMT);
                paramValues.Add("__paramCDECAT", __paramCDECAT);
                paramValues.Add("__paramCDEQT", __paramCDEQT);
                paramValues.Add("__paramCDEUOM", __paramCDEUOM);
                paramValues.Add("__paramCDEPPU", __paramCDEPPU);
                paramValues.Add("__paramCDEPAMT", __paramCDEPAMT);
                paramValues.Add("__paramCDECPU", __paramCDECPU);
                paramValues.Add("__paramCDECAMT", __paramCDECAMT);
                paramValues.Add("__paramCDSCAT", __paramCDSCAT);
                paramValues.Add("__paramCDSQT", __paramCDSQT);
                paramValues.Add("__paramCDSUOM", __paramCDSUOM);
                paramValues.Add("__paramCDSPPU", __paramCDSPPU);
                paramValues.Add("__paramCDSPAMT", __paramCDSPAMT);
                paramValues.Add("__paramCDSCPU", __paramCDSCPU);
                paramValues.Add("__paramCDSCAMT", __paramCDSCAMT);
                paramValues.Add("__paramCDOTCAT", __paramCDOTCAT);
                paramValues.Add("__paramCDOTQT", __paramCDOTQT);
                paramValues.Add("__paramCDOTUOM", __paramCDOTUOM);
                paramValues.Add("__paramCDOTPPU", __paramCDOTPPU);
                paramValues.Add("__paramCDOTPAM", __paramCDOTPAM);
                paramValues.Add("__paramCDOTCPU", __paramCDOTCPU);
                paramValues.Add("__paramCDOTCAM", __paramCDOTCAM);
                paramValues.Add("__paramCDOVCAT", __paramCDOVCAT);
                paramValues.Add("__paramCDOVQT", __paramCDOVQT);
                paramValues.Add("__paramCDOVUOM", __paramCDOVUOM);
                paramValues.Add("__paramCDOVPPU", __paramCDOVPPU);
                paramValues.Add("__paramCDOVPAM", __paramCDOVPAM);
                paramValues.Add("__paramCDOVCPU", __paramCDOVCPU);
                paramValues.Add("__paramCDOVCAM", __paramCDOVCAM);
                paramValues.Add("__paramCDTAMT", __paramCDTAMT);
                paramValues.Add("__paramCDTCST", __paramCDTCST);
                paramValues.Add("__paramCDUPRC", __paramCDUPRC);
                paramValues.Add("__paramCDAMT", __paramCDAMT);
                paramValues.Add("__paramCDUCST", __paramCDUCST);
                paramValues.Add("__paramCDCSTAM", __paramCDCSTAM);
                // The CDQRDT, CDQDDT, CDQDT and CDQRCDT entries in this run hold the raw objects
                // passed in, not the converted DateTime values.
                paramValues.Add("__paramCDQRDT", __paramCDQRDT);
                paramValues.Add("__paramCDQDDT", __paramCDQDDT);
                paramValues.Add("__paramCDQNUM", __paramCDQNUM);
                paramValues.Add("__paramCDQDT", __paramCDQDT);
                paramValues.Add("__paramCDQAMT", __paramCDQAMT);
                paramValues.Add("__paramCDQRCDT", __paramCDQRCDT);
                paramValues.Add("__paramCDSCHIM", __paramCDSCHIM);
                paramValues.Add("__paramCDNOIM", __paramCDNOIM);
                paramValues.Add("__paramCDVEND", __paramCDVEND);
                paramValues.Add("__paramCDCMNUM", __paramCDCMNUM);
                paramValues.Add("__paramCDCMNTS", __paramCDCMNTS);
                paramValues.Add("__paramCDMBOX", __paramCDMBOX);
                // CDMDT is also kept raw here, so this table can hold a string or another
                // convertible object where the column table holds a DateTime.
                paramValues.Add("__paramCDMDT", __paramCDMDT);
                paramValues.Add("__paramCDMTXT", __paramCDMTXT);
                paramValues.Add("__paramCDMLST", __paramCDMLST);
                paramValues.Add("__paramCDMAMT", __paramCDMAMT);
                // The fourteen flags are added under prefixed keys in the same pairs and order as
                // in the column table.
                paramValues.Add("__paramCDUA", __paramCDUA);
                paramValues.Add("__paramCDUCA", __paramCDUCA);
                paramValues.Add("__paramCDULA", __paramCDULA);
                paramValues.Add("__paramCDULCA", __paramCDULCA);
                paramValues.Add("__paramCDUMA", __paramCDUMA);
                paramValues.Add("__paramCDUMCA", __paramCDUMCA);
                paramValues.Add("__paramCDUEA", __paramCDUEA);
                paramValues.Add("__paramCDUECA", __paramCDUECA);
                paramValues.Add("__paramCDUSA", __paramCDUSA);
                paramValues.Add("__paramCDUSCA", __paramCDUSCA);
                paramValues.Add("__paramCDUOTA", __paramCDUOTA);
                paramValues.Add("__paramCDUOTCA", __paramCDUOTCA);
                paramValues.Add("__paramCDUOVA", __paramCDUOVA);
                paramValues.Add("__paramCDUOVCA", __paramCDUOVCA);
                paramValues.Add("__paramCDLSST", __paramCDLSST);
                paramValues.Add("__paramCDELSST", __paramCDELSST);
                paramValues.Add("__paramCDCCOID", __paramCDCCOID);
                paramValues.Add("__paramCDCCODI", __paramCDCCODI);
                paramValues.Add("__paramCDPHITM", __paramCDPHITM);
                paramValues.Add("__paramCDOPSTP", __paramCDOPSTP);
                // CDDTSTP and CDTMSTP are the last two raw date entries; the column table holds
                // their converted forms.
                paramValues.Add("__paramCDDTSTP", __paramCDDTSTP);
                paramValues.Add("__paramCDTMSTP", __paramCDTMSTP);
                // After this line both tables hold one entry per parameter. Hashtable does not
                // keep insertion order when enumerated, so anything that reads them must look
                // entries up by key rather than by position.
                paramValues.Add("__paramCDRWID", __paramCDRWID);
                // An empty DataTable is passed in for the bridge to fill. It starts with no
                // columns, which the check below relies on.
                System.Data.DataTable tableresult = new System.Data.DataTable();
                // The bridge receives the table name, an empty string, both tables,
                // QueryType.CallStoredProcedure, the result table and the out count. Exceptions
                // from the bridge are not caught here, so they reach the caller unchanged.
                dbconnection.ExecuteNonQuery(("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL"), "", paramValues, dataTableColumnsMappings, Sage.Data.ELNETIA.QueryType.CallStoredProcedure, tableresult, out recordsaffected);
                // The table is returned only if the bridge added at least one column. A table with
                // columns but no rows still passes, so callers can get an empty table as well as
                // null.
                if ((tableresult.Columns.Count > 0)) {
                    return tableresult;
                }
                // If the bridge added no columns, the method returns null rather than the empty
                // table. Callers must handle null and read the outcome from recordsaffected.
                return null;
        }
    }
}
