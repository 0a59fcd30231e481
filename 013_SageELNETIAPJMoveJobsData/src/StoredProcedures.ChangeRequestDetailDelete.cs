/*
 * Deletes one row of PJD_DOCUMENT_CHANGE_REQUEST_DETAIL through an IDataBridge connection, as the
 * static spAllChangeRequestDetail_DELETE method in the partial StoredProcedures class. The caller
 * passes the values it originally read for every column of the row, plus an open bridge and an out
 * slot for the affected-row count. The method packs all those values into a Hashtable keyed by
 * parameter name, then hands the table name, a textual filter and that Hashtable to
 * ExecuteNonQuery as a delete. The filter matches on CDID together with CDOPSTP, CDDTSTP and
 * CDTMSTP, and the same condition appears in the CREATE PROCEDURE text in the attributes.
 */
namespace Sage.ELNETIA.PJMoveJobsData
{
    using System;
    using System.Collections;
    using Sage.Data.ELNETIA;
    
    
    /// <summary>
    /// Stored ProceduresClass Include all The Stored procedures in a reference Project.
    /// </summary>
	public partial class StoredProcedures
	{
        
        /// <summary>
        /// Database command spAllChangeRequestDetail_DELETE.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeRequestDetail_DELETE [!Double:CDID:Original:@Original_CDID], [!Double:CDCEID:Original:@Original_CDCEID], [!Double:CDSEQ:Original:@Original_CDSEQ], [!Double:CDJOBID:Original:@Original_CDJOBID], [!String:CDCN:Original:@Original_CDCN], [!String:CDCNI:Original:@Original_CDCNI], [!Boolean:CDUPCI:Original:@Original_CDUPCI], [!String:CDJOB:Original:@Original_CDJOB], [!String:CDEXTRA:Original:@Original_CDEXTRA], [!String:CDCTCD:Original:@Original_CDCTCD], [!String:CDCAT:Original:@Original_CDCAT], [!String:CDSS:Original:@Original_CDSS], [!String:CDNUM:Original:@Original_CDNUM], [!String:CDDESC:Original:@Original_CDDESC], [!Int16:CDTYPE:Original:@Original_CDTYPE], [!DateTime:CDDT:Original:@Original_CDDT], [!Double:CDQT:Original:@Original_CDQT], [!String:CDUOM:Original:@Original_CDUOM], [!Double:CDPU:Original:@Original_CDPU], [!String:CDPUDS:Original:@Original_CDPUDS], [!String:CDLCAT:Original:@Original_CDLCAT], [!Double:CDLQT:Original:@Original_CDLQT], [!String:CDLUOM:Original:@Original_CDLUOM], [!Double:CDLPPU:Original:@Original_CDLPPU], [!Double:CDLPAMT:Original:@Original_CDLPAMT], [!Double:CDLCPU:Original:@Original_CDLCPU], [!Double:CDLCAMT:Original:@Original_CDLCAMT], [!String:CDMCAT:Original:@Original_CDMCAT], [!Double:CDMQT:Original:@Original_CDMQT], [!String:CDMUOM:Original:@Original_CDMUOM], [!Double:CDMPPU:Original:@Original_CDMPPU], [!Double:CDMPAMT:Original:@Original_CDMPAMT], [!Double:CDMCPU:Original:@Original_CDMCPU], [!Double:CDMCAMT:Original:@Original_CDMCAMT], [!String:CDECAT:Original:@Original_CDECAT], [!Double:CDEQT:Original:@Original_CDEQT], [!String:CDEUOM:Original:@Original_CDEUOM], [!Double:CDEPPU:Original:@Original_CDEPPU], [!Double:CDEPAMT:Original:@Original_CDEPAMT], [!Double:CDECPU:Original:@Original_CDECPU], [!Double:CDECAMT:Original:@Original_CDECAMT], [!String:CDSCAT:Original:@Original_CDSCAT], [!Double:CDSQT:Original:@Original_CDSQT], [!String:CDSUOM:Original:@Original_CDSUOM], [!Double:CDSPPU:Original:@Original_CDSPPU], [!Double:CDSPAMT:Original:@Original_CDSPAMT], [!Double:CDSCPU:Original:@Original_CDSCPU], [!Double:CDSCAMT:Original:@Original_CDSCAMT], [!String:CDOTCAT:Original:@Original_CDOTCAT], [!Double:CDOTQT:Original:@Original_CDOTQT], [!String:CDOTUOM:Original:@Original_CDOTUOM], [!Double:CDOTPPU:Original:@Original_CDOTPPU], [!Double:CDOTPAM:Original:@Original_CDOTPAM], [!Double:CDOTCPU:Original:@Original_CDOTCPU], [!Double:CDOTCAM:Original:@Original_CDOTCAM], [!String:CDOVCAT:Original:@Original_CDOVCAT], [!Double:CDOVQT:Original:@Original_CDOVQT], [!String:CDOVUOM:Original:@Original_CDOVUOM], [!Double:CDOVPPU:Original:@Original_CDOVPPU], [!Double:CDOVPAM:Original:@Original_CDOVPAM], [!Double:CDOVCPU:Original:@Original_CDOVCPU], [!Double:CDOVCAM:Original:@Original_CDOVCAM], [!Double:CDTAMT:Original:@Original_CDTAMT], [!Double:CDTCST:Original:@Original_CDTCST], [!Double:CDUPRC:Original:@Original_CDUPRC], [!Double:CDAMT:Original:@Original_CDAMT], [!Double:CDUCST:Original:@Original_CDUCST], [!Double:CDCSTAM:Original:@Original_CDCSTAM], [!DateTime:CDQRDT:Original:@Original_CDQRDT], [!DateTime:CDQDDT:Original:@Original_CDQDDT], [!String:CDQNUM:Original:@Original_CDQNUM], [!DateTime:CDQDT:Original:@Original_CDQDT], [!Double:CDQAMT:Original:@Original_CDQAMT], [!DateTime:CDQRCDT:Original:@Original_CDQRCDT], [!String:CDSCHIM:Original:@Original_CDSCHIM], [!Boolean:CDNOIM:Original:@Original_CDNOIM], [!String:CDVEND:Original:@Original_CDVEND], [!String:CDCMNUM:Original:@Original_CDCMNUM], [!String:CDCMNTS:Original:@Original_CDCMNTS], [!Boolean:CDMBOX:Original:@Original_CDMBOX], [!DateTime:CDMDT:Original:@Original_CDMDT], [!String:CDMTXT:Original:@Original_CDMTXT], [!String:CDMLST:Original:@Original_CDMLST], [!Double:CDMAMT:Original:@Original_CDMAMT], [!Boolean:CDUA:Original:@Original_CDUA], [!Boolean:CDUCA:Original:@Original_CDUCA], [!Boolean:CDULA:Original:@Original_CDULA], [!Boolean:CDULCA:Original:@Original_CDULCA], [!Boolean:CDUMA:Original:@Original_CDUMA], [!Boolean:CDUMCA:Original:@Original_CDUMCA], [!Boolean:CDUEA:Original:@Original_CDUEA], [!Boolean:CDUECA:Original:@Original_CDUECA], [!Boolean:CDUSA:Original:@Original_CDUSA], [!Boolean:CDUSCA:Original:@Original_CDUSCA], [!Boolean:CDUOTA:Original:@Original_CDUOTA], [!Boolean:CDUOTCA:Original:@Original_CDUOTCA], [!Boolean:CDUOVA:Original:@Original_CDUOVA], [!Boolean:CDUOVCA:Original:@Original_CDUOVCA], [!Int16:CDLSST:Original:@Original_CDLSST], [!Int16:CDELSST:Original:@Original_CDELSST], [!Double:CDCCOID:Original:@Original_CDCCOID], [!Double:CDCCODI:Original:@Original_CDCCODI], [!String:CDPHITM:Original:@Original_CDPHITM], [!String:CDOPSTP:Original:@Original_CDOPSTP], [!DateTime:CDDTSTP:Original:@Original_CDDTSTP], [!DateTime:CDTMSTP:Original:@Original_CDTMSTP]")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllChangeRequestDetail_DELETE (@Original_CDID System.Double, @Original_CDCEID System.Double, @Original_CDSEQ System.Double, @Original_CDJOBID System.Double, @Original_CDCN System.String, @Original_CDCNI System.String, @Original_CDUPCI System.Boolean, @Original_CDJOB System.String, @Original_CDEXTRA System.String, @Original_CDCTCD System.String, @Original_CDCAT System.String, @Original_CDSS System.String, @Original_CDNUM System.String, @Original_CDDESC System.String, @Original_CDTYPE System.Int16, @Original_CDDT System.DateTime, @Original_CDQT System.Double, @Original_CDUOM System.String, @Original_CDPU System.Double, @Original_CDPUDS System.String, @Original_CDLCAT System.String, @Original_CDLQT System.Double, @Original_CDLUOM System.String, @Original_CDLPPU System.Double, @Original_CDLPAMT System.Double, @Original_CDLCPU System.Double, @Original_CDLCAMT System.Double, @Original_CDMCAT System.String, @Original_CDMQT System.Double, @Original_CDMUOM System.String, @Original_CDMPPU System.Double, @Original_CDMPAMT System.Double, @Original_CDMCPU System.Double, @Original_CDMCAMT System.Double, @Original_CDECAT System.String, @Original_CDEQT System.Double, @Original_CDEUOM System.String, @Original_CDEPPU System.Double, @Original_CDEPAMT System.Double, @Original_CDECPU System.Double, @Original_CDECAMT System.Double, @Original_CDSCAT System.String, @Original_CDSQT System.Double, @Original_CDSUOM System.String, @Original_CDSPPU System.Double, @Original_CDSPAMT System.Double, @Original_CDSCPU System.Double, @Original_CDSCAMT System.Double, @Original_CDOTCAT System.String, @Original_CDOTQT System.Double, @Original_CDOTUOM System.String, @Original_CDOTPPU System.Double, @Original_CDOTPAM System.Double, @Original_CDOTCPU System.Double, @Original_CDOTCAM System.Double, @Original_CDOVCAT System.String, @Original_CDOVQT System.Double, @Original_CDOVUOM System.String, @Original_CDOVPPU System.Double, @Original_CDOVPAM System.Double, @Original_CDOVCPU System.Double, @Original_CDOVCAM System.Double, @Original_CDTAMT System.Double, @Original_CDTCST System.Double, @Original_CDUPRC System.Double, @Original_CDAMT System.Double, @Original_CDUCST System.Double, @Original_CDCSTAM System.Double, @Original_CDQRDT System.DateTime, @Original_CDQDDT System.DateTime, @Original_CDQNUM System.String, @Original_CDQDT System.DateTime, @Original_CDQAMT System.Double, @Original_CDQRCDT System.DateTime, @Original_CDSCHIM System.String, @Original_CDNOIM System.Boolean, @Original_CDVEND System.String, @Original_CDCMNUM System.String, @Original_CDCMNTS System.String, @Original_CDMBOX System.Boolean, @Original_CDMDT System.DateTime, @Original_CDMTXT System.String, @Original_CDMLST System.String, @Original_CDMAMT System.Double, @Original_CDUA System.Boolean, @Original_CDUCA System.Boolean, @Original_CDULA System.Boolean, @Original_CDULCA System.Boolean, @Original_CDUMA System.Boolean, @Original_CDUMCA System.Boolean, @Original_CDUEA System.Boolean, @Original_CDUECA System.Boolean, @Original_CDUSA System.Boolean, @Original_CDUSCA System.Boolean, @Original_CDUOTA System.Boolean, @Original_CDUOTCA System.Boolean, @Original_CDUOVA System.Boolean, @Original_CDUOVCA System.Boolean, @Original_CDLSST System.Int16, @Original_CDELSST System.Int16, @Original_CDCCOID System.Double, @Original_CDCCODI System.Double, @Original_CDPHITM System.String, @Original_CDOPSTP System.String, @Original_CDDTSTP System.DateTime, @Original_CDTMSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_CHANGE_REQUEST_DETAIL WHERE CDID=@Original_CDID and CDOPSTP=@Original_CDOPSTP and CDDTSTP=@Original_CDDTSTP and CDTMSTP=@Original_CDTMSTP and _PUSHDOWN_=2")]
		[StoredProcedureAliasInformation(new string[] {
                    }, new string[] {
                    }, new string[] {
                    "PJD_DOCUMENT_CHANGE_REQUEST_DETAIL"}, new string[] {
                    "PJD_DOCUMENT_CHANGE_REQUEST_DETAIL"})]
		[StoredProcedureTableName("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL")]
		public static void spAllChangeRequestDetail_DELETE(double __paramOriginal_CDID, double __paramOriginal_CDCEID, double __paramOriginal_CDSEQ, double __paramOriginal_CDJOBID, string __paramOriginal_CDCN, string __paramOriginal_CDCNI, bool __paramOriginal_CDUPCI, string __paramOriginal_CDJOB, string __paramOriginal_CDEXTRA, string __paramOriginal_CDCTCD, string __paramOriginal_CDCAT, string __paramOriginal_CDSS, string __paramOriginal_CDNUM, string __paramOriginal_CDDESC, System.Int16 __paramOriginal_CDTYPE, object __paramOriginal_CDDT, double __paramOriginal_CDQT, string __paramOriginal_CDUOM, double __paramOriginal_CDPU, string __paramOriginal_CDPUDS, string __paramOriginal_CDLCAT, double __paramOriginal_CDLQT, string __paramOriginal_CDLUOM, double __paramOriginal_CDLPPU, double __paramOriginal_CDLPAMT, double __paramOriginal_CDLCPU, double __paramOriginal_CDLCAMT, string __paramOriginal_CDMCAT, double __paramOriginal_CDMQT, string __paramOriginal_CDMUOM, double __paramOriginal_CDMPPU, double __paramOriginal_CDMPAMT, double __paramOriginal_CDMCPU, double __paramOriginal_CDMCAMT, string __paramOriginal_CDECAT, double __paramOriginal_CDEQT, string __paramOriginal_CDEUOM, double __paramOriginal_CDEPPU, double __paramOriginal_CDEPAMT, double __paramOriginal_CDECPU, double __paramOriginal_CDECAMT, string __paramOriginal_CDSCAT, double __paramOriginal_CDSQT, string __paramOriginal_CDSUOM, double __paramOriginal_CDSPPU, double __paramOriginal_CDSPAMT, double __paramOriginal_CDSCPU, double __paramOriginal_CDSCAMT, string __paramOriginal_CDOTCAT, double __paramOriginal_CDOTQT, string __paramOriginal_CDOTUOM, double __paramOriginal_CDOTPPU, double __paramOriginal_CDOTPAM, double __paramOriginal_CDOTCPU, double __paramOriginal_CDOTCAM, string __paramOriginal_CDOVCAT, double __paramOriginal_CDOVQT, string __paramOriginal_CDOVUOM, double __paramOriginal_CDOVPPU, double __paramOriginal_CDOVPAM, double __paramOriginal_CDOVCPU, double __paramOriginal_CDOVCAM, double __paramOriginal_CDTAMT, double __paramOriginal_CDTCST, double __paramOriginal_CDUPRC, double __paramOriginal_CDAMT, double __paramOriginal_CDUCST, double __paramOriginal_CDCSTAM, object __paramOriginal_CDQRDT, object __paramOriginal_CDQDDT, string __paramOriginal_CDQNUM, object __paramOriginal_CDQDT, double __paramOriginal_CDQAMT, object __paramOriginal_CDQRCDT, string __paramOriginal_CDSCHIM, bool __paramOriginal_CDNOIM, string __paramOriginal_CDVEND, string __paramOriginal_CDCMNUM, string __paramOriginal_CDCMNTS, bool __paramOriginal_CDMBOX, object __paramOriginal_CDMDT, string __paramOriginal_CDMTXT, string __paramOriginal_CDMLST, double __paramOriginal_CDMAMT, bool __paramOriginal_CDUA, bool __paramOriginal_CDUCA, bool __paramOriginal_CDULA, bool __paramOriginal_CDULCA, bool __paramOriginal_CDUMA, bool __paramOriginal_CDUMCA, bool __paramOriginal_CDUEA, bool __paramOriginal_CDUECA, bool __paramOriginal_CDUSA, bool __paramOriginal_CDUSCA, bool __paramOriginal_CDUOTA, bool __paramOriginal_CDUOTCA, bool __paramOriginal_CDUOVA, bool __paramOriginal_CDUOVCA, System.Int16 __paramOriginal_CDLSST, System.Int16 __paramOriginal_CDELSST, double __paramOriginal_CDCCOID, double __paramOriginal_CDCCODI, string __paramOriginal_CDPHITM, string __paramOriginal_CDOPSTP, object __paramOriginal_CDDTSTP, object __paramOriginal_CDTMSTP, IDataBridge dbconnection, out int recordsaffected)
		{
            // The connection is checked before any work is done, so a null bridge fails fast and
            // no Hashtable is built. ExecuteNonQuery is an instance call on this object, so it
            // could not run on null in any case.
            if ((dbconnection == null))
            {
                // Throwing here ends the method before recordsaffected is assigned. The caller
                // then gets no count at all rather than a zero, and must handle
                // StoredProcedureException instead of reading the out value.
                throw new StoredProcedureException("Bad Connection");
            }
            // The Hashtable is the only channel that carries the row values to the bridge. Its
            // keys are the exact parameter names with the "__paramOriginal_" prefix, and the
            // filter string passed to ExecuteNonQuery refers to values by those same names.
            // Hashtable does not keep insertion order, so the sequence of Add calls below only
            // mirrors the signature for readability; lookups go by key. Add throws
            // ArgumentException on a duplicate key, so every key must stay distinct; a value may
            // be null.
            Hashtable inputhash = new Hashtable();
            // CDID is the first of the four keys the delete filter reads, and it is compared with
            // "=" against a double. The caller must therefore pass the exact stored number: a row
            // stored with CDID 1052 matches 1052.0, but any other value, however close, matches
            // nothing and nothing is deleted.
            inputhash.Add("__paramOriginal_CDID", __paramOriginal_CDID);
            inputhash.Add("__paramOriginal_CDCEID", __paramOriginal_CDCEID);
            inputhash.Add("__paramOriginal_CDSEQ", __paramOriginal_CDSEQ);
            inputhash.Add("__paramOriginal_CDJOBID", __paramOriginal_CDJOBID);
            // String values go into the table as passed, including null, because a Hashtable
            // accepts null values. Only the keys must be non-null.
            inputhash.Add("__paramOriginal_CDCN", __paramOriginal_CDCN);
            inputhash.Add("__paramOriginal_CDCNI", __paramOriginal_CDCNI);
            // Boolean and numeric arguments are boxed when added, so each entry keeps its declared
            // CLR type (bool, double or Int16). Whatever the bridge does with them sees those
            // types, not strings.
            inputhash.Add("__paramOriginal_CDUPCI", __paramOriginal_CDUPCI);
            inputhash.Add("__paramOriginal_CDJOB", __paramOriginal_CDJOB);
            inputhash.Add("__paramOriginal_CDEXTRA", __paramOriginal_CDEXTRA);
            inputhash.Add("__paramOriginal_CDCTCD", __paramOriginal_CDCTCD);
            inputhash.Add("__paramOriginal_CDCAT", __paramOriginal_CDCAT);
            inputhash.Add("__paramOriginal_CDSS", __paramOriginal_CDSS);
            inputhash.Add("__paramOriginal_CDNUM", __paramOriginal_CDNUM);
            inputhash.Add("__paramOriginal_CDDESC", __paramOriginal_CDDESC);
            // CDTYPE is declared Int16 in both the signature and the call attribute. The boxed
            // value stays an Int16 in the table and is not widened to int.
            inputhash.Add("__paramOriginal_CDTYPE", __paramOriginal_CDTYPE);
            // CDDT is typed object in the signature, although the call attribute declares it
            // DateTime. The compiler therefore accepts any value here, and the caller is
            // responsible for passing something the bridge can treat as a date. CDQRDT, CDQDDT,
            // CDQDT, CDQRCDT, CDMDT, CDDTSTP and CDTMSTP below follow the same pattern.
            inputhash.Add("__paramOriginal_CDDT", __paramOriginal_CDDT);
            inputhash.Add("__paramOriginal_CDQT", __paramOriginal_CDQT);
            inputhash.Add("__paramOriginal_CDUOM", __paramOriginal_CDUOM);
            inputhash.Add("__paramOriginal_CDPU", __paramOriginal_CDPU);
            inputhash.Add("__paramOriginal_CDPUDS", __paramOriginal_CDPUDS);
            // From here the entries come in repeating groups with the same shape: a string, a
            // double, a string, then four doubles. This happens for the CDL, CDM, CDE, CDS, CDOT
            // and CDOV prefixes. When a column is added to or removed from one group, the
            // signature, the call attribute, the CREATE PROCEDURE text and this list must all
            // change together.
            inputhash.Add("__paramOriginal_CDLCAT", __paramOriginal_CDLCAT);
            inputhash.Add("__paramOriginal_CDLQT", __paramOriginal_CDLQT);
            inputhash.Add("__paramOriginal_CDLUOM", __paramOriginal_CDLUOM);
            inputhash.Add("__paramOriginal_CDLPPU", __paramOriginal_CDLPPU);
            inputhash.Add("__paramOriginal_CDLPAMT", __paramOriginal_CDLPAMT);
            inputhash.Add("__paramOriginal_CDLCPU", __paramOriginal_CDLCPU);
            inputhash.Add("__paramOriginal_CDLCAMT", __paramOriginal_CDLCAMT);
            // Second group of the repeating pattern, keyed with the CDM prefix.
            inputhash.Add("__paramOriginal_CDMCAT", __paramOriginal_CDMCAT);
            inputhash.Add("__paramOriginal_CDMQT", __paramOriginal_CDMQT);
            inputhash.Add("__paramOriginal_CDMUOM", __paramOriginal_CDMUOM);
            inputhash.Add("__paramOriginal_CDMPPU", __paramOriginal_CDMPPU);
            inputhash.Add("__paramOriginal_CDMPAMT", __paramOriginal_CDMPAMT);
            inputhash.Add("__paramOriginal_CDMCPU", __paramOriginal_CDMCPU);
            inputhash.Add("__paramOriginal_CDMCAMT", __paramOriginal_CDMCAMT);
            // Third group of the repeating pattern, keyed with the CDE prefix.
            inputhash.Add("__paramOriginal_CDECAT", __paramOriginal_CDECAT);
            inputhash.Add("__paramOriginal_CDEQT", __paramOriginal_CDEQT);
            inputhash.Add("__paramOriginal_CDEUOM", __paramOriginal_CDEUOM);
            inputhash.Add("__paramOriginal_CDEPPU", __paramOriginal_CDEPPU);
            inputhash.Add("__paramOriginal_CDEPAMT", __paramOriginal_CDEPAMT);
            inputhash.Add("__paramOriginal_CDECPU", __paramOriginal_CDECPU);
            inputhash.Add("__paramOriginal_CDECAMT", __paramOriginal_CDECAMT);
            // Fourth group of the repeating pattern, keyed with the CDS prefix.
            inputhash.Add("__paramOriginal_CDSCAT", __paramOriginal_CDSCAT);
            inputhash.Add("__paramOriginal_CDSQT", __paramOriginal_CDSQT);
            inputhash.Add("__paramOriginal_CDSUOM", __paramOriginal_CDSUOM);
            inputhash.Add("__paramOriginal_CDSPPU", __paramOriginal_CDSPPU);
            inputhash.Add("__paramOriginal_CDSPAMT", __paramOriginal_CDSPAMT);
            inputhash.Add("__paramOriginal_CDSCPU", __paramOriginal_CDSCPU);
            inputhash.Add("__paramOriginal_CDSCAMT", __paramOriginal_CDSCAMT);
            // Fifth group, with the CDOT prefix. Its amount keys end in "PAM" and "CAM" rather
            // than "PAMT" and "CAMT", and they must be spelled exactly as in the signature.
            inputhash.Add("__paramOriginal_CDOTCAT", __paramOriginal_CDOTCAT);
            inputhash.Add("__paramOriginal_CDOTQT", __paramOriginal_CDOTQT);
            inputhash.Add("__paramOriginal_CDOTUOM", __paramOriginal_CDOTUOM);
            inputhash.Add("__paramOriginal_CDOTPPU", __paramOriginal_CDOTPPU);
            inputhash.Add("__paramOriginal_CDOTPAM", __paramOriginal_CDOTPAM);
            inputhash.Add("__paramOriginal_CDOTCPU", __paramOriginal_CDOTCPU);
            inputhash.Add("__paramOriginal_CDOTCAM", __paramOriginal_CDOTCAM);
            // Sixth group, with the CDOV prefix. It uses the same shortened "PAM" and "CAM"
            // endings as the CDOT group.
            inputhash.Add("__paramOriginal_CDOVCAT", __paramOriginal_CDOVCAT);
            inputhash.Add("__paramOriginal_CDOVQT", __paramOriginal_CDOVQT);
            inputhash.Add("__paramOriginal_CDOVUOM", __paramOriginal_CDOVUOM);
            inputhash.Add("__paramOriginal_CDOVPPU", __paramOriginal_CDOVPPU);
            inputhash.Add("__paramOriginal_CDOVPAM", __paramOriginal_CDOVPAM);
            inputhash.Add("__paramOriginal_CDOVCPU", __paramOriginal_CDOVCPU);
            inputhash.Add("__paramOriginal_CDOVCAM", __paramOriginal_CDOVCAM);
            // After the grouped columns come single double-valued totals and unit figures, each
            // added under its own key.
            inputhash.Add("__paramOriginal_CDTAMT", __paramOriginal_CDTAMT);
            inputhash.Add("__paramOriginal_CDTCST", __paramOriginal_CDTCST);
            inputhash.Add("__paramOriginal_CDUPRC", __paramOriginal_CDUPRC);
            inputhash.Add("__paramOriginal_CDAMT", __paramOriginal_CDAMT);
            inputhash.Add("__paramOriginal_CDUCST", __paramOriginal_CDUCST);
            inputhash.Add("__paramOriginal_CDCSTAM", __paramOriginal_CDCSTAM);
            // CDQRDT and CDQDDT are object-typed date values like CDDT. A missing date may arrive
            // as null or as another sentinel object, and it is stored unchanged.
            inputhash.Add("__paramOriginal_CDQRDT", __paramOriginal_CDQRDT);
            inputhash.Add("__paramOriginal_CDQDDT", __paramOriginal_CDQDDT);
            inputhash.Add("__paramOriginal_CDQNUM", __paramOriginal_CDQNUM);
            inputhash.Add("__paramOriginal_CDQDT", __paramOriginal_CDQDT);
            inputhash.Add("__paramOriginal_CDQAMT", __paramOriginal_CDQAMT);
            inputhash.Add("__paramOriginal_CDQRCDT", __paramOriginal_CDQRCDT);
            inputhash.Add("__paramOriginal_CDSCHIM", __paramOriginal_CDSCHIM);
            // CDNOIM is a bool that sits between string entries. Its position in this list does
            // not matter to the Hashtable, but its place in the method signature must match the
            // call attribute.
            inputhash.Add("__paramOriginal_CDNOIM", __paramOriginal_CDNOIM);
            inputhash.Add("__paramOriginal_CDVEND", __paramOriginal_CDVEND);
            inputhash.Add("__paramOriginal_CDCMNUM", __paramOriginal_CDCMNUM);
            inputhash.Add("__paramOriginal_CDCMNTS", __paramOriginal_CDCMNTS);
            inputhash.Add("__paramOriginal_CDMBOX", __paramOriginal_CDMBOX);
            // CDMDT is another object-typed date. It is stored as given, with no conversion to
            // DateTime here.
            inputhash.Add("__paramOriginal_CDMDT", __paramOriginal_CDMDT);
            inputhash.Add("__paramOriginal_CDMTXT", __paramOriginal_CDMTXT);
            inputhash.Add("__paramOriginal_CDMLST", __paramOriginal_CDMLST);
            inputhash.Add("__paramOriginal_CDMAMT", __paramOriginal_CDMAMT);
            // Fourteen boolean entries follow, from CDUA through CDUOVCA, one per flag parameter
            // in signature order.
            inputhash.Add("__paramOriginal_CDUA", __paramOriginal_CDUA);
            inputhash.Add("__paramOriginal_CDUCA", __paramOriginal_CDUCA);
            inputhash.Add("__paramOriginal_CDULA", __paramOriginal_CDULA);
            inputhash.Add("__paramOriginal_CDULCA", __paramOriginal_CDULCA);
            inputhash.Add("__paramOriginal_CDUMA", __paramOriginal_CDUMA);
            inputhash.Add("__paramOriginal_CDUMCA", __paramOriginal_CDUMCA);
            inputhash.Add("__paramOriginal_CDUEA", __paramOriginal_CDUEA);
            inputhash.Add("__paramOriginal_CDUECA", __paramOriginal_CDUECA);
            inputhash.Add("__paramOriginal_CDUSA", __paramOriginal_CDUSA);
            inputhash.Add("__paramOriginal_CDUSCA", __paramOriginal_CDUSCA);
            inputhash.Add("__paramOriginal_CDUOTA", __paramOriginal_CDUOTA);
            inputhash.Add("__paramOriginal_CDUOTCA", __paramOriginal_CDUOTCA);
            inputhash.Add("__paramOriginal_CDUOVA", __paramOriginal_CDUOVA);
            inputhash.Add("__paramOriginal_CDUOVCA", __paramOriginal_CDUOVCA);
            // CDLSST and CDELSST are Int16 values, declared Int16 in the call attribute as well,
            // and they are boxed as short.
            inputhash.Add("__paramOriginal_CDLSST", __paramOriginal_CDLSST);
            inputhash.Add("__paramOriginal_CDELSST", __paramOriginal_CDELSST);
            // CDCCOID and CDCCODI are doubles stored under their own distinct keys. The two names
            // differ only in the order of their last letters, so a typo here would send a value
            // under the wrong key.
            inputhash.Add("__paramOriginal_CDCCOID", __paramOriginal_CDCCOID);
            inputhash.Add("__paramOriginal_CDCCODI", __paramOriginal_CDCCODI);
            inputhash.Add("__paramOriginal_CDPHITM", __paramOriginal_CDPHITM);
            // CDOPSTP is the second key the delete filter reads. A row whose stored CDOPSTP
            // differs from the string passed here is not matched, even when CDID agrees.
            inputhash.Add("__paramOriginal_CDOPSTP", __paramOriginal_CDOPSTP);
            // CDDTSTP is the third key in the filter. It is object-typed, so the comparison
            // depends on the bridge matching whatever object is stored here against the column.
            inputhash.Add("__paramOriginal_CDDTSTP", __paramOriginal_CDDTSTP);
            // CDTMSTP is the last key in the filter. All four of CDID, CDOPSTP, CDDTSTP and
            // CDTMSTP must equal the stored row's values for the delete to take effect.
            inputhash.Add("__paramOriginal_CDTMSTP", __paramOriginal_CDTMSTP);
            // The count starts at zero and is then overwritten by the out argument of
            // ExecuteNonQuery below. If that call throws, the exception propagates and the caller
            // never reads this value.
            recordsaffected = 0;
            // The first argument names the target table, and the filter refers to Hashtable values
            // by key name. The filter is built by concatenating string pieces, and "CD" at the end
            // of the first piece joins "DTSTP" at the start of the second to form CDDTSTP. Any
            // edit must keep those pieces joined into one name. The "_PUSHDOWN_ = 2" term also
            // appears in the CREATE PROCEDURE text. For example, if the caller passes CDID 1052
            // with a CDTMSTP that no longer equals the stored one, the row fails the filter,
            // nothing is deleted, and the count reflects that.
            dbconnection.ExecuteNonQuery(
                "PJD_DOCUMENT_CHANGE_REQUEST_DETAIL", " CDID = __paramOriginal_CDID   AND   CDOPSTP = __paramOriginal_CDOPSTP   AND   CD" +
                "DTSTP = __paramOriginal_CDDTSTP   AND   CDTMSTP = __paramOriginal_CDTMSTP   AND " +
                "  _PUSHDOWN_ = 2 ", inputhash, null, QueryType.Delete, out recordsaffected);
        }
	}
}
